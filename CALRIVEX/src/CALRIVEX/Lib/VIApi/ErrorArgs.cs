/*
 * Event arguments for an error: a numeric code, a description, and a DetailCls holding a server
 * address and a camera id array, all set once in the constructor and read through getters.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class ErrorArgs : EventArgs
    {
        private int _ErrorCode;
        private string _Description;
        private DetailCls _Detail;

        public ErrorArgs(int errorCode, string description, string ipa, uint[] id)
        {
            _ErrorCode = errorCode;
            _Description = description;
            // Detail is always a new DetailCls built here, so the Detail getter never returns
            // null, though its fields are null if ipa or id were.
            _Detail = new DetailCls(ipa, id);
        }

        public int ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
        }

        public DetailCls Detail
        {
            get
            {
                return _Detail;
            }
        }

        public class DetailCls
        {
            public string ServerIPA;
            public UInt32[] CameraID;

            /// <summary>
            /// Defaults to an empty address and a one-element array whose single entry is 0.
            /// </summary>
            public DetailCls()
                : this("", new UInt32[1])
            {
            }

            public DetailCls(string ipa, UInt32[] id)
            {
                ServerIPA = ipa;
                CameraID = id;
            }
        }
    }
}
