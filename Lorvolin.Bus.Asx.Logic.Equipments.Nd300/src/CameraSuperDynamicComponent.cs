/*
 * Forwards a super-dynamic setting change to a camera's own command when the channel is served by
 * such a camera. The constructor caches the unit's camera list. Each call then uses
 * CheckDirectCamera to find the first matching camera and its "CameraSuperDynamic" command. There
 * is no CGI route: for any channel without a matching camera the call does nothing.
 */
using System.Collections.ObjectModel;

#region namespace省略Ｕｓｉｎｇ

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;

#endregion namespace省略Ｕｓｉｎｇ

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Class CameraSuperDynamicComponent. カメラスーパーダイナミック設定インターフェース
    /// </summary>
    public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
    {
        //--------------------------------------------------------------------------------------------
        // private変数
        //--------------------------------------------------------------------------------------------
        // EquipmentのInstanceは、複数発生するためstaticでは持たない
        private Nd300Component _equipment;

        /// <summary>The command name</summary>
        private const string COMMAND_NAME = "CameraSuperDynamic";

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraSuperDynamicComponent" /> class.
        /// </summary>
        /// <param name="equipment">The equipment.</param>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            _cameraModels = new Collection<CameraModel>();
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
            // EquipmentのInstanceは、複数発生するためstaticでは持たない
            // Equipmentを取得してみる
            _equipment = (Nd300Component)equipment;
            // Must follow the assignment of _equipment, whose EquipmentId selects the list; later
            // changes to the camera list are not picked up by this instance.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        /// <summary>カメラ直接通信フラグ、カメラモデル情報</summary>
        private Collection<CameraModel> _cameraModels;

        /// <summary>カメラスーパーダイナミック設定</summary>
        /// <param name="chNo">CHNo情報</param>
        /// <param name="action">スーパーダイナミック設定変更内容(0:ゲインアップ　1:ゲインダウン)</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamic()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            // Unlike the pan-tilt and preset components, nothing follows this branch, so a false
            // result ends the call without sending anything to the unit.
            if (CheckDirectCamera(chNo, out command))
            {
                // The action value, such as 0 or 1, is passed unchanged to the camera's command.
                if (command != null)
                {
                    ((ICameraSuperDynamic)command).CameraSuperDynamic(chNo, action);
                }
                // カメラ操作の処理に戻る
                return;
            }
        }

        #region ローカルメソッド

        /// <summary>
        /// カメラ直接通信フラグの確認。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラのコマンド。</param>
        /// <returns>カメラ直接操作フラグ。</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool isCameraDirectCtl = false;
            command = null;
            // CheckCameraModelの設定
            foreach (CameraModel model in _cameraModels)
            {
                // The break below makes the first camera on the channel with GetTarget equal to 2
                // decide the result.
                if ((model.ChannelId == chNo) && (model.GetTarget == 2))
                {
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = info.Command;
                    // Set even when the looked-up command is null, so the caller treats the
                    // channel as direct and does nothing.
                    isCameraDirectCtl = true;
                    break;
                }
            }

            // フラグの有無を返す。
            return isCameraDirectCtl;
        }

        #endregion ローカルメソッド
    }
}
