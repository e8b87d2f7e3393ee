using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>カメラプリセット登録コンポーネントクラス</summary>
    public class CameraPresetEntryComponent : Lorvolin.Bus.Asx.FW.Common.ICommand,
                                              ICameraPresetEntry
    {
        /// <summary>
        /// Cast in the constructor; this class sends no request of its own.
        /// </summary>
        private FishEyeCameraComponent _equipment;
    
        #region IECommand の実装：カメラプリセット登録コンポーネントクラス

        /// <summary>コンストラクタ</summary>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            _equipment = (FishEyeCameraComponent)equipment;
        }
        #endregion
    }
}
