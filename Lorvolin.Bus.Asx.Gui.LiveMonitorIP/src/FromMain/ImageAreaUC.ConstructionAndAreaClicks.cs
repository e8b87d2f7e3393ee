/*
 * Partial class for the image-area user control: it holds the display, alarm-frame, threshold,
 * camera-title and time-zone state, builds the control, and handles clicks and mouse input on its
 * video panes. The constructor starts from field defaults and lets optional XML integer constants
 * and GetAutoThreshold override them. It also subscribes to the audio manager's static events. A
 * single click on a pane is not handled at once: Area_Click stores the sender and arguments and
 * starts _clickTimer, and the timer tick processes them under a named mutex. A double click stops
 * that timer and discards the stored click, so the pending single click never runs. Mouse down on
 * an Asr300 LiveMMI multi-pane view attaches a MouseMove handler and records the press point;
 * mouse up detaches the handler and clears the point.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region インフォーバー
        /// <summary>インフォーバーの高さ</summary>
        public int INFOBAR_HIGHT = 17;

        ///<summary>デフォルト値</summary>
        public int DEFAULT_INFOBAR_HIGHT = 17;
        #endregion

        #region 4Strem表示 画像種別変更用閾値
        /// <summary>
        /// Defaults for the four-stream thresholds. They are readonly, so only the constructor can
        /// change them, and it overwrites all four with whatever GetAutoThreshold returns.
        /// </summary>
        private readonly double AUTO_THRESHOLD_4STREAM_1 = 1;   //閾値1
        private readonly double AUTO_THRESHOLD_4STREAM_2 = 4;   //閾値２
        private readonly double AUTO_THRESHOLD_4STREAM_3 = 6;   //閾値3
        private readonly double AUTO_THRESHOLD_4STREAM_4 = 36;  //閾値4

        /// <summary>
        /// Defaults for the two-stream thresholds. The constructor overwrites them the same way as
        /// the four-stream ones.
        /// </summary>
        private readonly double AUTO_THRESHOLD_2STREAM_1 = 1;   //閾値1
        private readonly double AUTO_THRESHOLD_2STREAM_2 = 4;   //閾値２
        #endregion

        #region 選択枠
        /// <summary>選択枠の表示可否</summary>
        private bool _selectFrame = true;

        /// <summary>SelectFrameDisp設定値</summary>
        private int _selectFrameDisp = 1;    //→コンストラクタでXMLファイルから読込む
        #endregion

        #region 表示情報管理
        /// <summary>外周枠の表示可否</summary>
        private bool _outFrame = true;

        /// <summary>表示映像数を保持</summary>
        private int _imageCount = 1;

        /// <summary>親用表示映像数を保持</summary>
        private int _parentimageCount = 1;

        /// <summary>画面の切り替え方法</summary>
        private bool _clickScreenChanges = true;

        /// <summary>カメラ名称テキスト用フォントサイズ</summary>
        private int _cameraTextSize = 64;

        /// <summary>各ImageAreaの構造体</summary>
        private AreaInfo[] _area = new AreaInfo[64];

        /// <summary>音声発生フレームの外周枠線可否の情報保持</summary>
        private bool _audioArea = true;

        /// <summary>パンチルトズームの移動方法</summary>
        private PanTiltType _moveWay = PanTiltType.Non;

        private bool _fishEyePTZTimer = true;
        #endregion

        /// <summary>外周枠の情報管理</summary>
        private AlarmFrameInfo[] _alarmFrame = new AlarmFrameInfo[64];

        /// <summary>上縦枠の情報管理</summary>
        private AlarmFrameInfo[] _upperAroundFrame = new AlarmFrameInfo[8];

        /// <summary>下縦枠の情報管理</summary>
        private AlarmFrameInfo[] _lowerAroundFrame = new AlarmFrameInfo[8];

        /// <summary>左横枠の情報管理</summary>
        private AlarmFrameInfo[] _leftAroundFrame = new AlarmFrameInfo[8];

        /// <summary>右横枠の情報管理</summary>
        private AlarmFrameInfo[] _rightAroundFrame = new AlarmFrameInfo[8];

        /// <summary>選択されている外周枠情報(Side)</summary>
        private int _aroundSelFrameSide = -1;

        /// <summary>選択されている外周枠情報(No)</summary>
        private int _aroundSelFrameNo = -1;

        /// <summary>言語リソース</summary>
        private System.Resources.ResourceManager _mainRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString", typeof(Lorvolin.Bus.Asx.Gui.LiveMonitorIP.LiveMainFormIP).Assembly);

        /// <summary>視認性向上タイマーの停止フラグ</summary>
        private bool _timerVisibilityEnhancementStopFlg = true;

        /// <summary>視認性向上表示の位置</summary>
        private CameraTextPositionType _dispVisibilityEnhancementPos = CameraTextPositionType.TopRight;

        /// <summary>音声チェック最終時刻</summary>
        private DateTime _lastAudioCheckTime = DateTime.MinValue;

        /// <summary>
        /// Starts at -1. When it equals 10, the Load handler calls ChangesAreaMode and double
        /// clicks take the compact-view path.
        /// </summary>
        private int _liveIndex = -1;
        /// <summary>
        /// Starts at -1. It is passed unchanged as the third argument of the ReturnInfo that double
        /// clicks send to the main process.
        /// </summary>
        private int _liveIPIndex = -1;

        #region フィッシュアイのスクロールサイズを設定する

        /// <summary>
        /// Point where a left-button press started on a video pane. Area_MouseDown sets it, and
        /// Area_MouseUp resets it to Point.Empty.
        /// </summary>
        private Point _areaDownPoint = Point.Empty;

        #region フィッシュアイのドラッグ状態を保持する

        /// <summary>
        /// Starts at DateTime.MinValue. The interval below is one second, because the TimeSpan
        /// arguments are hours, minutes and seconds.
        /// </summary>
        private DateTime _prevDragStateCheckTime = DateTime.MinValue;
        private TimeSpan _dragStateCheckInterval = new TimeSpan(0, 0, 1);
        #endregion
        #endregion
        /// <summary>
        /// Default for the first title font size. The constructor replaces it, and sets the
        /// matching Active flag, only when the CamTitle1FontSize constant exists.
        /// </summary>
        private int _cameraTitleFontSize1 = 32;
        /// <summary>
        /// Default Y for the second title line. The constructor replaces it only when both
        /// CamTitle2PosX and CamTitle2PosY exist.
        /// </summary>
        private int _cameraTitleY2 = 36;
        private int _cameraTitleFontSize2 = 32;

        private double _scale = 1;
        private int _streamType = 1;

        #region タイムゾーン情報
        /// <summary>タイムゾーン情報テーブル</summary>
        public timeZoneInfoItem[] timeZoneInfos =new timeZoneInfoItem[]{
                         new timeZoneInfoItem(0,"Dateline Standard Time","EQP_CTL_TZ_DATELINE"),
                         new timeZoneInfoItem(1,"UTC-11","EQP_CTL_TZ_UTC_11"),
                         new timeZoneInfoItem(2,"Hawaiian Standard Time","EQP_CTL_TZ_HAWAIIAN"),
                         new timeZoneInfoItem(3,"Alaskan Standard Time","EQP_CTL_TZ_ALASKAN"),
                         new timeZoneInfoItem(4,"Pacific Standard Time (Mexico)","EQP_CTL_TZ_PACIFIC_MEXICO"),
                         new timeZoneInfoItem(5,"Pacific Standard Time","EQP_CTL_TZ_PACIFIC"),
                         new timeZoneInfoItem(6,"US Mountain Standard Time","EQP_CTL_TZ_US_MOUNTAIN"),
                         new timeZoneInfoItem(7,"Mountain Standard Time (Mexico)","EQP_CTL_TZ_MOUNTAIN_MEXICO"),
                         new timeZoneInfoItem(8,"Mountain Standard Time","EQP_CTL_TZ_MOUNTAIN"),
                         new timeZoneInfoItem(9,"Central America Standard Time","EQP_CTL_TZ_CENTRAL_AMERICA"),
                         new timeZoneInfoItem(10,"Central Standard Time","EQP_CTL_TZ_CENTRAL"),
                         new timeZoneInfoItem(11,"Central Standard Time (Mexico)","EQP_CTL_TZ_CENTRAL_MEXICO"),
                         new timeZoneInfoItem(12,"Canada Central Standard Time","EQP_CTL_TZ_CANADA_CENTRAL"),
                         new timeZoneInfoItem(13,"SA Pacific Standard Time","EQP_CTL_TZ_SA_PACIFIC"),
                         new timeZoneInfoItem(14,"Eastern Standard Time","EQP_CTL_TZ_EASTERN"),
                         new timeZoneInfoItem(15,"US Eastern Standard Time","EQP_CTL_TZ_US_EASTERN"),
                         new timeZoneInfoItem(16,"Venezuela Standard Time","EQP_CTL_TZ_VENEZUELA"),
                         new timeZoneInfoItem(17,"Paraguay Standard Time","EQP_CTL_TZ_PARAGUAY"),
                         new timeZoneInfoItem(18,"Atlantic Standard Time","EQP_CTL_TZ_ATLANTIC"),
                         new timeZoneInfoItem(19,"Central Brazilian Standard Time","EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
                         new timeZoneInfoItem(20,"SA Western Standard Time","EQP_CTL_TZ_SA_WESTERN"),
                         new timeZoneInfoItem(21,"Pacific SA Standard Time","EQP_CTL_TZ_PACIFIC_SA"),
                         new timeZoneInfoItem(22,"Newfoundland Standard Time","EQP_CTL_TZ_NEWFOUNDLAND"),
                         new timeZoneInfoItem(23,"E. South America Standard Time","EQP_CTL_TZ_E_SOUTH_AMERICA"),
                         new timeZoneInfoItem(24,"Argentina Standard Time","EQP_CTL_TZ_ARGENTINA"),
                         new timeZoneInfoItem(25,"SA Eastern Standard Time","EQP_CTL_TZ_SA_EASTERN"),
                         new timeZoneInfoItem(26,"Greenland Standard Time","EQP_CTL_TZ_GREENLAND"),
                         new timeZoneInfoItem(27,"Montevideo Standard Time","EQP_CTL_TZ_MONTEVIDEO"),
                         new timeZoneInfoItem(28,"Bahia Standard Time","EQP_CTL_TZ_BAHIA"),
                         new timeZoneInfoItem(29,"UTC-02","EQP_CTL_TZ_UTC_02"),
                         new timeZoneInfoItem(30,"Mid-Atlantic Standard Time","EQP_CTL_TZ_MID_ATRANTIC"),
                         new timeZoneInfoItem(31,"Azores Standard Time","EQP_CTL_TZ_AZORES"),
                         new timeZoneInfoItem(32,"Cape Verde Standard Time","EQP_CTL_TZ_CAPE_VERDE"),
                         new timeZoneInfoItem(33,"Morocco Standard Time","EQP_CTL_TZ_MOROCCO"),
                         new timeZoneInfoItem(34,"UTC","EQP_CTL_TZ_UTC"),
                         new timeZoneInfoItem(35,"GMT Standard Time","EQP_CTL_TZ_GMT"),
                         new timeZoneInfoItem(36,"Greenwich Standard Time","EQP_CTL_TZ_GREENWICH"),
                         new timeZoneInfoItem(37,"W. Europe Standard Time","EQP_CTL_TZ_W_EUROPE"),
                         new timeZoneInfoItem(38,"Central Europe Standard Time","EQP_CTL_TZ_CENTRAL_EUROPE"),
                         new timeZoneInfoItem(39,"Romance Standard Time","EQP_CTL_TZ_ROMANCE"),
                         new timeZoneInfoItem(40,"Central European Standard Time","EQP_CTL_TZ_CENTRAL_EUROPEAN"),
                         new timeZoneInfoItem(41,"W. Central Africa Standard Time","EQP_CTL_TZ_W_CENTRAL_AFRICA"),
                         new timeZoneInfoItem(42,"Namibia Standard Time","EQP_CTL_TZ_NAMIBIA"),
                         new timeZoneInfoItem(43,"Jordan Standard Time","EQP_CTL_TZ_JORDAN"),
                         new timeZoneInfoItem(44,"GTB Standard Time","EQP_CTL_TZ_GTB"),
                         new timeZoneInfoItem(45,"Middle East Standard Time","EQP_CTL_TZ_MIDDLE_EAST"),
                         new timeZoneInfoItem(46,"Egypt Standard Time","EQP_CTL_TZ_EGYPT"),
                         new timeZoneInfoItem(47,"Syria Standard Time","EQP_CTL_TZ_SYRIA"),
                         new timeZoneInfoItem(48,"E. Europe Standard Time","EQP_CTL_TZ_E_EUROPE"),
                         new timeZoneInfoItem(49,"South Africa Standard Time","EQP_CTL_TZ_SOUTH_AFRICA"),
                         new timeZoneInfoItem(50,"FLE Standard Time","EQP_CTL_TZ_FLE"),
                         new timeZoneInfoItem(51,"Turkey Standard Time","EQP_CTL_TZ_TURKEY"),
                         new timeZoneInfoItem(52,"Israel Standard Time","EQP_CTL_TZ_ISRAEL"),
                         new timeZoneInfoItem(53,"Arabic Standard Time","EQP_CTL_TZ_ARABIC"),
                         new timeZoneInfoItem(54,"Kaliningrad Standard Time","EQP_CTL_TZ_KALININGRAD"),
                         new timeZoneInfoItem(55,"Arab Standard Time","EQP_CTL_TZ_ARAB"),
                         new timeZoneInfoItem(56,"E. Africa Standard Time","EQP_CTL_TZ_E_AFRICA"),
                         new timeZoneInfoItem(57,"Iran Standard Time","EQP_CTL_TZ_IRAN"),
                         new timeZoneInfoItem(58,"Arabian Standard Time","EQP_CTL_TZ_ARABIAN"),
                         new timeZoneInfoItem(59,"Azerbaijan Standard Time","EQP_CTL_TZ_AZERBAIJAN"),
                         new timeZoneInfoItem(60,"Russian Standard Time","EQP_CTL_TZ_RUSSIAN"),
                         new timeZoneInfoItem(61,"Mauritius Standard Time","EQP_CTL_TZ_MAURITIUS"),
                         new timeZoneInfoItem(62,"Georgian Standard Time","EQP_CTL_TZ_GEORGIAN"),
                         new timeZoneInfoItem(63,"Caucasus Standard Time","EQP_CTL_TZ_CAUCASUS"),
                         new timeZoneInfoItem(64,"Afghanistan Standard Time","EQP_CTL_TZ_AFGHANISTAN"),
                         new timeZoneInfoItem(65,"Pakistan Standard Time","EQP_CTL_TZ_PAKISTAN"),
                         new timeZoneInfoItem(66,"West Asia Standard Time","EQP_CTL_TZ_WEST_ASIA"),
                         new timeZoneInfoItem(67,"India Standard Time","EQP_CTL_TZ_INDIA"),
                         new timeZoneInfoItem(68,"Sri Lanka Standard Time","EQP_CTL_TZ_SRILANKA"),
                         new timeZoneInfoItem(69,"Nepal Standard Time","EQP_CTL_TZ_NEPAL"),
                         new timeZoneInfoItem(70,"Central Asia Standard Time","EQP_CTL_TZ_CENTRAL_ASIA"),
                         new timeZoneInfoItem(71,"Bangladesh Standard Time","EQP_CTL_TZ_BANGLADESH"),
                         new timeZoneInfoItem(72,"Ekaterinburg Standard Time","EQP_CTL_TZ_EKATERINBURG"),
                         new timeZoneInfoItem(73,"Myanmar Standard Time","EQP_CTL_TZ_MYANMAR"),
                         new timeZoneInfoItem(74,"SE Asia Standard Time","EQP_CTL_TZ_SE_ASIA"),
                         new timeZoneInfoItem(75,"N. Central Asia Standard Time","EQP_CTL_TZ_N_CENTRAL_ASIA"),
                         new timeZoneInfoItem(76,"China Standard Time","EQP_CTL_TZ_CHINA"),
                         new timeZoneInfoItem(77,"North Asia Standard Time","EQP_CTL_TZ_NORTH_ASIA"),
                         new timeZoneInfoItem(78,"Singapore Standard Time","EQP_CTL_TZ_SINGAPORE"),
                         new timeZoneInfoItem(79,"W. Australia Standard Time","EQP_CTL_TZ_W_AUSTRALIA"),
                         new timeZoneInfoItem(80,"Taipei Standard Time","EQP_CTL_TZ_TAIPEI"),
                         new timeZoneInfoItem(81,"Ulaanbaatar Standard Time","EQP_CTL_TZ_ULAANBAATAR"),
                         new timeZoneInfoItem(82,"North Asia East Standard Time","EQP_CTL_TZ_NORTH_ASIA_EAST"),
                         new timeZoneInfoItem(83,"Tokyo Standard Time","EQP_CTL_TZ_TOKYO"),
                         new timeZoneInfoItem(84,"Korea Standard Time","EQP_CTL_TZ_KOREA"),
                         new timeZoneInfoItem(85,"Cen. Australia Standard Time","EQP_CTL_TZ_CEN_AUSTRALIA"),
                         new timeZoneInfoItem(86,"AUS Central Standard Time","EQP_CTL_TZ_AUS_CENTRAL"),
                         new timeZoneInfoItem(87,"E. Australia Standard Time","EQP_CTL_TZ_E_AUSTRALIA"),
                         new timeZoneInfoItem(88,"AUS Eastern Standard Time","EQP_CTL_TZ_AUS_EASTERN"),
                         new timeZoneInfoItem(89,"West Pacific Standard Time","EQP_CTL_TZ_WEST_PACIFIC"),
                         new timeZoneInfoItem(90,"Tasmania Standard Time","EQP_CTL_TZ_TASMANIA"),
                         new timeZoneInfoItem(91,"Yakutsk Standard Time","EQP_CTL_TZ_YAKUTSK"),
                         new timeZoneInfoItem(92,"Central Pacific Standard Time","EQP_CTL_TZ_CENTRAL_PACIFIC"),
                         new timeZoneInfoItem(93,"Vladivostok Standard Time","EQP_CTL_TZ_VLADIVOSTOK"),
                         new timeZoneInfoItem(94,"New Zealand Standard Time","EQP_CTL_TZ_NEW_ZEALAND"),
                         new timeZoneInfoItem(95,"UTC+12","EQP_CTL_TZ_UTC_12"),
                         new timeZoneInfoItem(96,"Fiji Standard Time","EQP_CTL_TZ_FIJI"),
                         new timeZoneInfoItem(97,"Magadan Standard Time","EQP_CTL_TZ_MAGADAN"),
                         new timeZoneInfoItem(98,"Kamchatka Standard Time","EQP_CTL_TZ_KAMCHATKA"),
                         new timeZoneInfoItem(99,"Tonga Standard Time","EQP_CTL_TZ_TONGA"),
                         new timeZoneInfoItem(100,"Samoa Standard Time","EQP_CTL_TZ_SAMOA"),
        };
        #endregion

        /// <summary>
        /// Builds the control in this order: screen component, designer components, click timer,
        /// area mode, info-bar timer and playback time. Then it applies the optional XML overrides
        /// for the camera titles and the selection frame, subscribes to the audio events, loads the
        /// thresholds, and finally sets the play stream type.
        /// </summary>
        public ImageAreaUC()
        {
            //画像表示エリアコントロール作成
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "ImageAreaUC()");

            // Created before InitializeComponent and sized by _maxScreenNumber.
            this._screenComponent = new Lorvolin.Bus.Asx.Logic.Equipments.Common.ScreenComponent(_maxScreenNumber);

            InitializeComponent();

            #region クリックイベントのタイマーを作る
            // Only Tick is wired here. Area_Click starts the timer, OnClick_Timer stops it on its
            // first tick, and Area_DoubleClickDelay stops it to cancel a pending click.
            this._clickTimer = new System.Windows.Forms.Timer();
            this._clickTimer.Tick += new System.EventHandler(OnClick_Timer);
            #endregion

            // Assigns the property from its own backing field, so the AreaMode setter runs once
            // for the initial value.
            this.AreaMode = this._areaMode;

            #region インフォーバー更新タイマー
            // The WinForms Timer interval is in milliseconds, so INFOBAR_RENEWCOUNT is read as
            // milliseconds here.
            this.tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            #endregion

            #region カレントの再生日時をセット

            // The playback time starts at the local time when the control is built.
            this._playBackTime = new AsDateTime(DateTime.Now);
            #endregion

            #region カメラ表示位置
            // The Y coordinate is read only when the X coordinate exists, and a line becomes
            // always-visible only when both exist. For example, if CamTitle1PosX is present and
            // CamTitle1PosY is absent, X1 is updated but _cameraTitleLine1Active keeps its earlier
            // value.
            if (this.CheckXMLIntDataExist("CamTitle1PosX"))
            {
                this._cameraTitleX1 = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("CamTitle1PosX");

                if (this.CheckXMLIntDataExist("CamTitle1PosY"))
                {
                    this._cameraTitleY1 = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("CamTitle1PosY");

                    // 常時表示する
                    this._cameraTitleLine1Active = true;
                }
            }

            if (this.CheckXMLIntDataExist("CamTitle2PosX"))
            {
                this._cameraTitleX2 = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("CamTitle2PosX");

                if (this.CheckXMLIntDataExist("CamTitle2PosY"))
                {
                    this._cameraTitleY2 = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("CamTitle2PosY");

                    // 常時表示する
                    this._cameraTitleLine2Active = true;
                }
            }

            // Set to true when either title line was fully configured. This constructor never sets
            // it back to false.
            if (this._cameraTitleLine1Active || this._cameraTitleLine2Active)
            {
                this._cameraTitleArbitrarySetup = true;
            }

            //font固定サイズ
            if (this.CheckXMLIntDataExist("CamTitle1FontSize"))
            {
                // The size and its Active flag are set together, so the flag shows that the size
                // came from the XML constant rather than the default of 32.
                this._cameraTitleFontSize1     = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("CamTitle1FontSize");
                this._cameraTitleFontSize1Active = true;
            }

            if (this.CheckXMLIntDataExist("CamTitle2FontSize"))
            {
                this._cameraTitleFontSize2       = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("CamTitle2FontSize");
                this._cameraTitleFontSize2Active = true;
            }
            #endregion

            #region 選択枠の表示形態を保持する

            // An XML value, when present, wins over the lineup default. Otherwise Asr290 gets 0
            // and every other lineup gets 1. The field initializer of 1 is therefore replaced on
            // every path.
            if (this.CheckXMLIntDataExist("SelectFrameDisp"))
            {
                this._selectFrameDisp = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("SelectFrameDisp");
            }
            else
            {
                // The lineup and the enum member are compared as Int32 values.
                if ((Int32)Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup == (Int32)Lorvolin.Bus.Asx.FW.Common.ConstantManager.enumLineup.Asr290)
                {
                    this._selectFrameDisp = 0;
                }
                else
                {
                    this._selectFrameDisp = 1;
                }
            }
            #endregion

            #region ボイスレベルと、ノイズリダクションの有効／無効を受信する
            // These are static events, so the manager's delegates keep this control reachable for
            // as long as the handlers stay subscribed. No unsubscription happens in this file.
            ExtractionAudioManager.ChangedVoiceLevel   += new ExtractionAudioManager.ChangedVoiceLevelDelegate(ChangedVoiceClear);
            ExtractionAudioManager.ChangeNoiseReduction += new ExtractionAudioManager.ChangeNoiseReductionDelegate(ChangedNoiseReduction);
            ExtractionAudioManager.ChangeMicVolume      += new ExtractionAudioManager.ChangeMicVolumeDelegate(ChangedMicVolume);
            #endregion


            #region 4Strem表示 画像種別変更用閾値
            // The locals are seeded with the same defaults as the fields and passed by ref. Any
            // value GetAutoThreshold does not assign keeps its default.
            int th1 = 1; //閾値1
            int th2 = 4; //閾値２
            int th3 = 6; //閾値3
            int th4 = 36; //閾値4

            int th2_1 = 1; //閾値1
            int th2_2 = 4; //閾値２

            this.GetAutoThreshold(ref th1, ref th2, ref th3, ref th4, ref th2_1, ref th2_2);

            // The int results widen to double when they are stored. The constructor is the only
            // place a readonly field can be assigned after its initializer.
            this.AUTO_THRESHOLD_4STREAM_1 = th1; //閾値1
            this.AUTO_THRESHOLD_4STREAM_2 = th2; //閾値２
            this.AUTO_THRESHOLD_4STREAM_3 = th3; //閾値3
            this.AUTO_THRESHOLD_4STREAM_4 = th4; //閾値4

            this.AUTO_THRESHOLD_2STREAM_1 = th2_1; //閾値1
            this.AUTO_THRESHOLD_2STREAM_2 = th2_2; //閾値２
            #endregion

            // Set last, after the thresholds are in place.
            PlayStreamType = 0;//初期値
        }

        /// <summary>
        /// Runs on every resize of the control.
        /// </summary>
        private void ImageAreaUC_Resize(object sender, System.EventArgs e)
        {
            //画像表示エリアコントロール"Resize時"
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★ImageAreaUC_Resize()");

            #region エリアサイズを決める
            // Sizes and positions are computed first, and ReSizeArea then applies them. Swapping
            // the two calls would lay the panes out with stale values.
            CalculateAreaSizeAndPosition();
            ReSizeArea();
            #endregion

            // Refresh invalidates the control and repaints it at once, rather than waiting for the
            // next paint message.
            this.Refresh();
        }

        private void ImageAreaUC_Load(object sender, System.EventArgs e)
        {
            //画像表示エリアコントロール"Load時"
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "ImageAreaUC_Load()");

            // The area mode is applied at load only when _liveIndex equals 10.
            if (this._liveIndex == 10)
            {
                this.ChangesAreaMode();
            }
        }

        /// <summary>
        /// Defers the click instead of acting on it. Only the latest sender and arguments are kept,
        /// so a second click before the tick replaces the first.
        /// </summary>
        private void Area_Click(object sender, System.EventArgs e)
        {
            //アクティブなカメラを変更する
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★Area_Click()");
            this._clickSender = sender;
            this._clickE = e;
            // Starting an already running WinForms timer leaves it running, so several quick
            // clicks produce a single tick.
            this._clickTimer.Start();
        }

        /// <summary>
        /// クリックイベントを一定時間ごとに処理する
        /// </summary>
        private void OnClick_Timer(object sender, System.EventArgs e)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★OnClick_Timer()");
            // Stopped first so each started timer is handled in exactly one tick.
            this._clickTimer.Stop();

            // The named mutex must already exist, because OpenExisting throws if it does not. That
            // call sits before the try, so such an exception leaves this handler. Holding the
            // mutex serializes click processing with any other code that waits on the same name.
            System.Threading.Mutex mutex = System.Threading.Mutex.OpenExisting(ON_CLICK_TIMER_MUTEX_NAME);
            mutex.WaitOne();
            try
            {
                // Selection handling runs before the pan-tilt handling, because
                // Area_Click_ForTimer updates _selectPositon and _panTiltClick first. If either
                // call throws, the stored sender and arguments below are not cleared.
                this.Area_Click_ForTimer(this._clickSender, this._clickE);
                this.Area_PanTiltClick_ForTimer(this._clickSender, this._mouseClickE);
                // Clearing the stored values means a later tick with no new click has nothing left
                // to replay.
                this._clickSender = null;
                this._clickE      = null;
                this._mouseClickE = null;
            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★OnClick_Timer() Exception : " + ex.ToString());
            }
            // Released after both the normal path and the logged-exception path.
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// クリックイベントを一定時間ごとに処理する
        /// </summary>
        private void Area_Click_ForTimer(object sender, System.EventArgs e)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★Area_Click_ForTimer()");

            // activePosition is the selection before the click, or -1 when it must be treated as
            // having no selection. toPosition is the pane that was clicked.
            Int32 activePosition = this._selectPositon;
            Int32 toPosition = this._selectPositon;

            // In the MMI apps, an off selection frame with no sequence forces -1. Other apps also
            // require GetLiveMonitorOperation() to be false before forcing -1.
            if ((this._monitor == AsLogicMain.AppType.LiveMMI) || (this._monitor == AsLogicMain.AppType.AssistantMMI))      //MMIから起動
            {
                if (( this._selectFrame == false ) && ( this._sequence == false ))
                {
                    activePosition = -1;
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "Area_Click() 別プロセスから選択枠移動");
                }
            }
            else
            {
                if ((this._selectFrame == false) && (this._sequence == false) && (this.GetLiveMonitorOperation() == false))
                {
                    activePosition = -1;
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "Area_Click() ライブモニター制御無し");
                }
            }

            // The pane index is taken from the sender's Tag, and the cast depends on the sender's
            // type name suffix. Any sender matching none of the suffixes is cast to AxHost. In
            // every branch, the Tag must hold a boxed Int32 or the unboxing throws
            // InvalidCastException.
            if (sender.GetType().ToString().EndsWith(CTRNAME_PANEL))
            {
                toPosition = (Int32)((Panel)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_INFO))
            {
                toPosition = (Int32)((ImageInformationBar)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_EVVIDEO))
            {
                toPosition = (Int32)((UserControl)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_VIVIDEO))
            {
                toPosition = (Int32)((UserControl)sender).Tag;
            }
            else
            {
                toPosition = (Int32)((AxHost)sender).Tag;
            }

            // Compares against activePosition, not _selectPositon. When activePosition was forced
            // to -1, clicking the pane that is already selected still raises SelectAreaChanging
            // and resets the crop number.
            if (activePosition != toPosition)
            {
                if (this.SelectAreaChanging != null)
                {
                    this.SelectAreaChanging(this, null);
                }

                this._selectPositon = toPosition;

                // 強制クロップ情報クリア
                this._fishEyeCropNumber = 0;
            }

            // Runs on every click, whether or not the selection changed, and before AreaClick is
            // raised.
            this.SetAudioArea();

            // AreaClick is raised with the original sender, not with this control.
            if (this.AreaClick != null)
            {
                this.AreaClick(sender, e);
            }

            #region パンチルトステータス変更

            if ((activePosition >= 0) && (activePosition != this._selectPositon))
            {
                // The pane selected before the click gets state 0 first. This happens only when
                // the click lands on another pane, and only when the old position was not forced
                // to -1.
                Asr500PanTiltStandby(activePosition, 0);       // 表示位置変更前の画面のパンチルトをスタンバイにする。
            }

            // Example: selection is 2 and pane 5 is clicked. activePosition is 2, so Changing is
            // raised, _selectPositon becomes 5, pane 2 gets state 0, Changed is raised, and pane 5
            // gets state 1. Clicking pane 5 again gives 5 == 5, so no event is raised and
            // _panTiltClick becomes true. With activePosition forced to -1, every click raises
            // Changed and sets state 1 on the clicked pane.
            if (activePosition != this._selectPositon)
            {
                if (this.SelectAreaChanged != null)
                {
                    this.SelectAreaChanged(this, null);
                }

                if (this._selectPositon >= 0)
                {
                    Asr500PanTiltStandby(this._selectPositon, 1);     // 表示位置変更後の画面のパンチルトをアクティブにする。
                }
                // _panTiltClick is true only after a click on the pane that was already the active
                // one.
                this._panTiltClick = false;
            }
            else
            {
                this._panTiltClick = true;
            }
            #endregion
        }

        /// <summary>
        /// ダブルクリック
        /// </summary>
        private void Area_DoubleClick(object sender, System.EventArgs e)
        {
            // BeginInvoke posts the work to the UI message queue, so the double-click handler
            // returns before Area_DoubleClickDelay runs.
            this.BeginInvoke(new AreaDoubleClickDelegate(Area_DoubleClickDelay), new object[] { sender, e });
        }
        /// <summary>
        /// ダブルクリック
        /// </summary>
        private void Area_DoubleClickDelay(object sender, System.EventArgs e)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★Area_DoubleClickDelay()");

            // Stopping the timer and clearing the stored click cancels the single click that the
            // first click of the double click queued.
            this._clickTimer.Stop();
            this._clickSender   = null;
            this._clickE        = null;
            this._mouseClickE   = null;

            // AreaDoubleClick is raised for every double click, before the _liveIndex check.
            if (this.AreaDoubleClick != null)
            {
                this.AreaDoubleClick(sender, e);
            }

            // For the value 10, only senders that implement IVideoActiveX are handled further.
            // Other senders stop after the AreaDoubleClick event.
            if (this._liveIndex == 10)
            {
                Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX aAxHost = sender as Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX;
                if (aAxHost != null)
                {
                    // The pane index comes from the Tag and must be a boxed Int32.
                    Int32 id = (Int32)aAxHost.Tag;

                    if (this._selectPositon == id)
                    {
                        Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX _vAxHost = null;
                        // On the already selected pane, nothing more happens when a crop is
                        // enabled. Otherwise, and always on any other pane, the pane is selected
                        // by calling Area_Click_ForTimer directly, outside the mutex the timer
                        // path uses, and a ReturnInfo is sent to the main process.
                        if (this.CheckCroppingAreaEnable(this._selectPositon, out _vAxHost) == false)
                        {
                            //フォーカス移動
                            this.Area_Click_ForTimer(sender, e);

                            //コンパクトビューに戻す
                            ReturnInfo returnInfo = new ReturnInfo(14, id, this._liveIPIndex, null, null);

                            // The message is sent only when a MainAPRemoteObject client is
                            // registered. Otherwise it is dropped without an error.
                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                            }
                        }
                        else
                        {
                            //既に切り出し表示されているのでなにもしない
                        }
                    }
                    else
                    {
                        //フォーカス移動
                        this.Area_Click_ForTimer(sender, e);

                        //コンパクトビューに戻す
                        ReturnInfo returnInfo = new ReturnInfo(14, id, this._liveIPIndex, null, null);

                        // Same guard as the selected-pane branch: without a registered client
                        // nothing is sent.
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                        {
                            ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the event to this control's own MouseUp subscribers and ends any drag that
        /// Area_MouseDown started on a video pane.
        /// </summary>
        private void Area_MouseUp(object sender, MouseEventArgs e)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★Area_MouseUp()");

            this.OnMouseUp(e);

            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "Area_MouseCaptureChanged()");
            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX aAxHost = sender as Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX;
            if (aAxHost != null)
            {
                // Point.Empty marks that no drag is in progress. The MouseMove handler is removed
                // so moves without a pressed button are ignored.
                this._areaDownPoint = Point.Empty;
                aAxHost.MouseMove -= this.Area_MouseMove;
            }
        }

        /// <summary>
        /// Forwards the event to this control's own MouseDown subscribers, then may start a drag.
        /// </summary>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★Area_MouseDown()");

            this.OnMouseDown(e);

            // A drag starts only when all of these hold: the lineup is Asr300, the app is LiveMMI,
            // the left button is pressed, the parent shows more than one image, and the sender
            // implements IVideoActiveX.
            if ((Int32)Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup == (Int32)Lorvolin.Bus.Asx.FW.Common.ConstantManager.enumLineup.Asr300)
            {
                if (this._monitor == AsLogicMain.AppType.LiveMMI)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        if (this._parentimageCount > 1)
                        {
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "Area_MouseDown() ImageCount = " + this._parentimageCount);

                            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX aAxHost = sender as Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX;
                            if (aAxHost != null)
                            {
                                // The press point is recorded and MouseMove is attached.
                                // Area_MouseUp undoes both on the same sender.
                                this._areaDownPoint = new Point(e.X, e.Y);
                                aAxHost.MouseMove += this.Area_MouseMove;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards wheel input from a pane to this control's own MouseWheel subscribers.
        /// </summary>
        private void Area_MouseWheel(object sender, MouseEventArgs e)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.Top, "★★★Area_MouseWheel()");

            this.OnMouseWheel(e);
        }
    }
}
