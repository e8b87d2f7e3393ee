/*
 * Wraps a base time-range clip downloader, always passing false as its final argument, and adds a
 * check for whether any video files are listed.
 */
using System;
using System.Windows.Forms;
using Videoinsight.LIB;

namespace CALRIVEX.Lib.VIApi
{
    public class clsVIDownload : TimeRangeClipWebClientNonActiveX
    {
        public clsVIDownload(int camID, string UserName, string Password, long UID, string IPAddress, int Port, DateTime FromTime, DateTime ToTime, string DstPath, bool bForceJpg, bool ShowTimeStamp)
            : base(camID, UserName, Password, UID, IPAddress, Port, FromTime, ToTime, DstPath, bForceJpg, ShowTimeStamp, false)
        { }
        /// <summary>
        /// Shorter form that also passes false for the JPEG-forcing and timestamp flags.
        /// </summary>
        public clsVIDownload(int camID, string UserName, string Password, long UID, string IPAddress, int Port, DateTime FromTime, DateTime ToTime, string DstPath)
            : base(camID, UserName, Password, UID, IPAddress, Port, FromTime, ToTime, DstPath, false, false, false)
        { }
        public bool IsFiles()
        {
            // True only when the inherited m_VideoFileList has at least one entry, as the base
            // class has filled it by the time of the call.
            return this.m_VideoFileList.Count > 0 ? true : false;
        }
    }
}
