namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// イベントリストの情報を格納するための構造体
    /// </summary>
    public struct LogListInfo
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName;

        /// <summary>
        /// 発生日時
        /// </summary>
        public string AlarmDate;

        /// <summary>
        /// イベント種別
        /// </summary>
        public string EventType;

        /// <summary>
        /// 記録開始日時
        /// </summary>
        public string RecStartDate;

        /// <summary>
        /// 記録終了日時
        /// </summary>
        public string RecEndDate;

        /// <summary>
        /// SendCGIAlarmType
        /// </summary>
        public string SendCGIAlarmType;

        /// <summary>
        /// 記録時間
        /// </summary>
        public string RecTime;

        /// <summary>
        /// SD Archiver
        /// </summary>
        public int sdDevice;
    }
}
