/*
 * Keeps one shared WCF duplex connection from this GUI to a separate download-queue server
 * process, and starts that process when a named mutex shows it is not running. Connect drops any
 * old channel and builds an endpoint URL from config values and a port. The port comes from shared
 * memory, or else from probing netstat upward from 50000, and the server process is given the same
 * URL. The request and notify methods go through the shared channel only while _service is set,
 * and they log and swallow failures. A server exit notification closes the channel, and callers
 * check IsConnected or IsNeedConnect and call Connect again.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Text;
using System.ServiceModel;
using System.Configuration;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;
using Lorvolin.Bus.Asx.Logic.Equipments;
 
namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// The constructor is private, so the only instance is the one handed out by Instance, and
    /// every caller shares its _channelFactory and _service.
    /// </summary>
    public class DownloadQueueClientWcfCtrl : IDisposable
    {
        /// <summary>
        /// WCFサーバポート番号
        /// </summary>
        const int WCF_SERVER_PORT = 50000;
 
        /// <summary>
        /// 鍵プロパティ名(プロトコル)
        /// </summary>
        const string CFGKEY_PROTOCOL = "WCF Protocol";

        /// <summary>
        /// 鍵プロパティ名(ホスト名)
        /// </summary>
        const string CFGKEY_SERVER_NAME = "WCF DownloadQueue Server name";
 
        /// <summary>
        /// サーバEXE名
        /// </summary>
        const string SERVER_EXE_NAME = "ASMDownloadQueue.exe";
 
        /// <summary>
        /// 登録サービスWCFサーバインスタンス
        /// </summary>
        private IServer _service = null;
 
        /// <summary>
        /// クライアントチャネル
        /// </summary>
        private DuplexChannelFactory<IServer> _channelFactory = null;
 
        /// <summary>
        /// インスタンス
        /// </summary>
        private static DownloadQueueClientWcfCtrl _instance = null;
 
        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static DownloadQueueClientWcfCtrl Instance
        {
            get
            {
                // The object is created on first access, and every later access returns that same
                // object.
                if (_instance == null)
                {
                    _instance = new DownloadQueueClientWcfCtrl();
                }
                return _instance;
            }
        }
 
        /// <summary>
        /// 接続フラグ
        /// </summary>
        /// <remarks>falseを返した場合は、呼出側でreconnectする必要があります</remarks>
        public bool IsConnected
        {
            get
            {
                // Only a missing factory or a Faulted one counts as disconnected, so a factory in
                // any other state, such as Created or Opened, reports true.
                if (_channelFactory == null)
                {
                    return false;
                }
                if (_channelFactory.State == CommunicationState.Faulted)
                {
                    return false;
                }
 
                return true;
            }
        }
 
        /// <summary>
        /// サーバ存在フラグ
        /// </summary>
        public bool IsExistServer
        {
            get
            {
                // The server process is taken to hold this named mutex for its whole lifetime, so
                // it serves as a cross-process "server is running" probe.
                string MutexName = "ASMDownloadQueueMutex"; //プロセス間で共有される名前付きMutexの名前
                //Mutexオブジェクトを作成する
                Mutex mutex = new System.Threading.Mutex(false, MutexName);
 
                //ミューテックスの所有権が要求されているか確認する
                if (mutex.WaitOne(10) == false)
                {
                    //ミューテックスの所有権を得られていない→起動している
                    return true;
                }
                //ミューテックスを解放する
                mutex.ReleaseMutex();
                return false;
            }
        }
        
        /// <summary>
        /// 接続要否フラグ
        /// </summary>
        public bool IsNeedConnect
        {
            get
            {
                // Server absence is checked first, so a reconnect is requested even when the local
                // factory still looks usable.
                if (IsExistServer == false)
                {
                    return true;
                }
                if (IsConnected == false)
                {
                    return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private DownloadQueueClientWcfCtrl()
        {
        }
         
        
        /// <summary>
        /// WCF接続:  通信開始
        /// </summary>
        public void Connect(int size)
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Detail, string.Format("{0}.{1}()", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name));
            //WCFイベントハンドラ登録
            ClientImpl.ClExitNtyEvent += new ClientImpl.DelegateClExitNtyEvent(ClientImpl_ClExitNtyEvent);
 
            try
            {
                //WCF通信終了
                Close();
 
                // The URL is built before the server is started because the same string is passed
                // to the server, so both sides agree on port and path.
                string url = GetWcfUrl();
 
                //サーバ起動
                if (IsExistServer == false)
                {
                    StartProcess(url, size);
                }
 
                //コールバックの登録
                ClientImpl client = new ClientImpl();
                _channelFactory = new DuplexChannelFactory<IServer>(client);
 
                //バインド情報の設定
                _channelFactory.Endpoint.Binding = new NetTcpBinding();
                _channelFactory.Endpoint.Contract.ContractType = typeof(IServer);        //IServerクラスとの関連づけ
                _channelFactory.Endpoint.Address = new System.ServiceModel.EndpointAddress(url);    //サービスURLを指定する
                // The channel is created lazily, and Initialize is the first call made on it, so
                // connection failures surface there.
                _service = _channelFactory.CreateChannel();
 
                _service.Initialize();
 
            }
            catch (Exception ex)
            {
                APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Error, string.Format("{0}.{1}():  ex={2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                // A failure anywhere in setup is logged, not rethrown, and the fields are reset so
                // IsConnected reports false and the caller can retry.
                Close();
            }
        }
        
        /// <summary>
        /// WCF通信終了
        /// </summary>
        public void Close()
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Detail, string.Format("{0}.{1}()", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name));
            if (_channelFactory != null)
            {
                try
                {
                    // Errors from Abort or Close are logged only, and finally clears the field
                    // either way, so Close never throws to callers.
                    _channelFactory.Abort();
                    _channelFactory.Close();
                }
                catch (Exception ex)
                {
                    APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Error, string.Format("{0}.{1}():  ex={2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                }
                finally
                {
                    _channelFactory = null;
                }
            }
            // _service is cleared even when no factory existed, so the service methods below
            // become no-ops.
            _service = null;
        }
        
        /// <summary>
        /// WCFサーバURL取得
        /// </summary>
        private string GetWcfUrl()
        {
            //ポート作成
            int port = CreatePort();
            //プロトコル
            string protocol = ConfigurationManager.AppSettings[CFGKEY_PROTOCOL];
            //サーバ名
            string serverName = ConfigurationManager.AppSettings[CFGKEY_SERVER_NAME];
 
            return string.Format("{0}://localhost:{1}/{2}/", protocol, port, serverName);
        }
        
        /// <summary>
        /// ポート作成
        /// </summary>
        private int CreatePort()
        {           
            // 共有メモリからポート番号を読み出す
            int portNo = WCF_SERVER_PORT;
            // If shared memory holds a value, its first four bytes are read as an Int32 and used
            // directly, with no netstat probe.
            byte[] ReadPortByte = SharedMemoryManager.ReadMemoryMap(SharedMemoryName.EXC_DOWNLOADQUEUE_PORT);
            if (ReadPortByte != null)
            {
                portNo = BitConverter.ToInt32(ReadPortByte, 0);
                return portNo;
            }
 
            int times = 0;
            while (true)
            {
                try
                {
                    //netstat実行
                    Process p = new Process();
                    p.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardInput = false;
                    p.StartInfo.CreateNoWindow = true;
 
                    // netstat /nao lists all connections and listeners numerically, and findstr
                    // keeps lines containing ":<port>". For example, any output for ":50000" moves
                    // the search to 50001.
                    p.StartInfo.Arguments = "/c netstat /nao | findstr \":" + portNo + "\"";
 
                    p.Start();
                    string result = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    p.Close();
 
                    //使用中のポートか確認
                    if (result == string.Empty)
                    {
                        break;
                    }
                    else
                    {
                        portNo++;
                    }
                }
                catch (Exception)
                {
                    // Exceptions, such as failing to start the shell, propagate through GetWcfUrl
                    // into Connect's catch, which logs and closes.
                    throw;
                }
                times++;
            }
 
            return portNo;
        }
        
        /// <summary>
        /// プロセススタート
        /// </summary>
        /// <param name="url">WCFサーバURL</param>
        private void StartProcess(string url, int size)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Url=");
                sb.Append(url);
                sb.Append(" ");
                sb.Append("Size=");
                sb.Append(size);
 
                string arg = sb.ToString();
 
                //プロセスインスタンスを起動する
                Process p = Process.Start(SERVER_EXE_NAME, arg);
 
                //起動するまでループ
                while (p.MainWindowHandle == IntPtr.Zero)
                {
                    Thread.Sleep(10);
                    p.Refresh();
                }
 
                //アイドリング状態まで待機
                p.WaitForInputIdle();
 
            }
            catch (Exception ex)
            {
                // Start failures are logged only, and Connect still goes on to create the channel,
                // where Initialize then fails and is caught.
                APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Error, string.Format("{0}.{1}():  ex={2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        
        /// <summary>
        /// WCF終了通知イベントハンドラ
        /// </summary>
        private void ClientImpl_ClExitNtyEvent()
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Detail, string.Format("{0}.{1}(): {2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "終了通知を受信しました！！"));
            
            //終了通知受信
            Close();
        }
 
        #region WCFサービス

        /// <summary>
        /// クライアントからサーバへの要求
        /// </summary>
        /// <param name="registCount"></param>
        /// <param name="freeCount"></param>
        public void SvQueueingCountReq(out int registCount, out int freeCount)
        {
            // The out values are zeroed up front so they are assigned on every path.
            registCount = 0;
            freeCount = 0;

            //登録件数の取得 
            SvQueueingCountReqDataRes retData = SvQueueingCountReq();
            registCount = retData.registCount;
            freeCount = retData.freeCount;
        }
        
        /// <summary>
        /// WCF通信（SvQueueingCountReq）
        /// </summary>
        private SvQueueingCountReqDataRes SvQueueingCountReq()
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Detail, string.Format("{0}.{1}()", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name));

            SvQueueingCountReqDataRes retData = null;

            try
            {
                if (_service != null)
                {
                    retData = _service.SvQueueingCountReq();
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Error, string.Format("{0}.{1}():  ex={2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                // When there is no channel or the call threw, a default-constructed response is
                // returned instead of null.
                if (retData == null)
                {
                    retData = new SvQueueingCountReqDataRes();
                }
            }

            return retData;
        }
        #endregion

        /// <summary>
        /// クライアントからサーバへの通知
        /// </summary>
        public void SvDownloadInformationNty(
            int equipmentID,
            string dirPath,
            string downloadFileName,
            bool viewerFlg,
            bool audioFlg,
            bool reservedSDFlg,
            bool asr500AudioErrorFlg,
            string saveFileName,
            string recorderName,
            string cameraName,
            int fileType,
            System.Collections.ObjectModel.Collection<SDDownloadInfo> downloadList,
            string uid)
        {
            // Each parameter maps one-to-one onto a field of the data contract sent to the server.
            SvDownloadInformationNtyData data = new SvDownloadInformationNtyData
            {
                equipmentID = equipmentID,
                dirPath = dirPath,
                downloadFileName = downloadFileName,
                viewerFlg = viewerFlg,
                audioFlg = audioFlg,
                reservedSDFlg = reservedSDFlg,
                asr500AudioErrorFlg = asr500AudioErrorFlg,
                saveFileName = saveFileName,
                recorderName = recorderName,
                cameraName = cameraName,
                fileType = fileType,
                downloadList = downloadList,
                uid = uid,
            };
            SvDownloadInformationNty(data);
        }
        
        private void SvDownloadInformationNty(SvDownloadInformationNtyData data)
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Detail, string.Format("{0}.{1}()", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name));

            try
            {
                // When not connected, the notification is dropped without error, and call failures
                // are only logged.
                if (_service != null)
                {
                    _service.SvDownloadInformationNty(data);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Error, string.Format("{0}.{1}():  ex={2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #region 表示サイズ変更

        /// <summary>
        /// 表示サイズ変更
        /// </summary>
        public void SvDisplaySizeNty(int size)
        {
            APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Detail, string.Format("{0}.{1}()", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name));

            try
            {
                // As with the other calls, this is skipped when there is no channel, and errors
                // are logged, not thrown.
                if (_service != null)
                {
                    _service.SvDisplaySizeNty(size);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("WCF_DownloadQueue", APLog.LogLevel.Error, string.Format("{0}.{1}():  ex={2}", System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region IDisposeパターンの実装

        /// <summary>
        /// リソースの解放処理
        /// </summary>
        /// <param name="disposing">呼び出し元</param>
        /// <remarks>継承クラスでオーバーライドする場合、本メソッドを呼び出す必要がある</remarks>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path closes the factory. Dispose(false) does nothing, and the
            // fields keep their values afterwards.
            if (disposing)
            {
                if (_channelFactory != null)
                {
                    _channelFactory.Close();
                }
            }
        }

        /// <summary>
        /// リソースの解放処理本体
        /// </summary>
        /// <remarks>
        /// 使用後はGCから除外してもらう
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed once resources are released through Dispose().
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
