/*
 * Reads identity data (model, firmware version, MAC and serial) from a camera, decoder or recorder
 * over HTTP. The private GetInfo overload sends the info CGI, parses the key=value reply with
 * ParseInfoText, requires Model and Version, and fills an StGetInfo. Every public overload funnels
 * into that one, supplying the 15-second default timeout, no retries, the camera kind or plain
 * HTTP when the caller does not give them. The array overload calls it once per detected device.
 * Each request builds its own ProtocolHttp, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 装置制御基底クラス：装置情報の取得
    /// </summary>
    /// <remarks>
    /// 装置情報 CGI は 1 行 1 項目の "項目名=値" のテキストを返す。
    /// 読む項目は Model（機種名）、Version（ファームウェアバージョン）、MacAddress、SerialNumber。
    /// </remarks>
    public partial class DeviceCtrl
    {
        /// <summary>装置情報 CGI（カメラ・デコーダ）</summary>
        public const string CGI_GETINFO = "/cgi-bin/getinfo?FILE=1";
        /// <summary>装置情報 CGI（録画機）</summary>
        public const string CGI_GETINFO_RECORDER = "/cgi-bin/getinfo.cgi";

        /// <summary>装置情報 CGI の既定タイムアウト(ms)</summary>
        private const int GETINFO_TIMEOUT = 15000;

        /// <summary>
        /// 複数の装置（検出した装置）の情報を取得する。結果は対象と同じ順に格納し、
        /// 取得できなかった装置は null とする。
        /// </summary>
        public static int GetInfo(TargetDeviceInfo[] targets, ref StGetInfo[] infos)
        {
            // A null array leaves infos untouched. Only after this check is infos replaced by a
            // new array of the same length.
            if (null == targets)
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsGetInfo, (int)eErrCodeDll.DllBadParm);
            }
            infos = new StGetInfo[targets.Length];
            int nRet = MakeDllRetCode(DLL_OK, DLL_OK);
            for (int i = 0; i < targets.Length; i++)
            {
                TargetDeviceInfo target = targets[i];
                // A null entry, or one without an address, stays null in infos and does not change
                // the return value.
                if (null == target || null == target.IpAddress)
                {
                    continue;
                }
                StGetInfo info = null;
                // Every target is queried as a camera with an empty model name, so the camera CGI
                // path is used and no model check is made.
                int nOne = GetInfo(eSaDeviceKinds.Camera, target.IpAddress, target.HttpPort, target.UserName, target.Password,
                                   GETINFO_TIMEOUT, 0, 0, string.Empty, ref info);
                if (IsSuccess(nOne))
                {
                    infos[i] = info;
                }
                else
                {
                    // Later failures overwrite earlier ones, so the result is the code of the last
                    // failing device. For example, three targets where only the second fails give
                    // [info, null, info] and the second device's code.
                    nRet = nOne;
                }
            }
            return nRet;
        }

        /// <summary>装置情報を取得する（HTTP）</summary>
        public static int GetInfo(IPAddress iPAddr, int httpPortNo, string userName, string password, string modelName, ref StGetInfo getInfo)
        {
            return GetInfo(eSaDeviceKinds.Camera, iPAddr, httpPortNo, userName, password, modelName, ref getInfo, false);
        }

        /// <summary>装置情報を取得する</summary>
        public static int GetInfo(IPAddress iPAddr, int httpPortNo, string userName, string password, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            return GetInfo(eSaDeviceKinds.Camera, iPAddr, httpPortNo, userName, password, modelName, ref getInfo, bHttps);
        }

        /// <summary>装置種別を指定して装置情報を取得する（HTTP）</summary>
        public static int GetInfo(eSaDeviceKinds deviceKind, IPAddress iPAddr, int httpPortNo, string userName, string password, string modelName, ref StGetInfo getInfo)
        {
            return GetInfo(deviceKind, iPAddr, httpPortNo, userName, password, modelName, ref getInfo, false);
        }

        /// <summary>装置種別を指定して装置情報を取得する</summary>
        public static int GetInfo(eSaDeviceKinds deviceKind, IPAddress iPAddr, int httpPortNo, string userName, string password, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            return GetInfo(deviceKind, iPAddr, httpPortNo, userName, password, GETINFO_TIMEOUT, 0, 0, modelName, ref getInfo, bHttps);
        }

        /// <summary>
        /// 装置種別・タイムアウト・再試行を指定して装置情報を取得する（HTTP）
        /// </summary>
        /// <param name="timeout">送受信タイムアウト(ms)</param>
        /// <param name="retryCount">通信失敗時の再試行回数</param>
        /// <param name="retryInterval">再試行の間隔(ms)</param>
        /// <param name="modelName">機種名（指定した場合は装置の機種名と一致しなければエラー）</param>
        public static int GetInfo(eSaDeviceKinds deviceKind, IPAddress iPAddr, int httpPortNo, string userName, string password,
                                  int timeout, int retryCount, int retryInterval, string modelName, ref StGetInfo getInfo)
        {
            return GetInfo(deviceKind, iPAddr, httpPortNo, userName, password, timeout, retryCount, retryInterval, modelName, ref getInfo, false);
        }

        private static int GetInfo(eSaDeviceKinds deviceKind, IPAddress iPAddr, int httpPortNo, string userName, string password,
                                   int timeout, int retryCount, int retryInterval, string modelName, ref StGetInfo getInfo, bool bHttps)
        {
            // A null address fails before any network access.
            if (null == iPAddr)
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsGetInfo, (int)eErrCodeDll.DllBadParm);
            }

            ProtocolHttp httpCtrl = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
            if (bHttps)
            {
                // For HTTPS, the host text is set from the address bytes through ConvertIp.
                httpCtrl.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
            }
            // A timeout of 0 or less falls back to 15000 ms. Receiving uses the same limit as
            // sending.
            httpCtrl.TimeoutSend = (0 < timeout) ? timeout : GETINFO_TIMEOUT;
            httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;
            // RetryCnt counts total attempts: retryCount 0 gives 1 attempt and 2 gives 3. Negative
            // counts are clamped to 1 attempt, and a negative interval becomes 0.
            httpCtrl.RetryCnt = Math.Max(retryCount, 0) + 1;
            httpCtrl.RetryInterval = Math.Max(retryInterval, 0);

            // Recorder and RecCam devices are asked through getinfo.cgi; all other kinds use the
            // camera and decoder path.
            bool bRecorder = (eSaDeviceKinds.Recorder == deviceKind || eSaDeviceKinds.RecCam == deviceKind);
            WebResult webRes = httpCtrl.HttpGet(bRecorder ? CGI_GETINFO_RECORDER : CGI_GETINFO, ProtocolHttp.ResponseTypes.String, bHttps);
            if (!httpCtrl.IsSuccess(webRes.StatusCode))
            {
                // The HTTP status code itself becomes the error detail.
                return MakeDllRetCode((int)eErrClasses.ErrClsGetInfo, webRes.StatusCode);
            }

            Dictionary<string, string> items = ParseInfoText(webRes.ResponseString);
            string name;
            string ver;
            // Model and Version must both be present and non-empty; MacAddress and SerialNumber
            // are optional.
            if (!items.TryGetValue("Model", out name) || !items.TryGetValue("Version", out ver)
                || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(ver))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsGetInfo, (int)eErrCodeDll.DllErrInvalidResponse);
            }
            // An empty modelName skips this check. Otherwise the comparison ignores case, so
            // "gxd400" matches "GXD400".
            if (!string.IsNullOrEmpty(modelName) && !string.Equals(modelName, name, StringComparison.OrdinalIgnoreCase))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsGetInfo, (int)eErrCodeDll.DllErrDiffModel);
            }

            StGetInfo info = new StGetInfo();
            info.name = name;
            info.ver = ver;
            // TryGetValue writes null when a key is missing, so the next two lines turn absent
            // values into empty strings.
            items.TryGetValue("MacAddress", out info.mac);
            items.TryGetValue("SerialNumber", out info.serial);
            info.mac = info.mac ?? string.Empty;
            info.serial = info.serial ?? string.Empty;
            // getInfo is assigned only here, so on every failure path the caller's variable keeps
            // its earlier value.
            getInfo = info;
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }

        /// <summary>"項目名=値" の行を読む（項目名は大文字小文字を区別しない）</summary>
        private static Dictionary<string, string> ParseInfoText(string text)
        {
            Dictionary<string, string> items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (null == text)
            {
                return items;
            }
            // Both CR and LF split lines and empty pieces are dropped, so CRLF, LF and blank lines
            // all parse the same way.
            foreach (string line in text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int pos = line.IndexOf('=');
                // A line with no '=', or one that starts with '=', is ignored. Splitting at the
                // first '=' turns "Key=a=b" into key Key and value "a=b", and a repeated key keeps
                // its last value.
                if (0 < pos)
                {
                    items[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }
            return items;
        }
    }
}
