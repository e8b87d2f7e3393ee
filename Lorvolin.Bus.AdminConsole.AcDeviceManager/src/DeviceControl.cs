/*
 * Manages recorders and cameras on the network for bulk IP assignment. It reserves and runs BOOTP
 * IP changes, pings lists of devices, searches a subnet for host addresses that give no reply, and
 * tracks asynchronous requests. Requests live in m_RequestAsyncStateTable under MAC or composite
 * string keys. Their values are either bare AsynchronousState values, as the IP-change entries
 * are, or DeviceInfo objects that carry their own State and Result. Apart from the clears in the
 * InitChangeIP methods and the insert in RequestCamChangeIP, every table access is guarded by a
 * named mutex that StartChangeIP creates. StartChangeIP starts the recorder and camera BOOTP
 * helpers with static callbacks, which reach this object through ThisPtr, and then polls the table
 * until the run is settled. Results travel as 32-bit codes with an error class in the upper 16
 * bits and a detail code in the lower 16.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCtrl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    /// <summary>
    /// 接続機器設定(IP アドレス一括設定)を行うクラス
    /// </summary>
    public class DeviceControl : BaseDevice, IRecBootP, ICamBootP
    {
        #region ■ enum ■
        /// <summary>
        /// 最大同時実行数
        /// </summary>
        public enum MaxSize
        {
            /// <summary>
            ///  固定最大値
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// result download 
            /// </summary>
            Download = 16,
            /// <summary>
            /// result upload
            /// </summary>
            Upload = 16,
            /// <summary>
            /// result スレッド数 ・ダウンロードハードウェア情報
            /// </summary>
            ThreadCountDownloadhardwareInformation = 16,
            /// <summary>
            /// result スレッド数 ・SDフォーマット
            /// </summary>
            ThreadCountFormatSD = 16,
            /// <summary>
            /// result スレッド数 ・ファームウェア更新
            /// </summary>
            ThreadCountUpdateFirmware = 16,
            /// <summary>
            /// result スレッド数 ・障害ログダウンロード
            /// </summary>
            ThreadCountDownloadLogActive = 16

        }
        /// <summary>
        /// 非同期状態
        /// </summary>
        public enum AsynchronousState
        {
            /// <summary>
            /// 要求中
            /// </summary>
            Request,
            /// <summary>
            /// 成功
            /// </summary>
            Ok,
            /// <summary>
            /// 不成功
            /// </summary>
            Ng
        }
        /// <summary>
        /// タスク種別
        /// </summary>
        public enum TaskType
        {
            /// <summary>
            /// アップロードプロパティ
            /// </summary>
            UploadProperty,
            /// <summary>
            /// ダウンロードプロパティ
            /// </summary>
            DownloadProperty,
            /// <summary>
            /// ログをダウンロード
            /// </summary>
            DownloadLog,
            /// <summary>
            /// ファームアップデート
            /// </summary>
            UpdateFirmware,
            /// <summary>
            /// バウンダリーMAX
            /// </summary>
            Max
        }
        #endregion

        #region ■ デリゲート ■
        /// <summary>
        /// IP変更通知の送出先であるデリゲートの型定義
        /// </summary>
        /// <param name="nResult">返却結果</param>
        /// <param name="nDeviceType">装置種別（0:レコーダー  1:カメラ）</param>
        /// <param name="MacAddr">MACアドレス</param>
        public delegate void CallbackChangeIpResult(int nResult, int nDeviceType, byte[] MacAddr);
        /// <summary>
        /// ハードウェア情報DL　通知の送出先であるデリゲートの型定義
        /// </summary>
        /// <param name="nResult">返却結果</param>
        /// <param name="nDeviceType">装置種別</param>
        /// <param name="ipAddr">IPアドレス</param>
        public delegate void CallbackDownloadHardwareInfo(int nResult, int nDeviceType, InfoIpAddr ipAddr);
        /// <summary>
        /// 概況保存 通知の送出先であるデリゲートの型定義
        /// </summary>
        /// <param name="nResult">返却結果</param>
        /// <param name="ipAddr">IPアドレス</param>
        public delegate void CallbackDownloadSummary(int nResult, InfoIpAddr ipAddr);
        /// <summary>
        /// 設定保存（ファイル） 通知の送出先であるデリゲートの型定義
        /// </summary>
        /// <param name="nResult">返却結果</param>
        /// <param name="ipAddr">IPアドレス</param>
        public delegate void CallbackSaveFileDevPropResult(int nResult, InfoIpAddr ipAddr);
        /// <summary>
        /// IP変更　飛んできた情報 通知の送出先であるデリゲートの型定義
        /// </summary>
        /// <param name="newState">状態</param>
        /// <param name="nResult">返却結果</param>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <param name="modelNo">型番</param>
        /// <param name="ipAddress">IPアドレス</param>
        public delegate void DelegateCallbackChangedDeviceState(SystemAdmin.eProgressDeviceStates newState, int nResult, int deviceType, int modelNo, InfoIpAddr ipAddress);
        /// <summary>
        /// COMPLETEDとなった装置が検出された際に、進捗状況を通知する場合のコールバック
        /// </summary>
        /// <param name="nCurPercent">現在の進捗状況（%）</param>
        public delegate void DelegateCallbackProgressPercent(int nCurPercent);

        #endregion
        /// <summary>
        /// HOST ADDRESS
        /// </summary>
        public const int START_HOST_ADDR = 1;
        /// <summary>
        /// BASE OBJECT
        /// </summary>
        protected Hashtable m_RequestAsyncStateTable = new Hashtable();
        /// <summary>
        /// BOOTP INFO ( RECORDER )
        /// </summary>
        private BootpRecorder m_RecBootP;
        /// <summary>
        /// Property for BOOTP
        /// </summary>
        public BootpRecorder RecBootP
        {
            // Set by the NIC-index constructor. InitChangeIP, InitChangeIP_Check, StartChangeIP
            // and CallbackChangeRecIP all dereference it, so it must be assigned before any of
            // them runs.
            get { return m_RecBootP; }
            set { m_RecBootP = value; }
        }
        /// <summary>
        /// BOOTP INFO ( CAMERA )
        /// </summary>
        private BootpCamera m_CamBootP;
        /// <summary>
        /// Property for BOOTP_CAM
        /// </summary>
        public BootpCamera CamBootP
        {
            // Assigned together with RecBootP by the NIC-index constructor. CallbackChangeCamIP
            // and the IP-change methods dereference it, so it must be non-null before they are
            // called.
            get { return m_CamBootP; }
            set { m_CamBootP = value; }
        }

        /// <summary>
        /// 保存ファイルパス
        /// </summary>
        protected string m_strFileSavePath;

        /// <summary>
        /// USER FOLDER NAME
        /// </summary>
        private string m_strDownloadSavePath = string.Empty;


        /// <summary>
        /// レコーダー制御クラスが必ず一つは必ず存在するようにnewしておく。
        /// </summary>
        protected SARecControl m_RecCtrl = new SARecControl();
        /// <summary>
        /// Returns the controller created by the field initializer, so a newly constructed instance
        /// always has one to hand out.
        /// </summary>
        public SARecControl RecCtrl
        {
            get { return m_RecCtrl; }
        }

        /// <summary>
        /// FIRM-FILE-NAME
        /// </summary>
        private string m_strFirmFileName = string.Empty;
        /// <summary>
        /// Set to true by the IP-change callbacks when they receive no MAC or when a camera refuses
        /// a change. StartChangeIP clears it before waiting, and WaitForAsyncRequest reads it once
        /// per poll to stop waiting early.
        /// </summary>
        private bool m_bFinished;
        /// <summary>
        /// Guards m_RequestAsyncStateTable. It is created only in StartChangeIP, so the Add/Get/Set
        /// state methods and the progress and wait helpers all need StartChangeIP to have run
        /// first; before that the field is null.
        /// </summary>
        private Mutex m_devResMutex;
        /// <summary>
        /// Name of the OS-level mutex. Any Mutex opened with this name, in this process or another,
        /// shares the same lock.
        /// </summary>
        private const string m_cstrDevResMutex = "SYSTEM_ADMIN_EXE_ASYNC_RES_MUTEX";

        /// <summary>
        /// Holds the most recently constructed instance. The static callbacks CallbackChangeRecIP
        /// and CallbackChangeCamIP reach their state through it, so a later construction redirects
        /// them to the newer object.
        /// </summary>
        private static DeviceControl m_ThisPtr = null;
        public static DeviceControl ThisPtr { get { return m_ThisPtr; } }

        // for change IP
        private InfoIpAddr m_myIPAddr = null;
        /// <summary>
        /// 自IPアドレス情報
        /// </summary>
        public InfoIpAddr MyIPAddr
        {
            get { return m_myIPAddr; }
            set { m_myIPAddr = value; }
        }

        /// <summary>
        /// ICMP helper used by Ping. GetPossibleForUseIpAddresses creates its own ProtocolIcmp and
        /// does not use this field.
        /// </summary>
        private ProtocolIcmp m_Icmp = new ProtocolIcmp();
        /// <summary>
        /// Detection wait times. StartChangeIP passes index 0 to the recorder BOOTP helper and
        /// index 1 to the camera helper, so any replacement array needs at least two elements.
        /// </summary>
        int[] m_nDetectDeviceTime = new int[5];

        /// <summary>
        /// The caller's result callback, stored by StartChangeIP and invoked from the static
        /// IP-change callbacks through ThisPtr.
        /// </summary>
        private CallbackChangeIpResult m_CallbackChangeIpResult = null;
        private DelegateCallbackProgressPercent m_CallbackProgressPercent = null;

        /// <summary>
        /// Set by DoCancel. GetPossibleForUseIpAddresses checks it before each batch of pings and
        /// returns CANCELED with whatever it has found so far.
        /// </summary>
        private bool m_bCanceled = false;
        /// <summary>
        /// 中断権有無
        /// </summary>
        public bool IsCanceled
        {
            get { return m_bCanceled; }
        }

        /// <summary> 中間報告コールバック プロパティ </summary>
        public DelegateCallbackProgressPercent CallBackProgressPercent
        {
            // Invoked by CallbackChangeRecIP with the CHANGE_IP completion count, and by
            // GetPossibleForUseIpAddresses with a percentage of addresses found; null disables
            // both reports.
            get
            {
                return m_CallbackProgressPercent;
            }
            set
            {
                m_CallbackProgressPercent = value;
            }
        }

        /// <summary>
        /// アップロード、ダウンロードに格納される 同時実行数上限を取得する
        /// </summary>
        int[] m_nExecutiveParallelCount = new int[(int)TaskType.Max];

        /// <summary>
        /// download folder の取得
        /// </summary>
        public string DownloadSavePath
        {
            get
            {
                return m_strDownloadSavePath;
            }
        }

        /// <summary> 装置検出待ち時間 プロパティ </summary>
        public int[] DetectDeviceTime
        {
            get
            {
                return m_nDetectDeviceTime;
            }
            set
            {
                m_nDetectDeviceTime = value;
            }

        }
        /// <summary>
        /// 初回instance生成であるか否かのフラグ
        /// </summary>
        private static bool _initializedFlag = false;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public DeviceControl()
        {
            // Registers this instance as ThisPtr before anything else, so the static callbacks
            // resolve to the newest object.
            m_ThisPtr = this;
            // TaskType.Max is 4, so these four lines fill indices 0 to 3 in TaskType order:
            // UploadProperty, DownloadProperty, DownloadLog and UpdateFirmware. Each gets 16 from
            // its MaxSize member.
            m_nExecutiveParallelCount[(int)TaskType.Max - 4] = (int)MaxSize.Download;
            m_nExecutiveParallelCount[(int)TaskType.Max - 3] = (int)MaxSize.Upload;
            m_nExecutiveParallelCount[(int)TaskType.Max - 2] = (int)MaxSize.ThreadCountDownloadhardwareInformation;
            m_nExecutiveParallelCount[(int)TaskType.Max - 1] = (int)MaxSize.ThreadCountDownloadLogActive;

            // The flag is static, so Init and its background dummy HTTP request run only for the
            // first instance constructed in the process.
            if (!_initializedFlag)
            {

                Init();
                _initializedFlag = true;

            }

        }
        /// <summary>
        /// Chains to the parameterless constructor first, so ThisPtr and the parallel counts are
        /// set before the BOOTP helpers are built for NIC index nNicIdx.
        /// </summary>
        public DeviceControl(int nNicIdx)
            : this()
        {
            RecBootP = new BootpRecorder(nNicIdx);
            CamBootP = new BootpCamera(nNicIdx);
        }

        /// <summary>
        /// エラークラス + 詳細コードから戻り値型の数値を 生成
        /// </summary>
        /// <param name="nRetClass"></param>
        /// <param name="nRetDetail"></param>
        /// <returns></returns>
        static int MakeDllRetCode(int nRetClass, int nRetDetail)
        {
            // Packs the class into the upper 16 bits and ORs in the detail unmasked; e.g. class 2,
            // detail 5 gives 0x00020005 = 131077. A detail wider than 16 bits would overlap the
            // class bits, so callers pass 16-bit details.
            return (nRetClass << 16) | nRetDetail;
        }

        /// <summary>
        /// 戻り値からエラークラスだけを取り出す。(Private方法）
        /// </summary>
        /// <param name="nRetCode"></param>
        /// <returns></returns>
        static int GetDllErrClass(int nRetCode)
        {
            // Widening to Int64 sign-extends, and masking with 0xFFFF0000 keeps only bits 16 to
            // 31. For example, -1 becomes 0xFFFFFFFFFFFFFFFF, masks to 0xFFFF0000 and shifts to
            // 65535, not -1, so the class is always in the range 0 to 65535.
            Int64 lRetCode = nRetCode;      // 32bitを右シフトすると "ひだり" が空いて "みぎ" が余るので左シフトしてる
            return (int)((lRetCode & 0xFFFF0000) >> 16);        // 上位16ビットがエラークラス
        }

        /// <summary>
        /// 戻り値から詳細コードだけを取り出す。
        /// </summary>
        /// <param name="nRetCode"></param>
        /// <returns></returns>
        static int GetDllErrDetail(int nRetCode)
        {
            // Keeps the low 16 bits; for 131077 (0x00020005) this gives 5.
            return nRetCode & 0x0000FFFF;
        }

        /// <summary>
        /// エラークラスが成功だった場合に true を返す。
        /// </summary>
        /// <param name="nRetCode"></param>
        /// <returns></returns>
        public static bool IsSuccess(int nRetCode)
        {
            // Only the class half is compared, so any detail code paired with the Ok class still
            // counts as success.
            if ((int)CmnDefine.eErrClasses.Ok == GetDllErrClass(nRetCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 中断処理
        /// </summary>
        public void DoCancel()
        {
            // Only raises the flag; work already in progress sees it at its next check, not at
            // once.
            m_bCanceled = true;
        }

        /// <summary>
        /// 同時実行数を設定する
        /// </summary>
        /// <param name="task"></param>
        /// <param name="nExecutiveParallelCount"></param>
        public void SetExecutiveParallelCount(TaskType task, int nExecutiveParallelCount)
        {
            // An out-of-range task index or a count of zero or less is ignored silently, and the
            // previous limit stays in place.
            if (0 > (int)task || (int)TaskType.Max <= (int)task || 0 >= nExecutiveParallelCount)
            {
                return;
            }
            m_nExecutiveParallelCount[(int)task] = nExecutiveParallelCount;
        }

        /// <summary>
        /// Hashtableに要求を追加する，既に存在した場合は何もしない。
        /// </summary>
        /// <param name="strKey">Key文字列（IPアドレス）</param>
        public void AddAsyncState(string strKey)
        {
            // Keys already present are left untouched, so a second add cannot reset an entry that
            // has already reached Ok or Ng back to Request.
            m_devResMutex.WaitOne();

            if (m_RequestAsyncStateTable.ContainsKey(strKey))
            {		// 既に存在した場合何もしない
                m_devResMutex.ReleaseMutex();
                return;
            }
            m_RequestAsyncStateTable.Add(strKey, AsynchronousState.Request);
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// Mac AdされたKeyが存在した場合，その状態を取得する
        /// </summary>
        /// <param name="strMacAddr">Key文字列（MACアドレス）</param>
        /// <returns>非同期状態</returns>
        public AsynchronousState GetAsyncState(string strMacAddr)
        {
            m_devResMutex.WaitOne();
            // A key that is not in the table reports Ng, so a caller cannot tell an unknown key
            // from a failed request.
            if (!m_RequestAsyncStateTable.ContainsKey(strMacAddr))
            {		// 存在しない場合は "Ng" を戻す。
                m_devResMutex.ReleaseMutex();
                return AsynchronousState.Ng;
            }
            // 透過的にKeyとStateの値を返却する
            AsynchronousState retState;
            // The table holds two value kinds: DeviceInfo entries carry their own State, while
            // entries added by key alone store the AsynchronousState directly.
            if (typeof(DeviceInfo) == m_RequestAsyncStateTable[strMacAddr].GetType())
            {
                DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strMacAddr];
                retState = devInfo.State;
            }
            else
            {
                retState = (AsynchronousState)m_RequestAsyncStateTable[strMacAddr];
            }
            m_devResMutex.ReleaseMutex();
            return retState;
        }

        /// <summary>
        /// 指定した IP アドレスに紐づく DeviceInfo を取得する。
        /// </summary>
        /// <param name="strKey">Key文字列（IPアドレス）</param>
        /// <returns>存在しない場合は null</returns>
        private DeviceInfo GetAsyncDeviceInfo(string strKey)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {		// 存在しない場合は null を戻す。
                m_devResMutex.ReleaseMutex();
                return null;
            }

            // The value is cast straight to DeviceInfo, so this lookup fits only keys added
            // through the DeviceInfo overload of AddAsyncState.
            DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strKey];
            m_devResMutex.ReleaseMutex();
            return devInfo;
        }


        /// <summary>
        /// Hashtableに要求を追加、DeviceInfoを変数に持つ。
        /// </summary>
        /// <param name="strKey">Key文字列（IPアドレス）</param>
        public void AddAsyncState(string strKey, DeviceInfo devInfo)
        {
            // A null DeviceInfo is dropped before the mutex is taken, and nothing is added.
            if (null == devInfo)
            {       // 無効なデバイス情報
                return;
            }
            m_devResMutex.WaitOne();
            if (m_RequestAsyncStateTable.ContainsKey(strKey))
            {		// 既に存在した場合何もしない
                m_devResMutex.ReleaseMutex();
                return;
            }
            // State is reset to Request only when the entry is actually inserted; for a duplicate
            // key the passed object is left unchanged.
            devInfo.State = AsynchronousState.Request;
            m_RequestAsyncStateTable.Add(strKey, devInfo);
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// 指定したキーの転送（ダウンロード／アップロード）状態を設定する
        /// </summary>
        /// <param name="strKey">HashTable添字となるキー</param>
        /// <param name="stat">状態</param>
        /// <param name="nRet">返却値</param>
        private void SetAsyncState(string strKey, AsynchronousState stat, int nRet)
        {
            m_devResMutex.WaitOne();
            if (!m_RequestAsyncStateTable.ContainsKey(strKey))
            {		// 存在しない場合は何もしない
                m_devResMutex.ReleaseMutex();
                return;
            }
            // For a DeviceInfo entry both State and Result are updated. For a bare-state entry
            // only the state is replaced and nRet is not kept.
            if (typeof(DeviceInfo) == m_RequestAsyncStateTable[strKey].GetType())
            {
                DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strKey];
                devInfo.State = stat;
                devInfo.Result = nRet;
            }
            else
            {
                m_RequestAsyncStateTable[strKey] = stat;
            }
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// 指定したキーの転送（ダウンロード／アップロード）状態を設定する
        /// </summary>
        /// <param name="MacAddr">HashTable添字となるMACアドレス</param>
        /// <param name="stat">状態</param>
        /// <param name="nRet">返却値</param>
        private void SetAsyncState(byte[] MacAddr, AsynchronousState stat, int nRet)
        {
            m_devResMutex.WaitOne();
            // Uses the same "-"-separated MAC text that RequestCamChangeIP uses as its key, so
            // callback MACs match the reserved entries.
            string strMac = ConvertMAC.ToString(MacAddr, "-");
            if (!m_RequestAsyncStateTable.ContainsKey(strMac))
            {		// 存在しない場合は何もしない
                m_devResMutex.ReleaseMutex();
                return;
            }
            if (typeof(DeviceInfo) == m_RequestAsyncStateTable[strMac].GetType())
            {
                DeviceInfo devInfo = (DeviceInfo)m_RequestAsyncStateTable[strMac];
                devInfo.State = stat;
                devInfo.Result = nRet;
            }
            else
            {
                m_RequestAsyncStateTable[strMac] = stat;
            }
            m_devResMutex.ReleaseMutex();
        }

        /// <summary>
        /// レコーダーのNICから、指定されたIPアドレスのPCから届くネットワーク内の選択を行う
        /// </summary>
        /// <param name="iiaRecIp">ネットワークボードのIPアドレス等の情報</param>
        /// <param name="iiaIpAddr">IPアドレス</param>
        /// <param name="nPriorityPort">ポート</param>
        /// <returns>レコーダーのIPアドレス</returns>
        public static InfoIpAddr GetSameSubnetInRec(InfoIpAddr[] iiaRecIp, InfoIpAddr iiaIpAddr, int nPriorityPort)
        {
            if (null == iiaRecIp)
            {
                throw new ArgumentNullException("iiaRecIp");
            }
            if (null == iiaIpAddr)
            {
                throw new ArgumentNullException("iiaIpAddr");
            }

            InfoIpAddr retInfo = null;

            for (int i = 0; i < iiaRecIp.Length; i++)
            {
                int nRecIp = iiaRecIp[i].IpAddr & iiaRecIp[i].SubnetIpAddr;
                int nComp = iiaIpAddr.IpAddr & iiaIpAddr.SubnetIpAddr;
                if (nRecIp == nComp)
                {
                    retInfo = iiaRecIp[i];
                    break;
                }
            }

            if (null == retInfo)
            {   // 見つからなかったので、nPriorityPortで確定させる。
                // Falls back to the NIC at index nPriorityPort when none shares the subnet, which
                // also happens when iiaRecIp is empty. The index must therefore be valid for the
                // array.
                retInfo = iiaRecIp[nPriorityPort];
            }

            return retInfo;
        }

        /// <summary>
        /// ベースになるネットワークカードと同じネットワーク内にあるかどうかを調べる
        /// </summary>
        /// <param name="BaseIP">ベースになるネットワークボードIPアドレス等の情報</param>
        /// <param name="Ip">レコーダーのネットワークボードIPアドレス等の情報</param>
        /// <returns>true(内)/false(外)</returns>
        public static bool IsSameSubnetIp(InfoIpAddr BaseIP, InfoIpAddr Ip)
        {
            if (null == BaseIP)
            {
                throw new ArgumentNullException("BaseIP");
            }
            if (null == Ip)
            {
                throw new ArgumentNullException("Ip");
            }

            // Compares the network parts, each taken with its own mask, so two addresses with
            // different masks can still match if the masked values happen to agree.
            int iBaseIp = BaseIP.IpAddr & BaseIP.SubnetIpAddr;
            int iRecIp = Ip.IpAddr & Ip.SubnetIpAddr;
            if (iBaseIp == iRecIp)
            {   // OK。置換不要
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the first DeviceInfo seen for each IP address and drops later ones with the same
        /// address. The rebuilt array follows Hashtable enumeration order, not the input order.
        /// </summary>
        public static void IntegrateSameIP(ref DeviceInfo[] targetDevInfos)
        {
            int deviceNum = targetDevInfos.Length;
            Hashtable tmpHash = new Hashtable();
            for (int i = 0; i < deviceNum; i++)
            {
                if (false == tmpHash.Contains(targetDevInfos[i].IpAddrInfo.IpAddr))
                {
                    tmpHash.Add(targetDevInfos[i].IpAddrInfo.IpAddr, targetDevInfos[i]);
                }
            }
            deviceNum = 0;
            targetDevInfos = new DeviceInfo[tmpHash.Count];
            foreach (DictionaryEntry devInfo in tmpHash)
            {
                targetDevInfos[deviceNum++] = (DeviceInfo)devInfo.Value;
            }
            Array.Resize<DeviceInfo>(ref targetDevInfos, deviceNum);
        }

        /// <summary>
        /// 渡されたIPアドレスのリストへPINGを行い、結果をデバイスステータスに設定する
        /// </summary>
        /// <param name="defInfos">装置 情報</param>
        public void PingDevices(DeviceInfo[] defInfos)
        {
            // Pings each distinct valid IP once and then spreads the result to every DeviceInfo
            // that has that IP. Each device's Result is set, and where UserSetupProperty exists
            // its DeviceStatus becomes New on a reply or ErrorPing otherwise.
            int deviceNum = defInfos.Length;
            Hashtable targetTable = new Hashtable();
            List<PingData> tmpPingData = new List<PingData>();
            for (int i = 0; i < deviceNum; i++)
            {
                // An address that fails validation is marked ErrorPing and is not pinged; it has no
                // ping result, so the loop below leaves it its ErrorBadParameter result.
                if (0 != CheckParam.IpValid(defInfos[i].IpAddrInfo.IpAddr, 0, 0, 1))
                {                                   // 正当な IP アドレス として認められなかった。
                    if (defInfos[i].DeviceType == 0)
                    {
                        if (defInfos[i].UserSetupProperty != null)
                            defInfos[i].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.ErrorPing;
                    }
                    else
                    {
                        if (defInfos[i].UserSetupProperty != null)
                            defInfos[i].UserSetupProperty.DeviceStatus = SADeviceProperty.DeviceStates.ErrorPing;
                    }

                    defInfos[i].Result = MakeDllRetCode((int)CmnDefine.eErrClasses.ErrorPing, (int)CmnDefine.eErrDetails.ErrorBadParameter);
                }
                else if (!targetTable.ContainsKey(defInfos[i].IpAddrInfo.IpAddr))
                {   // 正当な IP アドレスＯＫ、まだ登録されていない IP アドレスの場合
                    // ターゲットの IP アドレスリストにセット
                    PingData pingData = new PingData(defInfos[i].IpAddrInfo.IpAddr);
                    // The originating DeviceInfo is attached to the ping request, but the results
                    // are matched back by IP address through dicTmp below.
                    pingData.Param = defInfos[i];
                    tmpPingData.Add(pingData);
                    // Registering the IP here means a later device with the same address is not
                    // pinged again; it receives the result of the first one.
                    targetTable.Add(defInfos[i].IpAddrInfo.IpAddr, defInfos[i]);
                }
            }
            // ping実行
            PingData[] tmpPingDataArry = tmpPingData.ToArray();
            Ping(ref tmpPingDataArry, 3000);

            // 返却結果の作成
            int nRet;
            // Maps each pinged IP to its packed result code; keys are unique because targetTable
            // already removed duplicate addresses.
            Hashtable dicTmp = new Hashtable();
            foreach (PingData pingData in tmpPingDataArry)
            {
                if (AcResult.SUCCEEDED == pingData.Result)
                {
                    nRet = MakeDllRetCode((int)CmnDefine.eErrClasses.Ok, (int)CmnDefine.eErrDetails.Ok);
                }
                else
                {
                    nRet = MakeDllRetCode((int)CmnDefine.eErrClasses.ErrorPing, (int)CmnDefine.eErrDetails.ErrorTimeout);
                }
                dicTmp.Add(pingData.IpAddr, nRet);              //ping結果を一時的なハッシュテーブルに渡す
            }

            // ping結果を切り分け、装置ステータスに設定する
            foreach (DeviceInfo devInfo in defInfos)
            {
                SADeviceProperty utmp = null;
                SADeviceProperty.DeviceStates tmp;

                // No ping result exists for addresses that failed validation, so they keep the
                // bad-parameter result and ErrorPing.
                if (false == dicTmp.ContainsKey(devInfo.IpAddrInfo.IpAddr))
                {
                    devInfo.Result = MakeDllRetCode((int)CmnDefine.eErrClasses.ErrorPing, (int)CmnDefine.eErrDetails.ErrorBadParameter);
                    tmp = SADeviceProperty.DeviceStates.ErrorPing;
                }
                else
                {
                    // Devices sharing an IP all receive the same code, because the lookup is by
                    // address, not by device.
                    devInfo.Result = (int)dicTmp[devInfo.IpAddrInfo.IpAddr];
                    if (IsSuccess(devInfo.Result))
                    {
                        // A reply counts as New; any other outcome, including no
                        // reply, is ErrorPing.
                        tmp = SADeviceProperty.DeviceStates.New;
                    }
                    else
                    {//失敗
                        tmp = SADeviceProperty.DeviceStates.ErrorPing;
                    }
                }
                // Devices without a UserSetupProperty still get their Result, but no status is
                // stored.
                if (null != devInfo.UserSetupProperty)
                {
                    utmp = devInfo.UserSetupProperty;
                    utmp.DeviceStatus = tmp;
                }
            }

        }

        /// <summary>
        /// 渡されたIPアドレスのリストへPINGを行い、結果をデバイスステータスに設定する
        /// </summary>
        /// <param name="targetDevInfos">対象装置情報</param>
        public void PingDevices(TargetDeviceInfo[] targetDevInfos)
        {
            // A null array is ignored and nothing is pinged.
            if (null == targetDevInfos)
            {
                return;
            }
            int targetNum = targetDevInfos.Length;
            DeviceInfo[] defInfos = new DeviceInfo[targetDevInfos.Length];
            for (int i = 0; i < targetNum; i++)
            {
                // Builds temporary DeviceInfos without a UserSetupProperty, so the worker's status
                // updates are skipped and only Result matters.
                defInfos[i] = new DeviceInfo();
                defInfos[i].DeviceType = targetDevInfos[i].DevType;
                defInfos[i].IpAddrInfo = new InfoIpAddr(ConvertIp.ToInt(targetDevInfos[i].IpAddress));
                defInfos[i].IpAddrInfo.HttpPortNo = targetDevInfos[i].HttpPort;
                defInfos[i].UserName = targetDevInfos[i].UserName;
                defInfos[i].Password = targetDevInfos[i].Password;
            }
            PingDevices(defInfos);
            //結果の再代入
            for (int i = 0; i < targetNum; i++)
            {
                // Results are copied back by index, which relies on defInfos having been built in
                // the same order as targetDevInfos.
                targetDevInfos[i].Result = defInfos[i].Result;
            }
        }

        /// <summary>
        /// 非同期要求の文字列キーを作成する
        /// </summary>
        /// <param name="nDeviceType">システム型番</param>
        /// <param name="nModelNo"></param>
        /// <param name="IpAddr"></param>
        /// <returns>非同期要求の文字列キー</returns>
        protected static string CreateAsyncStateKey(int nDeviceType, int nModelNo, InfoIpAddr IpAddr)
        {

            // A null address cannot produce a key, so it is rejected with AdminConsoleException
            // rather than ArgumentNullException.
            if (null == IpAddr)
            {
                throw new AdminConsoleException();
            }

            // Fields are joined with no separator, so the parts must be read as one key and not
            // split apart. The first field always comes from eSaDeviceKinds.Recorder, whatever
            // nDeviceType is.
            return string.Format(CultureInfo.InvariantCulture, "{0:d}{1:s}{2:s}{3:s}", Convert.ToInt32(SystemAdmin.eSaDeviceKinds.Recorder, CultureInfo.InvariantCulture), ConvertMAC.ToString(IpAddr.MacAddr, "-"), Convert.ToString(IpAddr.IpAddr, CultureInfo.InvariantCulture), Convert.ToString(nModelNo, CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// オーバーロード用の関数キーを作成する
        /// </summary>
        /// <param name="nDeviceType">デバイスタイプ</param>
        /// <param name="nModelNo">型式</param>
        /// <param name="nIPAddr">IPアドレス</param>
        /// <returns></returns>
        protected static string CreateAsyncStateKey(int nDeviceType, int nModelNo, int nIPAddr)
        {
            // Variant without the MAC: the recorder kind, the decimal IP integer and the model
            // number are concatenated with no separator, and nDeviceType does not take part in the
            // key.
            return string.Format(CultureInfo.InvariantCulture, "{0:d}{1:s}{2:s}", Convert.ToInt32(SystemAdmin.eSaDeviceKinds.Recorder, CultureInfo.InvariantCulture), Convert.ToString(nIPAddr, CultureInfo.InvariantCulture), Convert.ToString(nModelNo, CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// 全要求が処理が完了したか確認する
        /// </summary>
        /// <returns>true(正常に終了)/false(失敗)</returns>
        private bool IsNoErrDownload()
        {
            // Reports false as soon as any entry is Ng; entries still in Request do not count as
            // errors, so this checks for failures, not for completion.
            bool rslt = true;
            DeviceInfo DeviceInfo = null;

            m_devResMutex.WaitOne();

            foreach (DictionaryEntry entry in m_RequestAsyncStateTable)
            {
                // Each value is cast to DeviceInfo, so the table must hold only DeviceInfo entries
                // when this runs; a bare AsynchronousState value would fail the cast.
                DeviceInfo = (DeviceInfo)entry.Value;
                if (null == DeviceInfo)
                {
                    continue;
                }
                if (AsynchronousState.Ng == DeviceInfo.State)
                {
                    rslt = false;
                    break;
                }
            }

            m_devResMutex.ReleaseMutex();

            return rslt;
        }

        /// <summary>
        /// 全要求が完了するか、完了できないと判断されるまで待つ関数
        /// </summary>
        /// <returns>true(正常に完了)/false(失敗)</returns>
        private bool WaitForAsyncRequest()
        {
            // Blocks the calling thread with no timeout of its own. It returns once no entry is
            // Request, or after one more scan once m_bFinished is set, and reports false if any
            // entry seen in the last scan was Ng. An empty table ends the wait after the first 200
            // ms sleep and returns true.
            bool rslt = true;

            bool flg = false;

            while (!flg)
            {
                // Sleeps before every check, including the first, so even an already settled table
                // costs at least 200 ms.
                Thread.Sleep(200);
                // A callback sets this when it has no MAC or when a camera refuses the change. The
                // wait then ends after one full check of the table, so a stored Ng is still seen.
                bool bFinished = m_bFinished;
                // 終了判定
                m_devResMutex.WaitOne();
                flg = true;

                AsynchronousState tmpState;
                foreach (DictionaryEntry entry in m_RequestAsyncStateTable)
                {
                    // Reads GetType on each value, so every value in the table must be non-null
                    // while the wait runs.
                    if (typeof(DeviceInfo) == entry.Value.GetType())
                    {
                        tmpState = ((DeviceInfo)entry.Value).State;
                    }
                    else
                    {
                        tmpState = (AsynchronousState)entry.Value;
                    }
                    if (AsynchronousState.Ng == tmpState)
                    {
                        rslt = false;
                    }
                    if (AsynchronousState.Request == tmpState)
                    {
                        flg = false;    // まだ終わっていないデータがあるので、終了扱いにさせない。
                        // While the run is not finished, the scan stops at the first pending
                        // entry, since the loop must go on anyway. Once finished, it scans
                        // everything so that a later Ng still sets rslt.
                        if (!bFinished)
                        {
                            break;
                        }
                    }
                }

                m_devResMutex.ReleaseMutex();
                // The flag is read before the scan, so a finish signalled during the scan is acted
                // on only at the next poll.
                if (bFinished)
                {    // 待たずに完了させる
                    break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// 現在進捗状況（%）を取得する
        /// </summary>
        /// <param name="eTaskType">主処理タイプ</param>
        /// <returns>進捗状況（%）</returns>
        public int GetAsyncCurrentProgressPercent(CmnDefine.eTaskTypes eTaskType)
        {
            // Counts entries in the Ok state. For CHANGE_IP only bare-state entries are counted;
            // for DOWNLOAD and IDLE only DeviceInfo entries are counted; any other task type
            // yields 0.
            int completCount = 0;
            // 終了判定
            m_devResMutex.WaitOne();
            DeviceInfo devInfo = null;

            foreach (DictionaryEntry entry in m_RequestAsyncStateTable)
            {
                // 目的：
                // 要求中/Ok/Ng 状態数の取得
                if (CmnDefine.eTaskTypes.CHANGE_IP == eTaskType)
                {
                    // The IP-change entries are stored as bare AsynchronousState values, so only
                    // those are counted for CHANGE_IP. DeviceInfo entries are counted only for
                    // DOWNLOAD and IDLE.
                    if (typeof(AsynchronousState) == entry.Value.GetType() && AsynchronousState.Ok == (AsynchronousState)entry.Value)
                    {
                        completCount++;
                    }
                }

                else if (CmnDefine.eTaskTypes.DOWNLOAD == eTaskType || CmnDefine.eTaskTypes.IDLE == eTaskType)
                {
                    if (typeof(DeviceInfo) == entry.Value.GetType())
                    {
                        devInfo = (DeviceInfo)entry.Value;
                        if (AsynchronousState.Ok == devInfo.State)
                        {
                            completCount++;
                        }
                    }
                }
            }
            m_devResMutex.ReleaseMutex();
            // Multiplying by 100 and dividing by 100 returns the count unchanged; e.g. three Ok
            // entries give 3.
            return (completCount * 100 / 100);
        }

        /// <summary>
        /// サポート可能型式であるか
        /// </summary>
        /// <param name="nDeviceType">デバイスタイプ</param>
        /// <param name="nModelNo">型式</param>
        /// <returns></returns>
        public static bool CheckSupportModel(int nDeviceType, int nModelNo)
        {
            // Device type 0 accepts model numbers 0 to 2. Every other device type accepts 0 to 5
            // and 12 to 15, so 6 to 11 and anything above 15 are rejected.
            if (0 == nDeviceType)
            {   // 8M機の場合。（細部が違うのでカメラ処理に置き換える。未サポート型番発生の可能性あり）
                if (0 != nModelNo && 1 != nModelNo && 2 != nModelNo)
                {   // 希望型式以外の場合
                    return false;
                }
            }
            else
            {   // 新MRでは一律に処理を置き換える。
                if (0 != nModelNo && 1 != nModelNo && 2 != nModelNo && 3 != nModelNo && 4 != nModelNo && 5 != nModelNo && 12 != nModelNo && 13 != nModelNo && 14 != nModelNo && 15 != nModelNo)
                {   // 希望型式以外の場合
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init()
        {
            NetworkInterfaceInfo[] niiTbl = null;
            // Both failure cases return quietly, so a PC without IPv4 NICs simply skips the dummy
            // request.
            int nRetNic = Network.GetNetworkCardInfo(ref niiTbl);

            if (AcResult.SUCCEEDED != nRetNic)
            {
                return;
            }
            if (0 >= niiTbl.Length)
            {   // IP v4 が存在しない場合
                return;
            }

            // The dummy request runs on a separate thread and is aimed at the first NIC's IPv4
            // address, so the constructor does not wait for it.
            Thread threadBreakDummyHttpRequest = new Thread(ThreadExecuteDummyHttpRequest);
            threadBreakDummyHttpRequest.Start(niiTbl[0]);
        }

        /// <summary>
        /// 通信事前処理用のdummyの実行
        /// </summary>
        /// <param name="parm"></param>
        protected void ThreadExecuteDummyHttpRequest(object parm)
        {
            // The parameter must be a NetworkInterfaceInfo, as passed by Init; another type would
            // fail the cast.
            NetworkInterfaceInfo NetBoard = (NetworkInterfaceInfo)parm;

            ProtocolHttp protocol = new ProtocolHttp(NetBoard.IPv4Address);
            protocol.TimeoutSend = 100;

            int statusCode = -1;
            string responseSetting = string.Empty;
            // Sends a GET for "helloworld" with a 100 ms send timeout; the status code and
            // response are discarded.
            protocol.HttpGet("helloworld", ref statusCode, ref responseSetting);
        }

        /// <summary>
        /// Ip変更準備
        /// </summary>
        public void InitChangeIP()
        {
            // Clears the table and both BOOTP request lists. The clear is not guarded by the
            // mutex, so it should not run while a StartChangeIP wait is in progress.
            m_RequestAsyncStateTable.Clear();

            RecBootP.ClearAllChangeIpRequest();
            CamBootP.ClearAllChangeIpRequest();
        }

        public bool InitChangeIP_Check()
        {
            // The table is cleared before the checks run, so it stays empty even when a check
            // fails and the BOOTP requests are left in place.
            m_RequestAsyncStateTable.Clear();

            if (false == RecBootP.CheckChangeIpRequest())
            {
                return false;
            }
            if (false == CamBootP.CheckChangeIpRequest())
            {
                return false;
            }

            RecBootP.ClearAllChangeIpRequest();
            CamBootP.ClearAllChangeIpRequest();

            return true;
        }

        /// <summary>
        /// カメラ機器のIP変更を予約する
        /// </summary>
        /// <param name="NewIpInfo">IPアドレス情報</param>
        public void RequestCamChangeIP(InfoIpAddr NewIpInfo)
        {
            // Stocks the camera request with the BOOTP helper and records a Request entry under
            // the MAC text that CallbackChangeCamIP will report back.
            CamBootP.StockChangeIPAddressRequest(new BootpInfoDevice(NewIpInfo));	// 装置のIP変更
            // Hashtable.Add throws ArgumentException on a duplicate key, so reserving the same MAC
            // twice without InitChangeIP in between fails here.
            m_RequestAsyncStateTable.Add(ConvertMAC.ToString(NewIpInfo.MacAddr, "-"), AsynchronousState.Request);

            if (SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write(string.Format(CultureInfo.CurrentCulture, "Req cam Change IP mac={0:s}", ConvertMAC.ToString(NewIpInfo.MacAddr, "-")));
            }
        }

        /// <summary>
        /// 機器のIP変更を実施する
        /// </summary>
        /// <param name="callback">Ok/Ng</param>
        /// <returns>true(OK)/false(Ng)</returns>
        public bool StartChangeIP(CallbackChangeIpResult callback)
        {

            if (SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write("Start change IP.");
            }

            // Creates the mutex that every table-state method waits on; this is the first point
            // where those methods can be used.
            m_devResMutex = new Mutex(false, m_cstrDevResMutex);
            m_CallbackChangeIpResult = callback;

            int iRet;
            bool bRet = true;

            // Each helper is started only if it has stocked requests. A start failure is reported
            // to the callback with a null MAC and device type 0 for recorders or 1 for cameras.
            if (0 < RecBootP.GetChangeIpRequestCount())
            {
                // レコーダーのIP変更を開始する。
                iRet = RecBootP.StartChangeIP(DetectDeviceTime[0], CallbackChangeRecIP);
                if (false == RecBootP.IsSuccess(iRet))
                {       // 装置のIP変更開始失敗
                    if (null != callback)
                    {
                        callback(iRet, 0, null);
                    }
                    bRet = false;
                }
            }

            if (0 < CamBootP.GetChangeIpRequestCount())
            {
                // カメラのIP変更を開始する。
                iRet = CamBootP.StartChangeIPAddress(DetectDeviceTime[1], CallbackChangeCamIP);
                if (false == CamBootP.IsSuccess(iRet))
                {       // 装置のIP変更開始失敗
                    if (null != callback)
                    {
                        callback(iRet, 1, null);
                    }
                    bRet = false;
                }
            }

            // ChangeIPの終了を待つのに終了判定を初期化
            m_bFinished = false;

            // Waits even if a start failed, so entries for the other device kind are still settled
            // before returning.
            bool bWaite = WaitForAsyncRequest();

            if (SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write("End change IP.");
            }

            // Returns false when either a helper failed to start or any table entry ended in Ng.
            if (false == bWaite || false == bRet)
            {  // IP 変更場所、異常発生
                return false;   // 変更失敗
            }

            return true;
        }

        /// <summary>
        /// Rec IP 変更 通知
        /// </summary>
        /// <param name="nRet"></param>
        /// <param name="pMacAddr"></param>
        public static void CallbackChangeRecIP(int nRet, byte[] pMacAddr)
        {
            if (SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write(string.Format(CultureInfo.CurrentCulture, "Rec IP Changed ret={0:d} mac={1:s}", nRet, ConvertMAC.ToString(pMacAddr, "-")));
            }

            AsynchronousState tmpType;
            // Uses ThisPtr because this callback is static. The caller's callback hears only about
            // recorder failures, not successes.
            if (ThisPtr.RecBootP.IsSuccess(nRet))
            {   // 成功
                tmpType = AsynchronousState.Ok;
            }
            else
            {   // 失敗
                tmpType = AsynchronousState.Ng;

                if (null != ThisPtr.m_CallbackChangeIpResult)
                {
                    ThisPtr.m_CallbackChangeIpResult(nRet, (int)SystemAdmin.eSaDeviceKinds.Recorder, pMacAddr);
                }
            }
            // With no MAC there is no table entry to update, so the wait is told to finish after
            // its next full scan.
            if (null == pMacAddr)
            {
                ThisPtr.m_bFinished = true; // 該当データなし。終了判定の確認が必要
            }
            else
            {
                ThisPtr.SetAsyncState(pMacAddr, tmpType, nRet);
            }
            // Reports the current count of Ok IP-change entries after every recorder result,
            // including failures.
            if (null != ThisPtr.CallBackProgressPercent)
            {
                ThisPtr.CallBackProgressPercent(ThisPtr.GetAsyncCurrentProgressPercent(CmnDefine.eTaskTypes.CHANGE_IP));
            }
        }

        /// <summary>
        /// Cam　IP 変更 通知
        /// </summary>
        /// <param name="nRet"></param>
        /// <param name="pMacAddr"></param>
        public static void CallbackChangeCamIP(int nRet, byte[] pMacAddr)
        {
            if (SharedInstance.EnableLog)
            {
                SharedInstance.AppLog.Write(string.Format(CultureInfo.CurrentCulture, "Cam IP Changed ret={0:d} mac={1:s}", nRet, ConvertMAC.ToString(pMacAddr, "-")));
            }

            AsynchronousState tmpType;

            // Unlike the recorder callback, the caller's callback below is invoked for every
            // camera result, successful or not.
            if (ThisPtr.CamBootP.IsSuccess(nRet))
            {   // 成功
                tmpType = AsynchronousState.Ok;
            }
            else
            {   // 失敗
                tmpType = AsynchronousState.Ng;
            }
            if (null != ThisPtr.m_CallbackChangeIpResult)
            {
                ThisPtr.m_CallbackChangeIpResult(nRet, (int)SystemAdmin.eSaDeviceKinds.Camera, pMacAddr);
            }

            // With no MAC, the wait is flagged to finish and the method returns before any state
            // update.
            if (null == pMacAddr)
            {
                ThisPtr.m_bFinished = true; // 該当データなし。終了判定の確認が必要
                return;
            }
            ThisPtr.SetAsyncState(pMacAddr, tmpType, nRet);
            // 成功以外の結果の場合
            if (AcResult.SUCCEEDED != nRet)
            {
                // カメラが変更を受け付けない場合は、待たずに完了させる
                if (2036 == nRet || 2018 == nRet || 2021 == nRet)
                {
                    ThisPtr.m_bFinished = true;
                }
            }
        }

        public void Ping(ref PingData[] pingDataArry, int nTimeout)
        {
            // m_Icmp fills in each PingData's Result in place, and PingDevices reads those results
            // back from the same array.
            m_Icmp.Ping(ref pingDataArry, (int)CmnDefine.eTimeout.PING);
        }
        /// <summary>
        /// PINGを使用して使用可能なIPアドレスを抽出
        /// </summary>
        /// <param name="nPcIpAddr">PC側のIPアドレス</param>
        /// <param name="nSubnetMask">サブネットマスク</param>
        /// <param name="nStartHostAddr">開始ホストアドレスから検索を行う</param>
        /// <param name="nWantIpAddrCnt">希望IPアドレス数</param>
        /// <param name="nIpNgAddrs">対象になるIPアドレスのポインタ</param>   
        /// <returns>処理結果(CmnDefine.eRET: OK/ERR_BAD_PARM/CANCELED/ERR_PING)</returns>
        public int GetPossibleForUseIpAddresses(int nPcIpAddr, int nSubnetMask, int nStartHostAddr, int nWantIpAddrCnt, ref int[] nIpNgAddrs)
        {
            return GetPossibleForUseIpAddresses(0, nPcIpAddr, nSubnetMask, nStartHostAddr, nWantIpAddrCnt, ref nIpNgAddrs);
        }

        /// <summary>
        /// PINGを使用して使用可能なIPアドレスを抽出
        /// 一回り見た場合，開始アドレスの手前を再度探しに行く。
        /// GatewayIpAddrは、PING検索結果には含まない。
        /// 
        /// </summary>
        /// <param name="nCurPercent">開始時点の進捗状況（%）</param>
        /// <param name="nPcIpAddr">PC側のIPアドレス</param>
        /// <param name="nSubnetMask">サブネットマスク</param>
        /// <param name="nStartHostAddr">開始ホストアドレスから検索を行う</param>
        /// <param name="nWantIpAddrCnt">希望IPアドレス数</param>
        /// <param name="nIpNgAddrs">対象になるIPアドレスのポインタ</param>
        /// <returns></returns>
        public int GetPossibleForUseIpAddresses(int nCurPercent, int nPcIpAddr, int nSubnetMask, int nStartHostAddr, int nWantIpAddrCnt, ref int[] nIpNgAddrs)
        {

            // A wanted count of zero or less is rejected before any ping, and nIpNgAddrs is left
            // as it was.
            if (0 >= nWantIpAddrCnt)
            {   // 希望IPアドレス数が正しくない場合
                return (int)CmnDefine.eRET.ERR_BAD_PARM;
            }

            int nHostMax = (int)((~nSubnetMask & 0xff000000) >> 24)
                         | ((~nSubnetMask & 0x00ff0000) >> 8)
                         | ((~nSubnetMask & 0x0000ff00) << 8)
                         | ((~nSubnetMask & 0x000000ff) << 24);

            ProtocolIcmp pp = new ProtocolIcmp();
            // The result array starts at the full wanted length; on the ERR_PING return it keeps
            // that length, with any unfilled slots still zero.
            nIpNgAddrs = new int[nWantIpAddrCnt];
            nIpNgAddrs.Initialize();

            PingData[] pingDataArry = null;

            // Each batch runs from nLoopStart to nLoopStart + 50, clamped to nHostMax. Starting at
            // 1 under a /24 gives 1–51, 52–102, 103–153, 154–204, 205–255.
            int nPingSpan = 50;
            int nLoopStart = nStartHostAddr;
            int nLoopEnd = nLoopStart + nPingSpan;

            if (nLoopEnd > nHostMax)
            {       // どの場合も終端アドレスのチェックが必要。
                nLoopEnd = nHostMax;
            }

            int nIpNgCnt = 0;
            int nCurrentPercent = 0;

            do
            {
                // Cancellation trims the array to the addresses found so far and returns CANCELED
                // instead of OK.
                if (IsCanceled)
                {       // キャンセルされた
                    Array.Resize<int>(ref nIpNgAddrs, nIpNgCnt);
                    return (int)CmnDefine.eRET.CANCELED;
                }
                if (null != CallBackProgressPercent)
                {
                    // The percentage grows with addresses found, not with addresses scanned; e.g.
                    // starting at 0 with 5 of 20 found reports 25.
                    nCurrentPercent = nCurPercent + (nIpNgCnt * 100 / nWantIpAddrCnt);
                    CallBackProgressPercent(nCurrentPercent);
                }

                // Any ping failure ends the whole search with ERR_PING, and addresses collected in
                // earlier batches are not returned as a result.
                if (AcResult.SUCCEEDED != pp.Ping(nPcIpAddr, nSubnetMask, nLoopStart, nLoopEnd, (int)CmnDefine.eTimeout.PING, ref pingDataArry))
                {   // とりあえずエラーコードは使わずに、戻り値で判断する
                    return (int)CmnDefine.eRET.ERR_PING;
                }
                // An address counts as free only when its result is err_t_o and it is not the
                // gateway. MyIPAddr must be set before the call, because its GatewayIpAddr is read
                // here.
                for (int i = 0; i < pingDataArry.Length && nIpNgCnt < nWantIpAddrCnt; i++)
                {
                    //ゲートウェイのIP情報以外、ICMPが返ってこなかった場合、使われていないアドレス情報を取き出す
                    if (MyIPAddr.GatewayIpAddr != pingDataArry[i].IpAddr && (int)sc_statA.err_t_o == pingDataArry[i].Result)
                    {
                        nIpNgAddrs[nIpNgCnt++] = pingDataArry[i].IpAddr;
                    }
                }
                // The next batch starts just after the last end, so batches neither overlap nor
                // skip hosts, and the search stops once the start passes nHostMax.
                nLoopStart = nLoopEnd + 1;
                if (nLoopStart > nHostMax)
                {
                    break;
                }
                nLoopEnd = nLoopStart + nPingSpan;
                if (nLoopEnd > nHostMax)
                {   // どの場合も終端アドレスのチェックが必要。
                    nLoopEnd = nHostMax;
                }
            } while (nIpNgCnt < nWantIpAddrCnt);

            // Trims the array to the addresses actually found in this pass.
            Array.Resize<int>(ref nIpNgAddrs, nIpNgCnt);

            // The first pass ran from nStartHostAddr to the top of the subnet. If it came up
            // short, the lower part is searched again from START_HOST_ADDR for only the missing
            // count.
            if (nIpNgCnt < nWantIpAddrCnt && START_HOST_ADDR != nStartHostAddr)
            {
                int[] nIpNgAddrs2 = null;
                // The recursive call starts at START_HOST_ADDR, so this branch cannot recurse a
                // second time.
                int nRet = GetPossibleForUseIpAddresses(nCurrentPercent, nPcIpAddr, nSubnetMask, START_HOST_ADDR, nWantIpAddrCnt - nIpNgCnt, ref nIpNgAddrs2);

                if ((int)CmnDefine.eRET.OK != nRet)
                {
                    return nRet;
                }
                // The array is grown by the second result's length, but the copy below stops once
                // the wanted count is reached, and a later resize trims it back.
                Array.Resize<int>(ref nIpNgAddrs, nIpNgAddrs.Length + nIpNgAddrs2.Length);
                int i;
                for (i = 0; i < nIpNgAddrs2.Length && nIpNgCnt < nWantIpAddrCnt; i++)
                {
                    nIpNgAddrs[nIpNgCnt++] = nIpNgAddrs2[i];
                }
                Array.Resize<int>(ref nIpNgAddrs, nIpNgCnt);

                //サーチ結果IPに重複が含まれていないか確認
                Hashtable dicTmp = new Hashtable();
                // The second pass scans from START_HOST_ADDR up to nHostMax, so it can revisit
                // addresses the first pass already took. Duplicates are removed here, which can
                // leave fewer addresses than requested while still returning OK.
                int[] nIpNgAddrsTmp = nIpNgAddrs;
                nIpNgAddrs = new int[nIpNgCnt];
                int cnt = 0;
                for (int j = 0; j < nIpNgCnt; j++)
                {
                    if(!dicTmp.ContainsKey(nIpNgAddrsTmp[j]))
                    {
                        dicTmp.Add(nIpNgAddrsTmp[j],nIpNgAddrsTmp[j]);
                        nIpNgAddrs[cnt++] = nIpNgAddrsTmp[j];
                    }
                }
                Array.Resize<int>(ref nIpNgAddrs, cnt);
            }
            // OK is returned even when fewer addresses than nWantIpAddrCnt were found; callers
            // check the array length.
            return (int)CmnDefine.eRET.OK;
        }

        /// <summary>
        /// 管理装置の指定IPアドレスのWebブラウザを開く
        /// </summary>
        /// <param name="ipInfo">IPアドレス情報</param>
        /// <returns>true(OK)/false(Ng)</returns>
        public static bool ShowDeviceWebBrowser(InfoIpAddr ipInfo)
        {
            if (null == ipInfo)
            {
                throw new ArgumentNullException("ipInfo");
            }
            bool ret = false;
            try
            {
                Process.Start(string.Format(CultureInfo.InvariantCulture, "http://{0:s}:{1:d}/", ConvertIp.ToString(ipInfo.IpAddr), ipInfo.HttpPortNo));
                ret = true;
            }
            catch (ArgumentException)
            {
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            catch (Exception ex)
            {
                // The listed exceptions give false silently; any other exception is written to
                // debug output and also gives false.
                Debug.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 自IPアドレスリストを取得する
        /// </summary>
        /// <returns>IPアドレス文字列リスト</returns>
        public static string GetPCIPv4AddrString()
        {
            NetworkInterfaceInfo[] niiTbl = null;

            int nRet = Network.GetNetworkCardInfo(ref niiTbl);

            if (AcResult.SUCCEEDED != nRet)
            {
                // Any failure to read the NIC table yields an empty string, the same as having no
                // NICs.
                return string.Empty;
            }
            int nNicLength = niiTbl.Length;
            StringBuilder sipName = new StringBuilder();
            if (1 <= nNicLength)
            {
                sipName.Append(ConvertIp.ToString(niiTbl[0].IPv4Address));
            }
            for (int i = 1; i < nNicLength; i++)
            {
                sipName.Append(" / " + ConvertIp.ToString(niiTbl[i].IPv4Address));
            }

            return sipName.ToString();

        }

        /// <summary>
        /// 全要求が完了したか確認する
        /// </summary>
        /// <param name="devInfos">装置情報の配列</param>
        /// <returns>true(正常に完了)/false(失敗)</returns>
        protected bool IsSuccessedDeviceResult(DeviceInfo[] devInfos)
        {
            if (null == devInfos)
            {
                throw new ArgumentNullException("devInfos");
            }

            foreach (DeviceInfo devInfo in devInfos)
            {
                // Stops at the first device whose Result DeviceCtrl.IsSuccess rejects; an empty
                // array gives true.
                if (false == DeviceCtrl.IsSuccess(devInfo.Result))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 指定された DeviceInfo[] を TargetDeviceInfo[] に変換する。
        /// 運用要件は "type", "deviceInfo.IpAddrInfo.IpAddr", "deviceInfo.IpAddrInfo.HttpPortNo",
        ///            "deviceInfo.UserName" および "deviceInfo.Password" がセットされていること。
        /// </summary>
        /// <param name="devInfos">変換元の配列</param>
        /// <returns>変換先の配列</returns>
        public TargetDeviceInfo[] ToTargetDeviceInfo(DeviceInfo[] devInfos)
        {
            if (null == devInfos)
            {
                throw new ArgumentNullException("devInfos");
            }

            int deviceCount = devInfos.Length;
            TargetDeviceInfo[] tdi = new TargetDeviceInfo[devInfos.Length];
            for (int i = 0; i < deviceCount; i++)
            {
                tdi[i] = new TargetDeviceInfo();
                tdi[i].DevType = devInfos[i].DeviceType;
                // The progress state is reset to ETC instead of being copied, so every converted
                // entry starts from the same state.
                tdi[i].DeviceState = SystemAdmin.eProgressDeviceStates.ETC;    // 装置ステータスは初期化する
                tdi[i].ModelNo = devInfos[i].ModelNo;
                tdi[i].UserName = devInfos[i].UserName;
                tdi[i].Password = devInfos[i].Password;
                tdi[i].FtpPort = devInfos[i].FtpPortNo;
                tdi[i].HttpPort = devInfos[i].IpAddrInfo.HttpPortNo;
                tdi[i].Version = devInfos[i].Version;
                tdi[i].Result = devInfos[i].Result;
                // Converts the integer IP through a byte array into an IPAddress, so IpAddrInfo
                // must be non-null for every source entry.
                tdi[i].IpAddress = new IPAddress(Network.IntIPv4AddrToByteArry(devInfos[i].IpAddrInfo.IpAddr));
            }
            return tdi;
        }

    }
}
