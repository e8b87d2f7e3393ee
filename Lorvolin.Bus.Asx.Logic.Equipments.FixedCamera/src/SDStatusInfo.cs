/*
 * Reads and writes the SD recording flag of a camera's two streams. The flags are stored on the
 * FixedCameraComponent passed to the constructor. Stream 1 maps to SDStreamStatus1 and stream 2 to
 * SDStreamStatus2. Any other stream number reads as 0 and is ignored on write.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// SD記録状態情報クラス
    /// </summary>
    public class SDStatusInfo : ISDStatus, FW.Common.ICommand
    {
        private FixedCameraComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public SDStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException at construction if the equipment is not a
            // FixedCameraComponent.
            _equipment = (FixedCameraComponent)equipment;
        }

        /// <summary>
        /// SD記録状態を取得する
        /// </summary>
        /// <param name="streamNo">ストリーム番号</param>
        /// <returns>0:SD記録しない  1:SD記録する</returns>
        public int GetSDStatus(int streamNo)
        {
            int nResult = 0;

            switch (streamNo)
            {
                case 1:
                    nResult = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    nResult = _equipment.SDStreamStatus2;
                    break;
                default:
                    nResult = 0;
                    break;
            }
            return nResult;
        }

        /// <summary>
        /// SD記録状態を設定する
        /// </summary>
        /// <param name="streamNo">ストリーム番号</param>
        /// <param name="SDStatus">SD記録状態 0:SD記録しない  1:SD記録する</param>
        public void SetSDStatus(int streamNo, int SDStatus)
        {
            // The value is stored exactly as given; it is not checked to be 0 or 1.
            switch (streamNo)
            {
                case 1:
                    _equipment.SDStreamStatus1 = SDStatus;
                    break;
                case 2:
                    _equipment.SDStreamStatus2 = SDStatus;
                    break;
                default:
                    break;
            }
        }
    }
}
