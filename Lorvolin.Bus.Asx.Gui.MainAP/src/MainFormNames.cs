// Names the main windows (MainForm, MainForm_4K) read and that stand nowhere else: the values are
// the ones the forms' own code uses for the same things (panel row numbers, the permission
// command and category names, the database's return code and partition keys, the pop-up kinds
// their ShowPopUpAlarmMessage documents). The classes are partial so that the other main window
// adds the members only it reads beside these.
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メイン画面の定義: the side panels by their layout row (MainForm EQUIPMENT_PANEL_ROWNO ...) and
    /// the recorder command message (the value of MainForm.WM_MAIN_P_HDD_COMMAND).
    /// </summary>
    public static partial class MainDefine
    {
        public const int WM_MAIN_P_HDD_COMMAND = 2099;

        public enum PANELNUM
        {
            EQUIPMENT = 0,
            GROUP = 1,
            SEQUENCE = 2,
            EASINESSPLAYBACK = 3,
            SEARCH = 4,
            DOWNLOAD = 5,
            ALARM = 6,
            TROUBLE = 7,
            NWTROUBLE = 8,
        }
    }

    /// <summary>
    /// コマンド名・コマンド操作種別 (the names MainForm's own COMMAND_TYPE_/CATEGORY_TYPE_ constants hold).
    /// </summary>
    public static partial class Define
    {
        public const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        public const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        public const string CATEGORY_TYPE_DEFAULT = "default";
        public const string CATEGORY_TYPE_PLAY = "play";
        public const string CATEGORY_TYPE_DOWNLOAD = "download";
        public const string CATEGORY_TYPE_ALARMLOG = "alarmLog";
        public const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";
        public const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";
    }

    /// <summary>
    /// 分割数 (screen counts of a camera group; the three-screen layouts 3A/3B count as three).
    /// </summary>
    public static class GUIMainConstants
    {
        public const int SCREEN_COUNT_ONE = 1;
        public const int SCREEN_COUNT_THREE = 3;
        public const int SCREEN_COUNT_FOUR = 4;
        public const int SCREEN_COUNT_SEVEN = 7;
        public const int SCREEN_COUNT_NINE = 9;
        public const int SCREEN_COUNT_THIRTEEN = 13;
        public const int SCREEN_COUNT_SIXTEEN = 16;
        public const int SCREEN_COUNT_TWENTYFIVE = 25;
        public const int SCREEN_COUNT_THIRTYSIX = 36;
        public const int SCREEN_COUNT_FORTYNINE = 49;
        public const int SCREEN_COUNT_SIXTYFOUR = 64;
    }

    /// <summary>
    /// データベース処理の戻り値と、カメラ権限（CameraPartition.EnableCameras）のキー: 0 機器、1 カメラ.
    /// </summary>
    public static partial class DBConstant
    {
        public const int EQUIPMENT_LIST_KEY = 0;
        public const int CAMERA_LIST_KEY = 1;

        public enum DBReturnCode
        {
            Success = 0,
        }
    }

    /// <summary>
    /// カメラ権限の種別（CameraPartition.EnableCameras のキー）.
    /// </summary>
    public static partial class Partition
    {
        public const int DEVICE_TYPE_EQUIPMENT = DBConstant.EQUIPMENT_LIST_KEY;
        public const int DEVICE_TYPE_CAMERA = DBConstant.CAMERA_LIST_KEY;
    }

    /// <summary>
    /// ロジック処理の戻り値（0 正常）.
    /// </summary>
    public static partial class ErrorManager
    {
        public enum ErrorCode
        {
            NO_ERROR = 0,
        }

        public enum ErrorCodeLogic
        {
            OK = ErrorCode.NO_ERROR,
        }
    }

    /// <summary>
    /// ポップアップメッセージの種別（ShowPopUpAlarmMessage の alarmType: 0 アラーム、1 システム障害、
    /// 2 カメラエラー、3 ライセンス登録）.
    /// </summary>
    public static partial class DiscardableAlarmManager
    {
        public enum AlarmType
        {
            ALARM_MESSAGE = 0,
            SYSTEM_ERROR_MESSAGE = 1,
            CAMERA_ERROR_MESSAGE = 2,
            LICENCE_REGIST_MESSAGE = 3,
        }
    }

    /// <summary>
    /// ポップアップメッセージフォームの種別（AlarmMessageForm.AlarmType, the same numbers).
    /// </summary>
    public enum MainFormPopupMessageType
    {
        Alarm = DiscardableAlarmManager.AlarmType.ALARM_MESSAGE,
        Trouble = DiscardableAlarmManager.AlarmType.SYSTEM_ERROR_MESSAGE,
        Network = DiscardableAlarmManager.AlarmType.CAMERA_ERROR_MESSAGE,
        LicenceRegist = DiscardableAlarmManager.AlarmType.LICENCE_REGIST_MESSAGE,
    }

    /// <summary>
    /// カメラ操作パネルのページ（MainForm.cameraControlPanelPage）: 2 はマイク設定、3 は再生側のマイク設定.
    /// </summary>
    public static partial class PANameDefine
    {
        public enum PageType
        {
            OnlyIvs = 2,
            PaCombination = 3,
        }
    }

    /// <summary>
    /// 左パネルのボタン（開いている一覧の行番号 _lastTimePanelOpenRowNo）.
    /// </summary>
    public static partial class MainMenuItemManager
    {
        public enum ButtonType
        {
            Alarm = MainDefine.PANELNUM.ALARM,
            HardwareTrouble = MainDefine.PANELNUM.TROUBLE,
            Trouble = MainDefine.PANELNUM.NWTROUBLE,
        }
    }

    /// <summary>
    /// 画像エリアの機器種別（ImageInfo.equipmentType, the database's type: 0 レコーダー）.
    /// </summary>
    public static partial class EquipmentCreator
    {
        public static class EquipmentType
        {
            public const int NWHDDRec = 0;
        }
    }

    /// <summary>
    /// The live viewers a drop position comes from (ReturnInfo.LiveIP): the first (primary) viewer
    /// and the three more the 25- to 64-area layouts start (MainForm reads it alone).
    /// </summary>
    public enum DMPAIIndex
    {
        PRIMARY = 0,
        SECONDARY1 = 1,
        SECONDARY2 = 2,
        SECONDARY3 = 3,
    }
}

namespace Lorvolin.Bus.Asx.Logic
{
    /// <summary>
    /// 再生状態（WM_MAIN_C_STATE_CHANGE: wParam the state, lParam the speed): MainForm takes a state or
    /// speed above 1 as a special play (enhancement off), 0 as stopped / no speed.
    /// </summary>
    public static class PlayControllerLogic
    {
        public static class ConstValue
        {
            public enum State
            {
                PlayStop = 0,
                PlayRecStop = 1,
            }

            public enum Speed
            {
                Non = 0,
                NormalSpeed = 1,
            }
        }
    }
}
