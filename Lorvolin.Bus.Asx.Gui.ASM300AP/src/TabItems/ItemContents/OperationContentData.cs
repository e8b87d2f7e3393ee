/*
 * Holds the operation screen's shared state in one object. Other UI code reads and writes its
 * public fields and enums directly; they cover form and panel layout, monitoring start, alarm and
 * licence popups, playback and audio, face matching, image adjustment, presets and time zones.
 * Only PlayState adds behaviour: it logs every change. No other member validates or locks. Several
 * defaults are read at construction, from ConstantManager limits, from RegistryAssistant date
 * settings and from the user's Desktop path. The owner must call Dispose when finished, which
 * releases the mutexes, timers, device module, EV API object and screen component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using CALRIVEX.Lib.EvApi;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using Entity = CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Entity;
using UCRegistFaceImage = PersonRegist.UCRegistFaceImage;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;
using AreaInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaInfo;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// 運用画面の共有データ
    /// </summary>
    public class OperationContentData : IDisposable
    {
        /// <summary>
        /// タブの種類（タブ番号 _tabGrpId: 0 運用タブ、1～4 ライブタブ）
        /// </summary>
        public enum ModuleType
        {
            /// <summary>
            /// Values are fixed explicitly, so a stored tab number casts straight to a member and
            /// back with no offset. Renumbering a member would silently remap saved or passed
            /// integers.
            /// </summary>
            Operation = 0,
            Live = 1,
            Live1 = 2,
            Live2 = 3,
            Live3 = 4,
        }

        /// <summary>
        /// モニタ開始時の状態（_startMonitorStatus: 0 Group、1 Sequence）
        /// </summary>
        public enum PlayMethod
        {
            /// <summary>
            /// _startMonitorStatus is a plain int, so code compares it against these members
            /// through a cast, for example (int)PlayMethod.Sequence equals 1.
            /// </summary>
            Group = 0,
            Sequence = 1,
        }

        /// <summary>
        /// リモート制御の再生状態（HsOpePlayState: 1 シーケンス再生、2 日時指定再生、3 日時指定再生（１時間前））
        /// </summary>
        public enum PlayStatus
        {
            /// <summary>
            /// Values are pinned explicitly, so a member's integer stays the same if members are
            /// reordered. Live is 0, the default for an uninitialised PlayStatus.
            /// </summary>
            Live = 0,
            Play = 1,
            Pause = 2,
            Jump = 3,
        }

        /// <summary>
        /// Point here resolves to System.Windows.Point, with double coordinates, because
        /// System.Windows is imported and no other Point namespace is. It starts at the origin
        /// until a click stores a position.
        /// </summary>
        public Point _clickPoint = new Point(0, 0);
        #region フォーム制御
        //①フォームが閉じられようとしている
        public bool _frmClosingFlg = false;
        //main画面のwindow状態
        public WindowState _mainFormWindowState;
        //パネルオープン時の高さ
        public int _panelOpenHeight = 0;
        //パネルクローズ時の高さ
        public int _panelCloseHeight = 0;
        //制御パネルオープン時の幅
        public int _controlPanelOpenWidth = 0;
        //制御パネルクローズ時の幅
        public int _controlPanelCloseWidth = 0;
        //動作パネルオープン時の高さ
        public int _operationPanelOpenHeight = 0;
        //動作パネルクローズ時の高さ
        public int _operationPanelCloseHeight = 0;
        //オープン中のパネル行番号
        public int _panelOpenRowNo = -1;
        //前回オープンしたパネル行番号
        public int _lastTimePanelOpenRowNo = -1;
        //非表示パネル数
        public int _nonDisplayPanelCount = 1;
        #endregion

        #region モニタ開始情報
        //モニタ開始時の状態
        // 0：Group モニタリング
        // 1：Sequence モニタリング
        public int _startMonitorStatus;
        //モニタ開始GroupSeq
        public int _startGroupSeq;
        //モニタ開始SequenceSeq
        public int _startSequenceSeq;
        //SequenceSeq
        public int SequenceSeq { get; internal set; }
        //GroupSeq
        public int GroupSeq { get; internal set; }
        #endregion

        #region アラーム関連
        //アラームポップアップにアラーム表示中
        public bool _displayPopupAlarmMessageFlg = false;
        //トラブルポップアップにトラブル表示中
        public bool _displayPopupTroubleMessageFlg = false;
        //ライセンス登録解除警告ポップアップライセンス登録解除警告表示中
        public bool _displayPopupLicenceRegistMessageFlg = false;
        //アラーム映像表示フォーム表示数
        public int _alarmImageFormCount = 0;
        //アラームポップアップのメッセージ表示数
        public int _dispPopupMessageCount = 1;
        //メッセージボックス表示フラグ
        public bool _messageBoxOutFlag = false;
        //アラームポップアップにアラーム表示中のアラームメッセージID
        public string _alarmPopupMessageId;
        //トラブルポップアップにトラブル表示中のトラブルメッセージID
        public string _troublePopupMessageId;
        //ライセンス警告ポップアップに書類警告表示中のライセンス警告メッセージID
        public string _licenceRegistPopupMessageId;
        //アラームポップアップにアラームを発生日時
        public AsDateTime _alarmGenerationDate = null;
        //トラブルポップアップにトラブルを発生日時
        public AsDateTime _troubleGenerationDate = null;
        //ライセンス登録解除警告ポップアップにライセンス登録解除警告を発生日時
        public AsDateTime _licenceRegistGenerationDate = null;
        //アラームポップアップにアラームしたカメラ情報
        public CameraModel _alarmCameraInfo = null;
        //アラームポップアップ画面　全画面状態
        public bool _fullScreenPopupMessageFlg = false;
        //クローズイベント無視フラグ
        public bool _ignoreCloseEvent = false;
        //アラームポップアップメッセージの１番上にあるか
        public bool _popupMsgTopState = false;
        //ライセンス警告ポップアップにライセンス警告表示日時
        public DateTime _dispLicenceRegistMessageTime = DateTime.MinValue;
        //ライセンス警告ポップアップにライセンス警告表示間隔
        public int _dispLicenceRegistMessageInterval;
        //ライセンス警告ポップアップに書くライセンス警告内容を作成した日時※境界条件のエラーログの重複が防止するため
        public DateTime _expiredProcessingTime = DateTime.MinValue;
        //alarmImageFormへのライセンス有効期限切れ警告伝達変数
        public bool _expiredStateForFullScreen = false;
        //最新ログ日時
        public DateTime _latestLogDate = DateTime.Now;
        //アラームログ最大表示数
        public int _maxDispAlarmLog = ConstantManager.Instance.GetAsInt("MaxDispAlarmLog");
        //ハードウェアエラーログ最大表示数
        public int _maxDispHardwareErrorLog = ConstantManager.Instance.GetAsInt("MaxDispHardwareErrorLog");
        //ネットワークエラーログ最大表示数
        public int _maxDispNetworkErrorLog = ConstantManager.Instance.GetAsInt("MaxDispNetworkErrorLog");
        //削除対象のリストビュー項目
        public Collection<ListViewItem> _lvwRemoveItems = new Collection<ListViewItem>();
        //削除対象リスト
        public SortedList<string, ListViewItem> _removeList = new SortedList<string, ListViewItem>();
        #endregion

        #region メニューチェックステータス
        /// <summary>
        /// 画面表示状態
        /// </summary>
        public enum MainFrmImageIdx
        {
            /// <summary>
            /// Every member has an explicit value, contiguous from 0 to 58, so casting to int gives
            /// a zero-based position. A new member needs its own unused number, because nothing is
            /// assigned automatically once values are written out.
            /// </summary>
            imgIdxTab01CamOn = 0,			// OLタブ01カメラ On
            imgIdxTab01CamOff = 1,		        // OLタブ01カメラ Off
            imgIdxTab02HddOn = 2,			// OLタブ02HDD On
            imgIdxTab02HddOff = 3,		        // OLタブ02HDD Off
            imgIdxTab02SdOn = 4,			// OLタブ02SD(HDD) On
            imgIdxTab02SdOff = 5,		        // OLタブ02SD(HDD) Off
            imgIdxTab01NoneOff = 6,		        // OLタブ01未契約
            imgIdxTab02NoneOff = 7,		        // OLタブ02(HDD)未契約
            imgIdxOpenpanelOpen = 8,		// OLコントロール開く
            imgIdxOpenpanelClose = 9,		// OLコントロール閉じる
            imgIdxTittleAsm200 = 10,		// タイトルASM300
            imgIdxTittleAsm200Demo = 11,		// タイトルASM300デモ
            imgIdxTittleAsm200DemoOption = 12,	// タイトルASM300デモオプション
            imgIdxT4 = 13,			// T4
            imgIdxT16a = 14,			// T16a
            imgIdx3StaLive = 15,			// 3Staモード選択 Live
            imgIdx3StaPlay = 16,			// 3Staモード選択 Play
            imgIdx3StaPlay2 = 17,		        // 3Staモード選択 Play2
            imgIdx3StaFf = 18,			// 3Staモード選択 FF
            imgIdx3StaFf2 = 19,			// 3Staモード選択 FF2
            imgIdx3StaPause = 20,		        // 3Staモード選択 Pause
            imgIdxsdPlay = 21,			// SDモード選択 Play
            imgIdxsdPlay2 = 22,			// SDモード選択 Play2
            imgIdxsdFf = 23,			// SDモード選択 FF
            imgIdxsdFf2 = 24,			// SDモード選択 FF2
            imgIdxsdPause = 25,			// SDモード選択 Pause
            /// <summary>
            /// Step positions -3 to 3 map in order to 26–32, so a step s in that range is 29 + s;
            /// for example, step 1 gives 30. The -4.5 position sits apart at 33 and is not
            /// reachable by that arithmetic.
            /// </summary>
            imgIdx3StaStep0 = 26,		        // 3Staモード選択 Step位置 -3
            imgIdx3StaStep1 = 27,		        // 3Staモード選択 Step位置 -2
            imgIdx3StaStep2 = 28,		        // 3Staモード選択 Step位置 -1
            imgIdx3StaStep3 = 29,		        // 3Staモード選択 Step位置 0
            imgIdx3StaStep4 = 30,		        // 3Staモード選択 Step位置 1
            imgIdx3StaStep5 = 31,		        // 3Staモード選択 Step位置 2
            imgIdx3StaStep6 = 32,		        // 3Staモード選択 Step位置 3
            imgIdx3StaStep7 = 33,		        // 3Staモード選択 Step位置 -4.5
            imgIdx3StaCopyOff = 34,		        // 3Staコピーモード選択
            imgIdx3StaCopy = 35,			// 3Staコピーモード選択On
            imgIdx3StaDeleOff = 36,		        // 3Staコピーモード選択削除
            imgIdx3StaDele = 37,			// 3Staコピーモード選択削除On
            imgIdx3StaRecOff = 38,		        // 3Sta外部記録ステータス
            imgIdx3StaRec01 = 39,		        // 3Sta外部記録ステータス(点滅表示)
            imgIdxALMg = 40,			// アラーム灰色
            imgIdxALM = 41,			// アラーム点灯
            imgIdxERRg = 42,			// エラー灰色
            imgIdxERR = 43,			// エラー点灯
            imgIdxSDblue = 44,			// SD 点灯
            imgIdxSDred = 45,			// SD 点灯ｵｰﾊﾞｰ
            imgIdx3Sta = 46,			// 3Sta
            imgIdx3DateAm = 47,			// 3Sta時刻AM
            imgIdx3DatePm = 48,			// 3Sta時刻PM
            imgIdxMic = 49,			// マイク1ch
            imgIdxMicMute = 50,			// マイク1ch無し
            imgIdxMicMuteg = 51,		        // マイク1ch灰色
            imgIdxSound = 52,			// 音声マイク
            imgIdxSoundMute = 53,		        // 音声無し
            imgIdxSoundMuteg = 54,		        // 音声灰色
            imgIdxT0901 = 55,			// T0901
            imgIdxT0902 = 56,			// T0902
            imgIdx3StaBuffOff = 57,		        // 3Stagオーバーレイ箇所表示切替(なし)
            imgIdx3StaBuff = 58,		        // 3Stagオーバーレイ箇所表示切替(あり)
        }

        /// <summary>
        /// 顔照合画面のタブ
        /// </summary>
        public enum FACETAB
        {
            /// <summary>
            /// Both _fmWinPrevTab and _searchMode store these members as int and start at
            /// AlarmSearch, which is 1.
            /// </summary>
            Alarm = 0,
            AlarmSearch = 1,
            FaceSearch = 2,
            Report = 3,
            Knowwho = 4,
        }
        #endregion

        #region imageControlメンバ変数
        //音声出力状態（WXGA用）
        public SoundState _soundState = SoundState.On;
        //音声出力状態（XGA用）
        public int _volume2317;
        //シングルエリア音声出力状態
        public CameraAudioMode _cameraAudioMode = CameraAudioMode.Off;
        /// <summary>
        /// The enum is declared after the _cameraAudioMode field that uses it, which C# allows
        /// within a type. Off is 0, so default(CameraAudioMode) is Off.
        /// </summary>
        public enum CameraAudioMode
        {
            Off = 0,
            In = 1,
            Out = 2,
            Inout = 3,
            Interactive = 4,
        }
        //音声出力状態
        public int _volume = 0;
        //音声出力　0:"出力あり" 1:"出力なし"
        public int _mute = 0;
        //音声再生停止状態
        public enum SoundState
        {
            /// <summary>
            /// On is 0, so an unassigned SoundState reads as On, which matches the explicit
            /// initialiser on _soundState.
            /// </summary>
            On = 0,
            Mute = 1
        }

        //ライブモニター起動ハンドル格納用
        public IntPtr[] appWin;
        //IP用エリア情報
        public AreaInfo[] _areaInfo;
        //エリア情報
        public AreaInfo[] _playAreaInfo;
        //1エリア再生用のエリア番号を保持
        public int _selectArea;
        /// <summary>
        /// Private backing field for PlayState. Writing to it directly from inside this class skips
        /// the change log that the property setter produces.
        /// </summary>
        PlayStateType _playState;
        //再生状態
        public PlayStateType PlayState
        {
            // Returns the stored value with no logging; only assignments are logged.
            get { return _playState; }
            set
            {
                // Logs before storing, so _playState still holds the old value when the message is
                // built. Setting Stop over Play, for example, writes "PlayState Play → Stop".
                // Assigning the same value again still writes a line.
                APLog.PrintEx("ASM300", APLog.LogLevel.Info, string.Format("PlayState {0} → {1}", _playState, value));
                _playState = value;
            }
        }
        //プロセスIDの取得
        public int _procNumber;
        //プロセス(LiveMonitorIP)のプロセスIDを探すのに使用
        public Process[] appProc;
        public string _exeName;
        //ライブモニターIP生存確認
        public int[] _IPLifeCheck;
        //タイムアウト用
        public bool[] _SendMsgTimeout;
        //エリアモード
        public AreaModeType _areaMode;
        //イベント起動側：Main,FS（フル画面モード）,SG（ポップアップメッセージ）
        public int liveMonitorIPIdx;
        //ポジション設定
        public int selectPositon;
        //禁止エリアの機能
        public bool _JudgeImage = false;

        //再生時刻
        public AsDateTime _CamDateTime;
        //クリック時点のステータスを格納する
        public AsDateTime _playTime;
        //エリア選択状態で[i]ボタンを押すための判断用
        public bool _imageInformation = false;
        //Avmd枠表示・非表示
        public int _avmdFrameValid;
        //Avmd枠表示・非表示の判定
        public bool _firstAvmdFrame;
        //マップボタン押下時に遷移前のメインの位置を取得するカウンタ
        public bool _flgResearch = false;
        //軌跡線表示・非表示
        public int _traceLineValid = 0;
        //軌跡線表示・非表示の判定
        public bool _firstAvmdTraceLine;
        //照合画像表示・非表示
        public int _faceFrameValid = 1;
        //EVモード表示・非表示
        public int _evModeValid;
        //シングルエリアモード
        public bool _singleAreaMode;
        //管理者種別
        public AdminType _adminFlg;
        public bool _hsStopFlag;
        //最後に検索したレコーダーのキー
        public string _lastSearchRecorderKey;
        //再生モード
        public int _playMode = -1;
        //再生速度
        public int _playSpeed = -1;
        //遷移状態判定
        public bool _flgMapForm = false;
        /// <summary>
        /// These screen transition flags all start false. Nothing here keeps them mutually
        /// exclusive, so more than one can be true at once.
        /// </summary>
        public bool _flgFullScreenForm = false;
        public bool _flgDownloadForm = false;
        public bool _flgDecoderControlForm = false;
        public bool _flgSearchForm = false;
        public bool _flgLogOff = false;
        public bool _flgLogOut = false;
        /// <summary>
        /// A struct, so it defaults to (0, 0) until a location is stored. Reading it never yields
        /// null.
        /// </summary>
        public Point _mainFormLocation;
        //現在の映像表示時間(ExDevice独自フォーマット）を保持　Groupモニタ中はDateTime.MinValue
        public DateTime _goToDateTime;
        //ExDevice映像の代表日時表示の有無
        public bool _displayGoToDateFlg;
        //異常記録中か否かを判定するのに使用
        public bool _isEmergencyRecording = false;
        public bool _hasSdData = false;
        //ムービー/静止画保存ダイアログで使用するファイルパス
        public string _saveFileDialogSaveDirectory;
        //ダウンロード先のパス
        public string _downloadSelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        //グラフ保存先のパス
        public string _graphSelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        //ｽｸﾘｰﾝ位置の保存（再表示時利用）
        public Point _mainFormSaveLocation;
        //ｽｸﾘｰﾝサイズの保存（再表示時利用）
        public Size _mainFormSaveSize = Size.Empty;
        #endregion

        #region MainForm用変数
        //アラーム受信数分Mainを更新した回数（AlarmReceiveThreadの処理時間の関係上）
        public int _countOfUpdateMainPerAlarmReceived = 0;
        //アラーム受信あたりのMain更新回数
        public int _numberOfUpdateMainPerAlarmReceived = ConstantManager.Instance.GetAsInt("NumberOfUpdateMainPerAlarmReceived");
        //アラーム時の自動マップモニタ
        public int _alaramAutoMapMonitor = ConstantManager.Instance.GetAsInt("AlaramAutoMapMonitor");
        //マップアイコンのカメラリスト
        public List<int> _mapIconCameraList = new List<int>();
        //IP用エリア情報
        static public Mutex m_Mutex;
        //IP用画像表示領域ハンドル
        public IntPtr m_memAreaHandle = IntPtr.Zero;
        //IP用画像表示領域ポインタ
        public IntPtr m_memAreaPointer = IntPtr.Zero;
        //起動時のMONITOR数
        public int m_IP = 1;
        //アラーム情報メモリーマップ情報(メッセージ）（グローバル）
        static public Mutex m_MutexMessage;
        //イベント通知
        static public Mutex m_NoticeEventMutex;
        //顔追跡結果通知
        static public Mutex m_NoticeFaceTrackResultMutex;
        //アラーム削除通知
        static public Mutex m_NoticeAlarmDeleteMutex;
        //IP再起動イベント
        public Mutex m_IpRebootEventMutex;
        //メイン画面スタッフ用のコントローラーの表示時間を設定する
        public System.Windows.Forms.Timer m_VideoControlTimer = new System.Windows.Forms.Timer();
        //カメラ制御パネルのページ
        public int cameraControlPanelPage;

        #region メニュー表示チェックステータス
        /// <summary>
        /// Starts at AlarmSearch (1), the same default as _searchMode.
        /// </summary>
        public int _fmWinPrevTab = (int)FACETAB.AlarmSearch;
        public int _operationMaxScreenNumber = 0;
        #endregion
        #endregion

        #region 顔照合
        //顔照合画面表示中
        public bool _bFMWinShow;
        /// <summary>
        /// The face matching windows stay null until assigned. Dispose does not touch them, so
        /// whoever opens them closes them.
        /// </summary>
        public ThumbnailListWindow m_frmTlw;
        public UCRegistFaceImage m_frmRfi;
        //顔画像の閾値
        public float _faceImageThreshold;
        #endregion

        #region Genetecコントロール
        /// <summary>
        /// Created empty with each instance, so callers may add without a null check.
        /// </summary>
        public List<Entity> m_lstEntities = new List<Entity>();
        #endregion

        #region 画質調整
        //画質調整情報
        public EnhancementInfo _enhancementInfo;
        //画質調整設定モード
        public bool ImageEnhanecementSettingMode = true;
        // 最後に設定した動作モード
        public int ImageEnhanecementPrevSelect;
        // 最後に設定した強さ
        public int ImageEnhanecementPrevLevel;
        #endregion

        //外部デバイス情報
        public ExDeviceInfoModule m_ExDeviceInfoModule = new Lorvolin.Bus.Asx.Logic.AsDB.ExDeviceInfoModule();

        //ログ出力フラグ
        public bool _outputAplLogFlg = true;

        //音声レベル
        public ExDeviceControl m_ExDeviceControl;
        /// <summary>
        /// A type nested in ExDeviceInfoModule. It stays null until a setting is loaded, so readers
        /// must check for null first.
        /// </summary>
        public ExDeviceInfoModule.ExDeviceSetting m_ExDeviceSetting = null;
        //リアルモード・リモートモード
        public int _currentState;
        public int _lastGroupID;
        public int _currentSpeed;
        /// <summary>
        /// The field initializer runs while each instance is constructed. It reads
        /// RegistryAssistant.Instance.DateFormat and TimeNotation at that moment, so the formatter
        /// is built from the settings present at construction.
        /// </summary>
        public AsDateFormatter _asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);
        public bool _forceSyncMove = false;
        //映像表示開始モード判定（true:ログオン、false:カメラモニター表示状態からの再表示起動）
        public bool _goToDate = false;
        //接続要求中の左下のマーク表示を常時する
        public bool _exAudioIconAlwaysDispleayMode = false;
        public bool _cameraTimeDateIsChecked = false;

        public bool _procEnding = false;
        public int _playSDStream = 0;
        //マイク音量
        public int _micVolume = 6;
        /// <summary>
        /// Only 0 and 1 are described for this value; it starts at 0.
        /// </summary>
        public int _sdDstType = 0; //SD衝撃記録のDST(0：監視、1：メンテ) 
        //POSサーチ用
        public bool _isPOSSearchMonitorDisplay = false;
        /// <summary>
        /// Null until a POS search supplies equipment; _isPOSSearchMonitorDisplay starts false
        /// along with it.
        /// </summary>
        public EquipmentModel _posInfo = null;
        public bool _croppingRectDisplayMode;
        //切り抜き方式設定値
        public CroppingComponent.CroppingType _croppingMode = (CroppingComponent.CroppingType)(-1);
        //切り抜き方式判定値
        public int _judgeCroppingMode = -1;

        //EVAP
        public UserEvAPI _evAPI;
        /// <summary>
        /// HH is a 24-hour clock, so 3 pm prints as 15. In .NET custom formats "/" and ":" are
        /// replaced by the current culture's separators. Callers that need literal slashes and
        /// colons must format with CultureInfo.InvariantCulture.
        /// </summary>
        public const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        //自動再起動用
        public System.Windows.Forms.Timer _autoRebootTimer = null;
        //再起動日時
        public DateTime _rebootDateTime = DateTime.MinValue;
        //次回再表示時の補正値変更フラグ
        public bool _compensationValueChangeFlag = true;
        //最終設定日時
        public DateTime _lastSetCompensationTime = DateTime.MinValue;

        //魚眼モード
        public int _fishEyeMode = 0;
        //PC_MORモード判定用
        public bool _judgePcMorMode = false;
        //１画面でのPC_MORモード判定用
        public bool _judgeOneAreaPcMorMode = false;
        //矩形編集移行前のエリアモード
        public AreaModeType _morRectEditPrevAreaMode;
        //MOR状態実行中
        public bool _morStateExec;
        //OnClickの複数回実行防止用
        public Mutex _onClickMutex;
        /// <summary>
        /// As a const, this string is compiled into every assembly that references it, so changing
        /// it requires rebuilding those assemblies. A Mutex created with a name is shared by name
        /// at the operating system level rather than per object.
        /// </summary>
        public const string ON_CLICK_TIMER_MUTEX_NAME = "OnClickTimerMutex";
        //動態検知コントロール用コンポーネント
        public ScreenComponent _screenComponent;
        //検索モード設定値
        public int _searchMode = (int)FACETAB.AlarmSearch;
        //歪補正有効フラグ
        public bool _distortionCorrectionEnable = false;
        //コントロールパネル項目非表示含む再描画要求フラグ
        public bool _tlpControlPanelCloseFlg = false;
        //動作パネル項目非表示含む再描画要求フラグ
        public bool _tlpOperationPanelCloseFlg = false;
        //使用禁止区域マーク以外で手配書情報を表示
        public bool _pcMorCheckFlag = true;
        //PC-MORエラーメッセージの表示/非表示フラグ
        public Dictionary<int, bool> _morErrorMessageDisplayEnable = new Dictionary<int, bool>();
        //カメラ名ツールチップ表示判断用
        public bool _toolTipDisplay = false;
        //ドラック判定用
        public DateTime _prevDragStateCheckTime = DateTime.MinValue;
        /// <summary>
        /// TimeSpan(hours, minutes, seconds), so this is one second. _prevDragStateCheckTime starts
        /// at DateTime.MinValue, so the time elapsed since it already exceeds one second at the
        /// first comparison.
        /// </summary>
        public TimeSpan _dragStateCheckInterval = new TimeSpan(0, 0, 1);
        //AP起動毎に取得したものを格納
        public ToolTip _toolTip = new ToolTip(); 

        //プリセット画面の最小サイズ
        public readonly Size MINIMUM_SIZE = new Size(1280, 800);
        //プリセット画面の最大サイズ
        public readonly Size MAXIMUM_SIZE = new Size(3840, 3840);
        //プリセット登録削除コンボ名のリスト
        public readonly List<String> _cboPresetItemList = new List<String>();
        //プリセット番号のリスト
        public ArrayList _viPresetList = new ArrayList();
        //ボタンの座標のリスト
        public Dictionary<String, Point> _btnPresetPointList = new Dictionary<String, Point>();
        //削除ボタンの表示状態
        public bool _presetDeleteVisible = false;

        /// <summary>
        /// A value type holding the index, system ID and resource key for one entry of
        /// timeZoneInfos. Reading an element from the array yields a copy, so changing that copy's
        /// public fields leaves the array unchanged.
        /// </summary>
        public struct timeZoneInfoItem {
            /// <summary>
            /// Each entry in timeZoneInfos stores its own array position here, running 0 to 100
            /// with no gaps. So timeZoneInfos[i].RegistIdx equals i; for example, entry 83 is
            /// "Tokyo Standard Time".
            /// </summary>
            public int registIdx;
            /// <summary>
            /// Holds a Windows time zone ID, the kind TimeZoneInfo.FindSystemTimeZoneById accepts,
            /// such as "UTC" at entry 34.
            /// </summary>
            public string timeZoneID;
            public string timeZoneNameResID;
            
            /// <summary>
            /// Arguments are positional: value1 becomes registIdx, value2 the time zone ID and
            /// value3 the resource key. Passing the two strings in the wrong order compiles without
            /// error.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3) {
                this.registIdx = value1;
                this.timeZoneID = value2;
                this.timeZoneNameResID = value3;
            }
            /// <summary>
            /// The three properties only return the fields. Because the fields are public too, the
            /// properties add no protection against writes.
            /// </summary>
            public int RegistIdx {
                get { return registIdx; }
            }
            public string TimeZoneID {
                get { return timeZoneID; }
            }
            public string TimeZoneNameResID {
                get { return timeZoneNameResID; }
            }
        }

        /// <summary>
        /// An instance field, so each OperationContentData builds its own 101-element array, and
        /// any element can be replaced. Because RegistIdx equals position, a stored index can be
        /// used directly as an array subscript. Finding an entry by TimeZoneID requires a linear
        /// scan.
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = {
          new timeZoneInfoItem(0,   "Dateline Standard Time",         "EQP_CTL_TZ_DATELINE"),
          new timeZoneInfoItem(1,   "UTC-11",                         "EQP_CTL_TZ_UTC_11"),
          new timeZoneInfoItem(2,   "Hawaiian Standard Time",         "EQP_CTL_TZ_HAWAIIAN"),
          new timeZoneInfoItem(3,   "Alaskan Standard Time",          "EQP_CTL_TZ_ALASKAN"),
          new timeZoneInfoItem(4,   "Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
          new timeZoneInfoItem(5,   "Pacific Standard Time",          "EQP_CTL_TZ_PACIFIC"),
          new timeZoneInfoItem(6,   "US Mountain Standard Time",      "EQP_CTL_TZ_US_MOUNTAIN"),
          new timeZoneInfoItem(7,   "Mountain Standard Time (Mexico)","EQP_CTL_TZ_MOUNTAIN_MEXICO"),
          new timeZoneInfoItem(8,   "Mountain Standard Time",         "EQP_CTL_TZ_MOUNTAIN"),
          new timeZoneInfoItem(9,   "Central America Standard Time",  "EQP_CTL_TZ_CENTRAL_AMERICA"),
          new timeZoneInfoItem(10,  "Central Standard Time",          "EQP_CTL_TZ_CENTRAL"),
          new timeZoneInfoItem(11,  "Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
          new timeZoneInfoItem(12,  "Canada Central Standard Time",   "EQP_CTL_TZ_CANADA_CENTRAL"),
          new timeZoneInfoItem(13,  "SA Pacific Standard Time",       "EQP_CTL_TZ_SA_PACIFIC"),
          new timeZoneInfoItem(14,  "Eastern Standard Time",          "EQP_CTL_TZ_EASTERN"),
          new timeZoneInfoItem(15,  "US Eastern Standard Time",       "EQP_CTL_TZ_US_EASTERN"),
          new timeZoneInfoItem(16,  "Venezuela Standard Time",        "EQP_CTL_TZ_VENEZUELA"),
          new timeZoneInfoItem(17,  "Paraguay Standard Time",         "EQP_CTL_TZ_PARAGUAY"),
          new timeZoneInfoItem(18,  "Atlantic Standard Time",         "EQP_CTL_TZ_ATLANTIC"),
          new timeZoneInfoItem(19,  "Central Brazilian Standard Time","EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
          new timeZoneInfoItem(20,  "SA Western Standard Time",       "EQP_CTL_TZ_SA_WESTERN"),
          new timeZoneInfoItem(21,  "Pacific SA Standard Time",       "EQP_CTL_TZ_PACIFIC_SA"),
          new timeZoneInfoItem(22,  "Newfoundland Standard Time",     "EQP_CTL_TZ_NEWFOUNDLAND"),
          new timeZoneInfoItem(23,  "E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
          new timeZoneInfoItem(24,  "Argentina Standard Time",        "EQP_CTL_TZ_ARGENTINA"),
          new timeZoneInfoItem(25,  "SA Eastern Standard Time",        "EQP_CTL_TZ_SA_EASTERN"),
          new timeZoneInfoItem(26,  "Greenland Standard Time",        "EQP_CTL_TZ_GREENLAND"),
          new timeZoneInfoItem(27,  "Montevideo Standard Time",       "EQP_CTL_TZ_MONTEVIDEO"),
          new timeZoneInfoItem(28,  "Bahia Standard Time",            "EQP_CTL_TZ_BAHIA"),
          new timeZoneInfoItem(29,  "UTC-02",                         "EQP_CTL_TZ_UTC_02"),
          new timeZoneInfoItem(30,  "Mid-Atlantic Standard Time",     "EQP_CTL_TZ_MID_ATRANTIC"),
          new timeZoneInfoItem(31,  "Azores Standard Time",           "EQP_CTL_TZ_AZORES"),
          new timeZoneInfoItem(32,  "Cape Verde Standard Time",       "EQP_CTL_TZ_CAPE_VERDE"),
          new timeZoneInfoItem(33,  "Morocco Standard Time",          "EQP_CTL_TZ_MOROCCO"),
          new timeZoneInfoItem(34,  "UTC",                            "EQP_CTL_TZ_UTC"),
          new timeZoneInfoItem(35,  "GMT Standard Time",              "EQP_CTL_TZ_GMT"),
          new timeZoneInfoItem(36,  "Greenwich Standard Time",        "EQP_CTL_TZ_GREENWICH"),
          new timeZoneInfoItem(37,  "W. Europe Standard Time",        "EQP_CTL_TZ_W_EUROPE"),
          new timeZoneInfoItem(38,  "Central Europe Standard Time",   "EQP_CTL_TZ_CENTRAL_EUROPE"),
          new timeZoneInfoItem(39,  "Romance Standard Time",          "EQP_CTL_TZ_ROMANCE"),
          new timeZoneInfoItem(40,  "Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
          new timeZoneInfoItem(41,  "W. Central Africa Standard Time","EQP_CTL_TZ_W_CENTRAL_AFRICA"),
          new timeZoneInfoItem(42,  "Namibia Standard Time",          "EQP_CTL_TZ_NAMIBIA"),
          new timeZoneInfoItem(43,  "Jordan Standard Time",           "EQP_CTL_TZ_JORDAN"),
          new timeZoneInfoItem(44,  "GTB Standard Time",              "EQP_CTL_TZ_GTB"),
          new timeZoneInfoItem(45,  "Middle East Standard Time",      "EQP_CTL_TZ_MIDDLE_EAST"),
          new timeZoneInfoItem(46,  "Egypt Standard Time",            "EQP_CTL_TZ_EGYPT"),
          new timeZoneInfoItem(47,  "Syria Standard Time",            "EQP_CTL_TZ_SYRIA"),
          new timeZoneInfoItem(48,  "E. Europe Standard Time",        "EQP_CTL_TZ_E_EUROPE"),
          new timeZoneInfoItem(49,  "South Africa Standard Time",     "EQP_CTL_TZ_SOUTH_AFRICA"),
          new timeZoneInfoItem(50,  "FLE Standard Time",              "EQP_CTL_TZ_FLE"),
          new timeZoneInfoItem(51,  "Turkey Standard Time",           "EQP_CTL_TZ_TURKEY"),
          new timeZoneInfoItem(52,  "Israel Standard Time",           "EQP_CTL_TZ_ISRAEL"),
          new timeZoneInfoItem(53,  "Arabic Standard Time",           "EQP_CTL_TZ_ARABIC"),
          new timeZoneInfoItem(54,  "Kaliningrad Standard Time",      "EQP_CTL_TZ_KALININGRAD"),
          new timeZoneInfoItem(55,  "Arab Standard Time",             "EQP_CTL_TZ_ARAB"),
          new timeZoneInfoItem(56,  "E. Africa Standard Time",        "EQP_CTL_TZ_E_AFRICA"),
          new timeZoneInfoItem(57,  "Iran Standard Time",             "EQP_CTL_TZ_IRAN"),
          new timeZoneInfoItem(58,  "Arabian Standard Time",          "EQP_CTL_TZ_ARABIAN"),
          new timeZoneInfoItem(59,  "Azerbaijan Standard Time",       "EQP_CTL_TZ_AZERBAIJAN"),
          new timeZoneInfoItem(60,  "Russian Standard Time",          "EQP_CTL_TZ_RUSSIAN"),
          new timeZoneInfoItem(61,  "Mauritius Standard Time",        "EQP_CTL_TZ_MAURITIUS"),
          new timeZoneInfoItem(62,  "Georgian Standard Time",         "EQP_CTL_TZ_GEORGIAN"),
          new timeZoneInfoItem(63,  "Caucasus Standard Time",         "EQP_CTL_TZ_CAUCASUS"),
          new timeZoneInfoItem(64,  "Afghanistan Standard Time",      "EQP_CTL_TZ_AFGHANISTAN"),
          new timeZoneInfoItem(65,  "Pakistan Standard Time",         "EQP_CTL_TZ_PAKISTAN"),
          new timeZoneInfoItem(66,  "West Asia Standard Time",        "EQP_CTL_TZ_WEST_ASIA"),
          new timeZoneInfoItem(67,  "India Standard Time",            "EQP_CTL_TZ_INDIA"),
          new timeZoneInfoItem(68,  "Sri Lanka Standard Time",        "EQP_CTL_TZ_SRILANKA"),
          new timeZoneInfoItem(69,  "Nepal Standard Time",            "EQP_CTL_TZ_NEPAL"),
          new timeZoneInfoItem(70,  "Central Asia Standard Time",     "EQP_CTL_TZ_CENTRAL_ASIA"),
          new timeZoneInfoItem(71,  "Bangladesh Standard Time",       "EQP_CTL_TZ_BANGLADESH"),
          new timeZoneInfoItem(72,  "Ekaterinburg Standard Time",     "EQP_CTL_TZ_EKATERINBURG"),
          new timeZoneInfoItem(73,  "Myanmar Standard Time",          "EQP_CTL_TZ_MYANMAR"),
          new timeZoneInfoItem(74,  "SE Asia Standard Time",          "EQP_CTL_TZ_SE_ASIA"),
          new timeZoneInfoItem(75,  "N. Central Asia Standard Time",  "EQP_CTL_TZ_N_CENTRAL_ASIA"),
          new timeZoneInfoItem(76,  "China Standard Time",            "EQP_CTL_TZ_CHINA"),
          new timeZoneInfoItem(77,  "North Asia Standard Time",       "EQP_CTL_TZ_NORTH_ASIA"),
          new timeZoneInfoItem(78,  "Singapore Standard Time",        "EQP_CTL_TZ_SINGAPORE"),
          new timeZoneInfoItem(79,  "W. Australia Standard Time",     "EQP_CTL_TZ_W_AUSTRALIA"),
          new timeZoneInfoItem(80,  "Taipei Standard Time",           "EQP_CTL_TZ_TAIPEI"),
          new timeZoneInfoItem(81,  "Ulaanbaatar Standard Time",      "EQP_CTL_TZ_ULAANBAATAR"),
          new timeZoneInfoItem(82,  "North Asia East Standard Time",  "EQP_CTL_TZ_NORTH_ASIA_EAST"),
          new timeZoneInfoItem(83,  "Tokyo Standard Time",            "EQP_CTL_TZ_TOKYO"),
          new timeZoneInfoItem(84,  "Korea Standard Time",            "EQP_CTL_TZ_KOREA"),
          new timeZoneInfoItem(85,  "Cen. Australia Standard Time",   "EQP_CTL_TZ_CEN_AUSTRALIA"),
          new timeZoneInfoItem(86,  "AUS Central Standard Time",      "EQP_CTL_TZ_AUS_CENTRAL"),
          new timeZoneInfoItem(87,  "E. Australia Standard Time",     "EQP_CTL_TZ_E_AUSTRALIA"),
          new timeZoneInfoItem(88,  "AUS Eastern Standard Time",      "EQP_CTL_TZ_AUS_EASTERN"),
          new timeZoneInfoItem(89,  "West Pacific Standard Time",     "EQP_CTL_TZ_WEST_PACIFIC"),
          new timeZoneInfoItem(90,  "Tasmania Standard Time",         "EQP_CTL_TZ_TASMANIA"),
          new timeZoneInfoItem(91,  "Yakutsk Standard Time",          "EQP_CTL_TZ_YAKUTSK"),
          new timeZoneInfoItem(92,  "Central Pacific Standard Time",  "EQP_CTL_TZ_CENTRAL_PACIFIC"),
          new timeZoneInfoItem(93,  "Vladivostok Standard Time",      "EQP_CTL_TZ_VLADIVOSTOK"),
          new timeZoneInfoItem(94,  "New Zealand Standard Time",      "EQP_CTL_TZ_NEW_ZEALAND"),
          new timeZoneInfoItem(95,  "UTC+12",                         "EQP_CTL_TZ_UTC_12"),
          new timeZoneInfoItem(96,  "Fiji Standard Time",             "EQP_CTL_TZ_FIJI"),
          new timeZoneInfoItem(97,  "Magadan Standard Time",          "EQP_CTL_TZ_MAGADAN"),
          new timeZoneInfoItem(98,  "Kamchatka Standard Time",        "EQP_CTL_TZ_KAMCHATKA"),
          new timeZoneInfoItem(99,  "Tonga Standard Time",            "EQP_CTL_TZ_TONGA"),
          new timeZoneInfoItem(100,  "Samoa Standard Time",           "EQP_CTL_TZ_SAMOA")
         
    };

        /// <summary>
        /// Standard dispose pattern: all the work sits inside the disposing branch, so a call with
        /// false releases nothing. The fields are not set to null afterwards, so a second Dispose
        /// reaches each object's Dispose again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // m_Mutex, m_MutexMessage, m_NoticeEventMutex, m_NoticeFaceTrackResultMutex and
                // m_NoticeAlarmDeleteMutex are static. They belong to the type, so disposing any
                // one instance closes them for every user of the class. The null checks cover a
                // mutex that was never created.
                if (m_Mutex != null)
                {
                    m_Mutex.Dispose();
                }
                if (m_MutexMessage != null)
                {
                    m_MutexMessage.Dispose();
                }
                if (m_NoticeEventMutex != null)
                {
                    m_NoticeEventMutex.Dispose();
                }
                if (m_NoticeFaceTrackResultMutex != null)
                {
                    m_NoticeFaceTrackResultMutex.Dispose();
                }
                if (m_NoticeAlarmDeleteMutex != null)
                {
                    m_NoticeAlarmDeleteMutex.Dispose();
                }
                // Unlike the five mutexes above it, m_IpRebootEventMutex is an instance field, so
                // only this object's mutex is closed here.
                if (m_IpRebootEventMutex != null)
                {
                    m_IpRebootEventMutex.Dispose();
                }
                // m_VideoControlTimer is a System.Windows.Forms.Timer, created with the instance,
                // whose Tick runs on the thread pumping its message loop. Disposing it stops
                // further ticks.
                if (m_VideoControlTimer != null)
                {
                    m_VideoControlTimer.Dispose();
                }
                // Created at construction, so this check only fails if the field was later set to
                // null.
                if (m_ExDeviceInfoModule != null)
                {
                    m_ExDeviceInfoModule.Dispose();
                }
                // _evAPI and _autoRebootTimer are assigned after construction, so each may still
                // be null here and is checked first.
                if (_evAPI != null)
                {
                    _evAPI.Dispose();
                }
                if (_autoRebootTimer != null)
                {
                    _autoRebootTimer.Dispose();
                }
                // _onClickMutex is an instance Mutex, separate from the static ones. Disposing it
                // releases its handle; ownership is not released here.
                if (_onClickMutex != null)
                {
                    _onClickMutex.Dispose();
                }
                // Disposed last. Its order after the timers and the EV API is the only order this
                // method sets.
                if (_screenComponent != null)
                {
                    _screenComponent.Dispose();
                }
            }
        }

        /// <summary>
        /// Public entry point that runs the disposing branch.
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool disposing) を実行し、ファイナライザを抑止
            Dispose(true);
            // Tells the garbage collector not to call a finalizer on this object, because the
            // managed resources have already been released above.
            GC.SuppressFinalize(this);
        }
    }
}
