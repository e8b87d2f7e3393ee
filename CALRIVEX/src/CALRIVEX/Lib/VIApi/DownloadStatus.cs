/*
 * Event arguments that report whether a download is running, as an int status plus an audio value;
 * myStateChange in UserVIAPI passes 0 as the audio value on both its Downloading and NoDownload
 * calls.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class DownloadStatus : EventArgs
    {
        public enum statusValue : int
        {
            NoDownload = 0,
            Downloading = 1
        }

        private int _Status;
        private int _Audio;

        public DownloadStatus(int status, int audio)
        {
            _Status = status;
            _Audio = audio;
        }

        public int Status
        {
            get
            {
                return _Status;
            }
        }

        public int Audio
        {
            get
            {
                return _Audio;
            }
        }
    }
}
