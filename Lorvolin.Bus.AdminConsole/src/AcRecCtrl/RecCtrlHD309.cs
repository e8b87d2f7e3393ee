/*
 * Reuses all HD300 behaviour and sets ModelNo to 8, one of the three values
 * RecCtrlHD300.UpdateFirmware lets through to the base firmware update.
 */
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// HD309を制御するクラス。
    /// </summary>
    public class RecCtrlHD309 : RecCtrlHD300
    {
        /// <summary>
        /// レコーダの型名
        /// </summary>
        public override int ModelNo
        {
            get
            {
                return 8;
            }
        }
    }

}
