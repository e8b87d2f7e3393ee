/*
 * Gathers the shared vocabulary and state of the full-screen live views in one Windows Forms base
 * class. It holds the window-message numbers and command codes exchanged with the viewer
 * processes, plus Win32 and winmm imports for embedding windows, messaging, shared memory and
 * sound. Messages to the viewer side are numbered from two bases, 0x700 and 0x800, each plus one
 * plus an offset, while the WMP_ codes are small literal values of their own. The form keeps
 * viewer windows and processes in arrays, several timers, two static mutexes and delegate fields
 * that hold callbacks. The properties add no checks: each reads or writes a field, timer or
 * auto-property backing directly.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Windows.Forms.Integration;
using Lorvolin.Bus.Asx.Logic.DataModel;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The main piece of the full-screen views: one copy of the messages to the live viewers,
    /// the Win32 imports, the fields, properties and callback types that FullScreenForm and
    /// FullScreenForm_4K both read. Each view derives from it and keeps what is typed to its own
    /// main window (popup forms, CU-950 key mapping) in its own pieces.
    /// </summary>
    public partial class FullScreenFormBase : System.Windows.Forms.Form
    {
        #region STRUCT
        /// <summary>
        /// GWL_STYLE is the index GetWindowLong and SetWindowLong take to read or replace a
        /// window's style word. WS_VISIBLE and WS_CLIPSIBLINGS are bits in that word, so a style
        /// read back can be tested with &amp; and changed with | or &amp; ~ before it is written
        /// again.
        /// </summary>
        protected const int GWL_STYLE = -16;
        protected const int WS_VISIBLE = 0x10000000;
        protected const int WS_CLIPSIBLINGS = 0x04000000;
        /// <summary>
        /// Show commands for ShowWindow: SW_HIDE (0) hides the window, and SW_SHOW (5) activates it
        /// and shows it at its current size and position.
        /// </summary>
        protected const int SW_HIDE = 0;
        protected const int SW_SHOW = 5;

        // コマンドタグ種別
        protected const string COMMAND_TYPE_LIVE = "NW";                                      // ライブ再生
        protected const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";                  // 機器情報
        protected const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";                        // カメラ情報
        protected const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";                    // 連続再生
        protected const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";                      // カメラグループ
        protected const string COMMAND_TYPE_NETWORK_MIC_NFO = "NetworkMicInfo";
        #endregion STURUCT


        #region DEFINE
        // カテゴリ
        protected const string CATEGORY_TYPE_DEFAULT = "default";             // 機器情報バルーン
        /// <summary>
        /// Each category is a distinct string literal, so one received category value selects at
        /// most one of these balloon or action kinds.
        /// </summary>
        protected const string CATEGORY_TYPE_CONTROL = "control";             // カメラ情報バルーン（操作可能）
        protected const string CATEGORY_TYPE_DOWNLOAD = "download";           // カメラ情報バルーン（ダウンロード可能）
        protected const string CATEGORY_TYPE_PLAY = "play";                   // カメラ情報バルーン（連続再生開始・解除）
        protected const string CATEGORY_TYPE_ALARMLOG = "alarmLog";           // カメラ情報バルーン（アラーム履歴）
        protected const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";   // カメラ情報バルーン（機器異常履歴）
        protected const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";     // カメラ情報バルーン（通信異常履歴）
        protected const string CATEGORY_TYPE_ALARMRESET = "alarmReset";       // アラーム解除
        protected const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";  // 手動録画
        protected const string CATEGORY_TYPE_PRINT = "print";                 // 印刷           
        protected const string CATEGORY_TYPE_PRESET = "preset";               // プリセット

        // 補助装置
        protected const int FIRST_AUX = 1;        // 補助装置１
        /// <summary>
        /// Auxiliary device numbers start at 1, not 0, so the second device is 2.
        /// </summary>
        protected const int SECOND_AUX = 2;       // 補助装置２

        // 表示モード
        protected const string COMMANDNAME_PLAY = "Play";                 // Play通知

        // アラーム音種別
        protected const int ALARM_SOUND = 0;                              // アラーム音
        /// <summary>
        /// Sound kinds are 0 for the alarm sound and 1 for the trouble sound; any other value falls
        /// outside this defined pair.
        /// </summary>
        protected const int TROUBLE_SOUND = 1;                            // トラブル音

        // 画面数表示種別
        protected const int ONE_SCREEN = 1;        // １画面
        /// <summary>
        /// Each split-screen constant equals its pane count, e.g. SIXTEEN_SCREEN is 16. The
        /// non-square counts 3, 7, 10 and 13 are listed after 64.
        /// </summary>
        protected const int FOUR_SCREEN = 4;      // ４分割
        protected const int SIX_SCREEN = 6;       // ６分割
        protected const int NINE_SCREEN = 9;      // ９分割
        protected const int SIXTEEN_SCREEN = 16;  // １６分割
        protected const int TWENTYFIVE_SCREEN = 25;  // ２５分割
        protected const int THRTYSIX_SCREEN = 36;  // ３６分割
        protected const int FORTYNINE_SCREEN = 49;  // ４９分割
        protected const int SIXTY_FOUR_SCREEN = 64;  // ６４分割
        protected const int THREE_SCREEN = 3;     // ３分割
        protected const int SEVEN_SCREEN = 7;     // ７分割
        protected const int TEN_SCREEN = 10;       // １０分割
        protected const int THIRTEEN_SCREEN = 13;  // １３分割
        protected const int SELECTLINE_WIDTH = 2;          // カメラ個別選択 選択中のエリアの線の太さ
        protected const int OUTLINE_WIDTH = 2;             // 全体枠の線の太さ
        protected const int CELL_INTERVAL_X = 2;           // 個別再生画面のX方向のセル間間隔
        protected const int CELL_INTERVAL_Y = 2;           // 個別再生画面のY方向のセル間間隔
        /// <summary>
        /// All four black-frame adjustments are 0, so adding them to a frame edge leaves its
        /// position unchanged until one of them gets a non-zero value.
        /// </summary>
        protected const int ADJUSTMENT_AREABLANK_TOP = 0; // 黒枠位置調整（上）
        protected const int ADJUSTMENT_AREABLANK_LEFT = 0; // 黒枠位置調整（左）
        protected const int ADJUSTMENT_AREABLANK_RIGHT = 0; // 黒枠位置調整（右）
        protected const int ADJUSTMENT_AREABLANK_BOTTOM = 0; // 黒枠位置調整（下）

        // 外部への本体情報出力
        protected const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        /// <summary>
        /// Section access rights for MapViewOfFile. SECTION_ALL_ACCESS ORs them with
        /// STANDARD_RIGHTS_REQUIRED: 0xF0000 | 0x1 | 0x2 | 0x4 | 0x8 | 0x10 = 0xF001F.
        /// </summary>
        protected const uint SECTION_QUERY = 0x0001;
        protected const uint SECTION_MAP_WRITE = 0x0002;
        protected const uint SECTION_MAP_READ = 0x0004;
        protected const uint SECTION_MAP_EXECUTE = 0x0008;
        protected const uint SECTION_EXTEND_SIZE = 0x0010;
        protected const uint SECTION_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SECTION_QUERY | SECTION_MAP_WRITE | SECTION_MAP_READ | SECTION_MAP_EXECUTE | SECTION_EXTEND_SIZE);
        /// <summary>
        /// PAGE_READWRITE is the flProtect value for CreateFileMapping that lets views of the
        /// section be both read and written.
        /// </summary>
        protected const uint PAGE_READWRITE = 0x04;
        /// <summary>
        /// CreateFileMapping still returns a handle when a section of the same name already exists,
        /// and it then sets the last error to 183. Marshal.GetLastWin32Error can read that code
        /// because the import sets SetLastError.
        /// </summary>
        protected const int ERROR_ALREADY_EXISTS = 183;

        // Cameraイベント受信待機 待機解除ID
        protected const int EQUIPMENT_ID_NO_PROC = 0;         // 未待機
        /// <summary>
        /// Wait states for camera events: 0 means nothing is being waited for, and 1 means a wait
        /// is in progress.
        /// </summary>
        protected const int EQUIPMENT_ID_WAIT_PROC = 1;       // 待機

        // SendMessageTimeout uFlags
        protected const int SMTO_NORMAL = 0;
        /// <summary>
        /// SendMessageTimeout flag bits can be ORed, e.g. 1 | 2 = 3. SMTO_BLOCK keeps the calling
        /// thread from handling other messages while it waits. SMTO_ABORTIFHUNG returns at once if
        /// the receiver appears hung. SMTO_NOTIMEOUTIFNOTHUNG ignores the timeout as long as the
        /// receiver keeps responding.
        /// </summary>
        protected const int SMTO_BLOCK = 1;
        protected const int SMTO_ABORTIFHUNG = 2;
        protected const int SMTO_NOTIMEOUTIFNOTHUNG = 8;

        /// <summary>
        /// FullScreenModeとの通信用　SendMessageTimeoutタイムアウト時間
        /// </summary>
        public const int SEND_MESSAGE_TIMEOUT_TICK = (60 + 60) * 1000;  // 待機する時間をミリ秒単位で指定（２分）

        /// <summary>
        /// Windows標準メッセージ定義
        /// </summary>
        public const int WM_CLOSE = 0x0010;         // 自分を閉じる
        /// <summary>
        /// Windows標準メッセージ定義
        /// </summary>
        public const int WM_COPYDATA = 0x004A;      // データ交換
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        // メインプロセスから画面枠モードへの通知
        public const int WMP_IMAGE_INFO_SET = 0x0005;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_FULL_P_STOP_AREA = 0x0042;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_AREA_CLEAR = 0x0045;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_AREA_SELECT = 0x0049;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_FULL_P_AREA_SELECT = 0x004A;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING = 0x005A;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_CONTROL = 0x005B;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_START = 0x005C;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_STOP = 0x005D;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_PRESET_LINKAGE = 0x006E;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_MODE = 0x0078;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1 = 0x0079;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2 = 0x007A;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_VOICE_CLEAR = 0x007B;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START = 0x007C;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID = 0x007D;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO = 0x007E;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_REGIST_EXTARACTION_AUDIO = 0x007F;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK = 0x0080;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_CROPPING_AREA = 0x008A;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_CROPPING_MODE_CHECK = 0x008B;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE = 0x008C;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_CROPPING_MODE = 0x008D;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_SET_CROPPING_GROUP_ID = 0x008E;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_SET_SELECT_CAMERA_ID = 0x0096;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_FLAG = 0x0098;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_PC_MOR_MODE = 0x009A;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_CHECK_PC_MOR_USE = 0x009B;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_DISPLAY_TITLE = 0x009D;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION = 0x009F;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_WIPER_ON = 0x00A0;
        /// <summary>
        /// 機能メッセージ定義（予約）
        /// </summary>
        public const int WMP_MAIN_P_WIPER_OFF = 0x00A1;

        /// <summary>
        /// 機能メッセージ定義（未使用）
        /// </summary>
        public const int WM_USER = 0x0400;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_USER_LIVE_CHILD = 0x700;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_USER_LIVE_PARENT = 0x0800;

        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        //　FullScreenModeとの通信用
        public const int WM_FULL_C_CLOSE = WM_USER_LIVE_CHILD + 1 + 0x03C;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_FULL_C_AREA_SELECT = WM_USER_LIVE_CHILD + 1 + 0x03D;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_FULL_C_STOP = WM_USER_LIVE_CHILD + 1 + 0x03E;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_MAIN_C_PLAY_STATUS = WM_USER_LIVE_CHILD + 1 + 0x06F;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_MAIN_C_JUDGE_CONTINUE = WM_USER_LIVE_CHILD + 1 + 0x070;
        /// <summary>
        /// 機能メッセージ定義
        /// </summary>
        public const int WM_FULL_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 1 + 0x072;  // ライフチェック要求メッセージ
        /// <summary>
        /// Parent-side messages are WM_USER_LIVE_PARENT + 1 + offset, e.g. 0x800 + 1 + 0x3D = 0x83E
        /// for area selection. The child side uses 0x700 the same way, so the same offset 0x3D
        /// gives 0x73E for WM_FULL_C_AREA_SELECT.
        /// </summary>
        public const int WM_FULL_P_AREA_SELECT = WM_USER_LIVE_PARENT + 1 + 0x03D;   // エリア選択を行う
        public const int WM_FULL_P_SELECT_POS = WM_USER_LIVE_PARENT + 1 + 0x03E;    // 選択エリアの位置を通知
        public const int WM_FULL_P_DEL_AND_RESTART = WM_USER_LIVE_PARENT + 1 + 0x03F;// 送信エラー再起動
        public const int WM_FULL_P_RESTART_NOGOOD = WM_USER_LIVE_PARENT + 1 + 0x040;// 送信エラー再起動　ターゲット存在せず
        /// <summary>
        /// Stop-all and restart-all differ by one offset, 0x42 and 0x43, which gives 0x843 and
        /// 0x844.
        /// </summary>
        public const int WM_FULL_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 1 + 0x042;// 全画面分停止
        public const int WM_FULL_P_RESTART_ALL_AREA = WM_USER_LIVE_PARENT + 1 + 0x043;// 全画面分再接続
        public const int WM_FULL_P_GET_PLAYTIME = WM_USER_LIVE_PARENT + 1 + 0x044;  //ライブ再生時刻を取得
        public const int WM_FULL_P_SET_SEQ_MODE = WM_USER_LIVE_PARENT + 1 + 0x045;
        public const int WM_FULL_P_AUDIO_STOP = WM_USER_LIVE_PARENT + 1 + 0x05C;
        public const int WM_FULL_P_CLEAR_ALARMFRAME = WM_USER_LIVE_PARENT + 1 + 0x061;
        // メインプロセスから枠プロセス
        public const int WM_MAIN_P_SELECT_POS = WM_USER_LIVE_PARENT + 1 + 0x031;    // 選択させた位置を通知

        // メインプロセスへの打ち指令
        public const int WMP_CAM_SELECT_0 = 2;
        /// <summary>
        /// Camera selection codes are not consecutive (2, 3, 71, 80, 81 and 82), so each must be
        /// matched by its exact value.
        /// </summary>
        public const int WMP_CAM_SELECT_1 = 3;
        public const int WMP_CAM_SELECT_2 = 71;

        public const int WMP_CAM_SELECT_3 = 80;

        public const int WMP_CAM_SELECT_4 = 81;

        public const int WMP_CAM_SELECT_5 = 82;


        /// <summary>
        /// Playback codes are written as a base plus one, e.g. WMP_MAIN_P_HDD_START_PLAY is 4 + 1 =
        /// 5, while WMP_MAIN_P_HDD_PLAY_LAST is plainly 1. The resulting values are 1, 3, 5, 6, 8,
        /// 9, 10, 11, 12, 13, 16 and 17.
        /// </summary>
        public const int WMP_MAIN_P_HDD_PLAY_LAST = 1;                   // 直前再生
        public const int WMP_MAIN_P_HDD_BACK_SKIP = 2 + 1;               // 　前カメラ送り
        public const int WMP_MAIN_P_HDD_START_PLAY = 4 + 1;              // 再生開始
        public const int WMP_MAIN_P_HDD_SKIP = 5 + 1;                    // 　次カメラ送り
        public const int WMP_MAIN_P_HDD_BACK_JUMP = 7 + 1;               // 　前頭送り
        public const int WMP_MAIN_P_HDD_BACK_FRAME_PLAY = 8 + 1;             // 前コマ送り
        /// <summary>
        /// Playback values overlap the camera operation codes below. WMP_MAIN_P_HDD_PAUSE and
        /// WMP_MAIN_P_CAM_FOCUS_AUTO are both 10, and WMP_MAIN_P_HDD_RECORD_START and
        /// WMP_MAIN_P_CAM_AUTO_PRESET_SEQ are both 16. A bare number alone therefore does not say
        /// which set it belongs to.
        /// </summary>
        public const int WMP_MAIN_P_HDD_PAUSE = 9 + 1;                   // 一時停止
        public const int WMP_MAIN_P_HDD_STOP_PLAY = 10 + 1;              // 再生停止
        public const int WMP_MAIN_P_HDD_FRAME_PLAY = 11 + 1;            // コマ送り（次）
        public const int WMP_MAIN_P_HDD_JUMP = 12 + 1;                    // 　頭送り
        public const int WMP_MAIN_P_HDD_RECORD_START = 15 + 1;           // 手動録画開始
        public const int WMP_MAIN_P_HDD_RECORD_STOP = 16 + 1;            // 手動録画停止

        // カメラ関連操作
        public const int WMP_MAIN_P_CAM_FOCUS_AUTO = 10;                // 　フォーカスｵｰﾄ
        /// <summary>
        /// Camera operation codes run consecutively from 10 to 30: focus (10–13), auto modes
        /// (14–22), brightness (23–26), presets (27–28) and auxiliary output (29–30). Each is fixed
        /// by its own literal, so changing one shifts no other.
        /// </summary>
        public const int WMP_MAIN_P_CAM_FOCUS_NEAR = 11;                // 　フォーカスﾆｱ
        public const int WMP_MAIN_P_CAM_FOCUS_FAR = 12;                 // 　フォーカスﾌｧｰ
        public const int WMP_MAIN_P_CAM_FOCUS_END = 13;                 // 　フォーカスｴﾝﾄﾞ
        public const int WMP_MAIN_P_CAM_AUTO_TRACK = 14;                // 　オートトラック
        public const int WMP_MAIN_P_CAM_AUTO_START = 15;                // 　オートストート
        public const int WMP_MAIN_P_CAM_AUTO_PRESET_SEQ = 16;           // 　プリセットシーケンス
        public const int WMP_MAIN_P_CAM_AUTO_SORT = 17;                 // 　ソート
        public const int WMP_MAIN_P_CAM_AUTO_PATROL = 18;               // 　パトロール
        public const int WMP_MAIN_P_CAM_AUTO_PATROL2 = 19;              // 　パトロール2
        public const int WMP_MAIN_P_CAM_AUTO_PATROL3 = 20;              // 　パトロール3
        public const int WMP_MAIN_P_CAM_AUTO_PATROL4 = 21;              // 　パトロール4
        public const int WMP_MAIN_P_CAM_AUTO_END = 22;                  // 　終了
        public const int WMP_MAIN_P_CAM_LUMI_DOWN = 23;                // 　輝度ダウン
        public const int WMP_MAIN_P_CAM_LUMI_NORMAL = 24;               // 　輝度標準
        public const int WMP_MAIN_P_CAM_LUMI_UP = 25;                   // 　輝度アップ
        public const int WMP_MAIN_P_CAM_LUMI_END = 26;                  // 　輝度終了
        public const int WMP_MAIN_P_CAM_PRESET = 27;                    // 　プリセット呼び出し
        public const int WMP_MAIN_P_CAM_PRESET_SAVE = 28;               // 　プリセット登録
        public const int WMP_MAIN_P_CAM_AUX_OPEN = 29;                  // 　補助装置ＯＮ
        public const int WMP_MAIN_P_CAM_AUX_CLOSE = 30;                 // 　補助装置ＯＦＦ
        /// <summary>
        /// After the camera operations the decimal codes jump: 43, 46, 47, 49, 50, then 53 to 56.
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_IMAEG = 43;                   // 画像表示エリア取得
        public const int WMP_MAIN_P_SEARCH_PLAY = 46;                   // 検索再生
        public const int WMP_MAIN_P_EASY_SEARCH_PLAY = 47;              // 簡易検索再生
        public const int WMP_MAIN_C_GET_PLAYTIME = 49;                  // ライブ再生時刻を取得
        public const int WMP_MAIN_P_SET_PLAYTIME = 50;
        public const int WMP_MAIN_P_CONTROLLER_PT_START = 53;
        public const int WMP_MAIN_P_CONTROLLER_PT_END = 54;
        public const int WMP_MAIN_P_DIRECT_FIRST_PLAY = 55;             // ファイル指定起動でのエリア情報受け渡し用
        public const int WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS = 56;         // トラックorフォーカス
        /// <summary>
        /// Hexadecimal codes from 0x046 (70) to 0x06C (108) follow. They start above 56, where the
        /// decimal camera operation codes end, so the two groups do not clash.
        /// </summary>
        public const int WMP_FULL_P_SET_DISP_TEXT = 0x046;
        public const int WMP_FULL_P_SET_ALARM_FRAME = 0x048;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT = 0x064;
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR = 0x065;    // 見やすさ強調ON/OFFの未保存状態をクリアする
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA = 0x066;    // 見やすさ強調/発光強調の強調対象・除外対象のエリアをワークプロセスに通知する
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA = 0x067;    // 枠の見やすさ強調/発光強調の強調対象・除外対象を消去する
        public const int WMP_MAIN_P_START_IMAGE_SEND = 0x068;    // 手動での差分送信開始通知
        public const int WMP_MAIN_P_STOP_IMAGE_SEND = 0x069;    // 手動での差分送信停止通知
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT = 0x06A;    // 見やすさ強調の対象エリア指定
        public const int WMP_FULL_P_STATUS_TIMER = 0x06B;          //ステータス通信用タイマー
        public const int WMP_MAIN_P_STATUS_INITIALIZE = 0x06C;          //画像欠け高速化
        /// <summary>
        /// Main-side commands reuse the parent base: WM_MAIN_P_HDD_COMMAND is 0x800 + 1 + 0x32 =
        /// 0x833, and WM_MAIN_P_JUDGE_IMAEG is 0x834.
        /// </summary>
        public const int WM_MAIN_P_HDD_COMMAND = WM_USER_LIVE_PARENT + 1 + 0x032;
        public const int WM_MAIN_P_JUDGE_IMAEG = WM_USER_LIVE_PARENT + 1 + 0x033;
        public const int WM_MAIN_P_SET_VOLUME = WM_USER_LIVE_PARENT + 1 + 0x037;   // ボリュームを本体（右上、召喚ボタンの上の）に反映する
        public const int WM_MAIN_P_CAM_DATE_CHANGE = WM_USER_LIVE_PARENT + 1 + 0x039;    // 選択日付が変更された
        public const int WM_MAIN_P_SET_VOL_INIT = WM_USER_LIVE_PARENT + 1 + 0x03B;      // ミュート解除状態をとりあえず画面に実装し・・・
        public const int WM_MAIN_P_SET_MUTE = WM_USER_LIVE_PARENT + 1 + 0x046;          // ミュートボタンを画面に実装する
        public const int WM_MAIN_P_ALARM_RESET_SEL = WM_USER_LIVE_PARENT + 1 + 0x048;   // アラーム解除を選ばれる
        /// <summary>
        /// WM_MAIN_P_STOP_ALL_AREA is 0x800 + 1 + 0x4F = 0x850 and WM_MAIN_P_RESTART_ALL_AREA is
        /// 0x858. Their values differ from the WM_FULL_P_ stop and restart messages (0x843, 0x844),
        /// even though both pairs carry the same descriptions.
        /// </summary>
        public const int WM_MAIN_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 1 + 0x04F;     // 全画面分停止
        public const int WM_MAIN_P_AVMDFLAME_CHECK = WM_USER_LIVE_PARENT + 1 + 0x052;   // AVMD表示フラグ確認
        public const int WM_MAIN_P_AVMDTRACE_CHECK = WM_USER_LIVE_PARENT + 1 + 0x053;   // AVMD検出軌跡表示フラグ確認
        public const int WM_MAIN_P_AREA_REFLESH = WM_USER_LIVE_PARENT + 1 + 0x055;      // 領域での表示更新
        public const int WM_MAIN_P_AREA_IMAGEOFF = WM_USER_LIVE_PARENT + 1 + 0x056;     // 領域でも画像リフレッシュを止める
        public const int WM_MAIN_P_RESTART_ALL_AREA = WM_USER_LIVE_PARENT + 1 + 0x057;  // 全画面分再接続
        public const int WM_MAIN_P_AREA_IMAGEON = WM_USER_LIVE_PARENT + 1 + 0x058;      // 領域でも画像リフレッシュを開始
        public const int WM_MAIN_P_HEALTH_CHECK_SET = WM_USER_LIVE_PARENT + 1 + 0x05B;  // 健康管理モード有の本体設定
        public const int WM_MAIN_P_EQUIP_EXCLUSION_CLR = WM_USER_LIVE_PARENT + 1 + 0x05E;// 機器排他情報クリア
        public const int WM_MAIN_P_IMAGEAREA_CLEAR = WM_USER_LIVE_PARENT + 1 + 0x05F;   // 像のクリア
        public const int WM_FULL_P_SET_SEQ_STATE = WM_USER_LIVE_PARENT + 1 + 0x062;   //連続再生ﾗｲﾌﾞ
        public const int WM_MAIN_P_MENU_CLOSE = WM_USER_LIVE_PARENT + 1 + 0x063; //FullScreenを閉じる
        public const int WM_MAIN_P_FISHEYE_REGISTRY_READ = WM_USER_LIVE_PARENT + 1 + 0x064;
        public const int WM_MAIN_P_FISHEYE_REGISTRY_WRITE = WM_USER_LIVE_PARENT + 1 + 0x065;
        public const int WM_MAIN_P_FISHEYE_CONTROL_DISPLAY = WM_USER_LIVE_PARENT + 1 + 0x066;
        public const int WM_MAIN_P_FISHEYE_RECEIVE_CHANGE = WM_USER_LIVE_PARENT + 1 + 0x067;
        public const int WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST = WM_USER_LIVE_PARENT + 1 + 0x068;
        public const int WM_MAIN_P_PLAY_STATUS = WM_USER_LIVE_PARENT + 1 + 0x069;
        public const int WM_MAIN_P_PLAY_CONTINUE = WM_USER_LIVE_CHILD + 1 + 0x06A;
        public const int WM_MAIN_P_JUDGE_CONTINUE = WM_USER_LIVE_CHILD + 1 + 0x06B;
        public const int WM_MAIN_P_FACEFLAME_CHECK = (WM_USER_LIVE_PARENT + 1 + 0x06C); //顔認証枠表示フラグ確認
        public const int WM_MAIN_P_ASR500_PANTILT_CLOSE = WM_USER_LIVE_PARENT + 1 + 0x06D;
        public const int WM_MAIN_P_EVMODE_CHECK = WM_USER_LIVE_PARENT + 1 + 0x06E;
        /// <summary>
        /// The parent-side life-check request is 0x800 + 1 + 0x6F = 0x870. The child-side request
        /// WM_FULL_C_LIFE_CHECK is 0x700 + 1 + 0x72 = 0x773, so the two sides use different
        /// offsets.
        /// </summary>
        public const int WM_FULL_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 1 + 0x06F;  // ライフチェック要求メッセージ
        public const int WM_MAIN_P_AREA_CLEAR = WM_USER_LIVE_PARENT + 1 + 0x072;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless a SynchronizingObject
        /// is set, unlike the Windows Forms timers below. Its handler cannot touch controls
        /// directly without marshalling to the UI thread.
        /// </summary>
        protected System.Timers.Timer ipLifeCheckTimer;
        /// <summary>
        /// The restart counter starts at 0. firstRestartTime has no initializer and holds
        /// default(DateTime), which equals DateTime.MinValue, until it is assigned.
        /// </summary>
        protected int ipRestartCount = 0;
        protected DateTime firstRestartTime;
        #endregion DEFINE

        #region VALUE
        protected int _sequenceCount;
        protected int _seqInterval;
        protected bool _sequenceStartFlag;
        protected FullScreenModeType _fullScreenMode;     //FullScreenモード状態

        /// <summary>
        /// Each display flag pairs with a generation date and a message ID below, so alarm, trouble
        /// and licence registration each have one flag, one date and one ID. The flags start false.
        /// </summary>
        protected bool _displayAlarmMessageState;            //　アラームメッセージ表示状態
        protected bool _displayTroubleMessageState;            //　トラブルメッセージ表示状態
        protected bool _displayLicenceRegistMessageState;      //　ライセンス登録促し表示状態


        protected AlarmImageForm _fullScreenAlarmImageForm;

        protected AsDateTime _alarmGenerationDate;
        protected AsDateTime _troubleGenerationDate;
        protected AsDateTime _licenceRegistGenerationDate;
        /// <summary>
        /// Message IDs start as string.Empty rather than null, so their getters return an empty
        /// string until an ID is assigned.
        /// </summary>
        protected string _alarmPopupMessageId = string.Empty;
        protected string _troublePopupMessageId = string.Empty;
        protected string _licenceRegistPopupMessageId = string.Empty;

        protected ClosePopupMessage _closePopupMessage;

        protected CameraSetModeType _cameraSetMode;

        protected OperationDataModel.CameraModel _alarmCameraInfo;

        /// <summary>
        /// その他装置リモコンのジャンプ幅
        /// </summary>
        protected int _JumpInterval;

        protected int _cboAuto;

        /// <summary>
        /// ワイパーリンク
        /// </summary>
        protected int _cboWiper;
        /// <summary>
        /// クライアント起動時最初に開かれるシステム設定テーブルのインスタンス
        /// </summary>
        protected OperationDataModel.SystemSettingModel _systemSettingModel;

        /// <summary>
        /// ポートの監視状態
        /// trueだったら監視している。falseだったら監視していない。
        /// </summary>
        protected bool _isListeningPort;

        /// <summary>
        /// ライセンス要求表示の時刻
        /// </summary>
        protected DateTime _dispLicenceRegistMessageTime = DateTime.MinValue;

        /// <summary>
        /// ライセンス要求表示の時間
        /// </summary>
        protected int _dispLicenceRegistMessageInterval = 0;

        /// <summary>
        /// 有効期限切れカウントの時刻
        /// </summary>
        protected DateTime _expiredProcessingTime = DateTime.MinValue;

        /// <summary>
        /// ライセンスチェックフラグ
        /// </summary>
        protected bool _expiredState = false;
        #endregion VALUE



        /// <summary>
        /// アラームインスタンス
        /// </summary>
        public OperationDataModel.CameraModel AlarmCameraInfo
        {
            // The alarm camera, popup IDs, display flags and generation dates are exposed only
            // through getters. Outside code can read them, but only this class and its derived
            // forms change the protected fields behind them.
            get { return _alarmCameraInfo; }
        }

        /// <summary>
        /// アラームメッセージ表示ID
        /// </summary>
        public string AlarmPopupMessageId
        {
            get { return _alarmPopupMessageId; }
        }
        /// <summary>
        /// トラブルメッセージ表示ID
        /// </summary>
        public string TroublePopupMessageId
        {
            get { return _troublePopupMessageId; }
        }

        /// <summary>
        /// ライセンス登録促しメッセージ表示ID
        /// </summary>
        public string LicenceRegistPopupMessageId
        {
            get { return _licenceRegistPopupMessageId; }
        }


        /// <summary>
        /// アラームメッセージ表示状態
        /// </summary>
        public bool DisplayAlarmPopupMessageState
        {
            get { return _displayAlarmMessageState; }
        }
        /// <summary>
        /// トラブルメッセージ表示状態
        /// </summary>
        public bool DisplayTroublePopupMessageState
        {
            get { return _displayTroubleMessageState; }
        }

        /// <summary>
        /// ライセンス登録促しメッセージ表示状態
        /// </summary>
        public bool DisplayLicenceRegistMessageState
        {
            get { return _displayLicenceRegistMessageState; }
        }

        /// <summary>
        /// アラーム発生日時
        /// </summary>
        public AsDateTime AlarmGenerationDate
        {
            get { return _alarmGenerationDate; }
        }
        /// <summary>
        /// トラブル発生日時
        /// </summary>
        public AsDateTime TroubleGenerationDate
        {
            get { return _troubleGenerationDate; }
        }

        /// <summary>
        /// ライセンス登録発生日時
        /// </summary>
        public AsDateTime LicenceRegistGenerationDate
        {
            get { return _licenceRegistGenerationDate; }
        }

        /// <summary>
        /// 最後に表示してとじたポップアップメッセージを保持
        /// </summary>
        public ClosePopupMessage LastClosePopupMessage
        {
            get { return _closePopupMessage; }
        }

        /// <summary>
        /// ジャンプ幅記憶
        /// </summary>
        public int JumpInterval
        {
            set
            {
                // JumpInterval, CboAuto and CboWiper store whatever value they receive, with no
                // range check, and their getters return it unchanged.
                _JumpInterval = value;
            }
            get
            {
                return _JumpInterval;
            }
        }
        /// <summary>
        /// パトロールリンク用
        /// </summary>
        public int CboAuto
        {
            set
            {
                _cboAuto = value;
            }
            get
            {
                return _cboAuto;
            }
        }

        /// <summary>
        /// ワイパーリンク用
        /// </summary>
        public int CboWiper
        {
            set
            {
                _cboWiper = value;
            }
            get
            {
                return _cboWiper;
            }
        }
        /// <summary>
        /// ImageAreaUCのPlayStateのインスタンスを返す
        /// </summary>
        public ImageAreaUC.PlayStateType GetPlayStateTypeObject
        {
            get
            {
                // Returns the current iaPlayState field. Despite its method-like name, this is a
                // get-only property.
                return iaPlayState;
            }
        }

        /// <summary>
        /// ライセンス要求表示の時刻
        /// </summary>
        public DateTime DispLicenceRegistMessageTime
        {
            // Starts as DateTime.MinValue, so any real time compares later than it until the first
            // assignment.
            get { return _dispLicenceRegistMessageTime; }
        }

        /// <summary>
        /// 期限切れフラグ
        /// </summary>
        public bool ExpiredState
        {
            get { return _expiredState; }
        }

        /// <summary>
        /// 連続再生フラグ
        /// </summary>
        public bool TmrSequence
        {
            // There is no backing field: the getter reads tmrSequence.Enabled and the setter
            // writes it, so setting true starts the timer ticking and false stops it. tmrSequence
            // must already be assigned, or either access throws NullReferenceException.
            get { return tmrSequence.Enabled; }
            set { this.tmrSequence.Enabled = value; }
        }

        /// <summary>
        /// ワークプロセスが、Video再生中であるかを判断するフラグ
        /// </summary>
        public bool Hiding
        {
            get { return _hiding; }
            set { _hiding = value; }
        }

        /// <summary>
        /// ステータス情報取得状態管理フラグ
        /// </summary>
        protected bool _tmrStatusFlg;
        /// <summary>
        /// The getter returns the last value given to the setter, not tmrGetStatus.Enabled. If the
        /// timer is switched on or off elsewhere, the two can differ.
        /// </summary>
        public bool StatusTimerControl
        {
            get { return _tmrStatusFlg; }
            set { tmrGetStatus.Enabled = value; _tmrStatusFlg = value; }
        }

        /// <summary>
        /// #挿し木5の数字。
        /// 早送りとかボタン押したときに進むs時間。
        /// setterの方は、contentManagerを通して、古い本人から、引っ越し先に最初に設定している。
        /// その他装置リモコンが、アップダウンによって、5, 10みたいに変える。
        /// </summary>
        protected int _SDJumpInterval;
        public int SDJumpInterval
        {
            get { return _SDJumpInterval; }
            set { _SDJumpInterval = value; }
        }

        /// <summary>
        /// 顔認証枠を管理するグループID
        /// </summary>
        public int LastGroupID
        {
            // LastGroupID and SDStream read int fields declared further down with no initializer,
            // so both return 0 until those fields are set.
            get { return _lastGroupID; }
        }

        /// <summary>
        /// sdStreamID
        /// </summary>
        public int SDStream
        {
            get { return _sdStream; }
        }

        /// <summary>
        /// SetLastError = true makes the runtime keep the Win32 error code for
        /// Marshal.GetLastWin32Error, e.g. ERROR_ALREADY_EXISTS. The maximum size is split into
        /// high and low 32-bit halves. lpName names the section, so another process that opens the
        /// same name shares its memory.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        protected static extern IntPtr CreateFileMapping(UIntPtr hFile, IntPtr lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);

        /// <summary>
        /// Maps a view of a section into this process; dwDesiredAccess takes the SECTION_ rights
        /// above. The offset is split into high and low halves, and a byte count of 0 maps from the
        /// offset to the end of the section. A zero return means failure.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        protected static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

        /// <summary>
        /// Each address returned by MapViewOfFile is released with UnmapViewOfFile, and each handle
        /// from CreateFileMapping with CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Ends the target process at once with the given exit code, and that process's own
        /// shutdown code does not run.
        /// </summary>
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern bool TerminateProcess(IntPtr hProcess, Int32 uiExitCode);

        /// <summary>
        /// Makes hWndChild a child of hWndNewParent, so the window then moves and clips with its
        /// new parent. A zero return means failure.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        protected static extern long SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// EntryPoint binds to the ANSI exports GetWindowLongA and SetWindowLongA. nIndex takes
        /// values such as GWL_STYLE (-16) to read or write the style word that holds WS_VISIBLE and
        /// WS_CLIPSIBLINGS.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetWindowLongA", SetLastError = true)]
        protected static extern long GetWindowLong(IntPtr hwnd, int nIndex);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetWindowLongA", SetLastError = true)]
        protected static extern long SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Reports false if the window or any of its parents lacks WS_VISIBLE, so a child inside a
        /// hidden parent counts as not visible.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern bool IsWindowVisible(IntPtr hwnd);

        /// <summary>
        /// Sets position and size in one call. For a child window, x and y are relative to the
        /// parent's client area, and repaint true redraws it at once.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        protected static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

        /// <summary>
        /// Takes SW_HIDE or SW_SHOW. The return value tells whether the window was visible before
        /// the call, not whether the call succeeded.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// Waits until the receiving window has handled the message and returns its result, so a
        /// receiver that stops responding blocks the caller indefinitely.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Gives up after uTimeout milliseconds, for example SEND_MESSAGE_TIMEOUT_TICK, which is
        /// (60 + 60) * 1000 = 120000 ms. fuFlags takes the SMTO_ bits. A zero return means failure
        /// or timeout, and the receiver's result is written through lpdwResult.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, IntPtr lParam, int fuFlags, int uTimeout, IntPtr lpdwResult);

        /// <summary>
        /// Only queues the message and returns at once, so no result from the receiver comes back
        /// and the message may be handled after the caller has moved on.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        protected static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Returns 0 when no top-level window matches. A null class or window name matches any
        /// value for that field.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        protected static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Searches the children of hWnd1, starting after hWnd2. With hWnd2 zero it starts at the
        /// first child, so repeated calls that pass the previous result walk through all matches.
        /// </summary>
        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        protected static extern int FindWindowEx(IntPtr hWnd1, IntPtr hWnd2, string lpClassName, string lpWindowName);

        /// <summary>
        /// Copies at most nMaxCount - 1 characters plus a terminator into the StringBuilder and
        /// returns the length copied. For example, nMaxCount 256 yields up to 255 characters, so
        /// the builder's capacity should be at least nMaxCount.
        /// </summary>
        [DllImport("user32", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        protected static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Plays the sound named by pszSound as the flags direct. Passing null as pszSound stops a
        /// sound that is currently playing.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        protected static extern bool PlaySound(String pszSound, IntPtr hmod, PlaySoundFlags fdwSound);
        /// <summary>
        /// FlagsAttribute lets values be combined with |. For example, SND_ASYNC | SND_LOOP =
        /// 0x0009 loops a sound in the background until another PlaySound call, and SND_LOOP needs
        /// SND_ASYNC.
        /// </summary>
        [FlagsAttribute()]
        protected enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,   // play synchronously (default)
            SND_ASYNC = 0x0001,   // play asynchronously
            SND_NODEFAULT = 0x0002,   // silence (!default) if sound not found
            SND_MEMORY = 0x0004,   // pszSound points to a memory file
            SND_LOOP = 0x0008,   // loop the sound until next sndPlaySound
            SND_NOSTOP = 0x0010,   // don't stop any currently playing sound
            SND_NOWAIT = 0x00002000, // don't wait if the driver is busy
            SND_ALIAS = 0x00010000, // name is a registry alias
            SND_ALIAS_ID = 0x00110000, // alias is a predefined id
            SND_FILENAME = 0x00020000, // name is file name
            /// <summary>
            /// SND_RESOURCE (0x00040004) contains the SND_MEMORY bit 0x0004, and SND_ALIAS_ID
            /// (0x00110000) contains the SND_ALIAS bit 0x00010000. A test of flags &amp; SND_MEMORY
            /// is therefore also true for SND_RESOURCE.
            /// </summary>
            SND_RESOURCE = 0x00040004, // name is resource name or atom
            SND_PURGE = 0x0040 // purge non-static events for task
        }

        /// <summary>
        /// Window handles are kept as IntPtr here, while appProc below holds Process objects in a
        /// separate array.
        /// </summary>
        protected IntPtr[] appWin;         // 枠対象プロセス認識のため
        /// <summary>
        /// Stored as int rather than IntPtr, so this handle is kept as a 32-bit value.
        /// </summary>
        protected int _hWnd;                   // 自分の認識のため　→　親が認識するのにも使う、挿し木２にも使えるし、相手プロセスが親を認識するのにも使える	

        protected string _mainFromName;

        protected bool _closing = false;   // 無駄スレッドを繰り返すないいための target削除フラグ（再起動側にスレッドが発生しないように）
        protected bool _hiding = false;    // 挿し木2の身隠しのため

        protected Process[] appProc;       // ライブプロセスの認識に使います。
        protected string _exeName;

        protected int[] _IPLifeCheck;                                  // ライフチェック周期のIP毎の設定
        protected bool[] _SendMsgTimeout;

        /// <summary>再生時刻管理</summary>
        protected AsDateTime _playTime;

        /// <summary>
        ///  アラーム画像表示画面変数
        /// </summary>
        public AutoFSMonitorShow AutoFSMShow;
        /// <summary>
        /// コントローラの見やすさ強調切替処理
        /// </summary>
        /// <param name="enable">見やすさ強調ボタンを有効にするか</param>
        /// <param name="areaMode">表示中のエリアモード</param>
        public delegate void ChangeEnhancementEnableDelegate(bool enable, ImageAreaUC.AreaModeType areaMode);
        /// <summary>
        ///  ｸﾗｲｱﾝﾄからの見やすさ強調切替処理呼び出し関数
        /// </summary>
        protected ChangeEnhancementEnableDelegate ChangeEnhancementEnable;

        /// <summary>
        /// ワークプロセスへの見やすさ強調処理位置設定呼出し用デリゲート
        /// </summary>
        /// <param name="ei">前回送った見やすさ強調の設定</param>
        public delegate void SetVisibilityEnhancementDelegate(Lorvolin.Bus.Asx.FW.Common.EnhancementInfo ei);
        /// <summary>
        /// 見やすさ強調処理位置設定呼出し
        /// </summary>
        protected SetVisibilityEnhancementDelegate SetVisibilityEnhancementForRC;

        /// <summary>
        /// 見やすさ強調・対象除外エリアの設定
        /// </summary>
        /// <param name="startRatio">除外エリアの始点（比率）</param>
        /// <param name="endRatio">除外エリアの終点（比率）</param>
        public delegate void SetEnhancementExclusionAreaDelegate(System.Drawing.Point startRatio, System.Drawing.Point endRatio);
        /// <summary>
        /// 見やすさ強調・対象除外エリアの設定
        /// </summary>
        protected SetEnhancementExclusionAreaDelegate SetEnhancementMaskAreaForRC;

        /// <summary>
        /// 見やすさ強調リセットデリゲート
        /// </summary>
        public delegate void ClearVisibilityEnhancementForNWErrorDelegate();
        /// <summary>
        /// 見やすさ強調リセット処理呼出し用
        /// </summary>
        protected ClearVisibilityEnhancementForNWErrorDelegate ClearVisibilityEnhancementForNWError;

        /// <summary>
        ///  アラーム画像強制表示画面延長要求
        /// </summary>
        public AlarmImageFormDisplayCount AlarmImageFormDisplayCount;
        /// <summary>
        /// アラーム画像強制表示画面延長要求　アラームアップデート時
        /// </summary>
        public AlarmImageFormDisplayCountAdd AlarmImageFormDisplayCountAdd;
        /// <summary>
        /// アラーム画像強制表示画面MEssageBox表示
        /// </summary>
        public MessageBoxOutDisplay MessageBoxOutDisplay;
        /// <summary>
        /// FullScreenモード再生停止報告
        /// </summary>
        public StopReportEntry StopElseImageArea;

        protected int  _evModeValid;                                                 // EVモード有効かどうか
        /// <summary>
        /// 該当のプロセスがが顔認証枠を常に管理する。
        /// </summary>
        protected int _lastGroupID;


        /// <summary>
        /// 顔認証アラーム削除通知メソッドの型定義
        /// </summary>
        /// <param name="e">アラーム削除通知</param>
        public delegate void FaceAlarmDeleteDelegate(Lorvolin.Bus.Asx.Logic.Equipments.AlarmDeleteEventArgs e);

        /// <summary>
        /// 拡張デバイス処理
        /// </summary>
        public delegate void ExDeviceLinkageDelegate(Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs e);

        /// <summary>
        /// 外部装置のブザー連動: the sound file the external device linkage plays for an alarm,
        /// or null when it plays none (MainForm.ExDeviceBuzzer)
        /// </summary>
        public delegate string ExDeviceBuzzerDelegate(Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs e);

        /// <summary>
        /// FullScreenモード再生停止報告: the main window stops what its report entry form plays
        /// (MainForm.StopImageAreaReportEntry)
        /// </summary>
        public delegate void StopReportEntry();

        /// <summary>
        /// 顔照合アラームの画像表示: the main window opens the alarm image window
        /// (MainForm.AutoFSMonitorShow)
        /// </summary>
        public delegate void AutoFSMonitorShow(int equipmentID, int cameraID, DateTime gmtTime, string DCTPath);

        /// <summary>
        /// その他装置通知
        /// </summary>
        protected ExDeviceLinkageDelegate ExDeviceLinkage;
        /// <summary>
        /// ブザー制御
        /// </summary>
        protected ExDeviceBuzzerDelegate AlarmBuzzerLinakge;


        protected bool _procEnding;//フォーム終了中を示すフラグ
        protected int _sdStream;

        /// <summary>
        /// 顔認証アラーム管理メソッド呼び出し
        /// </summary>
        protected FaceAlarmDeleteDelegate FaceAlarmDelete;

        /// <summary>
        /// Static, so both mutexes are shared by every instance of this class and its derived forms
        /// in the process, and they stay null until created. m_IpRebootEventMutex below is per
        /// instance instead.
        /// </summary>
        protected static System.Threading.Mutex m_Mutex = null;
        protected static System.Threading.Mutex m_MutexMessage = null;

        protected System.Threading.Mutex m_IpRebootEventMutex;


        // 画像情報変数
        protected Boolean iaImageInformation;    // 画像情報の表示有無フラグ True時に黒枠の設定を行う

        /// <summary>
        /// Arrays are reference types, so AreaImageData hands out and accepts this same array
        /// object. A caller that changes an element changes the form's area data.
        /// </summary>
        protected ImageAreaUC.AreaInfo[] iaAreaImageData;    // 画像エリア情報

        /// <summary>
        /// 単一ﾌﾟﾛｾｽのみのﾌﾗｸﾞ
        /// </summary>
        protected bool _singleAreaMode = false;

        protected ImageAreaUC.AreaModeType iaAreaMode;       // エリアの表示モード
        protected ImageAreaUC.PlayStateType iaPlayState;     // エリアの再生状態

        protected int iaImageCount;                  // 画像の表示・取得状態 通信が終わってから画像を表示させる（不要？）
        protected int iaMute;                // 消音設定
        protected int iaSelectPositon;       // 選択位置
        protected int iaVolume;                      // ボリューム設定
        protected bool iaJudgeImage;                 // 求めた画像が再生中であるか
        protected int iaProcNumber;                  // プロセス番号

        protected bool iaSequence;                   // 連続再生リンクがあったかどうか
        protected AsDateTime iaPlaytime;             // 再生時刻

        /// <summary>
        /// 直前のエリア表示モード
        /// </summary>
        public ImageAreaUC.AreaModeType PrevAreaMode { get; set; }

        /// <summary>
        /// 見やすさ発光強調機能管理
        /// </summary>
        protected ScreenComponent _screenComponent;

        protected bool isActiveXReset;

        protected System.ComponentModel.IContainer components;
        /// <summary>
        /// The Windows Forms timers here raise Tick on the UI thread, unlike ipLifeCheckTimer, so
        /// their handlers may touch controls directly.
        /// </summary>
        protected System.Windows.Forms.Timer tmrSequence;
        protected System.Windows.Forms.ContextMenuStrip mnuPopUp;
        protected System.Windows.Forms.ToolStripMenuItem mnuCloseToolStripMenuItem;
        protected System.Windows.Forms.PictureBox picDummyScreen;
        protected Lorvolin.Bus.Asx.FW.HttpCommandLib.HttpCommandListener hclHttpCommand;
        protected System.Windows.Forms.ToolStripMenuItem mnuExitToolStripMenuItem;
        protected System.Windows.Forms.Timer tmrExpiration;
        protected System.Windows.Forms.Timer tmrReset;
        protected System.Windows.Forms.Timer tmrGetStatus;

        #region プロパティ

        /// <summary>
        /// 画像情報の表示有無取得・設定
        /// </summary>
        public Boolean InformationBar
        {
            get
            {
                return iaImageInformation;
            }
            set
            {
                // The setter only stores the flag and triggers no redraw, so the change shows only
                // where other code next reads InformationBar.
                iaImageInformation = value;
            }
        }

        /// <summary>
        /// 表示モードの状態取得
        /// </summary>
        public FullScreenModeType FullScreenMode
        {
            get
            {
                return _fullScreenMode;
            }
        }

        /// <summary>
        /// エリア情報の取得・設定
        /// </summary>
        public ImageAreaUC.AreaInfo[] AreaImageData
        {
            get
            {
                return iaAreaImageData;
            }
            set
            {
                iaAreaImageData = value;
            }
        }

        /// <summary>
        /// エリアの表示モード取得・初期値取得・設定
        /// </summary>
        public ImageAreaUC.AreaModeType AreaMode
        {
            get
            {
                return iaAreaMode;
            }
            set
            {
                // Setting AreaMode only stores the new mode and does not update PrevAreaMode,
                // which is kept as a separate auto-property.
                iaAreaMode = value;
            }
        }

        /// <summary>
        /// エリア設定位置の設定・取得
        /// </summary>
        public int SelectAreaNo
        {
            get
            {
                return iaSelectPositon;
            }
            set
            {
                iaSelectPositon = value;
            }
        }

        /// <summary>
        /// プロセス番号の設定・取得
        /// </summary>
        public int ProcNumber
        {
            get
            {
                return iaProcNumber;
            }
            set
            {
                iaProcNumber = value;
            }
        }

        /// <summary>
        /// 画像が動いているかの設定・取得
        /// </summary>
        public Boolean JudgeImage
        {
            get
            {
                return iaJudgeImage;
            }
            set
            {
                iaJudgeImage = value;
            }
        }
        /// <summary>再生時刻取得</summary>
        public AsDateTime Playtime
        {
            get
            {
                return iaPlaytime;
            }
            set
            {
                iaPlaytime = value;
            }
        }

        /// <summary>
        /// カメラ接続状態取得
        /// </summary>
        public CameraSetModeType CameraSetMode
        {
            get { return _cameraSetMode; }
            set { _cameraSetMode = value; }
        }
        #endregion　プロパティ




     


    }
}
