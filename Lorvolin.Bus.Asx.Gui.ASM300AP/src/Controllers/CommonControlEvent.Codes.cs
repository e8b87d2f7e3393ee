using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// The codes the event handlers read: the live viewer's results (ReturnInfo.Type and ReturnValue,
    /// as the viewer writes them) and the console's own page and display values.
    /// </summary>
    public partial class CommonControlEvent
    {
        /// <summary>
        /// The kind of a live viewer result (ReturnInfo.Type): the viewer writes 0 for an enhancement error,
        /// 7 for the cropping state, 8 for the cropping frame display, 9 for the PC-MOR learning state,
        /// 10 for the fish-eye mode and 11 for the areas to clear (MOR results); the later kinds follow
        /// them (15 is the viewer's fish-eye position).
        /// </summary>
        public enum Type
        {
            VISIBILITY_ENHANCEMENT = 0,
            MASK,
            EXTRACTION_AUDIO,
            VOICE_CLEAR,
            ERROR_TOUCH_PANEL,
            NOISE_RECUCTION,
            MIC_VOLUME,
            CROPPING,
            CROPPING_RECT_DISPLAY_MODE,
            MOR_PC,
            FISHEYE_CTL,
            CLEARAREA,
            DRAG_N_DROP,
            DROP_SWAP,
            DOUBLE_CLICK,
            CHANGE_CROPPING_TYPE = 16,
        }

        /// <summary>
        /// The cropping state of the selected area (ReturnValue of CROPPING): the viewer reports 0 (cropping off),
        /// 1 (cropping on), 2 (cropped by the software decoder), 3 (cropping while a synchronized sequence runs),
        /// 4 (waiting for the display); the judged cropping mode is -1 when no cropping is set.
        /// </summary>
        public enum CroppingErrorCode
        {
            ENABLE_FORCING = -1,
            NOT_CROPPING_MONITOR = 0,
            PARAMETER_ERROR = 1,
            CHANGE_CAMERA = 2,
            CROPPING_MONITOR = 3,
            DISABLE_FORCING = 4,
        }

        /// <summary>The PC-MOR start results the viewer sends with the areas to clear (0, 1, 2).</summary>
        public enum MORErrorCode
        {
            OTHER_ERROR = 0,
            IMAGE_COMPRESS_FORMAT_ERROR,
            IMAGE_COMPRESS_RESOLUTION_ERROR,
        }

        /// <summary>The page of the camera control panel (OperationContentData.cameraControlPanelPage).</summary>
        public enum CameraControlPageType
        {
            Empty = 0,
            VoiceClip = 2,
            PCMOR = 3,
        }

        /// <summary>The cropping layouts of DisplayControl.DisplayMode (the strokes switch tags).</summary>
        public static class DisplayMode
        {
            public const int CROP_AREA_3X3 = DisplayControl.STROKES_SWITCH_FIVE_CROPPING_TAGNO;
            public const int CROP_AREA_4X4 = DisplayControl.STROKES_SWITCH_ONE_CROPPING_TAGNO;
        }
    }
}
