/*
 * Switches super dynamic mode for cameras on an HD300 by passing the request on to another
 * component. The constructor loads the camera models registered for this equipment from the
 * database once. CameraSuperDynamic then looks up the model for the requested channel. When that
 * model is a direct camera, it asks EquipmentManager for the CameraSuperDynamic command registered
 * for that camera and forwards the channel and action to it. Channels with no such model are
 * ignored.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// SuperDynamicを行うクラス
    /// </summary>
    public class CameraSuperDynamicComponent : Lorvolin.Bus.Asx.FW.Common.ICommand, ICameraSuperDynamic
    {
        #region 定数

        /// <summary>
        /// コマンド名(SuperDynamic)
        /// </summary>
        private const string COMMAND_NAME = "CameraSuperDynamic";

        #endregion

        #region メンバー変数

        /// <summary>
        /// 機器コンポーネント
        /// </summary>
        private Hd300Component _equipment;
        
        /// <summary>
        /// カメラモデル情報
        /// </summary>
        private System.Collections.ObjectModel.Collection<CameraModel> _cameraModels = new System.Collections.ObjectModel.Collection<CameraModel>();

        #endregion
        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraSuperDynamicComponent(IEquipment equipment)
        {
            APLog.Print(
                EquipmentType.Hd300,
                APLog.LogLevel.Info,
                "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");

            this._equipment = (Hd300Component)equipment;

            //CameraModel取り込み
            AsDB.Camera camera = new AsDB.Camera();
            // The model list is read only here, so cameras registered after construction are not
            // seen by CheckDirectCamera; the Camera object is disposed right after the read.
            camera.GetCameraList(_equipment.EquipmentId, out _cameraModels);
            camera.Dispose();
            camera = null;
        }
        #endregion

        #region プロパティ
        #endregion
        #region パブリック メソッド

        #region CameraSuperDynamicComponent

        /// <summary>
        /// スーパーダイナミック状態の切り替え
        /// [ CameraSuperDynamic ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="action">ノーマル／スーパーダイナミック状態切り替え　ノーマル：0　スーパーダイナミック：1</param>
        public virtual void CameraSuperDynamic(int chNo, int action)
        {
            APLog.Print(
                EquipmentType.Hd300,
                APLog.LogLevel.Info,
                "CameraSuperDynamicComponent.CameraSuperDynamic()");

            ICommand command;

            //ダイレクトカメラコンテキスト用コマンドを呼び出す
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    // The cast throws InvalidCastException if the registered command does not
                    // implement ICameraSuperDynamic.
                    ICameraSuperDynamic cameraInterface = (ICameraSuperDynamic)command;
                    cameraInterface.CameraSuperDynamic(chNo, action);
                }
            }

            return;
        }

        #endregion

        #endregion

        #region 非パブリック メソッド

        /// <summary>
        /// ダイレクトカメラ操作対象カメラかのチェック
        /// </summary>
        /// <param name="chNo">カメラのチャンネル番号</param>
        /// <param name="command">コマンドインターフェース</param>
        /// <returns>true：ダイレクトカメラ false：ダイレクトカメラでない</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool result = false;
            command = null;

            // Models are scanned in list order, and the first one with a matching channel and a
            // GetTarget of 2 wins. A channel match with any other GetTarget value does not stop
            // the search.
            foreach (CameraModel cameraModel in this._cameraModels)
            {
                if (cameraModel.ChannelId == chNo)
                {
                    //ダイレクトカメラ
                    if (cameraModel.GetTarget == 2)
                    {
                        // The lookup uses the model's CameraId with COMMAND_NAME, so the forwarded
                        // call goes to the command registered for that camera, not back to this
                        // component.
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME, null);

                        command = commandInfo.Command;
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
