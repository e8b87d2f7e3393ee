using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The large-display main window's (MainForm_4K) names of the live viewers' results
    /// (ReturnEventManager → ReturnInfo): the kinds are ReturnInfo.TypeDef's, under the names that
    /// window reads; the PC-MOR errors are the values the viewers send with the areas to clear.
    /// </summary>
    public static class LogicMain
    {
        /// <summary>結果の種別（ReturnInfo.Type）</summary>
        public enum ReturnType
        {
            VisibilityEnhancement = (int)ReturnInfo.TypeDef.VisibilityEnhancement,
            Mask = (int)ReturnInfo.TypeDef.Mask,
            ExtractionAudio = (int)ReturnInfo.TypeDef.ExtractionAudio,
            VoiceClear = (int)ReturnInfo.TypeDef.VoiceClear,
            ErrTouchPanel = (int)ReturnInfo.TypeDef.ErrTouchPanel,
            NoiseReduction = (int)ReturnInfo.TypeDef.NoiseReduction,
            UpdateMicVolume = (int)ReturnInfo.TypeDef.MicVolume,
            Cropping = (int)ReturnInfo.TypeDef.Cropping,
            CroppingFrame = (int)ReturnInfo.TypeDef.CroppingRect,
            PCMOR = (int)ReturnInfo.TypeDef.ChangePCMOR,
            /// <summary>PC-MOR の魚眼モード (ReturnValue)</summary>
            PCMOR_Fisheye = (int)ReturnInfo.TypeDef.FishEye,
            /// <summary>PC-MOR のエラーで消すエリア (AreaNo) とエラーの種類 (ReturnValue: MorErrorType)</summary>
            PCMOR_Error = (int)ReturnInfo.TypeDef.SpecificAreaClear,
            DragDrop = (int)ReturnInfo.TypeDef.CameraDragDrop,
            SwapDrop = (int)ReturnInfo.TypeDef.AreaSwap,
            DoubleClick = (int)ReturnInfo.TypeDef.DoubleClick,
            ChangeCroppingType = (int)ReturnInfo.TypeDef.ChangeCroppingType,
        }

        /// <summary>PC-MOR のエラー（PCMOR_Error の ReturnValue; MainForm reads the same 0, 1, 2）</summary>
        public enum MorErrorType
        {
            /// <summary>PC-MOR が設定されていない</summary>
            NotSetMor = 0,
            /// <summary>画像の形式が PC-MOR にできない</summary>
            ErrImageType = 1,
            /// <summary>解像度（1 エリア表示なら 1 台だけの解像度）を超えた</summary>
            Res1Cnt1 = 2,
        }
    }

    /// <summary>
    /// The large-display main window's names of values its tree and area code compares with: the
    /// database's return code and equipment types (the unit is the recorder, the tower the decoder
    /// whose click opens the decoder window), the camera partition's camera kind, no node selected
    /// (id 0) and the areas' default get target (0, as every area MainForm fills).
    /// </summary>
    public static class GlobalConstant
    {
        public const int AsDB_API_SUCCESS = (int)DBConstant.DBReturnCode.Success;
        public const int EQUIPMENT_SELECTED_NONE = 0;
        public const int CAMERA_SELECTED_NONE = 0;
        public const int EQUIPMENT_TYPE_UNIT = (int)DBEquipmentType.Recorder;
        public const int EQUIPMENT_TYPE_TOWER = (int)DBEquipmentType.Decoder;
        public const int CAMERAPARTITION_KIND_CAMERA = (int)PermissionController.CameraPartition.PartitionType.Camera;
        public const int GETTARGET_REALTIME = (int)EquipmentCatalogSetting.GetTarget.Recorder;
    }

    /// <summary>
    /// 機器の種別と取得先: the recorder (the face window plays only a recorder's video) and the get
    /// target the face window's play sets (GlobalConstant.GETTARGET_REALTIME's 0, as MainForm's).
    /// </summary>
    public static class EquipmentDefine
    {
        public static class EquipmentType
        {
            public const int Recorder = (int)DBEquipmentType.Recorder;
        }

        public enum GetTarget
        {
            Search = GlobalConstant.GETTARGET_REALTIME,
        }
    }

    /// <summary>
    /// 再生状態・速度 (WM_MAIN_C_STATE_CHANGE's wParam, lParam) and the area kind of an edge
    /// camera's SD recording, under the names the large-display window reads (MainForm compares
    /// the same numbers: state and speed at most 1, equipment type 1).
    /// </summary>
    public static partial class Define
    {
        public enum TurnAroundState
        {
            STOP = 0,
            FORWARD_X1 = 1,
        }

        public enum SelTarget
        {
            BS = (int)ImageAreaUC.EquipmentType.Edge,
        }
    }

    /// <summary>
    /// 音声明瞭化 / ノイズ抑制の値 (the live viewers' VoiceClear / NoiseReduction results; MainForm
    /// reads the same 0, 1, 2).
    /// </summary>
    public static class VoiceClearComponent
    {
        public enum VoiceClearLogicValue : short
        {
            OFF = 0,
            Low = 1,
            High = 2,
        }
    }

    /// <summary>
    /// ノイズ抑制の値（NoiseReduction results）.
    /// </summary>
    public static class NoiseReductionComponent
    {
        public enum NoiseReductionLogicValue : short
        {
            OFF = 0,
            Low = 1,
            High = 2,
        }
    }

    /// <summary>
    /// 一打再生の MeCom アラーム種別 (OneStrokePlay's fourth argument): the face window's play is no
    /// unit's alarm, 0 (MainForm passes the number).
    /// </summary>
    public enum MeComAlmKind
    {
        Normal = 0,
    }

    /// <summary>
    /// 切出し監視の種別: cropping with a group (the group's areas crop alike), the large-display
    /// window's live-sync crop (MainForm_4K.CroppingModeType.LiveSyncCrop).
    /// </summary>
    public static class CropCoordinatesObtainment
    {
        public static class MonitoredType
        {
            public const CroppingComponent.CroppingType Cropping = CroppingComponent.CroppingType.Cropping_WideAngle;
        }
    }
}

namespace Lorvolin.Bus.Asx.Logic
{
    /// <summary>
    /// The equipment kinds and compression the large-display main window (MainForm_4K) reads by
    /// these names. Its wiper checks read the image areas' types as its camera panel does
    /// (MainForm_4K.ChangeRaiseNumberOfArea, MainForm alike): type 0 a recorder's camera, whose
    /// wiper is the pan-tilt unit (PanTiltType 25), type 1 a camera of its own, whose wiper is by
    /// its catalog; no row of this database is a gateway. FlashMovie is the compress type the
    /// console (017) skips when it places cameras (4).
    /// </summary>
    public static class ManageData
    {
        public enum EquipmentType
        {
            Camera = 0,
            Dvr = 1,
            HeimdallerVGateway = -30,
        }

        public enum CompressType
        {
            FlashMovie = 4,
        }
    }
}
