/*
 * Declares the state of one Windows Forms window class and no methods. First come tables of
 * constants: Win32 style and show flags, row numbers for ten collapsible side panels, tag and
 * screen-count codes for split-screen layouts, log category and notification command strings, and
 * a large set of numbered WMP_* and WM_* message codes. Instance fields then hold open child
 * forms, panel sizes, popup state, mutexes, handle arrays and flags, followed by the designer's
 * control fields. The closing P/Invoke block lets the class create named shared-memory sections,
 * find, reparent, move and show other windows, send those message codes to them and play sounds.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.DataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
    using CALRIVEX.Lib.EvApi;

    using System.Runtime.InteropServices;
    using System.Threading;
    using Lorvolin.Bus.Asx.FW.Account;
    using System.Collections.ObjectModel;
    using Lorvolin.Bus.Asx.Gui.ScalingLibrary.CalendarControl;
    using Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl;
    using Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl;

    public partial class MainForm_4K : Form
    {
        #region  非公開定数

        #region ウィンドウ関連

        /// <summary>
        /// 表示動作変更用
        /// </summary>
        private const int GWL_STYLE = (-16);

        /// <summary>
        /// ビジブル
        /// </summary>
        private const int WS_VISIBLE = 0x10000000;

        /// <summary>
        /// ウィンドウのクリップを実施して他の子ウィンドウと重複した部分を塗りつぶさない
        /// </summary>
        private const int WS_CLIPSIBLINGS = 0x04000000;

        /// <summary>
        /// 非表示
        /// </summary>
        private const int SW_HIDE = 0x0;

        /// <summary>
        /// 表示する
        /// </summary>
        private const int SW_SHOW = 5;

        /// <summary>
        /// すでに表示されているウィンドウをアクティブ化せずに、ウィンドウを その 現在のサイズと位置で表示
        /// </summary>
        private const int SW_SHOWNA = 8;

        /// <summary>
        /// WindowのSize変更可否入力(TRUE：変更不可能  FALSE：変更可能)
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;

        /// <summary>
        /// WindowのPoint変更可否入力(TRUE：変更不可能  FALSE：変更可能)
        /// </summary>
        private const uint SWP_NOMOVE = 0x0002;

        /// <summary>
        /// 最前面表示フラグ
        /// </summary>
        private const uint TOPMOST_FLAGS = SWP_NOSIZE | SWP_NOMOVE;

        #endregion

        #region タスク管理

        /// <summary>
        /// 監視パネルライブのEXE名
        /// </summary>
        private const string LIVEEXE_NAME = "asm200live.exe";
        #endregion

        /// <summary>
        /// リターンキーのキーコード
        /// </summary>
        private const char ENTER_KEY = (char)(Keys.Enter);

        /// <summary>
        /// 非表示時の高さ
        /// </summary>
        private const int NON_DISPLAY_PANEL_HEIGHT = 0;

        /// <summary>
        /// 表示パネルの数
        /// </summary>
        private const int DISPLAY_PANEL_COUNT = 10;

        // -------------------------------- パネル行番号 begin -------------------------------

        /// <summary>
        /// 機器ツリーの行番号
        /// </summary>
        private const int EQUIPMENT_PANEL_ROWNO = 0;

        /// <summary>
        /// グループの行番号
        /// </summary>
        private const int GROUP_PANEL_ROWNO = 1;

        /// <summary>
        /// シーケンスの行番号
        /// </summary>
        private const int SEQUENCE_PANEL_ROWNO = 2;

        /// <summary>
        /// 簡易再生の行番号
        /// </summary>
        private const int PLAYBACKEASY_PANEL_ROWNO = 3;

        /// <summary>
        /// 検索の行番号
        /// </summary>
        private const int SEARCH_PANEL_ROWNO = 4;

        /// <summary>
        /// ダウンロード検索(行選択)の行番号
        /// </summary>
        private const int DOWNLOAD_PANEL_ROWNO = 5;

        /// <summary>
        /// アラーム通知の行番号
        /// </summary>
        private const int ALARMNOTICE_PANEL_ROWNO = 6;

        /// <summary>
        /// 故障通知の行番号
        /// </summary>
        private const int TROUBLENOTICE_PANEL_ROWNO = 7;

        /// <summary>
        /// NWアラーム通知の行番号
        /// </summary>
        private const int NWALARMNOTICE_PANEL_ROWNO = 8;

        /// <summary>
        /// ダミーパネルの行番号
        /// </summary>
        private const int DUMMYPANEL_ROWNO = 9;

        // -------------------------------- パネル行番号 end -------------------------------

        #region 分割スイッチタグ番号 begin
        /// <summary>
        /// 分割数スイッチ 1分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_1_TAGNO = 0;

        /// <summary>
        /// 分割数スイッチ 4分割A1タグ番号
        /// </summary>
        private const int STROKES_SWITCH_4A_TAGNO = 1;

        /// <summary>
        /// 分割数スイッチ 4分割B1タグ番号
        /// </summary>
        private const int STROKES_SWITCH_4B_TAGNO = 2;

        /// <summary>
        /// 分割数スイッチ 4分割C1タグ番号
        /// </summary>
        private const int STROKES_SWITCH_4C_TAGNO = 3;

        /// <summary>
        /// 分割数スイッチ 4分割D1タグ番号
        /// </summary>
        private const int STROKES_SWITCH_4D_TAGNO = 4;

        /// <summary>
        /// 分割数スイッチ 9分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_9_TAGNO = 5;

        /// <summary>
        /// 分割数スイッチ 16分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_16_TAGNO = 6;

        /// <summary>
        /// 分割数スイッチ 25分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_25_TAGNO = 7;

        /// <summary>
        /// 分割数スイッチ 36分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_36_TAGNO = 8;

        /// <summary>
        /// 分割数スイッチ 49分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_49_TAGNO = 9;

        /// <summary>
        /// 分割数スイッチ 64分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_64_TAGNO = 10;

        /// <summary>
        /// 分割数スイッチ PIP×2,312+9分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_6_TAGNO = 11;

        /// <summary>
        /// 分割数スイッチ 4分割A3タグ番号
        /// </summary>
        private const int STROKES_SWITCH_3A_TAGNO = 12;

        /// <summary>
        /// 分割数スイッチ 4分割B3タグ番号
        /// </summary>
        private const int STROKES_SWITCH_3B_TAGNO = 13;

        /// <summary>
        /// 分割数スイッチ PIP×2,304+3分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_7_TAGNO = 14;

        /// <summary>
        /// 分割数スイッチ PIP×1,9分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_10_TAGNO = 15;

        /// <summary>
        /// 分割数スイッチ PIP×1,312分割タグ番号
        /// </summary>
        private const int STROKES_SWITCH_13_TAGNO = 16;
        #endregion

        #region 分割モード begin
        /// <summary>
        /// 分割数 1
        /// </summary>
        private const int ONE_SCREEN = 1;

        /// <summary>
        /// 分割数 4
        /// </summary>
        private const int FOUR_SCREEN = 4;

        /// <summary>
        /// 分割数 6
        /// </summary>
        private const int SIX_SCREEN = 6;

        /// <summary>
        /// 分割数 9
        /// </summary>
        private const int NINE_SCREEN = 9;

        /// <summary>
        /// 分割数 16
        /// </summary>
        private const int SIXTEEN_SCREEN = 16;

        /// <summary>
        /// 分割数 25
        /// </summary>
        private const int TWENTYFIVE_SCREEN = 25;

        /// <summary>
        /// 分割数 36
        /// </summary>
        private const int THRTYSIX_SCREEN = 36;

        /// <summary>
        /// 分割数 49
        /// </summary>
        private const int FORTYNINE_SCREEN = 49;

        /// <summary>
        /// 分割数 64
        /// </summary>
        private const int SIXTY_FOUR_SCREEN = 64;

        /// <summary>
        /// 分割数 3
        /// </summary>
        private const int THREE_SCREEN = 3;

        /// <summary>
        /// 分割数 3A
        /// </summary>
        private const int THREE_A_SCREEN = 301;

        /// <summary>
        /// 分割数 3B
        /// </summary>
        private const int THREE_B_SCREEN = 302;

        /// <summary>
        /// 分割数 7
        /// </summary>
        private const int SEVEN_SCREEN = 7;

        /// <summary>
        /// 分割数 10
        /// </summary>
        private const int TEN_SCREEN = 10;

        /// <summary>
        /// 分割数 13
        /// </summary>
        private const int THIRTEEN_SCREEN = 13;
        #endregion

        #region クロッピングモード begin
        /// <summary>
        /// 分割数 1
        /// </summary>
        private const int STROKES_SWITCH_FIVE_CROPPING_TAGNO = 1;

        /// <summary>
        /// 分割数 2
        /// </summary>
        private const int STROKES_SWITCH_ONE_CROPPING_TAGNO = 2;
        #endregion

        #region グループ、シーケンスの開始種別定義

        /// <summary>
        /// グループ開始
        /// </summary>
        private const int GROUP_START = 0;

        /// <summary>
        /// シーケンス開始
        /// </summary>
        private const int SEQUENCE_START = 1;
        #endregion

        #region アラーム

        /// <summary>
        /// アラーム情報更新周期
        /// </summary>
        private const int ALARM_UPDATE_TIMING = 30000;

        #endregion

        /// <summary>
        /// 最低不審者通知閾値
        /// </summary>
        private const float MIN_FACE_IMAGE_THRESHOLD = 0;
        /// <summary>
        /// 最高不審者通知閾値
        /// </summary>
        private const float MAX_FACE_IMAGE_THRESHOLD = 3;
        /// <summary>
        /// 初期不審者通知閾値
        /// </summary>
        private const float DEFAULT_FACE_IMAGE_THRESHOLD = 0;

        /// <summary>
        /// アラーム、異常ログ区分:その他
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";

        /// <summary>
        /// アラーム、異常ログ区分:制御監視
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// アラーム、異常ログ区分:ダウンロード
        /// </summary>
        private const string CATEGORY_TYPE_DOWNLOAD = "download";

        /// <summary>
        /// 共通ログ区分:再生
        /// </summary>
        private const string CATEGORY_TYPE_PLAY = "play";

        /// <summary>
        /// 共通ログ区分:アラームログ画面閲覧
        /// </summary>
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";

        /// <summary>
        /// 共通ログ区分:H/W異常ログ画面閲覧
        /// </summary>
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";

        /// <summary>
        /// 共通ログ区分:NW異常ログ画面閲覧
        /// </summary>
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";

        /// <summary>
        /// 共通ログ区分:アラームリセット
        /// </summary>
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";

        /// <summary>
        /// 共通ログ区分:手動録画
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";

        /// <summary>
        /// 共通ログ区分:印刷
        /// </summary>
        private const string CATEGORY_TYPE_PRINT = "print";

        /// <summary>
        /// 共通ログ区分:プリセット
        /// </summary>
        private const string CATEGORY_TYPE_PRESET = "preset";

        /// <summary>
        /// 共通ログ区分:音声操作
        /// </summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// 共通ログ区分:SDダウンロード
        /// </summary>
        private const string CATEGORY_TYPE_SD = "sdMemoryCardOperation";

        /// <summary>
        /// 共通ログ区分:顔フレーム
        /// </summary>
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";

        /// <summary>
        /// 共通ログ区分:マイク音声切替操作
        /// </summary>
        private const string CATEGORY_TYPE_EXTRACTIONAUDIO = "extractionAudio";

        /// <summary>
        /// 共通ログ区分:POSサーチ
        /// </summary>
        private const string CATEGORY_TYPE_POS = "posSearch";

        /// <summary>
        /// 共通ログ区分:PC集約手動
        /// </summary>
        private const string CATEGORY_TYPE_PC_MOR = "pcMor";

        /// <summary>
        /// 共通ログ区分:特定人物検索
        /// </summary>
        private const string CATEGORY_TYPE_KNOWWHO = "particularPersonSearch";

        //-------------------------------- ディスパッチ begin -------------------------------


        /// <summary>
        /// 機器ツリー更新通知
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>
        /// カメラ情報更新通知
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>
        /// カメラグループ更新通知
        /// </summary>
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";

        /// <summary>
        /// シーケンスリスト変更通知
        /// </summary>
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";

        /// <summary>
        /// ステータス変更通知
        /// </summary>
        private const string COMMAND_TYPE_STATUS = "Status";

        //-------------------------------- ディスパッチ end -------------------------------

        /// <summary>
        /// アラームログ更新通知(1件)
        /// </summary>
        private const string COMMAND_TYPE_ALARMLOG = "AlarmLog";

        /// <summary>
        /// H/W異常ログ更新通知(1件)
        /// </summary>
        private const string COMMAND_TYPE_HARDWAREERRORLOG = "HardwareErrorLog";

        /// <summary>
        /// NW異常ログ更新通知(1件)
        /// </summary>
        private const string COMMAND_TYPE_NETWORKERRORLOG = "NetworkErrorLog";

        /// <summary>
        /// ログ追加通知
        /// </summary>
        private const string COMMAND_TYPE_ADDLOGINFO = "AddLogInfo";

        /// <summary>
        /// 手動録画ログ追加通知
        /// </summary>
        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";

        /// <summary>
        /// 状態通知用(ダウンロード状態宣言)
        /// </summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";

        /// <summary>
        /// ポータル監視モードの状態宣言用
        /// </summary>
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";

        /// <summary>
        /// 操作画面状態宣言(操作権獲得送信、ライブ一面起動終了送信)
        /// </summary>
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        /// <summary>
        /// 開始日時
        /// </summary>
        private const string FROM_DATETIME_RANGE = "2005/01/01";

        /// <summary>
        /// 終了日時
        /// </summary>
        private const string TO_DATETIME_RANGE = "2034/12/31";

        /// <summary>
        /// ソート用日時書式
        /// </summary>
        private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";

        /// <summary>
        /// AM
        /// </summary>
        private const string AM = "AM";

        /// <summary>
        /// PM
        /// </summary>
        private const string PM = "PM";

        /// <summary>
        /// 日付の区切り文字
        /// </summary>
        private const string DATE_SEPARATOR = "/";

        /// <summary>
        /// 時刻の区切り文字
        /// </summary>
        private const string TIME_SEPARATOR = ":";

        /// <summary>
        /// 補助など1
        /// </summary>
        private const int FIRST_AUX = 1;

        /// <summary>
        /// 補助など2
        /// </summary>
        private const int SECOND_AUX = 2;

        /// <summary>
        /// 再生
        /// </summary>
        private const string COMMANDNAME_PLAY = "Play";

        /// <summary>
        /// アラーム音再生・停止指定用
        /// </summary>
        private const int ALARM_SOUND = 0;
        /// <summary>
        /// 故障音再生・停止指定用
        /// </summary>
        private const int TROUBLE_SOUND = 1;

        /// <summary>
        /// 音量：下
        /// </summary>
        private const int VOLUME_DOWN = 8;

        /// <summary>
        /// 音量：通常
        /// </summary>
        private const int VOLUME_NORMAL = 9;

        /// <summary>
        /// 音量：上
        /// </summary>
        private const int VOLUME_UP = 10;

        /// <summary>
        /// サウンド設定
        /// </summary>
        private const string SOUND_ON = "picSound";

        /// <summary>
        /// サウンドミュート設定
        /// </summary>
        private const string SOUND_OFF = "picSoundMute";

        /// <summary>
        /// マイク設定
        /// </summary>
        private const string MIC_ON = "picMic";

        /// <summary>
        /// マイクミュート設定
        /// </summary>
        private const string MIC_OFF = "picMicMute";

        #region 追加_映像補完機能
        /// <summary>
        /// 選択枠線の線幅
        /// </summary>
        private const int SELECTLINE_WIDTH = 2;
        /// <summary>
        /// 外枠の線幅
        /// </summary>
        private const int OUTLINE_WIDTH = 2;
        /// <summary>
        /// セル間隔横
        /// </summary>
        private const int CELL_INTERVAL_X = 2;
        /// <summary>
        /// セル間隔縦
        /// </summary>
        private const int CELL_INTERVAL_Y = 2;
        /// <summary>
        /// 調整エリア余白位置：上
        /// </summary>
        private const int ADJUSTMENT_AREABLANK_TOP = 0;
        /// <summary>
        /// 調整エリア余白位置：左
        /// </summary>
        private const int ADJUSTMENT_AREABLANK_LEFT = 0;
        /// <summary>
        /// 調整エリア余白位置：右
        /// </summary>
        private const int ADJUSTMENT_AREABLANK_RIGHT = 0;
        /// <summary>
        /// 調整エリア余白位置：下
        /// </summary>
        private const int ADJUSTMENT_AREABLANK_BOTTOM = 0;
        #endregion

        #region クローン起動、二重起動防止関連定義
        /// <summary>
        /// AccessRightパラメタ定義用５１２バイト
        /// </summary>
        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;

        /// <summary>
        /// AccessRightパラメタ定義用１バイト
        /// </summary>
        private const uint SECTION_QUERY = 0x0001;

        /// <summary>
        /// AccessRightパラメタ定義用２バイト
        /// </summary>
        private const uint SECTION_MAP_WRITE = 0x0002;

        /// <summary>
        /// AccessRightパラメタ定義用４バイト
        /// </summary>
        private const uint SECTION_MAP_READ = 0x0004;

        /// <summary>
        /// AccessRightパラメタ定義用８バイト
        /// </summary>
        private const uint SECTION_MAP_EXECUTE = 0x0008;

        /// <summary>
        /// AccessRightパラメタ定義用１６バイト
        /// </summary>
        private const uint SECTION_EXTEND_SIZE = 0x0010;

        /// <summary>
        /// AccessRightパラメタ定義（５１２＋１＋２＋４＋８＋１６バイト）
        /// </summary>
        private const uint SECTION_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | SECTION_QUERY |
                                     SECTION_MAP_WRITE | SECTION_MAP_READ | SECTION_MAP_EXECUTE |
                                     SECTION_EXTEND_SIZE;

        /// <summary>
        /// 擬似ハンドル（書込み可）
        /// </summary>
        private const uint PAGE_READWRITE = 0x04;

        /// <summary>
        /// エラー定義：オブジェクト既存エラー
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        #endregion

        #region 排他・切断発生時定期処理

        /// <summary>
        /// NWエラー停止
        /// </summary>
        private const int EXCLUSION_NET_ERR_STOP = 1;

        /// <summary>
        /// NWエラー再開
        /// </summary>
        private const int EXCLUSION_NET_ERR_RESTART = 2;
        #endregion

        #region 切断検出機能の定義

        /// <summary>
        /// 切断検出機能の切断データ更新なし
        /// </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;

        /// <summary>
        /// 切断検出機能の切断データ更新待ち状態
        /// </summary>
        private const int EQUIPMENT_ID_WAIT_PROC = 1;

        #endregion

        /// <summary>
        /// Sleepの間隔
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        /// <summary>
        /// 自動グループ用 画面数
        /// </summary>
        private const int AUTOGROUP_SCREEN_CNT = 16;

        #region ビットマップ

        /// <summary>
        /// リソースアイコンファイルパス
        /// </summary>
        private const string RESOURCE_ICON_PASS = "/asm200ope;component/Resources/";

        /// <summary>
        /// ビットマップファイル
        /// </summary>
        private const string BMP = ".bmp";

        /// <summary>
        /// PNGファイル
        /// </summary>
        private const string PNG = ".png";

        #endregion

        #region 自動再起動定数

        /// <summary>
        /// 自動再起動範囲Min
        /// </summary>
        private const int AUTOREBOOT_RANGE_MIN = 0;

        /// <summary>
        /// 自動再起動範囲Max
        /// </summary>
        private const int AUTOREBOOT_RANGE_MAX = 1440;

        /// <summary>
        /// 自動再起動タイマー
        /// </summary>
        private const int AUTOREBOOT_TIMER_INTERVAL = 1000;

        /// <summary>
        /// 自動再起動遅延時間Min
        /// </summary>
        private const int AUTOREBOOT_DELAYTIME_MIN = 30;

        /// <summary>
        /// 自動再起動遅延時間Max
        /// </summary>
        private const int AUTOREBOOT_DELAYTIME_MAX = 300;

        /// <summary>
        /// 自動再起動モード
        /// </summary>
        private const int AUTOREBOOT_MODE_EVERYDAY = 1;    // 毎日

        /// <summary>
        /// Auto-reboot mode codes run 1, 2, 3, starting with AUTOREBOOT_MODE_EVERYDAY above. A
        /// stored mode of 0 or of 4 and up matches none of the three constants, so any switch over
        /// them has to handle such a value in its own default branch.
        /// </summary>
        private const int AUTOREBOOT_MODE_WEEKLY = 2;      // 毎週

        /// <summary>
        /// Highest of the three auto-reboot mode codes; no constant above 3 exists, so a larger
        /// value cannot be told apart from a corrupt one by these constants alone.
        /// </summary>
        private const int AUTOREBOOT_MODE_MONTHLY = 3;      // 毎月

        #endregion

        /// <summary>
        /// 通常の送信。送り先プロセスのメッセージ キューにいっぱいメッセージが
        /// ある場合、送信側スレッドは送り先プロセスがメッセージ キューからメッセージを引き取るまで blocking
        /// </summary>
        private const int SMTO_NORMAL = 0x0;

        /// <summary>
        ///  送り先プロセスがメッセージを処理するまで blocking
        /// </summary>
        private const int SMTO_BLOCK = 0x1;

        /// <summary>
        /// 送り先プロセスが hung 状態と認識される場合メッセージを送信しないですぐに返る
        /// します。SMTO_NOTIMEOUTIFNOTHUNG フラグを組み合わせて使用することもできます。
        /// </summary>
        private const int SMTO_ABORTIFHUNG = 0x2;

        /// <summary>
        /// 送り先プロセスがハングしていなければ、uTimeout で指定した時間がたってもウィン
        /// ドウ関数は返りません。送り先プロセスがビジー状態で、応答がないか、あるいは
        /// メッセージを処理していない場合、タイムアウト期限が切れるか、あるいは送り先プ
        /// ロセスが応答するまでは、ウィンドウ関数はおそらく返らないでしょう。このフラ
        /// グを設定しないで、uTimeout を使用しないと、送り先プロセスがハング状態でない
        /// 限り、この関数は返りません。SMTO_ABORTIFHUNG フラグを組み合わせて使用できます。
        /// </summary>
        private const int SMTO_NOTIMEOUTIFNOTHUNG = 0x8;

        #endregion 非公開定数

        #region 送受信用メッセージ定数定義

        /// <summary>
        /// SendMessage用メッセージのタイムアウト定義
        /// </summary>
        public const int SEND_MESSAGE_TIMEOUT_TICK = 2 * 60 * 1000;

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー begin -------------------------------

        /// <summary>
        /// ウィンドウズ定義
        /// </summary>
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// アラーム通知ライブメッセージ(1027→1)
        /// </summary>
        public const int WMP_ALARM_LIVE = 1;

        /// <summary>
        /// カメラ選択(2→2)
        /// </summary>
        public const int WMP_CAM_SELECT_0 = 2;

        /// <summary>
        /// カメラ選択(3→3)
        /// </summary>
        public const int WMP_CAM_SELECT_1 = 3;

        /// <summary>
        /// カメラ選択(71→71)
        /// </summary>
        public const int WMP_CAM_SELECT_2 = 71;

        /// <summary>
        /// カメラ選択(80→80)
        /// </summary>
        public const int WMP_CAM_SELECT_3 = 80;

        /// <summary>
        /// カメラ選択(81→81)
        /// </summary>
        public const int WMP_CAM_SELECT_4 = 81;

        /// <summary>
        /// カメラ選択(82→82)
        /// </summary>
        public const int WMP_CAM_SELECT_5 = 82;

        /// <summary>
        /// 画像情報受信(1031→4)
        /// </summary>
        public const int WMP_IMAGE_INFO_GET = 4;

        /// <summary>
        /// 画像情報送信(1032→5)
        /// </summary>
        public const int WMP_IMAGE_INFO_SET = 5;

        /// <summary>
        /// ズーム(=1033)以外。カメラ制御(6～41→(6～)22)
        /// (1033→6)
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_MINUS = 6;

        /// <summary>
        /// パン・チルト(5→パン・チルト制御値)を除く。カメラ制御(6～41→(6～)22)
        /// (1034→7)
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_PLUS = 7;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1035→8)
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_END = 8;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1036→9)
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_RESET = 9;

        /// <summary>
        /// パン・チルト(5→パン・チルト制御値)を除く。カメラ制御(6～41→(6～)22)
        /// (1037→10)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_AUTO = 10;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1038→11)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_NEAR = 11;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1039→12)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_FAR = 12;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1040→13)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_END = 13;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1041→14)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_TRACK = 14;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1042→15)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_START = 15;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1043→16)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PRESET_SEQ = 16;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1044→17)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_SORT = 17;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1045→18)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL = 18;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1046→19)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL2 = 19;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1047→20)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL3 = 20;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1048→21)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL4 = 21;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1049→22)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_END = 22;

        /// <summary>
        /// パン・チルト(5→パン・チルト制御値)を除く。カメラ制御(6～41→(6～)22)
        /// (1050→23)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_DOWN = 23;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1051→24)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_NORMAL = 24;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1052→25)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_UP = 25;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1053→26)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_END = 26;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1054→27)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET = 27;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1055→28)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET_SAVE = 28;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1056→29)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUX_OPEN = 29;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1057→30)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUX_CLOSE = 30;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1058→31)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_UP = 31;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1059→32)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RUP = 32;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1060→33)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RIGHT = 33;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1061→34)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RDOWN = 34;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1062→35)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_DOWN = 35;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1063→36)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LDOWN = 36;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1064→37)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LEFT = 37;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1065→38)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LUP = 38;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1066→39)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_XY = 39;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1067→40)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_PAD_END = 40;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1068→41)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_END = 41;

        /// <summary>
        /// 上記以外。カメラ制御(6～41→(6～)22)
        /// (1069→56)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS = 56;

        /// <summary>
        /// 再生するデータを検索し、通知する処理
        /// 再生（簡易再生、サーチ)より呼び出す対象を検索しイベントステートを更新する
        /// (1070→42)
        /// </summary>
        public const int WMP_PLAY_SEARCH_DATA = 42;

        /// <summary>
        /// 画像判定
        /// 画像判定情報データ要求を送信する(画像判定クラス)。
        /// (1071→43)
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_IMAEG = 43;

        /// <summary>
        /// カメラテキストを取得する。
        /// (1072→44)
        /// </summary>
        public const int WMP_MAIN_C_GET_CAMERA_TEXT = 44;

        /// <summary>
        /// カメラテキストを設定する。
        /// (1073→45)
        /// </summary>
        public const int WMP_MAIN_P_SET_CAMERA_TEXT = 45;

        /// <summary>
        /// 再生処理
        /// 対象のカメラを再生する処理
        /// (1074→46)
        /// </summary>
        public const int WMP_MAIN_P_SEARCH_PLAY = 46;

        /// <summary>
        /// 簡易再生
        /// (1075→47)
        /// </summary>
        public const int WMP_MAIN_P_EASY_SEARCH_PLAY = 47;

        /// <summary>
        /// カメラ日付取得
        /// (1076→48)
        /// </summary>
        public const int WMP_MAIN_C_GET_CAM_DATE_TIME = 48;

        /// <summary>
        /// 再生指標を更新する。
        /// (1077→49)
        /// </summary>
        public const int WMP_MAIN_C_GET_PLAYTIME = 49;

        /// <summary>
        /// ０に(クリア状態)にする。
        /// </summary>
        public const int WMP_MAIN_P_SET_PLAYTIME = 50;

        /// <summary>
        /// 複数再生処理
        /// (1078→51)
        /// </summary>
        public const int WMP_MAIN_P_PLAY_MULTI = 51;

        /// <summary>
        /// エリア停止処理
        /// (1079→52)
        /// </summary>
        public const int WMP_MAIN_P_STOP_AREA = 52;

        /// <summary>
        /// PTZ開始イベントメッセージ
        /// (1080→53)
        /// </summary>
        public const int WMP_MAIN_P_CONTROLLER_PT_START = 53;

        /// <summary>
        /// PTZ終了イベントメッセージ
        /// (1081→54)
        /// </summary>
        public const int WMP_MAIN_P_CONTROLLER_PT_END = 54;

        /// <summary>
        /// ダイレクト再生
        /// (1108→55)
        /// </summary>
        public const int WMP_MAIN_P_DIRECT_FIRST_PLAY = 55;

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー end -------------------------------

        //-------------------------------- NW異常・H/W異常監視パネル begin -------------------------------

        /// <summary>
        /// (1081→61)
        /// </summary>
        public const int WMP_MONI_C_NETWORK_ERR_EVENT = 61;

        /// <summary>
        /// (1082→62)
        /// </summary>
        public const int WMP_MONI_C_HARDWARE_ERR_EVENT = 62;

        /// <summary>
        /// (1083→63)
        /// </summary>
        public const int WMP_MONI_C_FULL_NETWORK_ERR_EVENT = 63;

        /// <summary>
        /// (1084→64)
        /// </summary>
        public const int WMP_MONI_C_FULL_HARDWARE_ERR_EVENT = 64;

        //-------------------------------- NW異常・H/W異常監視パネル end -------------------------------

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー(続き) begin -------------------------------

        /// <summary>
        /// ホットスポットからのアラーム(67)
        /// </summary>
        public const int WMP_GET_CAM_STATUS = 67;

        /// <summary>
        /// ホットスポットからのアラーム(68)
        /// </summary>
        public const int WMP_GET_STATUS = 68;


        /// <summary>
        /// 1画面時の退避領域の描画に用いる。
        /// (1098→73)
        /// </summary>
        public const int WMP_MAIN_P_AREA_SELECT = 73;

        /// <summary>
        /// AsLiveFullへ領域（スクロール表示している場合の表示開始画
        /// 面位置）を送信。領域情報で分割数、スクロール位置を取得する。
        /// </summary>
        public const int WMP_FULL_P_AREA_SELECT = 74;

        /// <summary>
        /// (1099→75)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_BACK_FORCUS = 75;

        /// <summary>
        /// スーパーダイナミック設定が有効の場合、送信
        /// </summary>
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_ON = 76;

        /// <summary>
        /// スーパーダイナミック設定が無効の場合、送信
        /// </summary>
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_OFF = 77;

        /// <summary>
        /// 画像補正ON
        /// </summary>
        public const int WMP_MAIN_P_CAM_COMPENSATION_ON = 78;

        /// <summary>
        /// 画像補正OFF
        /// </summary>
        public const int WMP_MAIN_P_CAM_COMPENSATION_OFF = 79;

        /// <summary>
        /// プライバシーモードON
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_ON = 83;

        /// <summary>
        /// プライバシーモードOFF
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_OFF = 84;

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー(続き) end -------------------------------

        #region 録画

        /// <summary>
        /// エッジ（SD）録画データ退避
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING = 90;

        #region エッジ（SD）録画制御
        /// <summary>
        /// エッジ（SD）録画制御
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_CONTROL = WMP_MAIN_P_EDGE_RECORDING + 1;

        /// <summary>
        /// 録画開始
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_START = WMP_MAIN_P_EDGE_RECORDING + 2;

        /// <summary>
        /// 録画停止
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_STOP = WMP_MAIN_P_EDGE_RECORDING + 3;
        #endregion エッジ（SD）録画制御
        #endregion

        /// <summary>
        /// 映像補完
        /// </summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT = 100;

        /// <summary>
        /// 映像補完全クリア要求
        /// </summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR = WMP_MAIN_P_VISIBILITY_ENHANCEMENT + 1;

        /// <summary>
        /// 領域毎映像補完ステータス要求
        /// </summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA = WMP_MAIN_P_VISIBILITY_ENHANCEMENT + 2;

        /// <summary>
        /// 領域毎映像補完クリア要求
        /// </summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA = WMP_MAIN_P_VISIBILITY_ENHANCEMENT + 3;

        /// <summary>
        /// 画像送信開始
        /// </summary>
        public const int WMP_MAIN_P_START_IMAGE_SEND = WMP_MAIN_P_VISIBILITY_ENHANCEMENT + 4;

        /// <summary>
        /// 画像送信停止
        /// </summary>
        public const int WMP_MAIN_P_STOP_IMAGE_SEND = WMP_MAIN_P_VISIBILITY_ENHANCEMENT + 5;

        /// <summary>
        /// 領域映像補完の設定内容テキスト通知を送信する。
        /// </summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT = WMP_MAIN_P_VISIBILITY_ENHANCEMENT + 6;

        /// <summary>
        /// ステータス情報初期化(1104→108)
        /// </summary>
        public const int WMP_MAIN_P_STATUS_INITIALIZE = 108;

        /// <summary>
        /// 同一の装置に対してPresetを連続で当てた場合のパフォーマンス改善を図るため
        /// 外部制御PCから制御する場合、かつ第1音声出力側Camere
        /// </summary>
        public const int WMP_MAIN_P_PRESET_LINKAGE = 110;

        /// <summary>
        /// マイク音声切替操作
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_MODE = 120;

        /// <summary>
        /// 音声抽出　第1音声出力側Cameraを指定した場合の動作
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1 = 121;

        /// <summary>
        /// 音声抽出　第2音声出力側Cameraを指定した場合の動作
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2 = 122;

        /// <summary>
        /// 音声抽出機能を一旦解除
        /// </summary>
        public const int WMP_MAIN_P_VOICE_CLEAR = 123;

        /// <summary>
        /// 音声抽出起動確認
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START = 124;


        /// <summary>
        /// 音声抽出設定更新
        /// </summary>
        public const int WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO = 126;

        /// <summary>
        /// 音声抽出登録エリア変更
        /// </summary>
        public const int WMP_MAIN_P_REGIST_EXTARACTION_AUDIO = 127;

        /// <summary>
        /// 音声抽出選択エリア確認
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK = 128;

        /// <summary>
        /// ノイズリダクション
        /// </summary>
        public const int WMP_MAIN_P_NOISE_REDUCTION = 129;

        /// <summary>
        /// 制御対象切替
        /// </summary>
        public const int WMP_MAIN_P_CHANGE_SELECT_AREA = 130;

        /// <summary>
        /// マイク音量
        /// </summary>
        public const int WMP_MAIN_P_MIC_VOLUME = 131;

        /// <summary>
        /// 魚眼モードクリア
        /// </summary>
        public const int WMP_MAIN_P_CLEAR_FISHEYE_DECODE_MODE = 135;

        /// <summary>
        /// 共有メモリのStream切れ通知
        /// </summary>
        public const int WMP_MONI_C_SD_STREAM_ERR = 136;

        /// <summary>
        /// 共有メモリのStream切れ通知(フル表示)
        /// </summary>
        public const int WMP_MONI_C_FULL_SD_STREAM_ERR = 137;

        #region クロッピングモード begin

        /// <summary>
        /// クロッピング領域設定
        /// </summary>
        public const int WMP_MAIN_P_CROPPING_AREA = 138;

        /// <summary>
        /// クロッピングモード起動確認
        /// </summary>
        public const int WMP_MAIN_P_CROPPING_MODE_CHECK = 139;

        /// <summary>
        /// クロッピング枠表示
        /// </summary>
        public const int WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE = 140;
        #endregion

        #region PCMORモード begin
        /// <summary>
        ///  PCMORモード起動確認
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_CROPPING_MODE = 141;

        #endregion

        /// <summary>
        /// 選択カメラ情報送信
        /// </summary>
        public const int WMP_MAIN_P_SET_SELECT_CAMERA_ID = 150;

        /// <summary>
        /// ライブ画像送出型ビットレート制御に関するパラメータの変更
        /// </summary>
        public const int WMP_MAIN_P_CAM_SET_COMPENSATION_VALUE = 151;

        /// <summary>
        /// PCMORモード中の映像の停止、再生コントロールを行うためのフラグ設定
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_FLAG = 152;

        /// <summary>
        /// 枠選択操作ツールチップを表示するかを判定する
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_MENU_CHECK = 153;

        /// <summary>
        /// RECORDING LEDやボタンについて表示を切替えるために
        /// ASLiveFullにPC集約モードかを判定する
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_PC_MOR_MODE = 154;

        /// <summary>
        /// PCMORが使われているかどうか
        /// PCMORモードが有効かどうかを他のスレッドのASLiveChildから問い合わせる
        /// </summary>
        public const int WMP_MAIN_P_CHECK_PC_MOR_USE = 155;

        /// <summary>
        /// RECORDING LEDやボタンについて表示を切替えるために
        /// ASLiveFullにPC集約モードかを判定する
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_ONE_AREA_PC_MOR_MODE = 156;

        /// <summary>
        /// PCMOR場所を表示する
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_DISPLAY_TITLE = 157;

        /// <summary>
        /// 歪み補正判定を返す
        /// </summary>
        public const int WMP_MAIN_P_GET_DISTORTION_CORRECTION_ENABLE = 158;

        /// <summary>
        /// 歪み補正で学習中を返す
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION = 159;

        /// <summary>
        ///  ワイパーON
        /// </summary>
        public const int WMP_MAIN_P_WIPER_ON = 160;

        /// <summary>
        ///  ワイパーOFF
        /// </summary>
        public const int WMP_MAIN_P_WIPER_OFF = 161;

        /// <summary>
        ///   プリセット削除
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET_DELETE = WMP_MAIN_P_WIPER_OFF + 1;

        #endregion 送受信用メッセージ定数定義

        #region Windows メッセージ定数定義

        /// <summary>
        /// Windowsメッセージ
        /// </summary>
        public const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Windowsメッセージ
        /// </summary>
        public const int WM_USER = 0x0400;

        /// <summary>
        /// Windowsメッセージ
        /// </summary>
        /// 他制御画面などから監視へ
        public const int WM_USER_LIVE_CHILD = WM_USER + 0x300;

        //-------------------------------- 画像エリア管理ユーザコントロール→ライブ再生 提示画面な begin -------------------------------

        /// <summary>
        /// Windowsメッセージ
        /// </summary>
        /// 画像エリア管理ユーザコントロールからライブ再生へ
        public const int WM_USER_LIVE_PARENT = WM_USER + 0x400;

        /// <summary>
        /// ダウンロード(1828)
        /// </summary>
        public const int WM_MAIN_C_DOWNLOAD = 1828;

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー begin -------------------------------

        #region メッセージ送受信用定義
        /// <summary>
        ///  (1839)、クロス追加
        /// </summary>
        public const int WM_MAIN_C_AREA_SELECT = 1839;

        /// <summary>
        /// POS選択(1842)、クロス追加
        /// </summary>
        public const int WM_MAIN_C_SELECT_POS = 1842;

        /// <summary>
        /// カメラプリセット(save)(1843)
        /// </summary>
        public const int WM_MAIN_C_CAM_PRESET_SAVE = 1843;

        /// <summary>
        /// 画像判定(1844)
        /// </summary>
        public const int WM_MAIN_C_JUDGE_IMAEG = 1844;

        /// <summary>
        /// エリアクリア決定(1846)
        /// </summary>
        public const int WM_MAIN_C_AREA_CLEAR = 1846;

        /// <summary>
        /// ダウンロードフラグON(1849)
        /// </summary>
        public const int WM_MAIN_C_FLG_DOWNLOAD = 1849;
        #endregion

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー(続き) begin -------------------------------

        #region メッセージ送受信用定義

        /// <summary>
        /// マイクグレー設定(1863)
        /// </summary>
        public const int WM_MAIN_C_MIC_GRAY_STATE = 1863;

        /// <summary>
        /// マイク設定(1864)
        /// </summary>
        public const int WM_MAIN_C_MIC_STATE = 1864;

        /// <summary>
        /// マイクミュート設定(1865)
        /// </summary>
        public const int WM_MAIN_C_MIC_MUTE_STATE = 1865;

        /// <summary>
        ///　サウンドグレー設定(1866)
        /// </summary>
        public const int WM_MAIN_C_SOUND_GRAY_STATE = 1866;

        /// <summary>
        /// サウンド設定(1867)
        /// </summary>
        public const int WM_MAIN_C_SOUND_STATE = 1867;

        /// <summary>
        /// サウンドミュート設定(1868)
        /// </summary>
        public const int WM_MAIN_C_SOUND_MUTE_STATE = 1868;

        /// <summary>
        /// 機能縮小(管理者以外パターン)での音声の有効無効判定(1869)
        /// </summary>
        public const int WM_MAIN_C_AUDIO_MODE = 1869;

        /// <summary>
        /// 音量設定(1871)
        /// </summary>
        public const int WM_MAIN_C_SET_VOLUME2317 = 1871;

        /// <summary>
        /// 状態変化通知(1872)
        /// </summary>
        public const int WM_MAIN_C_SET_STATE_IMG = 1872;

        /// <summary>
        /// ステップ変化通知(1873)
        /// </summary>
        public const int WM_MAIN_C_SET_STEP_IMG = 1873;

        /// <summary>
        /// 複製実行中通知(1874)
        /// </summary>
        public const int WM_MAIN_C_SET_COPY_IMG = 1874;

        /// <summary>
        /// 削除実行中通知(1875)
        /// </summary>
        public const int WM_MAIN_C_SET_DEL_IMG = 1875;

        /// <summary>
        /// 録画テスト中通知(1876)
        /// </summary>
        public const int WM_MAIN_C_SET_REC_IMG = 1876;

        /// <summary>
        /// アラーム状態通知(1877)
        /// </summary>
        public const int WM_MAIN_C_SET_ALARM_IMG = 1877;

        /// <summary>
        /// 故障状態通知(1878)
        /// </summary>
        public const int WM_MAIN_C_SET_ERR_IMG = 1878;

        /// <summary>
        /// SDバックアップ状態通知(1879)
        /// </summary>
        public const int WM_MAIN_C_SET_SD_BKUP_IMG = 1879;

        /// <summary>
        /// 緊急録開始中通知(1880)
        /// </summary>
        public const int WM_MAIN_C_SET_EMR_REC = 1880;

        /// <summary>
        /// バッファリング状態通知(1894)
        /// </summary>
        public const int WM_MAIN_C_SET_BUFF_IMG = 1894;

        /// <summary>
        /// SD Backup状態(1881)
        /// </summary>
        public const int WM_MAIN_C_SD_BUCKUP_STATE = 1881;

        /// <summary>
        /// アラーム状態(1882)
        /// </summary>
        public const int WM_MAIN_C_ALARM_STATE = 1882;

        /// <summary>
        /// エラー状態(1883)
        /// </summary>
        public const int WM_MAIN_C_ERROR_STATE = 1883;

        /// <summary>
        /// DL状態(1884)
        /// </summary>
        public const int WM_MAIN_C_DOWNLOAD_STATE = 1884;

        /// <summary>
        /// データ有無(1885)
        /// </summary>
        public const int WM_MAIN_C_SD_DATA_STATE = 1885;

        /// <summary>
        /// POP UPイベント(1886)
        /// </summary>
        public const int WM_MAIN_C_POPUP = 1886;

        /// <summary>
        /// 設定カメラ登録有無(1887)
        /// </summary>
        public const int WM_MAIN_C_FORCUS_CAM_EXIST = 1887;

        /// <summary>
        /// 登録チェック(1888)
        /// </summary>
        public const int WM_MAIN_C_FORCUS_CAM_EXIST_CHK = 1888;

        /// <summary>
        /// フォーカス有無(1889)
        /// </summary>
        public const int WM_MAIN_C_FORM_ENABLE_SET = 1889;

        /// <summary>
        /// メニュー閉じる(1891)
        /// </summary>
        public const int WM_MAIN_C_MENU_CLOSE = 1891;

        /// <summary>
        /// 終了(1892)
        /// </summary>
        public const int WM_MAIN_C_EXIT = 1892;

        /// <summary>
        /// 録画状態(1893)
        /// </summary>
        public const int WM_MAIN_C_REC_STATE = 1893;

        /// <summary>
        /// 状態切換わり(1895)
        /// </summary>
        public const int WM_MAIN_C_STATE_CHANGE = 1895;

        /// <summary>
        /// オートモード(QUAD・カルテット・HEXA・ヘキサ・PIPMIX・PT・XY)ボタン押下時のメッセージ
        /// (1902)
        /// </summary>
        public const int WM_MAIN_C_AUTO_MODE_ERR = 1902;

        /// <summary>
        /// PAD操作メッセージ(1903)
        /// </summary>
        public const int WM_MAIN_C_FISHEYE_PAD_ERR = 1903;

        /// <summary>
        /// 再生状態確認(1904)
        /// </summary>
        public const int WM_MAIN_C_PLAY_STATUS = 1904;

        /// <summary>
        /// 画像取得状態判定(1905)
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CONTINUE = 1905;

        /// <summary>
        /// 顔トラッキング要求(1906)
        /// </summary>
        public const int WM_MAIN_C_FACE_TRACK_START = 1906;

        /// <summary>
        /// life死活通知(1909)
        /// </summary>
        public const int WM_MAIN_C_LIFE_CHECK = 1909;

        /// <summary>
        /// クロッピングモード開始(1912)
        /// </summary>
        public const int WM_MAIN_C_CROPPING_AREA_CLICK = 1912;

        /// <summary>
        /// (1913)
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CROPPING_MODE = 1913;

        #endregion

        //-------------------------------- ライブ再生 提示画面、メニューバー、ステータスバー(続き) end -------------------------------

        #region メッセージ送受信用定義

        /// <summary>
        /// PC集約モード通信方式変更
        /// </summary>
        public const int WM_MAIN_C_JUDGE_PC_MOR_MODE = 1914;

        /// <summary>
        /// HEXA　STROKESボタン押下ごとの通信方式変更
        /// </summary>
        public const int WM_MAIN_C_JUDGE_ONE_AREA_PC_MOR_MODE = 1915;

        /// <summary>
        /// 歪み補正判定を返す
        /// </summary>
        public const int WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE = 1916;

        /// <summary>
        /// 枠選択操作ツールチップの表示の仕組み
        /// メインタスクから枠選択状態を返す
        /// </summary>
        public const int WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE = 1917;

        /// <summary>
        /// プリセット登録完了
        /// </summary>
        public const int WM_MAIN_C_PRESET_REGIST_FINISH = 1918;

        /// <summary>
        /// フル表示ウインド終了処理(1853)
        /// クロス追加
        /// </summary>
        public const int WM_FULL_C_CLOSE = 1853;

        /// <summary>
        /// (1854) ,クロス追加
        /// </summary>
        public const int WM_FULL_C_AREA_SELECT = 1854;

        /// <summary>
        /// フル表示ウインド再開始処理(1855)
        /// </summary>
        public const int WM_FULL_C_STOP = 1855;

        /// <summary>
        /// 死活監視(1907)
        /// </summary>
        public const int WM_FULL_C_LIFE_CHECK = 1907;
        #endregion

        #region メッセージ送受信用定義

        /// <summary>
        /// 静止画保存(2079)
        /// </summary>
        public const int WM_MAIN_P_STILL_PICTURE = 2079;

        /// <summary>
        /// 印刷(2080)
        /// </summary>
        public const int WM_MAIN_P_PRINT = 2080;

        /// <summary>
        /// ダウンロード(2084)
        /// </summary>
        public const int WM_MAIN_P_DOWNLOAD = 2084;

        /// <summary>
        /// ロックオン(2133)
        /// </summary>
        public const int WM_MAIN_P_LOCKON = 2133;

        /// <summary>
        /// クリア(2085)
        /// </summary>
        public const int WM_MAIN_P_CLEAR = 2085;

        /// <summary>
        /// 音量UP(2086)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_UP = 2086;

        /// <summary>
        /// 音量ノーマル(2087)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_NORMAL = 2087;

        /// <summary>
        /// 音量DOWN(2088)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_DOWN = 2088;

        /// <summary>
        /// ブラウザ起動(2089)
        /// </summary>
        public const int WM_MAIN_P_START_BROWSER = 2089;

        /// <summary>
        /// アイコンリセット(2090)
        /// </summary>
        public const int WM_MAIN_P_RESET_ICON = 2090;

        /// <summary>
        /// グループ再生(2091)
        /// </summary>
        public const int WM_MAIN_P_GROUP_PLAY = 2091;

        /// <summary>
        /// グループ変更(2093)
        /// </summary>
        public const int WM_MAIN_P_GROUP_CHANGE = 2093;

        /// <summary>
        /// シーケンス変更(2094)
        /// </summary>
        public const int WM_MAIN_P_SEQUENCE_CHANGE = 2094;




        /// <summary>
        /// 画像情報(2096)
        /// </summary>
        public const int WM_MAIN_P_IMAGE_INFO_GET = 2096;

        /// <summary>
        /// ライブDB監視開始(2097)
        /// </summary>
        public const int WM_MAIN_P_START_LIVE = 2097;


        /// <summary>
        /// HDD操作(2099)
        /// </summary>
        public const int WM_MAIN_P_HDD_COMMAND = 2099;

        #endregion

        //-------------------------------- ライブ再生 機器情報取得子画面 begin -------------------------------

        #region 機器情報取得子画面用定義

        /// <summary>
        /// 最終位置
        /// </summary>
        public const int WMP_MAIN_P_HDD_PLAY_LAST = 1;

        /// <summary>
        /// 高速逆再生
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FAST_PLAY = 2;

        /// <summary>
        /// 送り戻し
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_SKIP = 3;

        /// <summary>
        /// 逆再生
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_PLAY = 4;

        /// <summary>
        /// 再生開始
        /// </summary>
        public const int WMP_MAIN_P_HDD_START_PLAY = 5;

        /// <summary>
        /// 送り
        /// </summary>
        public const int WMP_MAIN_P_HDD_SKIP = 6;

        /// <summary>
        /// 高速再生
        /// </summary>
        public const int WMP_MAIN_P_HDD_FAST_PLAY = 7;

        /// <summary>
        /// ジャンプ戻し
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_JUMP = 8;

        /// <summary>
        /// １フレーム戻し
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FRAME_PLAY = 9;

        /// <summary>
        /// 一時停止
        /// </summary>
        public const int WMP_MAIN_P_HDD_PAUSE = 10;

        /// <summary>
        /// 停止
        /// </summary>
        public const int WMP_MAIN_P_HDD_STOP_PLAY = 11;

        /// <summary>
        /// 1フレーム送り再生
        /// </summary>
        public const int WMP_MAIN_P_HDD_FRAME_PLAY = 12;

        /// <summary>
        /// ジャンプ送り
        /// </summary>
        public const int WMP_MAIN_P_HDD_JUMP = 13;

        /// <summary>
        /// 速度コントロール(速く)
        /// </summary>
        public const int WMP_MAIN_P_HDD_SPEED_UP = 14;

        /// <summary>
        /// 速度コントロール(遅く)
        /// </summary>
        public const int WMP_MAIN_P_HDD_SPEED_DOWN = 15;

        /// <summary>
        /// 録画開始
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_START = 16;

        /// <summary>
        /// 録画停止
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_STOP = 17;
        #endregion

        /// <summary>
        /// 顔出力制御→監視
        /// </summary>
        public const int WM_MAIN_P_JUDGE_IMAEG = 2100;

        /// <summary>
        /// カメラ名取得(2101)
        /// </summary>
        public const int WM_MAIN_P_GET_CAMERA_TEXT = 2101;

        /// <summary>
        /// 再生時音声制御(2104)
        /// </summary>
        public const int WM_MAIN_P_SET_VOLUME = 2104;

        /// <summary>
        /// ダウンロードフラグＯＦＦ(2105)
        /// </summary>
        public const int WM_MAIN_P_FLG_DOWNLOAD = 2105;

        /// <summary>
        /// カメラ時刻変更(2106)
        /// </summary>
        public const int WM_MAIN_P_CAM_DATE_CHANGE = 2106;

        /// <summary>
        /// カメラ時刻取得(2107)
        /// </summary>
        public const int WM_MAIN_P_GET_CAM_DATE_TIME = 2107;

        /// <summary>
        /// 音量初期レベル取得(2108)
        /// </summary>
        public const int WM_MAIN_P_SET_VOL_INIT = 2108;

        /// <summary>
        /// ミュート設定(2119)
        /// </summary>
        public const int WM_MAIN_P_SET_MUTE = 2119;


        /// <summary>
        /// アラームリセットトーグル(2121)
        /// </summary>
        public const int WM_MAIN_P_ALARM_RESET_SEL = 2121;

        /// <summary>
        /// 故障解除トーグル(2122)
        /// </summary>
        public const int WM_MAIN_P_ERROE_RESET_SEL = 2122;

        /// <summary>
        /// SD自動バックアップ(2123)
        /// </summary>
        public const int WM_MAIN_P_SD_BACKUP = 2123;

        /// <summary>
        /// 音声ON(2124)
        /// </summary>
        public const int WM_MAIN_P_SOUND_RECEIVE = 2124;

        /// <summary>
        /// 回線ON(2125)
        /// </summary>
        public const int WM_MAIN_P_SOUND_SEND = 2125;

        /// <summary>
        /// 回線再起動(2126)
        /// </summary>
        public const int WM_MAIN_P_DEL_AND_RESTART = 2126;

        /// <summary>
        /// 回線再起動NG(2127)
        /// </summary>
        public const int WM_MAIN_P_RESTART_NOGOOD = 2127;


        /// <summary>
        /// カメラ状態(2129)
        /// </summary>
        public const int WM_MAIN_P_GET_CAM_STATUS = 2129;

        /// <summary>
        /// 選択中カメラ(スピードダイヤル変更)(2130)
        /// </summary>
        public const int WM_MAIN_P_AREA_FORCUS = 2130;

        /// <summary>
        /// 顕著な動きフレーム表示チェック(2131)
        /// </summary>
        public const int WM_MAIN_P_AVMDFLAME_CHECK = 2131;

        /// <summary>
        /// 顕著な動軌跡表示チェック(2132)
        /// </summary>
        public const int WM_MAIN_P_AVMDTRACE_CHECK = 2132;

        /// <summary>
        /// OR 再開始(2136)
        /// </summary>
        public const int WM_MAIN_P_RESTART_ALL_AREA = 2136;

        /// <summary>
        /// 選択領域固定(2138)
        /// </summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST = 2138;

        /// <summary>
        /// 選択領域固定状態(2139)
        /// </summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST_CHK = 2139;

        /// <summary>
        /// 死活監視時間設定(2140)
        /// </summary>
        public const int WM_MAIN_P_HEALTH_CHECK_SET = 2140;

        /// <summary>
        /// 領域変更通知(2142)
        /// </summary>
        public const int WM_MAIN_P_AREA_CHANGE = 2142;

        /// <summary>
        /// 装置・回線・シーケンス排他のクリアを行う。(2143)
        /// </summary>
        public const int WM_MAIN_P_EQUIP_EXCLUSION_CLR = 2143;

        /// <summary>
        /// 静止画クリアを行う。(2144)
        /// </summary>
        public const int WM_MAIN_P_IMAGEAREA_CLEAR = 2144;

        /// <summary>
        /// 手動録画メッセージ(2145)
        /// </summary>
        public const int WM_MAIN_P_MANUAL_ALARM = 2145;

        /// <summary>
        /// 魚眼レジストリ読み込み(2149)
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_READ = 2149;

        /// <summary>
        /// 魚眼レジストリ書込み(2150)
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_WRITE = 2150;

        /// <summary>
        /// 魚眼コントロールの表示非表示(2151)
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_CONTROL_DISPLAY = 2151;

        /// <summary>
        /// 魚眼受信DATAを退避(2152)
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_RECEIVE_CHANGE = 2152;

        /// <summary>
        /// デコードスレッド用データ削除(2153)
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST = 2153;


        /// <summary>
        /// 画像取得状態判定(1899)
        /// </summary>
        public const int WM_MAIN_P_PLAY_CONTINUE = 1899;

        /// <summary>
        /// 画像取得状態判定(1900)
        /// </summary>
        public const int WM_MAIN_P_JUDGE_CONTINUE = 1900;

        /// <summary>
        /// 顔フレーム表示(2157)
        /// </summary>
        public const int WM_MAIN_P_FACEFLAME_CHECK = 2157;

        /// <summary>
        /// ASR500へのパン・チルト・閉眼メッセージ(2158)
        /// </summary>
        public const int WM_MAIN_P_ASR500_PANTILT_CLOSE = 2158;

        /// <summary>
        /// 通常モード確認
        /// </summary>
        public const int WM_MAIN_P_EVMODE_CHECK = 2159;

        /// <summary>
        /// 監視死活通知
        /// </summary>
        public const int WM_MAIN_P_LIFE_CHECK = 2162;

        /// <summary>
        /// エリアクリア
        /// </summary>
        public const int WM_MAIN_P_AREA_CLEAR = 2163;

        #endregion Windows メッセージ定数定義

        /// <summary>
        /// EvAPIに渡す日時パラメータの書式
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// クリック処理の多重実行防止用ミューテックス名
        /// </summary>
        public const string ON_CLICK_TIMER_MUTEX_NAME = "OnClickTimerMutex";

        #region 非公開フィールド
        /// <summary>
        /// IPレベル監視タイマー
        /// </summary>
        private System.Timers.Timer ipLifeCheckTimer;

        /// <summary>
        /// DDNS再起動回数
        /// </summary>
        private int ipRestartCount;

        /// <summary>
        /// DDNS初回再起動発生日時
        /// </summary>
        private DateTime firstRestartTime;

        /// <summary>
        /// クリックした座標
        /// </summary>
        private Point _clickPoint = new Point(0, 0);

        /// <summary>
        /// インスタンス格納用（MainFormオブジェクト）
        /// </summary>
        private static MainForm_4K _frmMainInstance = null;

        /// <summary>
        /// フォーム終了フラグ
        /// </summary>
        private bool _frmClosingFlg;

        /// <summary>
        /// 操作メイン画面の状態
        /// </summary>
        private FormWindowState _mainFormWindowState;

        /// <summary>
        /// ライブ監視パネル表示変数Height(パネルのサイズ変更時に参照して情報が取得できないので初期表示時に高さを格納しておく。)
        /// </summary>
        private int _panelOpenHeight;

        /// <summary>
        /// ライブ監視パネル縮小変数Height(パネルのサイズ変更時に参照して情報が取得できないので初期表示時に高さを格納しておく。)
        /// </summary>
        private int _panelCloseHeight;

        /// <summary>
        /// コントロールパネル表示変数Width(コントロールパネルの表示時の幅)
        /// </summary>
        private int _controlPanelOpenWidth;

        /// <summary>
        /// コントロールパネル縮小変数Width(コントロールパネルの縮小時の幅)
        /// </summary>
        private int _controlPanelCloseWidth;

        /// <summary>
        /// 操作パネル表示変数Height(パネルのサイズ変更時に参照して情報が取得できないので初期表示時に高さを格納しておく。)
        /// </summary>
        private int _operationPanelOpenHeight;

        /// <summary>
        /// 操作パネル縮小変数Height(パネルのサイズ変更時に参照して情報が取得できないので初期表示時に高さを格納しておく。)
        /// </summary>
        private int _operationPanelCloseHeight;

        /// <summary>
        /// 監視パネル起動状態
        /// </summary>
        private int _startMonitorStatus;

        /// <summary>
        /// グループ、シーケンス開始種別
        /// </summary>
        private int _startGroupSeq;

        /// <summary>
        /// シーケンス開始画面番号
        /// </summary>
        private int _startSequenceSeq;

        /// <summary>
        /// アラームポップアップメッセージ表示フラグ
        /// </summary>
        private bool _displayPopupAlarmMessageFlg = false;

        /// <summary>
        /// 故障ポップアップメッセージ表示フラグ
        /// </summary>
        private bool _displayPopupTroubleMessageFlg = false;

        /// <summary>
        /// ライセンス登録ポップアップメッセージ表示フラグ
        /// </summary>
        private bool _displayPopupLicenceRegistMessageFlg = false;

        /// <summary>
        /// アラームポップアップメッセージフォーム
        /// ※途中で表示を切り替えることは仕様的には許されていないのでGCに回収されるのを防ぐために変数を保持しておく変数を用意しておく
        /// </summary>
        private AlarmMessageForm_4K _alarmPopupMessageForm = null;

        /// <summary>
        /// 故障ポップアップメッセージフォーム
        /// ※途中で表示を切り替えることは仕様的には許されていないのでGCに回収されるのを防ぐために変数を保持しておく変数を用意しておく
        /// </summary>
        private AlarmMessageForm_4K _troublePopupMessageForm = null;

        /// <summary>
        /// ライセンス登録ポップアップメッセージフォーム
        /// ※途中で表示を切り替えることは仕様的には許されていないのでGCに回収されるのを防ぐために変数を保持しておく変数を用意しておく
        /// </summary>
        private AlarmMessageForm_4K _LicenceRegistPopupMessageForm = null;

        /// <summary>
        /// アラームポップアップメッセージフォーム
        /// ※途中で表示を切り替えることは仕様的には許されていないのでGCに回収されるのを防ぐために変数を保持しておく変数を用意しておく
        /// </summary>
        private AlarmImageForm _alarmImageForm = null;

        /// <summary>
        /// アラームポップアップメッセージフォーム表示カウント保存
        /// </summary>
        private int _alarmImageFormCount = 0;

        /// <summary>
        /// 警告メッセージフォーム
        /// ※途中で表示を切り替えることは仕様的には許されていないのでGCに回収されるのを防ぐために変数を保持しておく変数を用意しておく
        /// </summary>
        private MessageBoxForm _messageBoxForm = null;

        /// <summary>
        /// 警告メッセージを出した後のFormClose実行がMessageBox設定数分来るのを防ぐ為のフラグ
        /// </summary>
        private bool _messageBoxOutFlag = false;

        /// <summary>
        /// 表示しているアラームのIDを保持
        /// </summary>
        private string _alarmPopupMessageId;

        /// <summary>
        /// 表示している故障のIDを保持
        /// </summary>
        private string _troublePopupMessageId;

        /// <summary>
        /// 表示しているライセンス登録のIDを保持
        /// </summary>
        private string _licenceRegistPopupMessageId;

        /// <summary>
        /// アラーム発生日時
        /// </summary>
        private AsDateTime _alarmGenerationDate;

        /// <summary>
        /// 故障発生日時
        /// </summary>
        private AsDateTime _troubleGenerationDate;

        /// <summary>
        /// ライセンス登録発生日時
        /// </summary>
        private AsDateTime _licenceRegistGenerationDate;

        /// <summary>
        /// アラーム対象カメラ情報
        /// </summary>
        private CameraModel _alarmCameraInfo;

        /// <summary>
        /// フルスクリーン時にポップアップメッセージを表示する為のフラグ
        /// </summary>
        private bool _fullScreenPopupMessageFlg = false;

        /// <summary>
        /// アラーム、故障押下によるCloseFormの抑止フラグ
        /// </summary>
        private bool _ignoreCloseEvent;

        /// <summary>
        /// ポップアップの最前面化設定フラグ
        /// </summary>
        private bool _popupMsgTopState = false;

        /// <summary>
        /// ライセンス登録の表示時刻
        /// </summary>
        private DateTime _dispLicenceRegistMessageTime;

        /// <summary>
        /// ポップアップ定期表示時間（分）
        /// </summary>
        private int _dispLicenceRegistMessageInterval;

        /// <summary>
        /// 有効期限切れ発生時間
        /// </summary>
        private DateTime _expiredProcessingTime;

        /// <summary>
        /// 有効期限切れ状態
        /// </summary>
        private bool _expiredStateForFullScreen;

        /// <summary>
        /// ダウンロードフォーム
        /// </summary>
        private DownloadForm_4K _frmDownload;

        /// <summary>
        /// SDログリスト表示フォーム(HTTP-GET経由)
        /// </summary>
        private SDLogListDispForm_4K _frmSdLogList;

        /// <summary>
        /// SDログリスト表示フォーム(PortalCGI経由)
        /// </summary>
        private SDLogListDispPortalCGIForm_4K _frmSdLogListPortalCGI;

        /// <summary>
        /// 検索フォーム
        /// </summary>
        private SearchForm_4K _searchForm;

        /// <summary>
        /// 再検索フラグ
        /// </summary>
        private bool _flgResearch;

        /// <summary>
        /// 顕著な動のフレームをはじめて表示させるカメラ
        /// </summary>
        private bool _firstAvmdFrame = true;

        /// <summary>
        /// 顕著な動の軌跡線をはじめて表示させるカメラ
        /// </summary>
        private bool _firstAvmdTraceLine = true;

        /// <summary>
        /// マウス座標と機器情報のパンチルト座標の判断フラグ
        /// </summary>
        private bool _mousPanTiltCoordinatesMovwFlg = false;

        /// <summary>
        /// パンチルト判定域
        /// </summary>
        private bool _mousePanTiltStartFlg = false;

        /// <summary>
        /// パンチルト画面判定結果
        /// </summary>
        private PanTiltHitCheck _panTiltHitCheck;

        /// <summary>
        /// 地図フォーム
        /// </summary>
        private bool _flgMapForm;

        /// <summary>
        /// フルスクリーン
        /// </summary>
        private bool _flgFullScreenForm = false;

        /// <summary>
        /// ダウンロードフォーム
        /// </summary>
        private bool _flgDownloadForm = false;


        /// <summary>
        /// 検索フォーム
        /// </summary>
        private bool _flgSearchForm = false;

        /// <summary>
        /// フルスクリーン表示画面
        /// </summary>
        private FullScreenForm_4K _fullScreenForm;

        /// <summary>
        /// ログオフを行う際のフラグ
        /// </summary>
        private bool _flgLogOff;

        /// <summary>
        /// ログアウトを行う際のフラグ
        /// </summary>
        private bool _flgLogOut;

        /// <summary>
        /// メインフォームの座標
        /// </summary>
        private Point _mainFormLocation;

        /// <summary>
        /// 指定した日時を保持
        /// </summary>
        private DateTime _goToDateTime;

        /// <summary>
        /// 指定日時へ移動を行うフラグ
        /// </summary>
        private bool _displayGoToDateFlg = false;


        /// <summary>
        /// メインAPが緊急録開始中かを判断するフラグ
        /// </summary>
        private bool _isEmergencyRecording;

        /// <summary>
        /// メインAPにSD映像があるかを判断するフラグ
        /// </summary>
        private bool _hasSdData;

        /// <summary>
        /// 保存先パス格納用
        /// </summary>
        private string _saveFileDialogSaveDirectory;

        #region 復元対応
        /// <summary>
        /// フルスクリーンフォームが起動する前のメインフォームの座標を保持するための領域
        /// </summary>
        private Point _mainFormSaveLocation;

        #endregion
        #region アラーム通知繰り返し防止
        /// <summary>
        /// 更新日時比較用(URLイベント配信サーバーからイベントを受信した場合に+=する)
        /// </summary>
        private int _countOfUpdateMainPerAlarmReceived;
        #endregion

        /// <summary>
        /// 監視する最大画面数
        /// </summary>
        private int _operationMaxScreenNumber;

        /// <summary>
        /// マイクボタン3段階状態
        /// </summary>
        private SoundState _soundState;


        /// <summary>
        /// 音量
        /// </summary>
        private int _volume2317;

        /// <summary>
        /// 音声モード
        /// </summary>
        private CameraAudioMode _cameraAudioMode;

        /// <summary>
        /// 音量
        /// </summary>
        private int _volume;
        /// <summary>
        /// ミュート
        /// </summary>
        private int _mute;

        /// <summary>
        /// 報告書作成フォーム
        /// </summary>
        private ReportEntryForm _reportEntryForm;
        /// <summary>
        /// Kept on the instance, like _reportEntryForm just above, so the same form object stays
        /// reachable between calls. After the form is closed and disposed the field still refers to
        /// it until reassigned, so a reuse check has to look at IsDisposed as well as at null.
        /// </summary>
        private AlarmReportForm _alarmReportForm;

        /// <summary>
        /// 監視パネル領域情報配列
        /// </summary>
        private nint[] appWin = null;


        /// <summary>
        /// 再生時削除対象監視パネル情報配列
        /// </summary>
        private ImageAreaUC.AreaInfo[] _playAreaInfo = null;




        /// <summary>
        /// 監視パネルプロセス情報配列
        /// </summary>
        private Process[] appProc = null;

        /// <summary>
        /// 監視パネルの実行ファイル名
        /// </summary>
        private string _exeName = null;

        /// <summary>
        /// IPレベルチェック用
        /// </summary>
        private int[] _IPLifeCheck = null;

        /// <summary>
        /// タイムアウトフラグ：true（POSTタイムアウト発生）
        /// </summary>
        private bool[] _SendMsgTimeout = null;


        /// <summary>
        /// カメラのテキスト
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.TextRet _cameraTextRet;

        /// <summary>
        /// 判定機能で使用する画像の状態
        /// </summary>
        private bool _JudgeImage;

        /// <summary>
        /// カメラ日付
        /// </summary>
        private AsDateTime _CamDateTime;

        /// <summary>
        /// 再生の時刻
        /// </summary>
        private AsDateTime _playTime;

        /// <summary>
        /// 領域のデータを表示する
        /// </summary>
        private bool _imageInformation;

        /// <summary>
        /// 顕著な動のフレーム有効無効
        /// </summary>
        private int _avmdFrameValid;

        /// <summary>
        /// 顕著な動の軌跡線有効無効
        /// </summary>
        private int _traceLineValid;

        /// <summary>
        /// スピードダイアル状態判定用
        /// </summary>
        private int _evModeValid;
        //---------------------- 監視パネル情報 end


        /// <summary>
        /// 管理者かの判定
        /// </summary>
        private AdminType _adminFlg;

        /// <summary>
        /// メッセージキュー制御情報
        /// </summary>
        private bool _hsStopFlag;


        /// <summary>
        /// ミューテックス定義
        /// </summary>
        private static Mutex m_Mutex;


        /// <summary>
        /// NoticeEventMutex定義
        /// </summary>
        private Mutex m_NoticeEventMutex;

        /// <summary>
        /// m_NoticeFaceTrackResultMutex定義
        /// </summary>
        private static Mutex m_NoticeFaceTrackResultMutex;

        /// <summary>
        /// m_NoticeAlarmDeleteMutex定義
        /// </summary>
        private Mutex m_NoticeAlarmDeleteMutex;

        /// <summary>
        /// IP再起動ミューテックス
        /// </summary>
        private Mutex m_IpRebootEventMutex;

        /// <summary>
        /// ダウンロードのカメラ情報
        /// </summary>
        private DOWNLOADCAMERA[] downloadCamera = null;

        /// <summary>
        /// ダウンロードの機器情報
        /// </summary>
        private DOWNLOADEQUIPMENT[] downloadEquipment = null;

        /// <summary>
        /// ダウンロードのファイル情報
        /// </summary>
        private Collection<DOWNLOADFILE> downloadFiles = null;

        /// <summary>
        /// 制御画面の最大ページ番号を保存
        /// </summary>
        private int cameraControlPanelPage = 0;

        #region 顔照合対応
        /// <summary>
        /// 顔照合メインウィンドウ
        /// </summary>
        private CALRIVEX.control.GUI.MainWindow.FMWindow m_frmFm;

        /// <summary>
        /// 顔照合画面の表示フラグ
        /// </summary>
        private bool _bFMWinShow;

        /// <summary>
        /// サムネイル顔画像選択画面
        /// </summary>
        private CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.ThumbnailListWindow m_frmTlw;

        /// <summary>
        /// 人物検索
        /// </summary>
        private PersonRegist.UCRegistFaceImage m_frmRfi;

        /// <summary>
        /// 不審者通知閾値
        /// </summary>
        private float _faceImageThreshold;

        #endregion

        /// <summary>
        /// 映像補完フォーム
        /// </summary>
        private VisibilityEnhancementForm _ieForm;

        /// <summary>
        /// 映像補完選択フォーム
        /// </summary>
        private VisibilityEnhancementSelectForm _ieSelectForm;

        /// <summary>
        /// 映像補完情報
        /// </summary>
        private Lorvolin.Bus.Asx.FW.Common.EnhancementInfo _enhancementInfo;


        /// <summary>
        /// 映像補完機能前回の選択モード
        /// 0:１面モード時 1:選択領域時
        /// </summary>
        private int ImageEnhanecementPrevSelect;


        /// <summary>
        /// 映像補完前回のレベル
        /// </summary>
        private int ImageEnhanecementPrevLevel;

        // フォーカスコントロール状態管理用メンバー変数
        private int _currentState;

        // フォーカスコントロールのスピード管理用メンバー変数
        private int _currentSpeed;

        /// <summary>
        /// ConnectionStrokes判定情報
        /// </summary>
        private ExDeviceControl m_ExDeviceControl = null;

        /// <summary>
        /// タイムラインデータ取得スレッド管理
        /// </summary>
        private TimeLineDataThreadManager _tlDataGetThreadManager;

        /// <summary>
        /// 強制同期移動フラグ
        /// </summary>
        private bool _forceSyncMove;

        /// <summary>
        /// 指定日時移動フラグ
        /// </summary>
        private bool _goToDate;

        /// <summary>
        /// 音声抽出アイコン常時表示モード
        /// </summary>
        private bool _exAudioIconAlwaysDispleayMode;

        /// <summary>
        /// Instance flag that starts false on every new form; unlike the static m_Mutex and
        /// _frmMainInstance it is per instance, so a second MainForm_4K object keeps its own value.
        /// </summary>
        private bool _procEnding = false;

        /// <summary>
        /// SD再生ストリーム保持用
        /// </summary>
        private int _playSDStream;

        /// <summary>
        /// SD/DSTT再生区分用
        /// </summary>
        private int _sdDstType;

        /// <summary>
        /// POSサーチからモニタへの漬けた場合にのみ更新するフラグ
        /// </summary>
        private bool _isPOSSearchMonitorDisplay = false;

        /// <summary>
        /// POS情報
        /// </summary>
        private EquipmentModel _posInfo;

        /// <summary>
        /// POSサーチのListControl保持用ElementHost
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost _aeSearchHostForPos;

        /// <summary>
        /// POSモードにおいてはサーチ用のコントロールを共通でPOS画面と使用する
        /// </summary>
        private PosListControl _aeSearchForPos;

        #region 防犯案
        /// <summary>
        /// クロッピング枠表示モード起動フラグ
        /// </summary>
        private bool _croppingRectDisplayMode = false;
        #endregion
        /// <summary>
        /// Reference to a separate tooltip window form, held on the instance so the same window can
        /// be moved or hidden later instead of being created on every hover.
        /// </summary>
        private ToolTipForm _toolTipForm;
        /// <summary>
        /// Counter next to _toolTipForm; as an int field it starts at 0 for each form instance and
        /// keeps counting until code resets it.
        /// </summary>
        private int _toolTipMoveCount;
        #region 自動再起動
        /// <summary>
        /// Client object from the imported CALRIVEX.Lib.EvApi namespace.
        /// DATE_TIME_PARAM_FORMAT_EVAPI gives its date text, for example 5 March 2024 09:07:02 as
        /// "2024/03/05 09:07:02"; in .NET custom formats '/' and ':' stand for the culture's
        /// separators, so that exact text appears only under a culture using them, such as
        /// InvariantCulture.
        /// </summary>
        private UserEvAPI _evAPI;
        /// <summary>
        /// WinForms timer, so its Tick runs on the UI thread and may touch controls directly. A
        /// value of AUTOREBOOT_TIMER_INTERVAL (1000) used as Interval gives roughly one tick per
        /// second, but ticks are delayed while the UI thread is busy, so a comparison of the
        /// current time with _rebootDateTime for equality to the second can be missed; "now has
        /// passed it" cannot.
        /// </summary>
        private System.Windows.Forms.Timer _autoRebootTimer;
        /// <summary>
        /// Until assigned, a DateTime field holds DateTime.MinValue (year 1), so any test of the
        /// form "now is later than _rebootDateTime" is already true for an unset value.
        /// </summary>
        private DateTime _rebootDateTime;
        #endregion
        #region 魚眼

        /// <summary>
        /// 枠選択中処理完了待ち
        /// </summary>
        private int _fishEyeMode = -1;
        #endregion
        #region RecordingLED対応で操作パネルのPCMOR時の次Page移動問題を修正

        /// <summary>
        /// PC集約JudgeフラグTrue
        /// </summary>
        private bool _judgePcMorMode = false;

        /// <summary>
        /// PC集約JudgeフラグFalse
        /// </summary>
        private bool _judgeOneAreaPcMorMode = false;
        #endregion

        #region 枠選択操作ツールチップの表示の仕組み
        /// <summary>
        /// PCMORの枠を表示するVisualsクラス
        /// </summary>
        private PcMorRectEditControl _pcMorRectEditControl;
        #endregion

        /// <summary>
        /// PCMOR画面時のAreaMode情報および枠選択中以外の場合は前回AreaModeを保持
        /// </summary>
        private ImageAreaUC.AreaModeType _morRectEditPrevAreaMode;

        /// <summary>
        /// 枠編集中(枠登録中、削除中)にコールされた場合に再描画するための経緯を保持
        /// </summary>
        private bool _morStateExec = false;

        #region 枠選択操作ツールチップの表示の仕組み
        /// <summary>
        /// 枠選択操作ツールチップを起動する直前のAreaMode
        /// </summary>
        private ImageAreaUC.AreaModeType _prevAreaMode;
        #endregion

        /// <summary>
        /// ライブ開始、ライブ終了(マウス移動)のクリックの処理を多重で行わないための対策で共有メモリアドレスを保持させます。
        /// </summary>
        private Mutex _onClickMutex;

        /// <summary>
        /// ウィンドウのサイズ、ロケーションなどの座標を保持する構造体
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.Common.ScreenComponent _screenComponent;

        /// <summary>
        /// 歪み補正ボタンOn/Off判定
        /// </summary>
        private bool _distortionCorrectionEnable;

        /// <summary>
        /// ControlPanelの縮小状態の確認
        /// </summary>
        private bool _tlpControlPanelCloseFlg;

        /// <summary>
        /// OperationPanelの縮小状態の確認
        /// </summary>
        private bool _tlpOperationPanelCloseFlg;

        /// <summary>
        /// ツールチップの表示設定
        /// </summary>
        private bool _toolTipDisplay;

        /// <summary>
        /// アラーム発生時のマップカメラアイコン点滅用デリゲート
        /// </summary>
        private SetAlarmMapCameraIconDelegate SetAlarmMapCameraIcon;

        /// <summary>
        /// 手動録画開始時のマップカメラアイコン点滅用デリゲート
        /// </summary>
        private ResetAlarmMapCameraIconDelegate ResetAlarmMapCameraIcon;

        /// <summary>
        /// マップカメラアイコン非点滅用デリゲート
        /// </summary>
        private ResetMapCameraIconDelegate ResetMapCameraIcon;

        /// <summary>
        /// マップPOSモードアイコン押下時の注視、ストップボタンのデリゲート
        /// </summary>
        private DelegateSetMapMonitorPOSMode SetMapMonitorPOSMode;

        #endregion 非公開フィールド

        #region コントロール

        /// <summary>
        /// Designer container: timers and context menus added to it are disposed together when the
        /// container is disposed, which stops their ticks and frees their handles.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top menu bar. Menu items and toolbar buttons that share a suffix (mnuPrint and tbrPrint,
        /// mnuFullScreen and tbrFullScreen) are separate objects, so Enabled, Visible or Checked
        /// set on one does not change the other.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnuMain;
        /// <summary>
        /// Toolbar holding the tbr* buttons. Each ToolStripButton has its own Click event, so a
        /// button and a menu item with the same suffix react only if both are wired.
        /// </summary>
        private System.Windows.Forms.ToolStrip tbrMain;
        /// <summary>
        /// Plain Panel hosting the status pictures and labels below (picState, picRec, picAlarm,
        /// picError and the rest).
        /// </summary>
        private System.Windows.Forms.Panel pnlStatusBar;
        /// <summary>
        /// Layout grid for the side panels. The *_PANEL_ROWNO constants number its rows 0 through 9
        /// and DISPLAY_PANEL_COUNT is 10; with an absolute row height of NON_DISPLAY_PANEL_HEIGHT
        /// (0), a row takes no space while the panel in it keeps its state.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpControl;
        /// <summary>
        /// Panel whose name matches NWALARMNOTICE_PANEL_ROWNO (row 8). The panel fields from here
        /// to pnlEquipmentsTree are declared in the reverse order of the row constants, 8 down to
        /// 0.
        /// </summary>
        private System.Windows.Forms.Panel pnlNwAlarmNotice;
        /// <summary>
        /// Detail area of the network trouble section; the panels come in Title and Details pairs,
        /// the title strip presumably staying in view while the details are the part that varies in
        /// size.
        /// </summary>
        private System.Windows.Forms.Panel pnlNwTroubleNoticeDetails;
        /// <summary>
        /// Section panel whose name matches TROUBLENOTICE_PANEL_ROWNO (row 7).
        /// </summary>
        private System.Windows.Forms.Panel pnlTroubleNotice;
        private System.Windows.Forms.Panel pnlTroubleNoticeDetails;
        /// <summary>
        /// Section panel whose name matches ALARMNOTICE_PANEL_ROWNO (row 6).
        /// </summary>
        private System.Windows.Forms.Panel pnlAlarmNotice;
        private System.Windows.Forms.Panel pnlAlarmNoticeDetails;
        /// <summary>
        /// Section panel whose name matches DOWNLOAD_PANEL_ROWNO (row 5).
        /// </summary>
        private System.Windows.Forms.Panel pnlDownload;
        private System.Windows.Forms.Panel pnlDownloadDetails;
        /// <summary>
        /// Section panel whose name matches SEARCH_PANEL_ROWNO (row 4).
        /// </summary>
        private System.Windows.Forms.Panel pnlSearch;
        /// <summary>
        /// Section panel whose name matches PLAYBACKEASY_PANEL_ROWNO (row 3).
        /// </summary>
        private System.Windows.Forms.Panel pnlEasinessPlayBack;
        private System.Windows.Forms.Panel pnlEasynessPlayBackDetails;
        /// <summary>
        /// Section panel whose name matches SEQUENCE_PANEL_ROWNO (row 2).
        /// </summary>
        private System.Windows.Forms.Panel pnlSequence;
        private System.Windows.Forms.Panel pnlSequenceDetails;
        /// <summary>
        /// Section panel whose name matches GROUP_PANEL_ROWNO (row 1).
        /// </summary>
        private System.Windows.Forms.Panel pnlGroup;
        private System.Windows.Forms.Panel pnlGroupDetails;
        /// <summary>
        /// Section panel whose name matches EQUIPMENT_PANEL_ROWNO (row 0), the first row;
        /// DUMMYPANEL_ROWNO (9) takes the last row after the nine named sections.
        /// </summary>
        private System.Windows.Forms.Panel pnlEquipmentsTree;
        private System.Windows.Forms.Panel pnlEquipmentTreeDetails;
        /// <summary>
        /// First of the title strips, one per section; each Title panel holds a label and picture
        /// pair such as lblNWTroubleNotice and picNWTroubleNotice.
        /// </summary>
        private System.Windows.Forms.Panel pnlNwAlarmNoticeTitle;
        private System.Windows.Forms.Panel pnlTroubleNoticeTitle;
        private System.Windows.Forms.Panel pnlAlarmNoticeTitle;
        private System.Windows.Forms.Panel pnlDownloadTitle;
        private System.Windows.Forms.Panel pnlSearchTitle;
        private System.Windows.Forms.Panel pnlEasynessPlayBackTitle;
        private System.Windows.Forms.Panel pnlSequenceTitle;
        private System.Windows.Forms.Panel pnlGroupTitle;
        private System.Windows.Forms.Panel pnlEquipmentTreeTitle;
        /// <summary>
        /// ElementHost is the WinForms control that shows a WPF element through its Child property;
        /// the WPF tree below only appears once placed there, and sizes follow this host, not the
        /// element.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost tvwEquipmentsHost;
        /// <summary>
        /// WPF tree control from ScalingLibrary, hosted by tvwEquipmentsHost; its events arrive on
        /// the same UI thread as the WinForms events, since both run under one message loop.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl tvwEquipments;
        /// <summary>
        /// Sequence settings: an interval box and a selection box. SEQUENCE_START (1) and
        /// GROUP_START (0) tell a sequence start from a group start in _startGroupSeq.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSequenceInterval;
        private System.Windows.Forms.ComboBox cboSequenceSelection;
        /// <summary>
        /// Minute box of the quick-playback time; together with cboEasinessPlayBackHour it gives a
        /// time of day, with picAmPm beside them.
        /// </summary>
        private System.Windows.Forms.ComboBox cboEasinessPlayBackMinute;
        private System.Windows.Forms.ComboBox cboEasinessPlayBackHour;
        /// <summary>
        /// Download end time is split over hour, minute and second boxes (cboDownloadToSec is
        /// declared further down) plus the date picker dtpDownloadToDate.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDownloadToMinute;
        private System.Windows.Forms.ComboBox cboDownloadToHour;
        /// <summary>
        /// Download start time uses the same split: hour, minute, cboDownloadFromSec and
        /// dtpDownloadFromDate; FROM_DATETIME_RANGE "2005/01/01" and TO_DATETIME_RANGE "2034/12/31"
        /// give the outer dates of the allowed range.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDownloadFromMinute;
        private System.Windows.Forms.ComboBox cboDownloadFromHour;
        private System.Windows.Forms.Label lblToDateTime;
        private System.Windows.Forms.Label lblFromDateTime;
        /// <summary>
        /// Second hosted WPF tree, used by the download section; it works like tvwEquipmentsHost
        /// and holds its own selection independent of the equipment tree.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost tvwDownloadHost;
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl tvwDownload;
        /// <summary>
        /// Trouble list; with COMMAND_TYPE_HARDWAREERRORLOG ("HardwareErrorLog") named for a
        /// one-row hardware error update, a handler can add one item rather than rebuild the list.
        /// </summary>
        private System.Windows.Forms.ListView lvwTroubleNotice;
        /// <summary>
        /// Alarm list. A ListView sorts items by text, so a sort key written with SORT_DATE_FORMAT
        /// (yyyyMMddHHmmss) orders by time: 2024/03/05 09:07:02 becomes "20240305090702", which
        /// sorts before "20240305100000".
        /// </summary>
        private System.Windows.Forms.ListView lvwAlarmLog;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuStillPicturePreservation;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        /// <summary>
        /// Log-off menu entry; the instance keeps separate _flgLogOff and _flgLogOut flags, so a
        /// close path can tell a log-off from a log-out.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuLogOff;
        /// <summary>
        /// Exit entry; closing goes through the form's Closing events, where _frmClosingFlg and
        /// _ignoreCloseEvent can keep a close from running twice or from a popup click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuIndication;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoringScreen;
        /// <summary>
        /// Map window entry; the instance tracks whether the map form is open with _flgMapForm and
        /// reaches it through the map camera icon delegates declared above.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuMapForm;
        /// <summary>
        /// Toggle for the control panel; its open and closed widths are kept in
        /// _controlPanelOpenWidth and _controlPanelCloseWidth and its state in
        /// _tlpControlPanelCloseFlg.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuControlPanel;
        /// <summary>
        /// Toggle for the operation panel, paired with _operationPanelOpenHeight,
        /// _operationPanelCloseHeight and _tlpOperationPanelCloseFlg.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuOperationPanel;
        private System.Windows.Forms.ToolStripMenuItem mnuStatusIndication;
        /// <summary>
        /// Full-screen entry; _mainFormSaveLocation holds this form's location taken before the
        /// full-screen form opens, so the window can be put back there.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFullScreen;
        private System.Windows.Forms.ToolStripMenuItem mnuSearch;
        /// <summary>
        /// Search window entry, matching the _searchForm reference and the _flgSearchForm open
        /// flag.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSearchForm;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuVersionInfomation;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
        /// <summary>
        /// List column. A ColumnHeader Width of -1 sizes the column to its longest item and -2 to
        /// its header text, so those values are not pixel widths.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        /// <summary>
        /// Still-picture button; WM_MAIN_P_STILL_PICTURE (2079) is the message constant with the
        /// matching name.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStillPicturePreservation;
        /// <summary>
        /// Print button, matching WM_MAIN_P_PRINT (2080) and the log category CATEGORY_TYPE_PRINT
        /// ("print").
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox picTitleASM200;
        /// <summary>
        /// Date and time text in the status bar; picAmPm shows AM or PM next to time values,
        /// matching the AM and PM constants.
        /// </summary>
        private System.Windows.Forms.Label lblDateTimeStatus;
        private System.Windows.Forms.Label lblEquipmentsTree;
        private System.Windows.Forms.PictureBox picEquipmentsTree;
        private System.Windows.Forms.Label lblTroubleNotice;
        private System.Windows.Forms.PictureBox picTroubleNotice;
        private System.Windows.Forms.Label lblAlarmNotice;
        private System.Windows.Forms.PictureBox picAlarmNotice;
        private System.Windows.Forms.Label lblDownLoad;
        private System.Windows.Forms.PictureBox picDownLoad;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.Label lblEasinessPlayBack;
        private System.Windows.Forms.PictureBox picEasinessPlayBack;
        private System.Windows.Forms.Label lblSequence;
        private System.Windows.Forms.PictureBox picSequence;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.PictureBox picGroup;
        /// <summary>
        /// Status picture whose name matches WM_MAIN_C_SET_STATE_IMG (1872); the status pictures
        /// declared around it (step, copy, delete, alarm, error, SD backup) each have a
        /// WM_MAIN_C_SET_*_IMG code from 1872 to 1879.
        /// </summary>
        private System.Windows.Forms.PictureBox picState;
        /// <summary>
        /// Recording status picture; the nearest names are WM_MAIN_C_SET_REC_IMG (1876) and
        /// WM_MAIN_C_REC_STATE (1893).
        /// </summary>
        private System.Windows.Forms.PictureBox picRec;
        /// <summary>
        /// Label for the recorder and camera name, next to picRecorderAndCamName further down.
        /// </summary>
        private System.Windows.Forms.Label lblRecorderAndCamName;
        /// <summary>
        /// Error picture, name-matched to WM_MAIN_C_SET_ERR_IMG (1878).
        /// </summary>
        private System.Windows.Forms.PictureBox picError;
        /// <summary>
        /// Alarm picture, name-matched to WM_MAIN_C_SET_ALARM_IMG (1877).
        /// </summary>
        private System.Windows.Forms.PictureBox picAlarm;
        /// <summary>
        /// Network trouble list, name-matched to COMMAND_TYPE_NETWORKERRORLOG ("NetworkErrorLog")
        /// for a one-row update.
        /// </summary>
        private System.Windows.Forms.ListView lvwNwAlarmNotice;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.Label lblNWTroubleNotice;
        private System.Windows.Forms.PictureBox picNWTroubleNotice;
        /// <summary>
        /// Step picture, name-matched to WM_MAIN_C_SET_STEP_IMG (1873).
        /// </summary>
        private System.Windows.Forms.PictureBox picStep;
        /// <summary>
        /// Delete-in-progress picture, name-matched to WM_MAIN_C_SET_DEL_IMG (1875).
        /// </summary>
        private System.Windows.Forms.PictureBox picDelete;
        /// <summary>
        /// Copy-in-progress picture, name-matched to WM_MAIN_C_SET_COPY_IMG (1874).
        /// </summary>
        private System.Windows.Forms.PictureBox picCopy;
        /// <summary>
        /// UI-thread timer for the status bar. A Tick that blocks, for example in a cross-process
        /// SendMessage, freezes every control on this form until it returns.
        /// </summary>
        private System.Windows.Forms.Timer tmrStatus;
        private UIPermissionController uiPermissionController1;
        /// <summary>
        /// Parent menu for the split-screen items. There are 17 STROKES_SWITCH_*_TAGNO codes,
        /// running 0 to 16 with no gap, and 17 menu items and 17 toolbar buttons whose suffixes
        /// match them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch;
        /// <summary>
        /// One-screen item: tag STROKES_SWITCH_1_TAGNO is 0 while the screen count ONE_SCREEN is 1,
        /// so tag numbers and screen counts are two separate scales.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch1;
        /// <summary>
        /// Four-screen variant A: tag 1, count FOUR_SCREEN 4. Variants A to D share that count and
        /// differ only in tag (1 to 4).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4A;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4B;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4C;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4D;
        /// <summary>
        /// Nine-screen item: tag 5, count NINE_SCREEN 9. Nine panes fill a 3×3 grid, just as 16,
        /// 25, 36, 49 and 64 are 4×4 to 8×8.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch9;
        /// <summary>
        /// Sixteen-screen item: tag 6, count 16; AUTOGROUP_SCREEN_CNT is also 16.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch16;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch25;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch36;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch49;
        /// <summary>
        /// Largest layout: tag 10, count SIXTY_FOUR_SCREEN 64, an 8×8 grid.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch64;
        /// <summary>
        /// Toolbar twin of mnuStrokesSwitch1. The toolbar fields list 4B before 4A, but the tags
        /// (4A is 1, 4B is 2) do not depend on declaration order.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch1;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4B;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4A;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4C;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4D;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch9;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch16;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch25;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch36;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch49;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch64;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Full-screen button; _flgFullScreenForm and _fullScreenForm hold the open state and the
        /// window, and _fullScreenPopupMessageFlg lets popups appear while it is shown.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrFullScreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Search button, with the search form tracked by _searchForm.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrSearch;
        /// <summary>
        /// POS search button, name-matched to the log category CATEGORY_TYPE_POS ("posSearch") and
        /// to _aeSearchHostForPos and _aeSearchForPos.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrPosSearch;
        /// <summary>
        /// Seconds box for the download end time, the third part after cboDownloadToHour and
        /// cboDownloadToMinute.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDownloadToSec;
        private System.Windows.Forms.ComboBox cboDownloadFromSec;
        /// <summary>
        /// Colon label between time boxes; TIME_SEPARATOR ":" and DATE_SEPARATOR "/" are the
        /// matching text constants.
        /// </summary>
        private System.Windows.Forms.Label lblDownloadColon2;
        private System.Windows.Forms.Label lblDownloadColon3;
        private System.Windows.Forms.Label lblDownloadColon4;
        private System.Windows.Forms.Label lblDownloadColon1;
        private System.Windows.Forms.Label lblEasinessPlayBackTimeColon;
        /// <summary>
        /// Toolbar twin of mnuLogOff.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrLogOff;
        /// <summary>
        /// Label and picture pair acting as a button; a PictureBox cannot take focus, so these
        /// buttons respond to the mouse but not to Tab or Enter.
        /// </summary>
        private System.Windows.Forms.Label lblDownloadStart;
        private System.Windows.Forms.PictureBox picDownloadStart;
        /// <summary>
        /// Go-to-date button; _goToDateTime keeps the chosen time and _displayGoToDateFlg and
        /// _goToDate mark that a jump is pending.
        /// </summary>
        private System.Windows.Forms.Label lblGoToDate;
        private System.Windows.Forms.PictureBox picGoToDate;
        private System.Windows.Forms.Label lblGoToLast;
        private System.Windows.Forms.PictureBox picGoToLast;
        /// <summary>
        /// Sequence start button, using the interval and selection boxes above.
        /// </summary>
        private System.Windows.Forms.Label lblSequenceStart;
        private System.Windows.Forms.PictureBox picSequenceStart;
        /// <summary>
        /// AM or PM picture; the constants AM and PM are the two strings it reflects.
        /// </summary>
        private System.Windows.Forms.PictureBox picAmPm;
        /// <summary>
        /// Alarm refresh timer; ALARM_UPDATE_TIMING is 30000, which as an Interval in milliseconds
        /// means one tick every 30 seconds.
        /// </summary>
        private System.Windows.Forms.Timer alarmUpdateTimer;
        /// <summary>
        /// UI-thread timer; RecButtonMovementTimer and SDRecButtonMovementTimer are separate
        /// objects, so starting or stopping one leaves the other running or stopped.
        /// </summary>
        private System.Windows.Forms.Timer RecButtonMovementTimer;
        /// <summary>
        /// WinForms context menu for the search result list, with its group-play and download items
        /// declared further down.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnSearchResult;
        /// <summary>
        /// SD backup picture, name-matched to WM_MAIN_C_SET_SD_BKUP_IMG (1879) and
        /// WM_MAIN_C_SD_BUCKUP_STATE (1881).
        /// </summary>
        private System.Windows.Forms.PictureBox picSdBackup;
        private System.Windows.Forms.Panel pnlSearchDetails;
        /// <summary>
        /// Search result list; _flgResearch marks a repeat search and lblReSearch and picReSearch
        /// are its button pair.
        /// </summary>
        private System.Windows.Forms.ListView lvwSearchResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.Label lblSearchResult;
        private System.Windows.Forms.Label lblReSearch;
        private System.Windows.Forms.PictureBox picReSearch;
        private System.Windows.Forms.PictureBox picDateTimeStatus;
        private System.Windows.Forms.PictureBox picRecorderAndCamName;
        private System.Windows.Forms.PictureBox picGradation;
        /// <summary>
        /// Context menu item for playing a result as a group, name-matched to WM_MAIN_P_GROUP_PLAY
        /// (2091).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmnSearchResultGroupPlay;
        /// <summary>
        /// Context menu item for downloading a result, name-matched to WM_MAIN_P_DOWNLOAD (2084).
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmnSearchResultDownload;
        /// <summary>
        /// Sound picture; the constant SOUND_ON is the string "picSound", equal to this field's
        /// name, so renaming the control breaks any lookup that compares Control.Name with that
        /// constant.
        /// </summary>
        private System.Windows.Forms.PictureBox picSound;
        /// <summary>
        /// Microphone picture; MIC_ON is "picMic", the same string as this field name.
        /// </summary>
        private System.Windows.Forms.PictureBox picMic;
        /// <summary>
        /// Volume menu whose items name-match VOLUME_UP (10), VOLUME_NORMAL (9), VOLUME_DOWN (8)
        /// and the messages WM_MAIN_P_VOLUME_UP (2086), _NORMAL (2087) and _DOWN (2088).
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnVolume;
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeUp;
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeNormal;
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeDown;
        /// <summary>
        /// Muted-sound picture; SOUND_OFF is "picSoundMute", equal to this name. With picSoundGray
        /// these are three pictures for three sound states, matching WM_MAIN_C_SOUND_STATE (1867),
        /// _MUTE_STATE (1868) and _GRAY_STATE (1866).
        /// </summary>
        private System.Windows.Forms.PictureBox picSoundMute;
        /// <summary>
        /// Grey microphone picture, the third state besides picMic and picMicMute; its codes are
        /// WM_MAIN_C_MIC_STATE (1864), _MUTE_STATE (1865) and _GRAY_STATE (1863), and _soundState
        /// holds the current one.
        /// </summary>
        private System.Windows.Forms.PictureBox picMicGray;
        /// <summary>
        /// Muted microphone picture; MIC_OFF is "picMicMute", equal to this field name.
        /// </summary>
        private System.Windows.Forms.PictureBox picMicMute;
        private System.Windows.Forms.PictureBox picSoundGray;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdInfo;
        /// <summary>
        /// Motion frame display item, name-matched to WM_MAIN_P_AVMDFLAME_CHECK (2131);
        /// _avmdFrameValid stores the setting as an int and _firstAvmdFrame starts true.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame;
        /// <summary>
        /// Motion trace line item, name-matched to WM_MAIN_P_AVMDTRACE_CHECK (2132), with
        /// _traceLineValid and _firstAvmdTraceLine.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdTraceLine;
        private System.Windows.Forms.ToolStripMenuItem mnuCameraSelectDisplayMode;
        /// <summary>
        /// Menu twin of tbrOneDisplayMode; ImageEnhanecementPrevSelect is documented as 0 for the
        /// one-screen mode and 1 for the selected area.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuOneDisplayMode;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectFrameDisplayMode;
        private System.Windows.Forms.ToolStripButton tbrOneDisplayMode;
        private System.Windows.Forms.ToolStripButton tbrSelectFrameDisplayMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Buzzer stop pair for network trouble. ALARM_SOUND (0) and TROUBLE_SOUND (1) choose which
        /// sound a start or stop applies to, played through PlaySound below.
        /// </summary>
        private System.Windows.Forms.Label lblNwAlarmNoticeBuzzerStop;
        private System.Windows.Forms.PictureBox picNwAlarmNoticeBuzzerStop;
        /// <summary>
        /// Buzzer stop pair for trouble notices, the TROUBLE_SOUND (1) side.
        /// </summary>
        private System.Windows.Forms.Label lblTroubleNoticeBuzzerStop;
        private System.Windows.Forms.PictureBox picTroubleNoticeBuzzerStop;
        /// <summary>
        /// Buzzer stop pair for the alarm log, the ALARM_SOUND (0) side.
        /// </summary>
        private System.Windows.Forms.Label lblAlarmLogBuzzerStop;
        private System.Windows.Forms.PictureBox picAlarmLogBuzzerStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Plugin entry, paired with tbrPlugin.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPlugin;
        private System.Windows.Forms.ToolStripButton tbrPlugin;
        /// <summary>
        /// Expiry timer; _expiredProcessingTime and _expiredStateForFullScreen record when expiry
        /// happened and carry that state over to full-screen mode.
        /// </summary>
        private System.Windows.Forms.Timer tmrExpiration;
        /// <summary>
        /// UI-thread timer; runs on the same thread as the form, so hiding or showing a window from
        /// its Tick needs no Invoke.
        /// </summary>
        private System.Windows.Forms.Timer tmrFullScreenHide;
        /// <summary>
        /// UI-thread reset timer; a stopped WinForms timer raises no Tick, and Start after Stop
        /// begins a full new interval.
        /// </summary>
        private System.Windows.Forms.Timer tmrReset;
        private System.Windows.Forms.ToolStripMenuItem mnuFileConversion;
        private System.Windows.Forms.ToolStripButton tbrFileConversion;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// Decoder control button, paired with mnuDecoderControl.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrDecoderControl;
        private System.Windows.Forms.ToolStripMenuItem mnuDecoderControl;
        /// <summary>
        /// PictureBox placeholder; a dummy control can stand in a layout cell so that the cell
        /// keeps its size when nothing else is there.
        /// </summary>
        private System.Windows.Forms.PictureBox uiaImageAreaDummy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Report entry button; _reportEntryForm holds the window it opens.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrReportEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuReportEntry;
        /// <summary>
        /// Fisheye button; _fishEyeMode starts at -1, a value outside any non-negative mode number,
        /// so -1 can mean "no mode yet".
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrFishEye;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Alarm report menu entry; _alarmReportForm holds its window.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAlarmReport;
        /// <summary>
        /// Third hosted WPF tree, for recorder search, with txtSearchRecorder as its filter text
        /// box.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost tvwSearchRecorderHost;
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl tvwSearchRecorder;
        /// <summary>
        /// Filter box. ENTER_KEY is (char)Keys.Enter, carriage return (13), which is the KeyChar a
        /// KeyPress event reports when Return is pressed.
        /// </summary>
        private System.Windows.Forms.TextBox txtSearchRecorder;
        private System.Windows.Forms.Label lblSearchRecorder;
        private System.Windows.Forms.PictureBox picSearchRecorder;
        private System.Windows.Forms.Label lblSearchRecorderResult;
        /// <summary>
        /// Face matching button; m_frmFm holds the face matching window and _bFMWinShow its shown
        /// state.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrFaceMatchingButton;
        /// <summary>
        /// Face frame item, name-matched to WM_MAIN_P_FACEFLAME_CHECK (2157) and
        /// CATEGORY_TYPE_FACEOPERATION ("faceOperation").
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFaceFrame;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Face matching menu entry. _faceImageThreshold is bounded by MIN_FACE_IMAGE_THRESHOLD 0
        /// and MAX_FACE_IMAGE_THRESHOLD 3, with DEFAULT 0, so a value such as 3.5 lies outside the
        /// declared range.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFaceMatching;
        /// <summary>
        /// Group filter text box, paired with lvwSearchGroup for results.
        /// </summary>
        private System.Windows.Forms.TextBox txtSearchGroup;
        private System.Windows.Forms.Label lblSearchGroup;
        private System.Windows.Forms.PictureBox picSearchGroup;
        private System.Windows.Forms.Label lblSearchGroupResult;
        /// <summary>
        /// Group list, name-matched to WM_MAIN_P_GROUP_CHANGE (2093) and COMMAND_TYPE_CAMERAGROUP
        /// ("CameraGroup").
        /// </summary>
        private System.Windows.Forms.ListView lvwGroup;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        /// <summary>
        /// Group search result list; it is separate from lvwGroup, so selecting in one changes
        /// nothing in the other.
        /// </summary>
        private System.Windows.Forms.ListView lvwSearchGroup;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ToolStripSeparator tssVisibilityEnhancement;
        /// <summary>
        /// Image enhancement button. WMP_MAIN_P_VISIBILITY_ENHANCEMENT is 100 and its six
        /// companions are 101 to 106 by offset, so moving the base moves them all. _ieForm,
        /// _ieSelectForm and _enhancementInfo hold its windows and settings.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrVisibilityEnhancement;
        /// <summary>
        /// Timer for the SD recording button, separate from RecButtonMovementTimer.
        /// </summary>
        private System.Windows.Forms.Timer SDRecButtonMovementTimer;
        /// <summary>
        /// Mode entry whose state lives in _evModeValid; WM_MAIN_P_EVMODE_CHECK (2159) is the
        /// message with the matching name.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuEvMode;
        /// <summary>
        /// Toolbar six-pane layout: tag STROKES_SWITCH_6_TAGNO is 11 and the count SIX_SCREEN is 6.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch6;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch6;
        /// <summary>
        /// Microphone audio switching entry, name-matched to WMP_MAIN_P_EXTRACTION_AUDIO_MODE (120)
        /// and CATEGORY_TYPE_EXTRACTIONAUDIO ("extractionAudio"); _exAudioIconAlwaysDispleayMode is
        /// the flag for always showing its icon.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuExtractionAudioMode;
        /// <summary>
        /// Heat map toolbar button.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrHeatmap;
        /// <summary>
        /// POS search panel; the POS list control reaches WinForms through the _aeSearchHostForPos
        /// ElementHost field.
        /// </summary>
        private System.Windows.Forms.Panel pnlPosSearch;
        private System.Windows.Forms.ToolStripSeparator separatorPosSearch;
        /// <summary>
        /// POS copy of the playback panel. Its ForPOS controls are distinct objects from picPlay,
        /// picStop and the rest, so enabling one set does not enable the other.
        /// </summary>
        private System.Windows.Forms.Panel pnlHddOperationForPOS;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Jump interval for POS playback, separate from cboJumpInterval and cboSDJumpInterval.
        /// </summary>
        private System.Windows.Forms.ComboBox cboJumpIntervalForPOS;
        private System.Windows.Forms.PictureBox picHighSpeedPlayForPOS;
        private System.Windows.Forms.PictureBox picJumpForPOS;
        private System.Windows.Forms.PictureBox picSkipForPOS;
        private System.Windows.Forms.PictureBox picReverseSkipForPOS;
        private System.Windows.Forms.PictureBox picReverseJumpForPOS;
        private System.Windows.Forms.PictureBox picReverseSceneSendingForPOS;
        private System.Windows.Forms.PictureBox picTemporaryStopForPOS;
        private System.Windows.Forms.PictureBox picSceneSendingForPOS;
        private System.Windows.Forms.PictureBox picReversePlayForPOS;
        private System.Windows.Forms.PictureBox picPlayForPOS;
        private System.Windows.Forms.Label lblJumpIntervalForPOS;
        private System.Windows.Forms.Label lblTemporaryStopForPOS;
        private System.Windows.Forms.Label lblSceneSendingForPOS;
        private System.Windows.Forms.Label lblJumpForPOS;
        private System.Windows.Forms.Label lblReversePlayForPOS;
        private System.Windows.Forms.Label lblPlayForPOS;
        private System.Windows.Forms.Label lblSkipForPOS;
        private System.Windows.Forms.Label lblHighSpeedPlayForPOS;
        private System.Windows.Forms.Label lblReverseJumpForPOS;
        private System.Windows.Forms.Label lblReverseSceneSendingForPOS;
        private System.Windows.Forms.Label lblReverseSkipForPOS;
        private System.Windows.Forms.Label lblReverseHighSpeedPlayForPOS;
        private System.Windows.Forms.PictureBox picReverseHighSpeedPlayForPOS;
        /// <summary>
        /// Separator before the main form button; a ToolStripSeparator only draws a line and has no
        /// click behaviour.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator separatorMainForm;
        /// <summary>
        /// Toolbar button with the main form name.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrMainform;
        /// <summary>
        /// Second motion frame item, distinct from mnuAvmdFrame; both can change the same
        /// _avmdFrameValid only if both handlers write it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame2;
        /// <summary>
        /// Host for the WPF calendar below, laid out by WinForms like any other control.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHmonthCalendar;
        /// <summary>
        /// WPF calendar from ScalingLibrary; WPF dates are DateTime values, so they can be checked
        /// against FROM_DATETIME_RANGE and TO_DATETIME_RANGE once those strings are parsed.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CalendarControl.CalendarControl monthCalendar;
        /// <summary>
        /// Host for the end-date picker.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHDownloadToDate;
        /// <summary>
        /// End date for downloads; with cboDownloadToHour, cboDownloadToMinute and cboDownloadToSec
        /// it gives one end instant.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl dtpDownloadToDate;
        /// <summary>
        /// Host for the start-date picker.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHDownloadFromDate;
        /// <summary>
        /// Start date for downloads, combined with the From hour, minute and second boxes; a start
        /// later than the end would give an empty range.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl dtpDownloadFromDate;
        /// <summary>
        /// Host for the WPF check box below; each ScalingLibrary check box has its own ElementHost.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHReservedSD;
        /// <summary>
        /// WPF check box; WPF CheckBox.IsChecked is a nullable bool, so a third, null state is
        /// possible unless the control restricts it.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkReservedSD;
        /// <summary>
        /// Host for the viewer check box.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHViewer;
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkViewer;
        /// <summary>
        /// Host for the SD playback check box.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHSdPlay;
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkSdPlay;
        /// <summary>
        /// Host for the audio check box.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHAudio;
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkAudio;
        /// <summary>
        /// Host for the disc burning check box.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHDvdBurn;
        private Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl.CheckBoxControl chkDvdBurn;
        /// <summary>
        /// WPF context menu rather than a ContextMenuStrip; a WPF element such as the hosted
        /// equipment tree can attach only a WPF menu.
        /// </summary>
        private System.Windows.Controls.ContextMenu cmnEquipment;
        /// <summary>
        /// WPF menu item, name-matched to WM_MAIN_P_START_BROWSER (2089); WPF items raise Click,
        /// not the ToolStripItem events.
        /// </summary>
        private System.Windows.Controls.MenuItem cmnEquipmentStartBrowser;
        /// <summary>
        /// Second browser item in the same WPF menu, for the microphone.
        /// </summary>
        private System.Windows.Controls.MenuItem cmnMicStartBrowser;
        /// <summary>
        /// Icon reset item, name-matched to WM_MAIN_P_RESET_ICON (2090).
        /// </summary>
        private System.Windows.Controls.MenuItem cmnEquipmentResetIcon;
        /// <summary>
        /// Cropping frame display entry, name-matched to WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE
        /// (140) and the _croppingRectDisplayMode flag, which starts false.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuCroppingFrame;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCropping;
        /// <summary>
        /// Five-area cropping button: STROKES_SWITCH_FIVE_CROPPING_TAGNO is 1.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrFiveCroppingArea;
        /// <summary>
        /// One-area cropping button: STROKES_SWITCH_ONE_CROPPING_TAGNO is 2, so the two cropping
        /// tags stay distinct even though the names suggest 5 and 1.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrOneCroppingArea;
        private System.Windows.Forms.ToolStripSeparator separatorStrokes;
        /// <summary>
        /// Toolbar 3A layout: tag 12 and count code THREE_A_SCREEN 301, not 3, so it cannot collide
        /// with THREE_SCREEN (3).
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch3A;
        /// <summary>
        /// Toolbar 3B layout: tag 13 and code THREE_B_SCREEN 302.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch3B;
        /// <summary>
        /// Toolbar 7 layout: tag 14 and count SEVEN_SCREEN 7.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch7;
        /// <summary>
        /// Toolbar 10 layout: tag 15 and count TEN_SCREEN 10.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch10;
        /// <summary>
        /// Toolbar 13 layout: tag 16, the highest tag, and count THIRTEEN_SCREEN 13.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch13;
        /// <summary>
        /// Menu twin of tbrStrokesSwitch3A; both carry tag 12.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch3A;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch3B;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch7;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch10;
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch13;
        /// <summary>
        /// Picture used as a vertical bar; a PictureBox draws only its image and background, with
        /// no splitter behaviour of its own.
        /// </summary>
        private System.Windows.Forms.PictureBox picpnlVerticalBar;
        /// <summary>
        /// Layout grid of the operation area; _operationPanelOpenHeight and
        /// _operationPanelCloseHeight are the heights kept for it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpOparation;
        private System.Windows.Forms.Panel pnlOperation;
        /// <summary>
        /// Camera operation panel; pnlCamOperation2 is a second, separate page of camera controls.
        /// </summary>
        private System.Windows.Forms.Panel pnlCamOperation;
        /// <summary>
        /// Camera setup entry pair, beside the microphone setup pair.
        /// </summary>
        private System.Windows.Forms.Panel pnlCameraSetup;
        private System.Windows.Forms.PictureBox picMicSetup;
        private System.Windows.Forms.Label lblMicSetup;
        private System.Windows.Forms.PictureBox picCameraSetup;
        private System.Windows.Forms.Label lblCameraSetup;
        private System.Windows.Forms.Label lblCameraSetup2;
        /// <summary>
        /// Aux panel. FIRST_AUX (1) and SECOND_AUX (2) are the two aux numbers, and
        /// WMP_MAIN_P_CAM_AUX_OPEN (29) and _CLOSE (30) the matching codes.
        /// </summary>
        private System.Windows.Forms.Panel pnlAux;
        private System.Windows.Forms.ComboBox cboAux;
        private System.Windows.Forms.Label lblOpenAux;
        private System.Windows.Forms.Label lblCloseAux;
        private System.Windows.Forms.Label lblAux;
        /// <summary>
        /// Close aux picture, name-matched to code 30.
        /// </summary>
        private System.Windows.Forms.PictureBox picCloseAux;
        private System.Windows.Forms.PictureBox picOpenAux;
        /// <summary>
        /// Brightness panel: WMP_MAIN_P_CAM_LUMI_DOWN 23, _NORMAL 24, _UP 25 and _END 26 are
        /// consecutive codes.
        /// </summary>
        private System.Windows.Forms.Panel pnlLuminosity;
        private System.Windows.Forms.Label lblUpLuminosity;
        private System.Windows.Forms.Label lblDownLuminosity;
        private System.Windows.Forms.Label lblNormalLuminosity;
        private System.Windows.Forms.Label lblLuminosity;
        private System.Windows.Forms.PictureBox picUpLuminosity;
        private System.Windows.Forms.PictureBox picNormalLuminosity;
        private System.Windows.Forms.PictureBox picDownLuminosity;
        /// <summary>
        /// Preset panel: WMP_MAIN_P_CAM_PRESET is 27, _SAVE 28 and _DELETE 162 (WIPER_OFF + 1), so
        /// delete sits apart from the other two.
        /// </summary>
        private System.Windows.Forms.Panel pnlPreset;
        private System.Windows.Forms.Label lblRegistrationPreset;
        private System.Windows.Forms.ComboBox cboPreset;
        private System.Windows.Forms.PictureBox picRegistrationPreset;
        private System.Windows.Forms.Label lblSetPreset;
        private System.Windows.Forms.PictureBox picSetPreset;
        private System.Windows.Forms.Label lblPreset;
        /// <summary>
        /// Focus panel: WMP_MAIN_P_CAM_FOCUS_AUTO 10, _NEAR 11, _FAR 12, _END 13; _currentState and
        /// _currentSpeed hold the focus state and speed.
        /// </summary>
        private System.Windows.Forms.Panel pnlFocus;
        private System.Windows.Forms.Label lblFarFocus;
        private System.Windows.Forms.Label lblNearFocus;
        private System.Windows.Forms.Label lblAutoFocus;
        private System.Windows.Forms.Label lblFocus;
        private System.Windows.Forms.PictureBox picFarFocus;
        private System.Windows.Forms.PictureBox picNearFocus;
        private System.Windows.Forms.PictureBox picAutoFocus;
        /// <summary>
        /// Auto panel; the auto codes run from WMP_MAIN_P_CAM_AUTO_TRACK 14 to _END 22, nine
        /// values, and cboAuto picks among modes.
        /// </summary>
        private System.Windows.Forms.Panel pnlAuto;
        private System.Windows.Forms.ComboBox cboAuto;
        private System.Windows.Forms.Label lblStartAuto;
        private System.Windows.Forms.Label lblStopAuto;
        private System.Windows.Forms.Label lblAuto;
        private System.Windows.Forms.PictureBox picStopAuto;
        private System.Windows.Forms.PictureBox picStartAuto;
        /// <summary>
        /// Panel of playback controls; the HDD command codes used with these buttons
        /// (WMP_MAIN_P_HDD_*) start again at 1.
        /// </summary>
        private System.Windows.Forms.Panel pnlHddControl;
        /// <summary>
        /// Single picture for pan and tilt. The eight direction codes 31 to 38 run clockwise from
        /// up (UP 31, RUP 32, RIGHT 33 … LUP 38), so up plus two steps is right, 33; XY is 39,
        /// PAD_END 40, END 41, and _panTiltHitCheck holds the hit test result.
        /// </summary>
        private System.Windows.Forms.PictureBox picPanTilt;
        /// <summary>
        /// Zoom panel: WMP_MAIN_P_CAM_ZOOM_MINUS 6, _PLUS 7, _END 8 and _RESET 9.
        /// </summary>
        private System.Windows.Forms.Panel pnlZoom;
        private System.Windows.Forms.PictureBox picResetZoom;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.PictureBox picPlusZoom;
        private System.Windows.Forms.PictureBox picMinusZoom;
        /// <summary>
        /// Microphone setup panel, shown in place of camera controls; pnlMicReturn holds the way
        /// back.
        /// </summary>
        private System.Windows.Forms.Panel pnlMicSetup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picMicIcon;
        private System.Windows.Forms.Label lblAddMicVolume;
        private System.Windows.Forms.Label lblDecMicVolume;
        /// <summary>
        /// Microphone volume up pair, name-matched to WMP_MAIN_P_MIC_VOLUME (131); up and down
        /// share that one code, so direction has to travel in another argument.
        /// </summary>
        private System.Windows.Forms.PictureBox picAddMicVolume;
        private System.Windows.Forms.PictureBox picDecMicVolume;
        private System.Windows.Forms.Label lblMicVolumeTitle;
        /// <summary>
        /// Noise reduction panel with off, low and high pairs, all under WMP_MAIN_P_NOISE_REDUCTION
        /// (129).
        /// </summary>
        private System.Windows.Forms.Panel pnlNoiseReduction;
        private System.Windows.Forms.Label lblNoiseReductionOFF;
        private System.Windows.Forms.PictureBox picNoiseReductionOff;
        private System.Windows.Forms.Label lblNoiseReductionLow;
        private System.Windows.Forms.PictureBox picNoiseReductionLow;
        private System.Windows.Forms.Label lblNoiseReductionHigh;
        private System.Windows.Forms.PictureBox picNoiseReductionHigh;
        private System.Windows.Forms.Label lblNoiseReduction;
        private System.Windows.Forms.Panel pnlMicReturn;
        private System.Windows.Forms.PictureBox picMicReturn;
        private System.Windows.Forms.Label lblMicReturn;
        /// <summary>
        /// First extracted-audio panel, name-matched to WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1
        /// (121).
        /// </summary>
        private System.Windows.Forms.Panel pnlExtractionAudio1;
        private System.Windows.Forms.Label lblExtractionAudio1OFF;
        private System.Windows.Forms.Label lblExtractionAudio1ON;
        private System.Windows.Forms.PictureBox picExtractionAudio1OFF;
        private System.Windows.Forms.PictureBox picExtractionAudio1ON;
        private System.Windows.Forms.Label lblExtractionAudio1;
        /// <summary>
        /// Voice clear panel, off, low and high, name-matched to WMP_MAIN_P_VOICE_CLEAR (123).
        /// </summary>
        private System.Windows.Forms.Panel pnlVoiceClear;
        private System.Windows.Forms.Label lblVoiceClearOFF;
        private System.Windows.Forms.PictureBox picVoiceClearOff;
        private System.Windows.Forms.Label lblVoiceClearLow;
        private System.Windows.Forms.PictureBox picVoiceClearLow;
        private System.Windows.Forms.Label lblVoiceClearHigh;
        private System.Windows.Forms.PictureBox picVoiceClearHigh;
        private System.Windows.Forms.Label lblVoiceClear;
        /// <summary>
        /// Second extracted-audio panel, name-matched to position 2 (122).
        /// </summary>
        private System.Windows.Forms.Panel pnlExtractionAudio2;
        private System.Windows.Forms.Label lblExtractionAudio2OFF;
        private System.Windows.Forms.Label lblExtractionAudio2ON;
        private System.Windows.Forms.PictureBox picExtractionAudio2OFF;
        private System.Windows.Forms.PictureBox picExtractionAudio2ON;
        private System.Windows.Forms.Label lblExtractionAudio2;
        /// <summary>
        /// Recorded playback panel holding the timeline host and the playback buttons.
        /// </summary>
        private System.Windows.Forms.Panel pnlHddOperation;
        /// <summary>
        /// Host for the WPF timeline content from the imported TimeLineControl namespace;
        /// _tlDataGetThreadManager manages timeline data threads, and results from other threads
        /// have to reach WPF controls through the dispatcher.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost EHTLControl;
        /// <summary>
        /// Microphone setup entry on the playback side, separate from picMicSetup on the camera
        /// side.
        /// </summary>
        private System.Windows.Forms.Panel pnlMicSetupHDD;
        private System.Windows.Forms.PictureBox picMicSetupHDD;
        private System.Windows.Forms.Label lblMicSetupHDD;
        /// <summary>
        /// Manual recording panel, name-matched to WM_MAIN_P_MANUAL_ALARM (2145) and
        /// CATEGORY_TYPE_MANUALRECORDING ("manualRecording").
        /// </summary>
        private System.Windows.Forms.Panel pnlManualAlarm;
        private System.Windows.Forms.Label lblManualAlarm;
        private System.Windows.Forms.PictureBox picManualAlarm;
        /// <summary>
        /// Speed buttons: WMP_MAIN_P_HDD_SPEED_UP 14 and _SPEED_DOWN 15.
        /// </summary>
        private System.Windows.Forms.Panel pnlSpeedAdjust;
        private System.Windows.Forms.PictureBox picSpeedup;
        private System.Windows.Forms.PictureBox picSpeedDown;
        private System.Windows.Forms.Label lblSpeedAdjust;
        /// <summary>
        /// Recording pair: WMP_MAIN_P_HDD_RECORD_START 16 and _STOP 17.
        /// </summary>
        private System.Windows.Forms.Panel pnlRecording;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.PictureBox picRecordingStop;
        private System.Windows.Forms.PictureBox picRecordingStart;
        private System.Windows.Forms.Label lblRecording;
        private System.Windows.Forms.PictureBox picRecording;
        /// <summary>
        /// Playback button area. HDD codes 1 to 17 overlap WMP codes in value (HDD_START_PLAY and
        /// WMP_IMAGE_INFO_SET are both 5), so a number alone cannot tell them apart; the message
        /// carrying it has to.
        /// </summary>
        private System.Windows.Forms.Panel pnlCameraOperationDetails;
        /// <summary>
        /// Jump interval for recorded playback, used with WMP_MAIN_P_HDD_JUMP 13 and _BACK_JUMP 8.
        /// </summary>
        private System.Windows.Forms.ComboBox cboJumpInterval;
        /// <summary>
        /// Fast play button, code 7; reverse fast play is 2.
        /// </summary>
        private System.Windows.Forms.PictureBox picHighSpeedPlay;
        private System.Windows.Forms.PictureBox picJump;
        /// <summary>
        /// Skip button, code 6; reverse skip is 3.
        /// </summary>
        private System.Windows.Forms.PictureBox picSkip;
        private System.Windows.Forms.PictureBox picReverseSkip;
        private System.Windows.Forms.PictureBox picReverseJump;
        private System.Windows.Forms.PictureBox picReverseSceneSending;
        /// <summary>
        /// Pause picture, code WMP_MAIN_P_HDD_PAUSE 10; stop is 11.
        /// </summary>
        private System.Windows.Forms.PictureBox picTemporaryStop;
        private System.Windows.Forms.PictureBox picStop;
        /// <summary>
        /// Frame forward, code 12; frame back is 9.
        /// </summary>
        private System.Windows.Forms.PictureBox picSceneSending;
        private System.Windows.Forms.PictureBox picReversePlay;
        /// <summary>
        /// Play, code WMP_MAIN_P_HDD_START_PLAY 5; reverse play is 4 and jump to last is 1.
        /// </summary>
        private System.Windows.Forms.PictureBox picPlay;
        private System.Windows.Forms.Label lblJumpInterval;
        private System.Windows.Forms.Label lblTemporaryStop;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblSceneSending;
        private System.Windows.Forms.Label lblJump;
        private System.Windows.Forms.Label lblReversePlay;
        private System.Windows.Forms.Label lblPlay;
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.Label lblHighSpeedPlay;
        private System.Windows.Forms.Label lblReverseJump;
        private System.Windows.Forms.Label lblReverseSceneSending;
        private System.Windows.Forms.Label lblReverseSkip;
        private System.Windows.Forms.Label lblReversehighSpeedPlay;
        private System.Windows.Forms.PictureBox picReverseHighSpeedPlay;
        /// <summary>
        /// Text input panel, name-matched to WMP_MAIN_P_SET_CAMERA_TEXT (45) and
        /// WMP_MAIN_C_GET_CAMERA_TEXT (44).
        /// </summary>
        private System.Windows.Forms.Panel pnlInputText;
        private System.Windows.Forms.Label lblInputText;
        private System.Windows.Forms.PictureBox picInputText;
        /// <summary>
        /// SD card operation panel; _playSDStream and _sdDstType are the instance fields for SD
        /// playback.
        /// </summary>
        private System.Windows.Forms.Panel pnlSDOperation;
        /// <summary>
        /// SD recording panel; WMP_MAIN_P_EDGE_RECORDING is 90 and _CONTROL, _START, _STOP are 91,
        /// 92, 93 by offset.
        /// </summary>
        private System.Windows.Forms.Panel pnlSDRecording;
        private System.Windows.Forms.Panel pnlSD;
        private System.Windows.Forms.PictureBox picSDRecordingStop;
        private System.Windows.Forms.PictureBox picSDRecordingStart;
        private System.Windows.Forms.Label lblSDRecording;
        private System.Windows.Forms.PictureBox picSD;
        /// <summary>
        /// SD playback buttons, a third copy of the playback set besides the HDD and POS ones.
        /// </summary>
        private System.Windows.Forms.Panel pnlSDCameraOperationDetails;
        /// <summary>
        /// Jump interval for SD playback, its own selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSDJumpInterval;
        private System.Windows.Forms.PictureBox picSDHighSpeedPlay;
        private System.Windows.Forms.PictureBox picSDJump;
        private System.Windows.Forms.PictureBox picSDSkip;
        private System.Windows.Forms.PictureBox picSDReverseSkip;
        private System.Windows.Forms.PictureBox picSDReverseJump;
        private System.Windows.Forms.PictureBox picSDTemporaryStop;
        private System.Windows.Forms.PictureBox picSDStop;
        private System.Windows.Forms.PictureBox picSDPlay;
        private System.Windows.Forms.Label lblSDJumpInterval;
        private System.Windows.Forms.Label lblSDTemporaryStop;
        private System.Windows.Forms.Label lblSDStop;
        private System.Windows.Forms.Label lblSDJump;
        private System.Windows.Forms.Label lblSDPlay;
        private System.Windows.Forms.Label lblSDSkip;
        private System.Windows.Forms.Label lblSDHighSpeedPlay;
        private System.Windows.Forms.Label lblSDReverseJump;
        private System.Windows.Forms.Label lblPrevSkip;
        /// <summary>
        /// Log display pair; _frmSdLogList and _frmSdLogListPortalCGI are the two list windows and
        /// CATEGORY_TYPE_SD is "sdMemoryCardOperation".
        /// </summary>
        private System.Windows.Forms.Panel pnlLogDisp;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.Label lblLogDisp;
        private System.Windows.Forms.PictureBox picList;
        /// <summary>
        /// Second camera operation page; cameraControlPanelPage keeps the page number and starts at
        /// 0.
        /// </summary>
        private System.Windows.Forms.Panel pnlCamOperation2;
        /// <summary>
        /// Privacy mode panel: WMP_MAIN_P_CAM_PRIVACY_MODE_ON 83 and _OFF 84.
        /// </summary>
        private System.Windows.Forms.Panel pnlPrivacyMode;
        private System.Windows.Forms.Label lblPrivacyModeOff;
        private System.Windows.Forms.Label lblPrivacyModeOn;
        private System.Windows.Forms.PictureBox picPrivacyModeOff;
        private System.Windows.Forms.PictureBox picPrivacyModeOn;
        private System.Windows.Forms.Label lblPrivacyMode;
        /// <summary>
        /// Return pair leading back from the second camera page.
        /// </summary>
        private System.Windows.Forms.Panel pnlCameraReturn;
        private System.Windows.Forms.PictureBox picCameraReturn;
        private System.Windows.Forms.Label lblCameraReturn;
        /// <summary>
        /// Compensation value panel, name-matched to WMP_MAIN_P_CAM_SET_COMPENSATION_VALUE (151).
        /// </summary>
        private System.Windows.Forms.Panel pnlCompensation;
        private System.Windows.Forms.Label lblCompensationValue;
        private System.Windows.Forms.Label lblCompensationReset;
        private System.Windows.Forms.PictureBox picCompensationReset;
        private System.Windows.Forms.Label lblCompensationAdd;
        private System.Windows.Forms.Label lblCompensationDeff;
        private System.Windows.Forms.PictureBox picCompensationAdd;
        private System.Windows.Forms.PictureBox picCompensationDeff;
        /// <summary>
        /// TrackBar for the value. Setting Value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, so a received value has to be clamped first.
        /// </summary>
        private System.Windows.Forms.TrackBar sliderCompensationValue;
        /// <summary>
        /// PC aggregation entry, name-matched to CATEGORY_TYPE_PC_MOR ("pcMor") and WMP codes 152
        /// to 159; _judgePcMorMode and _judgeOneAreaPcMorMode start false.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPCMOR;
        /// <summary>
        /// Panel for frame editing; _pcMorRectEditControl, _morRectEditPrevAreaMode and
        /// _prevAreaMode keep the edit control and the area mode to go back to.
        /// </summary>
        private System.Windows.Forms.Panel pnlPcMorRectEdit;
        /// <summary>
        /// Compensation off and on pairs: WMP_MAIN_P_CAM_COMPENSATION_ON 78 and _OFF 79.
        /// </summary>
        private System.Windows.Forms.Label lblCompensationOFF;
        private System.Windows.Forms.Label lblCompensationOn;
        private System.Windows.Forms.PictureBox picCompensationOFF;
        private System.Windows.Forms.PictureBox picCompensationOn;
        private System.Windows.Forms.Label lblCompensation;
        /// <summary>
        /// Auto back focus panel, name-matched to WMP_MAIN_P_CAM_AUTO_BACK_FORCUS (75).
        /// </summary>
        private System.Windows.Forms.Panel pnlAutoBackFocus;
        private System.Windows.Forms.Label lblAutoBackFocusStart;
        private System.Windows.Forms.PictureBox picAutoBackFocusStart;
        private System.Windows.Forms.Label lblAutoBackFocus2;
        private System.Windows.Forms.Label lblAutoBackFocus;
        /// <summary>
        /// Super dynamic panel: ON 76 and OFF 77.
        /// </summary>
        private System.Windows.Forms.Panel pnlSuperDynamic;
        private System.Windows.Forms.Label lblSuperDynamicOff;
        private System.Windows.Forms.Label lblSuperDynamicOn;
        private System.Windows.Forms.PictureBox picSuperDynamicOff;
        private System.Windows.Forms.PictureBox picSuperDynamicOn;
        private System.Windows.Forms.Label lblSuperDynamic;
        /// <summary>
        /// Tab strip switching between the camera and playback pages.
        /// </summary>
        private System.Windows.Forms.Panel pnlOperationTab;
        /// <summary>
        /// Playback tab picture; PictureBox tabs only react to the mouse, since the control cannot
        /// take focus.
        /// </summary>
        private System.Windows.Forms.PictureBox picHddTab;
        private System.Windows.Forms.PictureBox picCamTab;
        /// <summary>
        /// Second bar picture, next to picpnlVerticalBar.
        /// </summary>
        private System.Windows.Forms.PictureBox picpnlClossBar;
        /// <summary>
        /// Wiper panel: WMP_MAIN_P_WIPER_ON 160 and _OFF 161, with cboWiper for choices.
        /// </summary>
        private System.Windows.Forms.Panel pnlWiper;
        private System.Windows.Forms.ComboBox cboWiper;
        private System.Windows.Forms.Label lblWiperStop;
        private System.Windows.Forms.Label lblWiperStart;
        private System.Windows.Forms.PictureBox picWiperStop;
        private System.Windows.Forms.PictureBox picWiperStart;
        private System.Windows.Forms.Label lblWiper;
        /// <summary>
        /// Preset delete pair, name-matched to WMP_MAIN_P_CAM_PRESET_DELETE (162).
        /// </summary>
        private System.Windows.Forms.Label lblDeletePreset;
        private System.Windows.Forms.PictureBox picDeletePreset;

        #endregion コントロール

        #region Win32 API

        /// <summary>
        /// Creates or opens a named section. With hFile set to INVALID_HANDLE_VALUE (all bits set)
        /// the section lives in the paging file; flProtect PAGE_READWRITE is 0x04, and the size is
        /// split into high and low 32 bits, e.g. 4096 bytes is high 0, low 4096. If the name
        /// already exists, the handle points to the existing section and Marshal.GetLastWin32Error,
        /// available because SetLastError is true, returns ERROR_ALREADY_EXISTS (183). On failure
        /// it returns IntPtr.Zero.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFileMapping", SetLastError = true)]
        private static extern IntPtr CreateFileMapping(UIntPtr hFile, IntPtr lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);

        /// <summary>
        /// Maps a view of a section into this process. SECTION_ALL_ACCESS is 0x000F0000 | 0x1 | 0x2
        /// | 0x4 | 0x8 | 0x10 = 0x000F001F; a byte count of 0 maps the whole section. It returns
        /// the base address or IntPtr.Zero, and the memory is read or written through Marshal
        /// calls.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "MapViewOfFile", SetLastError = true)]
        private static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

        /// <summary>
        /// Releases one view from MapViewOfFile. Each successful map pairs with one unmap, and the
        /// address becomes invalid after the call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "UnmapViewOfFile")]
        private static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        /// <summary>
        /// Closes a kernel handle. A named section stays alive while any handle or view is open, so
        /// only after the last one is released does a new CreateFileMapping with that name stop
        /// reporting 183.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Ends a process at once with the given exit code; the target runs no cleanup or finally
        /// blocks, and the handle needs terminate access, as Process.Handle provides.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "TerminateProcess")]
        private static extern bool TerminateProcess(IntPtr hProcess, int uiExitCode);

        /// <summary>
        /// Returns how many GUI objects a process holds: uiFlags 0 counts GDI objects and 1 counts
        /// USER objects; 0 also means failure.
        /// </summary>
        [DllImport("User32", EntryPoint = "GetGuiResources")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        /// <summary>
        /// Makes hWndChild a child of hWndNewParent and returns the previous parent, or zero on
        /// failure. Child windows of one parent overlap cleanly only when they have the
        /// WS_CLIPSIBLINGS style (0x04000000).
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
        private static extern long SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// With GWL_STYLE (-16) this reads the style bits; visibility is (style &amp; WS_VISIBLE)
        /// != 0, with WS_VISIBLE 0x10000000.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLongA", SetLastError = true)]
        private static extern long GetWindowLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// Writes a whole style value, so existing bits must be merged: 0x10000000 |
        /// WS_CLIPSIBLINGS gives 0x14000000. Both fit in the int dwNewLong.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongA", SetLastError = true)]
        private static extern long SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);

        /// <summary>
        /// True only when the window and every parent have WS_VISIBLE; a window covered by others
        /// or placed off screen still counts as visible.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
        private static extern bool IsWindowVisible(IntPtr hwnd);

        /// <summary>
        /// Windows may refuse the request when the calling process is not in the foreground; it
        /// then returns false and may only flash the taskbar button.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// TOPMOST_FLAGS is SWP_NOSIZE | SWP_NOMOVE = 0x0003, so x, y, cx and cy are ignored and
        /// only the z-order changes; hWndInsertAfter HWND_TOPMOST (-1) or HWND_NOTOPMOST (-2) puts
        /// a window in or out of the topmost band.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        /// <summary>
        /// For a child window x and y are relative to the parent's client area, for a top-level
        /// window they are screen coordinates. With repaint true the window is redrawn after the
        /// move.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MoveWindow", SetLastError = true)]
        private static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

        /// <summary>
        /// SW_HIDE 0 hides, SW_SHOW 5 shows and activates, SW_SHOWNA 8 shows without taking focus.
        /// The return value tells whether the window was visible before, not whether the call
        /// worked.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// Blocks until the target window procedure returns, so a hung window in another process
        /// hangs this thread too. Across processes only system messages such as WM_COPYDATA
        /// (0x004A) carry pointed-to data; private codes from WM_USER (0x0400) up pass wParam and
        /// lParam as bare numbers.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Like SendMessage with a limit. SEND_MESSAGE_TIMEOUT_TICK is 2 × 60 × 1000 = 120000 ms,
        /// two minutes; SMTO_ABORTIFHUNG | SMTO_NOTIMEOUTIFNOTHUNG is 0x2 | 0x8 = 0xA. A zero
        /// return means failure or timeout, and lpdwResult receives the reply unless IntPtr.Zero is
        /// passed.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageTimeout", SetLastError = true)]
        private static extern int SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, IntPtr lParam, int fuFlags, int uTimeout, IntPtr lpdwResult);

        /// <summary>
        /// Queues the message and returns at once, nonzero on success. Data a pointer refers to may
        /// be gone by the time it is handled, and WM_COPYDATA cannot be posted.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Calls the callback once for each top-level window until it returns false. The
        /// WNDENUMPROC delegate must stay referenced until the call returns, or the garbage
        /// collector can free it while Windows still calls it.
        /// </summary>
        [DllImport("user32", EntryPoint = "EnumWindows")]
        private static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, IntPtr lParam);

        /// <summary>
        /// Returns the thread id and writes the process id through the out argument; comparing that
        /// id with Process.Id, for example of entries in appProc, links a window found by
        /// EnumWindows to a process.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindowThreadProcessId")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// Writes the window class name into the StringBuilder; nMaxCount should be its capacity.
        /// Returns the characters copied, 0 on failure; class names are at most 256 characters.
        /// </summary>
        [DllImport("User32.Dll", EntryPoint = "GetClassName", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder s, int nMaxCount);

        /// <summary>
        /// Searches the children of hWnd1 (zero means the desktop) after hWnd2 (zero means from the
        /// first); a null class or title matches any. Returns zero when nothing is found.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowEx", CharSet = CharSet.Auto)]
        private static extern int FindWindowEx(IntPtr hWnd1, IntPtr hWnd2, string lpClassName, string lpWindowName);

        /// <summary>
        /// Copies up to nMaxCount - 1 characters of the caption plus a terminator and returns the
        /// length copied; for windows of other processes it can return the stored caption without
        /// text that the owner supplies on demand.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetWindowText", CharSet = CharSet.Auto)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// The WINDOWPLACEMENT length field must hold Marshal.SizeOf of the structure before the
        /// call. The result includes the restored position even while the window is minimized or
        /// maximized.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        /// <summary>
        /// Plays a sound file or resource. A process plays one such sound at a time, so a new call
        /// stops the previous one, and passing null stops playback; ALARM_SOUND (0) and
        /// TROUBLE_SOUND (1) select which sound a start or stop applies to.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound", CharSet = CharSet.Auto)]
        private static extern bool PlaySound(string pszSound, IntPtr hmod, PlaySoundFlags fdwSound);

        #endregion Win32 API
    }
}
