namespace CALRIVEX.Lib.VIApi
{
    /// <summary>
    /// Command codes of PlayControl, numbered as UserVIAPI.PlayControlType: 0 stop play, 1 stop
    /// live, 3 pause, 4 play, 5 reverse play, 6/7 one frame forward/back, 8/9 faster forward/back.
    /// </summary>
    public static class APIdefinesEx
    {
        public enum eCommandb : int
        {
            STOP_PLAY = 0,
            STOP_LIVE = 1,
            LIVE_PLAY = 2,
            PAUSE_PLAY = 3,
            NORMAL_PLAY = 4,
            RETRO_PLAY = 5,
            FRAMEPREV_PLAY = 6,
            FRAMENEXT_PLAY = 7,
            INC_PLAY = 8,
            INC_RETRO_PLAY = 9,
            RESOLUTION_HALF = 12,
            RESOLUTION_FULL = 13,
        }
    }
}
