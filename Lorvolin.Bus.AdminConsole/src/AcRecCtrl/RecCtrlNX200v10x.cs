namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// NX200 v1.0x 操作クラス
    /// </summary>
    public class RecCtrlNX200v10x : RecCtrlNX200
    {
        /// <summary>機種番号</summary>
        public override int ModelNo
        {
            get { return (int)Ac.eRecorderType.NX200v10x; }
        }
    }
}
