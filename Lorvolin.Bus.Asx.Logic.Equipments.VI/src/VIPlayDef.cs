using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// Commands of the video server control's play (VIVideo.PlayControl, the VIApi command numbers): stop,
    /// pause, play, play back, a frame forward (FRAMEPREV_PLAY, which VIApi steps forward on) or back;
    /// VIApi has no skip to the next or previous recording, so SKIP and BACKSKIP are the numbers the
    /// ASR500's control takes for them (10, 11), which VIApi does nothing on.
    /// </summary>
    public enum VplCmdFuncType : int
    {
        STOP = APIdefinesEx.eCommandb.STOP_PLAY,
        PAUSE = APIdefinesEx.eCommandb.PAUSE_PLAY,
        FF = APIdefinesEx.eCommandb.NORMAL_PLAY,
        BACKPLAY = APIdefinesEx.eCommandb.RETRO_PLAY,
        PLAYFRAME = APIdefinesEx.eCommandb.FRAMEPREV_PLAY,
        PREVFRAME = APIdefinesEx.eCommandb.FRAMENEXT_PLAY,
        SKIP = 10,
        BACKSKIP = 11,
    }

    /// <summary>
    /// Play speeds (VIApi speeds 1-5); below 1 there is only the paused speed 0, which the play compares
    /// as the half speed.
    /// </summary>
    public enum VplCmdSpeedType : int
    {
        ZERO_POINT_FIVE = 0,
        ONE = 1,
        TWO = 2,
        FIVE = 5,
    }

    /// <summary>Play status of the control (VIVideo.PlayStatus, PlayStatusArgs.statusValue); a frame step leaves it paused.</summary>
    public enum VplayStatus : int
    {
        Stop = PlayStatusArgs.statusValue.Stop,
        Play = PlayStatusArgs.statusValue.Play,
        BackPlay = PlayStatusArgs.statusValue.PlayRev,
        Pause = PlayStatusArgs.statusValue.Pause,
        PlayFrame = Pause,
    }

    /// <summary>Result of a play command: sent or not, and the recorder's play mode (-1: none).</summary>
    public class PlayCgiRet
    {
        public bool CgiRet { get; set; }
        public int PlayMode { get; set; }

        public PlayCgiRet()
        {
            PlayMode = -1;
        }
    }
}
