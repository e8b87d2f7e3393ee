/*
 * Forwards a camera auto compensation request to the camera bound to a channel. The constructor
 * loads this equipment's camera list from the database once. CheckDirectCamera picks the first
 * camera with a matching channel and GetTarget value 2, and asks EquipmentManager for that
 * camera's "CameraCompensation" command. The request is then passed on with action and
 * compensationValue unchanged.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// カメラオート補正クラスです。
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// HD300コンポーネント
        /// </summary>
        private Hd300Component _equipment;

        /// <summary>
        /// CameraModelリスト
        /// </summary>
        private System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel> _cameraModels = new System.Collections.ObjectModel.Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel>();

        /// <summary>
        /// Command name used to look up the camera's own ICameraCompensation implementation.
        /// </summary>
        private const string COMMAND_NAME = "CameraCompensation";


        /// <summary>
        /// CameraCompensationComponentのコンストラクタです
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraCompensationComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraCompensationComponent.CameraCompensationComponent()");
            // The cast throws InvalidCastException if the equipment is not an Hd300Component.
            this._equipment = (Hd300Component)equipment;
            Lorvolin.Bus.Asx.Logic.AsDB.Camera camera = new Lorvolin.Bus.Asx.Logic.AsDB.Camera();
            // The out parameter replaces the initializer's empty collection; the list is not
            // refreshed later.
            camera.GetCameraList(this._equipment.EquipmentId, out this._cameraModels);
            camera.Dispose();
            camera = null;
        }

        /// <summary>
        /// カメラオート補正処理を行います。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="action">実行コード</param>
        /// <param name="compensationValue">実行時の数値</param>
        public virtual void CameraCompensation(int chNo, int action, string compensationValue)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraSuperDynamicComponent.CameraCompensation()");
            Lorvolin.Bus.Asx.FW.Common.ICommand command;
            // When no camera matches, or the lookup returns no command, nothing is sent and no
            // error is raised.
            if (CheckDirectCamera(chNo, out command) && command != null)
            {
                // The cast throws InvalidCastException if the looked-up command does not implement
                // ICameraCompensation.
                ICameraCompensation Compensation = (ICameraCompensation)command;

                Compensation.CameraCompensation(chNo, action, compensationValue);
            }
        }

        /// <summary>
        /// DirectCameraであるかを判定します
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="command">カメラのコマンド</param>
        private bool CheckDirectCamera(int chNo, out Lorvolin.Bus.Asx.FW.Common.ICommand command)
        {
            bool result = false;
            command = null;

            foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel collection in this._cameraModels)
            {
                // Only the first camera matching both conditions is used; the break stops the
                // search there.
                if ((collection.ChannelId == chNo) && (collection.GetTarget == 2))
                {
                    command = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(collection.CameraId, COMMAND_NAME, null).Command;
                    result = true;
                    break;
                }
            }

            return result;
        }
    }
}
