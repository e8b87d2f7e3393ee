using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// SDメモリカード操作（CGI、"SDMemoryCardCgiOperation"）: the camera's SD memory card through its
    /// own CGI pages (CgiLib.xml SD_*_Cgi), for the portal SD log window (017
    /// SDLogDisplayPortalCGIWindow, 009 SDLogListDispPortalCGIForm), the download windows and the
    /// download queue (019) when a job carries an SD download list.
    /// The window takes an SD session UID (SD_Uid_Cgi; kept alive every 10 s and released at its close
    /// with the same page), searches the recordings (SD_Search_Cgi: one "rec=" line a recording,
    /// "event time,end time,DST ON/OFF,start time,event kind,recording length HHmmss,SD slot", times
    /// yyMMddHHmmss), and queues the chosen ones with their alarm kind code, event time and slot; a
    /// recording's files are asked by those (SD_FileId_Cgi: one "file=" line a file, its path on the
    /// card) and each is downloaded (SD_Download_Cgi) into the chosen folder under its own name.
    /// What does not differ from the FTP command (results on the creating thread, stop, the folder
    /// check, Uid) is SDMemoryCardComponent's.
    /// </summary>
    public class SDMemoryCardCgiComponent : SDMemoryCardComponent
    {
        private const string CGI_UID = "SD_Uid_Cgi";
        private const string CGI_SEARCH = "SD_Search_Cgi";
        private const string CGI_FILEID = "SD_FileId_Cgi";
        private const string CGI_DOWNLOAD = "SD_Download_Cgi";
        private const string CGI_SETDATA = "SD_SetData_Cgi";
        private const string CGI_SUMMARY = "SD_Summary_Cgi";
        private const string CGI_FINDREC = "SD_FindRec_Cgi";
        private const string CGI_RECSEQ = "SD_RecSeq_Cgi";
        private const string CGI_MP4LIST = "SD_Mp4List_Cgi";
        private const string STREAM1 = "1";
        private const string STREAM2 = "2";
        private const string UID_CHECK = "check";
        private const string UID_RELEASE = "release";

        public SDMemoryCardCgiComponent(IEquipment equipment)
            : base(equipment)
        {
        }

        /// <summary>SD の UID を取得します（sendCgi: 画面は保持の CGI を送り続ける）。</summary>
        public override bool setCameraUID(Mutex mutex, SharedMemoryName shareMemName, ref bool sendCgi)
        {
            SDCgiAnswer answer = Call(CGI_UID);
            string uid = answer.Get("UID");
            if (HttpStatusCode.OK != answer.StatusCode || string.IsNullOrEmpty(uid))
            {
                return false;
            }
            Uid = uid;
            sendCgi = true;
            return true;
        }

        /// <summary>SD の UID を保持します（formCloseFlag: 画面を閉じる時は解放）。</summary>
        public override bool getCameraUIDHealthCheck(Mutex mutex, SharedMemoryName shareMemName, Boolean formCloseFlag)
        {
            return HttpStatusCode.OK == Call(CGI_UID, Uid, formCloseFlag ? UID_RELEASE : UID_CHECK).StatusCode;
        }

        /// <summary>
        /// SD の録画を検索します（種別 all/alm/local、from first/date、to now/date、page start_search/
        /// first/prev/next/last、ch、SD sd1/sd2/all）。接続できない時は ServiceUnavailable。
        /// </summary>
        public override bool getSDRecordingSearchResult(String type, String from, String fromDate, String to, String toDate, String page, String channel, String device,
            Mutex mutex, SharedMemoryName shareMemName, ref GetRecSeqSearchResultsInfoCommon searchResult)
        {
            SDCgiAnswer answer = Call(CGI_SEARCH, Uid, type, from, fromDate, to, toDate, page, channel, device);
            searchResult.StatusCode = answer.StatusCode;
            if (HttpStatusCode.OK != answer.StatusCode)
            {
                return false;
            }
            GetRecSeqSearchResultsInfoCommon result = searchResult;
            result.StreamNum = AddRecords(answer, (f, n) => 7 == n && result.AddRecord(f[0], f[1], f[2], f[3], f[4], f[5], f[6]));
            return true;
        }

        /// <summary>録画のファイル（カード上のパス）を取得します。</summary>
        public override bool getSDFileID(String res_type, String get_type, String alm_kind, String time_info, String channel, String device, String uid,
            Mutex mutex, SharedMemoryName shareMemName, ref Collection<String> searchResult)
        {
            SDCgiAnswer answer = Call(CGI_FILEID, uid, res_type, get_type, alm_kind, time_info, channel, device);
            if (HttpStatusCode.OK != answer.StatusCode)
            {
                return false;
            }
            foreach (KeyValuePair<string, string> v in answer.Values)
            {
                if ("file" == v.Key)
                {
                    searchResult.Add(v.Value);
                }
            }
            return true;
        }

        /// <summary>カメラの設定（setdata）を取得します。</summary>
        public override HttpStatusCode GetSetData(ref Dictionary<String, String> dic)
        {
            SDCgiAnswer answer = Call(CGI_SETDATA);
            if (HttpStatusCode.OK == answer.StatusCode)
            {
                foreach (KeyValuePair<string, string> v in answer.Values)
                {
                    dic[v.Key] = v.Value;
                }
            }
            return answer.StatusCode;
        }

        /// <summary>SD の録画の最初と最後の時刻（yyyyMMddTHHmmss）を取得します（接続できない時は ServiceUnavailable）。</summary>
        public override bool getRecordingSummary(ref GetRecordingSummaryInfoCommon recordingSummary, Boolean stream2)
        {
            SDCgiAnswer answer = Call(CGI_SUMMARY, stream2 ? STREAM2 : STREAM1);
            recordingSummary.StatusCode = answer.StatusCode;
            recordingSummary.DataFrom = answer.Get("from") ?? string.Empty;
            recordingSummary.DataTo = answer.Get("to") ?? string.Empty;
            return HttpStatusCode.OK == answer.StatusCode || HttpStatusCode.ServiceUnavailable == answer.StatusCode;
        }

        /// <summary>時刻の範囲（yyyyMMddTHHmmss.ffZ）の録画を検索し、結果のトークンを受け取ります（該当なし: 空）。</summary>
        public override bool FindRecordingSeqs(String dataFrom, String dataTo, Boolean stream2, ref FindRecSeqInfoCommon frsic)
        {
            SDCgiAnswer answer = Call(CGI_FINDREC, dataFrom, dataTo, stream2 ? STREAM2 : STREAM1);
            frsic.StatusCode = answer.StatusCode;
            frsic.SearchToken = answer.Get("token") ?? string.Empty;
            return HttpStatusCode.OK == answer.StatusCode;
        }

        /// <summary>トークンの検索結果（100 件まで、最後の録画の時刻 LatestRecording）を取得します。</summary>
        public override bool getRecordingSeqSearchResults(String searchToken, Boolean extInfo, ref GetRecSeqSearchResultsInfoCommon searchResult)
        {
            SDCgiAnswer answer = Call(CGI_RECSEQ, searchToken);
            searchResult.StatusCode = answer.StatusCode;
            if (HttpStatusCode.OK != answer.StatusCode)
            {
                return false;
            }
            GetRecSeqSearchResultsInfoCommon result = searchResult;
            result.LatestRecording = answer.Get("latest") ?? string.Empty;
            result.StreamNum = AddRecords(answer, (f, n) => 7 == n && result.AddRecord(f[0], f[1], f[2], f[3], f[4], f[5], f[6]));
            return true;
        }

        /// <summary>
        /// 録画の開始時刻の範囲（yyMMddHHmmss）の画像ファイル（カード上のパス、100 件まで）を取得します;
        /// LatestRecording は最後のファイルの時刻（次の頁の開始）。
        /// </summary>
        public override bool getMp4List(String dataFrom, String dataTo, Boolean stream2, ref GetMp4ListInfoCommon searchResult)
        {
            SDCgiAnswer answer = Call(CGI_MP4LIST, dataFrom, dataTo, stream2 ? STREAM2 : STREAM1);
            if (HttpStatusCode.OK != answer.StatusCode)
            {
                searchResult.Error = (int)answer.StatusCode;
                searchResult.StreamNum = 0;
                return false;
            }
            GetMp4ListInfoCommon result = searchResult;
            result.StreamNum = AddRecords(answer, (f, n) => 5 == n && result.AddRecord(f[0], f[1], f[2], f[3], f[4]));
            foreach (KeyValuePair<string, string> v in answer.Values)
            {
                if ("latest" == v.Key)
                {
                    result.LatestRecording = v.Value;
                }
            }
            return true;
        }

        /// <summary>The answer's "rec=" lines (comma-separated fields) added by add; how many were added.</summary>
        private static int AddRecords(SDCgiAnswer answer, Func<string[], int, bool> add)
        {
            int count = 0;
            foreach (KeyValuePair<string, string> v in answer.Values)
            {
                string[] f = v.Value.Split(',');
                if ("rec" == v.Key && add(f, f.Length))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// ダウンロードを開始します（別スレッド）: each entry of the list (one recording, with its entry
        /// of downloadList: alarm kind code, event time, SD slot) downloads the recording's files into
        /// path and gives one result; without downloadList the entries are file paths on the card.
        /// </summary>
        public override void StartFTPDownload(Collection<String> downloadFileNameList, String path, Boolean FileType, Boolean stream2, Collection<SDDownloadInfo> downloadList)
        {
            int download = NextDownload();
            List<string> names = new List<string>(downloadFileNameList);
            List<SDDownloadInfo> infos = (null == downloadList) ? null : new List<SDDownloadInfo>(downloadList);
            string uid = Uid;
            Thread thread = new Thread(() => DownloadThread(download, names, infos, path, uid));
            thread.IsBackground = true;
            thread.Start();
        }

        private void DownloadThread(int download, List<string> names, List<SDDownloadInfo> infos, string path, string uid)
        {
            for (int i = 0; i < names.Count; i++)
            {
                if (Stopped(download))
                {
                    return;
                }
                Raise(new CameraDownloadEventArgs(names[i], CameraDownloadStatus.Downloading, names.Count, i));
                Collection<string> files = new Collection<string>();
                CameraDownloadStatus status = CameraDownloadStatus.DownloadOk;
                if (null == infos)
                {
                    files.Add(names[i]);
                }
                else if (i >= infos.Count || !getSDFileID("jpeg", "all", infos[i].type, infos[i].sDate, "1", infos[i].sdslot, uid, null, default(SharedMemoryName), ref files))
                {
                    status = CameraDownloadStatus.DownloadNg;
                }
                if (CameraDownloadStatus.DownloadOk == status && 0 == files.Count)
                {
                    status = CameraDownloadStatus.NotData;
                }
                foreach (string file in files)
                {
                    if (CameraDownloadStatus.DownloadOk != status || Stopped(download))
                    {
                        break;
                    }
                    status = Save(file, path, uid);
                }
                if (Stopped(download))
                {
                    return;
                }
                Raise(new CameraDownloadEventArgs(names[i], status, names.Count, i + 1));
            }
            RaiseFinal(new DownloadFinalEventArgs(ViewerCopyResult.None));
        }

        /// <summary>One file of the card into path under its own name.</summary>
        private CameraDownloadStatus Save(string file, string path, string uid)
        {
            SDCgiAnswer answer;
            try
            {
                answer = (SDCgiAnswer)CgiSender.Instance.CallDlCgi(Connection(), CGI_DOWNLOAD, 1, 30000, null, uid, file);
            }
            catch (Exception ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardCgiComponent.Save() " + file + " " + ex.Message);
                return CameraDownloadStatus.DownloadNg;
            }
            if (HttpStatusCode.NotFound == answer.StatusCode)
            {
                return CameraDownloadStatus.NotData;
            }
            if (null == answer.Data)
            {
                return CameraDownloadStatus.DownloadNg;
            }
            try
            {
                File.WriteAllBytes(Path.Combine(path, file.Substring(file.LastIndexOf('/') + 1)), answer.Data);
            }
            catch (Exception ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardCgiComponent.Save() " + ex.Message);
                return CameraDownloadStatus.DataWriteError;
            }
            return CameraDownloadStatus.DownloadOk;
        }

        private HttpConnection Connection()
        {
            return new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting,
                _equipment.UserName, _equipment.Password, _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>One SD page of the camera; a failed connection answers ServiceUnavailable.</summary>
        private SDCgiAnswer Call(string cgiName, params string[] args)
        {
            try
            {
                SDCgiAnswer answer = (SDCgiAnswer)CgiSender.Instance.CallCgi(Connection(), cgiName, args);
                if (null != answer)
                {
                    return answer;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.ERROR, "SDMemoryCardCgiComponent." + cgiName + " " + ex.Message);
            }
            SDCgiAnswer failed = new SDCgiAnswer();
            failed.StatusCode = HttpStatusCode.ServiceUnavailable;
            return failed;
        }
    }
}
