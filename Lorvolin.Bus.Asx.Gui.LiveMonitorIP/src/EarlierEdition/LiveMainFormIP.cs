/*
 * Declares the message numbers, string keys, state fields, control fields and Win32 imports that
 * the live monitor form uses to talk to other windows and to named shared memory. Window message
 * IDs come in two families: plain WMP_ codes from 1 to 162, and WM_ IDs built as offsets from
 * WM_USER_LIVE_CHILD (0x0700) or WM_USER_LIVE_PARENT (0x0800). The file-mapping imports follow the
 * Win32 sequence of OpenFileMapping, then MapViewOfFile, then UnmapViewOfFile and CloseHandle, and
 * the mapping object lives until its views are unmapped and its handles are closed. Outgoing
 * messages can use a blocking SendMessage, a SendMessageTimeout bounded by
 * SEND_MESSAGE_TIMEOUT_TICK, or a queued PostMessage.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.ComponentModel;

using System.Runtime.InteropServices;
using System.Timers;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Threading;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {

        #region ---------- SendMessageTimeout Win32API ----------
        //*************************************
        // フラグ
        private const Int32 SMTO_NORMAL = 0x000;
        /// <summary>
        /// Win32 SendMessageTimeout flag: while it waits, the calling thread does not process other
        /// incoming requests, so a receiver that sends back to this thread during the call stalls
        /// until the timeout ends.
        /// </summary>
        private const Int32 SMTO_BLOCK = 0x0001;
        /// <summary>
        /// With this bit, SendMessageTimeout returns at once instead of waiting out the timeout
        /// when the receiving thread already looks hung. The flags are separate bits, so SMTO_BLOCK
        /// | SMTO_ABORTIFHUNG gives 0x0003.
        /// </summary>
        private const Int32 SMTO_ABORTIFHUNG = 0x0002;
        /// <summary>
        /// Applies the timeout only while the receiver is hung, so a busy but responsive receiver
        /// can hold the caller longer than uTimeout.
        /// </summary>
        private const Int32 SMTO_NOTIMEOUTIFNOTHUNG = 0x0008;


        #endregion ---------- SendMessageTimeout Win32API ----------

        //*************************************
        private const uint SWP_NOSIZE = 0x0001;
        /// <summary>
        /// SetWindowPos flag that keeps the current position and ignores the x and y arguments, as
        /// SWP_NOSIZE does for cx and cy.
        /// </summary>
        private const uint SWP_NOMOVE = 0x0002;
        /// <summary>
        /// 0x0002 | 0x0001 = 0x0003. With both bits set, SetWindowPos leaves position and size
        /// alone and changes only the Z order, so a call that makes the window topmost can pass
        /// zeros for x, y, cx and cy.
        /// </summary>
        private const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;
        /// <summary>
        /// Category keys are literal text. Changing a value changes what is matched or sent under
        /// that category, but renaming a constant changes nothing at run time.
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";
        private const string CATEGORY_TYPE_CONTROL = "control";
        private const string CATEGORY_TYPE_DOWNLOAD = "download";
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary>
        /// The value mixes case ("manualRecording"), unlike the all-lowercase keys above, so an
        /// ordinal comparison with a lowercased string will not match it.
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        private const string CATEGORY_TYPE_AUDIO = "audio";
        /// <summary>
        /// This is the only command key whose value ("NW") does not spell out its constant name, so
        /// search for the literal as well as the name when tracing its uses.
        /// </summary>
        private const string COMMAND_TYPE_LIVE = "NW";
        /// <summary>
        /// The command keys from here through CameraStatus are PascalCase, while the category keys
        /// above are camelCase.
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";
        private const string COMMAND_TYPE_STATUS = "Status";
        /// <summary>
        /// Differs from CATEGORY_TYPE_MANUALRECORDING ("manualRecording") only in the case of the
        /// first letter, so a case-insensitive comparison would treat the two keys as equal.
        /// </summary>
        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";
        private const string COMMAND_TYPE_CAMERASTATUS = "CameraStatus";

        /// <summary>
        /// Face and person-search category keys are declared apart from the category group above
        /// but use the same camelCase style.
        /// </summary>
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";
        private const string CATEGORY_TYPE_PARTICULAR_PERSON_SEARCH = "particularPersonSearch";
        /// <summary>
        /// The value ends in "OutputHTML", which the constant name shortens to OUTPUT, so match on
        /// the value and not on the name.
        /// </summary>
        private const string CATEGORY_TYPE_PARTICULAR_PERSON_OUTPUT = "particularPersonOutputHTML";
        /// <summary>
        /// Operation-log key for this form. It is upper-case text with underscores, unlike the
        /// camelCase and PascalCase keys above, so it cannot equal any of them.
        /// </summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVEMAIN";
        /// <summary>
        /// Same text as the category key "play" apart from case, so a case-insensitive comparison
        /// would equate the two.
        /// </summary>
        private const string COMMANDNAME_PLAY = "Play";
        #region 定数
        /// <summary>
        /// Value 14 stays clear of the 0xFFFD and 0xFFFF error codes declared next, so the three
        /// values can be told apart in one integer comparison.
        /// </summary>
        private const int SD_REC_ON_STATE_FLAG = 14;
        /// <summary>エンベデッドデータ取得エラー</summary>
        private const int SD_REC_HEADER_INFO_ERROR = 0xFFFF;
        /// <summary>その他エンベデッドデータエラー</summary>
        private const int SD_REC_OTHER_ERROR = 0xFFFD;

        /// <summary>
        /// Win32 standard access bits DELETE (0x00010000), READ_CONTROL (0x00020000), WRITE_DAC
        /// (0x00040000) and WRITE_OWNER (0x00080000) combined.
        /// </summary>
        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        /// <summary>
        /// Section (file mapping) right to query the object's size and attributes.
        /// </summary>
        private const uint SECTION_QUERY = 0x0001;
        /// <summary>
        /// Right to map a writable view. FILE_MAP_WRITE below has the same bit value, 0x0002.
        /// </summary>
        private const uint SECTION_MAP_WRITE = 0x0002;
        /// <summary>
        /// Right to map a readable view.
        /// </summary>
        private const uint SECTION_MAP_READ = 0x0004;
        /// <summary>
        /// Right to map an executable view.
        /// </summary>
        private const uint SECTION_MAP_EXECUTE = 0x0008;
        /// <summary>
        /// Right to grow the section. With it, the low five bits 0x01 through 0x10 are all in use.
        /// </summary>
        private const uint SECTION_EXTEND_SIZE = 0x0010;
        /// <summary>
        /// 0x000F0000 | 0x1 | 0x2 | 0x4 | 0x8 | 0x10 = 0x000F001F. Passing this to OpenFileMapping
        /// asks for every right, so the open fails with access denied if the mapping's security
        /// does not grant all of them.
        /// </summary>
        private const uint SECTION_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED |
                                                SECTION_QUERY |
                                                SECTION_MAP_WRITE |
                                                SECTION_MAP_READ |
                                                SECTION_MAP_EXECUTE |
                                                SECTION_EXTEND_SIZE);
        /// <summary>
        /// Declared int while the imports take uint, so passing it to OpenFileMapping or
        /// MapViewOfFile needs a cast. The value 0x0002 gives a view that can be both read and
        /// written.
        /// </summary>
        private const int FILE_MAP_WRITE = 0x0002;
        /// <summary>
        /// Win32 error code 183. Because OpenFileMapping and MapViewOfFile are imported with
        /// SetLastError = true, their last error can be read with Marshal.GetLastWin32Error and
        /// compared with this value.
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        #endregion//定数


        /// <summary>
        /// Standard Win32 close request. A WinForms window that receives it runs its normal closing
        /// sequence, so FormClosing handlers can still cancel the close.
        /// </summary>
        public const int WM_CLOSE = 0x0010;

        /// <summary>LIVEウィンドウメッセージ</summary>
        public const int WM_COPYDATA = 0x4a;
        /// <summary>その他の特定メッセージ</summary>
        public const int WMP_ALARM_LIVE = 1;
        /// <summary>カメラ選択メッセージ(0番ボタン)</summary>
        public const int WMP_CAM_SELECT_0 = 2;
        /// <summary>カメラ選択メッセージ(1番ボタン)</summary>
        public const int WMP_CAM_SELECT_1 = 3;
        /// <summary>カメラ選択メッセージ(2番ボタン)</summary>
        public const int WMP_CAM_SELECT_2 = 71;
        /// <summary>カメラ選択メッセージ(3番ボタン)</summary>
        public const int WMP_CAM_SELECT_3 = 80;
        /// <summary>カメラ選択メッセージ(4番ボタン)</summary>
        public const int WMP_CAM_SELECT_4 = 81;
        /// <summary>カメラ選択メッセージ(5番ボタン)</summary>
        public const int WMP_CAM_SELECT_5 = 82;
        /// <summary>画像フレーム情報取得メッセージ</summary>
        public const int WMP_IMAGE_INFO_GET = 4;
        /// <summary>画像フレーム情報設定メッセージ</summary>
        public const int WMP_IMAGE_INFO_SET = 5;
        /// <summary>カメラズームマイナスメッセージ</summary>
        public const int WMP_MAIN_P_CAM_ZOOM_MINUS = 6;
        /// <summary>カメラズームプラスメッセージ</summary>
        public const int WMP_MAIN_P_CAM_ZOOM_PLUS = 7;
        /// <summary>カメラズーム停止メッセージ</summary>
        public const int WMP_MAIN_P_CAM_ZOOM_END = 8;
        /// <summary>カメラズームリセットメッセージ</summary>
        public const int WMP_MAIN_P_CAM_ZOOM_RESET = 9;
        /// <summary>カメラフォーカスオートメッセージ</summary>
        public const int WMP_MAIN_P_CAM_FOCUS_AUTO = 10;
        /// <summary>カメラフォーカスニアメッセージ</summary>
        public const int WMP_MAIN_P_CAM_FOCUS_NEAR = 11;
        /// <summary>カメラフォーカスファーメッセージ</summary>
        public const int WMP_MAIN_P_CAM_FOCUS_FAR = 12;
        /// <summary>カメラフォーカス停止メッセージ</summary>
        public const int WMP_MAIN_P_CAM_FOCUS_END = 13;
        /// <summary>カメラオートトラックメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_TRACK = 14;
        /// <summary>カメラオートスタートメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_START = 15;
        /// <summary>カメラオート８シーケンスメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_PRESET_SEQ = 16;
        /// <summary>カメラオートソートメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_SORT = 17;
        /// <summary>カメラオートパトロールメッセージ(1)</summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL = 18;
        /// <summary>カメラオートパトロールメッセージ(2)</summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL2 = 19;
        /// <summary>カメラオートパトロールメッセージ(3)</summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL3 = 20;
        /// <summary>カメラオートパトロールメッセージ(4)</summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL4 = 21;
        /// <summary>カメラオート停止メッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_END = 22;
        /// <summary>カメラ前後輝度ダウンメッセージ</summary>
        public const int WMP_MAIN_P_CAM_LUMI_DOWN = 23;
        /// <summary>カメラ前後輝度標準メッセージ</summary>
        public const int WMP_MAIN_P_CAM_LUMI_NORMAL = 24;
        /// <summary>カメラ前後輝度アップメッセージ</summary>
        public const int WMP_MAIN_P_CAM_LUMI_UP = 25;
        /// <summary>カメラ前後輝度ストップメッセージ</summary>
        public const int WMP_MAIN_P_CAM_LUMI_END = 26;
        /// <summary>カメラプリセットポジションメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PRESET = 27;
        /// <summary>カメラプリセットポジション保存</summary>
        public const int WMP_MAIN_P_CAM_PRESET_SAVE = 28;
        /// <summary>カメラAUXオープンメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUX_OPEN = 29;
        /// <summary>カメラAUXクローズメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUX_CLOSE = 30;
        /// <summary>カメラＰＴズームＵＰメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_UP = 31;
        /// <summary>カメラＰＴズームＲＵＰメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RUP = 32;
        /// <summary>カメラＰＴズームＲメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RIGHT = 33;
        /// <summary>カメラＰＴズームＲＤＯＷＮメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_RDOWN = 34;
        /// <summary>カメラＰＴズームＤＯＷＮメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_DOWN = 35;
        /// <summary>カメラＰＴズームＬＤオルンメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LDOWN = 36;
        /// <summary>カメラＰＴズームＬメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LEFT = 37;
        /// <summary>カメラＰＴズームＬＵＰメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LUP = 38;
        /// <summary>カメラＰＴズームＸＹメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_XY = 39;
        /// <summary>カメラＰＴズームＰＡＤＥＮＤメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_PAD_END = 40;
        /// <summary>カメラＰＴズーム停止メッセージ</summary>
        public const int WMP_MAIN_P_CAM_PANTILT_END = 41;
        /// <summary>カメラオートトラックメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS = 56;
        /// <summary>再生データ検索メッセージ</summary>
        public const int WMP_PLAY_SEARCH_DATA = 42;
        /// <summary>画像表示判定メッセージ</summary>
        public const int WMP_MAIN_P_JUDGE_IMAEG = 43;
        /// <summary>カメラ文字情報取得メッセージ</summary>
        public const int WMP_MAIN_C_GET_CAMERA_TEXT = 44;
        /// <summary>カメラ文字情報設定メッセージ</summary>
        public const int WMP_MAIN_P_SET_CAMERA_TEXT = 45;
        /// <summary>再生 再生開始メッセージ</summary>
        public const int WMP_MAIN_P_SEARCH_PLAY = 46;
        /// <summary>再生 簡易再生開始メッセージ</summary>
        public const int WMP_MAIN_P_EASY_SEARCH_PLAY = 47;
        /// <summary>カメラ日付時刻取得メッセージ</summary>
        public const int WMP_MAIN_C_GET_CAM_DATE_TIME = 48;
        /// <summary>再生 再生時間取得メッセージ</summary>
        public const int WMP_MAIN_C_GET_PLAYTIME = 49;
        /// <summary>再生 再生時間設定メッセージ</summary>
        public const int WMP_MAIN_P_SET_PLAYTIME = 50;
        /// <summary>再生 複数再生開始メッセージ</summary>
        public const int WMP_MAIN_P_PLAY_MULTI = 51;
        /// <summary>ストップエリアメッセージ</summary>
        public const int WMP_MAIN_P_STOP_AREA = 52;
        /// <summary>パンチルトコントローラ操作開始時</summary>
        public const int WMP_MAIN_P_CONTROLLER_PT_START = 53;
        /// <summary>パンチルトコントローラ操作終了時</summary>
        public const int WMP_MAIN_P_CONTROLLER_PT_END = 54;
        /// <summary>ダイレクト再生を最初に開始するかどうか</summary>
        public const int WMP_MAIN_P_DIRECT_FIRST_PLAY = 55;
        /// <summary>ＮＷエラー通知メッセージ</summary>
        public const int WMP_MONI_C_NETWORK_ERR_EVENT = 61;
        /// <summary>ＨＷエラー通知メッセージ</summary>
        public const int WMP_MONI_C_HARDWARE_ERR_EVENT = 62;
        /// <summary>ＭＷ全画面ＮＷエラー通知メッセージ</summary>
        public const int WMP_MONI_C_FULL_NETWORK_ERR_EVENT = 63;
        /// <summary>ＭＷ全画面ＨＷエラー通知メッセージ</summary>
        public const int WMP_MONI_C_FULL_HARDWARE_ERR_EVENT = 64;
        /// <summary>ストップメッセージ</summary>
        public const int WMP_MONI_P_STOP_AREA = 65;
        /// <summary>全画面ストップメッセージ</summary>
        public const int WMP_FULL_P_STOP_AREA = 66;
        /// <summary>カメラステータス取得メッセージ</summary>
        public const int WMP_GET_CAM_STATUS = 67;
        /// <summary>ステータス取得メッセージ</summary>
        public const int WMP_GET_STATUS = 68;
        /// <summary>クリアメッセージ</summary>
        public const int WMP_AREA_CLEAR = 69;
        /// <summary>表示文字列取得メッセージ</summary>
        public const int WMP_FULL_P_SET_DISP_TEXT = 70;
        /// <summary>アラーム画像サイズ設定メッセージ</summary>
        public const int WMP_FULL_P_SET_ALARM_FRAME = 72;
        /// <summary>エリア選択メッセージ(メイン)</summary>
        public const int WMP_MAIN_P_AREA_SELECT = 73;
        /// <summary>エリア選択メッセージ(全画面)</summary>
        public const int WMP_FULL_P_AREA_SELECT = 74;
        /// <summary>カメラオートバックフォーカスメッセージ</summary>
        public const int WMP_MAIN_P_CAM_AUTO_BACK_FORCUS = 75;
        /// <summary>スーパーダイナミック：ON</summary>
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_ON = 76;
        /// <summary>スーパーダイナミック：OFF</summary>
        public const int WMP_MAIN_P_CAM_SUPERDYNAMIC_OFF = 77;
        /// <summary>順光逆光補正：ON</summary>
        public const int WMP_MAIN_P_CAM_COMPENSATION_ON = 78;
        /// <summary>順光逆光補正：OFF</summary>
        public const int WMP_MAIN_P_CAM_COMPENSATION_OFF = 79;
        /// <summary>プライバシモード：ON</summary>
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_ON = 83;
        /// <summary>プライバシモード：OFF</summary>
        public const int WMP_MAIN_P_CAM_PRIVACY_MODE_OFF = 84;
        ///<summary>エッジ記録(各記録：実行制御)</summary>
        public const int WMP_MAIN_P_EDGE_RECORDING = 90;
        ///<summary>エッジ記録(記録設定:実行制御)</summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_CONTROL = 91;
        ///<summary>エッジ記録(記録開始:実行制御)</summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_START = 92;
        ///<summary>エッジ記録(記録終了:実行制御)</summary>
        public const int WMP_MAIN_P_EDGE_RECORDING_STOP = 93;
        ///<summary>視界鮮明化[取得]</summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT = 100;
        ///<summary>視界鮮明化[クリア]</summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR = 101;
        ///<summary>視界鮮明化[エリア設定保存]</summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_SET_AREA = 102;
        ///<summary>視界鮮明化[エリア設定クリア]</summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR_AREA = 103;
        ///<summary>画像引き渡し[開始]</summary>
        public const int WMP_MAIN_P_START_IMAGE_SEND = 104;
        ///<summary>画像引き渡し[停止]</summary>
        public const int WMP_MAIN_P_STOP_IMAGE_SEND = 105;
        ///<summary>視界鮮明化[テキスト]</summary>
        public const int WMP_MAIN_P_VISIBILITY_ENHANCEMENT_TEXT = 106;
        ///<summary>MW全画面 ステータス取得</summary>
        public const int WMP_FULL_P_STATUS_TIMER = 107;
        ///<summary>ステータスメッセージ初期化メッセージ</summary>
        public const int WMP_MAIN_P_STATUS_INITIALIZE = 108;
        ///<summary>アラーム連動設定時PTZボタン処理メッセージ</summary>
        public const int WMP_MAIN_P_PRESET_LINKAGE = 110;
        //// <summary>指向性モード設定メッセージ</summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_MODE = 120;
        //// <summary>放射ポイント１設定メッセージ</summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION1 = 121;
        //// <summary>放射ポイント２設定メッセージ</summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_POSITION2 = 122;
        //// <summary>音声切り替えメッセージ</summary>
        public const int WMP_MAIN_P_VOICE_CLEAR = 123;
        //// <summary>指向性音声強調ボタン押下時確認処理結果メッセージ(SPB-A5)</summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK_AND_START = 124;
        /// <summary>音声分離GROUP ID設定</summary>
        public const int WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID = 125;
        /// <summary>指向性音声強調再送メッセージ</summary>
        public const int WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO = 126;
        /// <summary>指向性音声強調登録メッセージ</summary>
        public const int WMP_MAIN_P_REGIST_EXTARACTION_AUDIO = 127;
        /// <summary>指向性音声強調確認メッセージ</summary>
        public const int WMP_MAIN_P_EXTRACTION_AUDIO_CHECK = 128;
        /// <summary>ノイズリダクション実行メッセージ</summary>
        public const int WMP_MAIN_P_NOISE_REDUCTION = 129;
        /// <summary>エリア変更のメッセージ</summary>
        public const int WMP_MAIN_P_CHANGE_SELECT_AREA = 130;
        /// <summary>MIC音量設定メッセージ</summary>
        public const int WMP_MAIN_P_MIC_VOLUME = 131;
        /// <summary>魚眼モード強制クリアメッセージ</summary>
        public const int WMP_MAIN_P_CLEAR_FISHEYE_DECODE_MODE = 135;

        /// <summary>カメラSDストリーム受信エラー通知メッセージ(シンアラ用)</summary>
        public const int WMP_MONI_C_SD_STREAM_ERR = 136;

        /// <summary>ＭＷ全画面SDストリーム受信エラー通知メッセージ(シンアラ用)</summary>
        public const int WMP_MONI_C_FULL_SD_STREAM_ERR = 137;

        /// <summary>切り出しのメッセージ</summary>
        public const int WMP_MAIN_P_CROPPING_AREA = 138;
        /// <summary>切り出しの判定メッセージ</summary>
        public const int WMP_MAIN_P_CROPPING_MODE_CHECK = 139;
        /// <summary>切り出し枠表示メッセージ</summary>
        public const int WMP_MAIN_P_CROPPING_RECT_DISPLAY_MODE = 140;
        /// <summary>切り出しモード判定メッセージ</summary>
        public const int WMP_MAIN_P_JUDGE_CROPPING_MODE = 141;
        /// <summary>歪み補正画像切り出し用グループID設定メッセージ</summary>
        public const int WMP_MAIN_P_SET_CROPPING_GROUP_ID = 142;
        /// <summary>カメラID設定メッセージ</summary>
        public const int WMP_MAIN_P_SET_SELECT_CAMERA_ID = 150;
        /// <summary>順光逆光補正設定値変更メッセージ</summary>
        public const int WMP_MAIN_P_CAM_SET_COMPENSATION_VALUE = 151;
        /// <summary>PC-MORカメラ判定メッセージ</summary>
        public const int WMP_MAIN_P_PC_MOR_FLAG = 152;
        /// <summary>PC-MORカメラメニュー表示判定メッセージ</summary>
        public const int WMP_MAIN_P_PC_MOR_MENU_CHECK = 153;
        /// <summary>PC-MORカメラの画面判定メッセージ</summary>
        public const int WMP_MAIN_P_JUDGE_PC_MOR_MODE = 154;
        /// <summary>PC-MORカメラの機能使用可否確認メッセージ</summary>
        public const int WMP_MAIN_P_CHECK_PC_MOR_USE = 155;
        /// <summary>1画面がPC-MORカメラの画面の判定メッセージ</summary>
        public const int WMP_MAIN_P_JUDGE_ONE_AREA_PC_MOR_MODE = 156;
        /// <summary>PC-MORカメラのタイトル表示判定メッセージ</summary>
        public const int WMP_MAIN_P_PC_MOR_DISPLAY_TITLE = 157;
        /// <summary>歪み補正の機能の有効設定取得メッセージ</summary>
        public const int WMP_MAIN_P_GET_DISTORTION_CORRECTION_ENABLE = 158;
        /// <summary>PC-MOR 学習の初期化メッセージ</summary>
        public const int WMP_MAIN_P_PC_MOR_LEARN_INITIALIZATION = 159;
        /// <summary>ワイパーの動作を開始させるメッセージ</summary>
        public const int WMP_MAIN_P_WIPER_ON = 160;
        /// <summary>ワイパーの動作を停止させるメッセージ</summary>
        public const int WMP_MAIN_P_WIPER_OFF = 161;
        /// <summary>プリセットデータ削除のをチェックし、プリセットデータ削除を実行するメッセージ</summary>
        public const int WMP_MAIN_P_CAM_PRESET_DELETE = 162;

        /// <summary>
        /// Base of the Win32 private message range (0x0400 to 0x7FFF). Both live bases below sit
        /// inside it: 0x0700 is WM_USER + 0x300 and 0x0800 is WM_USER + 0x400.
        /// </summary>
        public const int WM_USER = 0x0400;
        /// <summary>
        /// Child IDs are this base plus an offset. The largest offset here is 126, giving 0x077E,
        /// so child IDs stay below the parent base 0x0800 as long as every offset is under 256.
        /// </summary>
        public const int WM_USER_LIVE_CHILD = 0x0700;	// messages from parent to live child
        /// <summary>
        /// Parent IDs start at 0x0801. The largest offset here is 115, giving 0x0873, well inside
        /// the private range.
        /// </summary>
        public const int WM_USER_LIVE_PARENT = 0x0800;	// messages from child to parent

        //MccForm
        /// <summary>グループ変更時</summary>
        public const int WM_MONI_C_GROUP_CHANGE = WM_USER_LIVE_CHILD + 1;
        /// <summary>シーケンス変更時</summary>
        public const int WM_MONI_C_SEQUENCE_CHANGE = WM_USER_LIVE_CHILD + 2;
        /// <summary>シーケンスボタン押下時</summary>
        public const int WM_MONI_C_SEQUENCE_PAUSE = WM_USER_LIVE_CHILD + 3;
        /// <summary>グループ一覧表示メニュー押下時</summary>
        public const int WM_MONI_C_GROUP_VISIBLE = WM_USER_LIVE_CHILD + 4;
        /// <summary>カメラ表示メニュー押下時</summary>
        public const int WM_MONI_C_CAMERA_VISIBLE = WM_USER_LIVE_CHILD + 5;
        /// <summary>画像表示エリア情報表示メニュー押下時</summary>
        public const int WM_MONI_C_AVMDFLAME_VISIBLE = WM_USER_LIVE_CHILD + 6;
        /// <summary>画像表示エリア動体検出情報表示メニュー押下時</summary>
        public const int WM_MONI_C_AVMDTRACE_VISIBLE = WM_USER_LIVE_CHILD + 7;
        /// <summary>アラーム取消メニュー押下時</summary>
        public const int WM_MONI_C_ALARM_RESET = WM_USER_LIVE_CHILD + 8;
        /// <summary>全画面表示時</summary>
        public const int WM_MONI_C_FULLSCREEN = WM_USER_LIVE_CHILD + 9;
        /// <summary>映像なし時</summary>
        public const int WM_MONI_C_VIDEO_OFF = WM_USER_LIVE_CHILD + 10;
        /// <summary>顔検出フレーム情報表示メニュー押下時</summary>
        public const int WM_MONI_C_FACEFLAME_VISIBLE = WM_USER_LIVE_CHILD + 11;
        //// <summary>EVモード検出情報表示メニュー押下時</summary>
        public const int WM_MONI_C_EVMODE_VISIBLE = WM_USER_LIVE_CHILD + 12;
        //layout change form minimum key->
        ///<summary>レイアウト変更メニュー押下時</summary>
        public const int WM_MONI_C_CAMERA_LAYOUT = WM_USER_LIVE_CHILD + 20;
        ///<summary>form close agent</summary>
        public const int WM_MONI_C_LIVE_CLOSE = WM_USER_LIVE_CHILD + 21;
        //<-layout change form minimum key
        /// <summary>ライフチェックメッセージ</summary>
        public const int WM_MONI_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 116;

        /// <summary>ダウンロード時</summary>
        public const int WM_MAIN_C_DOWNLOAD = WM_USER_LIVE_CHILD + 36;
        /// <summary>エリア選択時</summary>
        public const int WM_MAIN_C_AREA_SELECT = WM_USER_LIVE_CHILD + 47;
        /// <summary>位置選択時</summary>
        public const int WM_MAIN_C_SELECT_POS = WM_USER_LIVE_CHILD + 50;
        /// <summary>プリセットポジションへの移動時</summary>
        public const int WM_MAIN_C_CAM_PRESET_SAVE = WM_USER_LIVE_CHILD + 51;
        /// <summary>カメラ映像判定時</summary>
        public const int WM_MAIN_C_JUDGE_IMAEG = WM_USER_LIVE_CHILD + 52;
        /// <summary>クリア時</summary>
        public const int WM_MAIN_C_AREA_CLEAR = WM_USER_LIVE_CHILD + 54;
        /// <summary>ダウンロード中判定時</summary>
        public const int WM_MAIN_C_FLG_DOWNLOAD = WM_USER_LIVE_CHILD + 57;

        /// <summary>全通話初期化状態変更</summary>
        public const int WM_MAIN_C_MIC_GRAY_STATE = WM_USER_LIVE_CHILD + 71;
        /// <summary>通話状態初期化</summary>
        public const int WM_MAIN_C_MIC_STATE = WM_USER_LIVE_CHILD + 72;
        /// <summary>通話中ミュート状態変更</summary>
        public const int WM_MAIN_C_MIC_MUTE_STATE = WM_USER_LIVE_CHILD + 73;

        /// <summary>SW全通話初期化状態変更</summary>
        public const int WM_MAIN_C_SOUND_GRAY_STATE = WM_USER_LIVE_CHILD + 74;
        /// <summary>SW連続音声ない状態変更</summary>
        public const int WM_MAIN_C_SOUND_STATE = WM_USER_LIVE_CHILD + 75;

        /// <summary>SW連続音声ミュート状態変更</summary>
        public const int WM_MAIN_C_SOUND_MUTE_STATE = WM_USER_LIVE_CHILD + 76;

        /// <summary>双方向音声モード　変更</summary>
        public const int WM_MAIN_C_AUDIO_MODE = WM_USER_LIVE_CHILD + 77;

        /// <summary>
        /// 0x0700 + 79 = 0x074F, or 1871 decimal. The digits in the name are part of the
        /// identifier, not the message value.
        /// </summary>
        public const int WM_MAIN_C_SET_VOLUME2317 = WM_USER_LIVE_CHILD + 79;

        /// <summary>
        /// The image-setting IDs run in steps of one from +80 to +87, covering 0x0750 through
        /// 0x0757 as one contiguous block.
        /// </summary>
        public const int WM_MAIN_C_SET_STATE_IMG = WM_USER_LIVE_CHILD + 80;
        /// <summary>
        /// 0x0700 + 81 = 0x0751.
        /// </summary>
        public const int WM_MAIN_C_SET_STEP_IMG = WM_USER_LIVE_CHILD + 81;
        public const int WM_MAIN_C_SET_COPY_IMG = WM_USER_LIVE_CHILD + 82;
        public const int WM_MAIN_C_SET_DEL_IMG = WM_USER_LIVE_CHILD + 83;
        /// <summary>
        /// 0x0700 + 84 = 0x0754.
        /// </summary>
        public const int WM_MAIN_C_SET_REC_IMG = WM_USER_LIVE_CHILD + 84;
        public const int WM_MAIN_C_SET_ALARM_IMG = WM_USER_LIVE_CHILD + 85;
        public const int WM_MAIN_C_SET_ERR_IMG = WM_USER_LIVE_CHILD + 86;
        /// <summary>
        /// 0x0700 + 87 = 0x0757, the end of the contiguous image block.
        /// </summary>
        public const int WM_MAIN_C_SET_SD_BKUP_IMG = WM_USER_LIVE_CHILD + 87;
        /// <summary>記録状態変更メッセージ</summary>
        public const int WM_MAIN_C_SET_EMR_REC = WM_USER_LIVE_CHILD + 88;
        /// <summary>
        /// Offset 102 (0x0766). It is declared beside the image IDs but numbered after
        /// WM_MAIN_C_EXIT (+100) and WM_MAIN_C_REC_STATE (+101).
        /// </summary>
        public const int WM_MAIN_C_SET_BUFF_IMG = WM_USER_LIVE_CHILD + 102;
        /// <summary>
        /// The state IDs from here to WM_MAIN_C_SD_DATA_STATE use +89 to +93 (0x0759 to 0x075D),
        /// just after WM_MAIN_C_SET_EMR_REC at +88.
        /// </summary>
        public const int WM_MAIN_C_SD_BUCKUP_STATE = WM_USER_LIVE_CHILD + 89;
        public const int WM_MAIN_C_ALARM_STATE = WM_USER_LIVE_CHILD + 90;
        public const int WM_MAIN_C_ERROR_STATE = WM_USER_LIVE_CHILD + 91;
        public const int WM_MAIN_C_DOWNLOAD_STATE = WM_USER_LIVE_CHILD + 92;
        public const int WM_MAIN_C_SD_DATA_STATE = WM_USER_LIVE_CHILD + 93;
        /// <summary>全画面表示中にMC画面を起動</summary>
        public const int WM_MAIN_C_POPUP = WM_USER_LIVE_CHILD + 94;
        /// <summary>
        /// +95 (0x075F). The same-named parent pair WM_MAIN_P_FORCUS_CAM_EXIST and ..._CHK uses
        /// offsets 90 and 91, so same-named child and parent messages do not share offsets.
        /// </summary>
        public const int WM_MAIN_C_FORCUS_CAM_EXIST = WM_USER_LIVE_CHILD + 95;
        /// <summary>
        /// +96 (0x0760), one above the existence message it pairs with by name.
        /// </summary>
        public const int WM_MAIN_C_FORCUS_CAM_EXIST_CHK = WM_USER_LIVE_CHILD + 96;
        /// <summary>
        /// +97 (0x0761).
        /// </summary>
        public const int WM_MAIN_C_FORM_ENABLE_SET = WM_USER_LIVE_CHILD + 97;
        /// <summary>
        /// +99 (0x0763). The parent WM_MAIN_P_MENU_CLOSE uses +100 instead.
        /// </summary>
        public const int WM_MAIN_C_MENU_CLOSE = WM_USER_LIVE_CHILD + 99;
        /// <summary>
        /// +100 (0x0764), the same offset WM_MAIN_P_MENU_CLOSE uses on the parent base. Only the
        /// base keeps the two values apart: 0x0764 against 0x0864.
        /// </summary>
        public const int WM_MAIN_C_EXIT = WM_USER_LIVE_CHILD + 100;
        /// <summary>記録状態変更</summary>
        public const int WM_MAIN_C_REC_STATE = WM_USER_LIVE_CHILD + 101;
        /// <summary>
        /// +103 (0x0767), just after WM_MAIN_C_SET_BUFF_IMG at +102.
        /// </summary>
        public const int WM_MAIN_C_STATE_CHANGE = WM_USER_LIVE_CHILD + 103;

        /// <summary>自動運転設定不可の通知</summary>
        public const int WM_MAIN_C_AUTO_MODE_ERR = WM_USER_LIVE_CHILD + 110;
        /// <summary>魚眼PAD表示不可の通知</summary>
        public const int WM_MAIN_C_FISHEYE_PAD_ERR = WM_USER_LIVE_CHILD + 111;
        /// <summary>通常再生状態の確認メッセージ</summary>
        public const int WM_MAIN_C_PLAY_STATUS = WM_USER_LIVE_CHILD + 112;
        /// <summary>継続再生実施を判定する処理メッセージ</summary>
        public const int WM_MAIN_C_JUDGE_CONTINUE = WM_USER_LIVE_CHILD + 113;

        /// <summary>
        /// +114 (0x0772). It shares its offset with WM_MAIN_P_LIFE_CHECK on the parent base
        /// (0x0872).
        /// </summary>
        public const int WM_MAIN_C_FACE_TRACK_START = WM_USER_LIVE_CHILD + 114;

        /// <summary>
        /// +117 (0x0775). The three child life-check IDs use +115 (full screen), +116 (monitor) and
        /// +117, so each has a distinct value.
        /// </summary>
        public const int WM_MAIN_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 117;
        /// <summary>MC上で切り出しモード時に画像エリアをクリックする</summary>
        public const int WM_MAIN_C_CROPPING_AREA_CLICK = WM_USER_LIVE_CHILD + 120;
        /// <summary>切り出しモード判定時</summary>
        public const int WM_MAIN_C_JUDGE_CROPPING_MODE = WM_USER_LIVE_CHILD + 121;
        /// <summary>PC-MORカメラの画面判定時</summary>
        public const int WM_MAIN_C_JUDGE_PC_MOR_MODE = WM_USER_LIVE_CHILD + 122;
        /// <summary>1画面がPC-MORカメラの画面の判定時</summary>
        public const int WM_MAIN_C_JUDGE_ONE_AREA_PC_MOR_MODE = WM_USER_LIVE_CHILD + 123;
        /// <summary>歪み補正の機能の有効設定の取得時</summary>
        public const int WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE = WM_USER_LIVE_CHILD + 124;
        /// <summary>直前エリアのMOR設定画面表示モード変更</summary>
        public const int WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE = WM_USER_LIVE_CHILD + 125;
        /// <summary>追加登録完了を通知する</summary>
        public const int WM_MAIN_C_PRESET_REGIST_FINISH = WM_USER_LIVE_CHILD + 126;

        // FullScreenForm
        /// <summary>終了時</summary>
        public const int WM_FULL_C_CLOSE = WM_USER_LIVE_CHILD + 61;
        /// <summary>エリア選択時</summary>
        public const int WM_FULL_C_AREA_SELECT = WM_USER_LIVE_CHILD + 62;
        ///<summary>ライフチェックメッセージ</summary>
        public const int WM_FULL_C_LIFE_CHECK = WM_USER_LIVE_CHILD + 115;


        //MccForm
        /// <summary>グループ変更時</summary>
        public const int WM_MONI_P_GROUP_CHANGE = WM_USER_LIVE_PARENT + 1;
        /// <summary>シーケンス変更時</summary>
        public const int WM_MONI_P_SEQUENCE_CHANGE = WM_USER_LIVE_PARENT + 2;
        /// <summary>シーケンスボタン押下時</summary>
        public const int WM_MONI_P_SEQUENCE_PAUSE = WM_USER_LIVE_PARENT + 3;
        /// <summary>グループ一覧表示メニュー押下時</summary>
        public const int WM_MONI_P_GROUP_CHECK = WM_USER_LIVE_PARENT + 4;
        /// <summary>カメラ表示メニュー押下時</summary>
        public const int WM_MONI_P_CAMERA_CHECK = WM_USER_LIVE_PARENT + 5;
        /// <summary>画像表示エリア情報表示メニュー押下時</summary>
        public const int WM_MONI_P_AVMDFLAME_CHECK = WM_USER_LIVE_PARENT + 6;
        /// <summary>画像表示エリア動体検出情報表示メニュー押下時</summary>
        public const int WM_MONI_P_AVMDTRACE_CHECK = WM_USER_LIVE_PARENT + 7;
        /// <summary>アラーム取消メニュー押下時</summary>
        public const int WM_MONI_P_ALARM_RESET = WM_USER_LIVE_PARENT + 8;
        /// <summary>全画面表示時</summary>
        public const int WM_MONI_P_FULLSCREEN = WM_USER_LIVE_PARENT + 9;
        /// <summary>映像なし時</summary>
        public const int WM_MONI_P_VIDEO_OFF = WM_USER_LIVE_PARENT + 10;
        /// <summary>顔検出フレーム情報表示メニュー押下時</summary>
        public const int WM_MONI_P_FACEFLAME_CHECK = WM_USER_LIVE_PARENT + 11;
        /// <summary>映像なし時</summary>
        public const int WM_MONI_P_VIDEO_OFF2 = WM_USER_LIVE_PARENT + 12;
        /// <summary>EVモード検出情報表示メニュー押下時</summary>
        public const int WM_MONI_P_EVMODE_CHECK = WM_USER_LIVE_PARENT + 13;
        //layout change form minimum key[
        ///<summary>カメラ画面レイアウトメニュー押下時</summary>
        public const int WM_MONI_P_CAMERA_LAYOUT = WM_USER_LIVE_PARENT + 20;
        ///<summary>カメラ画面自動送りメニュー押下時</summary>
        public const int WM_MONI_P_SEQUENCE_NEXT = WM_USER_LIVE_PARENT + 21;
        ///<summary>カメラ画面アラーム自動解除メニュー押下時</summary>
        public const int WM_MONI_P_ALARM_AUTO_RET = WM_USER_LIVE_PARENT + 22;
        //resoulut of event50
        ///<summary>メニュー画面削除＆再起動ボタン押下時</summary>
        public const int WM_MONI_P_DEL_AND_RESTART = WM_USER_LIVE_PARENT + 23;
        ///<summary>メニュー画面強制再起動ボタン押下時(映像無しでFREEZE検出用)</summary>
        public const int WM_MONI_P_RESTART_NOGOOD = WM_USER_LIVE_PARENT + 24;
        ///<summary>メニュー画面強制停止ボタン押下時</summary>
        public const int WM_MONI_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 25;
        ///<summary>メニュー画面アラーム連動設定ボタン押下時</summary>
        public const int WM_MONI_P_ALARM_LINKAGE = WM_USER_LIVE_PARENT + 26;
        //resoulut of event50
        ///<summary>ライフチェックメッセージ</summary>
        public const int WM_MONI_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 113;

        /// <summary>静止画取得時</summary>
        public const int WM_MAIN_P_STILL_PICTURE = WM_USER_LIVE_PARENT + 31;
        /// <summary>プリント起動時</summary>
        public const int WM_MAIN_P_PRINT = WM_USER_LIVE_PARENT + 32;
        /// <summary>ダウンロードメニュー押下時</summary>
        public const int WM_MAIN_P_DOWNLOAD = WM_USER_LIVE_PARENT + 36;
        /// <summary>追尾メニュー押下時</summary>
        public const int WM_MAIN_P_LOCKON = WM_USER_LIVE_PARENT + 85;
        /// <summary>クリアメニュー押下時</summary>
        public const int WM_MAIN_P_CLEAR = WM_USER_LIVE_PARENT + 37;
        /// <summary>音量アップメニュー押下時</summary>
        public const int WM_MAIN_P_VOLUME_UP = WM_USER_LIVE_PARENT + 38;
        /// <summary>音量標準メニュー押下時</summary>
        public const int WM_MAIN_P_VOLUME_NORMAL = WM_USER_LIVE_PARENT + 39;
        /// <summary>音量ダウンメニュー押下時</summary>
        public const int WM_MAIN_P_VOLUME_DOWN = WM_USER_LIVE_PARENT + 40;
        /// <summary>ブラウザ起動メニュー押下時</summary>
        public const int WM_MAIN_P_START_BROWSER = WM_USER_LIVE_PARENT + 41;
        /// <summary>アイコンリセットボタン押下時</summary>
        public const int WM_MAIN_P_RESET_ICON = WM_USER_LIVE_PARENT + 42;
        /// <summary>グループ一覧の再生ボタン押下時</summary>
        public const int WM_MAIN_P_GROUP_PLAY = WM_USER_LIVE_PARENT + 43;
        /// <summary>追加グループ指定押下時</summary>
        public const int WM_MAIN_P_GROUP_CHANGE = WM_USER_LIVE_PARENT + 45;
        /// <summary>追加シーケンス指定押下時</summary>
        public const int WM_MAIN_P_SEQUENCE_CHANGE = WM_USER_LIVE_PARENT + 46;
        /// <summary>エリアリフレッシュ</summary>
        public const int WM_MAIN_P_AREA_REFLESH = WM_USER_LIVE_PARENT + 86;
        /// <summary>エリア表示解除（連続記録中）</summary>
        public const int WM_MAIN_P_AREA_IMAGEOFF = WM_USER_LIVE_PARENT + 87;
        /// <summary>エリア表示再開（連続記録中）</summary>
        public const int WM_MAIN_P_AREA_IMAGEON = WM_USER_LIVE_PARENT + 89;
        /// <summary>画像取得表示モード取得</summary>
        public const int WM_MAIN_P_IMAGE_INFO_GET = WM_USER_LIVE_PARENT + 48;
        /// <summary>画像表示時</summary>
        public const int WM_MAIN_P_START_LIVE = WM_USER_LIVE_PARENT + 49;
        /// <summary>左クリック一回時</summary>
        public const int WM_MAIN_P_SELECT_POS = WM_USER_LIVE_PARENT + 50;
        /// <summary>録画データ再生操作時</summary>
        public const int WM_MAIN_P_HDD_COMMAND = WM_USER_LIVE_PARENT + 51;
        //選択された再生操作
        public const int WMP_MAIN_P_HDD_PLAY_LAST = 1;
        /// <summary>
        /// Backward fast play. The backward codes 2 to 4 mirror the forward codes 7 to 5, so each
        /// pair adds up to 9: 2 with 7, 3 with 6 and 4 with 5.
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FAST_PLAY = 2;
        /// <summary>
        /// Backward skip, paired with WMP_MAIN_P_HDD_SKIP (6).
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_SKIP = 3;
        /// <summary>
        /// Backward play, paired with WMP_MAIN_P_HDD_START_PLAY (5).
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_PLAY = 4;
        /// <summary>
        /// Code 5. Like all codes 1 to 17, it reuses a small number that a WMP_ constant also uses
        /// (5 is WMP_IMAGE_INFO_SET), so a bare value has to be read together with the message it
        /// arrived with.
        /// </summary>
        public const int WMP_MAIN_P_HDD_START_PLAY = 5;
        /// <summary>
        /// Forward skip, 6, the mirror of backward skip 3.
        /// </summary>
        public const int WMP_MAIN_P_HDD_SKIP = 6;
        /// <summary>
        /// Forward fast play, 7, the mirror of backward fast play 2.
        /// </summary>
        public const int WMP_MAIN_P_HDD_FAST_PLAY = 7;
        /// <summary>
        /// Backward jump. The jump and frame-play pairs mirror again, 8 with 13 and 9 with 12, each
        /// adding up to 21.
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_JUMP = 8;
        /// <summary>
        /// Backward frame play, paired with WMP_MAIN_P_HDD_FRAME_PLAY (12).
        /// </summary>
        public const int WMP_MAIN_P_HDD_BACK_FRAME_PLAY = 9;
        /// <summary>
        /// Pause (10) and stop (11) sit at the centre of the mirrored 8 to 13 block and have no
        /// backward twin.
        /// </summary>
        public const int WMP_MAIN_P_HDD_PAUSE = 10;
        /// <summary>
        /// Stop play, 11, next to pause.
        /// </summary>
        public const int WMP_MAIN_P_HDD_STOP_PLAY = 11;
        /// <summary>
        /// Forward frame play, 12, the mirror of 9.
        /// </summary>
        public const int WMP_MAIN_P_HDD_FRAME_PLAY = 12;
        /// <summary>
        /// Forward jump, 13, the mirror of 8.
        /// </summary>
        public const int WMP_MAIN_P_HDD_JUMP = 13;
        /// <summary>
        /// Speed up (14) and speed down (15) follow the mirrored blocks as a separate pair.
        /// </summary>
        public const int WMP_MAIN_P_HDD_SPEED_UP = 14;
        /// <summary>
        /// Speed down, one above speed up.
        /// </summary>
        public const int WMP_MAIN_P_HDD_SPEED_DOWN = 15;
        /// <summary>
        /// Recording start (16) and stop (17) end the list. 17 is the highest code in the set, so
        /// valid codes span 1 to 17.
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_START = 16;
        /// <summary>
        /// Recording stop, 17, the highest playback-operation code.
        /// </summary>
        public const int WMP_MAIN_P_HDD_RECORD_STOP = 17;
        /// <summary>表示確認</summary>
        public const int WM_MAIN_P_JUDGE_IMAEG = WM_USER_LIVE_PARENT + 52;

        /// <summary>カメラ情報取得時</summary>
        public const int WM_MAIN_P_GET_CAMERA_TEXT = WM_USER_LIVE_PARENT + 53;
        /// <summary>音量値設定時</summary>
        public const int WM_MAIN_P_SET_VOLUME = WM_USER_LIVE_PARENT + 56;
        /// <summary>ダウンロード中確認</summary>
        public const int WM_MAIN_P_FLG_DOWNLOAD = WM_USER_LIVE_PARENT + 57;
        /// <summary>録画時間変更時</summary>
        public const int WM_MAIN_P_CAM_DATE_CHANGE = WM_USER_LIVE_PARENT + 58;
        /// <summary>日付時刻取得時</summary>
        public const int WM_MAIN_P_GET_CAM_DATE_TIME = WM_USER_LIVE_PARENT + 59;
        /// <summary>音量変更時</summary>
        public const int WM_MAIN_P_SET_VOL_INIT = WM_USER_LIVE_PARENT + 60;
        /// <summary>非表示ボタン押下時</summary>
        public const int WM_MAIN_P_SET_MUTE = WM_USER_LIVE_PARENT + 71;
        /// <summary>再生時間取得時</summary>
        public const int WM_MAIN_P_GET_PLAYTIME = WM_USER_LIVE_PARENT + 72;

        /// <summary>アラームリセット選択時</summary>
        public const int WM_MAIN_P_ALARM_RESET_SEL = WM_USER_LIVE_PARENT + 73;
        /// <summary>全アラームリセット選択時</summary>
        public const int WM_MAIN_P_ERROE_RESET_SEL = WM_USER_LIVE_PARENT + 74;
        /// <summary>SDバックアップ実行</summary>
        public const int WM_MAIN_P_SD_BACKUP = WM_USER_LIVE_PARENT + 75;
        /// <summary>音声受信 通話中</summary>
        public const int WM_MAIN_P_SOUND_RECEIVE = WM_USER_LIVE_PARENT + 76;
        /// <summary>音声受信 通話中</summary>
        public const int WM_MAIN_P_SOUND_SEND = WM_USER_LIVE_PARENT + 77;
        /// <summary>メニュー画面削除＆再起動ボタン押下時</summary>
        public const int WM_MAIN_P_DEL_AND_RESTART = WM_USER_LIVE_PARENT + 78;
        /// <summary>メニュー画面強制再起動ボタン押下時</summary>
        public const int WM_MAIN_P_RESTART_NOGOOD = WM_USER_LIVE_PARENT + 79;
        /// <summary>メニュー画面強制停止ボタン押下時</summary>
        public const int WM_MAIN_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 80;
        /// <summary>全アラームリセット確認 ライフチェック 全カメラ状態ボタン押下時</summary>
        public const int WM_MAIN_P_GET_CAM_STATUS = WM_USER_LIVE_PARENT + 81;
        /// <summary>プリセット位置保存 エリアフォーカス枠表示 全カメラ状態ボタン押下時</summary>
        public const int WM_MAIN_P_AREA_FORCUS = WM_USER_LIVE_PARENT + 82;
        /// <summary>Playボタン押下時</summary>
        public const int WM_MAIN_P_AVMDFLAME_CHECK = WM_USER_LIVE_PARENT + 83;
        /// <summary>Playボタン押下時</summary>
        public const int WM_MAIN_P_AVMDTRACE_CHECK = WM_USER_LIVE_PARENT + 84;
        /// <summary>強制再起動ボタン押下時</summary>
        public const int WM_MAIN_P_RESTART_ALL_AREA = WM_USER_LIVE_PARENT + 88;
        /// <summary>フォーカスカメラ存在時</summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST = WM_USER_LIVE_PARENT + 90;
        /// <summary>フォーカスカメラ存在確認時</summary>
        public const int WM_MAIN_P_FORCUS_CAM_EXIST_CHK = WM_USER_LIVE_PARENT + 91;
        /// <summary>健全性チェック画面から </summary>
        public const int WM_MAIN_P_HEALTH_CHECK_SET = WM_USER_LIVE_PARENT + 92;
        /// <summary>エリア画像表示切替ボタン押下時</summary>
        public const int WM_MAIN_P_AREA_CHANGE = WM_USER_LIVE_PARENT + 94;
        /// <summary>エクスクルージョン解除ボタン押下時</summary>
        public const int WM_MAIN_P_EQUIP_EXCLUSION_CLR = WM_USER_LIVE_PARENT + 95;
        /// <summary>エリア画像スタンバイボタン押下時</summary>
        public const int WM_MAIN_P_IMAGEAREA_CLEAR = WM_USER_LIVE_PARENT + 96;
        /// <summary>手動アラームボタン押下時</summary>
        public const int WM_MAIN_P_MANUAL_ALARM = WM_USER_LIVE_PARENT + 97;
        /// <summary>ライフチェック画面から</summary>
        public const int WM_MAIN_P_MENU_CLOSE = WM_USER_LIVE_PARENT + 100;
        /// <summary>メインプロセスから魚眼コマンド受信</summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_READ = WM_USER_LIVE_PARENT + 101;
        /// <summary>ＭＣから魚眼コマンド受信</summary>
        public const int WM_MAIN_P_FISHEYE_REGISTRY_WRITE = WM_USER_LIVE_PARENT + 102;
        /// <summary>メイン上の各ボタンをＭＣに通知</summary>
        public const int WM_MAIN_P_FISHEYE_CONTROL_DISPLAY = WM_USER_LIVE_PARENT + 103;
        /// <summary>キャプチャの有無が変わった時に受信</summary>
        public const int WM_MAIN_P_FISHEYE_RECEIVE_CHANGE = WM_USER_LIVE_PARENT + 104;
        /// <summary>魚眼切り出しの基準位置保存リクエスト(再生時に使用)</summary>
        public const int WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST = WM_USER_LIVE_PARENT + 105;

        ///<summary>通常再生開始・停止状態の確認処理V１.１対応</summary>
        public const int WM_MAIN_P_PLAY_STATUS = WM_USER_LIVE_PARENT + 106;
        ///<summary>継続再生実施を判定する処理メッセージ</summary>
        public const int WM_MAIN_P_PLAY_CONTINUE = WM_USER_LIVE_CHILD + 107;
        ///<summary>継続再生CO時、再生調整フォームからの採用判定応答メッセージ</summary>
        public const int WM_MAIN_P_JUDGE_CONTINUE = WM_USER_LIVE_CHILD + 108;
        ///<summary>顔検出フレーム情報表示ボタン押下時</summary>
        public const int WM_MAIN_P_FACEFLAME_CHECK = WM_USER_LIVE_PARENT + 109;
        ///<summary>パンチルトコントローラ終了のお知らせ</summary>
        public const int WM_MAIN_P_ASR500_PANTILT_CLOSE = WM_USER_LIVE_PARENT + 110;
        ///<summary>EVモード検出情報表示ボタン押下時</summary>
        public const int WM_MAIN_P_EVMODE_CHECK = WM_USER_LIVE_PARENT + 111;
        ///<summary>ライフチェックメッセージ</summary>
        public const int WM_MAIN_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 114;

        /// <summary>エリアクリア</summary>
        public const int WM_MAIN_P_AREA_CLEAR = WM_USER_LIVE_PARENT + 115;


        /// <summary>ＭＷ全画面 クローズ</summary>
        public const int WM_FULL_P_CLOSE = WM_USER_LIVE_PARENT + 61;
        /// <summary>ＭＷ全画面 エリア選択</summary>
        public const int WM_FULL_P_SELECT_POS = WM_USER_LIVE_PARENT + 63;

        /// <summary>ＭＷ全画面 アラームリセット選択時</summary>
        public const int WM_FULL_P_DEL_AND_RESTART = WM_USER_LIVE_PARENT + 64;
        /// <summary>ＭＷ全画面 再起動ボタン押下時</summary>
        public const int WM_FULL_P_RESTART_NOGOOD = WM_USER_LIVE_PARENT + 65;
        /// <summary>ＭＷ全画面 強制停止ボタン押下時</summary>
        public const int WM_FULL_P_STOP_ALL_AREA = WM_USER_LIVE_PARENT + 67;
        /// <summary>ＭＷ全画面 強制再起動ボタン押下時</summary>
        public const int WM_FULL_P_RESTART_ALL_AREA = WM_USER_LIVE_PARENT + 68;
        /// <summary>ＭＷ全画面 再生時間取得時</summary>
        public const int WM_FULL_P_GET_PLAYTIME = WM_USER_LIVE_PARENT + 69;
        /// <summary>ＭＷ全画面 シーケンス自動送り状態変更</summary>
        public const int WM_FULL_P_SET_SEQ_MODE = WM_USER_LIVE_PARENT + 70;
        /// <summary>ＭＷ全画面 全音声停止指示</summary>
        public const int WM_FULL_P_AUDIO_STOP = WM_USER_LIVE_PARENT + 93;
        /// <summary>ＭＷ全画面 クリア表示の清掃</summary>
        public const int WM_FULL_P_CLEAR_ALARMFRAME = WM_USER_LIVE_PARENT + 98;
        /// <summary>ＭＷ全画面 シーケンス状態設定</summary>
        public const int WM_FULL_P_SET_SEQ_STATE = WM_USER_LIVE_PARENT + 99;
        ///<summary>ＭＷ全画面 ライフチェックメッセージ</summary>
        public const int WM_FULL_P_LIFE_CHECK = WM_USER_LIVE_PARENT + 112;

        /// <summary>ウィンドウメッセージ送信タイムアウト(ミリ秒)</summary>
        public const int SEND_MESSAGE_TIMEOUT_TICK = 120000;

        /// <summary>
        /// Starts as TELE1, while _groupAreaMode starts as ONE, so the two area-mode fields do not
        /// begin equal. Comparing them before either is assigned shows a difference.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaModeType oldAreaMode = ImageAreaUC.AreaModeType.TELE1;

        /// <summary>
        /// A System.Timers.Timer, unlike the System.Windows.Forms.Timer fields below. Unless its
        /// SynchronizingObject is set, Elapsed runs on a thread-pool thread, so any code it
        /// triggers must use Invoke or BeginInvoke before touching a control of this form.
        /// </summary>
        private System.Timers.Timer _releaseMemorytimer;


        /// <summary>Class初期化</summary>
        private SequenceListMenuItem _sequenceListMenuItem;
        /// <summary>監視状態</summary>
        private MonitaStateType _monitaStateType = MonitaStateType.Unknown;
        /// <summary>保存ディレクトリ(静止画 初期化用)</summary>
        private string _saveFileDialogSaveDirectory;
        ///<summary>システム設定情報データモデル</summary>
        private SystemSettingModel _systemSettingModel =
        new SystemSettingModel();
        /// <summary>画面へのカメラ最大表示数</summary>
        private int _liveMaxScreenNumber = 0;
        /// <summary>
        /// No initializer, so it starts false.
        /// </summary>
        private bool _firstAvmdFrame;
        /// <summary>
        /// Also starts false. It is held apart from _firstAvmdFrame, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private bool _firstAvmdTraceLine;
        /// <summary>FORM起動判定フラグ</summary>
        private bool _flgDownloadForm = false;
        /// <summary>
        /// Explicitly false. It is a separate value from any menu item's own Checked property, so
        /// the two only agree when both are set together.
        /// </summary>
        private bool _mnuControlPanelChecked = false;
        /// <summary>LiveMonitor FormID</summary>
        private int _LiveMonitorIdx;
        /// <summary>LiveMonitorIP FormID</summary>
        private int _LiveMonitorIPIdx;
        /// <summary>メイン画面フォーム名</summary>
        private string _mainFromName = "";
        /// <summary>MainのHD</summary>
        private int _hWnd = 0;

        /// <summary>
        /// A plain bool, separate from any timer's Enabled property. Setting it does not start or
        /// stop a timer by itself.
        /// </summary>
        private bool tmrSequenceEnabled = false;
        /// <summary>
        /// Starts false, so any test of it reports no camera until something assigns it.
        /// </summary>
        private bool cameraExists = false;
        /// <summary>
        /// Uses the same ImageAreaUC.AreaModeType enum as oldAreaMode, so values can be copied
        /// between the two fields directly.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaModeType _groupAreaMode = ImageAreaUC.AreaModeType.ONE;

        /// <summary>グループ一覧表示リスト</summary>
        private Collection<GroupListMenuItem> _GroupListItems = new Collection<GroupListMenuItem>();
        /// <summary>全画面モードタイプ</summary>
        private FullScreenModeType _fullScreenMode = FullScreenModeType.Unknown;
        /// <summary>フォーカスカメラ存在フラグ</summary>
        private bool m_forcusCameraExistFlg = false;
        private bool m_focusProc = false;
        private bool m_parentMessage = false;

        /// <summary>魚眼ＦＯＲＭ</summary>
        private FishEyeForm _fishEyeForm;
        /// <summary>魚眼ＰＡＤフォームの更新間隔</summary>
        private int _fishEyeFormUpdateInterval = 300;
        /// <summary>魚眼ＦＯＲＭのサイズ</summary>
        private int _fishEyeFormSize = 280;

        /// <summary>カメラ状態情報・前回値.外部入出力出力ステータス</summary>
        private OutStatus _prevOutStatus = OutStatus.UNKNOWN;
        /// <summary>カメラ状態情報前回値.カメラの状態</summary>
        private int _prevState = -1;
        /// <summary>カメラ状態情報前回値.システムスピード</summary>
        private int _prevSpeed = -1;
        /// <summary>保存先を切り替える</summary>
        private int _imageSaveType = 0;

        /// <summary>外部音声アイコンを常に表示するか</summary>
        private bool _exAudioIconAlwaysDispleayMode;

        /// <summary>ウィンドウメッセージタイムアウトエラー発生有無</summary>
        private bool _wndMsgTimeoutError;
      
        ///<summary>人物特定検索有効</summary>
        private bool _particularPersonServerFlag = false;

        /// <summary>
        /// No initializer, so it holds 0 until assigned. An unassigned field therefore looks the
        /// same as an assigned ID of 0.
        /// </summary>
        private int _selectCameraID;

        /// <summary>動体表示の時、１画面２分割</summary>
        private int _doubleWindowMode;

        #region コントロール
        /// <summary>
        /// Container for non-visual components. Disposing the container disposes every component
        /// that was added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The image area control. Its nested AreaModeType enum is the type of oldAreaMode and
        /// _groupAreaMode.
        /// </summary>
        private ImageAreaUC uiaImageArea;
        /// <summary>
        /// A ContextMenuStrip appears only when it is assigned to a control's ContextMenuStrip
        /// property or opened with Show.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuLiveMainPopUp;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupChangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSequenceChangToolStripMenuItem;
        /// <summary>
        /// One item covers both start and stop. A ToolStripMenuItem has no built-in toggle, so its
        /// Checked state flips on click only when CheckOnClick is set; otherwise code must set it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSequenceStartStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAllScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationCameraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuEndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAlarmModeCancelToolStripMenuItem;
        /// <summary>
        /// mnuAvmdInfo, mnuAvmdFrame, mnuAvmdFrame2 and mnuAvmdTraceLine are four separate items,
        /// and their Checked states do not depend on each other.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame;
        /// <summary>
        /// A second frame item and a separate instance from mnuAvmdFrame, so each needs its own
        /// handler wiring and state.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame2;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdTraceLine;
        private System.Windows.Forms.ToolStripMenuItem mnuAllScreenClearToolStripMenuItem;
        /// <summary>
        /// PictureBox. With no Image set, it draws only its background.
        /// </summary>
        private System.Windows.Forms.PictureBox picDummyScreen;
        /// <summary>
        /// A System.Windows.Forms.Timer, so Tick runs on the UI thread. Handlers may touch controls
        /// directly, but a long handler delays painting and input for the whole form.
        /// </summary>
        private System.Windows.Forms.Timer msgTimerstillPicture;
        /// <summary>
        /// Separate from mnuLiveMainPopUp and mnuPopUp. Each ContextMenuStrip is its own popup with
        /// its own Items collection.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnImageArea;
        private System.Windows.Forms.ToolStripMenuItem cmnStillPicturePreservation;
        private System.Windows.Forms.ToolStripMenuItem cmnPrint;
        /// <summary>
        /// Zoom entry whose numbered siblings, cmnElectronicZoom1, 2, 4 and 8, are declared further
        /// down.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom;
        private System.Windows.Forms.ToolStripMenuItem cmnDownload;
        private System.Windows.Forms.ToolStripMenuItem cmnClear;
        private System.Windows.Forms.ToolStripMenuItem cmnLockOn;
        /// <summary>
        /// Volume menu, with up, normal and down as three independent items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmnVolume;
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeUp;
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeNormal;
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeDown;
        private System.Windows.Forms.ContextMenuStrip cmnEquipment;
        private System.Windows.Forms.ToolStripMenuItem cmnEquipmentStartBrowser;
        /// <summary>
        /// A ToolStripSeparator raises no Click event and only divides neighbouring items visually.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator cmnEquipmentSeparator;
        private System.Windows.Forms.ToolStripMenuItem cmnEquipmentResetIcon;
        private System.Windows.Forms.ContextMenuStrip cmnSearchResult;
        private System.Windows.Forms.ToolStripMenuItem cmnSearchResultGroupPlay;
        private System.Windows.Forms.ToolStripMenuItem cmnSearchResultDownload;
        /// <summary>
        /// A third ContextMenuStrip, independent of mnuLiveMainPopUp and cmnImageArea.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuPopUp;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExitToolStripMenuItem;
        /// <summary>
        /// Sibling zoom items with suffixes 1, 2, 4 and 8, each doubling the last.
        /// ToolStripMenuItem has no radio grouping, so checking one leaves the others' Checked
        /// state unchanged unless code clears them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom1;
        private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom2;
        private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom4;
        private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom8;
        private UIPermissionController uiPermissionController1;
        /// <summary>
        /// Also a Forms timer, so its Tick runs on the UI thread and nothing fires until Enabled is
        /// set or Start is called.
        /// </summary>
        private System.Windows.Forms.Timer msgTimerPrint;
        /// <summary>
        /// Same UI-thread timer type. Setting its Interval below 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.Timer tmrImageUpdate;
        private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDisplay;
        /// <summary>
        /// cmnFishEyeDecodeFishEye, cmnFishEyeDecode1PTZ and cmnFishEyeDecode4PTZ are separate
        /// items, so only code can make one choice exclusive of the others.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecode;
        private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecodeFishEye;
        private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecode1PTZ;
        private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecode4PTZ;
        /// <summary>
        /// Another Forms timer. Each timer keeps its own Interval and Enabled state, so starting
        /// one does not affect the others.
        /// </summary>
        private System.Windows.Forms.Timer msgTimerstillErrorMessage;
        private System.Windows.Forms.ToolStripMenuItem cmnFaceImageSelect;
        private System.Windows.Forms.ToolStripMenuItem mnuFaceFrame;
        private System.Windows.Forms.ToolStripMenuItem mnuEvMode;
        private System.Windows.Forms.ToolStripMenuItem cmnParticularPersonQuickSearch;
        /// <summary>
        /// Filter1 and Filter2 items exist for both particular-person search and face search, four
        /// independent items in total.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmnParticularPersonSetFilter1;
        private System.Windows.Forms.ToolStripMenuItem cmnParticularPersonSetFilter2;
        private System.Windows.Forms.ToolStripMenuItem cmnFaceSearchSetFilter1;
        private System.Windows.Forms.ToolStripMenuItem cmnFaceSearchSetFilter2;
        /// <summary>
        /// The two separators take no input. They only split the item groups of the menu they are
        /// placed in.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator cmnImageAreaSep1;
        private System.Windows.Forms.ToolStripSeparator cmnImageAreaSep2;
        private System.Windows.Forms.ToolStripMenuItem cmnCroppingRectDisplayMode;
        private System.Windows.Forms.ToolStripMenuItem cmnPcMorRectEdit;
        #endregion//コントロール
        
        #region//WIN32API
        //*************************************
        // Win32API

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenFileMapping(uint dwDesiredAccess, uint bInheritHandle, string lpName);

        /// <summary>
        /// Maps a view of the handle returned by OpenFileMapping, and the access asked for here,
        /// such as FILE_MAP_WRITE, must be covered by the access that handle was opened with. The
        /// 64-bit offset is split into high and low halves (offset 0x100000000 passes high 1, low
        /// 0) and must be a multiple of the system allocation granularity. A byte count of 0 maps
        /// from the offset to the end. On failure it returns IntPtr.Zero, and the reason can be
        /// read with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess,
           uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

        /// <summary>
        /// Takes exactly the base address MapViewOfFile returned, not an address inside the view,
        /// and any pointer into the view is invalid after it returns. It is imported without
        /// SetLastError, so Marshal.GetLastWin32Error does not reliably explain a false result.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        /// <summary>
        /// Closes a mapping handle. A view already mapped stays usable until UnmapViewOfFile, and
        /// the mapping object lives on until its views and handles are all gone. Like
        /// UnmapViewOfFile, it is imported without SetLastError.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Returns the number of GDI objects (uiFlags 0) or USER objects (uiFlags 1) held by the
        /// process whose handle is passed, or 0 on failure. It needs a process handle, not a window
        /// handle.
        /// </summary>
        [DllImport("User32")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);


        /// <summary>
        /// Either argument may be null to match any class or any title. Only top-level windows are
        /// searched, and 0 is returned when none matches. CharSet.Auto binds to FindWindowW on
        /// Unicode Windows.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int FindWindow(String lpClassName, String lpWindowName);

        /// <summary>
        /// Blocks until the target window's procedure returns, with no time limit, so if that
        /// window's thread is hung this thread hangs too; SendMessageTimeout avoids that. For a
        /// window on the calling thread, the procedure is called directly. The meaning of the
        /// return value depends on the message.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern Int32 SendMessage(
                    IntPtr hWnd,
                    Int32 Msg,
                    Int32 wParam,
                    IntPtr lParam);

        /// <summary>
        /// Returns nonzero on success and 0 on failure or timeout. uTimeout is in milliseconds, so
        /// SEND_MESSAGE_TIMEOUT_TICK (120000) allows up to 120 seconds, and fuFlags takes the SMTO_
        /// bits above ORed together. lpdwResult points to a buffer that receives the window
        /// procedure's result; passing IntPtr.Zero discards it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern Int32 SendMessageTimeout(
                    IntPtr hWnd,
                    Int32 Msg,
                    Int32 wParam,
                    IntPtr lParam,
                    Int32 fuFlags,
                    Int32 uTimeout,
                    IntPtr lpdwResult);

        /// <summary>
        /// Queues the message and returns at once, nonzero if the message was queued. The receiver
        /// handles it later, so any memory lParam points to must stay valid until then. Messages
        /// whose data the system copies for the receiver, such as WM_COPYDATA, have to be sent
        /// rather than posted.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern Int32 PostMessage(
                    IntPtr hWnd,
                    Int32 Msg,
                    Int32 wParam,
                    IntPtr lParam);

        // 画面を常に手前に出す
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
                                       int x, int y, int cx, int cy, uint flags);

        // フォーカスを画面に出す
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion //WIN32API
    }
}
