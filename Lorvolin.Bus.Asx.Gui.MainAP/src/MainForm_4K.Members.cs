/*
 * Holds the 4K main form's shared state. Read-only properties let other screens, such as the
 * full-screen form and the report output screen, read display flags and the equipment and download
 * trees. Private fields are read and written by the rest of the partial class, and bitmaps are
 * preloaded for the live IP processes to pick by number. imageIdxToImage turns such a number into
 * one of the preloaded Image fields and yields null for any number it does not list. The static
 * icon helpers turn equipment and camera types into tree-node icons through IconManager's
 * equipment image list, so any equipment tree can share them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォーム(4K) のフィールド、他画面へ公開するプロパティ、画像
    /// </summary>
    public partial class MainForm_4K : Form
    {
        #region 公開プロパティ

        /// <summary>
        /// 起動中のメインフォーム(4K)。コンストラクタで設定する
        /// </summary>
        public static MainForm_4K MainFormInstance
        {
            // _frmMainInstance is assigned in the constructor and set back to null as the last
            // step of FormClosed. Callers therefore get null before the form exists and after it
            // has closed, and must check before use.
            get { return _frmMainInstance; }
        }

        /// <summary>
        /// 切出しモードの種別 (CroppingComponent.CroppingType の値)
        /// </summary>
        public static class CroppingModeType
        {
            /// <summary>
            /// ライブ同期切出し: 広角の切出し中 (グループの各エリアが同じ切出しを行う)
            /// </summary>
            public const CroppingComponent.CroppingType LiveSyncCrop = CroppingComponent.CroppingType.Cropping_WideAngle;
        }

        /// <summary>
        /// 切出しモード (全画面フォームが設定・参照する)
        /// </summary>
        public CroppingComponent.CroppingType CroppingMode
        {
            // Starts as CroppingType.NotSet until written. LiveSyncCrop above is only the
            // Cropping_WideAngle value under another name, so a comparison against either one
            // matches the same mode.
            get { return _croppingMode; }
            // The setter stores the value as given, with no check and no notification. Nothing
            // else reacts when it changes, so readers see it only when they next read it.
            set { _croppingMode = value; }
        }

        /// <summary>
        /// 顕著な動のフレーム有効無効
        /// </summary>
        public int AvmdFrameValid
        {
            // Load fills this from the saved maintenance data. The menu checks compare it with 1
            // and 2 for the two frame entries, so any other value leaves both unchecked.
            get { return _avmdFrameValid; }
        }

        /// <summary>
        /// 顕著な動の軌跡線有効無効
        /// </summary>
        public int TraceLineValid
        {
            // 1 means the trace line is shown, as the menu check at Load compares against 1. The
            // same value is sent to every live IP at start and again after a live IP is restarted.
            get { return _traceLineValid; }
        }

        /// <summary>
        /// 顔枠表示有効無効
        /// </summary>
        public int FaceFrameValid
        {
            // Uses the same 1-means-on convention as TraceLineValid. _faceFrameValid is read from
            // maintenance data at Load and written back in FormClosed.
            get { return _faceFrameValid; }
        }

        /// <summary>
        /// 音量
        /// </summary>
        public int Volume
        {
            // Load sets this to VOLUME_NORMAL when live audio playback is configured and to 0
            // otherwise. It is sent to each live IP as the initial volume.
            get { return _volume; }
        }

        /// <summary>
        /// ミュート
        /// </summary>
        public int Mute
        {
            // Holds 0 or 1 after Load, the opposite of whether live audio plays. It is always sent
            // to the live IPs together with Volume.
            get { return _mute; }
        }

        /// <summary>
        /// ピクセルカウント／モーション検知チェックフラグ
        /// </summary>
        public bool PcMorCheckFlag
        {
            // Exposes _pcMorCheckFlag without a setter, so other screens can read the flag but
            // never change it.
            get { return _pcMorCheckFlag; }
        }

        /// <summary>
        /// ポップアップの最前面化設定フラグ
        /// </summary>
        public bool PopupMsgTopState
        {
            // Read-only, so other screens can see the topmost setting for pop-up messages but
            // cannot alter it.
            get { return _popupMsgTopState; }
        }

        /// <summary>
        /// 機器ツリー (全画面フォームが切断アイコンを反映する)
        /// </summary>
        public EventTreeControl EquipmentTree
        {
            // Returns the control itself rather than a copy, so icon changes a caller makes act
            // directly on the tree shown here. Those changes touch WPF elements and belong on the
            // thread that owns the tree.
            get { return tvwEquipments; }
        }

        /// <summary>
        /// ダウンロードツリー (全画面フォームが切断アイコンを反映する)
        /// </summary>
        public EventTreeControl DownloadTree
        {
            // Works like EquipmentTree but for the download tree, and likewise hands out the live
            // control.
            get { return tvwDownload; }
        }

        /// <summary>
        /// 帳票出力ファイルの保存先 (帳票出力画面が前回の選択を引き継ぐ)
        /// </summary>
        public string DownloadPath
        {
            // Starts as an empty string, meaning no folder has been chosen yet in this run. The
            // report screen stores its last choice through the setter, so the next time it opens
            // it starts in that folder.
            get { return _downloadSelectedPath; }
            // There is no validation, so any string, including null, is stored and later handed
            // back unchanged.
            set { _downloadSelectedPath = value; }
        }

        /// <summary>
        /// グラフ画像の保存先 (帳票出力画面が前回の選択を引き継ぐ)
        /// </summary>
        public string GraphPath
        {
            // Kept apart from DownloadPath so that report files and graph images each remember
            // their own folder. It is also empty until first set.
            get { return _graphSelectedPath; }
            // Stored as given, with no check of the path.
            set { _graphSelectedPath = value; }
        }

        #endregion

        #region 非公開フィールド

        /// <summary>
        /// ログ文言リソース
        /// </summary>
        private ResourceManager _logRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LogString", typeof(MainForm_4K).Assembly);

        /// <summary>
        /// 日時表示の書式 (設定の日付書式と時刻表記)
        /// </summary>
        private AsDateFormatter _asDateformatter;

        /// <summary>
        /// システム設定
        /// </summary>
        private SystemSettingModel _systemModel;

        /// <summary>
        /// 監視IP数
        /// </summary>
        private int m_IP = 1;

        /// <summary>
        /// 共有メモリのハンドル
        /// </summary>
        private IntPtr m_memAreaHandle;

        /// <summary>
        /// 共有メモリのアドレス
        /// </summary>
        private IntPtr m_memAreaPointer;

        /// <summary>
        /// 開いているパネルの行番号
        /// </summary>
        private int _panelOpenRowNo;

        /// <summary>
        /// 前回開いたパネルの行番号
        /// </summary>
        private int _lastTimePanelOpenRowNo;

        /// <summary>
        /// 権限で表示しないパネルの数
        /// </summary>
        private int _nonDisplayPanelCount;

        /// <summary>
        /// パネル見出しの背景色
        /// </summary>
        private Color clrPaneleBase;

        /// <summary>
        /// 一覧のソート
        /// </summary>
        private ListViewSort.ListViewItemComparer _itemSorter = new ListViewSort.ListViewItemComparer();

        /// <summary>
        /// PCMORエラーメッセージ表示中 (0:未設定 1:設定不可 2:その他)
        /// </summary>
        private bool[] _morErrorMessageDisplayEnable = new bool[3];

        /// <summary>
        /// 切出しモード
        /// </summary>
        private CroppingComponent.CroppingType _croppingMode = CroppingComponent.CroppingType.NotSet;

        /// <summary>
        /// ライブIPから通知された切出し判定結果
        /// </summary>
        private int _judgeCroppingMode = -1;

        /// <summary>
        /// 検索画面の起動モード
        /// </summary>
        private int _searchMode;

        /// <summary>
        /// シーケンス一覧
        /// </summary>
        private Collection<SequenceListModel> _sequenceListModel = new Collection<SequenceListModel>();

        /// <summary>
        /// ポップアップメッセージの表示数
        /// </summary>
        private int _dispPopupMessageCount;

        /// <summary>
        /// 再生モード (ライブIPからの通知)
        /// </summary>
        private int _playMode = -1;

        /// <summary>
        /// 再生速度 (ライブIPからの通知)
        /// </summary>
        private int _playSpeed = -1;

        /// <summary>
        /// 顔枠表示有効無効
        /// </summary>
        private int _faceFrameValid;

        /// <summary>
        /// 操作ログ (再生) を出力する
        /// </summary>
        private bool _outputAplLogFlg = true;

        /// <summary>
        /// 補正値変更中
        /// </summary>
        private bool _compensationValueChangeFlag;

        /// <summary>
        /// ライブIPから取得したカメラのテキスト
        /// </summary>
        private string _cameraText = string.Empty;

        /// <summary>
        /// フォームサイズ (最大化・最小化時の保存用)
        /// </summary>
        private Size _mainFormSaveSize;

        /// <summary>
        /// 顔照合画面で前回表示したタブ
        /// </summary>
        private int _fmWinPrevTab;

        /// <summary>
        /// 顔照合画面に渡すサーバ・カメラ一覧
        /// </summary>
        private List<CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Entity> m_lstEntities = new List<CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Entity>();

        /// <summary>
        /// 顔照合画面の映像操作タイマー
        /// </summary>
        private System.Windows.Forms.Timer m_VideoControlTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// タイムゾーン一覧 (TIMEZONE テーブル)
        /// </summary>
        private timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[0];

        /// <summary>
        /// アラーム発生時に地図を自動表示する (1:表示)
        /// </summary>
        private int _alaramAutoMapMonitor;

        /// <summary>
        /// 地図に配置されたカメラ
        /// </summary>
        private List<int> _mapIconCameraList = new List<int>();

        /// <summary>
        /// 回線故障一覧の最大表示数
        /// </summary>
        private int _maxDispNetworkErrorLog;

        /// <summary>
        /// アラーム通知一覧の最大表示数
        /// </summary>
        private int _maxDispAlarmLog;

        /// <summary>
        /// 装置障害通知一覧の最大表示数
        /// </summary>
        private int _maxDispHardwareErrorLog;

        /// <summary>
        /// 明視化設定中 (見え方強調の設定・解除をライブIPへ送る; MainForm alike)
        /// </summary>
        private bool ImageEnhanecementSettingMode = true;

        /// <summary>
        /// カメラ操作パネルのページ (cameraControlPanelPage): カメラ操作、カメラ設定、カメラ操作から開いた
        /// マイク設定 (2)、再生操作から開いたマイク設定 (3)
        /// </summary>
        private enum CameraControlPanelPage
        {
            /// <summary>
            /// Pages 0 and 1 are fixed here. The other two take their numbers from
            /// PANameDefine.PageType, so a page number can be compared directly with that enum.
            /// </summary>
            Camera = 0,
            CameraSetup = 1,
            /// <summary>
            /// Shares its value with PageType.OnlyIvs, so renumbering either enum changes which
            /// page this member selects.
            /// </summary>
            Audio = (int)PANameDefine.PageType.OnlyIvs,
            /// <summary>
            /// Shares its value with PageType.PaCombination in the same way.
            /// </summary>
            FaceMatch = (int)PANameDefine.PageType.PaCombination,
        }

        /// <summary>
        /// カメラのパン・チルト方式 (CameraModel.PanTiltType): 25 の PT(φ) はワイパーを持つ
        /// (ChangeRaiseNumberOfArea のワイパー欄と同じ)
        /// </summary>
        private enum PanTiltType
        {
            /// <summary>
            /// Only the value 25 is named here. Other CameraModel pan-tilt numbers lie outside this
            /// enum and are handled as plain integers.
            /// </summary>
            PanTiltUnit = 25,
        }

        /// <summary>
        /// VideoTecMode (constants.xml): 1 は互換再生 (AUX4 の閉をコントローラのキーで行う; MainForm alike)
        /// </summary>
        private enum EdgeVideoTecMode
        {
            /// <summary>
            /// Matches the VideoTecMode constant tested at Load, where the value 1 also raises the
            /// AUX choices to four.
            /// </summary>
            CompatiblePlayBack = 1,
        }

        /// <summary>
        /// 回線故障一覧の最終取得日時
        /// </summary>
        private DateTime _latestLogDate = DateTime.MinValue;

        /// <summary>
        /// 回線故障一覧の行 (古い順)
        /// </summary>
        private List<ListViewItem> _lvwRemoveItems = new List<ListViewItem>();

        /// <summary>
        /// アラーム受信何回ごとにメイン画面を更新するか (0:毎回)
        /// </summary>
        private int _numberOfUpdateMainPerAlarmReceived;

        /// <summary>
        /// 機器ツリーでボタンを押した位置 (ドラッグ判定用)
        /// </summary>
        private System.Windows.Point _nodeDownPoint;

        /// <summary>
        /// ドラッグ状態を最後に確認した時刻
        /// </summary>
        private DateTime _prevDragStateCheckTime = DateTime.MinValue;

        /// <summary>
        /// ドラッグ状態の確認間隔
        /// </summary>
        private TimeSpan _dragStateCheckInterval = TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// プリセット欄のボタンの初期位置 (コントロール名ごと)
        /// </summary>
        private Dictionary<string, Point> _btnPresetPointList = new Dictionary<string, Point>();

        /// <summary>
        /// プリセット番号の選択肢 (VI 以外のカメラ)
        /// </summary>
        private List<object> _cboPresetItemList = new List<object>();

        /// <summary>
        /// パン・チルトの当たり判定用画像
        /// </summary>
        private Bitmap _hitcheckBmp;

        /// <summary>
        /// 機器ツリー右クリックメニューの区切り線
        /// </summary>
        private System.Windows.Controls.Separator cmnEquipmentSeparator;

        /// <summary>
        /// 拡張デバイスの設定
        /// </summary>
        private ExDeviceInfoModule m_ExDeviceInfoModule;

        /// <summary>
        /// 拡張デバイス設定 (T_MEX_DEVICE_SETTING)
        /// </summary>
        private ExDeviceInfoModule.ExDeviceSetting m_ExDeviceSetting;

        /// <summary>
        /// マイク音量
        /// </summary>
        private int _micVolume = 0;

        /// <summary>
        /// 帳票出力ファイルの保存先
        /// </summary>
        private string _downloadSelectedPath = string.Empty;

        /// <summary>
        /// グラフ画像の保存先
        /// </summary>
        private string _graphSelectedPath = string.Empty;

        #endregion

        #region 画像 (ライブIPから番号で通知される)

        /// <summary>
        /// Each field loads its bitmap once, when the form object is constructed. imageIdxToImage
        /// therefore hands out the same Image instance every time, and callers must not dispose it
        /// or every other user of that image loses it.
        /// </summary>
        private Image imgTab01CamOn = Properties.Resources.bk_tab01_cam_on_4K;
        private Image imgTab01CamOff = Properties.Resources.bk_tab01_cam_off_4K;
        private Image imgTab02HddOn = Properties.Resources.bk_tab02_hdd_on_4K;
        private Image imgTab02HddOff = Properties.Resources.bk_tab02_hdd_off_4K;
        private Image imgTab02SdOn = Properties.Resources.bk_tab02_sd_on_4K;
        private Image imgTab02SdOff = Properties.Resources.bk_tab02_sd_off_4K;
        private Image imgTab01NoneOff = Properties.Resources.bk_tab01_none_off_4K;
        private Image imgTab02NoneOff = Properties.Resources.bk_tab02_none_off_4K;
        private Image imgOpenpanelOpen = Properties.Resources.bk_openpanel_open_4K;
        private Image imgOpenpanelClose = Properties.Resources.bk_openpanel_close_4K;
        private Image imgTittleAsm200 = Properties.Resources.bk_tittle_ASM200_4K;
        private Image imgTittleAsm200Demo = Properties.Resources.bk_tittle_ASM200_demo_4K;
        private Image imgTittleAsm200DemoOption = Properties.Resources.bk_tittle_ASM200_demo_option_4K;
        private Image imgT4 = Properties.Resources.bk_t_4_4K;
        private Image imgT16a = Properties.Resources.bk_t_16a_4K;
        private Image imgT0604 = Properties.Resources.bk_t_0604_4K;
        private Image imgT0606 = Properties.Resources.bk_t_0606_4K;
        private Image imgT0901 = Properties.Resources.bk_t_0901_4K;
        private Image imgT0902 = Properties.Resources.bk_t_0902_4K;
        private Image imgT0906 = Properties.Resources.bk_t_0906_4K;
        private Image img3StaLive = Properties.Resources.bk_3_sta_live_4K;
        private Image img3StaPlay = Properties.Resources.bk_3_sta_play_4K;
        private Image img3StaPlay2 = Properties.Resources.bk_3_sta_play2_4K;
        private Image img3StaFf = Properties.Resources.bk_3_sta_ff_4K;
        private Image img3StaFf2 = Properties.Resources.bk_3_sta_ff2_4K;
        private Image img3StaPause = Properties.Resources.bk_3_sta_pause_4K;
        private Image imgsdPlay = Properties.Resources.bk_sd_play_4K;
        private Image imgsdPlay2 = Properties.Resources.bk_sd_play2_4K;
        private Image imgsdFf = Properties.Resources.bk_sd_ff_4K;
        private Image imgsdFf2 = Properties.Resources.bk_sd_ff2_4K;
        private Image imgsdPause = Properties.Resources.bk_sd_pause_4K;
        /// <summary>
        /// The step images 0 to 7 map one to one onto imgIdx3StaStep0 to imgIdx3StaStep7 in
        /// imageIdxToImage.
        /// </summary>
        private Image img3StaStep0 = Properties.Resources.bk_3_sta_step0_4K;
        private Image img3StaStep1 = Properties.Resources.bk_3_sta_step1_4K;
        private Image img3StaStep2 = Properties.Resources.bk_3_sta_step2_4K;
        private Image img3StaStep3 = Properties.Resources.bk_3_sta_step3_4K;
        private Image img3StaStep4 = Properties.Resources.bk_3_sta_step4_4K;
        private Image img3StaStep5 = Properties.Resources.bk_3_sta_step5_4K;
        private Image img3StaStep6 = Properties.Resources.bk_3_sta_step6_4K;
        private Image img3StaStep7 = Properties.Resources.bk_3_sta_step7_4K;
        private Image img3StaCopyOff = Properties.Resources.bk_3_sta_copy_off_4K;
        private Image img3StaCopy = Properties.Resources.bk_3_sta_copy_4K;
        private Image img3StaDeleOff = Properties.Resources.bk_3_sta_dele_off_4K;
        private Image img3StaDele = Properties.Resources.bk_3_sta_dele_4K;
        private Image img3StaRecOff = Properties.Resources.bk_3_sta_rec_off_4K;
        private Image img3StaRec01 = Properties.Resources.bk_3_sta_rec01_4K;
        private Image imgALMg = Properties.Resources.bk_ALM_g_4K;
        private Image imgALM = Properties.Resources.bk_ALM_4K;
        private Image imgERRg = Properties.Resources.bk_ERR_g_4K;
        private Image imgERR = Properties.Resources.bk_ERR_4K;
        private Image imgSDblue = Properties.Resources.bk_SD_blue_4K;
        private Image imgSDred = Properties.Resources.bk_SD_red_4K;
        private Image img3Sta = Properties.Resources.bk_3_sta_4K;
        private Image img3DateAm = Properties.Resources.bk_3_date_am_4K;
        private Image img3DatePm = Properties.Resources.bk_3_date_pm_4K;
        private Image imgMic = Properties.Resources.bk_mic_4K;
        private Image imgMicMute = Properties.Resources.bk_mic_mute_4K;
        private Image imgMicMuteg = Properties.Resources.bk_mic_mute_gout_4K;
        private Image imgSound = Properties.Resources.bk_sound_4K;
        private Image imgSoundMute = Properties.Resources.bk_sound_mute_4K;
        private Image imgSoundMuteg = Properties.Resources.bk_sound_mute_gout_4K;
        private Image img3StaBuffOff = Properties.Resources.bk_3_sta_buff_off_4K;
        private Image img3StaBuff = Properties.Resources.bk_3_sta_buff_4K;
        /// <summary>
        /// These sixteen microphone volume fields are not returned by imageIdxToImage, so no image
        /// number from a live IP can select them.
        /// </summary>
        private Image imgMicVolume01 = Properties.Resources.micVolume_01;
        private Image imgMicVolume02 = Properties.Resources.micVolume_02;
        private Image imgMicVolume03 = Properties.Resources.micVolume_03;
        private Image imgMicVolume04 = Properties.Resources.micVolume_04;
        private Image imgMicVolume05 = Properties.Resources.micVolume_05;
        private Image imgMicVolume06 = Properties.Resources.micVolume_06;
        private Image imgMicVolume07 = Properties.Resources.micVolume_07;
        private Image imgMicVolume08 = Properties.Resources.micVolume_08;
        private Image imgMicVolume09 = Properties.Resources.micVolume_09;
        private Image imgMicVolume10 = Properties.Resources.micVolume_10;
        private Image imgMicVolume11 = Properties.Resources.micVolume_11;
        private Image imgMicVolume12 = Properties.Resources.micVolume_12;
        private Image imgMicVolume13 = Properties.Resources.micVolume_13;
        private Image imgMicVolume14 = Properties.Resources.micVolume_14;
        private Image imgMicVolume15 = Properties.Resources.micVolume_15;
        private Image imgMicVolume16 = Properties.Resources.micVolume_16;

        /// <summary>
        /// ライブIPが通知する画像番号 (MainFrmImageIdx) を画像に変換する
        /// </summary>
        /// <param name="idx">画像番号</param>
        /// <returns>画像 (範囲外は null)</returns>
        private Image imageIdxToImage(int idx)
        {
            // The integer from the live IP is cast straight to MainFrmImageIdx with no range
            // check. Any value the switch does not list falls through to default.
            switch ((MainFrmImageIdx)idx)
            {
                // Each listed enum member maps to exactly one field; for example, imgIdxALM
                // returns imgALM. The order of the cases does not matter.
                case MainFrmImageIdx.imgIdxTab01CamOn: return imgTab01CamOn;
                case MainFrmImageIdx.imgIdxTab01CamOff: return imgTab01CamOff;
                case MainFrmImageIdx.imgIdxTab02HddOn: return imgTab02HddOn;
                case MainFrmImageIdx.imgIdxTab02HddOff: return imgTab02HddOff;
                case MainFrmImageIdx.imgIdxTab02SdOn: return imgTab02SdOn;
                case MainFrmImageIdx.imgIdxTab02SdOff: return imgTab02SdOff;
                case MainFrmImageIdx.imgIdxTab01NoneOff: return imgTab01NoneOff;
                case MainFrmImageIdx.imgIdxTab02NoneOff: return imgTab02NoneOff;
                case MainFrmImageIdx.imgIdxOpenpanelOpen: return imgOpenpanelOpen;
                case MainFrmImageIdx.imgIdxOpenpanelClose: return imgOpenpanelClose;
                case MainFrmImageIdx.imgIdxTittleAsm200: return imgTittleAsm200;
                case MainFrmImageIdx.imgIdxTittleAsm200Demo: return imgTittleAsm200Demo;
                case MainFrmImageIdx.imgIdxTittleAsm200DemoOption: return imgTittleAsm200DemoOption;
                case MainFrmImageIdx.imgIdxT4: return imgT4;
                case MainFrmImageIdx.imgIdxT16a: return imgT16a;
                case MainFrmImageIdx.imgIdx3StaLive: return img3StaLive;
                case MainFrmImageIdx.imgIdx3StaPlay: return img3StaPlay;
                case MainFrmImageIdx.imgIdx3StaPlay2: return img3StaPlay2;
                case MainFrmImageIdx.imgIdx3StaFf: return img3StaFf;
                case MainFrmImageIdx.imgIdx3StaFf2: return img3StaFf2;
                case MainFrmImageIdx.imgIdx3StaPause: return img3StaPause;
                case MainFrmImageIdx.imgIdxsdPlay: return imgsdPlay;
                case MainFrmImageIdx.imgIdxsdPlay2: return imgsdPlay2;
                case MainFrmImageIdx.imgIdxsdFf: return imgsdFf;
                case MainFrmImageIdx.imgIdxsdFf2: return imgsdFf2;
                case MainFrmImageIdx.imgIdxsdPause: return imgsdPause;
                case MainFrmImageIdx.imgIdx3StaStep0: return img3StaStep0;
                case MainFrmImageIdx.imgIdx3StaStep1: return img3StaStep1;
                case MainFrmImageIdx.imgIdx3StaStep2: return img3StaStep2;
                case MainFrmImageIdx.imgIdx3StaStep3: return img3StaStep3;
                case MainFrmImageIdx.imgIdx3StaStep4: return img3StaStep4;
                case MainFrmImageIdx.imgIdx3StaStep5: return img3StaStep5;
                case MainFrmImageIdx.imgIdx3StaStep6: return img3StaStep6;
                case MainFrmImageIdx.imgIdx3StaStep7: return img3StaStep7;
                case MainFrmImageIdx.imgIdx3StaCopyOff: return img3StaCopyOff;
                case MainFrmImageIdx.imgIdx3StaCopy: return img3StaCopy;
                case MainFrmImageIdx.imgIdx3StaDeleOff: return img3StaDeleOff;
                case MainFrmImageIdx.imgIdx3StaDele: return img3StaDele;
                case MainFrmImageIdx.imgIdx3StaRecOff: return img3StaRecOff;
                case MainFrmImageIdx.imgIdx3StaRec01: return img3StaRec01;
                case MainFrmImageIdx.imgIdxALMg: return imgALMg;
                case MainFrmImageIdx.imgIdxALM: return imgALM;
                case MainFrmImageIdx.imgIdxERRg: return imgERRg;
                case MainFrmImageIdx.imgIdxERR: return imgERR;
                case MainFrmImageIdx.imgIdxSDblue: return imgSDblue;
                case MainFrmImageIdx.imgIdxSDred: return imgSDred;
                case MainFrmImageIdx.imgIdx3Sta: return img3Sta;
                case MainFrmImageIdx.imgIdx3DateAm: return img3DateAm;
                case MainFrmImageIdx.imgIdx3DatePm: return img3DatePm;
                case MainFrmImageIdx.imgIdxMic: return imgMic;
                case MainFrmImageIdx.imgIdxMicMute: return imgMicMute;
                case MainFrmImageIdx.imgIdxMicMuteg: return imgMicMuteg;
                case MainFrmImageIdx.imgIdxSound: return imgSound;
                case MainFrmImageIdx.imgIdxSoundMute: return imgSoundMute;
                case MainFrmImageIdx.imgIdxSoundMuteg: return imgSoundMuteg;
                case MainFrmImageIdx.imgIdxT0901: return imgT0901;
                case MainFrmImageIdx.imgIdxT0902: return imgT0902;
                case MainFrmImageIdx.imgIdx3StaBuffOff: return img3StaBuffOff;
                case MainFrmImageIdx.imgIdx3StaBuff: return img3StaBuff;
                // Any number without a case, including an enum member that has no image here, ends
                // up in this branch and is logged at DEBUG level only.
                default:
                    APLog.Print("MainForm", APLog.LogLevel.DEBUG, "imageIdxToImage() unknown index " + idx);
                    // Callers receive null here and must treat it as meaning no image.
                    return null;
            }
        }

        #endregion

        #region 機器ツリーのアイコン

        /// <summary>
        /// ツリーノードのアイコンを取得する (機器アイコン一覧の番号から Resources の画像)
        /// </summary>
        /// <param name="imageIndex">アイコン番号。isPanTiltType が true のときはカメラの PT 形状</param>
        /// <param name="isPanTiltType">true: imageIndex はカメラの PT 形状</param>
        /// <returns>アイコン (一覧にない番号は null)</returns>
        public static BitmapImage GetIcon(int imageIndex, bool isPanTiltType)
        {
            // Without the flag, the given index is used as it stands, as a position in the
            // equipment image list.
            int iconId = imageIndex;
            if (isPanTiltType)
            {
                // With the flag, imageIndex is a camera pan-tilt shape number, and IconManager
                // turns it into a list position. This is the same lookup SetTreeIcon uses for
                // cameras.
                iconId = IconManager.SerchCameraIconType(imageIndex);
            }

            // The list is fetched from the IconManager singleton on every call, so this method
            // needs no form instance and can stay static.
            ImageList imgList = IconManager.Instance.EquipmentImageList;
            // Rejects a missing list, a negative position and any position past the end. With 10
            // images, positions 0 to 9 pass and 10 fails.
            if (imgList == null || iconId < 0 || imgList.Images.Count <= iconId)
            {
                // Logged at ERROR level, because the node will otherwise show no icon.
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "GetIcon() Image Index out of range : " + iconId);
                return null;
            }

            // アイコン一覧のキーがファイル名 (bmp は png で登録されている)
            string imageName = imgList.Images.Keys[iconId].Replace(BMP, PNG);
            // The key at that position is treated as a file name, with its BMP text replaced by
            // PNG, and appended to RESOURCE_ICON_PASS. Every call builds a fresh BitmapImage from
            // that URI.
            return new BitmapImage(new Uri(RESOURCE_ICON_PASS + imageName, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// ツリーノードのアイコン番号を設定する
        /// </summary>
        /// <param name="iconType">アイコンタイプ。0：装置、1：カメラ</param>
        /// <param name="iconNum">装置ID、PT形状</param>
        /// <param name="node">ノード</param>
        public static void SetTreeIcon(int iconType, int iconNum, ref HierarchyEventNode node)
        {
            int index;
            // Only 0 selects the equipment lookup. Any other iconType, not just 1, is treated as a
            // camera.
            if (iconType == 0)
            {
                // The second argument of the equipment lookup is passed as null here.
                index = IconManager.SerchEquipmentIconType(iconNum, null);
            }
            else
            {
                // Cameras use the same pan-tilt lookup that GetIcon uses when isPanTiltType is
                // true, so a camera node's ImageIndex and its loaded icon agree.
                index = IconManager.SerchCameraIconType(iconNum);
            }
            // Normal and selected indexes get the same value, so selecting the node does not
            // change its picture. Only the indexes are set here; the Icon property is not loaded,
            // unlike in HierarchNode_ExpandChanged.
            node.ImageIndex = index;
            node.SelectedImageIndex = index;
        }

        /// <summary>
        /// 階層フォルダの開閉でアイコンを切り替える
        /// </summary>
        public static void HierarchNode_ExpandChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // The handler is static and depends only on its sender, so one delegate can serve
            // folder nodes in any tree.
            EventTreeNode node = sender as EventTreeNode;
            if (node == null)
            {
                // Events raised by anything other than an EventTreeNode are ignored.
                return;
            }
            // The open and closed folder icons come from fixed positions in IconManager's list.
            int index = node.IsExpanded ? IconManager.HIERARCHY_OPEN_ICON_INDEX : IconManager.HIERARCHY_CLOSED_ICON_INDEX;
            // ImageIndex and SelectedImageIndex are kept in step with Icon, so later lookups by
            // index match the picture shown.
            node.ImageIndex = index;
            node.SelectedImageIndex = index;
            // Passes false because the index is already a list position. If GetIcon fails, the
            // node's Icon becomes null.
            node.Icon = GetIcon(index, false);
        }

        #endregion

        /// <summary>
        /// 操作ログを出力する (選択エリアの機器・カメラ)
        /// </summary>
        /// <param name="logMasseg">ログメッセージ</param>
        private void OperationLogWriterLap(string logMasseg)
        {
            // Shorthand for the four-argument overload, called with true, true and false.
            OperationLogWriterLap(logMasseg, true, true, false);
        }
    }
}
