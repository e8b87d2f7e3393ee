/*
 * Event arguments holding one play status as an int; myStateChange picks Play, PlayRev,
 * HiSpeedPlay or HiSpeedPlayRev from Speed and Direction, and Pause or Stop on other transitions.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class PlayStatusArgs : EventArgs
    {
        public enum statusValue : int
        {
            Stop = 0,
            Play = 1,
            PlayRev = 2,
            HiSpeedPlay = 3,
            HiSpeedPlayRev = 4,
            Pause = 5,
        }

        private int _Status;

        public PlayStatusArgs(int status)
        {
            _Status = status;
        }

        public int Status
        {
            get
            {
                return _Status;
            }
        }
    }
}
