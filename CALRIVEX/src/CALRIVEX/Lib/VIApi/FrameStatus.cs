/*
 * Event arguments pairing a StatusType value, passed as an int, with a frame time kept as a
 * string.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class FrameStatus : EventArgs
    {
        public enum StatusType : int
        {
            Oldest = 0,
            Newest = 1,
        }

        /// <summary>
        /// Field initializers run before the constructor body, and the only constructor overwrites
        /// both fields, so these defaults are never seen from outside.
        /// </summary>
        private int _Status = (int)StatusType.Oldest;
        private string _FrameTime = "";

        public FrameStatus(int st, string time)
        {
            _Status = st;
            _FrameTime = time;
        }

        public int Status
        {
            get
            {
                return _Status;
            }
        }

        public string FrameTime
        {
            get
            {
                return _FrameTime;
            }
        }
    }
}
