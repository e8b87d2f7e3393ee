/*
 * Reads and writes the SD status for stream 1 or 2, which is held on the camera component. The
 * constructor casts the given equipment to FishEyeCameraComponent, so both methods work directly
 * on that shared object.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// SDステータスデータ
    /// </summary>
    public class SDStatusInfo : ISDStatus,ICommand
    {
        /// <summary>
        /// 対象の機器
        /// </summary>
        private FishEyeCameraComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SDStatusInfo(IEquipment equipment)
        {
            // If the equipment is another type, the cast throws InvalidCastException here. A null
            // equipment is stored as null and fails only on first use.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>
        /// ストリームのSDステータスを取得
        /// </summary>
        /// <returns>SDステータス</returns>
        public int GetSDStatus(int streamNo)
        {
            int enctemp = 0;
            switch (streamNo)
            {
                case 1:
                    enctemp = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    enctemp = _equipment.SDStreamStatus2;
                    break;
                // Any other stream number, such as 0 or 3, reads as status 0.
                default:
                    enctemp = 0;
                    break;
            }
            return enctemp;
        }

        /// <summary>
        /// ストリームのSDステータスをセットする
        /// </summary>
        /// <param name="SDStatus">SDステータス</param>
        public void SetSDStatus(int streamNo, int SDStatus)
        {
            switch (streamNo)
            {
                case 1:
                    _equipment.SDStreamStatus1 = SDStatus;
                    break;
                case 2:
                    _equipment.SDStreamStatus2 = SDStatus;
                    break;
                // Other stream numbers are ignored without error, so SetSDStatus(3, 5) changes
                // nothing.
                default:
                    break;
            }
        }
    }
}
