/*
 * Value struct of public fields describing one listed file for display: path, size, times,
 * attributes, alarm and recording details. ICameraFtpDownload.GetLogFileList fills a list of
 * these.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// FTPファイルリスト表示情報構造体
    /// </summary>
    public struct FoFtpFileListInfoDisp
    {
        public String cFilePath;
        public Int32 lFileSize;
        public String cCreateTD;
        public String cLastWriteTD;
        public Int32 lFileAttributes;
        public String cAlarmDate;
        public Int32 lEventType;
        public String cID;
        public String cSendCGIAlarmtype;
        public String cRecTime;
        public Int32 sdDevice;
    }
}
