/*
 * Gives the full-screen views nested enums and constant classes that re-expose message IDs,
 * playback wParams, database equipment types, licence options, device keys and wait values under
 * the names those views read. Most members copy a FullScreenFormBase constant or a library enum
 * value, so changing the source changes the alias with it. A few members are literal numbers fixed
 * here instead. Nothing here holds state or runs code; the types only name compile-time values.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Names only the full-screen views read, for values the files beside them give under other
    /// names (the view's own messages, the database's types, the main window's sound and
    /// layout values).
    /// </summary>
    public abstract partial class FullScreenFormBase
    {
        /// <summary>
        /// ライブIPへのメッセージ（このビューの WMP_/WM_ の値）
        /// </summary>
        protected enum MainCommandId
        {
            /// <summary>
            /// Each member takes its number from the base-class constant it names, so the values
            /// sent to the live view stay tied to those constants and are never written twice.
            /// </summary>
            WMP_MAIN_P_CAM_PRESET_SAVE = FullScreenFormBase.WMP_MAIN_P_CAM_PRESET_SAVE,
            WMP_MAIN_P_CAM_AUX_OPEN = FullScreenFormBase.WMP_MAIN_P_CAM_AUX_OPEN,
            WMP_MAIN_P_CAM_AUX_CLOSE = FullScreenFormBase.WMP_MAIN_P_CAM_AUX_CLOSE,
            WMP_MAIN_P_WIPER_ON = FullScreenFormBase.WMP_MAIN_P_WIPER_ON,
            WMP_MAIN_P_WIPER_OFF = FullScreenFormBase.WMP_MAIN_P_WIPER_OFF,
            /// <summary>輝度アップ</summary>
            WMP_MAIN_MENU_IMAGE_UP = FullScreenFormBase.WMP_MAIN_P_CAM_LUMI_UP,
            /// <summary>
            /// The luminance up member is named MENU_IMAGE_UP although its source is P_CAM_LUMI_UP,
            /// so a search by either name finds only half of the set.
            /// </summary>
            WMP_MAIN_P_CAM_LUMI_DOWN = FullScreenFormBase.WMP_MAIN_P_CAM_LUMI_DOWN,
            WMP_MAIN_P_CAM_LUMI_END = FullScreenFormBase.WMP_MAIN_P_CAM_LUMI_END,
            /// <summary>
            /// The enum names end in _START or _STOP, while the source constants end in NEAR, FAR,
            /// END and AUTO. Look up the value by its right-hand side.
            /// </summary>
            WMP_MAIN_P_CAM_FOCUS_NEAR_START = FullScreenFormBase.WMP_MAIN_P_CAM_FOCUS_NEAR,
            WMP_MAIN_P_CAM_FOCUS_FAR_START = FullScreenFormBase.WMP_MAIN_P_CAM_FOCUS_FAR,
            WMP_MAIN_P_CAM_FOCUS_STOP = FullScreenFormBase.WMP_MAIN_P_CAM_FOCUS_END,
            WMP_MAIN_P_CAM_FOCUS_AUTO_START = FullScreenFormBase.WMP_MAIN_P_CAM_FOCUS_AUTO,
            WMP_MAIN_P_CAM_AUTO_TRACK = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_TRACK,
            WMP_MAIN_P_CAM_AUTO_START = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_START,
            /// <summary>
            /// PRESET_SEQUENCE takes the value of AUTO_PRESET_SEQ, so it belongs with the other
            /// AUTO_ commands around it.
            /// </summary>
            WMP_MAIN_P_CAM_PRESET_SEQUENCE = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_PRESET_SEQ,
            WMP_MAIN_P_CAM_AUTO_SORT = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_SORT,
            WMP_MAIN_P_CAM_AUTO_PATROL = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_PATROL,
            WMP_MAIN_P_CAM_AUTO_PATROL2 = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_PATROL2,
            WMP_MAIN_P_CAM_AUTO_PATROL3 = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_PATROL3,
            WMP_MAIN_P_CAM_AUTO_PATROL4 = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_PATROL4,
            WMP_MAIN_P_CAM_AUTO_END = FullScreenFormBase.WMP_MAIN_P_CAM_AUTO_END,
            /// <summary>画面構成（全エリアの画像情報）</summary>
            WMP_MAIN_P_NORMAL_START_IMAGE = FullScreenFormBase.WMP_IMAGE_INFO_SET,
            WMP_MAIN_P_EDGE_RECORDING_CONTROL = FullScreenFormBase.WMP_MAIN_P_EDGE_RECORDING_CONTROL,
            WM_MAIN_P_AREA_IMAGEOFF = FullScreenFormBase.WM_MAIN_P_AREA_IMAGEOFF,
            WM_MAIN_P_AREA_IMAGEON = FullScreenFormBase.WM_MAIN_P_AREA_IMAGEON,
            WM_FULL_P_STOP_ALL_AREA = FullScreenFormBase.WM_FULL_P_STOP_ALL_AREA,
            WM_MAIN_P_HDD_COMMAND = FullScreenFormBase.WM_MAIN_P_HDD_COMMAND,
            WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST = FullScreenFormBase.WM_MAIN_P_FISHEYE_DELETE_PLAYCROPLIST,
        }

        /// <summary>
        /// 再生操作（WM_MAIN_P_HDD_COMMAND の wParam）
        /// </summary>
        protected enum CommandID
        {
            /// <summary>
            /// CommandStop and ExtractionCommand.StopAll both equal WMP_MAIN_P_HDD_STOP_PLAY, so
            /// they are the same wParam and a switch cannot tell them apart.
            /// </summary>
            CommandPlay = WMP_MAIN_P_HDD_START_PLAY,
            CommandPause = WMP_MAIN_P_HDD_PAUSE,
            CommandStop = WMP_MAIN_P_HDD_STOP_PLAY,
        }

        /// <summary>
        /// 音声取り出し・再生の停止（WM_MAIN_P_HDD_COMMAND の wParam: 全エリアの再生停止）
        /// </summary>
        protected enum ExtractionCommand
        {
            StopAll = WMP_MAIN_P_HDD_STOP_PLAY,
        }

        /// <summary>
        /// 権限のコマンド名
        /// </summary>
        protected static class CommandType
        {
            /// <summary>
            /// AlarmEventHandler passes the base constant COMMAND_TYPE_CAMERAINFO to QueryCommand
            /// directly, so the two spellings must stay equal.
            /// </summary>
            public const string CAMERAINFO = COMMAND_TYPE_CAMERAINFO;
        }

        /// <summary>
        /// 画像エリアの機器種別（ImageInfo.equipmentType: データベースの機器種別）: レコーダーに
        /// つないだカメラ（ネットワークレコーダーで録画）と自立型カメラ（IP カメラ、SD カードに録画）
        /// </summary>
        protected static class EquipmentType
        {
            /// <summary>
            /// Camera and NetworkRecording both hold DBEquipmentType.Recorder, and IPCamera and
            /// EdgeRecording both hold DBEquipmentType.Camera. So the view's Camera is the
            /// recorder-attached kind, not the database Camera type.
            /// </summary>
            public const int Camera = (int)DBEquipmentType.Recorder;
            public const int NetworkRecording = Camera;
            public const int IPCamera = (int)DBEquipmentType.Camera;
            public const int EdgeRecording = IPCamera;
        }

        /// <summary>
        /// グループのカメラの種別（GetEquipmentType）: レコーダーにつないだカメラ（旋回台で操作）
        /// </summary>
        protected enum CameraType
        {
            /// <summary>
            /// This equals EquipmentType.Camera, which is the database Recorder value, so a PTZ
            /// check matches recorder-attached cameras.
            /// </summary>
            PTZCamera = EquipmentType.Camera,
        }

        /// <summary>
        /// カメラの旋回台の種別（CameraModel.PanTiltType）: 25 は旋回台（PT）でワイパーを操作できる
        /// </summary>
        protected enum CameraPanTiltType
        {
            TILT_MOVE_TYPE = 25,
        }

        /// <summary>
        /// 補助出力（AUX）の番号
        /// </summary>
        protected enum CameraAuxPositionType
        {
            /// <summary>
            /// AUX numbers start at 1, while wiper positions below start at 0. An AUX value is
            /// never the same number as its matching wiper position.
            /// </summary>
            Aux1 = 1,
            Aux2 = 2,
            Aux3 = 3,
            Aux4 = 4,
        }

        /// <summary>
        /// ワイパーの位置（メイン画面のワイパー選択 0-3）
        /// </summary>
        protected static class EquipmentsConsts
        {
            /// <summary>
            /// The enum is nested in a static class, so code names it as
            /// EquipmentsConsts.WiperPositionType.
            /// </summary>
            public enum WiperPositionType
            {
                Wiper1 = 0,
                Wiper2 = 1,
                Wiper3 = 2,
                Wiper4 = 3,
            }
        }

        /// <summary>
        /// 鳴らす音（SoundBuzzer の種別）: 0 アラーム、1 障害
        /// </summary>
        protected enum SoundKind
        {
            /// <summary>
            /// The alarm and fault handlers call SoundBuzzer with the plain numbers 0 and 1, not
            /// with these members, so renumbering here would not change them.
            /// </summary>
            Alarm = 0,
            Failure = 1,
        }

        /// <summary>
        /// 音の出し方（システム設定の AlarmSoundOutStatus / TroubleSoundOutStatus）: 0 なし、
        /// 1 一度、2 繰り返し
        /// </summary>
        protected enum BuzzerSoundKind
        {
            Off = 0,
            SingleSound = 1,
            LoopPlayback = 2,
        }

        /// <summary>
        /// オプション機能（ライセンス）
        /// </summary>
        protected static class CommonOptionFunction
        {
            /// <summary>
            /// A const of an enum type is allowed because enum members are compile-time constants.
            /// </summary>
            public const LicenceKeyManage.OptionFunction FunctionVisibilityEnhance = LicenceKeyManage.OptionFunction.VisibilityEnhancement;
            public const LicenceKeyManage.OptionFunction FunctionPcMor = LicenceKeyManage.OptionFunction.PcMor;
        }

        /// <summary>
        /// データベースの戻り値: AsDB のクラスは成功で 0 を返す
        /// </summary>
        protected static class DbSysError
        {
            /// <summary>
            /// DB_NORMAL as an int and Constant.returnKey.RET_SUCCESS as an enum both stand for 0.
            /// Comparing an int result with the enum needs a cast.
            /// </summary>
            public const int DB_NORMAL = 0;
        }

        /// <summary>
        /// 画面数の定数
        /// </summary>
        protected static class MainAPConstManager
        {
            /// <summary>
            /// AreaModeToScreenCnt uses the same base constant as the cell count of SixtyFourMode,
            /// so this value is also a cell count.
            /// </summary>
            public const int SIXTY_FOUR_SCREEN = FullScreenFormBase.SIXTY_FOUR_SCREEN;
        }

        /// <summary>
        /// ミューテックスの待ち時間: 無限
        /// </summary>
        protected static class ThreadSync
        {
            /// <summary>
            /// -1 is the .NET infinite timeout, so a wait given this value blocks until it gets the
            /// mutex.
            /// </summary>
            public const int INFINITE = -1;
        }

        /// <summary>
        /// CU-950 とデータベースの値
        /// </summary>
        protected static class Constant
        {
            /// <summary>AsDB の戻り値</summary>
            public enum returnKey
            {
                RET_SUCCESS = 0,
            }

            /// <summary>ログオンユーザーのカメラ部門（EnableCameras のキー）: ライブはカメラIDで調べる</summary>
            public enum PartitionID
            {
                /// <summary>
                /// The value is the camera partition type taken as an int, so it can key
                /// EnableCameras without a cast at each use.
                /// </summary>
                Live = (int)Lorvolin.Bus.Asx.FW.Account.PermissionController.CameraPartition.PartitionType.Camera,
            }

            /// <summary>機器なし</summary>
            public enum SpecialEquipmentID
            {
                NONE = 0,
            }

            /// <summary>CU-950 のキー</summary>
            public static class Cu950ButtonDefinition
            {
                /// <summary>カメラ送り（+）</summary>
                public const Cu950Function CAMERA_UP = Cu950Function.CamUp;
            }
        }
    }
}

namespace Lorvolin.Bus.Asx.Gui.MainAP.StringResources
{
    /// <summary>
    /// ラインナップ: the full-screen view compares the lineup with ASM200 where FullScreenForm
    /// compares it with 190 (a lineup no licence of this edition gives: never set)
    /// </summary>
    internal static class LineUp
    {
        public const int ASM200 = 190;
    }
}
