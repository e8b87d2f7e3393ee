namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// NV200 v1.2x 操作クラス（設定ファイルは HD600 v1.0x と同じ FTP・setup.cgi の手順で送受信する）
    /// </summary>
    public class RecCtrlNV200v12x : RecCtrlHD600v10x
    {
        /// <summary>機種番号</summary>
        public override int ModelNo
        {
            get { return (int)Ac.eRecorderType.NV200v12x; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNV200v12x()
            : base()
        {
        }
    }
}
