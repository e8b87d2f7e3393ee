/*
 * Event arguments for a play status paired with a camera id; myStateChange in UserVIAPI raises
 * these with Live, Play, Pause or Invalid.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class PSAPIPlayStatusArgs : EventArgs
    {
        public enum StatusValue : int
        {
            Invalid = -1,
            Live = 0,
            Pause = 1,
            Play = 2,
        }
        
        /// <summary>
        /// The only constructor overwrites both initial values, and its cameraid argument is the
        /// value stored in CameraIndex.
        /// </summary>
        private int _Status = (int)StatusValue.Invalid;
        private UInt32 _CameraIndex = 0;
        //CameraIndexは無し/無効の場合0

        public PSAPIPlayStatusArgs(int status, UInt32 cameraid)
        {
            _Status = status;
            _CameraIndex = cameraid;
        }

        public int Status
        {
            get
            {
                return _Status;
            }
        }

        public UInt32 CameraIndex
        {
            get
            {
                return _CameraIndex;
            }
        }
    }
}
