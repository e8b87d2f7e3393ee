namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// プログラム設定情報を示すクラスです。
    /// </summary>
    public class ProgramSetInfo2
    {
        #region フィールド

        /// <summary>
        /// 対象スケジュールが表示対象であるかどうかを示します。
        /// </summary>
        protected bool m_display;

        /// <summary>
        /// ライブ音声の変数を示します。
        /// </summary>
        protected bool m_audioLive;

        /// <summary>
        /// 録画音声の変数を示します。
        /// </summary>
        protected bool m_audioRec;

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示対象かどうかを取得/設定します。
        /// </summary>
        public bool IsDisplay
        {
            // IsDisplay is false for both constructors until it is set here, so a new instance is
            // not marked as a display target.
            get { return this.m_display; }
            set { this.m_display = value; }
        }

        /// <summary>
        /// カメラ機種 を取得/設定 します。
        /// </summary>
        public int CamModel
        {
            get { return this.m_camModel; }
            set { this.m_camModel = value; }
        }

        /// <summary>
        /// カメラ圧縮方式を取得/設定します。
        /// </summary>
        public int CamCompress
        {
            get { return this.m_camCompress; }
            set { this.m_camCompress = value; }
        }

        /// <summary>
        /// カメラ圧縮方式(VRM参照)を取得/設定します。
        /// </summary>
        public int CamCompressUnknownModel
        {
            // This is separate from CamCompress, and the full constructor never sets it. A newly
            // built instance therefore reads -1 here until it is assigned.
            get { return this.m_camCompressUnknownModel; }
            set { this.m_camCompressUnknownModel = value; }
        }

        /// <summary>
        /// ライブ表示レートを取得/設定します。
        /// </summary>
        public int LiveRate
        {
            get { return this.m_rateLive; }
            set { this.m_rateLive = value; }
        }

        /// <summary>
        /// ライブ音声のプロパティ値を取得、設定します。
        /// </summary>
        public bool LiveAudio
        {
            // LiveAudio is a bool, while the matching control in FormItemInfoSch2 is a combo box.
            // Any conversion between the two has to happen wherever values are moved between them.
            get { return this.m_audioLive; }
            set { this.m_audioLive = value; }
        }

        /// <summary>
        /// 手動録画レート を取得/設定 します。
        /// </summary>
        public int ManualRate
        {
            get { return this.m_rateManual; }
            set { this.m_rateManual = value; }
        }

        /// <summary>
        /// 予約録画レート を取得/設定 します。
        /// </summary>
        public int ScheduleRate
        {
            get { return this.m_rateSchedule; }
            set { this.m_rateSchedule = value; }
        }

        /// <summary>
        /// イベント前画像記録レート を取得/設定 します。
        /// </summary>
        public int EvtPreRate
        {
            get { return this.m_rateEvtPre; }
            set { this.m_rateEvtPre = value; }
        }

        /// <summary>
        /// イベント前記録時間を取得/設定します。
        /// </summary>
        public int EvtPreTime
        {
            // Pre-event time and pre-event rate are separate ints. In the constructor they appear
            // as rateEvtPre then timeEvtPre, and mixing up the order would still compile.
            get { return this.m_timeEvtPre; }
            set { this.m_timeEvtPre = value; }
        }

        /// <summary>
        /// イベント後画像記録レートを取得/設定します。
        /// </summary>
        public int EvtPostRate
        {
            get { return this.m_rateEvtPost; }
            set { this.m_rateEvtPost = value; }
        }

        /// <summary>
        /// イベント後記録時間を取得/設定します。
        /// </summary>
        public int EvtPostTime
        {
            // The post-event values follow the same order in the constructor, rateEvtPost then
            // timeEvtPost. Both are ints, so a swap here would also compile without error.
            get { return this.m_timeEvtPost; }
            set { this.m_timeEvtPost = value; }
        }

        /// <summary>
        /// 録画音声のプロパティ値を取得、設定します。
        /// </summary>
        public bool AudioRec
        {
            // Unlike the int settings, this bool has no -1 initial value, so a new instance starts
            // as false.
            get { return this.m_audioRec; }
            set { this.m_audioRec = value; }
        }

        /// <summary>
        /// SD記録モードを取得/設定します。
        /// </summary>
        public int SdRate
        {
            // SdRate holds the SD recording mode. It defaults to -1 with the parameterless
            // constructor and takes the last argument of the full constructor.
            get { return this.m_rateSd; }
            set { this.m_rateSd = value; }
        }
        #endregion

        #region 初期値のフィールド

        /// <summary>
        /// カメラ機種の変数を示します。
        /// </summary>
        protected int m_camModel = -1;

        /// <summary>
        /// カメラ圧縮方式の変数を示します。
        /// </summary>
        protected int m_camCompress = -1;

        /// <summary>
        /// カメラ圧縮方式(VRM参照)の変数を示します。
        /// </summary>
        protected int m_camCompressUnknownModel = -1;

        /// <summary>
        /// ライブ表示レートの変数を示します。
        /// </summary>
        protected int m_rateLive = -1;

        /// <summary>
        /// 手動録画レートの変数を示します。
        /// </summary>
        protected int m_rateManual = -1;

        /// <summary>
        /// 予約録画レートの変数を示します。
        /// </summary>
        protected int m_rateSchedule = -1;

        /// <summary>
        /// イベント前記録レートの変数を示します。
        /// </summary>
        protected int m_rateEvtPre = -1;

        /// <summary>
        /// イベント前記録時間の変数を示します。
        /// </summary>
        protected int m_timeEvtPre = -1;

        /// <summary>
        /// イベント後記録レートの変数を示します。
        /// </summary>
        protected int m_rateEvtPost = -1;

        /// <summary>
        /// イベント後記録時間の変数を示します。
        /// </summary>
        protected int m_timeEvtPost = -1;

        /// <summary>
        /// SD記録モードの変数を示します。
        /// </summary>
        protected int m_rateSd = -1;
        #endregion

        #region instance

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public ProgramSetInfo2() { }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="camModel">カメラ機種</param>
        /// <param name="camCompress">カメラ圧縮方式</param>
        /// <param name="rateLive">ライブ表示レート値</param>
        /// <param name="audioLive">ライブ音声</param>
        /// <param name="rateManual">手動録画レート</param>
        /// <param name="rateSchedule">予約録画レート</param>
        /// <param name="rateEvtPre">イベント前記録レート</param>
        /// <param name="timeEvtPre">イベント前記録時間</param>
        /// <param name="rateEvtPost">イベント後記録レート</param>
        /// <param name="timeEvtPost">イベント後記録時間</param>
        /// <param name="audioRec">録画音声</param>
        /// <param name="rateSd">SD記録モード</param>
        public ProgramSetInfo2(int camModel, int camCompress, int rateLive,
            bool audioLive, int rateManual, int rateSchedule, int rateEvtPre, int timeEvtPre,
            int rateEvtPost, int timeEvtPost, bool audioRec, int rateSd)
        {
            // The constructor copies each argument into its field with no range check, so any
            // value, including -1 or a negative one, is stored unchanged.
            this.m_camModel = camModel;
            this.m_camCompress = camCompress;
            this.m_rateLive = rateLive;
            this.m_audioLive = audioLive;
            this.m_rateManual = rateManual;
            this.m_rateSchedule = rateSchedule;
            this.m_rateEvtPre = rateEvtPre;
            this.m_timeEvtPre = timeEvtPre;
            this.m_rateEvtPost = rateEvtPost;
            this.m_timeEvtPost = timeEvtPost;
            this.m_audioRec = audioRec;
            this.m_rateSd = rateSd;
        }

        #endregion
    }
}
