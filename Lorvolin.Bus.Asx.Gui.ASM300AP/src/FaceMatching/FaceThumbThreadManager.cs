/*
 * Fetches the two face thumbnails of a face-matching alarm on one background worker, started
 * lazily by the first request. Requests share a single slot, _pending, guarded by _lock, so only
 * the newest waiting alarm is kept. The AutoResetEvent wakes the worker. The worker takes the
 * slot, loads the detected and registered pictures one after the other, and raises
 * GetFaceThumbCompleted on its own thread. FinishFaceThumbThread raises _finish; the worker clears
 * _thread as it exits, so a later start creates a fresh thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// 顔サムネイル取得完了の通知
    /// </summary>
    /// <param name="dctImage">検知顔画像</param>
    /// <param name="dctResult">検知顔画像を取得できたか（false: 空の画像）</param>
    /// <param name="regImage">登録顔画像</param>
    /// <param name="regResult">登録顔画像を取得できたか（false: 空の画像）</param>
    public delegate void GetFaceThumbCompletedEventHandler(Image dctImage, bool dctResult, Image regImage, bool regResult);

    /// <summary>
    /// 顔照合アラームの顔サムネイル（検知顔 DctPath・登録顔 RegPath）を別スレッドで取得する
    /// The pictures are read from the face matching server that raised the alarm (SvID); the
    /// result is raised on the worker thread, so handlers dispatch to their UI thread.
    /// </summary>
    public class FaceThumbThreadManager
    {
        /// <summary>Size of the blank picture handed on when a thumbnail can't be had.</summary>
        private const int BLANK_THUMB_SIZE = 32;

        private static readonly FaceThumbThreadManager _instance = new FaceThumbThreadManager();

        private readonly object _lock = new object();
        /// <summary>
        /// Several Set calls while the worker is busy collapse into one wakeup. Nothing is lost,
        /// because the slot holds only the latest request anyway.
        /// </summary>
        private readonly AutoResetEvent _request = new AutoResetEvent(false);
        private AlarmEventArgs.FaceMatchingAlarmData _pending;
        private Thread _thread;
        /// <summary>
        /// Reset by the worker itself on exit, so a new thread does not stop at once.
        /// </summary>
        private bool _finish;

        private FaceThumbThreadManager()
        {
        }

        public static FaceThumbThreadManager Instance
        {
            get { return _instance; }
        }

        /// <summary>顔サムネイルの取得が終わった</summary>
        public event GetFaceThumbCompletedEventHandler GetFaceThumbCompleted;

        /// <summary>
        /// アラームの顔サムネイル取得を開始する。取得中に次のアラームが来たら、待っている古い要求は最新のものに置き換わる。
        /// </summary>
        public void StartFaceThumbThread(AlarmEventArgs.FaceMatchingAlarmData fmAlarmData)
        {
            if (fmAlarmData == null)
            {
                return;
            }
            lock (_lock)
            {
                // Overwrites any request not yet taken; that older alarm is never fetched.
                _pending = fmAlarmData;
                if (_thread == null)
                {
                    _thread = new Thread(Run);
                    _thread.IsBackground = true;
                    _thread.Name = "FaceThumbThread";
                    _thread.Start();
                }
            }
            // Signalled outside the lock. The worker reads _pending under the lock, so it sees the
            // value set above.
            _request.Set();
        }

        /// <summary>
        /// 取得スレッドを終える（アプリケーションの終了: the main operation application's MainForm at its
        /// end）: a fetch under way finishes, waiting requests are dropped; a later start runs a new thread.
        /// </summary>
        public void FinishFaceThumbThread()
        {
            Thread thread;
            lock (_lock)
            {
                thread = _thread;
                if (thread == null)
                {
                    return;
                }
                _finish = true;
                // Clearing the slot makes sure no waiting request is served after finishing.
                _pending = null;
            }
            _request.Set();
            // Waits at most one second. A download still in progress can outlast this, but the
            // thread is a background thread, so it does not keep the process alive.
            thread.Join(1000);
        }

        private void Run()
        {
            while (true)
            {
                _request.WaitOne();
                AlarmEventArgs.FaceMatchingAlarmData data;
                lock (_lock)
                {
                    // Checked before the slot, so a finish request stops the worker even if work
                    // is queued.
                    if (_finish)
                    {
                        _finish = false;
                        _thread = null;
                        return;
                    }
                    data = _pending;
                    _pending = null;
                }
                // A wakeup can arrive after its request was already taken on the previous pass,
                // leaving the slot empty.
                if (data == null)
                {
                    continue;
                }

                bool dctResult;
                bool regResult;
                Image dctImage = GetFaceThumb(data.SvID, data.DctPath, out dctResult);
                // Each picture is fetched independently. One failing still yields a blank image,
                // so the handler always receives two non-null images.
                Image regImage = GetFaceThumb(data.SvID, data.RegPath, out regResult);

                // Copied to a local so that an unsubscribe between the check and the call cannot
                // leave a null delegate.
                GetFaceThumbCompletedEventHandler handler = GetFaceThumbCompleted;
                if (handler != null)
                {
                    try
                    {
                        handler(dctImage, dctResult, regImage, regResult);
                    }
                    catch (Exception ex)
                    {
                        // Handler exceptions are logged and swallowed so that the worker loop
                        // keeps running.
                        APLog.Print("FaceThumbThreadManager", APLog.LogLevel.ERROR, "GetFaceThumbCompleted: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 顔サムネイルを1枚取得する。path は URL、サーバー上のパス（"/" で始まる: 顔照合サーバー svId から取得）、またはファイル。
        /// </summary>
        private static Image GetFaceThumb(int svId, string path, out bool result)
        {
            result = false;
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    byte[] data = null;
                    Uri uri;
                    // Sources are tried in order: an absolute http or https URL, a server path
                    // starting with "/", then an existing local file. Anything else, such as
                    // another URI scheme or a missing file, falls through to the blank picture.
                    if (Uri.TryCreate(path, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        data = Download(uri.AbsoluteUri);
                    }
                    else if (path.StartsWith("/", StringComparison.Ordinal))
                    {
                        string serverUrl = GetServerUrl(svId);
                        if (serverUrl != null)
                        {
                            data = Download(serverUrl + path);
                        }
                    }
                    else if (File.Exists(path))
                    {
                        data = File.ReadAllBytes(path);
                    }

                    // An empty download counts as a failure. Bytes that are not an image make
                    // FromStream throw, which is caught below.
                    if (data != null && data.Length > 0)
                    {
                        // The stream stays with the image (GDI+ reads it lazily).
                        Image image = Image.FromStream(new MemoryStream(data));
                        result = true;
                        return image;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("FaceThumbThreadManager", APLog.LogLevel.WARN, "GetFaceThumb(" + path + "): " + ex.Message);
                }
            }
            // A 32×32 blank bitmap, returned with result false.
            return new Bitmap(BLANK_THUMB_SIZE, BLANK_THUMB_SIZE);
        }

        /// <summary>顔照合サーバーの URL（"http(s)://address:port"、登録されていなければ null）</summary>
        private static string GetServerUrl(int svId)
        {
            EquipmentModel server = null;
            // svId 0 means no server. A nonzero return from GetEquipmentInfo is treated as
            // failure, as are a missing record and an empty address.
            if (svId == 0
                || ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(svId, ref server) != 0
                || server == null
                || string.IsNullOrEmpty(server.IPAddress))
            {
                return null;
            }
            return (server.HttpPortNo == 443 ? "https" : "http") + "://" + server.IPAddress + ":" + server.HttpPortNo;
        }

        private static byte[] Download(string url)
        {
            using (WebClient client = new WebClient())
            {
                // Throws on HTTP errors or network failure; GetFaceThumb catches this and returns
                // the blank picture.
                return client.DownloadData(url);
            }
        }
    }
}
