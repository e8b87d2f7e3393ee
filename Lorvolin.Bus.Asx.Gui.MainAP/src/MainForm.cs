/*
 * Declares the state behind the main operation window: Win32 interop entry points, numeric message
 * and command codes, layout and panel-row tables, and the fields and controls that the window's
 * event handlers read and write. Through user32 imports, other windows can be reparented, shown,
 * hidden, moved and restacked. Requests and notices travel between windows as messages whose ids
 * fall in two blocks: WM_USER + 0x300 for WM_MAIN_C_ and WM_FULL_C_ notices, and WM_USER + 0x400
 * for WM_MAIN_P_ requests. Shared memory is reached through kernel32 file mapping, and static,
 * instance and named mutexes serialize the handlers. Timers, popup forms with their id and time
 * fields, and open and closed panel sizes carry state from one event to the next.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using CALRIVEX.Lib.EvApi;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;

    public partial class MainForm : Form
    {
        #region MainAP Swith Operation Main Form INTERFACE Variables

        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to read or replace a window's style
        /// bits. -16 is the Win32 style index, so style values such as WS_VISIBLE and
        /// WS_CLIPSIBLINGS are read and written through it.
        /// </summary>
        private const int GWL_STYLE = (-16);
        /// <summary>
        /// Single style bit 0x10000000 (268435456 in decimal). Being one bit, it is tested with a
        /// bitwise AND against the value read at GWL_STYLE, and set or cleared with OR or AND-NOT,
        /// which leaves every other style bit unchanged.
        /// </summary>
        private const int WS_VISIBLE = 268435456;
        /// <summary>
        /// Style bit 0x04000000 (67108864). With it set, a child window does not paint over
        /// overlapping sibling child windows, which matters once windows are made children with
        /// SetParent and overlap.
        /// </summary>
        private const int WS_CLIPSIBLINGS = 67108864;
        /// <summary>
        /// ShowWindow commands. 0 hides the window, 5 shows and activates it, and 8 shows it in its
        /// current state without activating it, so SW_SHOWNA leaves keyboard focus where it was.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const int SW_SHOWNA = 8;
        /// <summary>
        /// SetWindowPos flags. 0x0001 keeps the current size, so cx and cy are ignored, and 0x0002
        /// keeps the current position, so x and y are ignored.
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        /// <summary>
        /// 0x0001 | 0x0002 = 0x0003. A SetWindowPos call with this value changes only the Z order
        /// given by hWndInsertAfter, so the coordinate and size arguments can be passed as zero.
        /// </summary>
        private const uint TOPMOST_FLAGS = SWP_NOSIZE | SWP_NOMOVE;

        /// <summary>
        /// Executable name including its extension. Process.GetProcessesByName expects a name
        /// without ".exe", so the extension must be stripped before this value is used there;
        /// otherwise the lookup returns an empty array.
        /// </summary>
        private const string LIVEEXE_NAME = "asm200live.exe";
        /// <summary>
        /// Carriage return, the KeyChar that a KeyPress event reports for the Enter key. Comparing
        /// e.KeyChar with this value detects Enter without converting through Keys.
        /// </summary>
        private const char ENTER_KEY = (char)13;
        /// <summary>
        /// A height of zero, given to a panel that is not displayed so that it takes up no vertical
        /// space.
        /// </summary>
        private const int NON_DISPLAY_PANEL_HEIGHT = 0;
        /// <summary>
        /// Ten panel rows: rows 0 to 8 hold the equipment, group, sequence, easy playback, search,
        /// download, alarm, trouble and network-alarm panels, and row 9 holds the dummy panel.
        /// Adding a panel means adding a row constant and raising this count together.
        /// </summary>
        private const int DISPLAY_PANEL_COUNT = 10;

        // 各パネル表示時の行No
        private const int EQUIPMENT_PANEL_ROWNO = 0;
        private const int GROUP_PANEL_ROWNO = 1;
        private const int SEQUENCE_PANEL_ROWNO = 2;
        private const int PLAYBACKEASY_PANEL_ROWNO = 3;
        private const int SEARCH_PANEL_ROWNO = 4;
        private const int DOWNLOAD_PANEL_ROWNO = 5;
        private const int ALARMNOTICE_PANEL_ROWNO = 6;
        private const int TROUBLENOTICE_PANEL_ROWNO = 7;
        /// <summary>
        /// Last row that carries a real panel. DUMMYPANEL_ROWNO follows at 9, so the row numbers
        /// stay contiguous from 0.
        /// </summary>
        private const int NWALARMNOTICE_PANEL_ROWNO = 8;

        // ダミーパネルの行No
        private const int DUMMYPANEL_ROWNO = 9;

        // ストローク番号
        private const int STROKES_SWITCH_1_TAGNO = 0;
        /// <summary>
        /// Layout tags run from 0 to 16. Tag 0 is the single-area layout, tags 1 to 4 are the four
        /// variants of the four-area layout, and tags 5 to 10 are the square layouts from 9 to 64
        /// areas. Each of the 17 tags has one mnuStrokesSwitch item and one tbrStrokesSwitch button
        /// among the controls below.
        /// </summary>
        private const int STROKES_SWITCH_4A_TAGNO = 1;
        private const int STROKES_SWITCH_4B_TAGNO = 2;
        private const int STROKES_SWITCH_4C_TAGNO = 3;
        private const int STROKES_SWITCH_4D_TAGNO = 4;
        private const int STROKES_SWITCH_9_TAGNO = 5;
        private const int STROKES_SWITCH_16_TAGNO = 6;
        private const int STROKES_SWITCH_25_TAGNO = 7;
        private const int STROKES_SWITCH_36_TAGNO = 8;
        private const int STROKES_SWITCH_49_TAGNO = 9;
        private const int STROKES_SWITCH_64_TAGNO = 10;
        /// <summary>
        /// From here the tags no longer follow area count. Tag 11 is the six-area layout, tags 12
        /// and 13 are the two three-area variants, and tags 14 to 16 are the 7, 10 and 13-area
        /// layouts.
        /// </summary>
        private const int STROKES_SWITCH_6_TAGNO = 11;
        private const int STROKES_SWITCH_3A_TAGNO = 12;
        private const int STROKES_SWITCH_3B_TAGNO = 13;
        private const int STROKES_SWITCH_7_TAGNO = 14;
        private const int STROKES_SWITCH_10_TAGNO = 15;
        private const int STROKES_SWITCH_13_TAGNO = 16;

        // サムネイル地位
        private const int ONE_SCREEN = 1;
        /// <summary>
        /// The four tags 4A to 4D share this single count. The count alone therefore cannot tell
        /// which four-area variant is active; only the tag can.
        /// </summary>
        private const int FOUR_SCREEN = 4;
        private const int SIX_SCREEN = 6;
        private const int NINE_SCREEN = 9;
        private const int SIXTEEN_SCREEN = 16;
        private const int TWENTYFIVE_SCREEN = 25;
        private const int THRTYSIX_SCREEN = 36;
        private const int FORTYNINE_SCREEN = 49;
        private const int SIXTY_FOUR_SCREEN = 64;
        private const int THREE_SCREEN = 3;
        /// <summary>
        /// The two three-area variants use 301 and 302 rather than 3, so they stay distinct from
        /// THREE_SCREEN and from each other in any switch or comparison over these values. Neither
        /// number is an area count.
        /// </summary>
        private const int THREE_A_SCREEN = 301;
        private const int THREE_B_SCREEN = 302;
        private const int SEVEN_SCREEN = 7;
        private const int TEN_SCREEN = 10;
        private const int THIRTEEN_SCREEN = 13;

        // クロッピングエリア数
        private const int STROKES_SWITCH_FIVE_CROPPING_TAGNO = 1;
        /// <summary>
        /// The cropping tags 1 and 2 reuse numbers already held by STROKES_SWITCH_4A_TAGNO and
        /// STROKES_SWITCH_4B_TAGNO. A handler that reads a Tag must therefore already know which
        /// set of buttons raised the event.
        /// </summary>
        private const int STROKES_SWITCH_ONE_CROPPING_TAGNO = 2;

        // グループXML：モニタグループ情報
        private const int GROUP_START = 0;
        /// <summary>
        /// Values 0 and 1 tell a start from a monitor group apart from a start from a monitor
        /// sequence. They are not panel rows: there the group panel is row 1 and the sequence panel
        /// is row 2.
        /// </summary>
        private const int SEQUENCE_START = 1;

        // アームチェック処理の時間
        private const int ALARM_UPDATE_TIMING = 30000;

        /// <summary>
        /// Bounds of the face image threshold are 0.0 and 3.0. DEFAULT_FACE_IMAGE_THRESHOLD sits on
        /// the lower bound, and _faceImageThreshold is initialised to 0.0F, so a threshold that was
        /// never set equals both the default and the minimum.
        /// </summary>
        private const float MIN_FACE_IMAGE_THRESHOLD = 0.0F;
        private const float MAX_FACE_IMAGE_THRESHOLD = 3.0F;
        private const float DEFAULT_FACE_IMAGE_THRESHOLD = 0.0F;

        // コマンドイベント CategoryType
        private const string CATEGORY_TYPE_DEFAULT = "default";
        /// <summary>
        /// Category strings carried by command events. C# == on strings is ordinal and
        /// case-sensitive, so these camel-case spellings must match the event data exactly wherever
        /// they are compared that way.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        private const string CATEGORY_TYPE_DOWNLOAD = "download";
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary>
        /// "alarmLog" differs from COMMAND_TYPE_ALARMLOG ("AlarmLog") only in the case of its first
        /// letter. An ordinal comparison tells the two apart, while
        /// StringComparison.OrdinalIgnoreCase treats them as equal. The hardware and network error
        /// log constants pair up the same way.
        /// </summary>
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";
        // RemoteObject増設
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";
        /// <summary>
        /// The category strings from here down do not always echo their constant names:
        /// CATEGORY_TYPE_SD is "sdMemoryCardOperation" and CATEGORY_TYPE_KNOWWHO is
        /// "particularPersonSearch". When tracing an event, search for the string value rather than
        /// the constant name.
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        private const string CATEGORY_TYPE_PRINT = "print";
        private const string CATEGORY_TYPE_PRESET = "preset";
        private const string CATEGORY_TYPE_AUDIO = "audio";
        private const string CATEGORY_TYPE_SD = "sdMemoryCardOperation";
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";     //-- 2014/11/04　リモート追加対応(qa20140916-05)
        private const string CATEGORY_TYPE_EXTRACTIONAUDIO = "extractionAudio";     //-- 2014/11/04　リモート追加対応(qa20140916-04)
        private const string CATEGORY_TYPE_POS = "posSearch";
        private const string CATEGORY_TYPE_PC_MOR = "pcMor";
        private const string CATEGORY_TYPE_KNOWWHO = "particularPersonSearch";
        // コマンドイベント CommandType
        private const string COMMAND_TYPE_LIVE = "NW";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";
        private const string COMMAND_TYPE_STATUS = "Status";
        private const string COMMAND_TYPE_ALARMLOG = "AlarmLog";
        private const string COMMAND_TYPE_HARDWAREERRORLOG = "HardwareErrorLog";
        private const string COMMAND_TYPE_NETWORKERRORLOG = "NetworkErrorLog";
        private const string COMMAND_TYPE_ADDLOGINFO = "AddLogInfo";
        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";
        /// <summary>
        /// "Download" and "HttpDownload" are separate command types. The longer string does not
        /// equal the shorter one, so each needs its own branch, and neither is caught by the
        /// other's comparison.
        /// </summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        //<--201706 WEBダウンロード機能追加対応
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
        //-->201706 WEBダウンロード機能追加対応
        private const string COMMAND_TYPE_OPERATINGWINDOW = "OperatingWindow";

        // 有効日時範囲：初期値
        private const string FROM_DATETIME_RANGE = "2005/01/01";
        /// <summary>
        /// Default range bounds written as year/month/day text with '/' separators. DateTime.Parse
        /// reads such text according to the current culture. DateTime.ParseExact with an explicit
        /// "yyyy/MM/dd" format and CultureInfo.InvariantCulture reads it the same way on every
        /// machine.
        /// </summary>
        private const string TO_DATETIME_RANGE = "2034/12/31";

        // 検索結果一覧の日付小ソート用日付形式
        private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";
        /// <summary>
        /// Fixed English designators, independent of the culture's AMDesignator and PMDesignator.
        /// The sort key format above is fixed-width, uses the 24-hour clock and puts the largest
        /// unit first, so ordinal string order equals time order. For example, 09:05:07 ends in
        /// 090507 and 13:00:00 ends in 130000, which sorts later.
        /// </summary>
        private const string AM = "AM";
        private const string PM = "PM";

        /// <summary>
        /// Literal separators for building date and time text. In a .NET custom format string, '/'
        /// and ':' are placeholders for the culture's separators, whereas concatenating these
        /// constants always inserts the literal characters.
        /// </summary>
        private const string DATE_SEPARATOR = "/";
        private const string TIME_SEPARATOR = ":";
        /// <summary>
        /// One-based numbers for the first and second AUX output. There is no zero entry.
        /// </summary>
        private const int FIRST_AUX = 1;
        private const int SECOND_AUX = 2;

        /// <summary>
        /// "Play" starts with a capital letter, unlike CATEGORY_TYPE_PLAY ("play"), so the two
        /// strings are not interchangeable under a case-sensitive comparison.
        /// </summary>
        private const string COMMANDNAME_PLAY = "Play";

        //<-- QA.1270 ビルドエラーが発生しないように定義を追加
        private const int ALARM_SOUND = 0;

        /// <summary>
        /// Only these two sound kinds are defined: 0 for the alarm sound and 1 for the trouble
        /// sound.
        /// </summary>
        private const int TROUBLE_SOUND = 1;
        //-->

        // 音量デフォルト値
        private const int VOLUME_DOWN = 8;
        /// <summary>
        /// Default volume steps 8, 9 and 10, one apart, with VOLUME_NORMAL in the middle. They are
        /// distinct from the WM_MAIN_P_VOLUME_UP, _NORMAL and _DOWN message ids, which are WM_USER
        /// + 0x400 + 38, 39 and 40, that is 2086, 2087 and 2088.
        /// </summary>
        private const int VOLUME_NORMAL = 9;
        private const int VOLUME_UP = 10;

        // 画像切替
        private const string SOUND_ON = "picSound";
        /// <summary>
        /// Each image key equals the field name of a PictureBox declared below (picSound,
        /// picSoundMute, picMic, picMicMute). A lookup through Control.Name keeps working only
        /// while those designer names stay the same.
        /// </summary>
        private const string SOUND_OFF = "picSoundMute";
        private const string MIC_ON = "picMic";
        private const string MIC_OFF = "picMicMute";

        /// 選択枠線幅
        private const int SELECTLINE_WIDTH = 2;

        /// アウトライン
        private const int OUTLINE_WIDTH = 2;

        // セルの隙間
        private const int CELL_INTERVAL_X = 2;
        // セルの隙間
        private const int CELL_INTERVAL_Y = 2;
        // 空白エリア(上)
        private const int ADJUSTMENT_AREABLANK_TOP = 0;
        // 空白エリア(左)
        private const int ADJUSTMENT_AREABLANK_LEFT = 0;
        // 空白エリア(右)
        private const int ADJUSTMENT_AREABLANK_RIGHT = 0;
        // 空白エリア(下)
        private const int ADJUSTMENT_AREABLANK_BOTTOM = 0;

        /* ここから memory map + Mutex +プロセス生存確認 */

        private System.Timers.Timer ipLifeCheckTimer;

        /// <summary>
        /// Starts at 0 and is read together with firstRestartTime. Until that field is assigned it
        /// holds DateTime.MinValue, so code that subtracts it from the current time gets a very
        /// large span.
        /// </summary>
        private int ipRestartCount;

        private DateTime firstRestartTime;

        /// <summary>
        /// プロセスハンドルアクセス権要求
        /// </summary>
        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;

        /// <summary>
        /// オープンのみ
        /// </summary>
        private const uint SECTION_QUERY = 0x00000001;

        /// <summary>
        /// CreateFileMapping:書き込み  MapViewOfFile:書き込み＆リード
        /// </summary>
        private const uint SECTION_MAP_WRITE = 0x0002;

        /// <summary>
        /// リード
        /// </summary>
        private const uint SECTION_MAP_READ = 0x0004;

        /// <summary>
        /// 実行可能にして読み込む
        /// </summary>
        private const uint SECTION_MAP_EXECUTE = 0x0008;

        /// <summary>
        /// マップファイルのサイズ変更
        /// </summary>
        private const uint SECTION_EXTEND_SIZE = 0x0010;

        /// <summary>
        /// CreateFileMapping:SECTION_QUERY のみ利用可能  MapViewOfFile:すべての利用可能
        /// </summary>
        private const uint SECTION_ALL_ACCESS = STANDARD_RIGHTS_REQUIRED | SECTION_QUERY |
        SECTION_MAP_WRITE | SECTION_MAP_READ | SECTION_MAP_EXECUTE | SECTION_EXTEND_SIZE;

        /// <summary>
        /// CreateFileMapping 読み書き保護を確定
        /// </summary>
        private const uint PAGE_READWRITE = 0x4;

        /// <summary>
        /// メモリマップ・オブジェクト作成失敗時のエラーコード
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;

        /// <summary>
        /// Values 1 and 2 choose between stop handling and restart handling for an exclusive
        /// network error. This pair leaves 0 unused.
        /// </summary>
        private const int EXCLUSION_NET_ERR_STOP = 1;
        private const int EXCLUSION_NET_ERR_RESTART = 2;
        /// <summary>
        /// 0 marks an equipment id as not being processed, and 1 marks it as waiting to be
        /// processed.
        /// </summary>
        private const int EQUIPMENT_ID_NO_PROC = 0;
        private const int EQUIPMENT_ID_WAIT_PROC = 1;
        /// <summary>
        /// A pause of 50 when passed to Thread.Sleep, which takes milliseconds, gives 20 polls per
        /// second.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;
        /// <summary>
        /// 16 equals SIXTEEN_SCREEN, so the automatic-group screen count matches the 16-area layout
        /// tagged by STROKES_SWITCH_16_TAGNO.
        /// </summary>
        private const int AUTOGROUP_SCREEN_CNT = 16;
        /// <summary>
        /// Root of a WPF pack resource path, in the form /assembly;component/folder/. For example,
        /// RESOURCE_ICON_PASS + "name" + PNG gives "/asm200ope;component/Resources/name.png".
        /// Because of the trailing slash, the appended file name must not start with another one.
        /// </summary>
        private const string RESOURCE_ICON_PASS = "/asm200ope;component/Resources/";
        /// <summary>
        /// The extensions include their leading dot, so they append directly to a bare file name.
        /// </summary>
        private const string BMP = ".bmp";
        private const string PNG = ".png";

        // 自動リブート
        private const int AUTOREBOOT_RANGE_MIN = 0;
        /// <summary>
        /// Bounds of 0 and 1440 for the reboot setting. 1440 equals 24 × 60, so a value read as
        /// minutes from midnight covers the whole day with both ends inclusive.
        /// </summary>
        private const int AUTOREBOOT_RANGE_MAX = 1440;
        /// <summary>
        /// An interval of 1000 ms on a WinForms Timer gives one Tick per second.
        /// </summary>
        private const int AUTOREBOOT_TIMER_INTERVAL = 1000;
        /// <summary>
        /// Delay bounds of 30 and 300; read as seconds, that is from half a minute to five minutes.
        /// </summary>
        private const int AUTOREBOOT_DELAYTIME_MIN = 30;
        private const int AUTOREBOOT_DELAYTIME_MAX = 300;
        /// <summary>
        /// Schedule modes 1 to 3 are daily, weekly and monthly. 0 is not among them.
        /// </summary>
        private const int AUTOREBOOT_MODE_EVERYDAY = 1;
        private const int AUTOREBOOT_MODE_WEEKLY = 2;
        private const int AUTOREBOOT_MODE_MONTHLY = 3;

        //memory map 呼び出し

        /// <summary>
        ///共有メモリ 作成
        /// </summary>
        /// <param name="hFile">
        /// IntPte:呼び出し側プロセスが開いているファイルのハンドル
        /// INVALID_HANDLE_VALUEで始めるとページングファイルにマッピング</param>
        /// <param name="lpFileMappingAttributes"> 記述オブジェクトポインタ
        /// 常にIntPtr.Zeroを指定しておく</param>
        /// <param name="flProtect"> ページプロテクト　常にPAGE_READWRITEを指定</param>
        /// <param name="dwMaximumSizeHigh">最大サイズ</param>
        /// <param name="dwMaximumSizeLow">最小サイズ</param>
        /// <param name="lpName">マッピングオブジェクト名</param>
        /// <returns>IntPtr型のfile mapping object</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateFileMapping(
            UIntPtr hFile,
            IntPtr lpFileMappingAttributes,
            uint flProtect,
            uint dwMaximumSizeHigh,
            uint dwMaximumSizeLow,
            string lpName);

        /// <summary>
        /// MapViewOfFile共有メモリをプロセスのアドレス空間にマッピングする
        /// </summary>
        /// <param name="hFileMappingObject">CreateFileMapppingで作成したファイルマッピング</param>
        /// <param name="dwDesiredAccess">ページングオブジェクトへのアクセス</param>
        /// <param name="dwFileOffsetHigh">ファイルのオフセット</param>
        /// <param name="dwFileOffsetLow">ファイルのオフセット</param>
        /// <param name="dwNumberOfBytesToMap">最大サイズ</param>
        /// <returns>IntPtr型の先頭のデータ</returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr MapViewOfFile(
            IntPtr hFileMappingObject,
            uint dwDesiredAccess,
            uint dwFileOffsetHigh,
            uint dwFileOffsetLow,
            uint dwNumberOfBytesToMap);

        /// <summary>
        ///UnMapViewOfFileの機能は、メモリから共有メモリをアンマップします。
        /// </summary>
        /// <param name="lpBaseAddress">解除するマップビューの開始位置の戻り値 MapViewOfFile で出力される</param>
        /// <returns>True or False</returns>
        [DllImport("kernel32.dll")]
        static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        /// <summary>
        /// CloseHandleの機能は、ハンドルを閉じます。
        /// </summary>
        /// <param name="hObject">オブジェクト ハンドル create Event,CreateMutex,CreateFileMappingを戻ってくる値を指定</param>
        /// <returns>True or False</returns>
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr hObject);

        // プロセス終了

        /// <summary>
        /// プロセスを終了させ、プロセスのすべてのスレッドを終了
        /// </summary>
        /// <param name="hProcess">終了させたいプロセスのハンドル</param>
        /// <param name="uiExitCode">プロセスと、プロセスのすべてのスレッドを終了させるために使用する値</param>
        /// <returns>True or False</returns>
        [DllImport("kernel32.dll")]
        static extern bool TerminateProcess(IntPtr hProcess, int uiExitCode);

        /// <summary>
        /// 指定したプロセスのGDIやUSERハンドルの総数を取得
        /// </summary>
        /// <param name="hProcess">現在のプロセスのハンドル。OpenProcess 関数で開いたプロセスのハンドルも使用できる</param>
        /// <param name="uiFlags">一つだけ渡される GR_GDIOBJECTSかGR_USEROBJECTS</param>
        [DllImport("User32")]
        static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        /* ここまで memory map + Mutex +プロセス生存確認 */

        /// <summary>
        /// 親ウィンドウ変更
        /// </summary>
        /// <param name="hWndChild">子ウィンドウのハンドル</param>
        /// <param name="hWndNewParent">新しい親ウィンドウのハンドル</param>
        [DllImport("user32.dll", SetLastError = true)]
        extern static long SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        ///  ウィンドウに関する情報を取得
        /// </summary>
        /// <param name="hwnd">ウィンドウのハンドル</param>
        /// <param name="nIndex">取得する情報の0オフセット</param>
        /// <returns>指定されたウィンドウの情報</returns>
        [DllImport("user32.dll", EntryPoint = "GetWindowLongA", SetLastError = true)]
        extern static long GetWindowLong(IntPtr hwnd, int nIndex);

        /// <summary>
        /// ウィンドウの属性変更
        /// </summary>
        /// <param name="hwnd">属性を変更するウィンドウのハンドル</param>
        /// <param name="nIndex">変更するウィンドウ</param>
        /// <param name="dwNewLong">置き換えられる新しい値</param>
        /// <returns>指定された 32 ビット整数の以前の値</returns>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongA", SetLastError = true)]
        extern static long SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);

        /// <summary>
        /// ウィンドウの表示状態を特定
        /// </summary>
        /// <param name="hwnd">調べるウィンドウのハンドル</param>
        /// <returns>ウィンドウが表示されている場合最上位の親も表示されていればtrueその他はfalse</returns>
        [DllImport("user32.dll")]
        extern static bool IsWindowVisible(IntPtr hwnd);

        /// <summary>
        /// ウィンドウをフォアグランドウィンドウに移動する
        /// </summary>
        /// <param name="hWnd">ウィンドウを作成するスレッドが、システムによってフォアグランドウィンドウへの移動を許可しているウィンドウのハンドル</param>
        /// <returns>呼び出しに成功した場合は 0 以外の値 失敗時は０</returns>
        [DllImport("user32.dll")]
        extern static bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        ///ウインドウのサイズ、位置、Z オーダーを変更
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="hWndInsertAfter">Z オーダーの最初のウィンドウのハンドル</param>
        /// <param name="x">クライアント領域の左端</param>
        /// <param name="y">クライアント領域の上端</param>
        /// <param name="cx">新しいクライアント幅</param>
        /// <param name="cy">新しいクライアントの高さ</param>
        /// <param name="flags">ウィンドウ サイズと配置のオプションの指定</param>
        /// <returns> True or False</returns>
        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        /// <summary>
        /// ウィンドウサイズ変更
        /// </summary>
        /// <param name="hwnd">ウィンドウのハンドル</param>
        /// <param name="x">クライアント領域の左端</param>
        /// <param name="y">クライアント領域の上端</param>
        /// <param name="cx">新しいクライアント幅</param>
        /// <param name="cy">新しいクライアントの高さ</param>
        /// <param name="repaint"> trueの場合ウィンドウを再描画 falseではユーザーはウィンドウを再描画する。</param>
        /// <returns>True or False</returns>
        [DllImport("user32.dll", SetLastError = true)]
        extern static bool MoveWindow(IntPtr hwnd, Int32 x, Int32 y, Int32 cx, Int32 cy, bool repaint);

        /// <summary>
        /// 指定したウィンドウの表示状態を設定する
        /// </summary>
        /// <param name="hwnd">ウィンドウの表示状態を変更するウィンドウ</param>
        /// <param name="nCmdShow">ウィンドウの表示状態　\SW_HIDE：ウィンドウを非表示以外：ウィンドウをアクティブを表示する。</param>
        /// <returns>ウィンドウ以前が可視状態にあった場合は、非ゼロ それ以外の場合はゼロ</returns>
        [DllImport("user32.dll")]
        extern static int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// 指定したウィンドウプロシージャにメッセージを同期的に送信
        /// </summary>
        /// <param name="hWnd">送信するウィンドウのハンドル SendMessageTimeout 参照</param>
        /// <param name="Msg">送信するメッセージ</param>
        /// <param name="wParam">メッセージに追加の情報を提供するのに使用し一つの単語として存在</param>
        /// <param name="lParam">メッセージに追加の情報を提供するのに使用し符号付き整数として存在</param>
        /// <returns>送信されているメッセージを処理したウィンドウプロシージャの返す値</returns>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        ///指定したウィンドウのスレッドが、メッセージを処理したり、応答した
        ///か、または1秒間にわたるタイムアウト期間が経過するまで、関数
        ///は、指定したウィンドウのウィンドウプロシージャにメッセージを送
        ///信します。
        /// </summary>
        /// <param name="hWnd">送信するウィンドウのハンドル</param>
        /// <param name="Msg">送信するメッセージ</param>
        /// <param name="wParam">メッセージに関する追加情報を提供するのに使用される awで値</param>
        /// <param name="lParam">メッセージに関する追加情報を提供するのに使用される awで値</param>
        /// <param name="fuFlags">メッセージの動作を決定する方法を指定</param>
        /// <param name="uTimeout">メッセージが応答するのを待ってくれるかの最大値</param>
        /// <param name="lpdwResult">
        /// LRESULTは、メッセージの処理の結果として指定したウィン
        /// ドウのウィンドウプロシージャによって保存されます</param>
        /// <returns>ウィンドウプロシージャがメッセージを処理した場合は非０
        /// SendMessageTimeoutはメッセージを処理しない場合はゼロ</returns>
        [DllImport("user32.dll", SetLastError = true)]
        extern static int SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, IntPtr lParam, int fuFlags, int uTimeout, IntPtr lpdwResult);

        /// <summary>
        /// 指定したウィンドウのスレッドが作成したメッセージキューにメッセー
        /// ジを配置し、対応するウィンドウプロシージャが戻るまで待たない
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param> 
        /// <param name="Msg">投稿するメッセージ</param>
        /// <param name="wParam">メッセージに関する情報を含む WPARAM 値を指定</param>
        /// <param name="lParam">メッセージに関する情報を含む LPARAM 値を指定</param>
        [DllImport("user32.dll")]
        extern static int PostMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// すべてのトップレベルウィンドウを繰り返しハンドルを作成する
        ///</summary>
        /// <param name="lpEnumFunc">エクスポート アプリケーション定義のコールバック関数のアドレス。 </param>
        /// <param name=" lParam">ポインタwptrSecondは関数が指定するEnumWindows.から戻ります。</param>
        /// <returns>関数が成功を示します場合は 0 以外の値。</returns>
        [DllImport("user32")]
        static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, IntPtr lParam);

        /// <summary>
        /// 指定したウィンドウを作成するために使用するプロセス、高校スレッドの作成に使用するスレッドの識
        /// 別子を取得
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="lpdwProcessId">ウィンドウを作成するプロセスの識別</param>
        /// <returns>ウィンドウを作成するために使用されるスレッドのアイデンティティ</returns>
        [DllImport("user32")]
        static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// nMaxCount must not exceed the StringBuilder's capacity, because the function writes up
        /// to that many characters into it. It returns the number of characters copied, or 0 on
        /// failure. CharSet.Unicode binds the call to GetClassNameW.
        /// </summary>
        [DllImport("User32.Dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, System.Text.StringBuilder s, int nMaxCount);

        /// <summary>
        /// 指定されたクラス名とウィンドウ名が一致する最初のトップレベル ウィンドウのハンドルを取得
        ///</summary>
        /// <param name="lpClassName">クラス名</param>
        /// <param name="lpWindowName">ウィンドウ名（ウィンドウのタイトル）</param>
        /// <returns>ウィンドウへのハンドル</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        extern static int FindWindowEx(IntPtr hWnd1, IntPtr hWnd2, string lpClassName, string lpWindowName);

        /// <summary>
        /// ウィンドウ内のテキストまたはコントロールを取得
        /// </summary>
        /// <param name="hWnd">テキストを持つウィンドウまたはコントロールのハンドル</param>
        /// <param name="lpString"> テキストを格納するバッファ</param>
        /// <param name="nMaxCount">コピーするテキストの文字数の上限</param>
        /// <returns>コピーされた文字列の長さ（終端の null 文字を除く)は失敗した場合は 0</returns>
        [DllImport("user32", CharSet = CharSet.Auto)]
        static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Win32 requires WINDOWPLACEMENT's length member to hold the struct's size
        /// (Marshal.SizeOf) before the call. On success the struct comes back filled with the show
        /// state and the restored-position rectangle, and the call returns true.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        #region DLL Import Functions

        /// <summary>
        /// サウンドを再生する
        /// </summary>
        /// <param name="pszSound">サウンドファイルのファイルを示す文字列 </param>
        /// <param name="hmod">アプリケーションのインスタンスハンドル</param>
        /// <param name="fdwSound">再生オプション</param>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern bool PlaySound(
            string pszSound,
            IntPtr hmod,
            PlaySoundFlags fdwSound);

        #endregion DLL Import Functions

        #endregion MainAP Swith Operation Main Form INTERFACE Variables

        #region MainAP Swith Operation Main Form MEMBER VARIABLES

        /// <summary>
        /// Click position, starting at (0, 0) until a click records one.
        /// </summary>
        private Point _clickPoint = new Point(0, 0);
        /// <summary>
        /// Static, so one reference is shared by every MainForm instance and outlives any single
        /// form object. It stays null until it is assigned.
        /// </summary>
        private static MainForm _frmMainInstance = null;
        private bool _frmClosingFlg = false;

        /// <summary>
        /// FormWindowState's zero member is Normal, so this field reads as Normal until it is
        /// assigned.
        /// </summary>
        private FormWindowState _mainFormWindowState;

        // 開閉時の高さ
        private int _panelOpenHeight;

        /// <summary>
        /// There are open and closed sizes for three areas: panel height, control-panel width and
        /// operation-panel height. All six fields are 0 until assigned, so a toggle that runs
        /// before they are set would size the area to zero.
        /// </summary>
        private int _panelCloseHeight;

        // 開閉時の横位置
        private int _controlPanelOpenWidth;

        private int _controlPanelCloseWidth;

        // 開閉時の高さ
        private int _operationPanelOpenHeight;

        private int _operationPanelCloseHeight;

        /// <summary>
        /// Start status, plus the group and sequence positions used at startup. All three are 0
        /// until assigned, and 0 can also be a real position, so 0 alone does not show that nothing
        /// was set.
        /// </summary>
        private int _startMonitorStatus;
        private int _startGroupSeq;     // 起動時モニタグループシーケンス
        private int _startSequenceSeq;  // 起動時モニタシーケンスシーケンス

        // アラームポップアップメッセージ表示フラグ
        private bool _displayPopupAlarmMessageFlg;

        // トラブルポップアップメッセージ表示フラグ
        private bool _displayPopupTroubleMessageFlg;

        // ライセンス登録ポップアップメッセージ表示フラグ
        private bool _displayPopupLicenceRegistMessageFlg;

        // アラームポップアップメッセージフォーム
        private AlarmMessageForm _alarmPopupMessageForm;

        // トラブルポップアップメッセージフォーム
        private AlarmMessageForm _troublePopupMessageForm;

        /// <summary>
        /// The licence popup has the same AlarmMessageForm type as the alarm and trouble popups.
        /// Like them, it has a display flag, a message id and a generation time kept alongside it
        /// in parallel fields.
        /// </summary>
        private AlarmMessageForm _LicenceRegistPopupMessageForm;

        // アラーム画像フォーム
        private AlarmImageForm _alarmImageForm;

        // アラーム画像フォーム数
        private int _alarmImageFormCount;

        // メッセージボックス
        private MessageBoxForm _messageBoxForm;

        // メッセージボックス表示制御フラグ
        private bool _messageBoxOutFlag;

        // アラームポップアップメッセージ更新用アラームID
        private string _alarmPopupMessageId;

        // トラブルポップアップメッセージ更新用アラームID
        private string _troublePopupMessageId;

        /// <summary>
        /// Licence popup message id, null until assigned, just like the alarm and trouble ids
        /// above.
        /// </summary>
        private String _licenceRegistPopupMessageId;

        // アラームポップアップメッセージ更新用発生日時
        private AsDateTime _alarmGenerationDate;

        // トラブルポップアップメッセージ更新用発生日時
        private AsDateTime _troubleGenerationDate;

        private AsDateTime _licenceRegistGenerationDate;

        // アラームポップアップ画面カメラ情報格納用
        private CameraModel _alarmCameraInfo;

        // 全画面表示フラグ
        private bool _fullScreenPopupMessageFlg;

        // ポップアップメッセージ制御フラグ
        private bool _ignoreCloseEvent;

        // トップメッセージ制御フラグ
        private bool _popupMsgTopState;

        // ライセンス登録予定メッセージ表示時間
        private DateTime _dispLicenceRegistMessageTime;

        // ライセンス登録予定メッセージ表示間隔
        private int _dispLicenceRegistMessageInterval;

        // 有効化処理実行時間(コマンド実行時)
        private DateTime _expiredProcessingTime;

        // 有効化処理時の最新画面表示モード(フルスクリーン)

        private bool _expiredStateForFullScreen;

        /// <summary>
        /// Download window, null until created. _flgDownloadForm records the open state separately,
        /// so the flag and this reference are two independent pieces of state.
        /// </summary>
        private DownloadForm _frmDownload = null;

        /// <summary>
        /// Two SD log list forms, a standard one and a portal CGI one, each null until created.
        /// </summary>
        SDLogListDispForm _frmSdLogList = null;
        //<--20130921 ポータルCGI対応 追加
        SDLogListDispPortalCGIForm _frmSdLogListPortalCGI = null;
        //-->20130921 ポータルCGI対応 追加

        private SearchForm _searchForm = null;

        /// <summary>
        /// This flag and the window flags below all start false. They record which auxiliary
        /// windows are active: map, full screen, download, decoder control and search.
        /// </summary>
        private bool _flgResearch = false;

        private bool _flgMapForm = false; //ver6.0 Update LinkageMapForm-->MapForm

        private bool _flgFullScreenForm = false;

        private bool _flgDownloadForm = false;

        private bool _flgDecoderControlForm = false; //-- 2013/07/25 デコーダ制御フォーム対応

        private bool _flgSearchForm = false;

        /// <summary>
        /// Full-screen window. It has no initializer, which for a reference field still means it
        /// starts null.
        /// </summary>
        private FullScreenForm _fullScreenForm;

        /// <summary>
        /// Log off and log out are tracked by separate flags, and both start false.
        /// </summary>
        private bool _flgLogOff = false;

        private bool _flgLogOut = false;

        /// <summary>
        /// Starts at (0, 0), as does _mainFormSaveLocation further down, so both read as the screen
        /// origin until assigned.
        /// </summary>
        private Point _mainFormLocation = new Point(0, 0);

        /// <summary>
        /// Target of a go-to-date jump, used with _displayGoToDateFlg. It holds DateTime.MinValue
        /// until assigned.
        /// </summary>
        private DateTime _goToDateTime;

        private bool _displayGoToDateFlg;


        #endregion MainAP Swith Operation Main Form MEMBER VARIABLES

        /// <summary>
        /// Both first-time flags start false, as bool fields do without an initializer.
        /// </summary>
        private bool _firstAvmdFrame;

        private bool _firstAvmdTraceLine;



        #region Form Member Variables

        #region ウィンドウメッセージ

        /// <summary>
        /// SendMessageTimeout flags. 0 is normal, 1 blocks the caller's input processing until the
        /// call returns, 2 returns at once if the target is hung, and 8 ignores the timeout while
        /// the target keeps responding. They combine with OR; for example, SMTO_ABORTIFHUNG |
        /// SMTO_BLOCK = 3.
        /// </summary>
        private const int SMTO_NORMAL = 0;
        private const int SMTO_BLOCK = 1;
        private const int SMTO_ABORTIFHUNG = 2;
        private const int SMTO_NOTIMEOUTIFNOTHUNG = 8;

        /// <summary>
        /// 120000 read as milliseconds, which is how SendMessageTimeout reads uTimeout, is two
        /// minutes. A target that is not hung can hold the calling thread that long before the call
        /// gives up and returns zero.
        /// </summary>
        public const int SEND_MESSAGE_TIMEOUT_TICK = 120000;

        /// <summary>
        /// WM_COPYDATA (0x4A) carries a pointer to a COPYDATASTRUCT in lParam. The data is valid
        /// only while the receiver handles the message, so the receiver must copy it out before
        /// returning, and the message has to be sent rather than posted.
        /// </summary>
        public const int WM_COPYDATA = 74;

        /// <summary>
        /// WMP_ codes are parameter values that accompany messages; they are not message ids. The
        /// camera-select codes are scattered (2, 3, 71, 80, 81, 82). The HDD control codes further
        /// down reuse 1 to 17, values that codes here already hold, so the two sets cannot be cases
        /// of a single switch statement.
        /// </summary>
        public const int WMP_ALARM_LIVE = 1;
        public const int WMP_CAM_SELECT_0 = 2;
        public const int WMP_CAM_SELECT_1 = 3;
        public const int WMP_CAM_SELECT_2 = 71;
        public const int WMP_CAM_SELECT_3 = 80;
        public const int WMP_CAM_SELECT_4 = 81;
        public const int WMP_CAM_SELECT_5 = 82;
        public const int WMP_IMAGE_INFO_GET = 4;
        public const int WMP_IMAGE_INFO_SET = 5;
        public const int WMP_MAIN_P_CAM_ZOOM_MINUS = 6;
        public const int WMP_MAIN_P_CAM_ZOOM_PLUS = 7;
        public const int WMP_MAIN_P_CAM_ZOOM_END = 8;
        public const int WMP_MAIN_P_CAM_ZOOM_RESET = 9;
        public const int WMP_MAIN_P_CAM_FOCUS_AUTO = 10;
        public const int WMP_MAIN_P_CAM_FOCUS_NEAR = 11;
        public const int WMP_MAIN_P_CAM_FOCUS_FAR = 12;
        public const int WMP_MAIN_P_CAM_FOCUS_END = 13;
        public const int WMP_MAIN_P_CAM_AUTO_TRACK = 14;
        public const int WMP_MAIN_P_CAM_AUTO_START = 15;
        public const int WMP_MAIN_P_CAM_AUTO_PRESET_SEQ = 16;
        public const int WMP_MAIN_P_CAM_AUTO_SORT = 17;
        public const int WMP_MAIN_P_CAM_AUTO_PATROL = 18;
        public const int WMP_MAIN_P_CAM_AUTO_PATROL2 = 19;
        public const int WMP_MAIN_P_CAM_AUTO_PATROL3 = 20;
        public const int WMP_MAIN_P_CAM_AUTO_PATROL4 = 21;
        public const int WMP_MAIN_P_CAM_LUMI_UP = 25;
        public const int WMP_MAIN_P_CAM_AUX_CLOSE = 30;
        public const int WMP_MAIN_P_CAM_PANTILT_LDOWN = 36;
        public const int WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS = 56;
        public const int WMP_PLAY_SEARCH_DATA = 42;
        public const int WMP_MAIN_C_GET_CAMERA_TEXT = 44;
        public const int WMP_MAIN_P_SET_CAMERA_TEXT = 45;
        public const int WMP_MAIN_P_SEARCH_PLAY = 46;
        public const int WMP_MAIN_P_EASY_SEARCH_PLAY = 47;
        public const int WMP_MAIN_C_GET_CAM_DATE_TIME = 48;
        public const int WMP_MAIN_C_GET_PLAYTIME = 49;
        public const int WMP_MAIN_P_SET_PLAYTIME = 50;
        public const int WMP_MAIN_P_PLAY_MULTI = 51;
        public const int WMP_MAIN_P_STOP_AREA = 52;
        public const int WMP_MAIN_P_CONTROLLER_PT_START = 53;
        public const int WMP_MAIN_P_CONTROLLER_PT_END = 54;
        public const int WMP_MAIN_P_DIRECT_FIRST_PLAY = 55;
        public const int WMP_MONI_C_NETWORK_ERR_EVENT = 61;
        public const int WMP_MONI_C_HARDWARE_ERR_EVENT = 62;
        public const int WMP_MONI_C_FULL_NETWORK_ERR_EVENT = 63;
        public const int WMP_MONI_C_FULL_HARDWARE_ERR_EVENT = 64;
        public const int WMP_GET_CAM_STATUS = 67;
        public const int WMP_GET_STATUS = 68;
        public const int WMP_AREA_CLEAR = 69;
        public const int WMP_MAIN_P_AREA_SELECT = 73;
        public const int WMP_FULL_P_AREA_SELECT = 74;
        public const int WMP_MAIN_P_CAM_AUTO_BACK_FORCUS = 75;
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_ON = 76;
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_OFF = 77;
        public const int WMP_MAIN_P_CAM_COMPENSATION_ON = 78;
        public const int WMP_MAIN_P_CAM_COMPENSATION_OFF = 79;
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_ON = 83;
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_OFF = 84;
        public const int WMP_MAIN_P_EDGE_RECORDING = 90;
        public const int WMP_MAIN_P_EDGE_RECORDING_CONTROL = 91;
        public const int WMP_MAIN_P_EDGE_RECORDING_START = 92;
        public const int WMP_MAIN_P_EDGE_RECORDING_STOP = 93;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT = 100;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR = 101;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA = 102;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA = 103;
        public const int WMP_MAIN_P_START_IMAGE_SEND = 104;
        public const int WMP_MAIN_P_STOP_IMAGE_SEND = 105;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT = 106;
        public const int WMP_MAIN_P_STATUS_INITIALIZE = 108;
        public const int WMP_MAIN_P_PRESET_LINKAGE = 110;
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_MODE = 120;
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1 = 121;
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2 = 122;
        public const int WMP_MAIN_P_VOICE_CLEAR = 123;
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START = 124;
        public const int WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID = 125;
        public const int WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO = 126;
        public const int WMP_MAIN_P_REGIST_EXTARACTION_AUDIO = 127;
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK = 128;
        public const int WMP_MAIN_P_NOISE_REDUCTION = 129;
        public const int WMP_MAIN_P_CHANGE_SELECT_AREA = 130;
        public const int WMP_MAIN_P_MIC_VOLUME = 131;
        public const int WMP_MAIN_P_CLEAR_FISHEYE_DECODE_MODE = 135;
        public const int WMP_MONI_C_SD_STREAM_ERR = 136;
        public const int WMP_MONI_C_FULL_SD_STREAM_ERR = 137;
        public const int WMP_MAIN_P_CROPPING_AREA = 138;
        public const int WMP_MAIN_P_CROPPING_MODE_CHECK = 139;
        public const int WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE = 140;
        public const int WMP_MAIN_P_JUDGE_CROPPING_MODE = 141;
        public const int WMP_MAIN_P_SET_CROPPING_GROUP_ID = 142;
        public const int WMP_MAIN_P_SET_SELECT_CAMERA_ID = 150;
        public const int WMP_MAIN_P_CAM_SET_COMPENSATION_VALUE = 151;
        public const int WMP_MAIN_P_PC_MOR_FLAG = 152;
        public const int WMP_MAIN_P_PC_MOR_MENU_CHECK = 153;
        public const int WMP_MAIN_P_JUDGE_PC_MOR_MODE = 154;
        public const int WMP_MAIN_P_CHECK_PC_MOR_USE = 155;
        public const int WMP_MAIN_P_JUDGE_ONE_AREA_PC_MOR_MODE = 156;
        public const int WMP_MAIN_P_PC_MOR_DISPLAY_TITLE = 157;
        public const int WMP_MAIN_P_GET_DISTORTION_CORRECTION_ENABLE = 158;
        public const int WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION = 159;

        /// <summary>
        /// ワイパー状態（ワイパ-ON）
        /// </summary>
        public const int WMP_MAIN_P_WIPER_ON = 160;
        /// <summary>
        /// ワイパー状態（ワイパーOFF）
        /// </summary>
        public const int WMP_MAIN_P_WIPER_OFF = 161;

        /// <summary>
        /// プリセット削除
        /// </summary>
        public const int WMP_MAIN_P_CAM_PRESET_DELETE = 162;

        /// <summary>
        /// ウィンドウを閉じるプロセスを終了
        /// </summary>
        public const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Message ids are built on WM_USER (1024). WM_USER + 0x300 = 1792 is the base for
        /// WM_MAIN_C_ and WM_FULL_C_ notices, and WM_USER + 0x400 = 2048 is the base for WM_MAIN_P_
        /// requests. For example, WM_MAIN_C_DOWNLOAD = 1792 + 36 = 1828 and WM_MAIN_P_STILL_PICTURE
        /// = 2048 + 31 = 2079. The plain literals 1895, 1899, 1900, 1903, 1904 and 1906 equal 1792
        /// + 103, 107, 108, 111, 112 and 114, so they occupy offsets in the 1792 block.
        /// </summary>
        public const int WM_USER = 0x0400;       // Win32    ユーザー定義メッセージ開始  
        /// <summary>
        /// OperationのUser定義子プロセス間メッセージ
        /// </summary>
        public const int WM_USER_LIVE_CHILD = WM_USER + 0x300;
        /// <summary>
        /// OperationのUser定義親プロセス間メッセージ
        /// </summary>
        public const int WM_USER_LIVE_PARENT = WM_USER + 0x400;
        /// <summary>
        /// 静止画保存（画像出力）
        /// </summary>
        public const int WM_MAIN_C_DOWNLOAD = WM_USER + 0x300 + 36;

        /// <summary>
        /// エリア選択要求：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_AREA_SELECT = WM_USER + 0x300 + 47;

        // EasyPlayback(POSSearch)の追加.
        /// <summary>
        /// 表示位置選択：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SELECT_POS = WM_USER + 0x300 + 50;

        /// <summary>
        /// プリセットカメラ動作：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_CAM_PRESET_SAVE = WM_USER + 0x300 + 51;

        /// <summary>
        /// 画像情報判定：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_JUDGE_IMAEG = WM_USER + 0x300 + 52;

        /// <summary>
        /// エリアクリア要求：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_AREA_CLEAR = WM_USER + 0x300 + 54;

        /// <summary>
        /// ダウンロードの可否通知：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_FLG_DOWNLOAD = WM_USER + 0x300 + 57;

        #region Sound

        /// <summary>
        /// マイク変更：グレー（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_MIC_GRAY_STATE = WM_USER + 0x300 + 71;

        /// <summary>
        /// マイク変更：非グレー（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_MIC_STATE = WM_USER + 0x300 + 72;

        /// <summary>
        /// マイク変更：ミュート（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_MIC_MUTE_STATE = WM_USER + 0x300 + 73;

        /// <summary>
        /// スピーカー変更：グレー（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_SOUND_GRAY_STATE = WM_USER + 0x300 + 74;

        /// <summary>
        /// スピーカー変更：非グレー（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_SOUND_STATE = WM_USER + 0x300 + 75;

        /// <summary>
        /// スピーカー変更：ミュート（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_SOUND_MUTE_STATE = WM_USER + 0x300 + 76;

        /// <summary>
        /// 再生時の音声ストリーム表示モード変更（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_AUDIO_MODE = WM_USER + 0x300 + 77;

        /// <summary>
        /// 2317対応マイク・スピーカー方式変更：非再生用（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_C_SET_VOLUME2317 = WM_USER + 0x300 + 79;

        #endregion Sound

        /// <summary>
        /// 設定状況反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_STATE_IMG = WM_USER + 0x300 + 80;

        /// <summary>
        /// コマ送り再生設定反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_STEP_IMG = WM_USER + 0x300 + 81;

        /// <summary>
        /// コピー設定反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_COPY_IMG = WM_USER + 0x300 + 82;

        /// <summary>
        /// 削除禁止設定反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_DEL_IMG = WM_USER + 0x300 + 83;

        /// <summary>
        /// レコーダ状態反映処理 :ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_REC_IMG = WM_USER + 0x300 + 84;

        /// <summary>
        /// アラーム反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_ALARM_IMG = WM_USER + 0x300 + 85;

        /// <summary>
        /// エラー発行による、表示状態更新反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_ERR_IMG = WM_USER + 0x300 + 86;

        /// <summary>
        /// SDバックアップ反映処理：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_SET_SD_BKUP_IMG = WM_USER + 0x300 + 87;

        /// <summary>
        /// 緊急録画 ライブ→メインへ変更
        /// </summary>
        public const int WM_MAIN_C_SET_EMR_REC = WM_USER + 0x300 + 88;

        /// <summary>
        /// バッファリング中アイコン表示反映処理
        /// </summary>
        public const int WM_MAIN_C_SET_BUFF_IMG = WM_USER + 0x300 + 102;

        /// <summary>
        /// SDレコーダのバックアップ状態
        /// </summary>
        public const int WM_MAIN_C_SD_BUCKUP_STATE = WM_USER + 0x300 + 89;

        /// <summary>
        /// アラーム状態
        /// </summary>
        public const int WM_MAIN_C_ALARM_STATE = WM_USER + 0x300 + 90;

        /// <summary>
        /// エラー状態
        /// </summary>
        public const int WM_MAIN_C_ERROR_STATE = WM_USER + 0x300 + 91;

        /// <summary>
        /// ダウンロードの可否状態
        /// </summary>
        public const int WM_MAIN_C_DOWNLOAD_STATE = WM_USER + 0x300 + 92;

        /// <summary>
        /// SDカードへ記録データ有無
        /// </summary>
        public const int WM_MAIN_C_SD_DATA_STATE = WM_USER + 0x300 + 93;
        /// <summary>
        /// 閉鎖型指定
        /// </summary>
        public const int WM_MAIN_C_POPUP = WM_USER + 0x300 + 94;
        /// <summary>
        /// 存在確認結果
        /// </summary>
        public const int WM_MAIN_C_FORCUS_CAM_EXIST = WM_USER + 0x300 + 95;
        /// <summary>
        /// 存在確認結果（再チェック）
        /// </summary>
        public const int WM_MAIN_C_FORCUS_CAM_EXIST_CHK = WM_USER + 0x300 + 96;
        /// <summary>
        ///  選択機器／カメラツリーの検索可／不可設定
        /// </summary>
        public const int WM_MAIN_C_FORM_ENABLE_SET = WM_USER + 0x300 + 97;
        //<--追加の<-- 2009/11/10 メニュー増設対応
        /// <summary>
        /// プラグインメニュークローズ
        /// </summary>
        public const int WM_MAIN_C_MENU_CLOSE = WM_USER + 0x300 + 99;
        //-->追加の<-- 2009/11/10 メニュー増設対応
        /// <summary>
        /// プラインの終了
        /// </summary>
        public const int WM_MAIN_C_EXIT = WM_USER + 0x300 + 100;

        /// <summary>
        /// レコーダの録画状態
        /// </summary>
        public const int WM_MAIN_C_REC_STATE = WM_USER + 0x300 + 101;

        /// <summary>
        /// チェック処理中止
        /// </summary>
        public const int WM_MAIN_C_STATE_CHANGE = 1895;

        /// <summary>
        /// カメラ操作制限通知
        /// </summary>
        public const int WM_MAIN_C_AUTO_MODE_ERR = WM_USER + 0x300 + 110;

        /// <summary>
        /// 魚眼コントローラボタン移動制限
        /// </summary>
        public const int WM_MAIN_C_FISHEYE_PAD_ERR = 1903;

        /// <summary>
        ///再生状態
        /// </summary>
        public const int WM_MAIN_C_PLAY_STATUS = 1904;

        /// <summary>
        ///通常再生判別
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CONTINUE = WM_USER + 0x300 + 113;

        /// <summary>
        /// 顔追尾開始：ライブ→メイン
        /// </summary>
        public const int WM_MAIN_C_FACE_TRACK_START = 1906;

        /// <summary>
        /// IPライフチェック
        /// </summary>
        public const int WM_MAIN_C_LIFE_CHECK = WM_USER + 0x300 + 117;

        /// <summary>
        /// クロッピング枠クリック
        /// </summary>
        public const int WM_MAIN_C_CROPPING_AREA_CLICK = WM_USER + 0x300 + 120;
        /// <summary>
        /// 通常再生判別（クロッピング）
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CROPPING_MODE = WM_USER + 0x300 + 121;
        /// <summary>
        /// トレースライン表示（パノモ表示）
        /// </summary>
        public const int WM_MAIN_C_JUDGE_PC_MOR_MODE = WM_USER + 0x300 + 122;
        /// <summary>
        /// 枠登録・編集ボタンクリック（1エリアでトレースライン表示（パノモ表示）
        /// </summary>
        public const int WM_MAIN_C_JUDGE_ONE_AREA_PC_MOR_MODE = WM_USER + 0x300 + 123;

        /// <summary>
        /// 歪み補正有効状態取得
        /// </summary>
        public const int WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE = WM_USER + 0x300 + 124;

        // 2022/11/18 変更履歴<--
        /// <summary>
        /// プリセット登録完了
        /// </summary>
        public const int WM_MAIN_C_PRESET_REGIST_FINISH = WM_USER + 0x300 + 126;
        // -->2022/11/18 変更履歴
        public const int WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE = WM_USER + 0x300 + 125;  // 枠登録・編集フォーカス移動エリアモード変更通知

        #region FullScreen

        /// <summary>
        /// 復帰（ライブ→メイン）
        /// </summary>
        public const int WM_FULL_C_CLOSE = WM_USER + 0x300 + 61;

        /// <summary>
        /// エリア選択要求：ライブ→メイン
        /// </summary>
        public const int WM_FULL_C_AREA_SELECT = WM_USER + 0x300 + 62;

        /// <summary>
        /// 停止（ライブ→メイン）
        /// </summary>
        public const int WM_FULL_C_STOP = WM_USER + 0x300 + 63;

        /// <summary>
        /// IPライフチェック
        /// </summary>
        public const int WM_FULL_C_LIFE_CHECK = WM_USER + 0x300 + 115;

        #endregion FullScreen

        /// <summary>
        /// 静止画保存（画像出力）
        /// </summary>
        public const int WM_MAIN_P_STILL_PICTURE = WM_USER + 0x400 + 31;

        /// <summary>
        /// 印刷（コマンドイベント発行）
        /// </summary>
        public const int WM_MAIN_P_PRINT = WM_USER + 0x400 + 32;

        /// <summary>
        /// ダウンロード（コマンドイベント発行）
        /// </summary>
        public const int WM_MAIN_P_DOWNLOAD = WM_USER + 0x400 + 36;

        /// <summary>
        /// ロックオンナンバー発行
        /// </summary>
        public const int WM_MAIN_P_LOCKON = WM_USER + 0x400 + 85;

        /// <summary>
        /// クリア（ライブ→メイン）
        /// </summary>
        public const int WM_MAIN_P_CLEAR = WM_USER + 0x400 + 37;

        /// <summary>
        /// 音量(大)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_UP = WM_USER + 0x400 + 38;

        /// <summary>
        /// 音量(中)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_NORMAL = WM_USER + 0x400 + 39;

        /// <summary>
        /// 音量(小)
        /// </summary>
        public const int WM_MAIN_P_VOLUME_DOWN = WM_USER + 0x400 + 40;

        /// <summary>
        /// SDブラウザ起動要求
        /// </summary>
        public const int WM_MAIN_P_START_BROWSER = WM_USER + 0x400 + 41;

        // ライブ：モニタアイコンのリセット（全アイコンをピンクにする
        public const int WM_MAIN_P_RESET_ICON = WM_USER + 0x400 + 42;

        /// <summary>
        /// 再生：設定サムネイル画像のクリア
        /// </summary>
        public const int WM_MAIN_P_GROUP_PLAY = WM_USER + 0x400 + 43;

        /// <summary>
        /// モニタグループ自動切り替え
        /// </summary>
        public const int WM_MAIN_P_GROUP_CHANGE = WM_USER + 0x400 + 45;

        /// <summary>
        /// モニタシーケンス最自動切り替え
        /// </summary>
        public const int WM_MAIN_P_SEQUENCE_CHANGE = WM_USER + 0x400 + 46;

        /// <summary>
        /// エリア指定要求：メイン→ライブ
        /// </summary>
        public const int WM_MAIN_P_AREA_REFLESH = WM_USER + 0x400 + 86;

        /// <summary>
        /// 画像断表示エリア通知：メイン→ライブ
        /// </summary>
        public const int WM_MAIN_P_AREA_IMAGEOFF = WM_USER + 0x400 + 87;

        /// <summary>
        /// 画像建て表示エリア通知：メイン→ライブ
        /// </summary>
        public const int WM_MAIN_P_AREA_IMAGEON = WM_USER + 0x400 + 89;

        /// <summary>
        /// 画像情報取得要求：メイン→ライブ
        /// </summary>
        public const int WM_MAIN_P_IMAGE_INFO_GET = WM_USER + 0x400 + 48;

        /// <summary>
        /// ライブ画像再生（イメージンデータの送信開始）：メイン→ライブ
        /// </summary>
        public const int WM_MAIN_P_START_LIVE = WM_USER + 0x400 + 49;

        /// <summary>
        /// ライブ：表示位置選択
        /// Map→メイン→ライブ
        /// EasyPlayback(POSSearch)の追加.
        /// </summary>
        public const int WM_MAIN_P_SELECT_POS = WM_USER + 0x400 + 50;

        // 2010/08/29 障害対応(No.1)<--


        /// <summary>
        /// ＨＤＤカメラ制御コマンド：PLAY_LAST
        /// </summary>
        public const int WMP_MAIN_P_HDD_PLAY_LAST = 1;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：BACK_FAST_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FAST_PLAY = 2;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：BACK_SKIP
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_SKIP = 3;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：BACK_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_PLAY = 4;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：START_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_START_PLAY = 5;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：SKIP
        /// </summary>
        public const int WMP_MAIN_P_HDD_SKIP = 6;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：FAST_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_FAST_PLAY = 7;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：BACK_JUMP
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_JUMP = 8;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：BACK_FRAME_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FRAME_PLAY = 9;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：PAUSE
        /// </summary>
        public const int WMP_MAIN_P_HDD_PAUSE = 10;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：STOP_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_STOP_PLAY = 11;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：FRAME_PLAY
        /// </summary>
        public const int WMP_MAIN_P_HDD_FRAME_PLAY = 12;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：JUMP
        /// </summary>
        public const int WMP_MAIN_P_HDD_JUMP = 13;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：SPEED_UP
        /// </summary>
        public const int WMP_MAIN_P_HDD_SPEED_UP = 14;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：SPEED_DOWN
        /// </summary>
        public const int WMP_MAIN_P_HDD_SPEED_DOWN = 15;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：RECORD_START
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_START = 16;

        /// <summary>
        /// ＨＤＤカメラ制御コマンド：RECORD_STOP
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_STOP = 17;

        /// <summary>
        /// 画像情報判定
        /// </summary>
        public const int WM_MAIN_P_JUDGE_IMAEG = WM_USER + 0x400 + 52;

        /// <summary>
        /// カメラテキスト情報取得
        /// </summary>
        public const int WM_MAIN_P_GET_CAMERA_TEXT = WM_USER + 0x400 + 53;

        #region Sound

        /// <summary>
        /// 音量変化(小)（フェードアウト無し）
        /// </summary>
        public const int WM_MAIN_P_SET_VOLUME = WM_USER + 0x400 + 56;

        /// <summary>
        /// バックアップ実行
        /// </summary>
        public const int WM_MAIN_P_FLG_DOWNLOAD = WM_USER + 0x400 + 57;

        /// <summary>
        /// 日時変更要求
        /// </summary>
        public const int WM_MAIN_P_CAM_DATE_CHANGE = WM_USER + 0x400 + 58;

        /// <summary>
        /// 日時取得要求
        /// </summary>
        public const int WM_MAIN_P_GET_CAM_DATE_TIME = WM_USER + 0x400 + 59;

        /// <summary>
        /// 音量初期化（1秒で音量を半分にする）
        /// </summary>
        public const int WM_MAIN_P_SET_VOL_INIT = WM_USER + 0x400 + 60;

        /// <summary>
        /// ミュート設定
        /// </summary>
        public const int WM_MAIN_P_SET_MUTE = WM_USER + 0x400 + 71;

        #endregion Sound

        /// <summary>
        /// 継続再生時間取得要求
        /// </summary>
        public const int WM_MAIN_P_GET_PLAYTIME = WM_USER + 0x400 + 72;

        /// <summary>
        /// アラームリセット要求
        /// </summary>
        public const int WM_MAIN_P_ALARM_RESET_SEL = WM_USER + 0x400 + 73;

        /// <summary>
        /// エラーリセット要求
        /// </summary>
        public const int WM_MAIN_P_ERROE_RESET_SEL = WM_USER + 0x400 + 74;

        /// <summary>
        /// SDカードバックアップ
        /// </summary>
        public const int WM_MAIN_P_SD_BACKUP = WM_USER + 0x400 + 75;

        #region Sound

        /// <summary>
        /// ライブ音声受信
        /// </summary>
        public const int WM_MAIN_P_SOUND_RECEIVE = WM_USER + 0x400 + 76;

        /// <summary>
        ///音声送信
        /// </summary>
        public const int WM_MAIN_P_SOUND_SEND = WM_USER + 0x400 + 77;

        #endregion Sound

        /// <summary>
        ///復帰
        /// </summary>
        public const int WM_MAIN_P_DEL_AND_RESTART = WM_USER + 0x400 + 78;

        /// <summary>
        /// 復帰（ダメ）
        /// </summary>
        public const int WM_MAIN_P_RESTART_NOGOOD = WM_USER + 0x400 + 79;

        /// <summary>
        /// すべてのエリア停止
        /// </summary>
        public const int WM_MAIN_P_STOP_ALL_AREA = WM_USER + 0x400 + 80;

        /// <summary>
        /// 状態確認
        /// </summary>
        public const int WM_MAIN_P_GET_CAM_STATUS = WM_USER + 0x400 + 81;

        /// <summary>
         /// エリアフォーカスパスなしで動作
         /// </summary>
        public const int WM_MAIN_P_AREA_FORCUS = WM_USER + 0x400 + 82;

        /// <summary>
        /// 顔フレーム表示状態：顔追尾動作中のみ使用
        /// 表示しているエリアで顔追尾動作中のみTrue
        /// </summary>
        public const int WM_MAIN_P_AVMDFLAME_CHECK = WM_USER + 0x400 + 83;

        /// <summary>
        /// トレースラインフレーム表示状態    
        /// </summary>
        public const int WM_MAIN_P_AVMDTRACE_CHECK = WM_USER + 0x400 + 84;

        /// <summary>
        /// 連携追尾中カメラの再生復帰状態制御
        /// </summary>
        public const int WM_MAIN_P_RESTART_ALL_AREA = WM_USER + 0x400 + 88;
        /// <summary>
        /// 閉鎖型指定通知（メイン→ライブ）
        /// </summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST = WM_USER + 0x400 + 90;
        /// <summary>
        /// 閉鎖型指定通知（再チェック）（メイン→ライブ）
        /// </summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST_CHK = WM_USER + 0x400 + 91;
        /// <summary>
        /// ヘルスチェック設定要求
        /// </summary>
        public const int WM_MAIN_P_HEALTH_CHECK_SET = WM_USER + 0x400 + 92;
        /// <summary>
        /// 画面変更通知
        /// </summary>
        public const int WM_MAIN_P_AREA_CHANGE = WM_USER + 0x400 + 94;

        /// <summary>
        /// 排他制御クリア用
        /// </summary>
        public const int WM_MAIN_P_EQUIP_EXCLUSION_CLR = WM_USER + 0x400 + 95;
        /// <summary>
        /// すべて停止
        /// </summary>
        public const int WM_MAIN_P_IMAGEAREA_CLEAR = WM_USER + 0x400 + 96;

        /// <summary>
        /// 手動録画ボタン通知（激写）
        /// </summary>
        public const int WM_MAIN_P_MANUAL_ALARM = WM_USER + 0x400 + 97;
        //<-- 2009/11/10 増設対応

        /// <summary>
        /// 魚眼小メニュー表示の指示（メイン→プラグイン）
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_READ = WM_USER + 0x400 + 101;

        /// <summary>
        /// 魚眼書き出し（メイン→プラグイン）
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_WRITE = WM_USER + 0x400 + 102;

        /// <summary>
        /// 魚眼コントローラ画面の指示（プラグインconfigで処理）
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_CONTROL_DISPLAY = WM_USER + 0x400 + 103;

        /// <summary>
        /// 魚眼設定受信切り替え通知（メイン→プラグイン）
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_RECEIVE_CHANGE = WM_USER + 0x400 + 104;

        /// <summary>
        /// 通知(プラグイン処理中でないことをプラグイン要求メッセージで残った情報を削除)
        /// </summary>
        public const int WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST = WM_USER + 0x400 + 105;

        //-->

        /// <summary>
        /// 再生状態通知
        /// </summary>
        public const int WM_MAIN_P_PLAY_STATUS = WM_USER + 0x400 + 106;
        /// <summary>
        /// チェック再生中留め処理中止
        /// </summary>
        public const int WM_MAIN_P_PLAY_CONTINUE = 1899;
        /// <summary>
        /// 通常再生中のみチェック再生中状態停止
        /// </summary>
        public const int WM_MAIN_P_JUDGE_CONTINUE = 1900;

        /// <summary>
        /// 顔フレーム表示状態通知
        /// </summary>
        public const int WM_MAIN_P_FACEFLAME_CHECK = WM_USER + 0x400 + 109;

        /// <summary>
        /// ASR500パンチルト操作制限通知
        /// </summary>
        public const int WM_MAIN_P_ASR500_PANTILT_CLOSE = WM_USER + 0x400 + 110;

        /// <summary>
        /// ＥＶモード情報取得
        /// </summary>
        public const int WM_MAIN_P_EVMODE_CHECK = WM_USER + 0x400 + 111;

        /// <summary>
        /// IPライフチェック制御
        /// </summary>
        public const int WM_MAIN_P_LIFE_CHECK = WM_USER + 0x400 + 114;

        /// <summary>
        /// フォーカスエリアクリア
        /// </summary>
        public const int WM_MAIN_P_AREA_CLEAR = WM_USER + 0x400 + 115;

        #endregion ウィンドウメッセージ

        #region 排他制御

        /// <summary>
        /// Fixed pattern for date-time parameters, with HH giving 24-hour time. In .NET custom
        /// formats, '/' and ':' are replaced by the culture's separators, so ToString with this
        /// pattern produces slashes and colons only under a culture that uses them or under
        /// CultureInfo.InvariantCulture.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Name for a named mutex. Every Mutex opened with this exact name in the same session
        /// shares one lock across processes, because a name without the Global\ prefix lives in the
        /// session namespace.
        /// </summary>
        public const string ON_CLICK_TIMER_MUTEX_NAME = "OnClickTimerMutex";
        #endregion 排他制御

        #endregion Form Member Variables

        #region MainAP Swith Operation Main Form PRIVATE VARIABLES

        /// <summary>
        /// 緊録状態フラグ
        /// </summary>
        private bool _isEmergencyRecording = false;

        /// <summary>
        /// SDカードの記録データ有無
        /// </summary>
        private bool _hasSdData = false;
        /// <summary>
        /// Directory remembered between save dialogs. It is null until assigned.
        /// </summary>
        private string _saveFileDialogSaveDirectory;

        // ウィンドウ位置を記憶する変数（最大化解除時）
        private Point _mainFormSaveLocation = new Point(0, 0);

        /// <summary>
        /// メイン画面の更新を行ったアラーム受信数（　1000件で初期化）
        /// </summary>
        private int _countOfUpdateMainPerAlarmReceived = 0;

        /// <summary>
        /// 操作画面での接続の最大画面数
        /// </summary>
        private int _operationMaxScreenNumber = 0;

        #endregion MainAP Swith Operation Main Form PRIVATE VARIABLES

        #region 停止操作


        /// <summary>
        /// スピーカーの音声ステータス
        /// </summary>
        private SoundState _soundState;

        private int _volume2317;

        /// <summary>
        ///再生時の音声ストリーム情報、
        /// </summary>
        private CameraAudioMode _cameraAudioMode = CameraAudioMode.UnknwonMode;

        //QA.452対応（20091007）
        private int _volume = 0;

        /// <summary>
        /// _volume and _mute are plain ints starting at 0, so mute is held as a number rather than
        /// a bool, and a nonzero test treats every nonzero value alike.
        /// </summary>
        private int _mute = 0;

        #endregion 停止操作

        private ReportEntryForm _reportEntryForm; //-->2013/07/25 現場提案通報機能

        //-- 2014/08/29 帳票対応 ドラッグアンドドロップ応答対応
        private AlarmReportForm _alarmReportForm;

        /// <summary>
        /// Window handles and, just below, processes are held in arrays that stay null until
        /// allocated. _procNumber holds a process count alongside them.
        /// </summary>
        private IntPtr[] appWin;

        #region control


        /// <summary>
        /// 再生画面のエリア情報
        /// </summary>
        private ImageAreaUC.AreaInfo[] _playAreaInfo;



        #endregion control

        #region プロセス生存確認

        /// <summary>
        /// プロセス本数を取得するための変数
        /// </summary>
        private int _procNumber = 0;

        private Process[] appProc;

        /// <summary>
        /// 指定したプロセスファイル名
        /// </summary>
        private string _exeName;

        #endregion プロセス生存確認

        #region プロセス確認

        #region 親プロセスとの接続確認

        /// <summary>
        /// 親プロセスの接続確認パラメータ
        /// </summary>
        private int[] _IPLifeCheck;

        /// <summary>
        /// 子プロセスとの接続確認パラメータ
        /// </summary>
        private bool[] _SendMsgTimeout;

        #endregion 親プロセスとの接続確認

        #endregion プロセス確認

        #region コントロールのサイズ更新 & パネル or コントロール表示設定

        #region Draw Members


        #endregion Draw Members

        #endregion コントロールのサイズ更新 & パネル or コントロール表示設定

        #region 再生情報

        #region 再生操作

        #region DataMembers

        /// <summary>
        /// カメラテキスト情報取得結果
        /// </summary>
        private TextRet _cameraTextRet = TextRet.ASM_TETXRET_OTHERS;


        /// <summary>
        /// 再生画面の日時
        /// </summary>
        private AsDateTime _CamDateTime = new AsDateTime(DateTime.Now);

        /// <summary>
        /// クリップボード移動用日時
        /// </summary>
        private AsDateTime _playTime = new AsDateTime(DateTime.Now);

        #endregion DataMembers

        #endregion 再生操作

        #endregion 再生情報

        /// <summary>
        /// 画像情報(EEAMを1と判定する（0:非表示）)
        /// </summary>
        private bool _imageInformation = false;

        /// <summary>
        /// フレーム表示可否有効無効フラグ(0:無効 1:有効)
        /// </summary>
        private int _avmdFrameValid;

        /// <summary>
        /// トレースライン表示可否有効無効フラグ(0:無効 1:有効)
        /// </summary>
        private int _traceLineValid;

        /// <summary>
        /// ＥＶモード表示有効無効フラグ(0:無効 1:有効)
        /// </summary>
        private int _evModeValid;

        /// <summary>
        /// シングルエリアモード
        /// </summary>
        /// <remarks>
        /// フォーカス時自動再生機能追加対応
        /// </remarks>
        private bool _singleAreaMode;

        /// <summary>
        /// Admin level of the current user. The enum's zero member applies until the field is
        /// assigned.
        /// </summary>
        private AdminType _adminFlg;

        /// <summary>
        /// 停止中断フラグ
        /// </summary>
        private bool _hsStopFlag;

        /// <summary>
        /// 最後に検索を行ったReorderKey
        /// </summary>
        private string _lastSearchRecorderKey;

        /// <summary>
        /// These static mutexes are shared by all MainForm instances. A System.Threading.Mutex is
        /// owned by the thread that acquired it: calling ReleaseMutex from another thread throws
        /// ApplicationException. A thread that ends while holding it leaves it abandoned, and the
        /// next waiter receives AbandonedMutexException. Each WaitOne therefore needs a
        /// ReleaseMutex on the same thread, typically in a finally block.
        /// </summary>
        private static System.Threading.Mutex m_Mutex = null;
        // QA.459(2009/10/05) 試験評価環境付属課題対応
        private static System.Threading.Mutex m_MutexMessage = null;
        //<-- 2009/12/17 REQ-999対応
        private static System.Threading.Mutex m_NoticeEventMutex = null;
        //-->2009/12/17 REQ-999対応
        private static System.Threading.Mutex m_NoticeFaceTrackResultMutex = null;
        /// <summary>
        /// Last of the static mutexes. m_IpRebootEventMutex and _onClickMutex below are instance
        /// fields, so each MainForm object has its own.
        /// </summary>
        private static System.Threading.Mutex m_NoticeAlarmDeleteMutex = null;
        /// <summary>
        /// IP接続切断通知メッセージ処理にて排他的に使用する
        /// このMutexを使用する他の処理は配下のカメラの状態が変わることを前提に
        /// 中断、継続を行っているものがいるため、このMutexは使用禁止
        /// </summary>
        private System.Threading.Mutex m_IpRebootEventMutex = null;
        /// <summary>
        /// ダウンロード要求権取得用更新情報
        /// </summary>
        private DOWNLOADCAMERA[] downloadCamera;

        /// <summary>
        /// ダウンロード要求機器単位取得用更新情報
        /// </summary>
        private DOWNLOADEQUIPMENT[] downloadEquipment;

        /// <summary>
        /// ダウンロード要求権取得用更新情報
        /// </summary>
        private Collection<DOWNLOADFILE> downloadFiles;        

        /// <summary>
        /// Page index of the camera control panel, 0 until assigned.
        /// </summary>
        private int cameraControlPanelPage;
 
        ///------------------------------ 2016 顔照合開局対応 -------------------------///

        private CALRIVEX.control.GUI.MainWindow.FMWindow m_frmFm = null;          //2016/07/04 顔照合開局

        /// <summary>
        /// Display flag kept next to m_frmFm, starting false.
        /// </summary>
        private Boolean _bFMWinShow = false;
    
        private CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.ThumbnailListWindow m_frmTlw = null;
       
        private PersonRegist.UCRegistFaceImage m_frmRfi = null;

        private float _faceImageThreshold = 0.0F;

        #region 独自辞書型

        private VisibilityEnhancementForm _ieForm;

        private VisibilityEnhancementSelectForm _ieSelectForm;

        //<-- ver3.0 ImageEnhancement対応 画質設定機能

        private EnhancementInfo _enhancementInfo;

        /// <summary>
        /// 見え味機能撤去（直前に選択された見え味機能名）
        /// </summary>
        private int ImageEnhanecementPrevSelect;

        /// <summary>
        /// 見え味機能撤去（直前に選択された見え味機能のレベル）
        /// </summary>
        private int ImageEnhanecementPrevLevel;



        private ExDeviceControl m_ExDeviceControl = null;
        #endregion 独自辞書型

        /// <summary>
        /// Timeline data thread manager, null until assigned.
        /// </summary>
        private TimeLineDataThreadManager _tlDataGetThreadManager;

        //---2010/08/30 障害対応(No.262)
        private bool _forceSyncMove = false;
        //---2010/08/30 障害対応(No.262)

        private bool _goToDate = false;

        private bool _exAudioIconAlwaysDispleayMode = false;

        /// <summary>
        /// Group id that starts at 0 until a group is recorded.
        /// </summary>
        private int _lastGroupID = 0;

        private bool _procEnding = false;

        #region 2014/11/04 リモート追加対応
        #region 割込再生(SD)　関連
        private int _playSDStream;

        private int _sdDstType;
        #endregion
        #endregion

        //<-- EasyPlayback(POSSearch)の追加.
        //-->

        #region POS from Map
        //ダイレクトモニタ at version 6.01 2012/01/17<--
        private EquipmentModel _posInfo;

        /// <summary>
        /// ElementHost is the WinForms control that shows a WPF element through its Child property.
        /// This host and EHTLControl are the two declared in this class.
        /// </summary>
        private ElementHost _aeSearchHostForPos;
        //-->ダイレクトモニタ at version 6.01 2012/01/17
        #endregion

        /// <summary>
        /// クロッピング再生時、パノラマ再生エリアにクロッピング枠を表示しているかフラグ
        /// </summary>
        private bool _croppingRectDisplayMode = false;

        #region 

        /// <summary>
        /// cu950オブジェクト操作のEVAPIラッパー
        /// </summary>
        private UserEvAPI _evAPI;

        #endregion リモコンランプ確認

        /// <summary>
        /// Timer here resolves to System.Windows.Forms.Timer, because that namespace is imported
        /// and System.Timers and System.Threading are not. Its Tick runs on the UI thread.
        /// ipLifeCheckTimer is declared as System.Timers.Timer, whose Elapsed runs on a thread-pool
        /// thread unless SynchronizingObject is set, so only that timer's handler needs Invoke to
        /// touch controls.
        /// </summary>
        private Timer _autoRebootTimer = null;
        /// <summary>
        /// Scheduled reboot moment. It holds DateTime.MinValue until computed, and that value is in
        /// the past, so any comparison against DateTime.Now made before assignment already finds it
        /// passed.
        /// </summary>
        private DateTime _rebootDateTime;

        /// <summary>
        /// Starts at -1 rather than the int default of 0, so until assigned it differs from every
        /// zero or positive value.
        /// </summary>
        private int _fishEyeMode = -1;  //<-- 2010/08/26 < 2011/02/08 < 2011/11/24

        #region 枠登録編集機能

        /// <summary>
        /// トレースライン表示（パノモ表示）
        /// </summary>
        private bool _judgePcMorMode = false;

        /// <summary>
        /// 枠登録・編集ボタンクリック（1エリアでトレースライン表示（パノモ表示）   ///
        /// </summary>
        private bool _judgeOneAreaPcMorMode = false;

        /// <summary>
        /// Frame registration and edit control, null until created. _morStateExec and
        /// _morRectEditPrevAreaMode below belong to the same feature.
        /// </summary>
        private PcMorRectEditControl _pcMorRectEditControl = null;

        /// <summary>
        /// 枠登録・編集フォーカス移動エリアモード（枠登録・編集表示される前のエリアモードを保持）
        /// </summary>
        private ImageAreaUC.AreaModeType _morRectEditPrevAreaMode = ImageAreaUC.AreaModeType.PLAYBACK_1;  // 2010/09/27 障害対応（エリアの初期値が不正）

        /// <summary>
        /// 枠登録・編集モード状態
        /// </summary>
        private bool _morStateExec = false;

        /// <summary>
        /// 顔追尾動作中の直前の画面状態保持
        /// </summary>
        private ImageAreaUC.AreaModeType _prevAreaMode = ImageAreaUC.AreaModeType.PLAYBACK_1;  // 2010/09/27 障害対応（エリアの初期値が不正）

        #endregion

        /// <summary>
        /// 共有メモリへのアクセスを排他制御する。
        /// </summary>
        private System.Threading.Mutex _onClickMutex = null;

        /// <summary>
        /// 画面構成
        /// </summary>
        private ScreenComponent _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);

        #region 歪補正

        /// <summary>
        /// 歪み補正有効状態
        /// </summary>
        private bool _distortionCorrectionEnable = false;

        #endregion 歪補正

        #region MainAP Swith Operation Main Form DELEGATE DECLARES





        /// <summary>
        /// Delegate fields stay null until assigned. Invoking a null delegate throws
        /// NullReferenceException, so each call needs a null check or the ?.Invoke form.
        /// </summary>
        private SetAlarmMapCameraIconDelegate SetAlarmMapCameraIcon;

        private ResetAlarmMapCameraIconDelegate ResetAlarmMapCameraIcon;

        private ResetMapCameraIconDelegate ResetMapCameraIcon;

        private DelegateSetMapMonitorPOSMode SetMapMonitorPOSMode;

        #endregion MainAP Swith Operation Main Form DELEGATE DECLARES

        #region ライブ表示枠の表示（REQ-8411暫定対応）
        /// <summary>
        /// 操作画面の上部枠の表示
        /// </summary>
        private bool _tlpControlPanelCloseFlg;

        /// <summary>
        /// 操作パネルの表示
        /// </summary>
        private bool _tlpOperationPanelCloseFlg;

        /// <summary>
        ///　コントロールパネルの説明表示
        /// </summary>
        private bool _toolTipDisplay;
        #endregion


        #region Controls

        /// <summary>
        /// Container for non-visual components. Disposing it disposes every component it holds.
        /// </summary>
        private IContainer components;
        private MenuStrip mnuMain;
        private ToolStrip tbrMain;
        private Panel pnlStatusBar;
        private TableLayoutPanel tlpControl;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuStillPicturePreservation;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuLogOff;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuIndication;
        private ToolStripMenuItem mnuMonitoringScreen;
        private ToolStripMenuItem mnuMapForm;
        private ToolStripMenuItem mnuControlPanel;
        private ToolStripMenuItem mnuOperationPanel;
        private ToolStripMenuItem mnuStatusIndication;
        private ToolStripMenuItem mnuFullScreen;
        private ToolStripMenuItem mnuSearch;
        private ToolStripMenuItem mnuSearchForm;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuVersionInfomation;
        private ToolStripSeparator mnuSeparator1;
        private ToolStripButton tbrStillPicturePreservation;
        private ToolStripButton tbrPrint;
        private ToolStripSeparator toolStripSeparator2;
        private PictureBox picTitleASM200;
        private Label lblDateTimeStatus;
        private PictureBox picState;
        private PictureBox picRec;
        private Label lblRecorderAndCamName;
        private PictureBox picError;
        private PictureBox picAlarm;
        private PictureBox picStep;
        private PictureBox picDelete;
        private PictureBox picCopy;
        /// <summary>
        /// tmrStatus and the other Timer fields declared here are WinForms timers, so their Tick
        /// handlers run on the UI thread and may update controls directly.
        /// </summary>
        private Timer tmrStatus;
        private UIPermissionController uiPermissionController1;
        /// <summary>
        /// Parent menu of the layout items. The 17 mnuStrokesSwitch items match the 17
        /// STROKES_SWITCH_*_TAGNO values one to one.
        /// </summary>
        private ToolStripMenuItem mnuStrokesSwitch;
        private ToolStripMenuItem mnuStrokesSwitch1;
        private ToolStripMenuItem mnuStrokesSwitch4A;
        private ToolStripMenuItem mnuStrokesSwitch4B;
        private ToolStripMenuItem mnuStrokesSwitch4C;
        private ToolStripMenuItem mnuStrokesSwitch4D;
        private ToolStripMenuItem mnuStrokesSwitch9;
        private ToolStripMenuItem mnuStrokesSwitch16;
        private ToolStripMenuItem mnuStrokesSwitch25;
        private ToolStripMenuItem mnuStrokesSwitch36;
        private ToolStripMenuItem mnuStrokesSwitch49;
        private ToolStripMenuItem mnuStrokesSwitch64;
        /// <summary>
        /// Toolbar counterparts of the layout menu items. They cover the same 17 layouts, although
        /// they are declared in a different order, with 4B before 4A.
        /// </summary>
        private ToolStripButton tbrStrokesSwitch1;
        private ToolStripButton tbrStrokesSwitch4B;
        private ToolStripButton tbrStrokesSwitch4A;
        private ToolStripButton tbrStrokesSwitch4C;
        private ToolStripButton tbrStrokesSwitch4D;
        private ToolStripButton tbrStrokesSwitch9;
        private ToolStripButton tbrStrokesSwitch16;
        private ToolStripButton tbrStrokesSwitch25;
        private ToolStripButton tbrStrokesSwitch36;
        private ToolStripButton tbrStrokesSwitch49;
        private ToolStripButton tbrStrokesSwitch64;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbrFullScreen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tbrSearch;
        private ToolStripButton tbrPosSearch;
        private ToolStripButton tbrLogOff;
        private PictureBox picAmPm;
        /// <summary>
        /// A WinForms Timer's Interval is in milliseconds, so ALARM_UPDATE_TIMING (30000) would
        /// give one Tick every 30 seconds if assigned to this timer.
        /// </summary>
        private Timer alarmUpdateTimer;
        private Timer RecButtonMovementTimer;
        private ContextMenuStrip cmnSearchResult;
        private PictureBox picSdBackup;
        private PictureBox picDateTimeStatus;
        private PictureBox picRecorderAndCamName;
        private PictureBox picGradation;
        private ToolStripMenuItem cmnSearchResultGroupPlay;
        private ToolStripMenuItem cmnSearchResultDownload;
        /// <summary>
        /// Speaker and microphone images come in normal, mute and gray forms (picSound,
        /// picSoundMute, picSoundGray; picMic, picMicMute, picMicGray). These line up with the
        /// normal, mute and gray WM_MAIN_C_SOUND_ and WM_MAIN_C_MIC_ notices.
        /// </summary>
        private PictureBox picSound;
        private PictureBox picMic;
        private ContextMenuStrip cmnVolume;
        private ToolStripMenuItem cmnVolumeUp;
        private ToolStripMenuItem cmnVolumeNormal;
        private ToolStripMenuItem cmnVolumeDown;
        private PictureBox picSoundMute;
        private PictureBox picMicGray;
        private PictureBox picMicMute;
        private PictureBox picSoundGray;
        private ToolStripMenuItem mnuAvmdInfo;
        private ToolStripMenuItem mnuAvmdFrame;
        private ToolStripMenuItem mnuAvmdTraceLine;
        private ToolStripMenuItem mnuCameraSelectDisplayMode;
        private ToolStripMenuItem mnuOneDisplayMode;
        private ToolStripMenuItem mnuSelectFrameDisplayMode;
        private ToolStripButton tbrOneDisplayMode;
        private ToolStripButton tbrSelectFrameDisplayMode;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuPlugin;
        private ToolStripButton tbrPlugin;
        private ContextMenuStrip cmnEquipment;
        private ToolStripMenuItem cmnEquipmentStartBrowser;
        private ToolStripSeparator cmnEquipmentSeparator;
        private ToolStripMenuItem cmnEquipmentResetIcon;
        private Timer tmrExpiration;
        private Timer tmrFullScreenHide;
        private Timer tmrReset;
        private ToolStripMenuItem mnuFileConversion;
        private ToolStripButton tbrFileConversion;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tbrDecoderControl;
        private ToolStripMenuItem mnuDecoderControl;
        private PictureBox uiaImageAreaDummy;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tbrReportEntry;
        private ToolStripMenuItem mnuReportEntry;
        private ToolStripButton tbrFishEye;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuAlarmReport;
        private ToolStripButton tbrFaceMatchingButton;
        private ToolStripMenuItem mnuFaceFrame;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mnuFaceMatching;
        private ToolStripSeparator tssVisibilityEnhancement;
        private ToolStripButton tbrVisibilityEnhancement;
        private ToolStripMenuItem cmnMicStartBrowser;
        private ToolStripMenuItem mnuEvMode;
        private ToolStripButton tbrStrokesSwitch6;
        private ToolStripMenuItem mnuStrokesSwitch6;
        private ToolStripButton tbrHeatmap;
        /// <summary>
        /// POS search panel. The ForPOS controls repeat every playback button and label of
        /// pnlCameraOperationDetails except stop, so a change to one set of playback buttons may
        /// need a matching change in the other.
        /// </summary>
        private Panel pnlPosSearch;
        private ToolStripSeparator separatorPosSearch;
        private Panel pnlHddOperationForPOS;
        private Panel panel7;
        /// <summary>
        /// Jump interval list for the POS buttons. It is separate from cboJumpInterval and
        /// cboSDJumpInterval, so the three lists hold independent selections.
        /// </summary>
        private ComboBox cboJumpIntervalForPOS;
        private PictureBox picHighSpeedPlayForPOS;
        private PictureBox picJumpForPOS;
        private PictureBox picSkipForPOS;
        private PictureBox picReverseSkipForPOS;
        private PictureBox picReverseJumpForPOS;
        private PictureBox picReverseSceneSendingForPOS;
        private PictureBox picTemporaryStopForPOS;
        private PictureBox picSceneSendingForPOS;
        private PictureBox picReversePlayForPOS;
        private PictureBox picPlayForPOS;
        private Label lblJumpIntervalForPOS;
        private Label lblTemporaryStopForPOS;
        private Label lblSceneSendingForPOS;
        private Label lblJumpForPOS;
        private Label lblReversePlayForPOS;
        private Label lblPlayForPOS;
        private Label lblSkipForPOS;
        private Label lblHighSpeedPlayForPOS;
        private Label lblReverseJumpForPOS;
        private Label lblReverseSceneSendingForPOS;
        private Label lblReverseSkipForPOS;
        private Label lblReverseHighSpeedPlayForPOS;
        private PictureBox picReverseHighSpeedPlayForPOS;
        private ToolStripSeparator separatorMainForm;
        private ToolStripButton tbrMainform;
        private ToolStripMenuItem mnuAvmdFrame2;
        private ToolStripMenuItem mnuCroppingFrame;
        private ToolStripSeparator toolStripSeparatorCropping;
        /// <summary>
        /// Cropping buttons whose tags, under the cropping constants, are 1 for five areas and 2
        /// for one area.
        /// </summary>
        private ToolStripButton tbrFiveCroppingArea;
        private ToolStripButton tbrOneCroppingArea;
        /// <summary>
        /// Buttons for the later layouts 3A, 3B, 7, 10 and 13, which correspond to tags 12 to 16.
        /// </summary>
        private ToolStripButton tbrStrokesSwitch3A;
        private ToolStripButton tbrStrokesSwitch3B;
        private ToolStripButton tbrStrokesSwitch7;
        private ToolStripButton tbrStrokesSwitch10;
        private ToolStripMenuItem mnuStrokesSwitch3A;
        private ToolStripMenuItem mnuStrokesSwitch3B;
        private ToolStripMenuItem mnuStrokesSwitch7;
        private ToolStripMenuItem mnuStrokesSwitch10;
        private ToolStripSeparator separatorStrokes;
        private ToolStripButton tbrStrokesSwitch13;
        private ToolStripMenuItem mnuStrokesSwitch13;
        private PictureBox picpnlVerticalBar;
        /// <summary>
        /// The network alarm, trouble and alarm notice panels share one shape. Each has a title
        /// panel with a label and picture, a details panel with a buzzer-stop label and picture,
        /// and a ListView with four column headers.
        /// </summary>
        private Panel pnlNwAlarmNotice;
        private Panel pnlNwTroubleNoticeDetails;
        private Label lblNwAlarmNoticeBuzzerStop;
        private PictureBox picNwAlarmNoticeBuzzerStop;
        private ListView lvwNwAlarmNotice;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private Panel pnlNwAlarmNoticeTitle;
        private Label lblNWTroubleNotice;
        private PictureBox picNWTroubleNotice;
        private Panel pnlTroubleNotice;
        private Panel pnlTroubleNoticeDetails;
        private Label lblTroubleNoticeBuzzerStop;
        private PictureBox picTroubleNoticeBuzzerStop;
        private ListView lvwTroubleNotice;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Panel pnlTroubleNoticeTitle;
        private Label lblTroubleNotice;
        private PictureBox picTroubleNotice;
        private Panel pnlAlarmNotice;
        private Panel pnlAlarmNoticeDetails;
        private Label lblAlarmLogBuzzerStop;
        private PictureBox picAlarmLogBuzzerStop;
        private ListView lvwAlarmLog;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private Panel pnlAlarmNoticeTitle;
        private Label lblAlarmNotice;
        private PictureBox picAlarmNotice;
        /// <summary>
        /// Each end of the download range is built from a date picker plus separate hour, minute
        /// and second combo boxes, so a full time comes from four controls per end, eight in total.
        /// </summary>
        private Panel pnlDownload;
        private Panel pnlDownloadDetails;
        private CheckBox chkDvdBurn;
        private CheckBox chkAudio;
        private Label lblDownloadStart;
        private PictureBox picDownloadStart;
        private Label lblDownloadColon2;
        private Label lblDownloadColon3;
        private Label lblDownloadColon4;
        private Label lblDownloadColon1;
        private CheckBox chkViewer;
        private ComboBox cboDownloadToSec;
        private ComboBox cboDownloadFromSec;
        private CheckBox chkReservedSD;
        private ComboBox cboDownloadToMinute;
        private ComboBox cboDownloadToHour;
        private ComboBox cboDownloadFromMinute;
        private ComboBox cboDownloadFromHour;
        private DateTimePicker dtpDownloadToDate;
        private DateTimePicker dtpDownloadFromDate;
        private Label lblToDateTime;
        private Label lblFromDateTime;
        private TreeView tvwDownload;
        private Panel pnlDownloadTitle;
        private Label lblDownLoad;
        private PictureBox picDownLoad;
        /// <summary>
        /// Search result list with five columns: columnHeader1 to 4 and columnHeader18. Its context
        /// menu, cmnSearchResult, offers group play and download.
        /// </summary>
        private Panel pnlSearch;
        private Panel pnlSearchDetails;
        private ListView lvwSearchResult;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader18;
        private Label lblSearchResult;
        private Label lblReSearch;
        private PictureBox picReSearch;
        private Panel pnlSearchTitle;
        private Label lblSearch;
        private PictureBox picSearch;
        /// <summary>
        /// Easy playback uses a MonthCalendar for the day plus hour and minute combo boxes. The
        /// panel has no seconds control.
        /// </summary>
        private Panel pnlEasinessPlayBack;
        private Panel pnlEasynessPlayBackDetails;
        private Label lblGoToDate;
        private PictureBox picGoToDate;
        private Label lblGoToLast;
        private PictureBox picGoToLast;
        private CheckBox chkSdPlay;
        private Label lblEasinessPlayBackTimeColon;
        private ComboBox cboEasinessPlayBackMinute;
        private ComboBox cboEasinessPlayBackHour;
        private MonthCalendar monthCalendar;
        private Panel pnlEasynessPlayBackTitle;
        private Label lblEasinessPlayBack;
        private PictureBox picEasinessPlayBack;
        /// <summary>
        /// The sequence panel holds a sequence choice, an interval choice and a start button.
        /// </summary>
        private Panel pnlSequence;
        private Panel pnlSequenceDetails;
        private Label lblSequenceStart;
        private PictureBox picSequenceStart;
        private ComboBox cboSequenceInterval;
        private ComboBox cboSequenceSelection;
        private Panel pnlSequenceTitle;
        private Label lblSequence;
        private PictureBox picSequence;
        /// <summary>
        /// The group panel has the full group list plus a search box whose matches appear in a
        /// separate list, lvwSearchGroup.
        /// </summary>
        private Panel pnlGroup;
        private Panel pnlGroupDetails;
        private ListView lvwGroup;
        private ColumnHeader columnHeader17;
        private ListView lvwSearchGroup;
        private ColumnHeader columnHeader19;
        private Label lblSearchGroupResult;
        private Label lblSearchGroup;
        private PictureBox picSearchGroup;
        private TextBox txtSearchGroup;
        private Panel pnlGroupTitle;
        private Label lblGroup;
        private PictureBox picGroup;
        /// <summary>
        /// The equipment panel keeps the full tree in tvwEquipments and search matches in a second
        /// TreeView, tvwSearchRecorder, so the two never share nodes.
        /// </summary>
        private Panel pnlEquipmentsTree;
        private Panel pnlEquipmentTreeDetails;
        private Label lblSearchRecorderResult;
        private TreeView tvwSearchRecorder;
        private TextBox txtSearchRecorder;
        private Label lblSearchRecorder;
        private PictureBox picSearchRecorder;
        private TreeView tvwEquipments;
        private Panel pnlEquipmentTreeTitle;
        private Label lblEquipmentsTree;
        private PictureBox picEquipmentsTree;
        /// <summary>
        /// The layout for the operation area is spelled tlpOparation, and code must use that exact
        /// spelling.
        /// </summary>
        private TableLayoutPanel tlpOparation;
        private Panel pnlOperation;
        private Panel pnlCamOperation2;
        private Panel pnlPrivacyMode;
        private Label lblPrivacyModeOff;
        private Label lblPrivacyModeOn;
        private PictureBox picPrivacyModeOff;
        private PictureBox picPrivacyModeOn;
        private Label lblPrivacyMode;
        private Panel pnlCameraReturn;
        private PictureBox picCameraReturn;
        private Label lblCameraReturn;
        private Panel pnlCompensation;
        private Label lblCompensationValue;
        private Label lblCompensationReset;
        private PictureBox picCompensationReset;
        private Label lblCompensationAdd;
        private Label lblCompensationDeff;
        private PictureBox picCompensationAdd;
        private PictureBox picCompensationDeff;
        /// <summary>
        /// Compensation slider with add, decrease and reset buttons. A TrackBar throws
        /// ArgumentOutOfRangeException if Value is set outside Minimum to Maximum, so adjusted
        /// values must be clamped first.
        /// </summary>
        private TrackBar sliderCompensationValue;
        private Label lblCompensationOFF;
        private Label lblCompensationOn;
        private PictureBox picCompensationOFF;
        private PictureBox picCompensationOn;
        private Label lblCompensation;
        private Panel pnlAutoBackFocus;
        private Label lblAutoBackFocusStart;
        private PictureBox picAutoBackFocusStart;
        private Label lblAutoBackFocus2;
        private Label lblAutoBackFocus;
        private Panel pnlSuperDynamic;
        private Label lblSuperDynamicOff;
        private Label lblSuperDynamicOn;
        private PictureBox picSuperDynamicOff;
        private PictureBox picSuperDynamicOn;
        private Label lblSuperDynamic;
        private Panel pnlCameraSetup;
        private PictureBox picCameraSetup;
        private Label lblCameraSetup;
        private Label lblCameraSetup2;
        private Panel pnlAux;
        private Label lblOpenAux;
        private Label lblCloseAux;
        private Label lblAux;
        private PictureBox picCloseAux;
        private PictureBox picOpenAux;
        private Panel pnlLuminosity;
        private Label lblUpLuminosity;
        private Label lblDownLuminosity;
        private Label lblNormalLuminosity;
        private Label lblLuminosity;
        private PictureBox picUpLuminosity;
        private PictureBox picNormalLuminosity;
        private PictureBox picDownLuminosity;
        private Panel pnlPreset;
        private Label lblRegistrationPreset;
        private PictureBox picRegistrationPreset;
        private Label lblSetPreset;
        private PictureBox picSetPreset;
        private Label lblPreset;
        private Panel pnlFocus;
        private Label lblFarFocus;
        private Label lblNearFocus;
        private Label lblAutoFocus;
        private Label lblFocus;
        private PictureBox picFarFocus;
        private PictureBox picNearFocus;
        private PictureBox picAutoFocus;
        private Panel pnlAuto;
        /// <summary>
        /// Auto mode choice, used together with the start and stop buttons in the same panel.
        /// </summary>
        private ComboBox cboAuto;
        private Label lblStartAuto;
        private Label lblStopAuto;
        private Label lblAuto;
        private PictureBox picStopAuto;
        private PictureBox picStartAuto;
        private Panel pnlHddControl;
        private PictureBox picPanTilt;
        private Panel pnlZoom;
        private PictureBox picResetZoom;
        private Label lblZoom;
        private PictureBox picPlusZoom;
        private PictureBox picMinusZoom;
        private Panel panel1;
        private PictureBox picMicIcon;
        private Label lblAddMicVolume;
        private Label lblDecMicVolume;
        private PictureBox picAddMicVolume;
        private PictureBox picDecMicVolume;
        private Label lblMicVolumeTitle;
        private Panel pnlNoiseReduction;
        private Label lblNoiseReductionOFF;
        private PictureBox picNoiseReductionOff;
        private Label lblNoiseReductionLow;
        private PictureBox picNoiseReductionLow;
        private Label lblNoiseReductionHigh;
        private PictureBox picNoiseReductionHigh;
        private Label lblNoiseReduction;
        private Panel pnlMicReturn;
        private PictureBox picMicReturn;
        private Label lblMicReturn;
        private Panel pnlExtractionAudio1;
        private Label lblExtractionAudio1OFF;
        private Label lblExtractionAudio1ON;
        private PictureBox picExtractionAudio1OFF;
        private PictureBox picExtractionAudio1ON;
        private Label lblExtractionAudio1;
        private Panel pnlVoiceClear;
        private Label lblVoiceClearOFF;
        private PictureBox picVoiceClearOff;
        private Label lblVoiceClearLow;
        private PictureBox picVoiceClearLow;
        private Label lblVoiceClearHigh;
        private PictureBox picVoiceClearHigh;
        private Label lblVoiceClear;
        private Panel pnlExtractionAudio2;
        private Label lblExtractionAudio2OFF;
        private Label lblExtractionAudio2ON;
        private PictureBox picExtractionAudio2OFF;
        private PictureBox picExtractionAudio2ON;
        private Label lblExtractionAudio2;
        /// <summary>
        /// WinForms host for the WPF timeline control TLControl. The WPF element appears on the
        /// form only through the host's Child property.
        /// </summary>
        private ElementHost EHTLControl;
        private Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl.TimeLineControl TLControl;
        private Panel pnlManualAlarm;
        private Label lblManualAlarm;
        private PictureBox picManualAlarm;
        private Panel pnlSpeedAdjust;
        private PictureBox picSpeedup;
        private PictureBox picSpeedDown;
        private Label lblSpeedAdjust;
        private Panel pnlRecording;
        private Panel pnl;
        private PictureBox picRecordingStop;
        private PictureBox picRecordingStart;
        private Label lblRecording;
        private Panel pnlCameraOperationDetails;
        /// <summary>
        /// Jump interval for the recorder playback buttons. SD playback has its own list,
        /// cboSDJumpInterval.
        /// </summary>
        private ComboBox cboJumpInterval;
        private PictureBox picHighSpeedPlay;
        private PictureBox picJump;
        private PictureBox picSkip;
        private PictureBox picReverseSkip;
        private PictureBox picReverseJump;
        private PictureBox picReverseSceneSending;
        private PictureBox picTemporaryStop;
        private PictureBox picStop;
        private PictureBox picSceneSending;
        private PictureBox picReversePlay;
        private PictureBox picPlay;
        private Label lblJumpInterval;
        private Label lblTemporaryStop;
        private Label lblStop;
        private Label lblSceneSending;
        private Label lblJump;
        private Label lblReversePlay;
        private Label lblPlay;
        private Label lblSkip;
        private Label lblHighSpeedPlay;
        private Label lblReverseJump;
        private Label lblReverseSceneSending;
        private Label lblReverseSkip;
        private Label lblReversehighSpeedPlay;
        private PictureBox picReverseHighSpeedPlay;
        private Panel pnlInputText;
        private Label lblInputText;
        private PictureBox picInputText;
        /// <summary>
        /// The SD card panel has its own recording start and stop plus a reduced playback set:
        /// play, stop, pause, skip, reverse skip, jump, reverse jump and high-speed play. It has no
        /// reverse play and no frame stepping.
        /// </summary>
        private Panel pnlSDOperation;
        private Panel pnlSDRecording;
        private PictureBox picSDRecordingStop;
        private PictureBox picSDRecordingStart;
        private Label lblSDRecording;
        private PictureBox picSD;
        private Panel pnlSDCameraOperationDetails;
        private ComboBox cboSDJumpInterval;
        private PictureBox picSDHighSpeedPlay;
        private PictureBox picSDJump;
        private PictureBox picSDSkip;
        private PictureBox picSDReverseSkip;
        private PictureBox picSDReverseJump;
        private PictureBox picSDTemporaryStop;
        private PictureBox picSDStop;
        private PictureBox picSDPlay;
        private Label lblSDJumpInterval;
        private Label lblSDTemporaryStop;
        private Label lblSDStop;
        private Label lblSDJump;
        private Label lblSDPlay;
        private Label lblSDSkip;
        private Label lblSDHighSpeedPlay;
        private Label lblSDReverseJump;
        private Label lblPrevSkip;
        private Panel pnlLogDisp;
        private Label lblList;
        private Label lblLogDisp;
        private PictureBox picList;
        private ToolStripMenuItem mnuPCMOR;
        private Panel pnlPcMorRectEdit;
        private Panel pnlOperationTab;
        private PictureBox picHddTab;
        private PictureBox picCamTab;
        private PictureBox picpnlClossBar;
        /// <summary>
        /// The wiper panel holds a mode choice with start and stop buttons. The related codes are
        /// WMP_MAIN_P_WIPER_ON (160) and WMP_MAIN_P_WIPER_OFF (161).
        /// </summary>
        private Panel pnlWiper;
        private ComboBox cboWiper;
        private Label lblWiperStop;
        private Label lblWiperStart;
        private PictureBox picWiperStop;
        private PictureBox picWiperStart;
        private Label lblWiper;
        /// <summary>
        /// Preset delete label and button, related to the WMP_MAIN_P_CAM_PRESET_DELETE code 162.
        /// </summary>
        private Label lblDeletePreset;
        private PictureBox picDeletePreset;

        #endregion Controls
    }
}
