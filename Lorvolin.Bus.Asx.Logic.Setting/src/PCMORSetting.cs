/*
 * Loads, stores and deletes the camera information returned by automatic return on PCMOR
 * connection. Each method sets its input on one SqlPCMORSetting helper, then passes a helper
 * method to SQLiteDBConnection.ExecTransCommand. The helper is created once and reused by all
 * three methods, and each method returns 0 once the callback has run.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class PCMORSetting : IDisposable
    {
        private SqlPCMORSetting _sqlPCMORSetting;
        public PCMORSetting()
        {
            _sqlPCMORSetting = new SqlPCMORSetting();
        }

        /// <summary>
        /// PCMOR接続時の自動復帰で戻されるカメラ情報の取得を行います。
        /// </summary>
        /// <param name="pcMORsetting">カメラ情報</param>
        /// <param name="cameraID">カメラID</param>
        /// <returns></returns>
        public int GetPCMORSettingData(out List<PCMORSettingModel> pcMORsetting, int cameraID)
        {
            APLog.Print("Setting", APLog.LogLevel.Detail, "PCMORSetting.GetPCMORSettingData()");

            // The delegate is only invoked inside ExecTransCommand, so building it before CameraID
            // is assigned still lets the query see the new ID.
            var callbacks = new SQLiteDBConnection.ExecTransCommandCallback(_sqlPCMORSetting.GetPCMORConnectExecTrans);
            this._sqlPCMORSetting.CameraID = cameraID;
            SQLiteDBConnection.ExecTransCommand(callbacks);

            // SQLiteに登録されているカメラ情報を取得します。
            pcMORsetting = _sqlPCMORSetting.PCMORSetting;
            // Always 0: an empty result is not reported through the return value.
            return 0;
        }

        /// <summary>
        /// PCMOR用のカメラ情報をSQLiteに登録を行います。
        /// </summary>
        /// <param name="pcMORsetting">カメラ情報</param>
        /// <returns></returns>
        public int SetPCMORSettingData(List<PCMORSettingModel> pcMORsetting)
        {
            APLog.Print("Setting", APLog.LogLevel.Detail, "PCMORSetting.SetPCMORSettingData()");

            // The caller's list is handed to the helper as is, and SetPCMORSettingInfo then runs
            // on it.
            this._sqlPCMORSetting.PCMORSetting = pcMORsetting;
            SQLiteDBConnection.ExecTransCommand(_sqlPCMORSetting.SetPCMORSettingInfo);
            return 0;
        }

        /// <summary>
        /// PCMOR用のカメラ情報をSQLiteから削除を行います。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns></returns>
        public int DeletePCMORSettingData(int cameraId)
        {
            APLog.Print("Setting", APLog.LogLevel.Detail, "PCMORSetting.DeletePCMORSettingData()");

            this._sqlPCMORSetting.CameraID = cameraId;
            SQLiteDBConnection.ExecTransCommand(_sqlPCMORSetting.DeletePCMORLinkageCameraInfo);
            // Returns 0 whether or not any row matched cameraId.
            return 0;
        }

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlPCMORSetting != null)
                {
                    _sqlPCMORSetting.Dispose();
                    _sqlPCMORSetting = null;
                }
            }
        }

    }
}
