/*
 * Drives an HD600 recorder through the shared RecCtrl workflow by overriding its hooks for
 * firmware update, reboot wait, version parsing, log collection and property download. The
 * firmware path fetches an update page over HTTP, pulls a key value out of its HTML, XOR-encodes
 * the admin password with that key and returns the multipart fields and CGI name that the base
 * class posts. Completion and version checks scan the device's response text for fixed markers.
 * Log collection adds a Telnet command script and FTP folder and file pulls to the list the base
 * class fills. DownloadProperty stores the credentials and ports in base fields before downloading
 * the setup file.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Threading;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    public class RecCtrlHD600 : RecCtrl
    {
#region property protected

		protected override bool NeedOpenFtpPort
		{
			get { return true; }
		}

		public override int WaitTimeExecuteAfterOpenFtpPort
		{
			get { return 2000; }
		}

		protected override bool UseStaticFtpPortOpenUID
		{
			get { return true; }
		}
#endregion

#region constructor

		/// <summary>
        /// コンストラクタ
		/// </summary>
		public RecCtrlHD600()
		{
			bool bIsSuccessInstance = false;
			try
			{
				// Entries 1 and 2 of the CGI name table gain a "{0}" placeholder, so any later
				// string.Format on them must supply a UID value.
				m_CgiNameTable[1] = m_CgiNameTable[1] + "&UID={0}";
				m_CgiNameTable[2] = m_CgiNameTable[2] + "&UID={0}";
				bIsSuccessInstance = true;
			}
			finally
			{
				if (false == bIsSuccessInstance)
				{
					// Runs only if the appends threw, so a partly built instance releases its
					// resources before the exception leaves the constructor.
					Dispose(true);
				}
			}
		}
#endregion

#region virtual method protected
		/// <summary>
		/// システムソフトウェアバージョンアップ用のパラメータを作成
		/// </summary>
		/// <param name="strUserName">admin権限ユーザーアカウント</param>
		/// <param name="strPassword">admin権限ユーザーパスワード</param>
		/// <param name="strFirmDataFile">ファームウェアファイル名(フルパス)</param>
		/// <param name="verUpCgiName">実行するCGIファイル名</param>
		/// <param name="httpContents">実行時に付加する情報</param>
		/// <returns>リターンコード(大分類_小分類)</returns>
		protected override int CreateVersionUpInformationForSystem(string strUserName, string strPassword, string strFirmDataFile, ref string verUpCgiName, ref List<HttpContent> httpContents)
		{
			int nRet;
			// Reading Length here means a null password throws before any HTTP request is sent.
			int nStrPassLen = strPassword.Length;
			string strAliasPassword = string.Empty;
			string strFirmFileName = string.Empty;
			string strKeyCode = string.Empty;
			int nKeyStrLen = 0;

			ProtocolHttp httpProtocol = _ProtocolHttp;
			if (null == httpProtocol)
			{
                return DeviceCtrl.MakeDllRetCode(5005, 5049);
			}

			// The page is fetched from "/cgi-bin/update.cgi", but the path handed back for the
			// upload is "/update.cgi".
			WebResult httpRet = httpProtocol.HttpGet("/cgi-bin/update.cgi", StdProtocolCommon.ResponseTypes.String);
			if (false == httpProtocol.IsSuccess(httpRet.StatusCode))
			{
				// The major code is 5005 on every failure path; on an HTTP failure the minor code
				// is the raw status code.
				return DeviceCtrl.MakeDllRetCode(5005, httpRet.StatusCode);
			}

			if (true == string.IsNullOrEmpty(httpRet.ResponseString))
			{
                return DeviceCtrl.MakeDllRetCode(5005, 5025);
			}

			// キーコード生成(パスワード暗号化用)
			{
				int curPosition = 0;
				int keyPartStrBufLen = 0;
				int keyCodeLen = 0;
				char nStrPassKeyStr;

				// cgiで取得したレスポンスからパスワード暗号化用のキー値を取得
				int patternIndex = httpRet.ResponseString.IndexOf("name=\"KEY", System.StringComparison.CurrentCultureIgnoreCase);
				// A match only counts when it lies past the first character; if the KEY field is
				// missing, the key stays empty and the fixed fallback below is used.
				if (0 < patternIndex)
				{
					string strKeyPart = string.Empty;

					// 改行文字の位置を調査し、リスポンス文字列の打ち切り位置を確定(主に\nをLFを想定し、次いで\rをCRを想定)
					int nEndIndex1 = httpRet.ResponseString.IndexOf("\n", patternIndex, System.StringComparison.CurrentCultureIgnoreCase);
					int nEndIndex2 = httpRet.ResponseString.IndexOf("\r", patternIndex, System.StringComparison.CurrentCultureIgnoreCase);
					int nEndIndex = 0;
					// The line ends at whichever of "\n" or "\r" comes first after the match, or
					// at the last character of the body if neither follows. With "\n" at 120 and
					// "\r" at 119, the end is 119.
					if(0 > nEndIndex1 && 0 > nEndIndex2)
					{
						nEndIndex = httpRet.ResponseString.Length - 1;
					}
					else if (0 > nEndIndex1 || (0 <= nEndIndex2 && nEndIndex2 < nEndIndex1))
					{
						nEndIndex = nEndIndex2;
					}
					else
					{
						nEndIndex = nEndIndex1;
					}

					// 確定した打ち切り位置が先頭位置だった場合はエラーでリターン
					if (0 >= nEndIndex)
					{
                        return DeviceCtrl.MakeDllRetCode(5005, 5025);
					}

					// 改行文字の位置を調査し、出力文字列の切り出し始めの位置を確定(主に\nをLFを想定し、次いで\rをCRを想定)
					int nStartIndex1 = httpRet.ResponseString.LastIndexOf("\n", patternIndex, System.StringComparison.CurrentCultureIgnoreCase);
					int nStartIndex2 = httpRet.ResponseString.LastIndexOf("\r", patternIndex, System.StringComparison.CurrentCultureIgnoreCase);
					int nStartIndex = 0;
					// LastIndexOf searches backward from patternIndex, so this picks the nearer of
					// the preceding "\n" and "\r", or 0 if neither exists. The newline character
					// itself is kept as the first character of strKeyPart.
					if (0 > nStartIndex1 && 0 > nStartIndex2)
					{
						nStartIndex = 0;
					}
					else if (nStartIndex1 < nStartIndex2)
					{
						nStartIndex = nStartIndex2;
					}
					else
					{
						nStartIndex = nStartIndex1;
					}

					// 抜出し位置を指定しリスポンス文字列から抜出し
					strKeyPart = httpRet.ResponseString.Substring(nStartIndex, nEndIndex - nStartIndex);

					// 抜出した文字列の中から "value=\"XXXXXXXX\"" の部分を検索する
					const string valuePattern = "value=\"";
					keyPartStrBufLen = strKeyPart.IndexOf(valuePattern, System.StringComparison.CurrentCultureIgnoreCase);
					// As with the KEY search, "value=\"" must appear past the first character of
					// the extracted line, and the closing quote must follow it, or the key stays
					// empty.
					if (0 < keyPartStrBufLen)
					{
						keyPartStrBufLen = valuePattern.Length + keyPartStrBufLen;

						// value以下の値の終りである、"(ダブルクォーテ)を検索する
						nEndIndex = strKeyPart.IndexOf("\"", keyPartStrBufLen);
						strKeyCode = string.Empty;

						if (0 < nEndIndex)
						{
							strKeyCode = strKeyPart.Substring(keyPartStrBufLen, nEndIndex - keyPartStrBufLen);
						}
					}
				}

				if (true == string.IsNullOrEmpty(strKeyCode))
				{
					// An empty or missing key falls back to this fixed string, so encoding always
					// has at least one key character and the modulo-style index wrap below never
					// meets length zero.
					strKeyCode = "KeYc0dE";
				}

				// キーの長さを取得
				keyCodeLen = strKeyCode.Length;
				// パスワード暗号化
				strAliasPassword = string.Empty;
				// An empty password skips the loop and sends PASS as an empty string.
				if (0 < strPassword.Length)
				{
					do
					{
						// 暗号化1文字処理
						// パスワードを1文字取得
						nStrPassKeyStr = strPassword[curPosition];
						// 1文字単位でキーフレーズを使ってエンコード
						keyPartStrBufLen = strKeyCode[nKeyStrLen] ^ nStrPassKeyStr;
						// エンコードで使用したキーフレーズを次にそなえて進める
						nKeyStrLen++;
						// エンコードされた値を1文字単位で追加()
						strAliasPassword = strAliasPassword + string.Format("{0:X2}", keyPartStrBufLen);
						if (nKeyStrLen >= keyCodeLen)
						{
							nKeyStrLen = 0;
						}
						curPosition++;
					}
					while (curPosition < nStrPassLen);				// パスワードの文字数分ループ 
				}
			}

			verUpCgiName = "/update.cgi";
			httpContents = new List<HttpContent>();
			// HTTPパータ作成
			string strAuth = "AUTH";
			httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, strAuth, strAuth));
			httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "USER", strUserName));
			// PASSVIEW always carries a fixed mask; only PASS carries the encoded password.
			httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASSVIEW", "****************"));
			httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASS", strAliasPassword));
			// Only the file name, not the full path, goes into the FILE field.
			httpContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "FILE", Path.GetFileName(strFirmDataFile)));
			httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "HTML", "INIT"));
			nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

			return nRet;
		}

		/// <summary>
		/// システムソフトウェアバージョンアップ完了判定
		/// </summary>
		/// <param name="strHttpRes">cgiの戻りメッセージ</param>
		/// <returns>true・・・終了、false・・・未完了
        /// </returns>
		protected override bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
		{
			bool result = false;

			if (false == string.IsNullOrEmpty(strHttpRes))
			{
				// Uses a case-sensitive, culture-sensitive search; any other response, including
				// null or empty, counts as not finished.
				if (0 <= strHttpRes.IndexOf("Write success."))
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// 装置再起動の完了待ち
		/// </summary>
		/// <returns>リターンコード(大分類_小分類)</returns>
		protected override int WaitForReboot()
		{
			// Blocks the calling thread for 300000 ms (5 minutes) with no check of the device,
			// then always reports success.
			Thread.Sleep(300000);
			return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
		}

		/// <summary>
		/// ファームウェアバージョン所得
		/// </summary>
		/// <param name="httpCgiResponse">cgiの戻りメッセージ</param>
		/// <param name="firmwareVersion">バージョン</param>
		/// <returns>true・・・正常終了、false・・・異常終了
        /// </returns>
		protected override bool GetCurrentFirmwareSystemVersion(string httpCgiResponse, ref string firmwareVersion)
		{
			// firmwareVersion is left unchanged on every false return; it is only written once all
			// three markers are found.
			if (true == string.IsNullOrEmpty(httpCgiResponse))
			{
				return false;
			}
			// ex. <td class=\"cell2\">PROG6 2.000 / 最終更新日付：2011/02/08</td>
			string strPatternKeySwVer = "PROGRAM Ver.";
			string strPatternKeyToValue = "<td class=\"cell2\">";
			string strPatternKeySwVerEnd = "</td>";
			string strPatternKeyValue = string.Empty;
			int nValueS;
			int nValueE;

			// The value is the text of the first "<td class=\"cell2\">" cell after "PROGRAM Ver.",
			// up to the next "</td>".
			nValueS = httpCgiResponse.IndexOf(strPatternKeySwVer);
			if (0 > nValueS)
			{
				return false;
			}
			nValueS = nValueS + strPatternKeySwVer.Length;

			nValueS = httpCgiResponse.IndexOf(strPatternKeyToValue, nValueS);
			if (0 > nValueS)
			{
				return false;
			}
			nValueS = nValueS + strPatternKeyToValue.Length;

			nValueE = httpCgiResponse.IndexOf(strPatternKeySwVerEnd, nValueS);
			if (0 > nValueE)
			{
				return false;
			}

			strPatternKeyValue = httpCgiResponse.Substring(nValueS, nValueE - nValueS);
			firmwareVersion = strPatternKeyValue;

			// strip
			string strValueStripVer = strPatternKeyValue.Replace("Ver", "");
			firmwareVersion = strValueStripVer;

			string strValueStripV = strValueStripVer.Replace("V", "");
			firmwareVersion = strValueStripV;

			string strValueStripNewLine = strValueStripV.Replace("\n", "");
			firmwareVersion = strValueStripNewLine;

			string strValueStripRet = strValueStripNewLine.Replace("\r", "");
			firmwareVersion = strValueStripRet;

			string strValueTrimString = strValueStripRet.Trim();
			firmwareVersion = strValueTrimString;

			firmwareVersion = strValueTrimString.Replace('/', '_');

			return true;
		}

		/// <summary>
		/// ログ情報作成
		/// </summary>
		protected override void CreateLogInformation()
		{
			const int _CV_COMMAND_DEFAULT_TIMEOUT = 5000;			/* CV実行コマンドのデフォルト時間		*/
			// Evaluates to 35000 ms, while the copy timeout evaluates to 6000 ms.
			const int _CV_COMMAND_TIMEOUT = 30000 + _CV_COMMAND_DEFAULT_TIMEOUT;		/* CV実行コマンドの時間 30秒		*/
			const int _COMMAND_DEFAULT_TIMEOUT = 5000;				/* 実行コマンドのデフォルト時間			*/
			const int _COPYTGZ_TIMEOUT = 1000 + _COMMAND_DEFAULT_TIMEOUT;	/* 実行コマンドの時間を1秒延長 */

			// The base entries are added first, so this model's Telnet and FTP entries follow them
			// in m_LogInfoList.
			base.CreateLogInformation();

			/************************************************************************/
			/* Telnetコマンド														*/
			/************************************************************************/
			TelnetUnixCommandInformation[] telnetProcessList = {
				new TelnetUnixCommandInformation("killall cv\r\n", _CV_COMMAND_DEFAULT_TIMEOUT),
				new TelnetUnixCommandInformation("dmesg\r\n", _CV_COMMAND_DEFAULT_TIMEOUT),
				new TelnetUnixCommandInformation("ps -alx\r\n", _CV_COMMAND_DEFAULT_TIMEOUT),
				new TelnetUnixCommandInformation("cv dump\r\n", _CV_COMMAND_TIMEOUT),
				new TelnetUnixCommandInformation("cd /mnt/patch/etc_files\r\n", _COPYTGZ_TIMEOUT),
				new TelnetUnixCommandInformation("mv -f cv_dec.tgz cv_dec_old.tgz\r\n", _COPYTGZ_TIMEOUT),
				new TelnetUnixCommandInformation("mv -f cv_enc1.tgz cv_enc1_old.tgz\r\n", _COPYTGZ_TIMEOUT),
				new TelnetUnixCommandInformation("cv dec\r\n", _CV_COMMAND_TIMEOUT),
				new TelnetUnixCommandInformation("cv enc1\r\n", _CV_COMMAND_TIMEOUT),
				new TelnetUnixCommandInformation("exit\r\n", _COMMAND_DEFAULT_TIMEOUT),
			};
			m_LogInfoList.Add(new LogInfoTelnet(ProtocolTelnet.OptionCharset.UTF8, telnetProcessList, "Command.txt"));

			/************************************************************************/
			/* FTPログインフォルダ下ログ												*/
			/************************************************************************/
			string strUserName = string.Empty;

			// Each FTP entry passes an empty user name. Folder entries take a remote path and a
			// local name; File entries take a directory, a file name and a local name.
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, strUserName, "/mnt/patch/", "mntPatch"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, strUserName, "/mnt/setup/", "mntSetup"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, strUserName, "/var/log/", "varLog"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, strUserName, "/var/pflog", "varPflog"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, strUserName, "/tmp/decdata", "tmpDecdata"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.File, strUserName, "/proc", "fmx_svdmp", "proc"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, strUserName, "/mnt/sram", "mntSram"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.File, strUserName, "/proc", "m4p", "proc"));
			m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.File, strUserName, "/proc", "m4p_spl", "proc"));
		}
		#endregion

        #region method
        /// <summary>
        /// プロパティの取得
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="httpPortNo">Httpポート番号</param>
        /// <param name="ftpPortNo">Ftpポート番号</param>
        /// <param name="userName">ユーザー名(admin権限必要)</param>
        /// <param name="password">パスワード(admin権限のパスワード必要)</param>
        /// <param name="rootSavePath">ダウンロード先フォルダ</param>
        /// <param name="modelName">機種名</param>
        /// <param name="fileName">保存ファイル名(戻り値)</param>
        /// <param name="getInfo">取得したプロパティガ設定されているStGetInfo構造体変数</param>
        /// <returns>リターンコード(大分類_小分類)</returns>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string rootSavePath, string modelName, ref string fileName, ref DeviceCtrl.StGetInfo getInfo)
        {
            int nRet;
            try
            {
				// These fields are set before the download so that DownloadSetupFile and other
				// base methods use the caller's credentials and ports.
				m_strAdminUserName = userName;
				m_strAdminPassword = password;
				m_nFtpPortNo = ftpPortNo;
				m_nHttpPortNo = httpPortNo;

				// The name is built as name_address_vversion.bin from getInfo and the address text
				// that ConvertIp returns.
				string strFile = string.Format(null, "{0:s}_{1:s}_v{2:s}.bin",getInfo.name, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);
				nRet = DownloadSetupFile(iPAddr, rootSavePath, strFile);
				if (!DeviceCtrl.IsSuccess(nRet))
				{
					// A failure code is thrown so that it reaches the AdminConsoleException
					// handler and is returned unchanged.
					throw (new AdminConsoleException(nRet));
				}

                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException xe)
            {
                Debug.WriteLine(xe.ToString());
                nRet = xe.ErrorCode;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                // Any other exception, such as one from a null address, maps to the fixed code
                // 5007/5002.
                nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }

            return nRet;
        }
        #endregion
	}
}
