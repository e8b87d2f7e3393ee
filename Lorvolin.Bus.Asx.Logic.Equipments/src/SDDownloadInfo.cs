namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラSDダウンロード対象1件（ICameraFtpDownload.StartFTPDownload の downloadList）:
    /// the alarm kind, the recording start and the SD slot the download forms (017, 019) fill in.
    /// </summary>
    public class SDDownloadInfo
    {
        /// <summary>アラーム種別（CGIに渡す値）</summary>
        public string type;

        /// <summary>録画開始日時</summary>
        public string sDate;

        /// <summary>SDスロット</summary>
        public string sdslot;
    }
}
