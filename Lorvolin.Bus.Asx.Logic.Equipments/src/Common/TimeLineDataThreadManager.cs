/*
 * Fetches recording periods for a set of recorders from a timeline WCF service on a background
 * thread, then passes the collected results to one callback. StartTimeLineDataThread stores the
 * server URL, recorders and time range under a lock, stops any running fetch and starts a new one;
 * the fetch thread copies those settings under the same lock. A separate health-check thread polls
 * the service's life time every minute. When that time advances, it starts a fresh fetch with the
 * last stored request, provided none is running. Every service call goes through Call, and a -1
 * result is answered with one logon and one retry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// タイムラインデータ（録画期間）をタイムラインサーバ（ASDBサービスの wcfASDBService）から
    /// スレッドで取得し、取得結果を通知するクラスです。
    /// ヘルスチェックはサーバの生存時刻を監視し、タイムラインサービスが新しく収集した時に
    /// 最後に要求された期間を取り直します。
    /// </summary>
    public class TimeLineDataThreadManager
    {
        /// <summary>
        /// タイムラインデータ取得通知
        /// </summary>
        /// <param name="tlDataList">取得した録画期間</param>
        public delegate void TimeLineDataGetEventHandler(Collection<TimeLineInfoResult> tlDataList);

        /// <summary>ASDBサービスのタイムラインWCFの既定ポート（サーバのポート未設定時）</summary>
        private const int DEFAULT_PORT = 26005;

        /// <summary>ヘルスチェック間隔（ミリ秒）</summary>
        private const int HEALTH_CHECK_INTERVAL = 60000;

        /// <summary>
        /// Invoked on the fetch thread, not on the caller's thread. It receives whatever was
        /// gathered, even after an error.
        /// </summary>
        private readonly TimeLineDataGetEventHandler _getDataEvent;
        private readonly CultureInfo _culture;
        /// <summary>
        /// Guards the request fields below so a fetch never pairs a URL from one request with a
        /// range from another.
        /// </summary>
        private readonly object _lock = new object();

        private Thread _dataThread;
        private Thread _healthCheckThread;
        /// <summary>
        /// Set to end the health-check loop. It is reset before each start, so an earlier End
        /// doesn't end a new loop at once.
        /// </summary>
        private readonly ManualResetEvent _healthCheckEnd = new ManualResetEvent(false);

        private string _serverUrl;
        private List<TimeLineInfoParam> _recorders;
        private DateTime _start;
        private DateTime _fin;
        /// <summary>
        /// Starts at MinValue, so the first successful reading later than MinValue always counts as
        /// new and triggers a fetch.
        /// </summary>
        private DateTime _lastLifeTime = DateTime.MinValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="getDataEvent">取得結果の通知先</param>
        /// <param name="culture">取得スレッドのカルチャ名（空は既定）</param>
        public TimeLineDataThreadManager(TimeLineDataGetEventHandler getDataEvent, string culture)
        {
            _getDataEvent = getDataEvent;
            // An empty or null name leaves the worker threads on the process default culture; an
            // unknown name throws here, at construction.
            _culture = string.IsNullOrEmpty(culture) ? null : new CultureInfo(culture);
        }

        /// <summary>
        /// タイムラインデータ取得スレッドを開始します。実行中の取得は打ち切ります。
        /// </summary>
        /// <param name="serverIpAddress">タイムラインサーバのIPアドレス</param>
        /// <param name="serverPort">タイムラインサーバのポート（0以下は既定）</param>
        /// <param name="recorders">レコーダー（IP・ポート・チャンネル）ごとの取得条件</param>
        /// <param name="start">取得開始日時</param>
        /// <param name="fin">取得終了日時</param>
        public void StartTimeLineDataThread(string serverIpAddress, int serverPort, List<TimeLineInfoParam> recorders, DateTime start, DateTime fin)
        {
            lock (_lock)
            {
                _serverUrl = string.Format("http://{0}:{1}/wcfASDBService", serverIpAddress, serverPort > 0 ? serverPort : DEFAULT_PORT);
                _recorders = recorders;
                _start = start;
                _fin = fin;
            }
            // The request is stored first, and only then is any running fetch stopped and a new
            // one started, so the new thread always reads the new values.
            EndTimeLineDataThread();
            _dataThread = StartThread(GetTimeLineData, "TimeLineDataThread");
        }

        /// <summary>
        /// タイムラインデータ取得スレッドを終了します。
        /// </summary>
        public void EndTimeLineDataThread()
        {
            Thread thread = _dataThread;
            _dataThread = null;
            // A finished thread is just dropped. A live one gets ThreadAbortException, which
            // GetTimeLineData catches, so the superseded request never reaches the callback.
            if (thread != null && thread.IsAlive)
            {
                thread.Abort();
            }
        }

        /// <summary>
        /// ヘルスチェックを開始します。
        /// </summary>
        public void StartTimeLineHelthCheck()
        {
            // Calling this while the loop is alive does nothing, so only one health-check thread
            // polls at a time.
            if (_healthCheckThread != null && _healthCheckThread.IsAlive)
            {
                return;
            }
            _healthCheckEnd.Reset();
            _healthCheckThread = StartThread(HealthCheck, "TimeLineHelthCheck");
        }

        /// <summary>
        /// ヘルスチェックを終了します。
        /// </summary>
        public void EndTimeLineHelthCheck()
        {
            // The event is set first so the loop's WaitOne returns true. The join waits at most
            // five seconds, so a poll that is busy in a slow service call can outlive this method.
            _healthCheckEnd.Set();
            Thread thread = _healthCheckThread;
            _healthCheckThread = null;
            if (thread != null)
            {
                thread.Join(5000);
            }
        }

        private Thread StartThread(ThreadStart start, string name)
        {
            Thread thread = new Thread(start);
            thread.Name = name;
            // Background threads don't keep the process alive when it exits.
            thread.IsBackground = true;
            if (_culture != null)
            {
                thread.CurrentCulture = _culture;
                thread.CurrentUICulture = _culture;
            }
            thread.Start();
            return thread;
        }

        /// <summary>
        /// 要求された期間の録画期間をレコーダーごとに取得して通知します。
        /// </summary>
        private void GetTimeLineData()
        {
            string url;
            List<TimeLineInfoParam> recorders;
            DateTime start;
            DateTime fin;
            // The copies are taken under the lock, so a StartTimeLineDataThread running meanwhile
            // can't mix old and new values into one fetch.
            lock (_lock)
            {
                url = _serverUrl;
                recorders = _recorders;
                start = _start;
                fin = _fin;
            }

            Collection<TimeLineInfoResult> results = new Collection<TimeLineInfoResult>();
            try
            {
                // With no recorders, no channel is opened and the callback still gets an empty
                // collection.
                if (recorders != null && recorders.Count > 0)
                {
                    Call(url, client =>
                    {
                        foreach (TimeLineInfoParam recorder in recorders)
                        {
                            GetTimeLineInfoParameter param = new GetTimeLineInfoParameter();
                            param.recIpAddress = recorder.IpAddress;
                            param.recPort = recorder.Port;
                            param.recChList = recorder.ChList;
                            param.recStart = start;
                            param.recFin = fin;

                            // Result -1 is answered by one logon and one retry on the same
                            // channel. Any other non-zero result adds nothing for that recorder,
                            // and the loop moves on.
                            GetTimeLineInfoResult result = client.GetTimeLineInfo(param);
                            // 未認証の接続元はログオンしてから取り直す
                            if (result.Result == -1 && LogOn(client))
                            {
                                result = client.GetTimeLineInfo(param);
                            }
                            // Results from all recorders go into one flat collection, in recorder
                            // order.
                            if (result.Result == 0 && result.TimeLineInfoColl != null)
                            {
                                foreach (TimeLineInfoResult info in result.TimeLineInfoColl)
                                {
                                    results.Add(info);
                                }
                            }
                        }
                    });
                }
            }
            catch (ThreadAbortException)
            {
                // The runtime rethrows the abort at the end of this catch block; returning here
                // makes sure the callback below is skipped.
                return;
            }
            catch (Exception ex)
            {
                // Other failures are logged. The callback still fires with whatever was collected
                // before the error, possibly nothing.
                APLog.Print("TimeLineDataThreadManager", APLog.LogLevel.ERROR, "GetTimeLineData() " + url + " " + ex.Message);
            }

            if (_getDataEvent != null)
            {
                _getDataEvent(results);
            }
        }

        /// <summary>
        /// タイムラインサービスの生存時刻が進んだら（新しく収集したら）データを取り直します。
        /// </summary>
        private void HealthCheck()
        {
            // WaitOne returns false on each 60-second timeout, which runs one poll, and true once
            // EndTimeLineHelthCheck sets the event.
            while (!_healthCheckEnd.WaitOne(HEALTH_CHECK_INTERVAL))
            {
                string url;
                lock (_lock)
                {
                    url = _serverUrl;
                }
                // No fetch has been requested yet, so there is no URL and this poll is skipped.
                if (url == null)
                {
                    continue;
                }
                try
                {
                    DateTime lifeTime = DateTime.MinValue;
                    Call(url, client =>
                    {
                        GetLifeTimeInfoResult result = client.GetLifeTimeInfo();
                        if (result.Result == -1 && LogOn(client))
                        {
                            result = client.GetLifeTimeInfo();
                        }
                        if (result.Result == 0)
                        {
                            lifeTime = result.LifeTime;
                        }
                    });
                    // Example: readings of 10:00, 10:00 and 10:05 start a fetch after the first
                    // and the third only. A failed call leaves lifeTime at MinValue, which never
                    // exceeds the stored value.
                    if (lifeTime > _lastLifeTime)
                    {
                        _lastLifeTime = lifeTime;
                        Thread thread = _dataThread;
                        // A fetch that is still running is left alone rather than restarted; the
                        // new fetch reuses the stored request.
                        if (thread == null || !thread.IsAlive)
                        {
                            _dataThread = StartThread(GetTimeLineData, "TimeLineDataThread");
                        }
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("TimeLineDataThreadManager", APLog.LogLevel.ERROR, "HelthCheck() " + url + " " + ex.Message);
                }
            }
        }

        /// <summary>
        /// タイムラインサーバへログオンします（ASDBサービスと同じ TimeLineNet の接続情報）。
        /// </summary>
        private static bool LogOn(IWcfAsDb client)
        {
            // The credentials are read from the TimeLineNet connection setting afresh on every
            // logon.
            SQLiteDBConnectString conStr = new SQLiteDBConnectString("TimeLineNet");
            UserAuthenticationParameter param = new UserAuthenticationParameter();
            param.userId = conStr.UserID;
            param.password = conStr.Password;
            // Returns true only when authentication gives Result 0; the callers then repeat their
            // request once.
            return client.UserAuthentication(param).Result == 0;
        }

        private static void Call(string url, Action<IWcfAsDb> action)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Lifts the default receive limit so a large timeline collection fits in one reply.
            binding.MaxReceivedMessageSize = int.MaxValue;
            ChannelFactory<IWcfAsDb> factory = new ChannelFactory<IWcfAsDb>(binding, new EndpointAddress(url));
            try
            {
                // The channel is used only inside action. The factory is closed on success; on any
                // exception it is aborted and the exception is rethrown to the caller's catch.
                action(factory.CreateChannel());
                factory.Close();
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}
