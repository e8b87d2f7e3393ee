namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索条件の記録種別ごとの指定
    /// </summary>
    public enum SearchEventExistence : int
    {
        /// <summary>指定しない（テキスト・ストリーム）</summary>
        Nop = 0,
        /// <summary>検索しない</summary>
        Off = 1,

        // Search records of this kind (other spellings of the same).
        On,
        True = On,
        Yes = On,
        Enable = On,
        SearchRequest = On,
        // The console's (017) search views: search (Checked_Only, Exist), don't search
        // (Checked_Unchecked_Both, NotExit), text/stream not specified (Checked_DontCare).
        Checked_Only = On, Exist = On, Checked_Unchecked_Both = Off, NotExit = Off, Checked_DontCare = Nop,
        // The main operation application's (009) search forms: the SD backup searched too (its play then
        // looks on the recorder and the SD card).
        NoPriority = On, INCLUDE = On,
        // The large-display main window's (009 MainForm_4K) names of the SD backup search condition
        // set (its result list plays and downloads by group then).
        Present = On, SdBackupSearch = On, SdMemorySearch = On,
    }
}
