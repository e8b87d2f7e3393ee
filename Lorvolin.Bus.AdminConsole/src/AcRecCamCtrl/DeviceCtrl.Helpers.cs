/*
 * Holds helpers that the device-specific subclasses share: the current HTTP connection in
 * m_protocolHttp, reached through several alias properties; parsers for CGI replies and setting
 * text; version splitting and comparison; a firmware send timeout; a lock that lets only one heavy
 * operation run at a time; FTP download loops for logs; and the mapping from file-conversion
 * results to packed codes. The parsers depend only on their arguments. The connection, the
 * encryption state and the lock flag are per-instance, while the semaphore behind Lock is static
 * and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 装置制御基底クラス：機種クラスが共通に使う処理
    /// </summary>
    public partial class DeviceCtrl
    {
        #region HTTP 通信
        /// <summary>現在の装置との HTTP 通信（ファーム更新・設定送信の間に使う）</summary>
        protected ProtocolHttp m_protocolHttp;

        // The device classes name the current HTTP connection in several ways.
        protected ProtocolHttp m_protocol { get { return m_protocolHttp; } set { m_protocolHttp = value; } }
        /// <summary>
        /// Every alias reads and writes the same m_protocolHttp, so assigning through one replaces
        /// the connection seen through all of them.
        /// </summary>
        protected ProtocolHttp protoHttp { get { return m_protocolHttp; } set { m_protocolHttp = value; } }
        protected ProtocolHttp protocolHttp { get { return m_protocolHttp; } set { m_protocolHttp = value; } }
        protected ProtocolHttp m_httpClient { get { return m_protocolHttp; } set { m_protocolHttp = value; } }
        protected ProtocolHttp m_objHttp { get { return m_protocolHttp; } set { m_protocolHttp = value; } }
        protected ProtocolHttp _ProtocolHttp { get { return m_protocolHttp; } set { m_protocolHttp = value; } }
        protected ProtocolHttp MyProtocolTransfer { get { return m_protocolHttp; } set { m_protocolHttp = value; } }

        /// <summary>最後に成功した要求の暗号化種別（ProtocolHttp.EncryptType）</summary>
        protected int m_nEncryptState;

        /// <summary>CGI の HTTP メソッド：POST</summary>
        protected const int IP_HTTP_METHOD_POST = ProtocolHttp.HTTP_METHOD_CGIPOST;

        /// <summary>CGI の HTTP メソッド（CGI 実行リストの値）</summary>
        public enum HttpMethod : int { GET = 0, POST = ProtocolHttp.HTTP_METHOD_CGIPOST }
        /// <summary>
        /// These enums carry the same numbers as HttpMethod, so a value keeps its meaning when cast
        /// between them.
        /// </summary>
        protected enum eHTTP_REQUEST_METHODS : int { GET = HttpMethod.GET, POST = HttpMethod.POST }
        protected enum HTTP_METHODS : int { GET = HttpMethod.GET, POST = HttpMethod.POST }
        protected enum eHttpMethod : int { GET = HttpMethod.GET, POST = HttpMethod.POST }
        public enum CommandMethod : int { GET_CMD = HttpMethod.GET, POST_CMD = HttpMethod.POST }
        protected static class CommConst
        {
            public enum cgi_http_method : int { HttpGet = HttpMethod.GET, HttpInform = HttpMethod.POST }
        }

        /// <summary>
        /// CGI パラメータ（"名前=値"）を "&amp;" でつなぐ
        /// </summary>
        protected string CombineCGIParms(IEnumerable<string> cgiParms)
        {
            // Parts are joined as given, with no escaping. {"a=1","b=2"} gives "a=1&b=2", an empty
            // sequence gives "", and a null sequence makes string.Join throw.
            return string.Join("&", cgiParms);
        }
        #endregion

        #region 応答テキストの解析
        /// <summary>
        /// キーワード（区切りを含む。例 "sSiri = "）の後から行末までの値を返す。
        /// 前後の空白・末尾の ";"・囲みの引用符は除く。見つからなければ空文字列。
        /// </summary>
        protected static string GetKeywordString(string keyword, string text)
        {
            if (string.IsNullOrEmpty(keyword) || string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            // Only the first match is used, and the match is case-sensitive.
            int pos = text.IndexOf(keyword, StringComparison.Ordinal);
            if (0 > pos)
            {
                return string.Empty;
            }
            pos += keyword.Length;
            int end = text.IndexOfAny(new char[] { '\r', '\n' }, pos);
            string value = (0 > end) ? text.Substring(pos) : text.Substring(pos, end - pos);
            // Example: for the line sSiri = "AB12"; with keyword "sSiri = ", the slice ends in a
            // semicolon. TrimEnd removes it and Unquote strips the quotes, giving AB12.
            return Unquote(value.Trim().TrimEnd(';').Trim());
        }

        /// <summary>
        /// 設定データ（1 行 1 項目の "項目名,"値"" または "項目名=値"）から項目名が一致する行の値を返す。
        /// 値の囲みの引用符は除く。見つからなければ空文字列。
        /// </summary>
        protected string GetKeywordString2(string keyword, string text)
        {
            if (string.IsNullOrEmpty(keyword) || string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            foreach (string line in text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The name ends at the first ',' or '=', whichever comes first. It must equal the
                // keyword exactly after trimming, and the first matching line wins: Mode,"Auto"
                // returns Auto for keyword Mode.
                int pos = line.IndexOfAny(new char[] { ',', '=' });
                if (0 < pos && string.Equals(line.Substring(0, pos).Trim(), keyword, StringComparison.Ordinal))
                {
                    return Unquote(line.Substring(pos + 1).Trim());
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// キーワードの後（"=" と引用符・空白を飛ばす）の整数値を返す。見つからなければ -1。
        /// </summary>
        protected int GetKeywordValue(string keyword, string text)
        {
            if (string.IsNullOrEmpty(keyword) || string.IsNullOrEmpty(text))
            {
                return -1;
            }
            int pos = text.IndexOf(keyword, StringComparison.Ordinal);
            if (0 > pos)
            {
                return -1;
            }
            pos += keyword.Length;
            // Skips spaces, '=' and both kinds of quote, so Rate = "25" with keyword Rate yields
            // 25.
            while (pos < text.Length && (' ' == text[pos] || '=' == text[pos] || '"' == text[pos] || '\'' == text[pos]))
            {
                pos++;
            }
            int start = pos;
            // One leading minus sign is allowed; after it, digits are taken up to the first
            // non-digit.
            if (pos < text.Length && '-' == text[pos])
            {
                pos++;
            }
            while (pos < text.Length && char.IsDigit(text[pos]))
            {
                pos++;
            }
            int value;
            // An empty or sign-only slice, or digits beyond the int range, fail TryParse and give
            // -1. That is the same result as a missing keyword, so a real value of -1 cannot be
            // told apart.
            return int.TryParse(text.Substring(start, pos - start), out value) ? value : -1;
        }

        private static string Unquote(string value)
        {
            // Strips one pair of quotes only when both ends are quotes. A lone quote, or any value
            // shorter than 2 characters, is returned unchanged.
            if (2 <= value.Length && '"' == value[0] && '"' == value[value.Length - 1])
            {
                return value.Substring(1, value.Length - 2);
            }
            return value;
        }

        /// <summary>
        /// ユーザー認証設定 CGI の応答を解析する
        /// </summary>
        /// <returns>0:登録済み（受理）、1:応答なし、2:エラー応答、3:未登録</returns>
        public static int AnalyzeUserAuth(string strHttpRes)
        {
            if (string.IsNullOrEmpty(strHttpRes))
            {
                return 1;
            }
            // This is checked before "OK", so a reply containing both counts as not registered.
            // "NotRegistered" ignores case but "OK" must match case exactly, so a reply containing
            // only "ok" returns 2.
            if (0 <= strHttpRes.IndexOf("NotRegistered", StringComparison.OrdinalIgnoreCase))
            {
                return 3;
            }
            if (0 <= strHttpRes.IndexOf("OK", StringComparison.Ordinal))
            {
                return 0;
            }
            return 2;
        }
        #endregion

        #region バージョン
        /// <summary>バージョン文字列 "メジャー.マイナー" を分ける（数字以外は無視する）</summary>
        protected static void SplitVersion(string version, ref int major, ref int minor)
        {
            // Both outputs are reset first, so an empty version or an unparsable part yields 0
            // (TryParse also writes 0 when it fails).
            major = 0;
            minor = 0;
            if (string.IsNullOrEmpty(version))
            {
                return;
            }
            // Only the first two dot-separated parts count: "1.10.3" gives major 1 and minor 10.
            string[] parts = version.Split('.');
            int.TryParse(DeviceInfoBasic.RemoveCharExceptForNumeric(parts[0]), out major);
            if (1 < parts.Length)
            {
                int.TryParse(DeviceInfoBasic.RemoveCharExceptForNumeric(parts[1]), out minor);
            }
        }

        /// <summary>2 つのバージョンが同じか（メジャー・マイナーで比べる）</summary>
        protected static bool IsSameVersion(string version1, string version2)
        {
            int major1 = 0, minor1 = 0, major2 = 0, minor2 = 0;
            SplitVersion(version1, ref major1, ref minor1);
            SplitVersion(version2, ref major2, ref minor2);
            // Minor parts are compared as integers, so "1.01" equals "1.1" but "1.1" differs from
            // "1.10". Null and empty both compare as 0.0.
            return major1 == major2 && minor1 == minor2;
        }

        /// <summary>ND300 で拡張ユニットのバージョンアップができるシステムバージョン</summary>
        public const string ND300SystemVersionCanVersionUpExtendUnit = "2.00";
        /// <summary>HD300 で拡張ユニットのバージョンアップができるシステムバージョン</summary>
        public const string HD300SystemVersionCanVersionUpExtendUnit = "1.10";

        /// <summary>
        /// ファームウェア送信のタイムアウト(ms)：ファイルサイズを 100KB/s で送る時間に 60 秒を足す
        /// </summary>
        protected int CalculateVersionUpSendTimeout(string fileName)
        {
            const int BaseTimeout = 60000;
            const long BytesPerSecond = 100 * 1024;
            long size = 0;
            if (false == string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                size = new FileInfo(fileName).Length;
            }
            // Example: a 10 MB file (10,485,760 bytes) gives 10,485,760 × 1000 / 102,400 = 102,400
            // ms, plus 60,000 = 162,400 ms. A missing or unnamed file gives the 60,000 ms base.
            long timeout = BaseTimeout + (size * 1000 / BytesPerSecond);
            // The value is capped at int.MaxValue before the cast, so a very large file cannot
            // wrap round to a negative timeout.
            return (int)Math.Min(timeout, int.MaxValue);
        }

        /// <summary>機種名（機種表の名前）</summary>
        public string ModelName
        {
            // Combines DeviceType with the ModelNo that each subclass overrides, so each model
            // class gets its own name.
            get { return SharedInstance.GetModelName(DeviceType, ModelNo); }
        }
        #endregion

        #region 並行実行の制限
        /// <summary>ファームウェア送信など装置に負荷をかける処理は 1 台ずつ行う</summary>
        private static readonly SemaphoreSlim s_ExecutiveParallel = new SemaphoreSlim(1, 1);
        /// <summary>このインスタンスが ExecutiveParallel を取得しているか</summary>
        protected bool m_LockExecutiveParallel = false;

        /// <summary>排他を取得（true）・解放（false）する。取得していない排他の解放は何もしない。</summary>
        protected void Lock(LockKids kind, bool bLock)
        {
            // The kind argument is not consulted. Every call uses the one static semaphore, so
            // only one instance in the process holds it at a time.
            if (bLock)
            {
                // The per-instance flag makes a second lock call do nothing instead of waiting on
                // itself. Wait has no timeout, so a caller blocks until the holder releases.
                if (false == m_LockExecutiveParallel)
                {
                    s_ExecutiveParallel.Wait();
                    m_LockExecutiveParallel = true;
                }
            }
            else if (m_LockExecutiveParallel)
            {
                // Unlocking without holding does nothing, which keeps Release from going past the
                // semaphore's maximum of 1 and throwing SemaphoreFullException.
                m_LockExecutiveParallel = false;
                s_ExecutiveParallel.Release();
            }
        }
        #endregion

        #region ログ
        /// <summary>ログ取得情報のうち通信の種類（0:HTTP 1:FTP 2:Telnet）が一致するもの</summary>
        protected DeviceLogInfo[] GetLogInfos(int uriScheme)
        {
            // UriScheme is compared by its int value. The result is a new array, so adding to or
            // removing from it does not change m_LogInfoList.
            return m_LogInfoList.FindAll(delegate (DeviceLogInfo info) { return (int)info.UriScheme == uriScheme; }).ToArray();
        }

        /// <summary>
        /// FTP のフォルダ内のファイルをすべてローカルのフォルダへダウンロードする。
        /// ignoreCodes の FTP 応答（ファイルがない 550 など）のファイルは飛ばす。
        /// </summary>
        /// <returns>戻り値（失敗時のエラー詳細は FTP の応答コード）</returns>
        protected int DownloadFtpFolder(ProtocolFtpExt ftp, string folderName, string localPath, int[] ignoreCodes)
        {
            // The FTP working directory stays at folderName after this method returns, so later
            // relative paths start from there.
            int ret = ftp.ChangeDirectory(folderName);
            if (false == ftp.IsSuccess(ret))
            {
                // The FTP reply code goes into the detail half, and the class tells which step
                // failed.
                return MakeDllRetCode((int)eErrClasses.ErrClsDownloadLogFtpChangeDir, ret);
            }
            List<FtpResultListDirectory> entries = new List<FtpResultListDirectory>();
            ret = ftp.ListDirectory(ref entries);
            if (false == ftp.IsSuccess(ret))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsDownloadLog, ret);
            }
            if (false == Directory.Exists(localPath))
            {
                // Creates the local folder, and any missing parents, only after the listing has
                // succeeded.
                Directory.CreateDirectory(localPath);
            }
            foreach (FtpResultListDirectory entry in entries)
            {
                // Subdirectories are skipped; the download does not recurse.
                if (entry.IsPath)
                {
                    continue;
                }
                ret = ftp.DownloadFile(entry.Name, Path.Combine(localPath, entry.Name));
                // The first failure not listed in ignoreCodes stops the loop, and files already
                // saved stay on disk. With {550}, a missing file is passed over and the next one
                // is fetched.
                if (false == ftp.IsSuccess(ret) && (null == ignoreCodes || 0 > Array.IndexOf(ignoreCodes, ret)))
                {
                    return MakeDllRetCode((int)eErrClasses.ErrClsDownloadLog, ret);
                }
            }
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }

        /// <summary>
        /// FTP のフォルダ内の 1 ファイルをローカルのフォルダへダウンロードする
        /// </summary>
        protected int DownloadFtpFolderToFile(ProtocolFtpExt ftp, string folderName, string fileName, string localPath, int[] ignoreCodes)
        {
            // Follows the same rules as DownloadFtpFolder, but for one named file and without
            // listing the folder.
            int ret = ftp.ChangeDirectory(folderName);
            if (false == ftp.IsSuccess(ret))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsDownloadLogFtpChangeDir, ret);
            }
            if (false == Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath);
            }
            ret = ftp.DownloadFile(fileName, Path.Combine(localPath, fileName));
            if (false == ftp.IsSuccess(ret) && (null == ignoreCodes || 0 > Array.IndexOf(ignoreCodes, ret)))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsDownloadLog, ret);
            }
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }
        #endregion

        #region 変換結果
        /// <summary>
        /// 設定ファイルの変換結果（AcForms.BinaryConvert.ResultMessage）を戻り値にする
        /// </summary>
        public static int BinaryConvertResultChange(int resultMessage)
        {
            // Example: 1 maps to class ErrClsFileMerge (5010) and detail fl_ng_invalidfile (5137),
            // packed as 5010 × 65536 + 5137 = 328,340,497. Any value other than 0, 1 or 2 gets the
            // unknown detail.
            switch (resultMessage)
            {
                case 0:     // OK
                    return MakeDllRetCode(DLL_OK, DLL_OK);
                case 1:     // ErrFileSize
                    return MakeDllRetCode((int)eErrClasses.ErrClsFileMerge, (int)RetCodeDtl.fl_ng_invalidfile);
                case 2:     // ErrInvalidValue
                    return MakeDllRetCode((int)eErrClasses.ErrClsFileMerge, (int)RetCodeDtl.fl_ng_parameter_001);
                default:    // None, ErrConvert
                    return MakeDllRetCode((int)eErrClasses.ErrClsFileMerge, (int)eErrCodeDll.DllErrUnknown);
            }
        }
        #endregion
    }
}
