/*
 * Controls one disaster-recorder model by specializing the RecCtrl base class. Fixed overrides set
 * whether an FTP port must be opened and how long to wait after opening it. Others give the
 * keywords for picking disk size, remaining capacity and mode out of text responses, and the
 * config file path. The constructor turns two entries of the inherited CGI name table into format
 * strings that take a UID value. The remaining overrides reboot the device over HTTP after a login
 * and download and convert the setup file. They also build the firmware-update request, judge its
 * response, parse firmware and hardware versions from a web page, and extend the list of telnet
 * commands and FTP folders gathered as logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

using System.Diagnostics; // DEBUG 用

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// ディザスターレコーダ ND400 操作クラス
    /// </summary>
    public class RecCtrlND400 : RecCtrl
    {
        /// <summary>
        /// FTPポートをオープンする必要があるかどうか
        /// ※ 製品仕様に依るためオーバーライドにて True 指定する。
        /// </summary>
        protected override bool NeedOpenFtpPort
        {
            get { return true; }
        }

        /// <summary>
        /// FTPポートを開いてから実行まで待機する時間（ミリ秒）
        /// </summary>
        public override int WaitTimeExecuteAfterOpenFtpPort
        {
            // Value is in milliseconds, so callers pause two seconds between opening the FTP port
            // and using it.
            get { return 2000; }
        }

        //内蔵ストレージ残容量取得用キーワードテーブル
        protected override string[] KeywordsHddCapacity
        {
            // Two keywords, so two separate size values are looked up for the remaining-capacity
            // figure.
            get { return new string[] { "Normal LV Size :", "Event LV Size :" }; }
        }

        //HDDサイズ取得用キーワード取得用キーワードテーブル
        protected override string[] KeywordsDiskSize
        {
            get { return new string[] { "Disk Size :" }; }
        }

        //動作モード取得用キーワード取得用キーワードテーブル
        protected override string[] KeywordsOperationMode
        {
            get { return new string[] { "Mode :" }; }
        }

        //コンフィグファイル置き場パス・ファイル名
        protected override string ConfigPathFileName
        {
            // This file sits inside /mnt/setup/, which CreateLogInformation also copies whole over
            // FTP.
            get { return "/mnt/setup/config.txt"; }
        }

        //Telnetコマンドカタログコンフィグファイルの最終行
        protected override string TelnetCommandCatalogConfigFileWaitResponseBreakKeyword
        {
            get { return "# "; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlND400()
        {
            // The flag stays false if either append throws, so the finally block can release
            // inherited resources before the exception leaves the constructor.
            bool bSucceeded = false;
            try
            {
                // CGI名に認証情報を追加付加する
                this.m_CgiNameTable[1] = this.m_CgiNameTable[1] + "&UID={0}";
                this.m_CgiNameTable[2] = this.m_CgiNameTable[2] + "&UID={0}";
                bSucceeded = true;
            }
            finally
            {
                // 初期化失敗時にリソースを開放する
                if (false == bSucceeded)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// システム ソフトウェアのバージョンアップCGIを呼び出すパラメータを作成する
        /// </summary>
        protected override int CreateVersionUpInformationForSystem(string strUserName, string strPassword, string strFirmDataFile,
                                                                   ref string verUpCgiName, ref List<HttpContent> httpContents)
        {
            // The CGI name is fixed, and the parts below are added in a set order: AUTH, USER,
            // PASS, FILE, HTML.
            verUpCgiName = "/update.cgi";
            httpContents = new List<HttpContent>();
            string strContentValue = "AUTH";
            // The AUTH part uses the same text as both its name and its value.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, strContentValue, strContentValue));
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "USER", strUserName));
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "PASS", strPassword));
            // Only the file name, not its directory, is passed, so the local folder path is not
            // sent as the part value.
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "FILE", Path.GetFileName(strFirmDataFile)));
            httpContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "HTML", "INIT"));
            // Success is always returned, because nothing in building the list is checked for
            // failure.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// 再起動実行
        /// </summary>
        /// <param name="iPAddr">接続先IPアドレス</param>
        /// <param name="httpPortNo">http ポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <returns>成否</returns>
        public override int Reboot(IPAddress iPAddr, int httpPortNo, string userName, string password)
        {
            // Send and receive timeouts are both set to 60 seconds for the single reboot request.
            ProtocolHttp httpProtocol = new ProtocolHttp(iPAddr, httpPortNo, userName, password);
            httpProtocol.TimeoutSend = 60000;
            httpProtocol.TimeoutRecv = httpProtocol.TimeoutSend;

            string strResContents = string.Empty;
            // Login fills strResContents, and that text is then placed in the reboot URL as the
            // UID value; a failed login returns its code without sending anything.
            int nReturn = this.Login(iPAddr, httpPortNo, userName, password, ref strResContents);
            if (!DeviceCtrl.IsSuccess(nReturn))
            {
                return (nReturn);
            }

            // 再起動を実行する
            WebResult web = httpProtocol.HttpGet(string.Format("/cgi-bin/nd300maintenance_reboot.cgi?UID={0}", strResContents, StdProtocolCommon.CreateRandString(6)), ProtocolHttp.ResponseTypes.String);
            if (!httpProtocol.IsSuccess(web.StatusCode))
            {
                // The status is reduced to its hundreds digit, so 401 and 503 give 4 and 5.
                int kubun = web.StatusCode / 100;
                switch (kubun)
                {
                    case 4:
                    case 5:
                        {
                            // 認証エラー or サーバ内部エラー
                            return DeviceCtrl.MakeDllRetCode(5020, web.StatusCode);
                        }
                    // Non-success codes outside the 4xx and 5xx ranges leave the switch and reach
                    // the success return below.
                    default:
                        break;
                }
            }

            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// プロパティファイルダウンロード
        /// </summary>
        /// <param name="iPAddr">接続先IPアドレス</param>
        /// <param name="httpPortNo">http ポート番号</param>
        /// <param name="ftpPortNo">FTP ポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="rootSavePath">ダウンロードしたファイルの保存先</param>
        /// <param name="fileName">変換前のプロパティファイル名</param>
        /// <returns>成否</returns>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password,
                                             string rootSavePath, string modelName, ref string fileName, ref DeviceCtrl.StGetInfo getInfo)
        {
            int nReturn;

            try
            {
                // プロパティファイルダウンロード -> バイナリファイルからテキスト置き換えしてプロパティフォルダに配置する
                this.m_strAdminUserName = userName;
                this.m_strAdminPassword = password;
                this.m_nFtpPortNo = ftpPortNo;
                this.m_nHttpPortNo = httpPortNo;
                {
                    // プロパティファイル名を作る
                    string strSaveFileName = string.Format("{0:s}_{1:s}_v{2:s}.bin", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);

                    // A failure code is rethrown as AdminConsoleException so the catch below
                    // returns that same code unchanged.
                    nReturn = this.DownloadSetupFile(iPAddr, rootSavePath, strSaveFileName);
                    if (!DeviceCtrl.IsSuccess(nReturn))
                    {
                        // 失敗時
                        throw new AdminConsoleException(nReturn);
                    }

                    BinaryConvert binConvert = new BinaryConvert();

                    // 変換前ファイル（.bin）
                    string strBinFile = Path.Combine(rootSavePath, strSaveFileName);
                    // 変換後ファイルの出力先
                    string strHtmlPath = Path.Combine(rootSavePath, @"ViewingData");
                    // 変換実行
                    binConvert.BinaryConvertText(strBinFile, strHtmlPath, (int)BinaryConvert.eBinaryModelIds.ND400, -1);
                    // 変換結果をＤＬＬ利用側の表記に合わせる
                    nReturn = DeviceCtrl.BinaryConvertResultChange(binConvert.ResultMessage);
                }
            }
            catch (AdminConsoleException aex)
            {
                Debug.WriteLine(aex.ToString());
                nReturn = aex.ErrorCode;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // Any unexpected exception, such as an IO error, becomes the fixed pair 5007 and
                // 5002.
                nReturn = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }

            return nReturn;
        }

        /// <summary>
        /// システムソフトウェアのバージョンアップレスポンスが成功を表しているかどうか
        /// </summary>
        /// <param name="strHttpRes">バージョンアップからのレスポンス（本文）</param>
        /// <returns>成否</returns>
        protected override bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
        {
            if (true == string.IsNullOrEmpty(strHttpRes))
            {
                return false;
            }

            // The update counts as successful only if the body contains "Write success." anywhere,
            // compared as an exact substring.
            return (0 <= strHttpRes.IndexOf("Write success.")) ? true : false;

        }

        /// <summary>
        /// システムソフトウェアのバージョンアップ成功後、再起動するまで待機する
        /// </summary>
        /// <returns>成否</returns>
        protected override int WaitForReboot()
        {
            // ５分待つ
            Thread.Sleep(300000);

            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// 現在のシステムソフトウェア バージョン、ハードウェア バージョンを取得する
        /// </summary>
        /// <param name="httpCgiResponse">取得済みの、現在の システムソフトウェア バージョンに関する情報が記載されているWEBページの内容</param>
        /// <param name="firmwareVersion">現在の システムソフトウェア バージョン</param>
        /// <param name="hardVersion">現在の ハードウェア バージョン</param>
        /// <returns>成否</returns>
        protected override bool GetCurrentFirmwareSystemVersion(string httpCgiResponse, ref string firmwareVersion, ref string hardVersion)
        {
            if (true == string.IsNullOrEmpty(httpCgiResponse))
            {
                return false;
            }

            // システムソフトウェア バージョンを取得する
            if (false == this.GetCurrentFirmwareSystemVersion(httpCgiResponse, ref firmwareVersion))
            {
                return false;
            }

            string strKeyword;
            int nKeywordBeginIdx;

            // ハードウェア バージョンを取得する
            strKeyword = "HARD VERSION : ";

            // レスポンス文字列からキーワードを探す
            nKeywordBeginIdx = httpCgiResponse.IndexOf(strKeyword);
            if (0 > nKeywordBeginIdx)
            {
                // 識別できないファームウェアの場合
                return false;
            }

            int nVersionBeginIdx = strKeyword.Length + nKeywordBeginIdx;
            // Exactly the two characters after the keyword are taken, so "HARD VERSION : 03 ..."
            // gives "03".
            hardVersion = httpCgiResponse.Substring(nVersionBeginIdx, 2);

            return true;
        }

        /// <summary>
        /// 現在のシステムソフトウェア バージョンを取得する
        /// </summary>
        /// <param name="httpCgiResponse">取得済みの、現在の システムソフトウェア バージョンに関する情報が記載されているWEBページの内容</param>
        /// <param name="firmwareVersion">現在の システムソフトウェア バージョン</param>
        /// <returns>成否</returns>
        protected override bool GetCurrentFirmwareSystemVersion(string httpCgiResponse, ref string firmwareVersion)
        {
            if (true == string.IsNullOrEmpty(httpCgiResponse))
            {
                return false;
            }

            string strKeyword;
            int nKeywordBeginIdx;

            // システムソフトウェア バージョンを取得する
            strKeyword = "PROGRAM Ver.";

            // レスポンス文字列からキーワードを探す
            nKeywordBeginIdx = httpCgiResponse.IndexOf(strKeyword);
            if (0 > nKeywordBeginIdx)
            {
                // 識別できないファームウェアの場合
                return false;
            }

            // システムソフトウェア バージョン開始タグを探す
            int nStartdTagIdx;

            // The search for the value cell starts just past the keyword, so a cell2 cell that
            // appears earlier on the page is ignored.
            nKeywordBeginIdx = strKeyword.Length + nKeywordBeginIdx;
            strKeyword = "<td class=\"cell2\">";
            nStartdTagIdx = httpCgiResponse.IndexOf(strKeyword, nKeywordBeginIdx);
            if (0 > nStartdTagIdx)
            {
                // 識別できないファームウェアの場合
                return false;
            }
            // The start index is moved past the opening tag, so the substring below holds only the
            // cell's inner text.
            nStartdTagIdx = strKeyword.Length + nStartdTagIdx;

            // システムソフトウェア バージョン終了タグを探す
            int nEndTagIdx;
            strKeyword = "</td>";
            nEndTagIdx = httpCgiResponse.IndexOf(strKeyword, nStartdTagIdx);
            if (0 > nEndTagIdx)
            {
                // 識別できないファームウェアの場合
                return false;
            }

            // タグ間をバージョンとみなす
            //   ※ 改行が入ることがあるようなので改行をトリムしてから返却する
            string beforeVersion;
            string beforeVersion1;
            string beforeVersion2;
            string strReturnVersion;
            // Example trace: with inner text "\nVer1.23\n", removing "Ver" leaves "\n1.23\n",
            // removing "V" changes nothing, removing "\n" and "\r" gives "1.23", and Trim keeps
            // "1.23".
            beforeVersion = httpCgiResponse.Substring(nStartdTagIdx, nEndTagIdx - nStartdTagIdx);
            firmwareVersion = beforeVersion;
            beforeVersion1 = beforeVersion.Replace("Ver", "");
            firmwareVersion = beforeVersion1;
            // Every upper-case V in the text is removed, not only a leading one.
            beforeVersion2 = beforeVersion1.Replace("V", "");
            firmwareVersion = beforeVersion2;
            strReturnVersion = beforeVersion2.Replace("\n", "");
            firmwareVersion = strReturnVersion;
            strReturnVersion = strReturnVersion.Replace("\r", "");
            firmwareVersion = strReturnVersion;
            // The ref parameter receives each stage along the way, but only this trimmed value is
            // left once the method returns true.
            firmwareVersion = strReturnVersion.Trim();
            return true;
        }

        /// <summary>
        /// ログ情報を作成する
        /// </summary>
        protected override void CreateLogInformation()
        {
            // 親メソッドを呼び出して初期リストを作成する
            base.CreateLogInformation();

            // 状態情報取得コマンド
            TelnetUnixCommandInformation[] commands = new TelnetUnixCommandInformation[]{
                new TelnetUnixCommandInformation("killall cv" + "\r\n", 3000)
                       , new TelnetUnixCommandInformation("dmesg" + "\r\n", 3000)
                       , new TelnetUnixCommandInformation("cat /proc/ipc/state" + "\r\n",  3000)
                       , new TelnetUnixCommandInformation("ps -alx" + "\r\n", 3000)
                       , new TelnetUnixCommandInformation("cv dump" + "\r\n", 15000)
                       , new TelnetUnixCommandInformation("cd /mnt/patch/etc_files" + "\r\n", 3000)
                       , new TelnetUnixCommandInformation("mv subdump.tgz subdump_old.tgz" + "\r\n", 3000)
                       , new TelnetUnixCommandInformation("cv sub" + "\r\n", 120000)
            };
            // The output of all the telnet commands is saved together in Command.txt and read as
            // UTF-8.
            this.m_LogInfoList.Add(new LogInfoTelnet(ProtocolTelnet.OptionCharset.UTF8, commands, "Command.txt"));

            // FTP取得対象
            //   /mnt/patch/
            //   /mnt/setup/
            //   /var/log/
            //   /var/pflog
            {
                // Each remote folder is fetched whole into a local folder of the given name, for
                // example /mnt/patch/ into mntPatch.
                this.m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, string.Empty, "/mnt/patch/", "mntPatch"));
                this.m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, string.Empty, "/mnt/setup/", "mntSetup"));
                this.m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, string.Empty, "/var/log/", "varLog"));
                this.m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, string.Empty, "/var/pflog", "varPflog"));
            }
            return;
        }
    }
}
