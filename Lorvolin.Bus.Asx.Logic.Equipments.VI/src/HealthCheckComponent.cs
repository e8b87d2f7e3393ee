/*
 * Checks whether a VI server equipment is alive and reports each camera whose enabled state has
 * changed. The constructor keeps the equipment and its retry setting. ExecuteHealthCheck connects
 * through the VI API client and reads every camera's enabled flag with GetVICameraEnable. It
 * compares those flags with the snapshot stored on the equipment, calls SendVICameraErrorMessage
 * for each camera that changed, then saves the new snapshot for the next run. The health status
 * itself lives on the equipment and is exposed through HealthCheckResult.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    public class HealthCheckComponent : IHealthCheck, ICommand
    {
        #region definition of fields

        /// <summary>
        /// Holds the equipment cast to IndependEquipment, so passing any other IEquipment type
        /// fails with InvalidCastException in the constructor.
        /// </summary>
        private IndependEquipment _equipment;                    //装置の参照  
        private string _cgiId = null;                                 //生存確認CGI ID
        private int _cgiRetry = 0;                                    //リトライ回数

        #endregion


        #region definition of constructors

        public HealthCheckComponent(IEquipment equipment)
        {
            // スタートパラメータ
            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "HealthCheckComponent.HealthCheckComponent()");
            if (equipment == null)        
            {    
                throw new ArgumentNullException("equipment");        
            }        
            _equipment = (IndependEquipment)equipment;
            _cgiId = equipment.GetInfo("HealthCheckCgiId", null);
            // The "HealthCheckCgiRetry" setting must exist and be numeric, because int.Parse
            // throws on a null or non-numeric value.
            _cgiRetry = int.Parse(equipment.GetInfo("HealthCheckCgiRetry", null));
        }

        #endregion

        #region ICommand over ride インターフェースの継承

        /// <summary>
        /// 生存確認を実行します。
        /// </summary>
        public HealthCheckStatus ExecuteHealthCheck(int value)
        {
           
            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "HealthCheckComponent.ExecHealthCheck()");

            HealthCheckStatus result = HealthCheckStatus.Fault;

            // The server is contacted only when the VI2307 option is licensed and value is 1; in
            // every other case the check reports Complete without any connection.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VI2307) && value == 1)
            {
                try
                {
                    // Disposing the client at the end of the using block releases the connection
                    // even when a comparison step throws.
                    using (CALRIVEX.Lib.VIApi.LibVIAPILight visvr = new CALRIVEX.Lib.VIApi.LibVIAPILight())
                    {
                        visvr.IPAddr = _equipment.HostName;
                        visvr.Port = (UInt16)_equipment.HttpPort;
                        visvr.UserName = _equipment.UserName;
                        visvr.Password = SecureStringConverter.Decode(_equipment.Password);
                        // When Open returns anything other than 0, the result stays Fault and the
                        // camera snapshot is left unchanged.
                        if (visvr.Open() == 0)
                        {

                            //Get viServerCameraIdStatus
                            Dictionary<uint, bool> viServerCamera = new Dictionary<uint, bool>();
                            viServerCamera = this.GetVICameraEnable(visvr);

                            //List count is 0 then Dictionary's value put to EquipmentInfo.viIsCameraEnable
                            if (this._equipment.VIIsCameraEnable.Count == 0)
                            {
                                //Key = viServerCameraId Value = CameraEnable
                                foreach (KeyValuePair<uint, bool> keyValue in viServerCamera)
                                {
                                    // On the first run every camera is seeded as enabled, so a
                                    // camera the server already reports as disabled raises an
                                    // error at once. For example, if camera 3 is disabled, the
                                    // seed is true, the server says false, and
                                    // SendVICameraErrorMessage(3, false) logs "COMMUNICATION
                                    // ERROR".
                                    this._equipment.VIIsCameraEnable.Add(keyValue.Key, true);
                                }
                            }

                            //Compare Bool flag between VIServerSetting and EquipmentInfo
                            //Change, Send Error Message
                            if (viServerCamera.Count > 0)
                            {
                                foreach (KeyValuePair<uint, bool> viServerKeyValue in viServerCamera)
                                {
                                    // Only IDs present in both the server list and the stored
                                    // snapshot are compared, so a newly added or removed camera
                                    // raises no message.
                                    foreach (KeyValuePair<uint, bool> equipmentKeyValue in this._equipment.VIIsCameraEnable)
                                    {
                                        //ViServeKey = EquipmentKey
                                        if ((equipmentKeyValue.Key == viServerKeyValue.Key) && (equipmentKeyValue.Value != viServerKeyValue.Value))
                                        {
                                            this.SendVICameraErrorMessage((int)viServerKeyValue.Key, viServerKeyValue.Value);
                                        }
                                    }
                                }
                            }
 
                            //Change EquipmentInfo.viIsCameraEnable for next HealthCheck Action
                            this._equipment.VIIsCameraEnable = viServerCamera;

                            

                            // Complete is returned only when both Open and Close return 0.
                            if (visvr.Close() == 0)
                            {
                                result = HealthCheckStatus.Complete;
                            }
                        }
                    }
                }
                catch (System.Net.WebException ex)
                {
                    // Only WebException is caught and turned into a Fault result. Other
                    // exceptions, such as a duplicate camera ID, propagate to the caller.
                    APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "HealthCheckComponent.ExecHealthCheck() ★WebException ex=" + ex.ToString());
                }
            }
            else
            {
                result = HealthCheckStatus.Complete;
            }

            return result;   // ★★★★★ 戻り値はシステム全体に反映します

        }

        /// <summary>
        /// Reads cameras by index from 0 to GetNumCamera() - 1, but keys the result by CameraID
        /// rather than by index. A nonzero IsCameraEnabled value maps to true. Two cameras with the
        /// same ID make Add throw ArgumentException.
        /// </summary>
        private Dictionary<uint, bool> GetVICameraEnable(CALRIVEX.Lib.VIApi.LibVIAPILight viAPI)
        {
            int vIServerCameraNumber = viAPI.GetNumCamera();
            Dictionary<uint, bool> viServerCameraEnable = new Dictionary<uint, bool>();

            for (int i = 0; i < vIServerCameraNumber; i++)
            {
                CALRIVEX.Lib.VIApi.CameraInfo cameraInfo = viAPI.GetCameraInfo((uint)i);
                int enable = cameraInfo.IsCameraEnabled;
                viServerCameraEnable.Add((uint)cameraInfo.CameraID, Convert.ToBoolean(enable));
            }
            return viServerCameraEnable;
        }

        /// <summary>
        /// cameraEnable true logs a recovery with hardware error ID 0x10, while false logs a fault
        /// with 0x11. Both use image ID 0x100. The same timestamp and asset ID are used for the
        /// database record and for the fired event.
        /// </summary>
        private void SendVICameraErrorMessage(int viServerCameraId, bool cameraEnable)
        {

            //true = CommRecover
            //false = CommFault

            //time
            AsDateTime dateTime = AsDateTime.FromNow();
            //assetId
            int assetId = ASDBRemoteObjectManager.Instance.ASDB.GetCameraID(viServerCameraId);
            //imageId
            int imageId = 0;
            //hardwareErrId
            int hardwareErrId = 0;
            //log massage
            string logMessage = "";
            // The record is written to the database before the event is fired, so code handling
            // the event can already find it.
            if (cameraEnable) { 
                logMessage = "COMMNUCATION RECORVER";
                imageId = 0x100;
                hardwareErrId = 0x10;
            }
            else {
                logMessage = "COMMUNICATION ERROR";
                imageId = 0x100;
                hardwareErrId = 0x11;
            }

            //Add to Database

            ASDBRemoteObjectManager.Instance.ASDB.AddHardwareErrorLog(
                dateTime.Gmt, 
                logMessage, 
                this._equipment.EquipmentId, 
                assetId,
                dateTime.Summertime,  
                dateTime.TimeZone, 
                hardwareErrId,
                imageId);

            //To System
            ErrorEventManager.Instance.FireHardwareErrorEvent(
                dateTime.Gmt,
                dateTime.TimeZone,
                dateTime.Summertime,
                this._equipment.EquipmentId,
                assetId,
                logMessage,
                imageId,
                hardwareErrId);
        }

        /// <summary>
        /// 生存確認状態
        /// </summary>
        public HealthCheckStatus HealthCheckResult
        {
            // Reads and writes go straight to the equipment, so this status is shared with every
            // other holder of that equipment object.
            get
            {
                return this._equipment.HealthCheckResult;
            }
            set
            {
                this._equipment.HealthCheckResult = value;
            }
        }

        /// <summary>
        /// リトライ回数
        /// </summary>
        public int HealthCheckReTry
        {
            // Set once from configuration in the constructor and read-only afterwards.
            get { return this._cgiRetry; }
        }

        #endregion
    }
}
