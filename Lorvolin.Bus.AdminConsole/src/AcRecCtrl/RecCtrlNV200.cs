/*
 * Controls the NV200 model directly on top of RecCtrl. It fixes three FTP/HTTP behaviour switches
 * and adds a UID placeholder to two CGI table entries. For the firmware update,
 * CreateVersionUpInformationForSystem reads a key from the device's update page and builds the
 * content fields with an XOR-hex password. IsSuccessVersionUpSystemSoftware judges the device's
 * reply, WaitForReboot waits a fixed five minutes, and GetCurrentFirmwareSystemVersion takes the
 * version out of an HTML table. DownloadProperty fetches the setup file over FTP and converts it
 * for viewing, and CreateLogInformation adds the NV200 Telnet and FTP log items.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// バス録機制御クラス(機種：NV200v10x系)
    /// </summary>
    public class RecCtrlNV200 : RecCtrl
    {

        #region ftpポートを開いてから機器へＲＥＳＴを送信するまでに待機が必要か

        /// <summary>
        /// ftpポートを開いてから機器へＲＥＳＴを送信するまでに待機が必要か
        /// </summary>
        protected override Boolean NeedOpenFtpPort
        {
            get
            {
                // A constant for this model; no device state is read to decide it.
                return true;
            }
        }

        #endregion

        #region ftpポートを開いた後、ポートを使用する機能を呼ぶ（ファイル保存のような処理）までに最低限設けるべき時間を取得する

        /// <summary>
        /// ftpポートを開いた後、ポートを使用する機能を呼ぶ（ファイル保存のような処理）までに最低限設けるべき時間を取得する
        /// </summary>
        public override int WaitTimeExecuteAfterOpenFtpPort
        {
            get
            {
                // Always 2000 for this model, whatever the port or device state.
                return 2000;
            }
        }

        #endregion

        #region httpコマンドごとにUIDを付ける必要があるか

        /// <summary>
        /// httpコマンドごとにUIDを付ける必要があるか
        /// </summary>
        protected override Boolean UseStaticFtpPortOpenUID
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNV200()
            : base()
        {
            // base() has already filled m_CgiNameTable when this runs. Entries 1 and 2 get a
            // &UID={0} suffix, where {0} is a composite-format placeholder, so whoever formats
            // these entries must pass the UID as the first argument.
            m_CgiNameTable[1] = m_CgiNameTable[1] + "&UID={0}";
            m_CgiNameTable[2] = m_CgiNameTable[2] + "&UID={0}";
        }

        /// <summary>
        /// システムソフトバージョンアップに必要な情報を作成する
        /// </summary>
        /// <param name="strUserName">システムソフトウェアにログインするためのユーザ名を指定する。</param>
        /// <param name="strPassword">システムソフトウェアにログインするためのパスワードを指定する。</param>
        /// <param name="strFirmDataFile">バージョンアップに使用するファームウェアデータファイル（フルパス）を指定する。</param>
        /// <param name="verUpCgiName">システムソフトウェアに送信するバージョンアップのｃｇｉ名称を取得する。</param>
        /// <param name="httpContents">システムソフトウェアに送信するコンテンツリストを取得する。</param>
        protected override int CreateVersionUpInformationForSystem(
                string strUserName, string strPassword, string strFirmDataFile,
                ref string verUpCgiName, ref List<HttpContent> httpContents)
        {
            // gotoErr is always true, so a test written as gotoErr == String.IsNullOrEmpty(x)
            // below just means that x is null or empty.
            Boolean gotoErr = true;

            #region 初期化

            // ログインセッションを開く
            WebResult webRes = null;
            // Everything goes through the existing m_objHttp connection. Without one, the method
            // fails before any request and leaves verUpCgiName and httpContents untouched.
            ProtocolHttp ht = this.m_objHttp;

            if (null == ht)
            {
                return DeviceCtrl.MakeDllRetCode(
                    DeviceCtrl.eErrClasses.ErrClsUpdateSystem
                    , DeviceCtrl.eErrCodes.ErrNoHttpHandle
                    );
            }

            // The update page is read only to find the KEY field in its HTML. A non-success status
            // is returned as the error code, and an empty body is reported as a failure to get the
            // login random string.
            webRes = ht.HttpGet("/cgi-bin/update.cgi", ProtocolHttp.ResponseTypes.String);
            if (!ht.IsSuccess(webRes.StatusCode))
            {
                return DeviceCtrl.MakeDllRetCode(
                    DeviceCtrl.eErrClasses.ErrClsUpdateSystem,
                    webRes.StatusCode
                    );
            }

            if (gotoErr == String.IsNullOrEmpty(webRes.ResponseString))
            {
                return DeviceCtrl.MakeDllRetCode(
                    DeviceCtrl.eErrClasses.ErrClsUpdateSystem,
                    DeviceCtrl.eErrCodes.ErrFailedAcquisitionRandomStringForLogin
                    );
            }

            // レスポンスからパスワード暗号化の固定キーを取得する
            string text = String.Empty;
            // A case-insensitive search for the KEY input. The key is looked for only when this
            // marker is found at an index above zero; otherwise text stays empty and the fallback
            // below applies.
            int pos = webRes.ResponseString.IndexOf("name=\"KEY", StringComparison.CurrentCultureIgnoreCase);

            if (0 < pos)
            {
                String strOption;
                String allText = String.Empty;
                int endPos;
                int topPos;

                // endPos becomes the line break that ends the marker's line. If neither \n nor \r
                // follows, it is the last index of the response. If only one is found, taking the
                // larger picks the one that exists. If both are found, the nearer one is used, so
                // a line ending in \r\n stops at the \r.
                endPos = webRes.ResponseString.IndexOf("\n", pos, StringComparison.CurrentCultureIgnoreCase);
                strOption = "\r";
                int tmpPos = webRes.ResponseString.IndexOf(strOption, pos, StringComparison.CurrentCultureIgnoreCase);

                if (0 > endPos && 0 > tmpPos)
                {
                    endPos = webRes.ResponseString.Length - 1;
                }
                else if (0 > endPos || 0 > tmpPos)
                {
                    endPos = (endPos > tmpPos) ? endPos : tmpPos;
                }
                else
                {
                    endPos = (endPos < tmpPos) ? endPos : tmpPos;
                }

                // An endPos of zero or below gives no usable line, which is reported the same way
                // as a missing key string.
                if (0 >= endPos)
                {
                    return DeviceCtrl.MakeDllRetCode(
                        DeviceCtrl.eErrClasses.ErrClsUpdateSystem,
                        DeviceCtrl.eErrCodes.ErrFailedAcquisitionRandomStringForLogin
                        );
                }

                // LastIndexOf searches backwards from the marker, so topPos is the later of the
                // preceding \n and \r, or 0 when there is none. The substring below therefore
                // covers the line holding the KEY input.
                topPos = webRes.ResponseString.LastIndexOf("\n", pos, StringComparison.CurrentCultureIgnoreCase);
                strOption = "\r";
                tmpPos = webRes.ResponseString.LastIndexOf(strOption, pos, StringComparison.CurrentCultureIgnoreCase);

                if (0 > topPos && 0 > tmpPos)
                {
                    topPos = 0;
                }
                else
                {
                    topPos = (topPos >= tmpPos) ? topPos : tmpPos;
                }

                allText = webRes.ResponseString.Substring(topPos, endPos - topPos);
                String keyDataName = "value=\"";
                // Within that line the key is the text between value=" and the next double quote.
                // For example, <input name="KEY" value="ab12"> gives ab12. If value=" is missing,
                // sits at index zero or has no closing quote, text stays empty.
                pos = allText.IndexOf(keyDataName, StringComparison.CurrentCultureIgnoreCase);

                if (0 < pos)
                {
                    pos = keyDataName.Length + pos;
                    endPos = allText.IndexOf("\"", pos);

                    if (0 < endPos)
                    {
                        text = allText.Substring(pos, endPos - pos);
                    }
                }
            }

            // Any failure to extract a key falls back to the built-in constant. From here on text
            // is never empty and keysLen is above zero, which the key-index wrap in the loop
            // relies on.
            if (gotoErr == String.IsNullOrEmpty(text))
            {
                text = "YOUR_DEFAULT_KEY";
            }

            int keysLen = (text != null) ? text.Length : 0;
            int keyIdx = 0;

            #endregion

            // この時点で"text"には暗号を行うための固定パスワードが入っているはず

            #region 変更後のパスワード暗号化

            // パスワードを暗号化する
            int intRand = 0;
            String strPassChange = String.Empty;
            int pWordIdx = 0;

            // Each password character is XORed with the key character at keyIdx, cycling through
            // the key, and written as uppercase hex of at least two digits. With key AB and
            // password abc: 0x61^0x41=20, 0x62^0x42=20, then the key wraps back to A and
            // 0x63^0x41=22, giving 202022. An empty password skips the loop and leaves the result
            // empty.
            if (0 < strPassword.Length)
            {
                do
                {
                    // パスワードをキー1文字づつでXOR処理して暗号化する
                    int intWordData = (int)strPassword[pWordIdx];
                    intRand = (int)(text[keyIdx] ^ intWordData);
                    keyIdx++;

                    // キーで使用する文字列は16進数で2桁
                    strPassChange += String.Format("{0:X2}", intRand);

                    // Resets the key index so that a key shorter than the password is reused from
                    // its start.
                    if (keyIdx >= keysLen)
                    {
                        keyIdx = 0;
                    }

                    pWordIdx++;

                } while (pWordIdx < strPassword.Length);
            }

            #endregion

            #region システムソフトのバージョンアップ情報を作成する

            // The fields go into httpContents in this order: AUTH, USER, PASSVIEW with a fixed
            // mask, PASS with the hex string, FILE with only the file-name part of the firmware
            // path, and HTML set to INIT. The CGI name set here, /update.cgi, differs from the
            // /cgi-bin/update.cgi page read above.
            verUpCgiName = "/update.cgi";
            // A new list replaces whatever the caller passed in, so any earlier contents are
            // discarded.
            httpContents = new List<HttpContent>();

            // 認証種別を保存する情報
            String hdrText = "AUTH";
            httpContents.Add(new HttpContent(
                                    ProtocolHttp.ContentType.Text,
                                    hdrText,
                                    hdrText,
                                    ProtocolHttp.EncryptType.None
                                    ));

            // ユーザ名を保存する情報
            httpContents.Add(new HttpContent(
                                    ProtocolHttp.ContentType.Text,
                                    "USER",
                                    strUserName,
                                    ProtocolHttp.EncryptType.None
                                    ));

            // パスワード（表示用）を保存する情報
            httpContents.Add(new HttpContent(
                                    ProtocolHttp.ContentType.Text,
                                    "PASSVIEW",
                                    "****************",
                                    ProtocolHttp.EncryptType.None
                                    ));

            // パスワード（暗号化あり）を保存する情報
            httpContents.Add(new HttpContent(
                                    ProtocolHttp.ContentType.Text,
                                    "PASS",
                                    strPassChange,
                                    ProtocolHttp.EncryptType.None
                                    ));

            // ファームソフトウェアファイルを特定して保存する情報
            httpContents.Add(new HttpContent(
                                    ProtocolHttp.ContentType.File,
                                    "FILE",
                                    Path.GetFileName(strFirmDataFile),
                                    ProtocolHttp.EncryptType.None
                                    ));

            // 初期化情報を保存する情報
            httpContents.Add(new HttpContent(
                                    ProtocolHttp.ContentType.Text,
                                    "HTML",
                                    "INIT",
                                    ProtocolHttp.EncryptType.None
                                    ));

            #endregion

            // 以上により、正常終了時"Success"を返す
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsCommon, DeviceCtrl.eErrCodes.Success);
        }

        #region [機種固有情報]プロパティ機能を実行する

        /// <summary>
        /// [機種固有情報]プロパティ機能を実行する
        /// </summary>
        /// <param name="iPAddr">機器のIPアドレスを指定する。</param>
        /// <param name="httpPortNo">HTTPサーバのポート番号を指定する</param>
        /// <param name="ftpPortNo">FTPサーバのポート番号を指定する</param>
        /// <param name="userName">機器にログインする際のユーザ名を指定する</param>
        /// <param name="password">機器にログインする際のパスワードを指定する（平文のパスワード）</param>
        /// <param name="rootSavePath">鍵情報を一時的に保存するルートフォルダー名称を指定する</param>
        /// <param name="modelName">機種名</param>
        /// <param name="fileName">保存した管理ツールで再生できるフォーマットの暗号化鍵が存在するファイル名を取得する</param>
        /// <param name="getInfo">機器の名称とバージョンを取得する構造体を取得する。</param>
        /// <returns>機能の実行結果（成功／失敗なら原因コード）を返す</returns>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo,
            String userName, String password, String rootSavePath, String modelName,
            ref String fileName, ref DeviceCtrl.StGetInfo getInfo)
        {
            int retCode;

            try
            {
                // ログインユーザ名と平文のパスワードを保存して、管理ツールの配止ファイルを取得する
                this.m_strAdminUserName = userName;
                // The credentials and both port numbers stay stored on the object after this
                // method returns, even when it fails.
                this.m_strAdminPassword = password;

                this.m_nFtpPortNo = ftpPortNo;
                this.m_nHttpPortNo = httpPortNo;

                // 機器からFTPで鍵情報を含む配止ファイルを取得して保存する
                // ⇒保存する配止ファイル名を指定するとき、機器情報「名称、IPアドレス、バージョン」が含まれた指定するファイル名にする必要がある
                String tmpsetupFileName = String.Format("{0:s}_{1:s}_v{2:s}.bin", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);
                // The local name is built from getInfo.name, the address text from ConvertIp and
                // getInfo.ver. For example, name NV200 and version 1.00 give a name that starts
                // with NV200_ and ends with _v1.00.bin, saved under rootSavePath.
                retCode = this.DownloadSetupFile(iPAddr, rootSavePath, tmpsetupFileName);

                // A failed download is thrown as AdminConsoleException. This skips the conversion
                // and lands in the first catch, which returns its ErrorCode unchanged.
                if (IsSuccess(retCode) == false)
                {
                    throw new AdminConsoleException(retCode);
                }

                // 保存した機種依存の配止ファイルを、管理ツールで再生できるフォーマットに変換する
                BinaryConvert setupFileLoad = new BinaryConvert();
                const int startTblNo = 0;
                const int endTblNo = -1;

                String setupFileName = Path.Combine(rootSavePath, tmpsetupFileName);
                String setupConvertPath = Path.Combine(rootSavePath, "ViewingData");

                // Converts the file just saved into the ViewingData folder under rootSavePath,
                // passing the table range 0 to -1 through unchanged.
                setupFileLoad.BinaryConvertText(
                                        setupFileName,
                                        setupConvertPath,
                                        startTblNo, endTblNo
                                        );

                // The conversion reports its outcome through ResultMessage, which is mapped to the
                // return code here. A successful download can therefore still end in a conversion
                // error code.
                retCode = DeviceCtrl.BinaryConvertResultChange(setupFileLoad.ResultMessage);
            }
            catch (AdminConsoleException adminConsoleExc)
            {
                System.Diagnostics.Debug.WriteLine(adminConsoleExc.ToString());
                retCode = adminConsoleExc.ErrorCode;
            }
            catch (Exception exc)
            {
                // Any other exception, including one thrown by the conversion, is logged to the
                // debug output and reported as ErrTargetMachineIndeterminacy under
                // ErrClsDownloadProperty.
                System.Diagnostics.Debug.WriteLine(exc.ToString());
                retCode = DeviceCtrl.MakeDllRetCode(
                                            DeviceCtrl.eErrClasses.ErrClsDownloadProperty,
                                            DeviceCtrl.eErrCodes.ErrTargetMachineIndeterminacy
                                        );
            }

            return retCode;
        }
        #endregion

        /// <summary>
        /// システムソフトウェアのアップデート動作が正常に終了したかを判定する
        /// </summary>
        /// <param name="strHttpRes">システムソフトウェアから受信したアップデート動作の実行結果文字列を指定する。</param>
        protected override bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
        {
            Boolean gotoErr = true;

            // Only a non-empty reply that contains the exact, case-sensitive text Write success.
            // counts as a successful update.
            if (gotoErr == String.IsNullOrEmpty(strHttpRes))
            {
                return false;
            }
            else
            {
                if (0 <= strHttpRes.IndexOf("Write success."))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 再起動が完了するまで待機する
        /// </summary>
        protected override int WaitForReboot()
        {
            // 300000ミリ秒(5分)後に、待機終了
            Thread.Sleep(5 * 60 * 1000);

            // The device is never polled, so success is returned as soon as the fixed wait ends,
            // whether or not the reboot has finished.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.eErrClasses.ErrClsCommon, DeviceCtrl.eErrCodes.Success);
        }

        #region システムソフトのバージョン情報を解析する

        /// <summary>
        /// システムソフトのバージョン情報を解析する
        /// </summary>
        /// <param name="httpCgiResponse">システムソフトからｈｔｔｐコマンドの実行結果を指定する。 </param>
        /// <param name="firmwareVersion">システムソフトから取得したバージョン情報を取得する</param>
        protected override Boolean GetCurrentFirmwareSystemVersion(String httpCgiResponse, ref String firmwareVersion)
        {
            Boolean gotoErr = true;

            // Returns false, with firmwareVersion untouched, for an empty response or when any of
            // the three markers below is missing.
            if (gotoErr == String.IsNullOrEmpty(httpCgiResponse))
            {
                return false;
            }

            int pos, endPos;
            String strOption;

            strOption = "PROGRAM Ver.";
            // The searches run in order: PROGRAM Ver., then the next cell2 table cell after it,
            // then that cell's closing tag. The version is therefore the content of the first such
            // cell after the label. All three searches are case-sensitive.
            pos = httpCgiResponse.IndexOf(strOption);

            if (0 > pos)
            {
                return false;
            }

            pos = strOption.Length + pos;

            strOption = "<td class=\"cell2\">";
            pos = httpCgiResponse.IndexOf(strOption, pos);

            if (0 > pos)
            {
                return false;
            }

            pos = strOption.Length + pos;

            strOption = "</td>";
            endPos = httpCgiResponse.IndexOf(strOption, pos);

            if (0 > endPos)
            {
                return false;
            }

            String tmpCriteria = httpCgiResponse.Substring(pos, endPos - pos);

            String tmpCriteriaChange;
            String tmpCriteriaChange2;
            String tmpCriteriaChange3;
            String tmpCriteriaChange4;
            String tmpCriteriaChange5;
            String tmpCriteriaChange6;
            // firmwareVersion is rewritten after every step, so only the last value counts. Ver is
            // removed before V; the other way round would leave er behind. Every uppercase V is
            // dropped, but a lowercase v is kept. For a cell holding Ver1.20/03 surrounded by
            // newlines and spaces, the steps give 1.20/03 after Trim and 1.20_03 at the end.
            firmwareVersion = tmpCriteria;

            tmpCriteriaChange = tmpCriteria.Replace("Ver", "");
            firmwareVersion = tmpCriteriaChange;

            tmpCriteriaChange2 = tmpCriteriaChange.Replace("V", "");
            firmwareVersion = tmpCriteriaChange2;

            tmpCriteriaChange3 = tmpCriteriaChange2.Replace("\n", "");
            firmwareVersion = tmpCriteriaChange3;

            tmpCriteriaChange4 = tmpCriteriaChange3.Replace("\r", "");
            firmwareVersion = tmpCriteriaChange4;

            tmpCriteriaChange5 = tmpCriteriaChange4.Trim();
            firmwareVersion = tmpCriteriaChange5;

            tmpCriteriaChange6 = tmpCriteriaChange5.Replace('/', '_');
            firmwareVersion = tmpCriteriaChange6;

            return true;
        }
        #endregion

        /// <summary>
        /// 機種ごとに必要なログ情報リストを作成する（派生先でオーバーライドして下位用のログ情報を作成する）
        /// </summary>
        protected override void CreateLogInformation()
        {
            // Base entries come first, and the NV200 items below are added after them.
            base.CreateLogInformation();

            // TimeOutOfKillCvExe also serves dmesg and exit, and only the cv commands get 35000.
            // Compared with the HD700v10x script, this one adds cv declog before cv dump and has
            // no patch-file renames or cv dec/enc commands. exit stays last in the array.
            const int TimeOutOfKillCvExe = 5000;
            const int TimeOutOfGetTaskMgrStatus = 5000;
            const int TimeOutOfExecuteCvCommand = 35000;

            // Telnetコンソールコマンドを実行して、応答文字列を保存する情報
            TelnetUnixCommandInformation[] commandArray = new TelnetUnixCommandInformation[] {
                // プロセス終了
                new TelnetUnixCommandInformation(
                    "killall cv\r\n"
                    , TimeOutOfKillCvExe
                    ),

                // カーネルログ取得
                new TelnetUnixCommandInformation(
                    "dmesg\r\n"
                    , TimeOutOfKillCvExe
                    ),

                // プロセス状態取得
                new TelnetUnixCommandInformation(
                    "ps -alx\r\n"
                    , TimeOutOfGetTaskMgrStatus
                    ),

                // 復号エラーログダンプ取得
                new TelnetUnixCommandInformation(
                    "cv declog\r\n"
                    , TimeOutOfExecuteCvCommand
                    ),

                // ダンプログ取得
                new TelnetUnixCommandInformation(
                    "cv dump\r\n"
                    , TimeOutOfExecuteCvCommand
                    ),

                // Telnetセッションを終了する
                new TelnetUnixCommandInformation(
                    "exit\r\n"
                    , TimeOutOfKillCvExe
                    )
            };

            // Telnetコマンドを実行して、応答文字列を保存する情報
            m_LogInfoList.Add(new LogInfoTelnet(
                    ProtocolTelnet.OptionCharset.UTF8,
                    commandArray,
                    "Command.txt"
            ));

            // Shared by every FTP entry below. The last entry fetches a single file,
            // cv_dump_autoformaterr_onboot.log, from /tmp into a local tmp folder, while the
            // others fetch whole folders.
            string AcFtpUserName = string.Empty;

            // patchフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/mnt/patch/", "mntPatch"
                    ));

            // setupフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/mnt/setup/", "mntSetup"
                    ));

            // /var/logフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/var/log/", "varLog"
                    ));

            // /var/pflogフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/var/pflog", "varPflog"
                    ));

            // /mnt/sramフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/mnt/sram", "mntSram"
                    ));

            // /tmp/decdataフォルダをファイル取得する情報
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.Folder,
                    AcFtpUserName,
                    "/tmp/decdata", "tmpDecdata"
                    ));

            // メインプロセス再起動した際に自動作成されるファイル
            m_LogInfoList.Add(new LogInfoFtp(
                    LogInfoFtp.UnitTypes.File,
                    AcFtpUserName,
                    "/tmp", "cv_dump_autoformaterr_onboot.log", "tmp"
                    ));
        }
    }

}
