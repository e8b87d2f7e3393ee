namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// NX400 v1.0x 操作クラス
    /// </summary>
    public class RecCtrlNX400v10x : RecCtrlNX400
    {
        /// <summary>機種番号</summary>
        public override int ModelNo
        {
            get { return (int)Ac.eRecorderType.NX400v10x; }
        }
    }
}
