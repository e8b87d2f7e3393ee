using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System.Reflection;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMonitorDDPMainForm
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region Member

        /// <summary>
        ///  モニター画面状態
        /// LiveMonitorPanel 状態
        ///
        /// [Enum] MonitaStateType
        /// </summary>
        private MonitaStateType _monitaStateType = MonitaStateType.NONE;

        /// <summary>
        ///  SystemSettingModel.
        /// システム設定
        /// </summary>
        private SystemSettingModel _systemSettingModel = null;

        /// <summary>
        ///  LiveMax Screen Number.
        /// 最大分割数
        /// </summary>
        private int _liveMaxScreenNumber = 0;

        /// <summary>
        /// メニュー表示・非表示.
        /// 設定画面面
        /// </summary>
        private bool _mnuControlPanelChecked = false;


        /// <summary>
        ///  表示されたモニター番号.
        /// </summary>
        private int _LiveMonitorIdx=1;

        /// <summary>
        /// 表示されたLiveMonitorIP番号.
        /// </summary>
        private int _LiveMonitorIPIdx=1;

        /// <summary>
        ///  Avmd初段のフレームのみ表示するように
        /// AVMD 脈波
        /// </summary>
        private bool _firstAvmdFrame = false;

        /// <summary>
        ///  Avmd初段のトレースのみ表示するように
        /// AVMD 脈波
        /// </summary>
        private bool _firstAvmdTraceLine = false;

        /// <summary>
        /// ダウンロード画面が表示されているかどうか
        /// </summary>
        private bool _flgDownloadForm = false;

        /// <summary>
        /// RQA#13788対応:顔・EV機能にてメニュが紛れる事象対応.
        /// </summary>
        public static LiveMainFormIP Instance { get; set; }

        /// <summary>
        /// メモリ解放タイマー
        /// </summary>
        private System.Timers.Timer _releaseMemorytimer;

        /// <summary>
        ///
        /// カメラが見つかるかどうか
        ///  CAMERA FOUND or NOT
        /// </summary>
        private bool cameraExists = false;

        /// <summary>
        /// 最終的に印刷する時選択したパス
        /// 画像保存フルパス
        /// </summary>
        private string _saveFileDialogSaveDirectory = "";

        /// <summary>
        /// Group毎にエリアモードを記憶する
        /// </summary>
        private FromMain.ImageAreaUC.AreaModeType _groupAreaMode = FromMain.ImageAreaUC.AreaModeType.PTZ1SCREEN;

        /// <summary>
        /// 直前のエリアモード
        /// </summary>
        private FromMain.ImageAreaUC.AreaModeType oldAreaMode;

        /// <summary>
        /// シーケンス一覧メニュー
        /// </summary>
        private SequenceListMenuItem _sequenceListMenuItem;

        /// <summary>
        /// シーケンスタイマー有効状態
        /// </summary>
        private bool tmrSequenceEnabled;

        #endregion

        #region 入力フォームの定義

        #region カテゴリー区分

        /// <summary>
        /// LiveMonitor-Default
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";

        /// <summary>
        /// LiveMonitor-Control
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// LiveMonitor-Download
        /// </summary>
        private const string CATEGORY_TYPE_DOWNLOAD = "download";

        /// <summary>
        /// LiveMonitor-Play
        /// </summary>
        private const string CATEGORY_TYPE_PLAY = "play";

        /// <summary>
        /// LiveMonitor-ManualRecording
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";

        /// <summary>
        /// LiveMonitor-Audio
        /// </summary>
        private const string CATEGORY_TYPE_AUDIO = "audio";

        #endregion

        #region コマンド区分

        /// <summary>
        /// OPE_COMMAND_TYPE_LIVE
        /// </summary>
        private const string COMMAND_TYPE_LIVE = "NW";

        /// <summary>
        /// OPE_COMMAND_TYPE_EQUIPMENTINFO
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";

        /// <summary>
        /// OPE_COMMAND_TYPE_CAMERAINFO
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>
        /// OPE_COMMAND_TYPE_CAMERAGROUP
        /// </summary>
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";

        /// <summary>
        /// OPE_COMMAND_TYPE_SEQUENCELIST
        /// </summary>
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";

        /// <summary>
        /// OPE_STATUS
        /// </summary>
        private const string COMMAND_TYPE_STATUS = "Status";

        /// <summary>
        /// ManualRecording
        /// </summary>
        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";

        /// <summary>
        /// CameraStatus
        /// </summary>
        private const string COMMAND_TYPE_CAMERASTATUS = "CameraStatus";

        #endregion

        /// <summary>
        /// アップグレード
        /// LiveMonitor-FaceOperation
        /// </summary>
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";
        /// <summary>
        /// Category names for the particular-person search and HTML output; as with the other
        /// category constants, the string is the key, so changing it changes which category is
        /// matched.
        /// </summary>
        private const string CATEGORY_TYPE_PARTICULAR_PERSON_SEARCH = "particularPersonSearch";
        /// <summary>
        /// Spelled with the suffix "HTML", which is part of the category key.
        /// </summary>
        private const string CATEGORY_TYPE_PARTICULAR_PERSON_OUTPUT = "particularPersonOutputHTML";

        /// <summary>
        /// オペレーションのフォーム名称
        /// LOGフォーム名
        /// </summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVEMAIN";


        /// <summary>
        /// データを取得する為のList
        /// </summary>
        private Collection<GroupListMenuItem> _GroupListItems;

        /// <summary>
        /// 共有メモリ
        /// </summary>
        private SharedMemoryName m_memName;

        #endregion

        #region メニューのカテゴリー・コマンド名称

        /// <summary>
        /// Play
        /// </summary>
        private const string COMMANDNAME_PLAY = "Play";

        #endregion

        #region Enum

        #region 画面状態の設定

        /// <summary>
        /// 全画面表示画面状態
        /// </summary>
        private FromMain.ImageAreaUC.PlayStateType _fullScreenMode = FromMain.ImageAreaUC.PlayStateType.NONE;

        #endregion

        #endregion


        #region メニューイベント処理

        /// <summary>
        /// カメラが見つかるかどうか
        /// 追従カメラが存在するか否か
        /// </summary>
        private bool m_forcusCameraExistFlg = false;

        /// <summary>
        /// Together with m_parentMessage, a plain flag field that starts false; these flags are set
        /// and read by message handling elsewhere in the class.
        /// </summary>
        private bool m_focusProc = false;
        /// <summary>
        /// Starts false, so no parent message is treated as pending until it is set.
        /// </summary>
        private bool m_parentMessage = false;

        /// <summary>
        /// 魚眼情報表示フォーム
        /// </summary>
        private FishEyeForm _fishEyeForm;

        /// <summary>
        /// 魚眼情報表示フォームの更新間隔
        /// </summary>
        private int _fishEyeFormUpdateInterval;

        /// <summary>
        /// 魚眼情報表示フォームのサイズ
        /// </summary>
        private int _fishEyeFormSize;
        #endregion

        #region HDD再生コマンド

        /// <summary>
        /// HDD再生 コマンド
        /// </summary>
        public const int WMP_MAIN_P_HDD_PLAY_LAST = 0x0001; // 直前再生
        /// <summary>
        /// The HDD playback commands are consecutive codes 0x0001 to 0x0011; each value must stay
        /// unique within this group, since a receiver tells the commands apart by number alone.
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FAST_PLAY = 0x0002; // 逆方向倍速再生
        public const int WMP_MAIN_P_HDD_BACK_SKIP = 0x0003; // 逆方向早送再生
        public const int WMP_MAIN_P_HDD_BACK_PLAY = 0x0004; // 逆方向再生
        public const int WMP_MAIN_P_HDD_START_PLAY = 0x0005; // 開始再生
        public const int WMP_MAIN_P_HDD_SKIP = 0x0006; // 早送り再生
        public const int WMP_MAIN_P_HDD_FAST_PLAY = 0x0007; // 倍速再生
        public const int WMP_MAIN_P_HDD_BACK_JUMP = 0x0008; // 逆ジャンプ再生
        public const int WMP_MAIN_P_HDD_BACK_FRAME_PLAY = 0x0009; // 逆方向コマ送り再生
        /// <summary>
        /// 0x000a pause and 0x000b stop lie between the frame-step commands, so the values do not
        /// group by direction or kind.
        /// </summary>
        public const int WMP_MAIN_P_HDD_PAUSE = 0x000a; // 一時静止
        public const int WMP_MAIN_P_HDD_STOP_PLAY = 0x000b; // 停止
        public const int WMP_MAIN_P_HDD_FRAME_PLAY = 0x000c; // コマ送り再生
        public const int WMP_MAIN_P_HDD_JUMP = 0x000d; // ジャンプ再生
        public const int WMP_MAIN_P_HDD_SPEED_UP = 0x000e; // 再生速度アップ
        public const int WMP_MAIN_P_HDD_SPEED_DOWN = 0x000f; // 再生速度ダウン
        /// <summary>
        /// Recording start and stop share this numbering with the playback commands, continuing at
        /// 0x0010 and 0x0011.
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_START = 0x0010; // 録画開始
        public const int WMP_MAIN_P_HDD_RECORD_STOP = 0x0011; // 録画停止
        #endregion

        /// <summary>
        /// Starts false, so the particular-person server is treated as unused until the flag is
        /// set.
        /// </summary>
        private bool _particularPersonServerFlag = false;

        #region 画像保存処理タイプ
        /// <summary>
        /// Starts at 1, which the comment names as saving the image as a file; other save types use
        /// other values.
        /// </summary>
        private int _imageSaveType = 1;    // ファイルのまま保存
        #endregion

        #region ExAudio ビットフィールド格納
        /// <summary>
        /// ExAudioアイコン常時表示可否[読み取り専用]
        /// </summary>
        private bool _exAudioIconAlwaysDispleayMode;
        #endregion

        #region WndMsgタイムアウトError画面表示状態
        /// <summary>
        /// EvCtrWndProcSub・EvMonWndProcSubぞれぞれTimeoutが発生して、WM_USER_LIVE_PARENTが遅延になっている状態保持
        /// </summary>
        private bool _wndMsgTimeoutError = false;
        #endregion

        #region SD録画状態
        /// <summary>
        /// SD録画ON状態フラグ
        /// </summary>
        private const int SD_REC_ON_STATE_FLAG = 14;
        /// <summary>
        /// レコード不可用（ヘッダ異常）
        /// </summary>
        private const int SD_REC_HEADER_INFO_ERROR = 0xffff;
        /// <summary>
        /// レコード不可用（ヘッダ以外異常）
        /// </summary>
        private const int SD_REC_OTHER_ERROR = 0xfffd;
        #endregion

        #region 共有メモリ定数
        /// <summary>
        /// 標準書き込み権プロセス
        /// </summary>
        private const uint STANDARD_RIGHTS_REQUIRED = (0x000F0000);
        /// <summary>
        /// セクションオブジェクトのアクセス権
        /// </summary>
        private const uint SECTION_QUERY = 0x0001;
        /// <summary>
        /// Section rights are single bits so they can be OR-ed into one access mask, as
        /// SECTION_ALL_ACCESS does below.
        /// </summary>
        private const uint SECTION_MAP_WRITE = 0x0002;
        private const uint SECTION_MAP_READ = 0x0004;
        private const uint SECTION_MAP_EXECUTE = 0x0008;
        private const uint SECTION_EXTEND_SIZE = 0x0010;
        /// <summary>
        /// The combined mask is 0x000F0000 | 0x1 | 0x2 | 0x4 | 0x8 | 0x10 = 0x000F001F, every
        /// section right together with the standard required rights.
        /// </summary>
        private const uint SECTION_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED |
                                                                                     SECTION_QUERY |
                                                                              SECTION_MAP_WRITE |
                                                                               SECTION_MAP_READ |
                                                                            SECTION_MAP_EXECUTE |
                                                                             SECTION_EXTEND_SIZE);
        /// <summary>
        /// ファイルマッピングオブジェクトのアクセス権
        /// </summary>
        private const int FILE_MAP_WRITE = 2;
        /// <summary>
        /// エラー
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        #endregion
        #region 共有メモリDllImport句
        /// <summary>
        /// 共有メモリオープン
        /// </summary>
        /// <param name="dwDesiredAccess">アクセスタイプ</param>
        /// <param name="bInheritHandle">ハンドルの継承可否</param>
        /// <param name="lpName">名前</param>
        /// <returns>共有メモリへのポインタ</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr OpenFileMapping(
                                                                                uint dwDesiredAccess,
                                                                                uint bInheritHandle,
                                                                                string lpName
                                                                            );

        /// <summary>
        /// 共有メモリにマッピング
        /// </summary>
        /// <param name="hFileMappingObject">OpenFileMappingの戻り値</param>
        /// <param name="dwDesiredAccess">アクセスタイプ</param>
        /// <param name="dwFileOffsetHigh">オフセット上位</param>
        /// <param name="dwFileOffsetLow">オフセット下位</param>
        /// <param name="dwNumberOfBytesToMap">マッピングするバイト数</param>
        /// <returns>マッピング領域へのポインタ</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr MapViewOfFile(
                                                                                IntPtr hFileMappingObject,
                                                                                uint dwDesiredAccess,
                                                                               uint dwFileOffsetHigh,
                                                                               uint dwFileOffsetLow,
                                                                               uint dwNumberOfBytesToMap
                                                                             );

        /// <summary>
        /// マッピング解放
        /// </summary>
        /// <param name="lpBaseAddress">MapViewOfFileの戻り値</param>
        /// <returns>true:成功 false:失敗</returns>
        [DllImport("kernel32.dll")]
        static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        /// <summary>
        /// クローズ処理
        /// </summary>
        /// <param name="hObject">OpenFileMappingの戻り値</param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr hObject);
        #endregion
        /// <summary>
        /// アプリケーションの利用リソースを取得
        /// </summary>
        /// <param name="hProcess">プロセス</param>
        /// <param name="uiFlags">取得内容</param>
        /// <returns>リソース値</returns>
        [DllImport("User32")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        /// <summary>
        /// GDIリソース使用量を取得
        /// </summary>
        /// <returns></returns>
        private static int GetGuiResourcesGDICount()
        {
            // GetGuiResources with flag 0 returns the count of GDI objects held by this process;
            // the handle comes from the current process, so the count never covers other
            // processes.
            return GetGuiResources(Process.GetCurrentProcess().Handle, 0);
        }

        /// <summary>
        /// ユーザーリソース使用量を取得
        /// </summary>
        /// <returns></returns>
        private static int GetGuiResourcesUserCount()
        {
            // Flag 1 asks GetGuiResources for the count of USER objects (windows, menus, cursors)
            // instead of GDI objects; both helpers differ only in this flag.
            return GetGuiResources(Process.GetCurrentProcess().Handle, 1);
        }
        #region 共Windows アプリケーションで有効な処理
        /// <summary>
        /// ウインドウの検索
        /// </summary>
        /// <param name="lpClassName">クラス名</param>
        /// <param name="lpWindowName">ウインドウ名</param>
        /// <returns>ウィンドウハンドル</returns>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// ウインドウにメッセージを送る
        /// </summary>
        /// <param name="hWnd">メッセージを送るウィンドウのハンドル</param>
        /// <param name="Msg">メッセージ</param>
        /// <param name="wParam">メッセージの最初のパラメータ</param>
        /// <param name="lParam">２番目のメッセージパラメータ</param>
        /// <returns>メッセージ処理の結果</returns>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        /// <summary>
        /// ウィンドウにメッセージを送り、メッセージが処理されるか、タイムアウトが発生するまで返ってこない
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="fuFlags">送信方法</param>
        /// <param name="uTimeout">タイムアウトまでのミリ秒単位の時間</param>
        /// <param name="lpdwResult">メッセージが受信された時に関数を返してくる処理の結果</param>
        /// <returns>関数が成功した時は0以外が、失敗した時は0を返す</returns>
        [DllImport("user32.dll")]
        static extern int SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, IntPtr lParam, int fuFlags, int uTimeout, IntPtr lpdwResult);
        /// <summary>
        /// ウィンドウスレッドのメッセージキューに、指定されたメッセージを配置し、配置したメッセージを処理するスレッドへの結果を返します。
        /// </summary>
        /// <param name="hWnd">メッセージを送るウィンドウのハンドル</param>
        /// <param name="Msg">送るメッセージ</param>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern int PostMessage(
            IntPtr hWnd,
            int Msg,
            int wParam,
            IntPtr lParam);

        /// <summary>
        /// ウィンドウの位置を変更する
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="hWndInsertAfter">ウィンドウを配置するウィンドウハンドル</param>
        /// <param name="x">左端のx座標</param>
        /// <param name="y">上端のｙ座標</param>
        /// <param name="cx">クライアント座標の幅</param>
        /// <param name="cy">クライアント座標の高さ</param>
        /// <param name="flags">サイズおよび位置のオプション</param>
        /// <returns>関数が成功した時はTrue、失敗した時はFalse</returns>
        [DllImport("user32.dll")]
        static extern bool SetWindowPos(
            IntPtr hWnd,
            IntPtr hWndInsertAfter,
            int x,
            int y,
            int cx,
            int cy,
            uint flags);

        /// <summary>
        /// ウィンドウを最前面に表示する
        /// </summary>
        /// <param name="hWnd">最前面に表示するウィンドウのハンドル</param>
        /// <returns>呼び出しに成功すれば0以外が、失敗すれば0が返る</returns>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);


        /// <summary>
        /// ウィンドウを最前面固定する
        /// </summary>
        private const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;

        /// <summary>
        /// ウィンドウのサイズを変更しない
        /// </summary>
        private const uint SWP_NOSIZE = (0x0001);
        /// <summary>
        /// 現在の位置を維持する
        /// </summary>
        private const uint SWP_NOMOVE = (0x0002);
        /// <summary>
        /// ウィンドウをアクティブにしない
        /// </summary>
        private const uint SWP_NOACTIVATE = (0x0010);

        /// <summary>
        /// タイムアウト設定
        ///　SendMessageTimeout関数で使用するパラメータ
        /// </summary>
        /// <remarks>
        /// SMTO_NORMAL
        /// 	呼び出し側のスレッドはメッセージが戻ってくるまで完全にブロックされます。
        /// SMTO_BLOCK
        /// 	呼び出し側のスレッドはブロックされます。但し引数は呼び出し側では無効になります。
        /// SMTO_ABORTIFHUNG
        /// 	受信側のスレッドがハングアップ状態にあるならば直ちに返ります。
        /// 	受信側でこの指定がされていない場合は、uTimeoutで指定した時間が経過次第返ります。
        /// SMTO_NOTIMEOUTIFNOTHUNG
        /// 	受信側のスレッドがハングアップ状態でない限り、
        /// 	何らかの処理が終了するまではタイムアウトの状態にはなりません。
        /// </remarks>
        const int SMTO_NORMAL = 0x0000;
        /// <summary>
        /// The SMTO flags are bit values passed as fuFlags to SendMessageTimeout and may be OR-ed
        /// together; SMTO_NORMAL is zero and so adds no bit.
        /// </summary>
        const int SMTO_BLOCK = 0x0001;
        /// <summary>
        /// SMTO_ABORTIFHUNG makes the call return at once when the receiving thread is judged hung,
        /// instead of waiting the full timeout.
        /// </summary>
        const int SMTO_ABORTIFHUNG = 0x0002;
        /// <summary>
        /// SMTO_NOTIMEOUTIFNOTHUNG holds the wait past the timeout for as long as the receiver is
        /// not hung.
        /// </summary>
        const int SMTO_NOTIMEOUTIFNOTHUNG = 0x0008;

        /// <summary>
        /// Held as an int mode value and starts at 0; the other values it may take are set
        /// elsewhere in the class.
        /// </summary>
        private int _doubleWindowMode = 0;
        #endregion

        #region 禁止ウィンドウメッセージケース
        /// <summary>
        /// ウィンドウを破棄可能
        /// </summary>
        public const int WM_CLOSE = 0x0010;

        /// <summary>
        /// ウィンドウ間でのデータコピー
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
        // WndProc names the sender's WM_COPYDATA so.
        public const int WM_MAIN_P_COPYDATA = WM_COPYDATA;
        #endregion

        #region ウィンドウメッセージケース
        /// <summary>
        ///  Fwが独自で定義する最小のメッセージ番号です。
        /// </summary>
        public const int WM_USER = 0x0400;

        #region インフォメーションの設定
        /// <summary>
        /// アラームライブ.
        /// </summary>
        public const int WMP_ALARM_LIVE = (0x0001);

        /// <summary>
        ///  画面０エリア選択.
        /// </summary>
        public const int WMP_CAM_SELECT_0 = (0x0002);

        /// <summary>
        ///  画面１エリア選択.
        /// </summary>
        public const int WMP_CAM_SELECT_1 = (0x0003);

        /// <summary>
        /// 画面２エリア選択.
        /// </summary>
        public const int WMP_CAM_SELECT_2 = (0x0047);
        /// <summary>
        /// The area-select message values do not run on from WMP_CAM_SELECT_2 (0x0047); 3 to 5 use
        /// 0x0050 to 0x0052, so an area index cannot be turned into a message number by adding to a
        /// base.
        /// </summary>
        public const int WMP_CAM_SELECT_3 = (0x0050);
        public const int WMP_CAM_SELECT_4 = (0x0051);
        public const int WMP_CAM_SELECT_5 = (0x0052);

        /// <summary>
        /// 画像情報.
        /// </summary>
        public const int WMP_IMAGE_INFO_SET = (0x0005);

        /// <summary>
        /// WMP_MAIN_P_CAM_ZOOM_MINUS
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_MINUS = (0x0006);

        /// <summary>
        /// WMP_MAIN_P_CAM_ZOOM_PLUS
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_PLUS = (0x0007);

        /// <summary>
        /// WMP_MAIN_P_CAM_ZOOM_END
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_END = (0x0008);

        /// <summary>
        /// WMP_MAIN_P_CAM_ZOOM_RESET
        /// </summary>
        public const int WMP_MAIN_P_CAM_ZOOM_RESET = (0x0009);

        /// <summary>
        /// WMP_MAIN_P_CAM_FOCUS_AUTO(0x000A)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_AUTO = (0x000A);

        /// <summary>
        /// WMP_MAIN_P_CAM_FOCUS_NEAR(0x000B)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_NEAR = (0x000B);

        /// <summary>
        /// WMP_MAIN_P_CAM_FOCUS_FAR(0x000C)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_FAR = (0x000C);

        /// <summary>
        /// WMP_MAIN_P_CAM_FOCUS_END(0x000D)
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_END = (0x000D);

        /// <summary>
        /// 自動追尾コマンド  WMP_MAIN_P_CAM_AUTO_TRACK(0x000E)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_TRACK = (0x000E);

        /// <summary>
        /// 自動巡回処理（開始） WMP_MAIN_P_CAM_AUTO_START(0x000F)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_START = (0x000F);

        /// <summary>
        /// プリセットシーケンス巡回 WMP_MAIN_P_CAM_AUTO_PRESET_SEQ(0x0010)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PRESET_SEQ = (0x0010);

        /// <summary>
        /// スキャン巡回 WMP_MAIN_P_CAM_AUTO_SORT(0x0011)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_SORT = (0x0011);

        /// <summary>
        /// パターン巡回2 WMP_MAIN_P_CAM_AUTO_PATROL2(0x0013)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL2 = (0x0013);

        /// <summary>
        /// パターン巡回3 WMP_MAIN_P_CAM_AUTO_PATROL3(0x0014)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL3 = (0x0014);

        /// <summary>
        /// パターン巡回4 WMP_MAIN_P_CAM_AUTO_PATROL4(0x0015)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL4 = (0x0015);

        /// <summary>
        /// 自動巡回（終了） WMP_MAIN_P_CAM_AUTO_END(0x0016)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_END = (0x0016);

        /// <summary>
        /// Lumix ライト暗 WMP_MAIN_P_CAM_LUMI_DOWN(0x0017)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_DOWN = (0x0017);

        /// <summary>
        /// Lumix ライト 通常 WMP_MAIN_P_CAM_LUMI_NORMAL(0x0018)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_NORMAL = (0x0018);

        /// <summary>
        /// Lumix ライト明 WMP_MAIN_P_CAM_LUMI_UP(0x0019)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_UP = (0x0019);

        /// <summary>
        /// Lumix ライト（終了） WMP_MAIN_P_CAM_LUMI_END(0x001A)
        /// </summary>
        public const int WMP_MAIN_P_CAM_LUMI_END = (0x001A);

        /// <summary>
        /// プリセットコマンド WMP_MAIN_P_CAM_PRESET(0x001B)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET = (0x001B);

        /// <summary>
        /// プリセット登録コマンド WMP_MAIN_P_CAM_PRESET_SAVE(0x001C)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET_SAVE = (0x001C);

        /// <summary>
        /// 補助光OPEN  WMP_MAIN_P_CAM_AUX_OPEN(0x001D)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUX_OPEN = (0x001D);

        /// <summary>
        /// 補助光CLOSE WMP_MAIN_P_CAM_AUX_CLOSE(0x001E)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUX_CLOSE = (0x001E);

        /// <summary>
        /// パンチルト上 WMP_MAIN_P_CAM_PANTILT_UP(0x001F)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_UP = (0x001F);

        /// <summary>
        /// パンチルト右上 WMP_MAIN_P_CAM_PANTILT_RUP(0x0020)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RUP = (0x0020);

        /// <summary>
        /// パンチルト右 WMP_MAIN_P_CAM_PANTILT_RIGHT(0x0021)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RIGHT = (0x0021);

        /// <summary>
        /// パンチルト右下 WMP_MAIN_P_CAM_PANTILT_RDOWN(0x0022)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RDOWN = (0x0022);

        /// <summary>
        /// パンチルト下 WMP_MAIN_P_CAM_PANTILT_DOWN(0x0023)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_DOWN = (0x0023);

        /// <summary>
        /// パンチルト左下 WMP_MAIN_P_CAM_PANTILT_LDOWN(0x0024)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LDOWN = (0x0024);

        /// <summary>
        /// パンチルト左 WMP_MAIN_P_CAM_PANTILT_LEFT(0x0025)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LEFT = (0x0025);

        /// <summary>
        /// パンチルト左上 WMP_MAIN_P_CAM_PANTILT_LUP(0x0026)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LUP = (0x0026);

        /// <summary>
        /// パンチルト XY WMP_MAIN_P_CAM_PANTILT_XY(0x0027)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_XY = (0x0027);
        /// <summary>
        /// パンチルト パッド範囲外END WMP_MAIN_P_CAM_PANTILT_PAD_END(0x0028)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_PAD_END = (0x0028);

        /// <summary>
        /// パンチルト東全体END WMP_MAIN_P_CAM_PANTILT_END(0x0029)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_END = (0x0029);

        // Names WndProcCopyData reads for the same camera commands: the eight pan/tilt directions,
        // the auxiliary light and the auto focus.
        public const int WMP_MAIN_P_CAM_UP = WMP_MAIN_P_CAM_PANTILT_UP, WMP_MAIN_P_CAM_RIGHT_UP = WMP_MAIN_P_CAM_PANTILT_RUP,
            WMP_MAIN_P_CAM_RIGHT = WMP_MAIN_P_CAM_PANTILT_RIGHT, WMP_MAIN_P_CAM_RIGHT_DOWN = WMP_MAIN_P_CAM_PANTILT_RDOWN,
            WMP_MAIN_P_CAM_DOWN = WMP_MAIN_P_CAM_PANTILT_DOWN, WMP_MAIN_P_CAM_LEFT_DOWN = WMP_MAIN_P_CAM_PANTILT_LDOWN,
            WMP_MAIN_P_CAM_LEFT = WMP_MAIN_P_CAM_PANTILT_LEFT, WMP_MAIN_P_CAM_LEFT_UP = WMP_MAIN_P_CAM_PANTILT_LUP,
            WMP_MAIN_P_AUX_OPEN = WMP_MAIN_P_CAM_AUX_OPEN, WMP_MAIN_P_AUX_CLOSE = WMP_MAIN_P_CAM_AUX_CLOSE,
            WMP_CAM_FOCUS_AUTO = WMP_MAIN_P_CAM_FOCUS_AUTO;

        /// <summary>
        /// カメラテキストデータ設定.
        /// </summary>
        public const int WMP_MAIN_P_SET_CAMERA_TEXT = (0x002D);

        /// <summary>
        /// 再生経過時間 WMP_MAIN_P_SET_PLAYTIME(0x0032)
        /// </summary>
        public const int WMP_MAIN_P_SET_PLAYTIME = (0x0032);

        /// <summary>
        /// グルーパ再生 WMP_MAIN_P_PLAY_MULTI(0x0033)
        /// </summary>
        public const int WMP_MAIN_P_PLAY_MULTI = (0x0033);

        /// <summary>
        /// 停止処理 WMP_MAIN_P_STOP_AREA(0x0034)
        /// </summary>
        public const int WMP_MAIN_P_STOP_AREA = (0x0034);

        /// <summary>
        /// パネルPTZ操作コマンド  WMP_MAIN_P_CONTROLLER_PT_START(0x0035)
        /// </summary>
        public const int WMP_MAIN_P_CONTROLLER_PT_START = (0x0035);  // Ｘ-Y操作ＰＴＺコマンド（開始）

        /// <summary>
        /// パネルZoom操作コマンド  WMP_MAIN_P_CONTROLLER_PT_END(0x0036)
        /// </summary>
        public const int WMP_MAIN_P_CONTROLLER_PT_END = (0x0036);    // Ｘ-Y操作ＰＴＺコマンド（終了

        /// <summary>
        /// マウスドラッグ設定中に... 消さないで.
        /// WMP_MAIN_P_DIRECT_FIRST_PLAY(0x0037)
        /// </summary>
        public const int WMP_MAIN_P_DIRECT_FIRST_PLAY = (0x0037);

        /// <summary>
        /// 光・アラーム監視"通信"中"
        /// </summary>
        public const int WMP_MONI_C_NETWORK_ERR_EVENT = (0x003D);

        /// <summary>
        ///  光・アラーム監視＞"機器"異常 .
        /// </summary>
        public const int WMP_MONI_C_HARDWARE_ERR_EVENT = (0x003E);

        /// <summary>
        ///  全画面表示＞"通信"中 .
        /// </summary>
        public const int WMP_MONI_C_FULL_NETWORK_ERR_EVENT = (0x003F);

        /// <summary>
        ///  全画面表示＞"機器"異常 .
        /// </summary>
        public const int WMP_MONI_C_FULL_HARDWARE_ERR_EVENT = (0x0040);

        /// <summary>
        ///  停止処理全エリアモニター用.
        /// </summary>
        public const int WMP_MONI_P_STOP_AREA = (0x0041);

        /// <summary>
        /// WMP_FULL_P_STOP_AREA
        /// </summary>
        public const int WMP_FULL_P_STOP_AREA = (0x0042);

        /// <summary>
        ///  ライブ監視画面初期化処理※カメラステータス取得
        /// </summary>
        public const int WMP_GET_CAM_STATUS = (0x0043);

        /// <summary>
        ///  ライブ監視画面初期化処理※機器一覧取得
        /// </summary>
        public const int WMP_GET_STATUS = (0x0044);

        /// <summary>
        ///  クリアORイメージなしボタン押下時
        /// </summary>
        public const int WMP_AREA_CLEAR = (0x0045);

        /// <summary>
        /// 全画面状態テキスト表示設定
        /// </summary>
        public const int WMP_FULL_P_SET_DISP_TEXT = (0x0046);

        /// <summary>
        /// 全画面表示 アラームフレーム再設定 (0x0048)
        /// </summary>
        public const int WMP_FULL_P_SET_ALARM_FRAME = (0x0048);

        /// <summary>
        /// 全画面表示からモニター画面表示再開時エリアセレクト
        /// WMP_MAIN_P_AREA_SELECT
        /// </summary>
        public const int WMP_MAIN_P_AREA_SELECT = (0x0049);

        /// <summary>
        /// WMP_FULL_P_AREA_SELECT
        /// </summary>
        public const int WMP_FULL_P_AREA_SELECT = (0x004A);

        /// <summary>
        ///追従・フォーカス 位置記憶 WMP_MAIN_P_CAM_AUTO_BACK_FORCUS(0x004B)
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_BACK_FORCUS = (0x004B);

        /// <summary>
        /// スーパーダイナミック On WMP_MAIN_P_CAM_SUPERDYNAMIC_ON(0x004C)
        /// </summary>
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_ON = (0x004C);

        /// <summary>
        /// スーパーダイナミック Off WMP_MAIN_P_CAM_SUPERDYNAMIC_OFF(0x004D)
        /// </summary>
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_OFF = (0x004D);

        /// <summary>
        /// 逆光補正 On WMP_MAIN_P_CAM_COMPENSATION_ON(0x004E)
        /// </summary>
        public const int WMP_MAIN_P_CAM_COMPENSATION_ON = (0x004E);

        /// <summary>
        /// 逆光補正 Off WMP_MAIN_P_CAM_COMPENSATION_OFF(0x004F)
        /// </summary>
        public const int WMP_MAIN_P_CAM_COMPENSATION_OFF = (0x004F);

        /// <summary>
        /// プライバシーマスク ON 0x0053
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_ON = (0x0053);
        /// <summary>
        /// プライバシーマスク OFF 0x0054
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_OFF = (0x0054);

        /// <summary>
        /// エッジ録画（手動録画） WMP_MAIN_P_EDGE_RECORDING(0x005A)
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING = (0x005A);

        /// <summary>
        /// エッジ録画（自動録画） WMP_MAIN_P_EDGE_RECORDING_CONTROL(0x005B)
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_CONTROL = (0x005B);

        /// <summary>
        /// WMP_MAIN_P_EDGE_RECORDING_START(0x005C)
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_START = (0x005C);

        /// <summary>
        /// WMP_MAIN_P_EDGE_RECORDING_STOP(0x005D)
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_STOP = (0x005D);

        /// <summary>
        ///画像配信開始(0x0068)
        /// </summary>
        public const int WMP_MAIN_P_START_IMAGE_SEND = (0x0068);

        /// <summary>
        /// 画像配信停止(0x0069)
        /// </summary>
        public const int WMP_MAIN_P_STOP_IMAGE_SEND = (0x0069);

        /// <summary>
        /// ライブ監視（全画面表示）中の各種状態監視タイマ(0x006B)
        /// </summary>
        public const int WMP_FULL_P_STATUS_TIMER = (0x006B);

        #region 監視音声

        /// <summary>
        /// 監視音声 モード    WMP_MAIN_P_EXTRACTION_AUDIO_MODE (0x0078)
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_MODE = 0x0078;

        /// <summary>
        /// 監視音声 データ (0x0079)
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1 = 0x0079;

        /// <summary>
        /// 監視音声 データ (0x007A)
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2 = 0x007A;

        /// <summary>
        /// 監視音声　クリアタイマー起動 (123-0x007B)
        /// </summary>
        public const int WMP_MAIN_P_VOICE_CLEAR = 0x007B;

        /// <summary>
        /// 監視音声 チェック処理から実行(0x007C)
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START = 0x007C;
        /// <summary>
        /// 監視音声がON状態のカメラの抽出音声機能が変更されたときに再取得(0x007E)
        /// </summary>
        public const int WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO = 0x007E;
        /// <summary>
        /// 抽出音声機器名生成する（設定機器名編集直後の監視音声で表示される機器名編集）(0x007F)
        /// </summary>
        public const int WMP_MAIN_P_REGIST_EXTARACTION_AUDIO = 0x007F;

        /// <summary>
        /// 監視音声モード終了 (0x0080)
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK = 0x0080;
        #endregion

        /// <summary>
        /// ノイズ低減モード (0x0081)
        /// </summary>
        public const int WMP_MAIN_P_NOISE_REDUCTION = 0x0081;

        /// <summary>
        /// 映像配信個数変更 (0x0082)
        /// </summary>
        public const int WMP_MAIN_P_CHANGE_SELECT_AREA = 0x0082;

        /// <summary>
        /// ライブ画面で　マイクボリューム・P
        /// </summary>
        public const int WMP_MAIN_P_MIC_VOLUME = 0x0083;

        /// <summary>
        /// カメラが動いていないとき、SDカード障害を発生させるNW障害イベントを取得する(0x0088)
        /// 通信中表示にするためのイベントを変更（監視画面対応で魚眼通信中表示イベントを変更）
        /// </summary>
        public const int WMP_MONI_C_SD_STREAM_ERR = 0x0088;

        /// <summary>
        /// 魚眼全画面表示 切り出し画面で通信中・機器異常が発生したときの処理(0x0089)
        /// </summary>
        public const int WMP_MONI_C_FULL_SD_STREAM_ERR = 0x0089;

        /// <summary>
        /// カメラ「A」画面でのカメラ「B」選択時、カメラグループ一時切り替え、切り出し編集モード変更・一時切り替え、魚眼⇒ズームに変更する際、
        /// 魚眼半球の歪み補正の全グループ非表示解除を検知、無効処理、無効⇒有効を変更する際歪み補正の全グループ非表示の切替。(0x008D)
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_CROPPING_MODE = 0x008D;

        /// <summary>
        /// 切り出し編集選択時に切り出し対象の魚眼カメラグループIDを切り出し編集画面に返答する(0x008E)
        /// </summary>
        public const int WMP_MAIN_P_SET_CROPPING_GROUP_ID = 0x008E;

        /// <summary>
        /// 顔・EV機能にて使用した最後のカメラIDを退避する(0x0096)
        /// </summary>
        public const int WMP_MAIN_P_SET_SELECT_CAMERA_ID = 0x0096;

        /// <summary>
        /// 補正値設定(0x0097)
        /// </summary>
        public const int WMP_MAIN_P_CAM_SET_COMPENSATION_VALUE = 0x0097;

        #region 画質自動調整機能

        /// <summary>
        /// どれかのエリアで画質自動調整が実行されているかのフラグ変更(0x0098)
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_FLAG = 0x0098;

        /// <summary>
        /// 画質自動調整ボタン表示・非表示(0x0099)
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_MENU_CHECK = 0x0099;

        /// <summary>
        /// 画質自動調整実行モードの場合、画質自動調整の矩形領域表示切替(0x009A)
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_PC_MOR_MODE = 0x009A;

        /// <summary>
        /// カメラ[A]で画質自動調整中またはカメラ 仕様設定D5,D6の各アサイン中に、
        /// カメラ[A]で選択したカメラと同じカメラをカメラ[B]で選択した場合の処理を実行(0x009B)
        /// </summary>
        public const int WMP_MAIN_P_CHECK_PC_MOR_USE = 0x009B;

        /// <summary>
        /// 画質自動調整状態フラグ確認(0x009C)
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_ONE_AREA_PC_MOR_MODE = 0x009C;
        #endregion
        #endregion

        #region ワイパー有無設定
        /// <summary>
        /// ワイパーオン (0x00a0)
        /// </summary>
        public const int WMP_MAIN_P_WIPER_ON = 0x00a0;
        /// <summary>
        /// ワイパーオフ (0x00a1)
        /// </summary>
        public const int WMP_MAIN_P_WIPER_OFF = 0x00a1;
        #endregion

        #region 自動巡回機能
        /// <summary>
        /// プリセットポジションの削除(0x00A2)
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET_DELETE = 0x00A2;
        #endregion

        #region ライブ●ライブの3通信
        #region コマンド
        /// <summary>
        /// WinAPI
        ///
        /// ウィンドウ同士でメッセージ通信する為のメッセージコマンド
        ///
        /// LiveMonitor⇒LiveMonitor
        ///
        /// </summary>
        public const int WM_USER_LIVE_CHILD = 0x700;
        /// <summary>
        /// WinAPI
        ///
        /// ウィンドウ同士でメッセージ通信する為のメッセージコマンド
        ///
        /// LiveMonitor⇔LiveMainForm
        ///
        /// </summary>
        public const int WM_USER_LIVE_PARENT = 0x800;
        #endregion
        #region コントロールコマンド

        /// <summary>
        /// LiveMonitor->コントロールパネル.
        /// グループ切替.
        /// </summary>
        public const int WM_MONI_C_GROUP_CHANGE = WM_USER_LIVE_CHILD + 0x0001;

        /// <summary>
        /// LiveMonitor->コントロールパネル.
        /// プリセットシーケンス切替.
        /// </summary>
        public const int WM_MONI_C_SEQUENCE_CHANGE = WM_USER_LIVE_CHILD + 0x0002;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// プリセットシーケンスの一時停止.
        /// </summary>
        public const int WM_MONI_C_SEQUENCE_PAUSE = WM_USER_LIVE_CHILD + 0x0003;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// グループ一覧を表示する.
        /// </summary>
        public const int WM_MONI_C_GROUP_VISIBLE = WM_USER_LIVE_CHILD + 0x0004;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// カメラ設定パネルを表示する.
        /// </summary>
        public const int WM_MONI_C_CAMERA_VISIBLE = WM_USER_LIVE_CHILD + 0x0005;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// フレーム表示の設定変更.
        /// </summary>
        public const int WM_MONI_C_AVMDFLAME_VISIBLE = WM_USER_LIVE_CHILD + 0x0006;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// トレース表示の設定変更.
        /// </summary>
        public const int WM_MONI_C_AVMDTRACE_VISIBLE = WM_USER_LIVE_CHILD + 0x0007;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// アラームリセット.
        /// </summary>
        public const int WM_MONI_C_ALARM_RESET = WM_USER_LIVE_CHILD + 0x0008;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// 全画面表示.
        /// </summary>
        public const int WM_MONI_C_FULLSCREEN = WM_USER_LIVE_CHILD + 0x0009;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// 映像なし.
        /// </summary>
        public const int WM_MONI_C_VIDEO_OFF = WM_USER_LIVE_CHILD + 0x000A;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        /// 顔フレーム表示の設定変更.
        /// </summary>
        public const int WM_MONI_C_FACEFLAME_VISIBLE = WM_USER_LIVE_CHILD + 0x000B;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        ///EVモード.
        /// </summary>
        public const int WM_MONI_C_EVMODE_VISIBLE = WM_USER_LIVE_CHILD + 0x000C;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        ///カメラ台数変更.
        /// </summary>
        public const int WM_MONI_C_CAMERA_LAYOUT = WM_USER_LIVE_CHILD + 0x0014;

        /// <summary>
        /// LiveMonitor->コントロールパネル．
        ///ライブ監視を閉じる.
        /// </summary>
        public const int WM_MONI_C_LIVE_CLOSE = WM_USER_LIVE_CHILD + 0x0015;

        /// <summary>
        /// Main側で動く生存確認タイマー(0x774)PING
        /// </summary>
        public const int WM_MONI_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 0x0074;

        /// <summary>
        /// ライブ●ライブの３通信のコントロールパネルからのコマンド 「CAM PRESET SAVE」
        /// </summary>
        public const int WM_MAIN_C_CAM_PRESET_SAVE = WM_USER_LIVE_CHILD + 0x0033;

        /// <summary>
        /// メニュー開閉(0x763)
        /// </summary>
        public const int WM_MAIN_C_MENU_CLOSE = WM_USER_LIVE_CHILD + 0x0063;

        /// <summary>
        /// 自動巡回機能　無線LAN傾斜補正　自動追従機能(0x76E)
        /// </summary>
        public const int WM_MAIN_C_AUTO_MODE_ERR = WM_USER_LIVE_CHILD + 0x006E;
        #region 魚眼カメラ制御
        /// <summary>
        /// 魚眼カメラ制御イベント
        /// </summary>
        public const int WM_MAIN_C_FISHEYE_PAD_ERR = WM_USER_LIVE_CHILD + 0x006F;
        #endregion

        /// <summary>
        /// 顔検索.
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CONTINUE = WM_USER_LIVE_CHILD + 0x0071;

        /// <summary>
        /// Area側で動く生存確認タイマー(0x775)PING
        /// </summary>
        public const int WM_MAIN_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 0x0075;

        #region 魚眼カメラ制御
        /// <summary>
        /// 魚眼カメラの歪補正可能判定
        /// </summary>
        public const int WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE = WM_USER_LIVE_CHILD + 0x007C;
        #endregion

        /// <summary>
        /// 切り出し編集終了後に前切り画角に戻す判定・処理
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CROPPING_MODE = WM_USER_LIVE_CHILD + 0x0079;

        #region 画質自動調整機能
        /// <summary>
        /// 画質自動調整実行モードの場合、画質自動調整の矩形領域表示切替・矩形領域編集可の場合のみそのカメラでライブ監視することへの返信用
        /// </summary>
        public const int WM_MAIN_C_JUDGE_ONE_AREA_PC_MOR_MODE = WM_USER_LIVE_CHILD + 0x007B;
        /// <summary>
        /// カメラ[A]で画質自動調整中またはカメラ 仕様設定D5,D6の各アサイン中に、リプレイ画質自動調整サーチ結果ダブルクリック時の処理用
        /// </summary>
        public const int WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE = WM_USER_LIVE_CHILD + 0x007D;
        #endregion

        #endregion

        #region 全画面コマンド
        /// <summary>
        /// WM_FULL_C_CLOSE(0x73D)
        /// </summary>
        public const int WM_FULL_C_CLOSE = WM_USER_LIVE_CHILD + 0x003D;
        /// <summary>
        /// WM_FULL_C_AREA_SELECT(0x73E)
        /// </summary>
        public const int WM_FULL_C_AREA_SELECT = WM_USER_LIVE_CHILD + 0x003E;
        #region 魚眼カメラ制御
        /// <summary>
        /// Full側で動く生存確認タイマー(0x773)PING
        /// </summary>
        public const int WM_FULL_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 0x0073;
        #endregion
        #endregion

        #endregion

        #region ●ライブから●ライブ

        #region Monitor
        /// <summary>
        /// アラーム一括解除（モニター画面表示）.
        /// WM_MONI_P_ALARM_RESET(0x008)
        /// </summary>
        public const int WM_MONI_P_ALARM_RESET = WM_USER_LIVE_PARENT + 0x0008;

        /// <summary>
        /// EVモード終了通知アプリから呼び出し.
        /// WM_MONI_P_EVMODE_CHECK(0x00D)
        /// </summary>
        public const int WM_MONI_P_EVMODE_CHECK = WM_USER_LIVE_PARENT + 0x000D;

        /// <summary>
        /// EVモードを切り替える.
        /// WM_MONI_P_SEQUENCE_NEXT(0x015)
        /// </summary>
        public const int WM_MONI_P_SEQUENCE_NEXT = WM_USER_LIVE_PARENT + 0x0015;

        /// <summary>
        ///  Main側で動く生存確認タイマー(0x871)PONG
        ///  WM_MONI_P_LIFE_CHECK(0x071)
        /// </summary>
        public const int WM_MONI_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 0x0071;
        #endregion

        #region Main
        /// <summary>
        /// ダウンロード処理
        /// WM_MAIN_P_DOWNLOAD(0x024)
        /// </summary>
        public const int WM_MAIN_P_DOWNLOAD = WM_USER_LIVE_PARENT + 0x0024;

        /// <summary>
        /// ﾉﾝｱｸﾃｨﾌﾞﾌｫｰｶｽ解除.
        /// WM_MAIN_P_LOCKON(0x055)
        /// </summary>
        public const int WM_MAIN_P_LOCKON = WM_USER_LIVE_PARENT + 0x0055;

        /// <summary>
        /// WM_MAIN_P_VOLUME_UP(0x026)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_UP = WM_USER_LIVE_PARENT + 0x0026;

        /// <summary>
        ///　WM_MAIN_P_VOLUME_NORMAL(0x027)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_NORMAL = WM_USER_LIVE_PARENT + 0x0027;

        /// <summary>
        /// WM_MAIN_P_VOLUME_DOWN(0x028)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_DOWN = WM_USER_LIVE_PARENT + 0x0028;

        /// <summary>
        /// 機器ブラウザ 起動(0x029)
        /// </summary>
        public const int WM_MAIN_P_START_BROWSER = WM_USER_LIVE_PARENT + 0x0029;

        /// <summary>
        /// アイコン初期化　未取得(0x02A)
        /// </summary>
        public const int WM_MAIN_P_RESET_ICON = WM_USER_LIVE_PARENT + 0x002A;

        /// <summary>
        /// プレイ検索
        /// WM_MAIN_P_GROUP_PLAY(0x02B)
        /// </summary>
        public const int WM_MAIN_P_GROUP_PLAY = WM_USER_LIVE_PARENT + 0x002B;

        /// <summary>
        /// グループ変更処理
        /// WM_MAIN_P_GROUP_CHANGE(0x02D)
        /// </summary>
        public const int WM_MAIN_P_GROUP_CHANGE = WM_USER_LIVE_PARENT + 0x002D;

        /// <summary>
        /// プリセットシーケンス処理
        /// WM_MAIN_P_SEQUENCE_CHANGE(0x02E)
        /// </summary>
        public const int WM_MAIN_P_SEQUENCE_CHANGE = WM_USER_LIVE_PARENT + 0x002E;

        /// <summary>
        /// グループ再生処理
        /// WM_MAIN_P_AREA_REFLESH(0x056)
        /// </summary>
        public const int WM_MAIN_P_AREA_REFLESH = WM_USER_LIVE_PARENT + 0x56;

        /// <summary>
        /// 初期画像を消去 排他制限処理
        ///
        /// WM_MAIN_P_AREA_IMAGEOFF(0x057)
        /// </summary>
        public const int WM_MAIN_P_AREA_IMAGEOFF = WM_USER_LIVE_PARENT + 0x57;

        /// <summary>
        /// 排他停止を受けた後、再生開始処理
        ///
        /// WM_MAIN_P_AREA_IMAGEON(0x059)
        /// </summary>
        public const int WM_MAIN_P_AREA_IMAGEON = WM_USER_LIVE_PARENT + 0x59;

        /// <summary>
        ///  ライブ監視画面初期化処理　アラーム
        ///
        ///  WM_MAIN_P_IMAGE_INFO_GET(0x030)
        /// </summary>
        public const int WM_MAIN_P_IMAGE_INFO_GET = WM_USER_LIVE_PARENT + 0x30;

        /// <summary>
        /// LiveStart (0x031)
        /// </summary>
        public const int WM_MAIN_P_START_LIVE = WM_USER_LIVE_PARENT + 0x31;

        /// <summary>
        /// 顔検索.
        /// </summary>
        public const int WM_MAIN_P_JUDGE_IMAEG = WM_USER_LIVE_PARENT + 0x034;

        /// <summary>
        /// FLG DOWNLOADINine
        /// </summary>
        public const int WM_MAIN_P_FLG_DOWNLOAD = WM_USER_LIVE_PARENT + 0x39;
        /// <summary>
        /// CAMERA DATE CHANGE
        /// </summary>
        public const int WM_MAIN_P_CAM_DATE_CHANGE = WM_USER_LIVE_PARENT + 0x3A;


        /// <summary>
        /// 再生画像チェック WMP_MAIN_P_DIRECT_FIRST_PLAY
        /// </summary>
        public const int WM_MAIN_P_PLAY_STATUS = WM_USER_LIVE_PARENT + 0x6A;

        /// <summary>
        /// 再生経過時間を取得(0x048)
        /// </summary>
        public const int WM_MAIN_P_GET_PLAYTIME = WM_USER_LIVE_PARENT + 0x48;

        /// <summary>
        /// アラームリセット　アラームが表示されていたエリアをタイマーから停止する.
        /// WM_MAIN_P_ALARM_RESET_SEL(0x049)
        /// </summary>
        public const int WM_MAIN_P_ALARM_RESET_SEL = WM_USER_LIVE_PARENT + 0x49;

        /// <summary>
        /// エラーリセット　エラーが表示されていたエリアをタイマーから停止する
        /// WM_MAIN_P_ERROE_RESET_SEL(0x04A)
        /// </summary>
        public const int WM_MAIN_P_ERROE_RESET_SEL = WM_USER_LIVE_PARENT + 0x4A;

        /// <summary>
        /// 停止処理全エリアモニター用
        /// WM_MAIN_P_STOP_ALL_AREA(0x050)
        /// </summary>
        public const int WM_MAIN_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 0x50;


        /// <summary>
        /// ライブ監視画面初期化処理　※カメラステータスの取得
        ///
        /// WM_MAIN_P_GET_CAM_STATUS(0x051)
        /// </summary>
        public const int WM_MAIN_P_GET_CAM_STATUS = WM_USER_LIVE_PARENT + 0x51;

        /// <summary>
        /// WM_MAIN_P_AREA_FORCUS(0x052)
        /// </summary>
        public const int WM_MAIN_P_AREA_FORCUS = WM_USER_LIVE_PARENT + 0x52;

        /// <summary>
        /// WM_MAIN_P_AVMDFLAME_CHECK(0x053)
        /// </summary>
        public const int WM_MAIN_P_AVMDFLAME_CHECK = WM_USER_LIVE_PARENT + 0x53;

        /// <summary>
        /// WM_MAIN_P_AVMDTRACE_CHECK(0x054)
        /// </summary>
        public const int WM_MAIN_P_AVMDTRACE_CHECK = WM_USER_LIVE_PARENT + 0x54;
        /// <summary>
        /// 追従カメラ存否判定
        /// WM_MAIN_P_FORCUS_CAM_EXIST(0x05A)
        /// </summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST = WM_USER_LIVE_PARENT + 0x5A;

        /// <summary>
        /// カメラ追従存否判定
        /// WM_MAIN_P_FORCUS_CAM_EXIST_CHK(0x05B)
        /// </summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST_CHK = WM_USER_LIVE_PARENT + 0x5B;

        /// <summary>
        /// 各エリアのヘルスチェック
        /// WM_MAIN_P_HEALTH_CHECK_SET(0x05C)
        /// </summary>
        public const int WM_MAIN_P_HEALTH_CHECK_SET = WM_USER_LIVE_PARENT + 0x5C;

        /// <summary>
        /// 直前状態のエリア選択
        /// WM_MAIN_P_AREA_CHANGE(0x05E)
        /// </summary>
        public const int WM_MAIN_P_AREA_CHANGE = WM_USER_LIVE_PARENT + 0x5E;

        /// <summary>
        /// 監視排他制御解除
        /// WM_MAIN_P_EQUIP_EXCLUSION_CLR(0x05F)
        /// </summary>
        public const int WM_MAIN_P_EQUIP_EXCLUSION_CLR = WM_USER_LIVE_PARENT + 0x5F;

        /// <summary>
        /// イメージエリアクリア処理
        /// </summary>
        public const int WM_MAIN_P_IMAGEAREA_CLEAR = WM_USER_LIVE_PARENT + 0x60;

        /// <summary>
        /// シーン記録のイベントエリアまでパスワード解除状態が保持されているか
        /// </summary>
        public const int WM_MAIN_P_MENU_CLOSE = WM_USER_LIVE_PARENT + 0x64;

        #region 魚眼カメラ制御
        /// <summary>
        /// 魚眼カメラモデルList全体取得・モデル名一致レジストリを探す
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_READ = WM_USER_LIVE_PARENT + 0x65;

        /// <summary>
        /// [顔・EV]->[歪み補正画像を表示しない] 魚眼カメラ半球歪補正判定処理 【コントロールPANEL】
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_WRITE = WM_USER_LIVE_PARENT + 0x66;
        /// <summary>
        /// LiveMainに歪補正Viewを起動フラグを設定
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_CONTROL_DISPLAY = WM_USER_LIVE_PARENT + 0x67;

        /// <summary>
        /// 魚眼歪補正モード変更時の各エリアクリアと画像受信処理再開をライブモニタに通知する
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_RECEIVE_CHANGE = WM_USER_LIVE_PARENT + 0x68;

        /// <summary>
        /// 匿名化設定を外したときにライブ個別端末に新PDFを取得必要であることを通知する
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST = WM_USER_LIVE_PARENT + 0x69;
        #endregion

        /// <summary>
        /// プレイ画像再読み込みの要求(0x76B)
        /// </summary>
        public const int WM_MAIN_P_PLAY_CONTINUE = WM_USER_LIVE_CHILD + 0x6B;

        /// <summary>
        /// 顔検索.
        /// </summary>
        public const int WM_MAIN_P_JUDGE_CONTINUE = WM_USER_LIVE_CHILD + 0x6C;

        /// <summary>
        /// WM_MAIN_P_ASR500_PANTILT_CLOSE(0x86E)
        /// </summary>
        public const int WM_MAIN_P_ASR500_PANTILT_CLOSE = WM_USER_LIVE_PARENT + 0x6E;

        /// <summary>
        /// WM_MAIN_P_EVMODE_CHECK(0x86F)
        /// </summary>
        public const int WM_MAIN_P_EVMODE_CHECK = WM_USER_LIVE_PARENT + 0x6F;

        /// <summary>
        /// 生存確認　タイマー(0x872)
        /// WM_MAIN_P_LIFE_CHECK(0x072)
        /// </summary>
        public const int WM_MAIN_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 0x072;

        /// <summary>
        /// ライブ監視画面初期化処理  画像の初期化
        /// WM_MAIN_P_AREA_CLEAR(0x073)
        /// </summary>
        public const int WM_MAIN_P_AREA_CLEAR = WM_USER_LIVE_PARENT + 0x73;
        #endregion

        #region FULL
        /// <summary>
        /// 全画面表示画面　終了.
        /// </summary>
        public const int WM_FULL_P_CLOSE = WM_USER_LIVE_PARENT + 0x003D;

        /// <summary>
        /// 選択画面位置へ移動
        /// WM_FULL_P_SELECT_POS(0x03F)
        /// </summary>
        public const int WM_FULL_P_SELECT_POS = WM_USER_LIVE_PARENT + 0x003F;

        /// <summary>
        /// WM_FULL_P_DEL_AND_RESTART(0x040)
        /// </summary>
        public const int WM_FULL_P_DEL_AND_RESTART = WM_USER_LIVE_PARENT + 0x0040;

        /// <summary>
        /// WM_FULL_P_RESTART_NOGOOD(0x041)
        /// </summary>
        public const int WM_FULL_P_RESTART_NOGOOD = WM_USER_LIVE_PARENT + 0x0041;

        /// <summary>
        ///  停止処理
        /// WM_FULL_P_STOP_ALL_AREA(0x043)
        /// </summary>
        public const int WM_FULL_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 0x0043;

        /// <summary>
        ///  再生処理
        /// WM_FULL_P_RESTART_ALL_AREA(0x044)
        /// </summary>
        public const int WM_FULL_P_RESTART_ALL_AREA = WM_USER_LIVE_PARENT + 0x0044;

        /// <summary>
        /// 再生経過時間を取得 全画面上.
        /// WM_FULL_P_GET_PLAYTIME(0x045)
        /// </summary>
        public const int WM_FULL_P_GET_PLAYTIME = WM_USER_LIVE_PARENT + 0x45;

        /// <summary>
        /// シーケンスモード設定 循環>-< ｼｰｹﾝｽ>=<ｼｰｹﾝｽ
        /// WM_FULL_P_SET_SEQ_MODE(0x046)
        /// </summary>
        public const int WM_FULL_P_SET_SEQ_MODE = WM_USER_LIVE_PARENT + 0x0046;

        /// <summary>
        /// 全画面表示 音声停止.
        /// </summary>
        public const int WM_FULL_P_AUDIO_STOP = WM_USER_LIVE_PARENT + 0x5D;

        /// <summary>
        /// 全画面表示アラームフレームのクリア
        /// WM_FULL_P_CLEAR_ALARMFRAME(0x062)
        /// </summary>
        public const int WM_FULL_P_CLEAR_ALARMFRAME = WM_USER_LIVE_PARENT + 0x62;

        /// <summary>
        /// WM_FULL_P_SET_SEQ_STATE (0x063)
        /// </summary>
        public const int WM_FULL_P_SET_SEQ_STATE = WM_USER_LIVE_PARENT + 0x63;

        /// <summary>
        /// WM_FULL_P_LIFE_CHECK(0x070)
        /// </summary>
        public const int WM_FULL_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 0x70;

        #endregion
        #endregion

        #endregion

        #region 送信メッセージタイムアウト監視
        /// <summary>
        /// SendMessageTimeoutタイムアウト時間ミリ秒
        /// </summary>
        public const int SEND_MESSAGE_TIMEOUT_TICK = 2 * 60 * 1000;
        #endregion

        /// <summary>
        /// The _prev fields keep the last output status, state and speed seen, so a new value can
        /// be compared with the previous one.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.OutStatus _prevOutStatus;
        /// <summary>
        /// Starts at 0 like _prevSpeed, so the first comparison is made against zero rather than a
        /// real prior state.
        /// </summary>
        private int _prevState;
        private int _prevSpeed;

        #region 帳票作成サーバーで使用ＷＣＦインスタンス
        /// <summary>
        /// 帳票作成サーバーで使用ＷＣＦインスタンス
        /// </summary>
        private ServerWcfCtrl _wcfCtl = null;
        #endregion

        /// <summary>
        /// -1 marks that no camera has been selected yet; a real camera ID replaces it once one is
        /// chosen.
        /// </summary>
        private int _selectCameraID = -1;

        #region Enabled
        /// <summary>
        /// 画面の有効状態（別スレッドからの呼び出しにも対応）
        /// </summary>
        public new bool Enabled
        {
            // The property hides Form.Enabled with new, so only callers that see the type as
            // LiveMainFormIP get the cross-thread handling; a call through a Form or Control
            // reference goes straight to the base property.
            get
            {
                // When the getter runs off the UI thread, the read is marshalled to the form's
                // thread with Invoke, because Windows Forms controls may only be touched from the
                // thread that created them.
                if (this.InvokeRequired)
                {
                    // The delegate is bound to this property's own getter, so the invoked call
                    // re-enters this getter on the UI thread, where InvokeRequired is false and
                    // base.Enabled is read.
                    MethodInfo e = typeof(LiveMainFormIP).GetMethod("get_Enabled");
                    DelegateGetEnabled m = (DelegateGetEnabled)Delegate.CreateDelegate(typeof(DelegateGetEnabled), this, e);
                    // Invoke blocks the calling thread until the UI thread has run the getter; if
                    // the UI thread is itself waiting on this caller, both threads stall.
                    return (bool)this.Invoke(m);
                }
                return base.Enabled;
            }
            set
            {
                // Same rule as the getter: a set from a worker thread is forwarded to the UI
                // thread before base.Enabled is written.
                if (this.InvokeRequired)
                {
                    // GetMethod finds the setter by its compiler name "set_Enabled"; renaming or
                    // overloading the property would make this lookup return a different method or
                    // null.
                    MethodInfo e = typeof(LiveMainFormIP).GetMethod("set_Enabled");
                    DelegateSetEnabled m = (DelegateSetEnabled)Delegate.CreateDelegate(typeof(DelegateSetEnabled), this, e);
                    // The value is passed as the single argument of the invoked setter; the return
                    // right after keeps the worker thread from also writing base.Enabled.
                    this.Invoke(m, new object[] { value });
                    return;
                }
                // Reached only on the UI thread, either directly or through the Invoke above.
                base.Enabled = value;
            }
        }
        #endregion

        #region コントロール
        /// <summary>
        /// The designer container that owns the components; the controls below are the form's child
        /// controls and menus.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The form uses several context menus for different targets: the main pop-up, the image
        /// area, volume, equipment and search results.
        /// </summary>
        private ContextMenuStrip mnuLiveMainPopUp;
        private ToolStripMenuItem mnuGroupChangToolStripMenuItem;
        private ToolStripMenuItem mnuSequenceChangToolStripMenuItem;
        private ToolStripMenuItem mnuSequenceStartStopToolStripMenuItem;
        private ToolStripMenuItem mnuInfomationToolStripMenuItem;
        private ToolStripMenuItem mnuAllScreenToolStripMenuItem;
        private ToolStripMenuItem mnuInfomationGroupToolStripMenuItem;
        private ToolStripMenuItem mnuInfomationCameraToolStripMenuItem;
        private ToolStripMenuItem mnuEndToolStripMenuItem;
        private ToolStripMenuItem mnuAlarmModeCancelToolStripMenuItem;
        private ToolStripMenuItem mnuAvmdInfo;
        private ToolStripMenuItem mnuAvmdFrame;
        private ToolStripMenuItem mnuAvmdFrame2;
        private ToolStripMenuItem mnuAvmdTraceLine;
        private ToolStripMenuItem mnuAllScreenClearToolStripMenuItem;
        private PictureBox picDummyScreen;
        /// <summary>
        /// The form keeps several WinForms timers of its own (still picture, print, image update,
        /// error message); they raise Tick on the UI thread, unlike the System.Timers.Timer used
        /// for memory release.
        /// </summary>
        private System.Windows.Forms.Timer msgTimerstillPicture;
        private ContextMenuStrip cmnImageArea;
        private ToolStripMenuItem cmnStillPicturePreservation;
        private ToolStripMenuItem cmnPrint;
        private ToolStripMenuItem cmnElectronicZoom;
        private ToolStripMenuItem cmnStreamControl;
        private ToolStripMenuItem cmnDownload;
        private ToolStripMenuItem cmnQuickDownload;
        private ToolStripMenuItem cmnQuickDownloadAll;
        private ToolStripMenuItem cmnClear;
        private ToolStripMenuItem cmnLockOn;
        private ContextMenuStrip cmnVolume;
        private ToolStripMenuItem cmnVolumeUp;
        private ToolStripMenuItem cmnVolumeNormal;
        private ToolStripMenuItem cmnVolumeDown;
        private ContextMenuStrip cmnEquipment;
        private ToolStripMenuItem cmnEquipmentStartBrowser;
        private ToolStripSeparator cmnEquipmentSeparator;
        private ToolStripMenuItem cmnEquipmentResetIcon;
        private ContextMenuStrip cmnSearchResult;
        private ToolStripMenuItem cmnSearchResultGroupPlay;
        private ToolStripMenuItem cmnSearchResultDownload;
        private ContextMenuStrip mnuPopUp;
        private ToolStripMenuItem mnuCloseToolStripMenuItem;
        private ToolStripMenuItem mnuExitToolStripMenuItem;
        /// <summary>
        /// The electronic zoom items carry the factors 1, 2, 4 and 8 in their names, one item per
        /// factor.
        /// </summary>
        private ToolStripMenuItem cmnElectronicZoom1;
        private ToolStripMenuItem cmnElectronicZoom2;
        private ToolStripMenuItem cmnElectronicZoom4;
        private ToolStripMenuItem cmnElectronicZoom8;
        /// <summary>
        /// Stream control items 1 to 4 plus "org" are one set of choices under cmnStreamControl.
        /// </summary>
        private ToolStripMenuItem cmnStreamControl1;
        private ToolStripMenuItem cmnStreamControl2;
        private ToolStripMenuItem cmnStreamControl3;
        private ToolStripMenuItem cmnStreamControl4;
        private ToolStripMenuItem cmnStreamControlorg;
        /// <summary>
        /// The permission controller object placed on the form.
        /// </summary>
        private UIPermissionController uiPermissionController1;
        private System.Windows.Forms.Timer msgTimerPrint;
        /// <summary>
        /// The image update timer; like the other WinForms timers it runs its handler on the UI
        /// thread, so a long handler delays painting and message handling.
        /// </summary>
        private System.Windows.Forms.Timer tmrImageUpdate;
        /// <summary>
        /// The fisheye items offer display and decode modes: fisheye, 1 PTZ and 4 PTZ.
        /// </summary>
        private ToolStripMenuItem cmnFishEyeDisplay;
        private ToolStripMenuItem cmnFishEyeDecode;
        private ToolStripMenuItem cmnFishEyeDecodeFishEye;
        private ToolStripMenuItem cmnFishEyeDecode1PTZ;
        private ToolStripMenuItem cmnFishEyeDecode4PTZ;
        private System.Windows.Forms.Timer msgTimerstillErrorMessage;
        private ToolStripMenuItem cmnFaceImageSelect;
        private ToolStripMenuItem mnuMenuPanel;
        private ToolStripMenuItem mnuFaceFrame;
        private ToolStripMenuItem mnuEvMode;
        /// <summary>
        /// Quick search and the two filter items each exist for both the particular-person and face
        /// search menus.
        /// </summary>
        private ToolStripMenuItem cmnParticularPersonQuickSearch;
        private ToolStripMenuItem cmnParticularPersonSetFilter1;
        private ToolStripMenuItem cmnParticularPersonSetFilter2;
        private ToolStripMenuItem cmnFaceSearchSetFilter1;
        private ToolStripMenuItem cmnFaceSearchSetFilter2;
        /// <summary>
        /// The separators divide the image area context menu into groups.
        /// </summary>
        private ToolStripSeparator cmnImageAreaSep1;
        private ToolStripSeparator cmnImageAreaSep2;
        /// <summary>
        /// The display mode item for cropping rectangles.
        /// </summary>
        private ToolStripMenuItem cmnCroppingRectDisplayMode;
        /// <summary>
        /// The edit item for the automatic image quality adjustment rectangle.
        /// </summary>
        private ToolStripMenuItem cmnPcMorRectEdit;
        /// <summary>
        /// Two full-screen entries: one on the image area menu and one on the main pop-up.
        /// </summary>
        private ToolStripMenuItem cmnAllScreenStripMenuItem;
        /// <summary>
        /// Full-screen entry on the main menu.
        /// </summary>
        private ToolStripMenuItem mnuFullScreenToolStripMenuItem;
        #endregion
    }
}
