/*
 * Gives names to the numeric item IDs that the model puts on page data rows, and to the
 * notification IDs that pages send to the controller. Most notification values are taken straight
 * from PropEditorNV_EventID, so the two stay in step. The item values are fixed numbers that must
 * match what the model assigns, and several groups reuse the same numbers under different names.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定ページの項目ID（PageDataDS の ItemID）。値はモデル PropEditorNVMainModel が
    /// GetPageData_* で各行に付ける番号。
    /// </summary>
    public static class DefPropItemIDNV
    {
        /// <summary>録画設定（一覧）の項目（GetPageData_PageRecordingSettingListView の 79～88）</summary>
        public enum PropItemsOrg
        {
            /// <summary>
            /// Consecutive IDs 79 to 88 in page order. Every value is given explicitly, so
            /// inserting a name renumbers nothing.
            /// </summary>
            RecordingSetting_Title = 79,
            RecordingSetting_CameraTag = 80,
            RecordingSetting_CameraList = 81,
            RecordingSetting_TypeTag = 82,
            RecordingSetting_OshinigeTag = 83,
            RecordingSetting_ZoneTag = 84,
            RecordingSetting_PreRecTag = 85,
            RecordingSetting_AfterRecTag = 86,
            RecordingSetting_RemainDaysTag = 87,
            RecordingSetting_EditButton = 88,
        }
    }

    /// <summary>
    /// ページからコントローラへの通知ID（PropEditorNV_EventID の値）
    /// </summary>
    public static class DefControlIDNV
    {
        /// <summary>
        /// Nested static class, so the constant is read as
        /// DefControlIDNV.EventControlIDOrg.BackButton.
        /// </summary>
        public static class EventControlIDOrg
        {
            /// <summary>録画設定（一覧）の編集ボタン：録画設定の編集画面を開く</summary>
            public const int BackButton = (int)PropEditorNV_EventID.PageRecordingSettingListView_OpenEdit;
        }
    }

    /// <summary>カメラ登録（一覧）の項目（GetPageData_PageCameraRegistListView の ItemID）</summary>
    public enum KSettingItem
    {
        /// <summary>
        /// Numbers 43–45, 51 and 52 have no name here. 42 and 46–50 recur in PageCameraRegistModel
        /// under other names for the edit page.
        /// </summary>
        CAMERA_REGIST_GROUP = 41,
        COLUMN_NO = 42,
        CAMERA_IP_ADDRESS = 46,
        CAMERA_REC_ENCODE_MODE = 47,
        CAMERA_USER_NAME = 48,
        CAMERA_PASSWORD = 49,
        CAMERA_PORT_NO = 50,
        CAMERA_LIST_EDIT_BUTTON = 53,
    }

    /// <summary>カメラ登録（一覧）からの通知ID</summary>
    public static class SettingItemID
    {
        /// <summary>編集ボタン：カメラ登録の編集画面を開く</summary>
        public const int BTN_DETAIL_EVENT = (int)PropEditorNV_EventID.PageCameraRegistListView_OpenEdit;
    }

    /// <summary>カメラ登録（編集）の項目（GetPageData_PageCameraRegistView の ItemID）</summary>
    public enum PageCameraRegistModel
    {
        /// <summary>
        /// Values run 42 to 52 without gaps. The same number can name a different item than in
        /// KSettingItem; for example, 42 is the model header here and the column number there.
        /// </summary>
        PID_CamModelHeader = 42,
        PID_CamModelAllSetting = 43,
        PID_CamModelCombo_ch = 44,
        PID_CamModelRestrictCombo_ch = 45,
        PID_AddressSetting = 46,
        PID_CompressSetting = 47,
        PID_UsernameSetting = 48,
        PID_PasswordSetting = 49,
        PID_PortSetting = 50,
        PID_SaveButton = 51,
        PID_CancelButton = 52,
    }

    /// <summary>カメラ登録（編集）からの通知ID（PropEditorNV_EventID の値）</summary>
    public enum PageCameraRegistEvent
    {
        /// <summary>
        /// Every member takes its value from PropEditorNV_EventID, so a cast to int gives the ID a
        /// page sends. The controller's EventType reuses several of the same IDs.
        /// </summary>
        PageCameraModel = PropEditorNV_EventID.PageCameraRegistView_ModelChange,
        CameraRegistSave = PropEditorNV_EventID.PageCameraRegistView_SaveClose,
        CameraRegistCancel = PropEditorNV_EventID.PageCameraRegistView_CancelClose,
        PageCameraAddress = PropEditorNV_EventID.PageCameraRegistView_CheckAddress,
        Pagecameraauthority = PropEditorNV_EventID.PageCameraRegistView_CheckUserName,
        PageCameraPass = PropEditorNV_EventID.PageCameraRegistView_CheckPassword,
        PageCameraPort = PropEditorNV_EventID.PageCameraRegistView_CheckPortNo,
        /// <summary>一括欄のポート番号（空欄はメッセージなしで受け付けない）</summary>
        PageCameraPortAll = PropEditorNV_EventID.PageCameraRegistView_CheckChangePortNo,
    }

    /// <summary>カメラサイトアラームの項目（GetPageData_PageEventSiteAlmView の ItemID）</summary>
    public enum EventSiteAlmID
    {
        /// <summary>
        /// Site alarm items run from 138 to 145 without gaps.
        /// </summary>
        Site = 138,
        AlmMode = 139,
        LogWrite = 140,
        SetLine = 141,
        Cam = 142,
        Rec = 143,
        Preset = 144,
        Out = 145,
    }

    /// <summary>顔照合アラーム（NV250）の項目（GetPageData_PageEventFaceAlmView の ItemID）</summary>
    public enum FaceAlmItems
    {
        /// <summary>
        /// These values overlap DataInfo: 154 is Preview here and ALM_FACE_USE there, and 160 has
        /// no name in this enum.
        /// </summary>
        Preview = 154,
        TitleAlm = 155,
        AlmMode = 156,
        LogWrite = 157,
        TitleSetup = 158,
        TitleCam = 159,
        TitleNoAlm = 161,
    }

    /// <summary>顔照合アラームの項目（GetPageData_PageEventFaceAlmView の ItemID）</summary>
    public static class DataInfo
    {
        /// <summary>
        /// Plain int constants, so they compare against ItemID without a cast, unlike the enums
        /// above.
        /// </summary>
        public const int ALM_FACE_USE = 154;
        public const int ALM_FACE_TITLE = 155;
        public const int ALM_FACEALM_MODE = 156;
        public const int ALM_FACEALM_FACEALMLOG = 157;
        public const int ALM_FACE_SETUP_TITLE = 158;
        public const int ALM_FACEALM_CAMERA = 159;
        public const int ALM_FACEALM_INPUT = 160;
        public const int ALM_FACEALM_OUTPUT = 161;
        public const int ALM_FACEALM_MODEUSE = 162;
    }

    /// <summary>顔照合アラーム（NV250）からの通知ID</summary>
    public enum EventID
    {
        /// <summary>アラームモードを設定できるかの確認（コントローラの EVENTSETUP_MODE）</summary>
        SetAuthCLT = PropEditorNV_EventID.PageEventFaceAlmView_CheckAlarmMode,
    }

    /// <summary>カメラ登録の値</summary>
    public static class Def_Camera
    {
        /// <summary>機種コンボの値（0：未登録）</summary>
        public enum Index
        {
            NoUse = 0,
        }

        /// <summary>圧縮方式コンボの値（MakeCompressComboData：2 = H.264）</summary>
        public enum Compress
        {
            VBR = 2,
        }
    }
}
