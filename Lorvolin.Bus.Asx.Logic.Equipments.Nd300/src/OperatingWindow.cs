/*
 * Opens the operating screen for an Nd300 unit, or hands the request to a camera's own
 * operating-window command. Each of the three methods first checks whether the camera ID is
 * nonzero and the unit's DisplayImage entry for that camera is 2. If so, it looks up the camera's
 * "OperatingWindow" command through EquipmentManager and forwards the call. Otherwise Prepare and
 * Delete do nothing, and startOperatingWindow opens Internet Explorer on the unit's own web
 * address.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using SHDocVw;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    class OperatingWindow : IOperatingWindow
    {
        /// <summary>
        /// Set once by the constructor; because of the cast, passing an IEquipment that is not an
        /// Nd300Component makes construction throw InvalidCastException.
        /// </summary>
        private Nd300Component _equipment = null;

        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        public OperatingWindow(IEquipment equipment)
        {
            this._equipment = (Nd300Component)equipment;
        }
        #region IOperatingWindow メンバ
        /// <summary>
        /// 操作画面起動準備。Internet Explorer で開くので登録するものはなく 2（変更なし）を返します。
        /// </summary>
        public int Prepare(int cameraID)
        {
            // A cameraID of 0 short-circuits before DisplayImage is indexed, so 0 always takes the
            // local path and returns 2.
            if (cameraID != 0 && this._equipment.DisplayImage[cameraID] == 2)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraID, COMMAND_TYPE_OPERATINGWINDOW, null);
                // A failed command lookup falls back to 2, the same value the local path returns.
                return (commandInfo.CommandStatus == CommandStatus.Success) ? ((IOperatingWindow)commandInfo.Command).Prepare(cameraID) : 2;
            }
            return 2;
        }

        /// <summary>
        /// Prepare で登録したものの削除（カメラのコマンドへ渡すほかは何もありません）。
        /// </summary>
        public void Delete(int cameraID)
        {
            if (cameraID != 0 && this._equipment.DisplayImage[cameraID] == 2)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraID, COMMAND_TYPE_OPERATINGWINDOW, null);
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    ((IOperatingWindow)commandInfo.Command).Delete(cameraID);
                }
            }
        }

        /// <summary>
        /// 操作画面起動（0: 起動した、-99: ブラウザを起動できなかった）
        /// </summary>
        public int startOperatingWindow(int cameraID, int selectBrowser)
        {
            // Navigate2 takes its optional arguments by ref as object, so these nulls must be held
            // in variables rather than passed as literals.
            object Flags = null;             // Flags  
            object TargetFrameName = null;   // TargetFrameName  
            object PostData = null;          // PostData  
            object Headers = null;           // Headers  
            if (cameraID !=0 && this._equipment.DisplayImage[ cameraID] == 2 ) {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand( cameraID, COMMAND_TYPE_OPERATINGWINDOW, null);
                // If the command lookup fails, nothing opens and 0 is returned.
                if (commandInfo.CommandStatus == CommandStatus.Success)
                {
                    // The camera's command is called with camera ID 0 rather than cameraID, and
                    // its return value is passed back unchanged.
                    return ((IOperatingWindow)commandInfo.Command).startOperatingWindow(0, selectBrowser);
                }

                return 0;
            }

            string url = "http://" + this._equipment.HostName;
            if (this._equipment.HttpPort != 80) {
                url = url + ":" + this._equipment.HttpPort.ToString();
            }



            // Browser automation failures are logged at TRACE level and returned as -99.
            try
            {
                // Navigate2 needs the URL as a ref object, hence the boxed copy.
                object url2 = url;
                SHDocVw.InternetExplorerClass iCls = new InternetExplorerClass();
                iCls.Visible = true;
                iCls.Navigate2(ref url2, ref Flags, ref TargetFrameName,
                    ref PostData, ref Headers);

            }
            catch(Exception e)
            {
                APLog.Print("Equipments.Nd300", APLog.LogLevel.TRACE, "startOperatingWindow() catch:"+e.ToString());
                return -99;
            }

            return 0;

        }
        #endregion
    }
}
