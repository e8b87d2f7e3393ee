using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// Camera4K2KのProsetEntryコンポーネント
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        /// <summary>
        /// 機器クラス
        /// </summary>
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            // The equipment must be a Camera4K2KComponent, or this cast throws.
            APLog.Print("Camera4K2K", APLog.LogLevel.Support, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The equipment is stored for later calls; no request is sent on construction.
            this._equipment = (Camera4K2KComponent)equipment;
        }
    }
}
