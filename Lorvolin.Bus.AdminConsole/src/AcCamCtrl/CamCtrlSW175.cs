/*
 * Makes the SW-175 camera control class, which keeps every behaviour of CamCtrlNP502 and only
 * overrides the model code it reports.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SW-175 コントロールクラス（SW-175v4.2、VT-164 の基底）
    /// </summary>
    public class CamCtrlSW175 : CamCtrlNP502
    {
        /// <summary>モデルコード</summary>
        public override int ModelNo
        {
            // The camera enum value is cast to int, because ModelNo is an int property.
            get { return (int)SystemAdmin.ModelCamera.MC_SW175; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSW175()
        {
        }
    }
}
