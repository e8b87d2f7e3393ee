/*
 * Forwards a privacy mode ON/OFF request for one channel of an Nd400 device to a camera on that
 * channel that is reached directly. The constructor loads, once, the list of cameras tied to the
 * device's equipment id. Each call scans that list for a camera on the requested channel whose
 * GetTarget is 2, asks EquipmentManager for that camera's "CameraPrivacyMode" command, and passes
 * the same arguments on to it. If no such camera is found, the call does nothing. The camera list
 * is not reloaded anywhere in this class.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CameraPrivacyModelインターフェースの実装
    /// </summary>
    public class CameraPrivacyModeComponent : ICameraPrivacyMode
    {
        /// <summary>コマンド名</summary>
        private const string COMMAND_NAME = "CameraPrivacyMode";

        /// <summary>機器オブジェクト</summary>
        private Nd400Component _equipment;
        /// <summary>カメラ情報リスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public CameraPrivacyModeComponent(IEquipment equipment)
        {
            APLog.Print("Nd400Component", APLog.LogLevel.DEBUG, "CameraPrivacyModeComponent.CameraPrivacyModeComponent()");

            // The cast requires an Nd400Component; its EquipmentId is the key for the camera list
            // loaded next, so the list is fixed to this device from here on.
            _equipment = (Nd400Component)equipment;
            //DBから対象機器に紐づくカメラ情報を取得
            ASDBRemoteObjectWrapper.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>
        /// PrivacyModeのON/OFFを設定する。
        /// <param name="chNo">対象カメラのチャンネル番号</param>
        /// <param name="action">プライバシーマスク ON/OFF</param>
        /// </summary>
        public virtual void CameraPrivacyMode(int chNo, string action)
        {
            // Only the channel decides the route; action is passed on unchanged, and this class
            // never reads it.
            APLog.Print("Nd400Component", APLog.LogLevel.DEBUG, "CameraPrivacyModeComponent.CameraPrivacyMode()");

            // command is null unless CheckDirectCamera finds a matching camera and that camera has
            // a command registered under COMMAND_NAME.
            ICommand command;
            //カメラとの直通通信をチェック
            if (this.CheckDirectCamera(chNo, out command))
            {
                //カメラの直通通信コマンドを実行する
                if (command != null)
                {
                    ((ICameraPrivacyMode)command).CameraPrivacyMode(chNo, action);
                }
                // Once a direct camera is matched the method ends here, even when command was
                // null, so such a request is dropped. For channels with no direct camera the
                // method also ends without sending anything.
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
            // Starts false, so an empty camera list or a channel with no match reports that the
            // camera is not direct.
            bool bDirectCamera = false;
            command = null;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                // Both tests must hold: the channel must match and GetTarget must equal 2. The
                // first camera that passes wins. For example, with cameras (channel 3, GetTarget
                // 1) and (channel 3, GetTarget 2), a call for channel 3 picks the second camera.
                if (cameraModel.ChannelId == chNo && cameraModel.GetTarget == 2)
                {
                    // The lookup uses the camera's own id with this class's command name. The cast
                    // in CameraPrivacyMode expects the returned command to implement
                    // ICameraPrivacyMode.
                    CommandInfo cmd = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME);
                    command = cmd.Command;
                    bDirectCamera = true;
                    break;
                }
            }
            // true means the caller must use the camera command and must not fall back to anything
            // else.
            return bDirectCamera;
        }
    }
}
