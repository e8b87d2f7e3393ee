namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// 設定画面が DB に書く値
    /// </summary>
    public static class SettingValues
    {
        /// <summary>
        /// T_MTIME_SYNC_SETTING.TIME_SYNC_METHOD：NTP サーバ、またはこの端末（CMS）に合わせる。
        /// A new TimeSyncSettingDataModel holds 2 with empty server addresses: the terminal.
        /// </summary>
        public enum TimeSyncMethod
        {
            Ntp = 1,
            CmsTerminal = 2,
        }
    }

    /// <summary>
    /// 定数 IsAlarmReport（障害報告書・警察提出用動画の表示許可）
    /// </summary>
    public enum AlarmReportPermit
    {
        NotPermit = 0,
        Permit = 1,
    }

    /// <summary>
    /// 画面が比べる定数値
    /// </summary>
    public static class ConstantValue
    {
        /// <summary>
        /// ラインナップ（ConstantManager.Lineup と比べる）。No licence of this edition gives the PS
        /// lineup, so LINEUP_PS is never set.
        /// </summary>
        public static class Lineup
        {
            public const Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue LINEUP_PS = (Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue)(-16);
        }
    }
}
