/*
 * Loads CGI definitions from an XML file into a lazily created singleton, keyed by cgi id, then
 * uses each definition to build request strings that it sends through a caller-supplied
 * HttpConnection. Each call looks up its definition and copies the definition's crypt mode and the
 * singleton's SSL policy onto the connection. It then resolves timeout and retry settings from
 * attributes or defaults, builds the query string, sends, and passes the response to an analyzer
 * class loaded by assembly path and type name. SetSecureSettingInfo stores the SSL policy on the
 * singleton, so it affects every call made after it. The XML path is read when the singleton is
 * first built, so XmlPath has to be set before the first Instance access unless Load is called
 * again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Text;
using System.Net;
using System.Web;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// NetModuleCommon対応CGI送信クラス
    /// </summary>
    public class CgiSender
    {
        /// <summary>
        /// Lock object that guards creation of the singleton in Instance.
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// The single shared instance; it stays null until Instance is first read.
        /// </summary>
        private static CgiSender _cgiSender;
        /// <summary>
        /// Fixed string that CallCgi uses in place of the connection password when it derives the
        /// decryption key for a call with isAuth false.
        /// </summary>
        private string DUMMY = "COPYRIGHT";
        //2021/04/05 SSL改修 Start
        /// <summary>
        /// SSL送信ポリシーモード
        /// </summary>
        public int SslPlocyMode { get; set; }
        /// <summary>
        /// 証明書の有効期限切れ何日前まで警告するか指定
        /// </summary>
        public int? BeforeCertificateExpirationDate { get; set; }
        //2021/04/05 SSL改修 End
        /// <summary>
        /// SSL送信ポリシー情報セット
        /// </summary>
        /// <param name="certificateConfirmation">証明書種類許可設定</param>
        /// <param name="expirationDateConfirmation">有効期限切れチェック許可設定</param>
        /// <param name="fqdnConfirmation">FQDNチェック許可設定</param>
        /// <param name="ipExclusionConfirmation">信頼するルート証明機関</param>
        /// <param name="beforeCertificateExpirationDate">警告日数</param>
        public static void SetSecureSettingInfo(int certificateConfirmation, int expirationDateConfirmation, int fqdnConfirmation, int ipExclusionConfirmation, int? beforeCertificateExpirationDate = null)
        {
            //ssl接続オフとする（有効期限切れ,無効な発行者 チェック無し）
            int sslMode = 0;
            // Each enabled check sets its own bit, so the mode is the sum of the enabled flags,
            // and only the value 1 enables a flag. For example, certificate and FQDN checks on
            // gives 1 + 4 = 5, and all four on gives 15.
            if (certificateConfirmation == 1)
            {
                sslMode += 1;
            }
            if (expirationDateConfirmation == 1)
            {
                sslMode += 2;
            }
            if (fqdnConfirmation == 1)
            {
                sslMode += 4;
            }
            if (ipExclusionConfirmation == 1)
            {
                sslMode += 8;
            }
            // Reading Instance here creates the singleton, and so loads the XML, if it does not
            // exist yet.
            CgiSender.Instance.SslPlocyMode = sslMode;
            // Stored as null when the argument is omitted; CallCgi copies it onto the connection
            // on every call.
            CgiSender.Instance.BeforeCertificateExpirationDate = beforeCertificateExpirationDate;
        }
        /// <summary>
        /// Cgi定義XMLファイルパスを取得/設定
        /// </summary>
        public static string XmlPath
        {
            get { return _fileName; }
            // A new path only affects later Load calls, including the one made when the singleton
            // is first created; an already loaded dictionary is not refreshed.
            set { _fileName = value; }
        }

        /// <summary>
        /// 再送回数
        /// </summary>
        public int GetRetryFrequency(string id)
        {
            // Throws KeyNotFoundException for an unknown id. Throws FormatException when the
            // retry_frequency attribute is missing or empty, because GetAttribute then returns an
            // empty string; the default of 2 that CallCgi uses is not applied here.
            return Int32.Parse(_cgiDataDictionary[id].RetryFrequencyValue);
        }

        /// <summary>
        /// 再送時間
        /// </summary>
        public int GetRetryWaitingTime(string id)
        {
            // Same lookup and parse rules as GetRetryFrequency, applied to retry_waiting_time;
            // CallCgi's 3000 ms default is not applied here.
            return Int32.Parse(_cgiDataDictionary[id].RetryWaitingTimeValue);
        }

        #region コンストラクタ（protected でnewされないようにする）
        /// <summary>
        /// isnstace化できないように不許可
        /// hoge.AddrEntry oDummy = new hoge.AddrEntry();
        /// 上記不許可
        /// </summary>
        protected CgiSender()
        {
            // The XML loads at once, so an unreadable or invalid file makes the first Instance
            // access throw and leaves _cgiSender null, and the next access tries again.
            Load();
        }
        #endregion

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CgiSender Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test, run
                // under the lock, stops two threads that both saw null from building two
                // instances.
                if (_cgiSender == null)
                {
                    lock (_syncRoot)
                    {
                        if (_cgiSender == null)
                            _cgiSender = new CgiSender();
                    }
                }
                return _cgiSender;
            }
        }


        /// <summary>
        /// XMLファイルをロード
        /// </summary>
        public void Load()
        {
            // The file is parsed before the dictionary is replaced, so a read or parse failure
            // leaves any earlier definitions in place.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(_fileName);
            // Get a raw CGI data.
            _cgiDataDictionary = new Dictionary<string, CgiData>();
            // Matches cgi elements at any depth, in document order.
            XmlNodeList cgiNodeList = xmlDoc.GetElementsByTagName("cgi");
            if (cgiNodeList != null)
            {
                for (int count = 0; count < cgiNodeList.Count; count++)
                {
                    XmlElement cgiElement = (XmlElement)cgiNodeList[count];
                    string txID = cgiElement.GetAttribute("id");
                    // Dictionary.Add throws ArgumentException on a duplicate id, leaving the new
                    // dictionary with only the entries before it. An element with no id attribute
                    // is stored under the empty string.
                    _cgiDataDictionary.Add(txID, new CgiData(cgiElement));
                }
            }
        }

        /// <summary>
        /// CGIを送信
        /// </summary>
        /// <param name="httpConnection">HttpConnection インスタンス</param>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <returns>ステータス解釈済みのCGI送信戻り値。呼び出し側でキャストして利用する必要がある。</returns>
        public object CallCgi(HttpConnection httpConnection, string id)
        {
            // The null cast picks the params string[] overload, so this sends with no args,
            // magnification 1, no mac and no extra parameters.
            return this.CallCgi(httpConnection, id, (string[])null);
        }

        /// <summary>
        /// CGIを送信
        /// </summary>
        /// <param name="httpConnection">HttpConnection インスタンス</param>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <param name="args">補完パラメータ。パラメータによっては"カスタム"タグであることがある。</param>
        /// <returns>ステータス解釈済みのCGI送信戻り値。呼び出し側でキャストして利用する必要がある。</returns>
        public object CallCgi(HttpConnection httpConnection, string id, params string[] args)
        {
            // With no mac, the plain send path is used, and isAuth has no effect.
            return this.CallCgi(httpConnection, id, 1, null, true, null, args);
        }

        /// <summary>
        /// CGIを送信 (2009/01/19 代理人送信対応)
        /// </summary>
        /// <param name="httpConnection">HttpConnection インスタンス</param>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <param name="mac">MacAddress</param>
        /// <param name="isAuth">代理人送信かの解析フラグ</param>
        /// <param name="args">補完パラメータ。パラメータによっては"カスタム"タグであることがある。</param>
        /// <returns>ステータス解釈済みのCGI送信戻り値。呼び出し側でキャストして利用する必要がある。</returns>
        public object CallCgi(HttpConnection httpConnection, string id, string mac, bool isAuth, params string[] args)
        {
            // A non-empty mac selects the encrypted-response path, which reads args[0] as the user
            // name, so args must then hold at least one element.
            return this.CallCgi(httpConnection, id, 1, mac, isAuth, null, args);
        }

        /// <summary>
        /// CGIを送信 (2009/01/19 代理人送信対応)
        /// </summary>
        /// <param name="httpConnection">HttpConnection インスタンス</param>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <param name="magnification">CGI送信タイムアウトの倍率。指定した倍率が適用されたタイムアウトが適用される。
        /// 1未満の値を指定すると、タイムアウトはサーバー側のディフォルト値が適用される。</param>
        /// <param name="parameters">パラメータのクエリ（mode=xxx&password=yyy）</param>
        /// <param name="args">補完パラメータ。パラメータによっては"カスタム"タグであることがある。</param>
        /// <returns>ステータス解釈済みのCGI送信戻り値。呼び出し側でキャストして利用する必要がある。</returns>
        public object CallCgi(HttpConnection httpConnection, string id, float magnification, Dictionary<string, string> parameters, params string[] args)
        {
            // Extra parameters are appended after the XML-defined ones.
            return this.CallCgi(httpConnection, id, magnification, null, true, parameters, args);
        }

        /// <summary>
        /// CGIを送信
        /// </summary>
        /// <param name="httpConnection">HttpConnection インスタンス</param>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <param name="magnification">CGI送信タイムアウトの倍率。指定した倍率が適用されたタイムアウトが適用される。
        /// 1未満の値を指定すると、タイムアウトはサーバー側のディフォルト値が適用される。</param>
        /// <param name="args">補完パラメータ。パラメータによっては"カスタム"タグであることがある。</param>
        /// <returns>ステータス解釈済みのCGI送信戻り値。呼び出し側でキャストして利用する必要がある。</returns>
        public object CallCgi(HttpConnection httpConnection, string id, float magnification, params string[] args)
        {
            // Same as the overload above, with no extra parameters.
            return this.CallCgi(httpConnection, id, magnification, null, true, null, args);
        }

        /// <summary>
        /// CGIを送信 (2009/01/19 代理人送信対応)
        /// </summary>
        /// <param name="httpConnection">HttpConnection インスタンス</param>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <param name="magnification">CGI送信タイムアウトの倍率。指定した倍率が適用されたタイムアウトが適用される。
        /// 1未満の値を指定すると、タイムアウトはサーバー側のディフォルト値が適用される。</param>
        /// <param name="mac">MacAddress</param>
        /// <param name="isAuth">代理人送信かの解析フラグ</param>
        /// <param name="parameters">パラメータのクエリ（mode=xxx&password=yyy）</param>
        /// <param name="args">補完パラメータ。パラメータによっては"カスタム"タグであることがある。</param>
        /// <returns>ステータス解釈済みのCGI送信戻り値。呼び出し側でキャストして利用する必要がある。</returns>
        public object CallCgi(HttpConnection httpConnection, string id, float magnification, string mac, bool isAuth, Dictionary<string, string> parameters, params string[] args)
        {
            // All checks run before the connection is modified. A zero magnification is rejected
            // because it would make the timeout 0, but negative values pass.
            if (httpConnection == null)
                throw new ArgumentNullException("conn");
            if (string.IsNullOrEmpty(id))
                throw new ArgumentNullException("id");
            if (magnification == 0)
                throw new ArgumentException("無効な値が含まれています。");
            if (!_cgiDataDictionary.ContainsKey(id))
                throw new ArgumentException("存在しないID:" + id + "が指定されています。");

            CgiData dataCgi = _cgiDataDictionary[id];
            string url = dataCgi.Url;
            string timeOutValue = dataCgi.TimeOutValue;
            string retryFrequencyValue = dataCgi.RetryFrequencyValue;
            string retryWaitingTimeValue = dataCgi.RetryWaitingTimeValue;
            string notRetryAtStatusNGValue = dataCgi.NotRetryAtStatusNGValue;
            string threadActionModeValue = dataCgi.ThreadActionModeValue;
            //AVCHD_22CAM多重処理対応 CRYPT_MODEをセットする処理をここへ持ってきました
            httpConnection.CryptMode = dataCgi.CryptMode;
            //2021/04/05 SSL改修 Start
            httpConnection.SslPlocyMode = this.SslPlocyMode;
            // The policy is copied onto the connection on every call, so each send uses the latest
            // SetSecureSettingInfo values.
            httpConnection.BeforeCertificateExpirationDate = this.BeforeCertificateExpirationDate;
            //2021/04/05 SSL改修 End

            int timeOut = 3000;
            // Fallbacks used when the matching XML attribute is missing or empty.
            int retryFrequency = 2;
            int retryWaitingTime = 3000;
            bool notRetryAtStatusNG = false;
            bool isThreadActionMode = false;
            // Any non-empty thread_action_mode text turns the flag on; not_retry_at_status_ng
            // below works the same way.
            if (!string.IsNullOrEmpty(threadActionModeValue))
            {
                isThreadActionMode = true;
            }

            // The XML timeout is multiplied by the magnification and the product is truncated to
            // whole milliseconds; for example, timeout 5000 with magnification 2 gives 10000. Empty
            // attributes keep the defaults of 3000 ms, 2 retries and a 3000 ms wait.
            if (timeOutValue.Length != 0)
                timeOut = (int)(Int32.Parse(timeOutValue) * magnification);
            // Non-numeric attribute text throws FormatException from Int32.Parse. Only the timeout
            // is scaled by magnification; for example, 5000 with 1.5 gives 7500.
            if (retryFrequencyValue.Length != 0)
                retryFrequency = Int32.Parse(retryFrequencyValue);
            if (retryWaitingTimeValue.Length != 0)
                retryWaitingTime= Int32.Parse(retryWaitingTimeValue);
            if(!string.IsNullOrEmpty(notRetryAtStatusNGValue))
            {
                notRetryAtStatusNG = true;
            }

            string bodyString = "";
            HttpStatusCode statusCode;
            bool isRecieve;

            //2013/04/26 フェールオーバーバージョンチェック追加
            //コネクションクラスのFailSoverメソッドでバージョンチェックするため、
            //特別な処理はないが、リクエストbody部バッファに格納する文字列のみ変更している
            string cgiString = "";
            // The version.web url is sent as is, without XML params, args or extra parameters.
            if (url == "/version.web") //フェールオーバー専用バージョンチェック
            {
                cgiString = url;
            }
            else
            {
                // Example: url "/a.cgi" with params mode="" and id="5", and args {"get"}, gives
                // "/a.cgi?mode=get&id=5".
                cgiString = MakeCgiString(url, dataCgi.ParamDataCollection, parameters, args);
            }
            httpConnection.CryptMode = dataCgi.CryptMode;
            // A non-empty mac selects the overload that also returns the raw response bytes and
            // uses a fixed 30000 ms read timeout; the not-retry and thread-mode flags are passed
            // only on the other path.
            if (!string.IsNullOrEmpty(mac))
            {
                byte[] encodedStr = new byte[0];
                httpConnection.Send(//conn
                cgiString//送信文字列              
                , timeOut//送信格納バッファサイズ 
                , retryFrequency                    /* = 2 */
                , retryWaitingTime /*= 3000 */
                , 30000 //受信時読み取りタイムアウト 30秒
                , out statusCode //sendが終わったら入る                  
                , out bodyString//送信データ       
                , out encodedStr
                , out isRecieve
                );
                // The response bytes are decrypted with a key derived from mac, args[0] and a
                // password, using an IV derived from that key.
                Lorvolin.Bus.Asx.FW.AsEK.NVKeyManager nvKeyManager
                    = new Lorvolin.Bus.Asx.FW.AsEK.NVKeyManager();

                var password = (string)null;
                // True uses the connection's stored password, decoded through
                // SecureStringConverter; false uses the DUMMY field.
                if (isAuth)
                {
                    password = Lorvolin.Bus.Asx.FW.Common.SecureStringConverter.Decode(httpConnection.Password);
                }
                else
                {
                    password = DUMMY;
                }
                // Throws if args is null or empty.
                byte[] nvKey = nvKeyManager.MakeKey(mac, args[0], password); //args[0]は認証ユーザー名
                byte[] iv = nvKeyManager.makeIV(nvKey);
                byte[] decode = nvKeyManager.Decrypt(encodedStr, iv, nvKey);

                // The decrypted bytes replace the body returned by Send. They are decoded as
                // ASCII, so any byte above 127 becomes '?'.
                bodyString = System.Text.Encoding.ASCII.GetString(decode);
            }
            else
            {
                // Plain path: the not-retry and thread-mode flags go to the connection, and the
                // read timeout is left to this overload.
                httpConnection.Send(//conn
                cgiString//送信文字列              
                , timeOut//送信格納バッファサイズ 
                , retryFrequency                    /* = 2 */
                , retryWaitingTime /*= 3000 */
                , notRetryAtStatusNG //NG時リトライするか否か
                , out statusCode //sendが終わったら入る                  
                , out bodyString //送信データ  
                , isThreadActionMode //thread送信モードか否か
                , out isRecieve
                );
            }

            // Holds the definition's first analyser element; without one, the call returns null
            // after the send has been made.
            AnalyzerData analyzerData = dataCgi.AnalyzerData;
            if (analyzerData != null)
            {
                // The analyzer is created from the assembly directory plus the assembly attribute
                // and the type attribute. It is cast to ICgiRetAnalyzer, so a type that does not
                // implement it throws InvalidCastException.
                string assembly = analyzerData.Assembly;
                string className = analyzerData.ClassName;
                //2012/01/19 .exeを.dllに変更(clientTestでCallCgiができるように)
                return ((ICgiRetAnalyzer)Lorvolin.Bus.Asx.FW.Common.InstanceCreator.FromName(
                    Lorvolin.Bus.Asx.FW.Common.ConstantManager.GetAssemblyPath()
                    + "\\" + assembly, className)).Analyze(bodyString, statusCode, isRecieve);
            }
            // Reached when the definition has no analyser, so callers must allow a null result.
            return null;
        }

        /// <summary>
        /// 画面表示用のパラメータに規定値を挿入してマスキングを掛けた文字列を返す
        /// </summary>
        /// <param name="id">このCgiSenderクラスを使用するアプリ側へ渡される、送信対象として定義されたCgiを特定するID。</param>
        /// <param name="args">補完パラメータ。パラメータによっては"カスタム"タグであることがある。</param>
        public string MaskCgiString(string id, string[] args)
        {
            // No ContainsKey check here, so an unknown id throws KeyNotFoundException rather than
            // the ArgumentException CallCgi raises.
            CgiData dataCgi = _cgiDataDictionary[id];
            string url = dataCgi.Url;
            // EscapeDataString also escapes '/', '?', '=' and '&', so "/a.cgi?mode=x" becomes
            // "%2Fa.cgi%3Fmode%3Dx". No extra parameters are included, and version.web gets no
            // special case.
            return System.Uri.EscapeDataString(MakeCgiString(url, dataCgi.ParamDataCollection, null, args)); //2009/08/26 CGI参照文字列に対し、エスケープを施すようにする
        }

        private static string MakeCgiString(string url, Collection<ParamData> paramDataCollection, Dictionary<string, string> parameters, params string[] args)
        {
            // Index of the next unused arg; args are consumed in order, and only by XML params
            // whose value attribute is empty.
            int argsIndex = 0;
            StringBuilder sb = new StringBuilder(url);
            // '?' is written only when the definition has at least one param.
            if (0 < paramDataCollection.Count)
            {
                sb.Append("?");
                for (int count = 0; count < paramDataCollection.Count; count++)
                {
                    string paramDataName = paramDataCollection[count].Name;
                    string paramDataValue = paramDataCollection[count].Value;
                    bool isAppendedTag = false; //2009/08/07 CallCgiが失敗しCgiパラメータに「mode=」を付加したのみのものをログ蓄積しないようにできるように追加

                    // CGI送信データソースから送信するパラメータの値を取得し、CGI送信文字列に挿入する。
                    if (paramDataValue.Length == 0)
                    {
                        // If args are null or used up, the value stays the empty attribute string,
                        // so the parameter is still written as "name=". Args left over after the
                        // last empty-valued param are ignored.
                        if (args != null && argsIndex < args.Length)
                        {
                            paramDataValue = args[argsIndex];
                            argsIndex++;
                        }
                        // Only a null element in args skips a parameter; GetAttribute never
                        // returns null.
                        if (paramDataValue != null)
                        {
                            sb.Append(paramDataName);
                            sb.Append("=");
                            sb.Append(paramDataValue);
                            isAppendedTag = true;
                        }
                    }
                    else
                    {
                        // Fixed XML values are written without URL encoding and consume no arg.
                        sb.Append(paramDataName);
                        sb.Append("=");
                        sb.Append(paramDataValue);
                        isAppendedTag = true;
                    }

                    // '&' follows each written parameter except the last in the collection, and a
                    // skipped parameter adds no separator.
                    if (count < paramDataCollection.Count - 1)
                    {
                        if (isAppendedTag)
                        {
                            sb.Append("&");
                        }
                    }
                }
            }
            // 2007/10/13
            // 追加 コードのみを用いてCGI送信用文字列を生成可能であるようにする
            if (parameters != null)
            {
                // True when the next pair follows the '?' directly and so needs no '&'.
                bool isMovedStartSeparator = false;
                // '?' is added here whenever there are no XML params, since none was written
                // above.
                if (0 == paramDataCollection.Count)
                {
                    isMovedStartSeparator = true;
                    sb.Append("?");
                }
                // With no XML params and parameters {a:1, b:2}, the result ends "?a=1&b=2"; when
                // XML params exist, every pair gets a leading '&'. Keys and values are not
                // encoded.
                foreach (KeyValuePair<string, string> keyValuePair in parameters)
                {
                    string paramDataName = keyValuePair.Key;
                    string paramDataValue = keyValuePair.Value;

                    if (!isMovedStartSeparator)
                    {
                        sb.Append("&");
                    }
                    sb.Append(paramDataName);
                    sb.Append("=");
                    sb.Append(paramDataValue);
                    // Cleared after the first pair, so every later pair gets a leading '&'.
                    isMovedStartSeparator = false;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// ランダム値をパラメータに付加するために、システム時刻/スレッドハッシュ値により抽出した数字を返却
        /// </summary>
        /// <returns>4桁のランダム値</returns>
        public static string GetRandomValue
        {
            get
            {
                // Next(10000) gives 0 to 9999, and the current millisecond (0 to 999) and the
                // managed thread id are added to it.
                int iRandomValue = new Random().Next(10000) + DateTime.Now.Millisecond + Thread.CurrentThread.ManagedThreadId;
                // The modulo brings the sum back into 0 to 9999. ToString adds no zero padding, so
                // 42 gives "42", not four digits.
                iRandomValue = iRandomValue % 10000;

                return iRandomValue.ToString();
            }
        }

        /// <summary>
        /// Default definitions path, set when the type is initialized from the application XML
        /// directory; XmlPath can replace it.
        /// </summary>
        private static string _fileName = Lorvolin.Bus.Asx.FW.Common.ConstantManager.GetApplicationXmlPath() + "\\CgiLib.xml";

        /// <summary>
        /// Maps each cgi id attribute to its parsed definition; Load replaces the whole dictionary.
        /// </summary>
        private Dictionary<string, CgiData> _cgiDataDictionary;
        #region ParamData
        /// <summary>
        /// One param element: its name attribute, and a value attribute where an empty value means
        /// the caller's args fill the slot.
        /// </summary>
        private class ParamData
        {
            private string _name;
            private string _value;

            public ParamData(XmlElement elemParam)
            {
                _name = elemParam.GetAttribute("name");
                _value = elemParam.GetAttribute("value");
            }

            public string Name
            {
                get { return _name; }
            }

            public string Value
            {
                get { return _value; }
            }
        }
        #endregion

        #region AnalyzerData
        /// <summary>
        /// Assembly file name and type name of the class that interprets one definition's response.
        /// </summary>
        private class AnalyzerData
        {
            private string _assembly;
            private string _className;
            public AnalyzerData(XmlElement elemAnalyser)
            {
                _assembly = elemAnalyser.GetAttribute("assembly");
                _className = elemAnalyser.GetAttribute("type");
            }
            public string Assembly
            {
                get { return _assembly; }
            }
            public string ClassName
            {
                get { return _className; }
            }
        }
        #endregion
        #region CgiData
        /// <summary>
        /// Parsed form of one cgi element. Attributes are kept as raw strings, with missing ones as
        /// empty strings, and the send methods apply defaults and parse the numbers.
        /// </summary>
        private class CgiData
        {
            private Collection<ParamData> _paramDataCollection = new Collection<ParamData>();
            private string _url;
            private string _timeOutValue;
            private string _retryFrequencyValue;
            private string _retryWaitingTimeValue;
            private string _notRetryAtStatusNGValue;
            private string _threadActionModeValue;
            private AnalyzerData _analyzerData;

            //AVCHD_22CAM多重処理対応 カメラIDによって暗号化方法を変える必要がある場合に利用するために追加
            private string _crypt_mode = "";

            public CgiData(XmlElement elemCgi)
            {
                _url = elemCgi.GetAttribute("url");
                _timeOutValue = elemCgi.GetAttribute("timeout");
                _retryFrequencyValue = elemCgi.GetAttribute("retry_frequency");
                _retryWaitingTimeValue = elemCgi.GetAttribute("retry_waiting_time");
                _notRetryAtStatusNGValue = elemCgi.GetAttribute("not_retry_at_status_ng");
                _threadActionModeValue = elemCgi.GetAttribute("thread_action_mode");

                //AVCHD_22CAM多重処理対応
                _crypt_mode = elemCgi.GetAttribute("crypt_mode");

                // Matches param elements at any depth under the cgi element, in document order,
                // which is the order in which args are consumed.
                XmlNodeList paramNodeList = elemCgi.GetElementsByTagName("param");
                if (paramNodeList != null)
                {
                    for (int count = 0; count < paramNodeList.Count; count++)
                    {
                        XmlElement paramElement = (XmlElement)paramNodeList.Item(count);
                        _paramDataCollection.Add(new ParamData(paramElement));
                    }
                }

                // Only the first analyser element is used; any others are ignored.
                XmlNodeList analyserNodeList = elemCgi.GetElementsByTagName("analyser");
                if (analyserNodeList != null && 0 < analyserNodeList.Count)
                {
                    XmlElement analyserElement = (XmlElement)analyserNodeList.Item(0);
                    _analyzerData = new AnalyzerData(analyserElement);
                }
            }
            public string Url
            {
                get { return _url; }
            }
            public string TimeOutValue
            {
                get { return _timeOutValue; }
            }
            public string RetryFrequencyValue
            {
                get { return _retryFrequencyValue; }
            }
            public string RetryWaitingTimeValue
            {
                get { return _retryWaitingTimeValue; }
            }
            public string NotRetryAtStatusNGValue
            {
                get { return _notRetryAtStatusNGValue; }
            }
            public string ThreadActionModeValue
            {
                get { return _threadActionModeValue; }
            }
            public Collection<ParamData> ParamDataCollection
            {
                get { return _paramDataCollection; }
            }
            public AnalyzerData AnalyzerData
            {
                get { return _analyzerData; }
            }
            public string CryptMode
            {
                get { return _crypt_mode; }
            }
        }
        #endregion

        #region CallDlCgi追加

        /// <summary>
        /// CgiサイズチェックはDL限定のため格納バッファがサーバ戻りよりも常時大きいので
        /// カスタム文字列の場合はCallCgiとまったく同様とできる。
        /// </summary>
        /// <param name="httpConnection">HttpConnection</param>
        /// <param name="id">CGI一覧のやつ</param>
        /// <param name="magnification">タイムアウトの倍数</param>
        /// <param name="readWriteTimeout">受信時読み取りタイムアウト</param>
        /// <param name="parameters">アプリ側からパラメータを渡す</param>
        /// <param name="args">呼び出し側からパラメータを受け取ったものをそのまま渡す</param>
        /// <returns>解析済み構造体</returns>
        public object CallDlCgi(HttpConnection httpConnection, string id, float magnification, int readWriteTimeout, Dictionary<string, string> parameters, params string[] args)
        {
            // Same validation as CallCgi, done before the connection is modified.
            if (httpConnection == null)
                throw new ArgumentNullException("conn");
            if (string.IsNullOrEmpty(id))
                throw new ArgumentNullException("id");
            if (magnification == 0)
                throw new ArgumentException("無効な値が含まれています。");
            if (!_cgiDataDictionary.ContainsKey(id))
                throw new ArgumentException("存在しないID:" + id + "が指定されています。");

            CgiData dataCgi = _cgiDataDictionary[id];
            string url = dataCgi.Url;
            string timeOutValue = dataCgi.TimeOutValue;
            string retryFrequencyValue = dataCgi.RetryFrequencyValue;
            string retryWaitingTimeValue = dataCgi.RetryWaitingTimeValue;
            string notRetryAtStatusNGValue = dataCgi.NotRetryAtStatusNGValue;

            //AVCHD_22CAM多重処理対応 CRYPT_MODEをセットする処理をここへ持ってきました
            httpConnection.CryptMode = dataCgi.CryptMode;
            //2021/04/05 SSL改修 Start
            httpConnection.SslPlocyMode = this.SslPlocyMode;
            //2021/04/05 SSL改修 End

            int timeOut = 3000;
            // Same defaults and parsing as CallCgi; the timeout is again scaled by magnification.
            int retryFrequency = 2;
            int retryWaitingTime = 3000;

            if (timeOutValue.Length != 0)
                timeOut = (int)(Int32.Parse(timeOutValue) * magnification);
            if (retryFrequencyValue.Length != 0)
                retryFrequency = Int32.Parse(retryFrequencyValue);
            if (retryWaitingTimeValue.Length != 0)
                retryWaitingTime = Int32.Parse(retryWaitingTimeValue);
            string bodyString = "";
            HttpStatusCode statusCode;
            bool isRecieve;

            //2013/04/26 フェールオーバーバージョンチェック追加
            //コネクションクラスのFailSoverメソッドでバージョンチェックするため、
            //特別な処理はないが、リクエストbody部バッファに格納する文字列のみ変更している
            string cgiString = "";
            // The version.web url is sent as is, without query parameters.
            if (url == "/version.web") //フェールオーバー専用バージョンチェック
            {
                cgiString = url;
            }
            else
            {
                cgiString = MakeCgiString(url, dataCgi.ParamDataCollection, parameters, args);
            }
            httpConnection.CryptMode = dataCgi.CryptMode;
            // Receives the raw response bytes. Here the read timeout comes from the caller rather
            // than the fixed 30000 ms of CallCgi's mac path.
            byte[] capturedData = new byte[0];
            httpConnection.Send(//conn
            cgiString//送信文字列              
            , timeOut//送信格納バッファサイズ 
            , retryFrequency                    /* = 2 */
            , retryWaitingTime /*= 3000 */
            , readWriteTimeout //受信時読み取りタイムアウト
            , out statusCode //sendが終わったら入る                  
            , out bodyString//送信データ
            , out capturedData
            , out isRecieve
            );


            // The analyzer is cast to ICgiDlRetAnalyzer and receives both the text body and the
            // raw bytes.
            AnalyzerData analyzerData = dataCgi.AnalyzerData;
            if (analyzerData != null)
            {
                string assembly = analyzerData.Assembly;
                string className = analyzerData.ClassName;

                //2012/01/19 .exeを.dllに変更(clientTestでCallCgiができるように)
                return ((ICgiDlRetAnalyzer)Lorvolin.Bus.Asx.FW.Common.InstanceCreator.FromName(
                        Lorvolin.Bus.Asx.FW.Common.ConstantManager.GetAssemblyPath()
                            + "\\" + assembly, className)).Analyze(bodyString, capturedData, statusCode, isRecieve);
            }
            // Reached when no analyser is defined; the download has still been sent.
            return null;
        }
        #endregion
    }
}
