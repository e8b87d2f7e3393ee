/*
 * Event arguments describing a recording start or end: a type from recTypeValue, its time and
 * daylight-saving flag, and the next time with its own flag, all stored as given.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class RecordStatus : EventArgs
    {
        /// <summary>
        /// The enum is long-based to match the long RecType field, so comparisons need no widening
        /// cast; values other than 1 and 2 can still be stored.
        /// </summary>
        public enum recTypeValue : long
        {
            start = 1,
            end = 2,
        }

        private long _RecType;
        /// <summary>
        /// Times are kept as strings exactly as passed, so any parsing, and the format it expects,
        /// belongs to the code that reads them.
        /// </summary>
        private string _RecTime;
        private long _IsDst;
        private string _NextRecTime;
        private long _IsDstNext;

        public RecordStatus(long recType, string recTime, long isDst, string nextRecTime, long isDstNext)
        {
            _RecType = recType;
            _RecTime = recTime;
            _IsDst = isDst;
            _NextRecTime = nextRecTime;
            _IsDstNext = isDstNext;
        }

        public long RecType
        {
            get
            {
                return _RecType;
            }
        }

        public string RecTime
        {
            get
            {
                return _RecTime;
            }
        }

        public long IsDst
        {
            get
            {
                return _IsDst;
            }
        }

        public string NextRecTime
        {
            get
            {
                return _NextRecTime;
            }
        }

        public long IsDstNext
        {
            get
            {
                return _IsDstNext;
            }
        }
    }
}
