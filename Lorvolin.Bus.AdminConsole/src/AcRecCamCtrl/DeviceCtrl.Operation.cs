/*
 * Supplies the default device operations that each model class overrides: settings upload and
 * download, log and snapshot retrieval, port control, firmware version queries and reboot. Any
 * operation the base cannot carry out returns a packed code built by NotImplemented and
 * MakeDllRetCode, with DllNotImplemented as its detail, so callers test every result with
 * IsSuccess. The shorter overloads fill in HTTP instead of HTTPS, or the stored address, port and
 * admin credentials, and then call the fuller virtual overloads. Every reboot wait ends in one
 * private loop that polls GetInfo, optionally after a ping reply, under the static ChkBoxPing
 * setting that all instances share.
 */
using System;
using System.Net;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 装置制御基底クラス：装置操作（機種クラスがオーバーライドする）
    /// </summary>
    /// <remarks>
    /// 基底の実装は機種に依存しない処理だけを行い、機種が対応しない操作は
    /// エラー詳細 DllNotImplemented を返す。
    /// </remarks>
    public partial class DeviceCtrl
    {
        #region 画面の指定（全装置共通）
        /// <summary>再起動完了を ping で待つ（画面のチェックボックス）</summary>
        public static bool ChkBoxPing = true;
        /// <summary>アップロードする項目 [0]:設定情報 [1]:ユーザー情報（UploadIndex）</summary>
        public static bool[] UploadCam = new bool[] { true, true };
        /// <summary>初期バージョンアップ（設定の初期化を伴うバージョンアップ）</summary>
        public static bool InitialVersionUP = false;
        #endregion

        #region 設定のアップロード・ダウンロード
        /// <summary>設定ファイルを装置へアップロードする</summary>
        public virtual int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string uploadFileName, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            // Only the error class is in the upper 16 bits here, and it is not ErrClsSuccess, so
            // IsSuccess on this result is false.
            return NotImplemented(eErrClasses.ErrClsUploadProperty);
        }

        /// <summary>設定ファイルを装置へアップロードする（HTTP）</summary>
        public virtual int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string uploadFileName, string modelName, ref StGetInfo getInfo)
        {
            // Passes bHttps as false into the virtual HTTPS-aware overload, so a model class that
            // overrides only that overload also serves plain HTTP callers.
            return UploadProperty(iPAddr, httpPortNo, ftpPortNo, userName, password, uploadFileName, modelName, ref getInfo, false);
        }

        /// <summary>言語設定だけを装置へアップロードする</summary>
        public virtual int UploadPropertyLanguage(IPAddress ipAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string uploadFileName, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            // The language, camera CGI, conf and S2 uploads all report ErrClsUploadProperty, so
            // the error class alone does not tell which of these uploads failed.
            return NotImplemented(eErrClasses.ErrClsUploadProperty);
        }

        /// <summary>かんたん設定のカメラ CGI を装置へ送る</summary>
        public virtual int UploadPropertySendCameraCGI(IPAddress ipAddr, int httpPortNo, int ftpPortNo, CameraBase camera,
            ref StGetInfo getInfo, bool bHttps)
        {
            return NotImplemented(eErrClasses.ErrClsUploadProperty);
        }

        /// <summary>設定（conf）ファイルを装置へアップロードする</summary>
        public virtual int UploadPropertyConf(IPAddress ipAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string uploadFileName, ref StGetInfo getInfo, bool bHttps)
        {
            return NotImplemented(eErrClasses.ErrClsUploadProperty);
        }

        /// <summary>S2 形式の設定ファイルを装置へアップロードする</summary>
        protected virtual int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword,
            string strExtentionFile, string modelName, bool bHttps)
        {
            return NotImplemented(eErrClasses.ErrClsUploadProperty);
        }

        /// <summary>装置の設定をファイルへダウンロードする</summary>
        public virtual int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string rootSavePath, string modelName, ref string fileName, ref StGetInfo getInfo, bool bHttps)
        {
            // fileName is a ref parameter that an override can fill in; the base returns at once
            // and leaves it and getInfo as the caller passed them.
            return NotImplemented(eErrClasses.ErrClsDownloadProperty);
        }

        /// <summary>装置の設定をファイルへダウンロードする（HTTP）</summary>
        public virtual int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string rootSavePath, string modelName, ref string fileName, ref StGetInfo getInfo)
        {
            // Same pattern as the upload pair: plain HTTP callers reach the HTTPS-aware virtual
            // overload with bHttps set to false.
            return DownloadProperty(iPAddr, httpPortNo, ftpPortNo, userName, password, rootSavePath, modelName, ref fileName, ref getInfo, false);
        }
        #endregion

        #region ログ・スナップショット
        /// <summary>装置のログを保存ルートパスの下へダウンロードする</summary>
        public virtual int DownloadLog(IPAddress iPAddr, int nHttpPortNo, int nFtpPortNo, int telnetPortNo, string strUserName,
            string strPassword, string strSaveRootPath, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            // Uses its own class ErrClsDownloadLog; the port numbers, including telnetPortNo, are
            // not read by the base.
            return NotImplemented(eErrClasses.ErrClsDownloadLog);
        }

        /// <summary>カメラの静止画を保存ルートパスの下へ保存する</summary>
        public virtual int GetSnapshotCameraImage(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword,
            string rootSavePath, ref StGetInfo getInfo, bool bHttps)
        {
            // Unlike the other operations, the snapshot reports the generic class ErrClsFail
            // instead of an operation-specific one.
            return NotImplemented(eErrClasses.ErrClsFail);
        }

        /// <summary>
        /// ログ保存フォルダ名（"機種名_IPアドレス_vバージョン"）を作る
        /// </summary>
        protected string CreateSaveLogFolderName(string modelName, IPAddress iPAddr, string version)
        {
            // iPAddr must not be null because GetAddressBytes is called on it; the middle part is
            // whatever ConvertIp.ToString makes of those bytes, and the null format provider means
            // the current culture formats the pieces.
            return string.Format(null, "{0}_{1}_v{2}", modelName, ConvertIp.ToString(iPAddr.GetAddressBytes()), version);
        }

        /// <summary>
        /// 通信の種類ごとのログ保存フォルダ名
        /// </summary>
        protected string LogSaveRootFolder(UriSchemes typ)
        {
            // The enum name is upper-cased without regard to culture, so Http gives "HTTP", Ftp
            // gives "FTP" and Telnet gives "TELNET".
            return typ.ToString().ToUpperInvariant();
        }
        #endregion

        #region 通信ポート
        /// <summary>通信の種類ごとのポートのオープン状態</summary>
        protected bool[] m_OpenedPortStateArry = new bool[Enum.GetValues(typeof(UriSchemes)).Length];

        /// <summary>ポートをオープンしているか</summary>
        protected bool IsOpenedPort(UriSchemes typ)
        {
            // The index is the enum's integer value, which is always within the array because the
            // array is sized from the count of UriSchemes values; entries start as false.
            return m_OpenedPortStateArry[(int)typ];
        }

        /// <summary>
        /// 装置の FTP / Telnet ポートをオープンする。HTTP は常に開いている。
        /// </summary>
        public virtual int OpenPort(UriSchemes typ, ProtocolHttp http, string uid, bool bHttps)
        {
            // The base handles only HTTP. FTP and Telnet return ErrClsControlPort with
            // DllNotImplemented, and their state entries stay untouched; http, uid and bHttps are
            // not read here.
            if (UriSchemes.Http != typ)
            {
                return NotImplemented(eErrClasses.ErrClsControlPort);
            }
            // Marking HTTP as open keeps IsOpenedPort(Http) true for later calls on this instance.
            m_OpenedPortStateArry[(int)typ] = true;
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }

        /// <summary>装置の FTP / Telnet ポートをクローズする</summary>
        public virtual int ClosePort(UriSchemes typ, ProtocolHttp http, string uid, bool bHttps)
        {
            // Mirrors OpenPort: only the HTTP entry is cleared, and other schemes report
            // ErrClsClosePort as not implemented.
            if (UriSchemes.Http != typ)
            {
                return NotImplemented(eErrClasses.ErrClsClosePort);
            }
            m_OpenedPortStateArry[(int)typ] = false;
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }

        /// <summary>ログ取得時に FTP ポートのオープンが必要か</summary>
        protected virtual bool NeedOpenFtpPort
        {
            // The base never asks for an FTP port during log download; a model class overrides
            // this to return true.
            get { return false; }
        }
        #endregion

        #region ファームウェア
        /// <summary>システムファームウェアのバージョンを取得する</summary>
        public virtual int GetCurrentFirmwareSystemVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass,
            string modelName, ref string firmwareVersion, bool bHttps)
        {
            StGetInfo getInfo = null;
            // GetInfo creates and fills getInfo; the method's result is the unchanged GetInfo
            // code, so a failure reports GetInfo's own class and detail.
            int nRet = GetInfo(ipAddr, nHttpPortNo, strUser, strPass, modelName, ref getInfo, bHttps);
            if (IsSuccess(nRet))
            {
                // firmwareVersion is written only on success; on failure the caller's value is
                // left as it was.
                firmwareVersion = getInfo.ver;
            }
            return nRet;
        }

        /// <summary>OS ファームウェアのバージョンを取得する</summary>
        public virtual int GetCurrentFirmwareOSVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, ref string firmwareVersion)
        {
            return NotImplemented(eErrClasses.ErrClsRecCamFirmVer);
        }

        /// <summary>拡張ユニットのファームウェアバージョンを取得する</summary>
        public virtual int GetCurrentFirmwareExtendVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, ref string[] firmwareVersions)
        {
            return NotImplemented(eErrClasses.ErrClsRecCamFirmVer);
        }
        #endregion

        #region 再起動
        /// <summary>装置を再起動する</summary>
        public virtual int Reboot(IPAddress iPAddr, int httpPortNo, string userName, string password)
        {
            // Overrides supply the actual reboot command; the parameterless overload below
            // dispatches here through the virtual call.
            return NotImplemented(eErrClasses.ErrClsReboot);
        }

        /// <summary>設定済みの接続先・管理者で装置を再起動する</summary>
        public virtual int Reboot()
        {
            // Uses the address, HTTP port and admin credentials stored in the members, so they
            // must be set before this call.
            return Reboot(m_IPAddress, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
        }

        /// <summary>再起動の完了を待つ（設定済みの接続先）</summary>
        protected virtual int WaitForReboot()
        {
            // Waits at most 600000 ms (10 minutes) and polls every 10000 ms (10 seconds) against
            // the stored address and credentials.
            return WaitForReboot(m_IPAddress, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword, 600000, 10000);
        }

        /// <summary>再起動の完了を待つ（HTTP ポートは設定済みの値）</summary>
        protected virtual int WaitForReboot(IPAddress ipAddr, string userName, string password, int maxWaitTime, int pollingTime)
        {
            return WaitForReboot(ipAddr, m_nHttpPortNo, userName, password, maxWaitTime, pollingTime);
        }

        /// <summary>再起動の完了を待つ（HTTP）</summary>
        protected int WaitForReboot(IPAddress ipAddr, int httpPortNo, string userName, string password, int maxWaitTime, int pollingTime)
        {
            // Widens the int times to long and fixes bHttps to false before reaching the common
            // path.
            return WaitForReboot(ipAddr, httpPortNo, userName, password, (long)maxWaitTime, (long)pollingTime, false);
        }

        /// <summary>
        /// 再起動の完了を待つ：装置が装置情報に応答するまで pollingTime ごとに問い合わせる。
        /// ChkBoxPing が指定されていれば、先に ping の応答を待つ。
        /// </summary>
        protected int WaitForReboot(IPAddress ipAddr, int httpPortNo, string userName, string password, long maxWaitTime, long pollingTime, bool bHttps)
        {
            // ChkBoxPing is static and read at the moment of the call, so a change on the screen
            // affects every device's wait that starts afterwards.
            return WaitForReboot(ipAddr, httpPortNo, userName, password, maxWaitTime, pollingTime, bHttps, ChkBoxPing);
        }

        /// <summary>
        /// ping を使わずに再起動の完了を待つ（HTTP）
        /// </summary>
        protected int WaitForRebootNotPing(IPAddress ipAddr, int httpPortNo, string userName, string password, long maxWaitTime, long pollingTime)
        {
            return WaitForRebootNotPing(ipAddr, httpPortNo, userName, password, maxWaitTime, pollingTime, false);
        }

        /// <summary>
        /// ping を使わずに再起動の完了を待つ（装置情報 CGI の応答で判断する）
        /// </summary>
        protected int WaitForRebootNotPing(IPAddress ipAddr, int httpPortNo, string userName, string password, long maxWaitTime, long pollingTime, bool bHttps)
        {
            // Passes bPing as false, so only the device-information response decides completion,
            // whatever ChkBoxPing holds.
            return WaitForReboot(ipAddr, httpPortNo, userName, password, maxWaitTime, pollingTime, bHttps, false);
        }

        /// <summary>
        /// Core wait loop: each pass optionally pings, then asks GetInfo with this class's
        /// DeviceType and an empty model name, and finishes on the first successful response; the
        /// timeout is checked only after a failed pass, so at least one attempt is always made.
        /// </summary>
        private int WaitForReboot(IPAddress ipAddr, int httpPortNo, string userName, string password, long maxWaitTime, long pollingTime, bool bHttps, bool bPing)
        {
            // A null address, or a maximum wait shorter than one polling interval, returns
            // DllBadParm under ErrClsReboot; equal values are accepted.
            if (null == ipAddr || maxWaitTime < pollingTime)
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsReboot, (int)eErrCodeDll.DllBadParm);
            }
            // Elapsed time is measured on the wall clock from here, so it also counts time spent
            // in Ping and GetInfo.
            DateTime start = DateTime.Now;
            ProtocolIcmp icmp = new ProtocolIcmp();
            while (true)
            {
                // With bPing true, GetInfo is tried only after a ping reply; with bPing false the
                // ping is skipped and GetInfo is tried on every pass.
                if (false == bPing || icmp.IsSuccess(icmp.Ping(ipAddr)))
                {
                    StGetInfo getInfo = null;
                    if (IsSuccess(GetInfo(DeviceType, ipAddr, httpPortNo, userName, password, string.Empty, ref getInfo, bHttps)))
                    {
                        return MakeDllRetCode(DLL_OK, DLL_OK);
                    }
                }
                // Times out only once the elapsed time is strictly greater than maxWaitTime,
                // returning err_t_o as the detail under ErrClsReboot.
                if (maxWaitTime < (long)(DateTime.Now - start).TotalMilliseconds)
                {
                    return MakeDllRetCode((int)eErrClasses.ErrClsReboot, (int)sc_statA.err_t_o);
                }
                // The sleep is never shorter than 500 ms, so a pollingTime of 100 still waits 500;
                // the total wait can therefore run past maxWaitTime by up to one sleep plus one
                // attempt.
                Thread.Sleep((int)Math.Max(pollingTime, 500));
            }
        }
        #endregion

        #region 内部処理
        /// <summary>接続先と認証情報を指定した HTTP 通信</summary>
        protected ProtocolHttp CreateHttpCtrl(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass)
        {
            // Each call returns a new ProtocolHttp for the given target and credentials; nothing
            // is cached on the instance.
            return new ProtocolHttp(ipAddr, nHttpPortNo, strUser, strPass);
        }

        /// <summary>機種が対応しない操作の戻り値</summary>
        protected static int NotImplemented(eErrClasses errClass)
        {
            // For example, class value 3 becomes 0x0003xxxx with the DllNotImplemented value in
            // the lower 16 bits.
            return MakeDllRetCode((int)errClass, (int)eErrCodeDll.DllNotImplemented);
        }

        /// <summary>例外をアプリケーションログに書く</summary>
        protected void WriteAppLog(Exception ex)
        {
            // Nothing is written when ex is null or the shared application log has not been set.
            if (null != ex && null != SharedInstance.AppLog)
            {
                // GetType gives the runtime class, so a model subclass logs under its own name,
                // followed by the full exception text.
                SharedInstance.AppLog.Write(string.Format(null, "{0}: {1}", GetType().Name, ex));
            }
        }
        #endregion
    }
}
