/*
 * Forwards a super dynamic ON/OFF request for one channel of an Nd400 device to a camera on that
 * channel that is reached directly. The constructor reads the device's camera list once, keyed by
 * its equipment id. Each call looks in that list for a camera on the channel whose GetTarget is 2,
 * fetches that camera's "CameraSuperDynamic" command from EquipmentManager, and passes the channel
 * and action to it. A channel without such a camera is ignored, and no request is sent to the
 * device itself.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CameraSuperDynamicインターフェースの実装
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic
    {
        /// <summary>機器オブジェクト</summary>
        private Nd400Component _equipment;

        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraSuperDynamic";

        /// <summary>カメラ情報リスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // The cast requires an Nd400Component; its EquipmentId selects which cameras the
            // constructor loads into _cameraModels.
            this._equipment = (Nd400Component)equipment;
            //DBから対象機器に紐づくカメラ情報を取得
            ASDBRemoteObjectWrapper.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
        }

        /// <summary>
        /// 機器にスーパーダイナミックの通知をする
        /// </summary>
        /// <param name="action">0：ON、1：OFF</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            // The action value (0 ON, 1 OFF per the summary) goes unchanged to the camera command;
            // only chNo is used for routing.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            // Stays null when no direct camera is matched, or when the matched camera has no
            // command registered under COMMAND_NAME.
            ICommand command;
            //カメラとの直通通信かどうかをチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraSuperDynamic)command).CameraSuperDynamic(chNo, action);
                }
                // A matched camera with a null command also returns here, so nothing is sent. A
                // channel that is not direct also falls through to the end with no action.
                return;
            }
        }

        /// <summary>
        /// カメラとの直通通信かどうかをチェック
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラの直通通信コマンド</param>
        /// <returns>true直通通信/false機器へ通信</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // An empty camera list or a missing channel leaves this false.
            bool bDirectCamera = false;
            command = null;
            foreach (CameraModel cameraModel in this._cameraModels)
            {
                // The first camera on chNo with GetTarget 2 is used. A camera on the same channel
                // with any other GetTarget value is skipped, and the scan continues past it.
                if (cameraModel.ChannelId == chNo && cameraModel.GetTarget == 2)
                {
                    // The command is looked up by the camera's id and this class's command name.
                    // CameraSuperDynamic casts the result to ICameraSuperDynamic.
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME);
                    command = cmd.Command;
                    bDirectCamera = true;
                    break;
                }
            }
            // true tells the caller to use the camera command in place of any device path.
            return bDirectCamera;
        }
    }
}
