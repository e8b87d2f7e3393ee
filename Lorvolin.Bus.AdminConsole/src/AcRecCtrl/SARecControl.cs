/*
 * Talks to a recorder through HTTP CGI requests to log in, log out and read firmware and hardware
 * versions, and checks the header of a firmware file. Login first fetches start.cgi. If the reply
 * carries a key, the user name and password are each scrambled with LoginEncryption and sent to
 * ulogin.cgi, and the session UID is then cut from the reply; Logout later passes that UID to
 * logout.cgi. The convenience overloads only turn an InfoIpAddr or int address into an IPAddress
 * and default HTTPS off. The firmware methods take their CGI path from a virtual property and hand
 * the reply to protected parsers that return false here, so subclasses supply both.
 */
using System;
using System.IO;
using System.Text;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl {
    public class SARecControl : DeviceCtrl, System.IDisposable {
        /// <summary>
        /// Four-byte signature compared against the start of a firmware file by
        /// GetFirmwareFileType. A match sets the file type to 1.
        /// </summary>
        private static readonly byte[] FILETYPE_ND4V = { 0x4E, 0x44, 0x34, 0x56 };

        /// <summary>
        /// Identifies this controller to the shared DeviceCtrl code as a recorder.
        /// </summary>
        public override SystemAdmin.eSaDeviceKinds DeviceType {
            get { return SystemAdmin.eSaDeviceKinds.Recorder; }
        }



        /// <summary>
        /// Virtual, so a subclass can point both firmware queries at a different CGI path without
        /// overriding the queries themselves.
        /// </summary>
        public virtual string CGIGetCurrentDetailFirmwareVersion {
            get { return "/cgi-bin/update.cgi?STATE=CHECK"; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>

        public SARecControl() { }

        #region "Login/Logout"
        /// <summary>
        /// The UID holder must be non-null on entry even though it is only written on success. A
        /// null holder or a null address fails before any request is sent. This overload always
        /// uses plain HTTP.
        /// </summary>
        public int Login(InfoIpAddr InfoIpAddr, string strUserName, string strPassword, ref string strUID) {
            if (null == strUID || null == InfoIpAddr) {
                return DeviceCtrl.MakeDllRetCode(7044, 5001);
            }
            int nPortNo = InfoIpAddr.HttpPortNo;
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(InfoIpAddr.IpAddr));
            return Login(ipAddr, nPortNo, strUserName, strPassword, ref strUID,false);
        }

        /// <summary>
        /// Returns DLL_OK with the UID written to strUID on success. On failure it returns a code
        /// built from the failing step (6001 for start.cgi, 6002 for ulogin.cgi or UID parsing) and
        /// the HTTP state or a detail value.
        /// </summary>
        public int Login(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, ref string strUID,bool bHttps) {
            int nState;
            ProtocolHttp httpCtrl;
            int nHttpState;
            string strResponse = null;
            string strCGIRequest = null;

            httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
            if( bHttps )
            {
                httpCtrl.HostAddressHttps = ConvertIp.ToString( iPAddr.GetAddressBytes() );
            }

            // One minute for both send and receive. The receive timeout copies the send value, so
            // the send value must be set first.
            httpCtrl.TimeoutSend = 60000;
            httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;

            //***************************************************
            // get key request
            //***************************************************
            int nHttpRecoveryState = -1;
            // If no key turns up, the UID parsing below reads this start.cgi reply, so a recorder
            // that offers no key must return the UID here.
            nHttpState = httpCtrl.HttpGet("/cgi-bin/start.cgi", ref nHttpRecoveryState, ref strResponse);
            if (false == httpCtrl.IsSuccess(nHttpState)) {
                return DeviceCtrl.MakeDllRetCode(6001, nHttpState);
            }

            // Finding the key marker selects the encrypted login path. Without it, the code skips
            // straight to UID parsing.
            nState = strResponse.IndexOf("strKey = \"");
            if (0 <= nState) {
                //***************************************************
                // recovery key
                //***************************************************
                string strKey = strResponse.Substring(nState);
                // Example: from strKey = "ab12"... the first quote found is the opening one, the
                // text after it is ab12"..., and cutting at the next quote leaves ab12. With no
                // closing quote, IndexOf returns -1 and the Substring call throws.
                nState = strKey.IndexOf("\"");
                strKey = strKey.Substring(nState + 1);
                nState = strKey.IndexOf("\"");
                strKey = strKey.Substring(0, nState);

                //***************************************************
                // make crypted string
                //***************************************************
                string enUserName = LoginEncryption(strKey, strUserName);
                string enUserPass = LoginEncryption(strKey, strPassword);
                DateTime after = DateTime.Now;
                DateTime before = new DateTime();
                // The current time is moved back to midnight on 1 January 1970 in the same
                // DateTime kind, keeping only its sub-second part. The tick difference, in
                // 100-nanosecond units, is divided by 10,000,000 to turn ticks into seconds and is
                // sent as TEMP.
                before = after.AddYears(1970 - after.Year);
                before = before.AddMonths(1 - before.Month);
                before = before.AddDays(1 - before.Day);
                before = before.AddHours(0 - before.Hour);
                before = before.AddMinutes(0 - before.Minute);
                before = before.AddSeconds(0 - before.Second);
                uint temp = (uint)((int)(after.ToBinary() - before.ToBinary()) / 10000000);
                
                // The key goes back unchanged beside the two scrambled values, each 64 hex digits
                // long.
                strCGIRequest = string.Format(
                            null,
                            "/cgi-bin/ulogin.cgi?USER={0:s}&PASS={1:s}&KEY={2:s}&TEMP={3:d}",
                            enUserName, enUserPass, strKey, temp
                );

                //***************************************************
                // send login request
                //***************************************************
                nHttpState = httpCtrl.HttpGet(strCGIRequest, ref nHttpRecoveryState, ref strResponse);
                if (false == httpCtrl.IsSuccess(nHttpState)) {
                    SharedInstance.AppLog.Write(
                        string.Format(null, "Err: Uri={0:s}{1:s} HttpState={2:d}",
                                      httpCtrl.UriText,
                                      strCGIRequest,
                                      nHttpState));
                    return DeviceCtrl.MakeDllRetCode(6002, nHttpState);
                }
                // The recorder can answer with HTTP success yet report a failed login in the body.
                // The case-insensitive match turns that into detail 401.
                string strCaptalResponse = strResponse.ToUpper();
                if (0 <= strCaptalResponse.IndexOf("LOGIN ERROR")) {
                    return DeviceCtrl.MakeDllRetCode(6002, 401);
                }
            }


            //***************************************************
            // ログインレスポンス
            //***************************************************
            const string strLoginResponseTextStart = "UID=";
            // Both paths reach this point: the response comes from ulogin.cgi after an encrypted
            // login, or from start.cgi when no key was offered. A missing UID= marker gives detail
            // 5009.
            nState = strResponse.IndexOf(strLoginResponseTextStart);
            if (0 > nState) {
                return DeviceCtrl.MakeDllRetCode(6002, 5009);
            }
            //***************************************************
            // UIDの取得
            //***************************************************

            int nStart = nState;
            // Example: for UID=ab12&HTML at index 0, the search starts at 4 and finds &HTML at 8,
            // and the length 8 - 0 - 4 = 4 yields ab12. Both markers are matched case-sensitively.
            int nHtmlTagState = strResponse.IndexOf("&HTML", 
                                                    strLoginResponseTextStart.Length + nState);
            if (0 > nHtmlTagState) {
                return DeviceCtrl.MakeDllRetCode(6002, 5009);
            } else {
                strUID = strResponse.Substring(strLoginResponseTextStart.Length + nStart, nHtmlTagState - nState - strLoginResponseTextStart.Length);
            }

            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        public int Login(IPAddress iPAddr, int nHttpPortNo,
            string strUserName, string strPassword, ref string strUID) {
            // Plain-HTTP shortcut to the full overload.
            return Login(iPAddr, nHttpPortNo, strUserName, strPassword, ref strUID, false);
        }

        public int Login(int nIPv4Addr, int nHttpPortNo,
    string strUserName, string strPassword, ref string strUID) {
            // The int address is turned into bytes by Network.IntIPv4AddrToByteArry before the
            // plain-HTTP login.
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr));
            return Login(ipAddr, nHttpPortNo, strUserName, strPassword, ref strUID, false);
        }

        public int Logout(InfoIpAddr InfoIpAddr, string strUID) {
            // Unlike Login, a null UID is not checked here. It is passed on, and the four-argument
            // overload rejects it with detail 5001.
            if (null == InfoIpAddr) {
                return DeviceCtrl.MakeDllRetCode(6004, 5001);
            }
            int nPortNo = InfoIpAddr.HttpPortNo;
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(InfoIpAddr.IpAddr));
            return Logout(ipAddr, nPortNo,strUID,false);
        }

        /// <summary>
        /// Only the UID is sent, and this connection carries no user name or password. Any HTTP
        /// success counts as logged out, and the response body is not inspected.
        /// </summary>
        public int Logout(IPAddress iPAddr, int nHttpPortNo, string strUID,bool bHttps) {
            ProtocolHttp httpCtrl;
            int nHttpState;
            string strCGIRequest;
            string strResponse = null;
            int nCode = 0;

            if( null == strUID )
            {
                return DeviceCtrl.MakeDllRetCode(7045, 5001);
            }
            httpCtrl = new ProtocolHttp(iPAddr, nHttpPortNo);
            if( bHttps )
            {
                httpCtrl.HostAddressHttps = ConvertIp.ToString( iPAddr.GetAddressBytes() );
            }

            httpCtrl.TimeoutSend = 60000;
            httpCtrl.TimeoutRecv = httpCtrl.TimeoutSend;
            //***************************************************
            // make request
            //***************************************************
            strCGIRequest = string.Format(null, "/cgi-bin/logout.cgi?UID={0:s}", strUID);
            nCode = -1;
            strResponse = null;
            nHttpState = httpCtrl.HttpGet(strCGIRequest, ref nCode, ref strResponse);
            if (false == httpCtrl.IsSuccess(nHttpState)) {
                // The log line records the status returned through nCode, while the returned code
                // carries nHttpState.
                SharedInstance.AppLog.Write(
                    string.Format(null, "Err: Uri={0:s}{1:s} HttpState={2:d}",
                                  httpCtrl.UriText,
                                  strCGIRequest,
                                  nCode));
                return DeviceCtrl.MakeDllRetCode(6004, nHttpState);
            }
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        public int Logout(IPAddress iPAddr, int nHttpPortNo,string strUID) {
            return Logout(iPAddr,nHttpPortNo,strUID,false);
        }


        public int Logout(int nIPv4Addr, int nHttpPortNo, string strUID,bool bHttps) {
            // Converts the int address and keeps the caller's HTTPS choice.
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr));
            return Logout(ipAddr, nHttpPortNo, strUID, bHttps);
        }

        public int Logout(int nIPv4Addr, int nHttpPortNo, string strUID) {
            IPAddress ipAddr = new IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr) );
            return Logout(ipAddr, nHttpPortNo, strUID, false);
        }
        #endregion



        /// <summary>
        /// CGIの応答結果からファームウェア情報とハード情報を取得する
        /// </summary>
        /// <param name="httpCgiResponse">ファームウェアとハードバージョンを取得する為の　CGI応答結果</param>
        /// <param name="firmwareVersion">ファームウェアバージョンが格納される</param>
        /// <param name="hardVersion">ハードバージョンが格納される</param>
        /// <returns>取得結果　true:成功　false:失敗</returns>
        /// <remarks>下位クラスは必ずオーバーライドすること。</remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected virtual bool GetCurrentFirmwareSystemVersion(string httpCgiResponse, ref string firmwareVersion, ref string hardVersion) {
            // A base recorder cannot parse the reply, so the two-version query returns 5025 unless
            // a subclass overrides this.
            return false;
        }

   
        /// <summary>
        /// CGIの応答結果からファームウェア情報を取得する
        /// </summary>
        /// <param name="httpCgiResponse">ファームウェアを取得する為の　CGI応答結果</param>
        /// <param name="firmwareVersion">ファームウェアバージョンが格納される</param>
        /// <returns>取得結果　true:成功　false:失敗</returns>
        /// <remarks>下位クラスは必ずオーバーライドすること。</remarks>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected virtual bool GetCurrentFirmwareSystemVersion(string httpCgiResponse, ref string firmwareVersion) {
            // Returns false here, so the firmware-only query returns 5025 unless a subclass
            // overrides this.
            return false;
        }

        /// <summary>
        /// ファームウェアバージョン、ハードウェアバージョンの情報を取得する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">HTTPポート番号（1～65535）</param>
        /// <param name="strUser">ユーザ名（64バイト以内）</param>
        /// <param name="strPass">パスワード（32バイト以内）</param>
        /// <param name="firmwareVersion">ファームウェアバージョン(16バイトで設定しなければならない)</param>
        /// <param name="hardVersion">ハードウェアバージョン(16バイトで設定しなければならない)</param>
        /// <param name="bHttps">ＳＳＬ通信を使用する場合はTrueを設定する</param>
        /// <returns>処理結果</returns>
        public virtual int GetCurrentFirmwareSystemVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, 
                                                                                                                    string modelName, ref string firmwareVersion, ref string hardVersion 
                                                                                                                    , bool bHttps) {
            // Both versions are parsed from one CGI reply. The connection comes from
            // CreateHttpCtrl, and no timeouts are set here, unlike in Login.
            ProtocolHttp httpCtrl;
            int httpRet;
            string strResponse = null;
            const int CGI_HTTP_GET_RETRY_CNT = 2;


            httpCtrl = CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass);
            if( bHttps )
            {
                httpCtrl.HostAddressHttps = ConvertIp.ToString( ipAddr.GetAddressBytes() );
            }
            // The retry count of 2, with a 1000 ms pause between attempts, applies to the single
            // CGI request below.
            httpCtrl.RetryCnt = CGI_HTTP_GET_RETRY_CNT;
            httpCtrl.RetryInterval = 1000;//リトライまで1000ms
            
            //***************************************************
            // send cgi
            //***************************************************
            int nCode = 0;
            httpRet = httpCtrl.HttpGet(this.CGIGetCurrentDetailFirmwareVersion, ref nCode, ref strResponse);
            if (false == httpCtrl.IsSuccess(httpRet)) {
                // The log records the status filled into nCode, any body received and the OS error
                // text.
                SharedInstance.AppLog.Write(
                string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                              httpCtrl.UriText,
                              "getinfo",
                              nCode,
                              strResponse,
                              httpCtrl.LastOsError
                              ));

                return DeviceCtrl.MakeDllRetCode(5014, httpRet);
            }

            //***************************************************
            // ファームウェア、ハードバージョン情報を解析する
            //***************************************************
            if( !GetCurrentFirmwareSystemVersion( strResponse, ref firmwareVersion, ref hardVersion ) )
            {
                // A parse failure returns 5025 as a bare value rather than through MakeDllRetCode,
                // unlike the 5014 HTTP failure path.
                return 5025;
            }


            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// ファームウェアバージョンの情報を取得する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">HTTPポート番号（1～65535）</param>
        /// <param name="strUser">ユーザ名（64バイト以内）</param>
        /// <param name="strPass">パスワード（32バイト以内）</param>
        /// <param name="firmwareVersion">ファームウェアバージョン(16バイトで設定しなければならない)</param>
        /// <param name="bHttps">ＳＳＬ通信を使用する場合はTrueを設定する</param>
        /// <returns>処理結果</returns>
        public override int GetCurrentFirmwareSystemVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, 
                                                                                                                    string modelName, ref string firmwareVersion 
                                                                                                                    , bool bHttps) {
            // Sends the same request with the same retry settings as the two-version query but
            // calls the firmware-only parser, so subclasses can override each parser on its own.
            ProtocolHttp httpCtrl;
            int httpRet;
            string strResponse = null;
            const int CGI_HTTP_GET_RETRY_CNT = 2;

            httpCtrl = CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass);
            if( bHttps )
            {
                httpCtrl.HostAddressHttps = ConvertIp.ToString( ipAddr.GetAddressBytes() );
            }

            httpCtrl.RetryCnt = CGI_HTTP_GET_RETRY_CNT;
            httpCtrl.RetryInterval = 1000;//リトライまで1000ms
            //***************************************************
            // send cgi
            //***************************************************
            int nCode = 0;
            httpRet = httpCtrl.HttpGet(this.CGIGetCurrentDetailFirmwareVersion, ref nCode, ref strResponse);
            if (false == httpCtrl.IsSuccess(httpRet)) {
                SharedInstance.AppLog.Write(
                string.Format(null, "CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                              httpCtrl.UriText,
                              "getinfo",
                              nCode,
                              strResponse,
                              httpCtrl.LastOsError
                              ));

                return DeviceCtrl.MakeDllRetCode(5014, httpRet);
            }

            //***************************************************
            // ファームウェア情報を解析する
            //***************************************************
            if( !GetCurrentFirmwareSystemVersion(strResponse, ref firmwareVersion))
            {
                // As in the two-version query, a parse failure returns the bare value 5025.
                return 5025;
            }

            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        #region ManagedRecIDでしか使うことがなさげな関数群 BEGIN
        /// <summary>
        /// 高画質・HDレコーダの指定型番を検査する
        /// </summary>
        /// <param name="modelNo"></param>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool IsModelRecorderHD300Series(SystemAdmin.ModelRecorder modelNo) {
            // True only for the six listed models. Any other value, including ND313A and ND323A,
            // gives false.
            bool nReturn = false;
            if ((SystemAdmin.ModelRecorder.ND257A == modelNo) ||
                (SystemAdmin.ModelRecorder.ND258A == modelNo) ||
                (SystemAdmin.ModelRecorder.ND333AP == modelNo) ||
                (SystemAdmin.ModelRecorder.ND334AP == modelNo) ||
                (SystemAdmin.ModelRecorder.ND336AP == modelNo) ||
                (SystemAdmin.ModelRecorder.ND337AP == modelNo)
            ) {
                nReturn = true;
            }
            return nReturn;
        }
        /// <summary>
        /// 画質・NDレコーダの指定型番を検査する
        /// </summary>
        /// <param name="modelNo"></param>
        /// <returns></returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected bool IsModelRecorderND300Series(SystemAdmin.ModelRecorder modelNo) {
            // True only for ND313A and ND323A.
            bool nReturn = false;
            if ((SystemAdmin.ModelRecorder.ND313A == modelNo) ||
                (SystemAdmin.ModelRecorder.ND323A == modelNo)) {
                nReturn = true;
            }
            return nReturn;
        }
        #endregion

        #region "バイナリファイルの種別チェック"
        /// <summary>
        /// ファームウェアファイルの先頭バイトからファイル種別を判定する
        /// </summary>
        /// <param name="filePath">ファームウェアファイル名</param>
        /// <param name="fileType">ファイル種別が格納される</param>
        /// <returns>true: 判定成功 false:失敗</returns>

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool GetFirmwareFileType(string filePath, ref int fileType) {
            //***************************************************
            // 内部変数
            //***************************************************
            byte[] binData;
            FileStream fs = null;
            binData = null;
            // fileType is reset to 0 before any check, so every false return leaves it at 0.
            fileType = 0;
            if (string.IsNullOrEmpty(filePath)) {
                return false;
            }
            try {
                // Reads the whole file into one array sized from its length. Any exception while
                // opening or reading returns false, and the finally block closes the stream on
                // every path.
                fs = new FileStream(filePath, FileMode.Open, System.IO.FileAccess.Read);
                binData = new Byte[fs.Length];
                fs.Read(binData, 0, binData.Length);
            } catch (Exception) {
                // 失敗
                return false;
            } finally {
                if (null != fs) {
                    fs.Close();
                }
            }

            // ファイルの先頭限定のバイナリチェック
            // ここでは、幅広く利用される4バイト限定のチェック
            fileType = ByteArrayCompare(binData, FILETYPE_ND4V, FILETYPE_ND4V.Length) == true ? 1 : 0;

            return true;
        }
        /// <summary>
        /// バイナリチェクのライブラリ
        /// </summary>
        /// <param name="data1">比較対象配列1</param>
        /// <param name="data2">比較対象配列2</param>
        /// <param name="length">比較バイト数</param>
        /// <returns>true:同じ false:同じでない、異常</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ByteArrayCompare(byte[] data1, byte[] data2, int length) {
            int i;         //カウンタ
            bool retCode = true;          //比較結果

            //***************************************************
            // 引数チェック
            //***************************************************
            if ((null == data1) || (null == data2) || (0 > length)) {
                return false;
            }
            //***************************************************
            // サイズオーバーのチェック
            //***************************************************
            if (data1.Length < length || data2.Length < length) {
                return false;
            }

            //***************************************************
            // 比較開始
            //***************************************************
            for (i = 0; i < length; i++) {
                // Stops at the first differing byte.
                if (data1[i] != data2[i]) {
                    // 違ったらここで終了
                    retCode = false;
                    break;
                }
            }
            return retCode;
        }

        #endregion
        /// <summary>
        /// Encrypts a string with the key for the login request and returns it as a hex string
        /// </summary>
        /// <param name="sKey">Key string</param>
        /// <param name="sString">String</param>
        /// <returns>Hex string</returns>
        protected string LoginEncryption(string sKey, string sString) {
            // Both arguments must be non-null. Otherwise ArgumentNullException is thrown before
            // any work is done.
            if (null == sKey) {
                throw new ArgumentNullException("sKey");
            }
            if (null == sString) {
                throw new ArgumentNullException("sString");
            }
            int i;
            int j;
            byte r;
            byte[] okey;
            StringBuilder sb;
            byte[] ret = new byte[32];
            byte tmp;
            //***************************************************
            // Encoding
            //***************************************************
            byte[] str = new System.Byte[32];

            // The ASCII bytes of the input go into a zero-filled 32-byte block, so longer text is
            // cut at 32 bytes and shorter text is padded with zeros. Non-ASCII characters become
            // '?' under ASCII encoding.
            okey = Encoding.ASCII.GetBytes(sString);
            sb = new StringBuilder();
            //Initialize
            System.Array.Copy(okey, str, Math.Min(okey.Length, str.Length));
            okey.Initialize();

            // From the second byte on, the plain byte is XORed with the previous result, so the 32
            // results form a chain and the output is always 64 hex digits.
            for (i = 0; i < 32; i++) {
                r = str[i];

                if (i != 0) {
                    r = (byte)((ret[i - 1] ^ r));
                }

                // Each key character k in turn changes r to (k XOR r) - k, wrapping at 256.
                // Example with key A (0x41) and first byte a (0x61): 0x41 XOR 0x61 = 0x20, and
                // 0x20 - 0x41 wraps to 0xDF, so the output starts with df.
                for (j = 0; j < sKey.Length; j++) {
                    okey = Encoding.ASCII.GetBytes(sKey.Substring(j, 1));
                    tmp = okey[0];
                    r = (byte)((tmp ^ r) - tmp);
                }
                ret[i] = r;

                // The {0:x2} format keeps leading zeros, so each byte takes exactly two lowercase
                // characters.
                sb.Append(string.Format(null, "{0:x2}", ret[i]));
            }
            return sb.ToString();
        }

        #region IDisposable
        /// <summary>
        /// Holds nothing to release here, so disposing does nothing beyond the standard pattern.
        /// Subclasses override this to release their own resources.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        }

        public void Dispose() {
            Dispose(true);
            // Suppressing finalization matters only if a subclass adds a finalizer, since none is
            // declared here.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
