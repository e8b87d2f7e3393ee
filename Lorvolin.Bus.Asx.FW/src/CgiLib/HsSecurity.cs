/*
 * Decides for each camera host whether its CGI requests must be encrypted, and applies that to
 * request URLs and response bodies. Hosts that need encryption are kept in a named shared-memory
 * table guarded by a named mutex, so all processes see one set; UidCtl adds hosts from start-mode
 * responses and IsEnCrypt looks them up. The CryptMode set by the caller chooses the behaviour:
 * start and status modes never encrypt, login mode can force encryption, and HTTP download mode
 * reads only prefixed text responses. GetUri must run before DecodResponse for the same request,
 * because it records whether that request was encrypted.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    public class HsSecurity : IDisposable
    {
        /// <summary>
        /// Query parameter name that carries the encrypted original query.
        /// </summary>
        private const string ASPECIAL = "?ASPECIAL=";
        private const string AS60_ERR = "AS60_ERR=";
        public const string AS60_ERR_99 = "\"99\"";        // 暗号化不可能なカメラの場合
        private const string AS60_ERR_98 = "\"98\"";        // 暗号化（または非暗号化）可能なカメラの場合
        public const string HSMOD_ON = "1";
        private const string HSMOD_OFF = "0";
        public const string HSMOD = "HSMode";
        /// <summary>
        /// CryptMode values compared with _crypt_mode: 0 is start, 1 login, 2 status and 3 HTTP
        /// download.
        /// </summary>
        private const string CRYPT_MODE_START = "0";
        private const string CRYPT_MODE_LOGIN = "1";
        private const string CRYPT_MODE_STATUS = "2";
        public const string CRYPT_MODE_HTTP_DL = "3";
        public const SharedMemoryName MMF_NAME = SharedMemoryName.ASM200D9A0C118099C4586B891F1359C3699C1;
        public const string MUTEX_NAME = "MUTEXD9A0C118099C4586B891F1359C3699C1";
        /// <summary>
        /// Set by GetUri and read by DecodResponse, so it describes only the most recent request
        /// made through this instance.
        /// </summary>
        private bool _current_encrypt;
        /// <summary>
        /// Starts at the 99 value and is raised to 98 by UidCtl; only UidCtl and the AS60ERR setter
        /// change it.
        /// </summary>
        private string _as60err = AS60_ERR_99;
        private string _crypt_mode = "";
        private SharedMemoryManager _sharedMemoryManager;

        public string AS60ERR
        {
            get
            {
                return _as60err;
            }
            set            
            {
                _as60err = value;
            }
        }

        public string CryptMode
        {
            get
            {
                return _crypt_mode;
            }
            set
            {
                _crypt_mode = value;
            }
        }

        /// <summary>
        /// Sets up the 1,024,000-byte shared memory region for the host table and keeps its manager
        /// so Dispose can release it.
        /// </summary>
        public HsSecurity()
        {
            // Uid割り当て共有メモリ
            _sharedMemoryManager = new SharedMemoryManager(SharedMemoryName.ASM200D9A0C118099C4586B891F1359C3699C1, 1024000L,
                                                           MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.DelayAllocatePages,
                                                           null, HandleInheritability.Inheritable);
            SharedMemoryManager.ClearMemoryMapHashtable(SharedMemoryName.ASM200D9A0C118099C4586B891F1359C3699C1);
        }
        /// <summary>
        /// 初期化
        /// 共有メモリの初期化
        /// </summary>
        public void InitializeUidAndAs60Err()
        {
            try
            {
                SharedMemoryManager.ClearMemoryMapHashtable(SharedMemoryName.ASM200D9A0C118099C4586B891F1359C3699C1);
            }
            catch(Exception e)
            {
                APLog.Print("HsSecurity", APLog.LogLevel.Debug, "InitializeUidAndAs60Err 例外: " + e.Message);
                // Rethrown after logging, so the caller learns that the reset failed.
                throw;
            }
        }

        /// <summary>
        /// URLが暗号化対象の場合、暗号復号化を行う
        /// 暗号引数："?ASPECIAL="を付加する
        /// </summary>
        /// <param name="strUri">変換前URI</param>
        /// <returns>変換後URI</returns>
        public Uri GetUri(string strUri)
        {
            _current_encrypt = false;
            Uri url = new Uri(strUri);

            // Encrypts when the host is in the table, or in login mode once a 98 error has been
            // seen, even for a host not yet recorded.
            if (IsEnCrypt(url.Host) || ((CRYPT_MODE_LOGIN == _crypt_mode) && (AS60_ERR_98 == _as60err)))
            {
                string query = url.Query.TrimStart(new Char[] { '?' });
                query = TripleDESCrypt.Encode(query);
                url = new Uri(url.Scheme + "://" + url.Host +
                                   ":" + url.Port.ToString() + url.AbsolutePath + url.Fragment + ASPECIAL + query);   //Ver4.0.0.0
                _current_encrypt = true;
                APLog.Print("HsSecurity", APLog.LogLevel.Debug, "GetUri 暗号化有");
            }
            return url;
        }

        /// <summary>
        /// パラメーター設定時のURL
        /// </summary>
        /// <param name="strUri">変換前URI</param>
        /// <returns>変換後URI</returns>
        public string GetParamUri(string strUri)
        {
            Uri url = new Uri(strUri);
            // Unlike GetUri, this ignores login mode, and a URL without a query is returned
            // unchanged even for an encrypting host.
            if (IsEnCrypt(url.Host) == true)
            {
                string query = url.Query.TrimStart(new Char[] { '?' });
                if (!String.IsNullOrEmpty(query))
                {
                    query = TripleDESCrypt.Encode(query);
                    return url.Scheme + "://" + url.Host + ":" + url.Port.ToString() + url.AbsolutePath + url.Fragment + ASPECIAL + query;  //Ver4.0.0.0
                }
            }
            return strUri;
        }

        /// <summary>
        /// レスポンスデータの復号化
        /// </summary>
        /// <param name="aryResBody">対象データ</param>
        /// <param name="codePage">変換に使用する文字コード。　CGI処理ではフォーマットにより異なります</param>
        /// <returns></returns>
        public string DecodResponse(byte[] aryResBody, string host, Encoding codePage)
        {
            if ((aryResBody == null) || (aryResBody.Length == 0))
            {
                return "";
            }
            // Download mode expects binary data, so only a body starting with the fixed seven-byte
            // prefix is read as text; anything else gives an empty string.
            if (CRYPT_MODE_HTTP_DL == _crypt_mode)
            {
                if ((aryResBody.Length >= 7) &&
                    (aryResBody[0] == (byte)0x45) && (aryResBody[1] == (byte)0x72) && (aryResBody[2] == (byte)0x72) && (aryResBody[3] == (byte)0x6F) &&
                    (aryResBody[4] == (byte)0x72) && (aryResBody[5] == (byte)0x4E) && (aryResBody[6] == (byte)0x6F))
                {
                    return codePage.GetString(aryResBody, 0, aryResBody.Length);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                int start_index = 0;
                // A leading three-byte marker is skipped for text decoding, and a body made of
                // only those three bytes counts as empty.
                if ((aryResBody.Length >= 3) && (aryResBody[0] == (byte)0xEF) && (aryResBody[1] == (byte)0xBB) && ((byte)0xBF == aryResBody[2]))
                {
                    if (aryResBody.Length == 3)
                    {
                        return "";
                    }
                    else
                    {
                        start_index = 3;
                    }
                }
                if (IsEnCrypt(host) == false)
                {
                    return codePage.GetString(aryResBody, start_index, (aryResBody.Length - start_index));
                }
                // The body is decrypted only when this instance encrypted the request, and the
                // whole array, marker included, is passed to Decode.
                if (true == _current_encrypt)
                {
                    APLog.Print("HsSecurity", APLog.LogLevel.Debug, "DecodResponse 復号化有");
                    return TripleDESCrypt.Decode(aryResBody);
                }
                return codePage.GetString(aryResBody, start_index, aryResBody.Length - start_index);
            }
        }

        /// <summary>
        /// 認証エラー/レス情報の取得
        /// HSMode対象機種で、"AS60_ERR="エラーの場合、"AS60_ERR=98"に更新
        /// </summary>
        /// <param name="prefix">対象のUri</param>
        /// <param name="sResBody">レスポンスボディ情報</param>
        public void UidCtl(Uri prefix, string sResBody)
        {
            if (CRYPT_MODE_START == _crypt_mode)
            {
                // Only start-mode responses are inspected. The value after the first = following
                // AS60_ERR= must begin with "98" in quotes, so AS60_ERR="98" marks the host.
                int find = sResBody.IndexOf(AS60_ERR);
                if (0 <= find)
                {
                    String[] sResBodyTmp = sResBody.Substring(find).Split(new Char[] { '=' });
                    if (2 <= sResBodyTmp.Length)
                    {
                        if (sResBodyTmp[1].Trim().StartsWith(AS60_ERR_98))
                        {
                           _as60err = AS60_ERR_98;
                        }
                        // This also runs when the current response carried another value, as long
                        // as 98 was recorded earlier, so the host is added under the earlier
                        // value.
                        if (AS60_ERR_98 == _as60err)
                        {
                            AddUidAndAs60Err(prefix.Host, _as60err);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// パスワードの確認
        /// 機器・システムと異なりパスワードは英大、英小、数値が混在した8文字以上32文字以下である必要がある
        /// </summary>
        /// <param name="sPassword">確認対象パスワード</param>
        /// <returns></returns>
        public static bool IsPassword(string sPassword)
        {
            if (String.IsNullOrEmpty(sPassword))
            {
                return false;
            }
            // Abcdefg1 passes; abcdefg1 fails because it lacks an upper-case letter, and Abcdefg!1
            // fails because it contains a symbol.
            if ((8 > sPassword.Length) || (sPassword.Length > 32))
            {
                return false;
            }
            bool booLower = Regex.IsMatch(sPassword, "[a-z]");
            bool booUpper = Regex.IsMatch(sPassword, "[A-Z]");
            bool booNumber = Regex.IsMatch(sPassword, "[0-9]");
            bool booNotAscii = Regex.IsMatch(sPassword, "[^A-Za-z0-9]");
            if (booLower && booUpper && booNumber && !booNotAscii)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uid/認証エラーを共有メモリに追加する
        /// </summary>
        /// <param name="host">機器のホスト名</param>
        /// <param name="as60err">AS60_ERRの値</param>
        private void AddUidAndAs60Err(string host, string as60err)
        {
            Mutex mu = null;

            try
            {
                // If the mutex has not been created, the entry is still written, only without
                // locking.
                if (Mutex.TryOpenExisting(MUTEX_NAME, out mu))
                {
                    mu.WaitOne();
                }

                // The host is the key and the AS60_ERR value is the entry.
                SharedMemoryManager.AddMemoryMapHashtable(SharedMemoryName.ASM200D9A0C118099C4586B891F1359C3699C1, host, as60err);

            }
            catch (Exception e)
            {
                APLog.Print("HsSecurity", APLog.LogLevel.Debug, "AddUidAndAs60Err 例外: " + e.Message);
                throw;
            }
            finally
            {
                if (mu != null)
                {
                    mu.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// 機器が暗号化対象であるかの確認
        /// 該当項目はすべてのCGI・URL・HTTPの機器を対象
        /// </summary>
        /// <param name="host">確認対象機器</param>
        /// <returns></returns>
        public bool IsEnCrypt(string host)
        {
            if (CRYPT_MODE_START == _crypt_mode)
            {
                return false;
            }
            else if (CRYPT_MODE_STATUS == _crypt_mode)
            {
                return false;
            }

            Mutex mu = null;

            try
            {
                // Without the mutex the table is not consulted, and the host counts as
                // unencrypted.
                if (! Mutex.TryOpenExisting(MUTEX_NAME, out mu))
                {
                    return false;       // 存在しない場合
                }
                mu.WaitOne();
                return SharedMemoryManager.MemoryMapHashtableContains(SharedMemoryName.ASM200D9A0C118099C4586B891F1359C3699C1, host);
            }
            catch (Exception e)
            {
                APLog.Print("HsSecurity", APLog.LogLevel.Debug, "IsEnCrypt 例外: " + e.Message);
                // Lookup errors propagate only when the HSMode constant is 1; otherwise the host
                // is treated as unencrypted.
                if (ConstantManager.Instance.GetAsString(HSMOD) == HSMOD_ON)
                {
                    throw;
                }
                return false;
            }
            finally
            {
                // Releases only a mutex that was opened, and therefore waited on, in the try
                // block.
                if (mu != null)
                {
                    mu.ReleaseMutex();
                }
            }
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases managed resources only; with disposing false nothing is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sharedMemoryManager != null)
                {
                    _sharedMemoryManager.Dispose();
                    _sharedMemoryManager = null;
                }
            }
        }

        #endregion
    }
}
