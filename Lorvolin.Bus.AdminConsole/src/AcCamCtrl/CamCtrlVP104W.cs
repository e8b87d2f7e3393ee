/*
 * Controller for the VP104W model. It reports its own model number and otherwise inherits all
 * VP104 behaviour, including the single cam_evr read.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlVP104W : CamCtrlVP104
    {
        /// <summary>
        /// モデル番号
        /// </summary>
        public override int ModelNo
        {
            get
            {

                return (int)DefineDef.ModelNoDef.MODEL_VP104W; // VP104W
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlVP104W()
        {
            return;
        }
    }
}
