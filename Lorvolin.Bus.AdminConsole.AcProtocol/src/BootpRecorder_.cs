/*
 * Discovers recorder devices and changes their IP settings on top of ProtocolBootP, and decodes
 * the recorder's reply packet. BootpRecorder sends an information request from Hello, registers
 * change requests in ChangeIP keyed by the camera-port MAC, and runs the base
 * ChangeIpRequestThread on a new thread from StartChangeIP; UploadIPAddress waits for that thread.
 * Replies are matched to requests through GetMacAddressInReceivePacket, which reads the
 * camera-port MAC. IsTerminatedChangeIP then reads the shared request collection under a lock.
 * DetectedDeviceInfoRecorder parses a raw reply at fixed byte offsets into camera-port, PC-port
 * and per-camera records, and compares the stored settings with new ones. The remaining classes
 * carry data: both ports' new settings, an unmanaged packet buffer, per-send thread parameters and
 * an FTP listing entry.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;




namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// Recorder-specific layer over ProtocolBootP. It supplies the init arguments, the
    /// information-request argument, the MAC used to match replies and the rule for when a change
    /// request is finished. Sending, receiving and the request collection live in the base class.
    /// </summary>
    public class BootpRecorder : ProtocolBootP, IWorkerThread
    {
        //---------------------------------------------------------------------
        // 列挙型
        //---------------------------------------------------------------------
        public enum Timeout : int
        {
            Dummy = 0,
            MinimumSearchTime = 30000,
            MaximumSearchTime = 300000
        }

        /// <summary>
        /// Each value indexes m_pLockMutex, and LOCKEVENT_MAX is that array's length, so the
        /// constructors create exactly one mutex, at index 0.
        /// </summary>
        public enum LockEvent : int
        {
            LockEventDetectDevice = 0,
            LOCKEVENT_MAX = 1
        }

        public enum PortBranch : int
        {
            PortCamera = 0,
            PortPC = 1
        }


        //---------------------------------------------------------------------
        // 非公開フィールド
        //---------------------------------------------------------------------
        private int m_nPacketSeqNo;
        /// <summary>
        /// Starts at -1 in every constructor.
        /// </summary>
        private int m_nSentTransactionId;
        /// <summary>
        /// Starts at 0xff in every constructor; CheckDataType has no case for 0xff, so it returns
        /// false for that sent type whatever type was received.
        /// </summary>
        private byte m_bySentDateType;
        /// <summary>
        /// Holds non-owned mutexes created by the constructors, indexed by LockEvent values.
        /// </summary>
        private Mutex [] m_pLockMutex;
        /// <summary>
        /// Set by StartChangeIP, possibly to null; CallbackChangeIpFunc forwards results through it
        /// only when it is non-null.
        /// </summary>
        private DelegateCallbackChangeIpFunc m_pCallbackChangeIpFunc;
        /// <summary>
        /// Holds the thread started by the latest StartChangeIP call; UploadIPAddress joins it, and
        /// a later StartChangeIP call replaces it.
        /// </summary>
        private Thread m_pSend1stIpChangeThread = null;

        //---------------------------------------------------------------------
        // デリゲード定義
        //---------------------------------------------------------------------
        public delegate void DelegateCallbackChangeIpFunc(int nRet, byte[] pMacAddr);

        //---------------------------------------------------------------------
        // 公開メソッド
        //---------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BootpRecorder() : base(0)
        {
            // All three constructors run the same initialisation; if any step throws,
            // Dispose(true) is called and the exception is rethrown with its original stack.
            try
            {
                // -1 here, whereas the nNicNo constructor stores the caller's value;
                // UploadIPAddress can also overwrite it later.
                NicNo = -1;
                m_nSentTransactionId = -1;
                m_bySentDateType = 0xff;
                m_pLockMutex = new Mutex[(int)(LockEvent.LOCKEVENT_MAX)];
                m_pLockMutex[(int)(LockEvent.LockEventDetectDevice)] = new Mutex(false);

                m_pDetectDeviceThreadParm = null;
                m_pCallbackChangeIpFunc = null;
                m_pSend1stIpChangeThread = null;
                // Default detect time, used until StartChangeIP stores the caller's value.
                m_nDetectTime = 5;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BootpRecorder(Socket socket) : base(0)
        {
            try
            {
                NicNo = -1;
                m_nSentTransactionId = -1;
                m_bySentDateType = 0xff;
                m_pLockMutex = new Mutex[(int)(LockEvent.LOCKEVENT_MAX)];
                m_pLockMutex[(int)(LockEvent.LockEventDetectDevice)] = new Mutex(false);

                m_pDetectDeviceThreadParm = null;
                m_pCallbackChangeIpFunc = null;
                m_pSend1stIpChangeThread = null;
                m_nDetectTime = 5;

                // The socket is stored as given, with no null check.
                m_pSocket = socket;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BootpRecorder(int nNicNo) : base(0)
        {
            try
            {
                // The only difference from the parameterless constructor: NicNo takes the caller's
                // index instead of -1.
                NicNo = nNicNo;
                m_nSentTransactionId = -1;
                m_bySentDateType = 0xff;
                m_pLockMutex = new Mutex[(int)(LockEvent.LOCKEVENT_MAX)];
                m_pLockMutex[(int)(LockEvent.LockEventDetectDevice)] = new Mutex(false);

                m_pDetectDeviceThreadParm = null;
                m_pCallbackChangeIpFunc = null;
                m_pSend1stIpChangeThread = null;
                m_nDetectTime = 5;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// 起動時検出
        /// </summary>
        public override int Hello()
        {
            // When TaskState is 2, nothing is sent and success is returned; otherwise the result
            // of SendInfoReq(10670), the same call SendInfoReq() makes, is returned directly.
            if (TaskState == 2)
                return AcResult.SUCCEEDED;
            // 装置探索
            return SendInfoReq(10670);
        }

        /// <summary>
        /// IP アドレス変更
        /// </summary>
        public int ChangeIP(BootpInfoDevice[] NewIpInfos)
        {
            // Only element 0 forms the key: its MAC, turned into a string, identifies the request.
            // The whole array goes into a ChangeIpRecInfo in state REQ_CHG_IP, so element 0 must
            // be the camera-port setting and element 1, if present, the PC-port one.
            if (null != NewIpInfos && 1 <= NewIpInfos.Length)
            {
                // 装置確認 (カメラ・ポート）IP検知向けのインフォは0固定
                String macAddr = ConvertMAC.ToString(NewIpInfos[0].MacAddr);

                // リクエスト登録
                AddChangeIPRequest(macAddr, new ChangeIpRecInfo(NewIpInfos, (int)ChangeIpState.REQ_CHG_IP));
            }
            else
            {
                // Null or empty input registers nothing and returns 2002.
                return 2002;
            }

            return AcResult.SUCCEEDED;
        }

        /// <summary>
        /// 録画機の IP アドレスを変更する：各録画機のカメラ・PC ポートの変更要求を登録し、
        /// nDetectTime の間 IP 変更を試行して終了を待つ
        /// </summary>
        /// <param name="nicNo">BOOTP で使う NIC の添え字</param>
        /// <param name="nDetectTime">IP 変更を試行する最大時間 (ミリ秒)</param>
        /// <param name="newIPAddressInfos">変更後の IP 情報</param>
        public int UploadIPAddress(int nicNo, int nDetectTime, DetectedDeviceInfoRecorder[] newIPAddressInfos)
        {
            // Null or empty input returns err_bad_argument before NicNo or any request is touched.
            if (null == newIPAddressInfos || 0 == newIPAddressInfos.Length)
            {
                return (int)sc_statA.err_bad_argument;
            }
            // NicNo is set before the requests are registered and the thread is started, so the
            // change run uses this NIC.
            NicNo = nicNo;
            foreach (DetectedDeviceInfoRecorder info in newIPAddressInfos)
            {
                // Camera port first and PC port second, matching ChangeIpRecInfo's layout, so the
                // camera-port MAC becomes the key. On a failure the loop returns at once, and
                // requests registered by earlier iterations are not withdrawn here.
                int nRet = ChangeIP(new BootpInfoDevice[] { info.RecPortCamera, info.RecPortPC });
                if (AcResult.SUCCEEDED != nRet)
                {
                    return nRet;
                }
            }
            // A null callback means no per-device result is forwarded; the caller sees only the
            // overall return value.
            int nStart = StartChangeIP(nDetectTime, null);
            if (AcResult.SUCCEEDED != nStart)
            {
                return nStart;
            }
            // Blocks the caller until ChangeIpRequestThread returns, which makes UploadIPAddress
            // synchronous; StartChangeIP set this field before it returned success.
            m_pSend1stIpChangeThread.Join();
            return AcResult.SUCCEEDED;
        }

        /// <summary>
        /// 起動時IP検知向けに動作する単発スレッドの起動
        /// </summary>
        /// <param name="nDetectTime">IP自動変更を試行する最大時間 (ミリ秒)</param>
        /// <param name="pDelegateCallbackChangeIpFunc">IP自動変更を試行する通知先の情報</param>
        public int StartChangeIP(int nDetectTime, DelegateCallbackChangeIpFunc pDelegateCallbackChangeIpFunc)
        {
            // Reset before the new thread exists, so the thread sees false when it starts.
            m_bCancel = false;
            // Null is accepted; CallbackChangeIpFunc then forwards nothing.
            m_pCallbackChangeIpFunc = pDelegateCallbackChangeIpFunc;

            try
            {
                // 検知時間を保存
                m_nDetectTime = nDetectTime;

                // 発見スレッドスタートアップ
                Thread pDetectDeviceThread = new Thread(new ThreadStart(ChangeIpRequestThread));
                // Stored before Start, so the field already names this thread when the method
                // returns; UploadIPAddress relies on that for its Join.
                m_pSend1stIpChangeThread = pDetectDeviceThread;

                pDetectDeviceThread.Start();

                // スレッド起動成功通知
                return AcResult.SUCCEEDED;
            }
            catch (Exception ex)
            {
                // If creating or starting the thread fails, the exception message is kept in
                // LastOsErrorText and 2001 is returned; no callback is made.
                LastOsErrorText = ex.Message;
                return 2001;
            }

        }

        /// <summary>
        /// Thread中のDelegateによる単方向通知用
        /// </summary>
        /// <param name="nRet">通知する変更結果</param>
        /// <param name="pMacAddr">通知するMACアドレス</param>
        public override void CallbackChangeIpFunc(int nRet, byte[] pMacAddr)
        {            
            // The delegate runs synchronously on whichever thread calls this method.
            if (null != m_pCallbackChangeIpFunc)
            {
                m_pCallbackChangeIpFunc(nRet, pMacAddr);
            }
        }

        //---------------------------------------------------------------------
        // 非公開メソッド
        //---------------------------------------------------------------------

        /// <summary>
        /// 初期化
        /// </summary>
        protected override int InitProtocol()
        {
            // プロトコルの初期化
            int nRet = base.InitProtocol(2, 17, 10669, 2848);
            // Both branches return the base result unchanged; the fixed arguments 2, 17, 10669 and
            // 2848 are all this override adds.
            if (nRet == AcResult.SUCCEEDED)
                return AcResult.SUCCEEDED;
            else
                return nRet;
        }

        /// <summary>
        /// 問い合わせ情報パケット送信
        /// </summary>
        protected int SendInfoReq()
        {
            // 問い合わせ情報送信
            return SendInfoReq(10670);
        }

        /// <summary>
        /// 受信したパケット通知の異常判定処理
        /// </summary>
        /// <param name="pReceiveBuffer">受信バッファ</param>
        /// <param name="receiveBufferLength">受信バッファ長</param>
        /// <param name="deviceMacAddress">受信結果</param>
        /// <returns>true:異常でない/false:異常</returns>
        unsafe protected override bool GetMacAddressInReceivePacket(byte* pReceiveBuffer, Int32 receiveBufferLength, ref byte[] deviceMacAddress)
        {
            // 受信パケットの正当性
            if (false == IsValidReceivePacket(pReceiveBuffer, receiveBufferLength))
            {
                // An invalid packet returns false and leaves deviceMacAddress as the caller passed
                // it.
                return false;
            }

            // デバイスのMACアドレス（カメラポート）
            deviceMacAddress = ConvertMacByte2Arry(pReceiveBuffer + DetectedDeviceInfoRecorder.OSET_CAMERA_PORT + DetectedDeviceInfoRecorder.OSET_MAC_ADDRESS);
            // The MAC was read from byte 92 of the packet (camera-port block at 64 plus MAC field
            // at 28). ChangeIP uses this same camera-port MAC as the request key, so replies match
            // their requests.
            return true;
        }

        /// <summary>
        /// IPアドレスが変更できたか判定
        /// </summary>
        /// <param name="deviceMacAddress">MACアドレス</param>
        /// <returns>判定結果(true:終了/false:継続中)</returns>
        protected override bool IsTerminatedChangeIP(byte[] deviceMacAddress)
        {
            String macAddress;
            ChangeIpInfo changeIpInfo = null;

            try
            {
                // Locking the collection object makes the key lookup, the fetch and the state test
                // one step with respect to other code that locks the same collection.
                lock (m_pChangeIpInfoCollection)
                {
                    macAddress = ConvertMAC.ToString(deviceMacAddress);
                    // A MAC with no registered request counts as finished (true), and so does a
                    // null entry.
                    if (false == m_pChangeIpInfoCollection.ContainsKey(macAddress))
                    {
                        return true;
                    }
                    changeIpInfo = (ChangeIpInfo)m_pChangeIpInfoCollection[macAddress];
                    if (null == changeIpInfo)
                    {
                        return true;
                    }
                    // OK, NG and ERR are the final states; any other state, such as REQ_CHG_IP,
                    // returns false, meaning still in progress.
                    if ((int)ChangeIpState.OK == changeIpInfo.BootpIpChangeState ||
                        (int)ChangeIpState.NG == changeIpInfo.BootpIpChangeState ||
                        (int)ChangeIpState.ERR == changeIpInfo.BootpIpChangeState)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the method falls through to false, treating the
                // request as still in progress.
                SharedInstance.AppLog.Write(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 送信パケットに対して受信パケットが正当なパケットタイプかどうかチェックする。
        /// </summary>
        /// <param name="bySendDateType">送信したdatatype</param>
        /// <param name="byRecvDataType">受信したdatatype</param>
        /// <returns>true:相当/false:不討</returns>
        static protected bool CheckDataType(
            byte bySendDateType,
            byte byRecvDataType)
        {
            bool blRet = false;
            // Each sent type accepts exactly one reply type: 1 expects 4, 2 expects 5, and 3 and 7
            // both expect 6. Any other sent type returns false, including the 0xff the
            // constructors set. For example, sent 2 with received 6 is false.
            switch (bySendDateType)
            {
                case 1:
                    {
                        if (byRecvDataType == 4)
                        {
                            blRet = true;
                        }
                    }
                    break;
                case 2:
                    {
                        if (byRecvDataType == 5)
                        {
                            blRet = true;
                        }
                    }
                    break;
                case 3:
                case 7:
                    {
                        if (byRecvDataType == 6)
                        {
                            blRet = true;
                        }
                    }
                    break;
            }
            return blRet;
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            // Both branches pass the disposing flag to the base class unchanged; in the disposing
            // branch the finally makes the base call run even if the try block throws.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// テンポラリパケットクラス
    /// </summary>
    class TempPacket : IDisposable
    {
        /// <summary>
        /// Raw unmanaged buffer taken over from the caller; FinalRelease frees it with
        /// Marshal.FreeHGlobal, so it must come from Marshal.AllocHGlobal.
        /// </summary>
        public unsafe byte* byPacketBuf = null;
        /// <summary>
        /// Byte count of the buffer; it is only stored and plays no part in freeing.
        /// </summary>
        public uint dwPacketLen = 0;

        /// <summary>
        /// The pointer is stored, not copied, so no other holder of it may use the buffer after
        /// Dispose.
        /// </summary>
        public unsafe TempPacket(byte * packetbuf, uint packetlen)
        {
            byPacketBuf = packetbuf;
            dwPacketLen = packetlen;
        }

        unsafe private void FinalRelease()
        {
            // A null pointer is skipped, so a packet built with a null buffer disposes without a
            // call.
            if (byPacketBuf != null)
                Marshal.FreeHGlobal((IntPtr)byPacketBuf);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="bDisposing">破棄要求</param>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                this.FinalRelease();
            }
        }

        /// <summary>
        ///  破棄要求
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) frees only when its flag is true, and this is the call that passes
            // true.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// 登録IPアドレス情報記録クラス（カメラ・PC両系対応）
    /// </summary>
    public class ChangeIpRecInfo : ChangeIpInfo
    {

        // IPアドレス設定（PCポート側IP設定値保持用）
        public BootpInfoDevice m_PcPortIpAddr;

        /// <summary>
        /// Element 0 goes to the base class as the camera-port setting; element 1, if present,
        /// becomes the PC-port setting.
        /// </summary>
        public ChangeIpRecInfo(BootpInfoDevice[] newIpAddrs, int nState)
            : base(newIpAddrs[0], nState)
        {
            if (null == newIpAddrs)
            {
                throw new ArgumentNullException("newIpAddrs");
            }
            // With a single-element array, m_PcPortIpAddr stays at its default value and PcPortIP
            // returns that.
            if (2 <= newIpAddrs.Length)
            {
                m_PcPortIpAddr = newIpAddrs[1];
            }
            // Set after the base constructor runs, so the state starts as REQ_CHG_IP whatever
            // nState was passed.
            m_nBootpIpChangeState = (int)(ChangeIpState.REQ_CHG_IP);
        }

        /// <summary>
        /// カメラ側用IP設定値読込用
        /// </summary>
        public BootpInfoDevice CamPortIP
        {
            get
            {
                return m_pNewIpAddr;
            }
        }

        /// <summary>
        /// PC側用IP設定値読込用
        /// </summary>
        public BootpInfoDevice PcPortIP
        {
            get
            {
                return m_PcPortIpAddr;
            }
        }

    }

    /// <summary>
    /// 検出済みデバイス記録クラス
    /// </summary>
    public class DetectedDeviceInfoRecorder
    {
        //---------------------------------------------------------------------
        // 定数
        //---------------------------------------------------------------------
        // カメラ最大数
        private const int ARRAY_MAX_MODEL = 32;
        // ポート情報1件のサイズ
        private const int PORT_INFO_SIZE = 40;
        // カメラポート情報の先頭位置
        internal const int OSET_CAMERA_PORT = 64;
        // PCポート情報の先頭位置
        private const int OSET_PC_PORT = 104;
        // カメラ情報の先頭位置
        private const int OSET_CAMERA_TOP = 144;
        // ポート情報内の各項目の位置
        private const int OSET_DEVICE_STATE = 0;
        /// <summary>
        /// Each port and camera record is 40 bytes: state at 0, model name at 1 to 15, IP at 16,
        /// subnet mask at 20, gateway at 24, six MAC bytes at 28 to 33, HTTP port at 34 and 35, and
        /// DHCP flag at 36. The blocks follow each other: camera port at 64, PC port at 104 (64 +
        /// 40), and 32 camera records from 144, ending at 144 + 32 × 40 = 1424.
        /// </summary>
        private const int OSET_MODEL_NAME = 1;
        private const int OSET_IP_ADDRESS = 16;
        private const int OSET_SUBNET_MASK = 20;
        private const int OSET_DEFAULT_GATEWAY = 24;
        internal const int OSET_MAC_ADDRESS = 28;
        private const int OSET_HTTP_PORT_NO = 34;
        private const int OSET_DHCP_ENABLE = 36;
        // MACアドレス長
        private const int MAC_ADDRESS_SIZE = 6;

        //---------------------------------------------------------------------
        // 公開フィールド
        //---------------------------------------------------------------------
        public unsafe TagIPSetupPCPacket * m_pstDeviceInfo;
        /// <summary>
        /// Filled by AnalyzeDeviceInfo; the two port fields can also be set through RecPortPC and
        /// RecPortCamera.
        /// </summary>
        public BootpInfoDevice m_pDeviceRecInfoPcPort;
        public BootpInfoDevice m_pDeviceRecInfoCameraPort;
        /// <summary>
        /// Allocated with 32 slots, then shrunk by AnalyzeDeviceInfo to the number of cameras that
        /// have a nonzero IP address.
        /// </summary>
        public BootpInfoDevice[] m_pDeviceCamInfoCollection;

        //---------------------------------------------------------------------
        // プロパティ
        //---------------------------------------------------------------------
        // カメラポート情報
        public BootpInfoDevice RecPortCamera
        {
            get { return m_pDeviceRecInfoCameraPort; }
            set { m_pDeviceRecInfoCameraPort = value; }
        }

        // PCポート情報
        public BootpInfoDevice RecPortPC
        {
            get { return m_pDeviceRecInfoPcPort; }
            set { m_pDeviceRecInfoPcPort = value; }
        }

        // カメラ数
        public int CameraCount
        {
            // Length of the compacted array after AnalyzeDeviceInfo; before that, or with the
            // parameterless constructor, it is 32.
            get { return m_pDeviceCamInfoCollection.Length; }
        }
        //---------------------------------------------------------------------
        // 公開メソッド
        //---------------------------------------------------------------------

        /// <summary>
        /// コンストラクタ（デバイス情報[TagIPSetupPCPacket pstDeviceInfo]をコピー）
        /// </summary>
        unsafe public DetectedDeviceInfoRecorder(DetectedDeviceInfoRecorder src)
        {
            // Copies references only: both objects then use the same packet pointer and the same
            // camera array, so a later change to that array is seen by both. A null src throws
            // NullReferenceException.
            m_pstDeviceInfo = src.m_pstDeviceInfo;
            m_pDeviceRecInfoPcPort = src.m_pDeviceRecInfoPcPort;
            m_pDeviceRecInfoCameraPort = src.m_pDeviceRecInfoCameraPort;
            m_pDeviceCamInfoCollection = src.m_pDeviceCamInfoCollection;
        }

        /// <summary>
        /// コンストラクタ（上位からデバイス情報が[TagIPSetupPCPacket pstDeviceInfo]渡される場合）
        /// </summary>
        unsafe public DetectedDeviceInfoRecorder(Byte* pPacketBuf)
        {
            // 取得情報を保持
            m_pDeviceRecInfoPcPort = new BootpInfoDevice();
            // AnalyzeDeviceInfo keeps the buffer pointer and IsChangedNetworkInformation reads it
            // again, so the buffer must stay valid for as long as this object is used.
            m_pDeviceRecInfoCameraPort = new BootpInfoDevice();
            m_pDeviceCamInfoCollection = new BootpInfoDevice[ARRAY_MAX_MODEL];

            // 上位言語より取得した実機情報ポインタをローカルに保持
            AnalyzeDeviceInfo((TagIPSetupPCPacket*)pPacketBuf);
        }


        /// <summary>
        /// コンストラクタ（上位からデバイス情報が渡されない場合）
        /// </summary>
        unsafe public DetectedDeviceInfoRecorder()
        {
            // 取得情報を保持
            m_pDeviceRecInfoPcPort = new BootpInfoDevice();
            m_pDeviceRecInfoCameraPort = new BootpInfoDevice();
            // No packet is held, so IsChangedNetworkInformation on this object throws until
            // AnalyzeDeviceInfo supplies one.
            m_pDeviceCamInfoCollection = new BootpInfoDevice[ARRAY_MAX_MODEL];

            // 取得情報のポインタを破棄
            m_pstDeviceInfo = (TagIPSetupPCPacket*)0;
        }


        /// <summary>
        /// 発見装置 情報解析
        /// </summary>
        /// <param name="pstDeviceInfo">デバイス情報</param>
        /// <returns>true:取得成功/false:取得失敗</returns>
        unsafe public bool AnalyzeDeviceInfo(TagIPSetupPCPacket* pstDeviceInfo)
        {
            // 取得情報を保持
            m_pstDeviceInfo = pstDeviceInfo;
            // 処理継続
            // カメラ接続ポートの情報を取得
            try
            {
                // The pointer was stored before parsing, so it is kept even if parsing below
                // fails.
                byte* pCameraPort = (byte*)m_pstDeviceInfo + OSET_CAMERA_PORT;
                // IP, mask and gateway are read as raw 4-byte ints in the packet's byte order,
                // with no conversion; IsChangedNetworkInformation compares them the same raw way.
                m_pDeviceRecInfoCameraPort.IpAddr = *(int*)(pCameraPort + OSET_IP_ADDRESS);
                m_pDeviceRecInfoCameraPort.SubnetIpAddr = *(int*)(pCameraPort + OSET_SUBNET_MASK);
                m_pDeviceRecInfoCameraPort.GatewayIpAddr = *(int*)(pCameraPort + OSET_DEFAULT_GATEWAY);
                byte[] cameraMacAddr = new byte[MAC_ADDRESS_SIZE];
                // The MAC is copied into a new array, so the record does not depend on the packet
                // buffer afterwards.
                for (int i = 0; i < MAC_ADDRESS_SIZE; i++)
                {
                    cameraMacAddr[i] = pCameraPort[OSET_MAC_ADDRESS + i];
                }
                m_pDeviceRecInfoCameraPort.MacAddr = cameraMacAddr;                
                // The port field is in network byte order, and Htons swaps it back on a
                // little-endian host. Example: bytes 0x1F 0x90 read as ushort 0x901F, which swaps
                // to 0x1F90 = 8080.
                m_pDeviceRecInfoCameraPort.HttpPortNo = (int)Htons(*(ushort*)(pCameraPort + OSET_HTTP_PORT_NO));
                // Any nonzero byte means DHCP is enabled.
                m_pDeviceRecInfoCameraPort.EnableDhcp = (pCameraPort[OSET_DHCP_ENABLE] == 0x00) ? false : true;
                m_pDeviceRecInfoCameraPort.ModelName = ReadModelName(pCameraPort + OSET_MODEL_NAME);
                m_pDeviceRecInfoCameraPort.DeviceState = pCameraPort[OSET_DEVICE_STATE];

                // PC接続ポートの情報を取得
                byte* pPcPort = (byte*)m_pstDeviceInfo + OSET_PC_PORT;
                // Same field layout as the camera-port block, 40 bytes further on.
                m_pDeviceRecInfoPcPort.IpAddr = *(int*)(pPcPort + OSET_IP_ADDRESS);
                m_pDeviceRecInfoPcPort.SubnetIpAddr = *(int*)(pPcPort + OSET_SUBNET_MASK);
                m_pDeviceRecInfoPcPort.GatewayIpAddr = *(int*)(pPcPort + OSET_DEFAULT_GATEWAY);
                byte[] pPcMacAddr = new byte[MAC_ADDRESS_SIZE];
                for (int i = 0; i < MAC_ADDRESS_SIZE; i++)
                {
                    pPcMacAddr[i] = pPcPort[OSET_MAC_ADDRESS + i];
                }
                m_pDeviceRecInfoPcPort.MacAddr = pPcMacAddr;                
                m_pDeviceRecInfoPcPort.HttpPortNo = (int)Htons(*(ushort*)(pPcPort + OSET_HTTP_PORT_NO));
                m_pDeviceRecInfoPcPort.EnableDhcp = (pPcPort[OSET_DHCP_ENABLE] == 0x00) ? false : true; 
                m_pDeviceRecInfoPcPort.ModelName = ReadModelName(pPcPort + OSET_MODEL_NAME);
                m_pDeviceRecInfoPcPort.DeviceState = pPcPort[OSET_DEVICE_STATE];

                // カメラは32個
                int lCameraCount = 0;
                // Scans all 32 camera records; records whose IP is 0 are skipped, and the rest are
                // packed to the front of the array in order.
                for (int i = 0; i < ARRAY_MAX_MODEL; i++)
                {
                    // Record i starts at 144 + 40 × i; for example, record 2 starts at 224 and its
                    // IP field at 240.
                    byte* pCamera = (byte*)m_pstDeviceInfo + OSET_CAMERA_TOP + (i * PORT_INFO_SIZE);

                    // IP設定が行われていない場合飛ばす
                    if (*(int*)(pCamera + OSET_IP_ADDRESS) == 0)
                        continue;

                    // カメラの情報を初期化
                    BootpInfoDevice recCameraInfo = new BootpInfoDevice();

                    // IPアドレス他を保存
                    recCameraInfo.IpAddr = *(int*)(pCamera + OSET_IP_ADDRESS);
                    recCameraInfo.SubnetIpAddr = *(int*)(pCamera + OSET_SUBNET_MASK);
                    recCameraInfo.GatewayIpAddr = *(int*)(pCamera + OSET_DEFAULT_GATEWAY);
                    byte[] recCameraInfoMacAddr = new byte[MAC_ADDRESS_SIZE];
                    for (int j = 0; j < MAC_ADDRESS_SIZE; j++)
                    {
                        recCameraInfoMacAddr[j] = pCamera[OSET_MAC_ADDRESS + j];
                    }
                    recCameraInfo.MacAddr = recCameraInfoMacAddr;                    
                    // This reads the camera HTTP port through Htons, like the two port blocks
                    // above.
                    recCameraInfo.HttpPortNo = (int)Htons(*(ushort*)(pCamera + OSET_HTTP_PORT_NO));
                    recCameraInfo.EnableDhcp = (pCamera[OSET_DHCP_ENABLE] == 0x00) ? false : true;
                    recCameraInfo.DeviceState = pCamera[OSET_DEVICE_STATE];
                    recCameraInfo.ModelName = ReadModelName(pCamera + OSET_MODEL_NAME);

                    // カメラ情報を保存
                    m_pDeviceCamInfoCollection[lCameraCount++] = recCameraInfo;
                }
                // Example: if only records 0 and 5 have an IP, lCameraCount is 2 and the array
                // shrinks to length 2, holding them at indexes 0 and 1. If an exception is thrown
                // before this line, the array keeps its 32 slots.
                Array.Resize(ref m_pDeviceCamInfoCollection, lCameraCount);   // 実カメラ数に再設定

            }
            catch(System.Exception ex)
            {
                // The exception is logged and false is returned; fields set before the failure
                // keep their new values.
                SharedInstance.AppLog.Write(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定カメラのパラメータ取得
        /// </summary>
        /// <param name="nIdx">インデックス</param>
        /// <param name="pCameraInfo">カメラ情報</param>
        /// <returns>SUCCEEDED/エラー</returns>
        public int GetCameraInfo(
            int nIdx,
            ref BootpInfoDevice pCameraInfo)
        {
            // カメラ情報の妥当性を確認
            if (0 <= nIdx && nIdx < m_pDeviceCamInfoCollection.Length)
            {
                // 取得出来ているのなら戻す
                pCameraInfo = m_pDeviceCamInfoCollection[nIdx];
                // nIdx refers to the compacted array, not to the packet's record number; an index
                // out of range returns 2002 and leaves pCameraInfo unchanged.
                return AcResult.SUCCEEDED;
            }
            // 上位には、取得していた情報はない
            return 2002;
        }

        /// <summary>
        /// 起動時検出情報不正チェック
        /// </summary>
        /// <returns>異常/正常</returns>
        unsafe public bool IsChangedNetworkInformation(DetectedDeviceInfoRecorder newRecorderInformation)
        {
            // Returns true when any connection setting of either port differs between the stored
            // packet and the new data: IP, DHCP flag, gateway, subnet mask or HTTP port. Model
            // name, MAC and device state are not compared.
            if (null == newRecorderInformation)
            {
                throw new ArgumentNullException("newRecorderInformation");
            }
            // A zero packet pointer (parameterless constructor without AnalyzeDeviceInfo) throws
            // AdminConsoleException with code 2000.
            if (!(m_pstDeviceInfo != (TagIPSetupPCPacket*)0))
            {
                throw new AcCommon.AdminConsoleException(2000);
            }
            try
            {
                BootpInfoDevice pNewRecCamData = newRecorderInformation.m_pDeviceRecInfoCameraPort;

                // カメラポートのコネクションセッティング
                byte* pCameraPort = (byte*)m_pstDeviceInfo + OSET_CAMERA_PORT;
                // The camera port is checked first, and the method returns as soon as one field
                // differs. The HTTP port is compared in network order: Htons converts the new
                // value (80 becomes 0x5000 on a little-endian host) to match the raw ushort in the
                // packet.
                if (*(int*)(pCameraPort + OSET_IP_ADDRESS) != pNewRecCamData.IpAddr
                    || pCameraPort[OSET_DHCP_ENABLE] != (newRecorderInformation.m_pDeviceRecInfoCameraPort.EnableDhcp ? 1 : 0)
                    || *(int*)(pCameraPort + OSET_DEFAULT_GATEWAY) != pNewRecCamData.GatewayIpAddr
                    || *(int*)(pCameraPort + OSET_SUBNET_MASK) != pNewRecCamData.SubnetIpAddr
                    || *(ushort*)(pCameraPort + OSET_HTTP_PORT_NO) != Htons((ushort)pNewRecCamData.HttpPortNo))
                {
                    return true;
                }

                // PCポートのコネクションセッティング
                BootpInfoDevice pNewRecPcData = newRecorderInformation.m_pDeviceRecInfoPcPort;
                // Reached only when every camera-port field matched.
                byte* pPcPort = (byte*)m_pstDeviceInfo + OSET_PC_PORT;
                if (*(int*)(pPcPort + OSET_IP_ADDRESS) != pNewRecPcData.IpAddr 
                    || pPcPort[OSET_DHCP_ENABLE] != (newRecorderInformation.m_pDeviceRecInfoPcPort.EnableDhcp ? 1 : 0)
                    || *(int*)(pPcPort + OSET_DEFAULT_GATEWAY) != pNewRecPcData.GatewayIpAddr
                    || *(int*)(pPcPort + OSET_SUBNET_MASK) != pNewRecPcData.SubnetIpAddr
                    || *(ushort*)(pPcPort + OSET_HTTP_PORT_NO) != Htons((ushort)pNewRecPcData.HttpPortNo))
                {
                    return true;
                }
            }
            catch(System.Exception ex)
            {
                // An exception is logged and reported as false, the same result as no change.
                AcCommon.SharedInstance.AppLog.Write(ex.ToString());
                return false;
            }
            return false;
        }

        /// <summary>
        /// ホストバイトオーダーからネットワークバイトオーダーへの変換
        /// </summary>
        private static ushort Htons(ushort value)
        {
            // IPAddress.HostToNetworkOrder swaps the two bytes on a little-endian host and leaves
            // them as they are on a big-endian one. The casts keep all 16 bits, so 0x1234 becomes
            // 0x3412 on little-endian.
            return (ushort)IPAddress.HostToNetworkOrder((short)value);
        }

        /// <summary>
        /// 機種名の読込（フィールド長の範囲内で終端まで）
        /// </summary>
        private static unsafe string ReadModelName(byte* pName)
        {
            // The name field runs from offset 1 up to the IP field at 16, so at most 15 bytes are
            // read.
            int nMax = OSET_IP_ADDRESS - OSET_MODEL_NAME;
            int nLen = 0;
            // Stops at the first zero byte or after 15 bytes, so a name that fills the field
            // without a terminator still stays within the record.
            while (nLen < nMax && pName[nLen] != 0)
            {
                nLen++;
            }
            // The bytes are decoded by the sbyte* String constructor; an empty field (first byte
            // 0) gives an empty string.
            return new String((sbyte*)pName, 0, nLen);
        }
    }

    /// <summary>
    /// デバイス検知処理につかうパラメータクラス
    /// </summary>
    public class RecIpSetupThreadParm {

        //---------------------------------------------------------------------
        // 公開フィールド
        //---------------------------------------------------------------------
        public IPEndPoint m_pSendAddr;
        /// <summary>
        /// Pointer to the packet to send, stored as given; this class never frees it.
        /// </summary>
        public unsafe Byte * m_pSendBuf;
        public Int32 m_lSendBufLen;
        public ChangeIpRecInfo m_pChangeIpInfo;
        protected IWorkerThread m_IwkThread;

        //---------------------------------------------------------------------
        // プロパティ
        //---------------------------------------------------------------------
        public ChangeIpInfo ReqChgIpInfo
        {
            // Returns the request as its base type ChangeIpInfo.
            get { return m_pChangeIpInfo; }
        }

        public IWorkerThread WorkerThread
        {
            get { return m_IwkThread; }
        }

        //---------------------------------------------------------------------
        // コンストラクタ
        //---------------------------------------------------------------------
        unsafe public RecIpSetupThreadParm(
            IPEndPoint pSendAddr,
            Byte * pSendBuf,
            Int32 lSendBufLen,
            ChangeIpRecInfo pChangeIpInfo,
            IWorkerThread IwkTrd)
        {
            // All arguments are stored as given, with no checks or copies.
            m_pSendAddr = pSendAddr;
            m_pSendBuf = pSendBuf;
            m_lSendBufLen = lSendBufLen;
            m_pChangeIpInfo = pChangeIpInfo;
            m_IwkThread = IwkTrd;
        }

    }

    /// <summary>
    /// One entry of a directory listing: a name and a flag for whether it is a directory.
    /// </summary>
    public class FtpResultListDirectory 
    {
        //---------------------------------------------------------------------
        // 公開フィールド
        //---------------------------------------------------------------------
        // ディレクトリかどうか
        protected bool m_bPath;
        // ファイル名
        protected string m_strName;

        //---------------------------------------------------------------------
        // プロパティ
        //---------------------------------------------------------------------
        // ディレクトリかどうか
        public bool IsPath 
        {
            get { return m_bPath; }
            set { m_bPath = value; }
        }
        // ファイル名
        public string Name 
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        //---------------------------------------------------------------------
        // 公開メソッド
        //---------------------------------------------------------------------
        public FtpResultListDirectory(bool ispath, string nam)
        {
            m_bPath = ispath;
            m_strName = nam;
        }

        /// <summary>
        /// Leaves IsPath false and Name null.
        /// </summary>
        public FtpResultListDirectory()
        {
        }
    }
}
