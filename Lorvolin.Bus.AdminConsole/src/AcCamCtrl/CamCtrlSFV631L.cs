/*
 * Drives one camera model through HTTP or HTTPS CGI calls, extending CamCtrlNP502. It downloads
 * the setup file and the system log, copies the setup file into an SD\SETTINGS folder, asks the
 * camera to back up its settings to its SD card, and uploads a .dat setup file. UploadPropertyS2
 * stores the admin user name, password and HTTP port in instance fields, and DownloadSetupFile and
 * SDCardChangeCameraS2 read those fields. An upload reads the camera's current settings, may
 * register a temporary user, and posts the file through UpdateSetdataS2, which waits for the
 * reboot. It then re-sends selected settings with the merge flag set. The static
 * DeviceCtrl.UploadCam flags decide which settings Setdata3ParamMergeFlgToUpload turns into CGI
 * calls.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラコントロールクラス
    /// </summary>
    /// <seealso cref="Lorvolin.Bus.AdminConsole.AcCamCtrl.CamCtrlNP502" />
    public class CamCtrlSFV631L : CamCtrlNP502
    {
        #region プロパティ
        /// <summary>
        /// モデル番号
        /// </summary>
        /// <value>
        /// モデル番号
        /// </value>
        /// <remarks>
        /// モデル番号をintで返す。
        /// </remarks>
        public override int ModelNo
        {
            get
            {
                // Fixed model number that this class reports in place of the base class value.
                return 132;
            }
        }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// Initializes a new instance of the <see cref="CamCtrlSFV631L"/> class.
        /// </summary>
        /// <remarks>
        /// コンストラクタ。
        /// </remarks>
        public CamCtrlSFV631L()
            : base()
        {
        }
        #endregion

        #region 各関数
        /// <summary>
        /// 指定されたカメラの設定ファイルをダウンロードする
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロードした設定ファイルの保存フォルダ</param>
        /// <param name="strWinSaveFileName">設定ファイル名</param>
        /// <param name="bHttps">通信プロトコルがhttpsか判定（true：http，false：https）</param>
        /// <returns>0：正常終了
        /// <para>0以外：エラー</para></returns>
		public override int DownloadSetupFile( IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // The steps run in a fixed order and stop at the first failing code. The .dat download
            // must come first because SDCardChangeCameraS2 copies that file from strWinSavePath.
            // The text copy is saved only after both of those steps succeed.
            int ret;
            string strRootSavePath;
            int nHttpPortNo;
            string username;
            string password;
            byte[] bSetData;
            // The port and credentials come from the instance fields, not from parameters, so they
            // are whatever values this instance holds when the method runs, for example those
            // stored by the last UploadPropertyS2 call.
            nHttpPortNo = this.m_nHttpPortNo;
            username = this.m_strAdminUserName;
            password = this.m_strAdminPassword;
            bSetData = null;

            // 設定ファイルダウンロード
            ret = DownloadFile_S2(ipAddr, nHttpPortNo, username, password, strWinSavePath, strWinSaveFileName, 0, bHttps);
            if (!DeviceCtrl.IsSuccess(ret))
            {
                return ret;
            }

            ret = SDCardChangeCameraS2(ipAddr, strWinSavePath, strWinSaveFileName, bHttps);
            if (!DeviceCtrl.IsSuccess(ret))
            {
                return ret;
            }

            // 比較用のテキストファイル保存
            ret = GetSetdata(ipAddr, ref bSetData, bHttps);
            if (!DeviceCtrl.IsSuccess(ret))
            {
                return ret;
            }
            // The comparison copy goes in a ViewingData subfolder of the save folder, created if
            // absent. The raw settings bytes are decoded as UTF-8 before DiffControl writes them,
            // keyed by the camera's address string and the setup file name.
            strRootSavePath = Path.Combine(strWinSavePath, "ViewingData");
            if (false == Directory.Exists(strRootSavePath))
            {
                Directory.CreateDirectory(strRootSavePath);
            }
            string strSetDataU8 = Encoding.UTF8.GetString(bSetData);
            new AcForms.DiffControl().SaveCGIFile(ipAddr.ToString(), strSetDataU8, strRootSavePath, strWinSaveFileName);


            // At this point ret is the GetSetdata result, which has already passed the success
            // check, so the method reports success.
            return ret;
        }

        /// <summary>
        /// 指定されたカメラのログを取得する
        /// </summary>
        /// <param name="iPAddr">カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">HTTPのポート番号</param>
        /// <param name="nFtpPortNo">FTPのポート番号</param>
        /// <param name="telnetPortNo">Telnetのポート番号</param>
        /// <param name="strUserName">カメラへのログインユーザ名</param>
        /// <param name="strPassword">カメラへのログインパスワード</param>
        /// <param name="strSaveRootPath">保存先フォルダのパス</param>
        /// <param name="modelName">カメラの型番</param>
        /// <param name="getInfo">DeviceCtrl.GetInfo()の結果</param>
        /// <param name="bHttps">通信プロトコルがhttpsか判定（true：http，false：https）</param>
        /// <returns>0：正常終了
        /// <para>0以外：エラー</para></returns>
		public override int DownloadLog(IPAddress iPAddr, int nHttpPortNo, int nFtpPortNo, int telnetPortNo, string strUserName, string strPassword,
            string strSaveRootPath, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            string strPath = null;
            DeviceCtrl.StGetInfo camInfo;
            int ret;

            try
            {
                camInfo = getInfo;

                // Logs go to <save root>\<folder from CreateSaveLogFolderName>\Logs. The middle
                // folder is built from the camera name, address and version taken from getInfo,
                // and it is created if missing.
                strPath = Path.Combine(strSaveRootPath, this.CreateSaveLogFolderName(camInfo.name, iPAddr, camInfo.ver));
                strPath = Path.Combine(strPath, "Logs");
                if (false == Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }

                // The file base name is <name>_<address>_v<version>. Passing type 1 to
                // DownloadFile_S2 requests the system log and appends .tgz, so a camera named
                // cam01 with version 2.00 yields cam01_<address>_v2.00.tgz.
                string strLogFileName = string.Format(null, "{0:s}_{1:s}_v{2:s}", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);
                ret = DownloadFile_S2(iPAddr, nHttpPortNo, strUserName, strPassword, strPath, strLogFileName,
                    1, bHttps);
                return ret;
            }
            catch (Exception ex)
            {
                // Exceptions raised here, such as a failure to create the folder, are only logged,
                // and control falls through to the fixed error code below. Errors inside
                // DownloadFile_S2 come back as its return code instead.
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
            }
            return DeviceCtrl.MakeDllRetCode(5008, 5026);
        }
        #endregion

        #region 内部関数
        #region 外部からも使われる内部関数
        /// <summary>
        /// カメラの自発的再起動待ち
        /// </summary>
        /// <param name="iPAddress">カメラのIPアドレス</param>
        /// <param name="httpPortNo">HTTPポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="bHttps">HTTPS接続時True</param>
        /// <returns>0：正常終了
        /// <para>0以外：エラー</para></returns>
		protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // 起動時にセルフチェック約 67秒
            Thread.Sleep(90000);

            // The 90 s sleep blocks the calling thread before the base class's wait starts, so the
            // whole wait lasts at least 90 s plus the base wait.
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password,bHttps);

        }
        /// <summary>
        /// カメラの再起動待ち（yum updateコマンド送信後～）
        /// </summary>
        /// <returns>0：正常終了
        /// <para>0以外：エラー</para></returns>
        protected override int WaitForReboot()
        {
            // 起動時にセルフチェック約 67秒 追加
            Thread.Sleep(90000);
            // Does not contact the camera. After the fixed 90 s sleep it always reports success.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// カメラに設定ファイル（cam.datに相当するdatファイル）をアップロードする（/cgi-bin/data_upload）
        /// </summary>
        /// <param name="iPAddr">カメラのipv4アドレス</param>
        /// <param name="nHttpPortNo">httpポート番号(抜け出しているときに0が入っているので差し替える)</param>
        /// <param name="strUserName">カメラにログインするためのユーザ名(管理者)</param>
        /// <param name="strPassword">カメラにログインするためのパスワード(管理者)</param>
        /// <param name="strExtentionFile">ファイル名。引数付きで渡される。</param>
        /// <param name="bHttps">HTTPS接続時True</param>
        /// <returns>0：返却値
        /// <para>0以外：エラー</para></returns>
        protected override int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps)
        {
            int ret;


            bool bAuth;
            ProtocolHttp http;
            AdminConsoleException acEx;
            string strIpAddr, respTxt, authMethod;
            int intHttpState, intProductCode;
            System.Exception ex;
            string localModelName, pictsdata, localAuthMethod;
            byte[] bSetData;

            #region 変数の初期化
            localAuthMethod = null;
            bSetData = null;
            pictsdata = null;
            authMethod = null;
            respTxt = null;
            localModelName = null;
            acEx = null;
            ex = null;
            localAuthMethod = null;
            // bBasicAuthTmp holds the previous UploadCam[1] value so it can be put back, and
            // bUploadCamForced records that the flag was overridden. bAuthMethod becomes the
            // authentication flag passed to UpdateSetdataS2.
            bool bBasicAuthTmp = false;
            http = null;
            bool bAuthMethod = true;
            bool bUploadCamForced = false;

            // The credentials and port are written to instance fields that DownloadSetupFile and
            // SDCardChangeCameraS2 also read, so they remain in effect after this call returns.
            m_strAdminUserName = strUserName;
            m_strAdminPassword = strPassword;
            m_nHttpPortNo = nHttpPortNo;
            bAuth = true;

            string ext = System.IO.Path.GetExtension(strExtentionFile);
            // Only a .dat file is accepted, compared case-insensitively. This check sits before
            // the try, so a wrong extension throws AdminConsoleException to the caller instead of
            // returning a code.
            if (0 != string.Compare(ext, ".dat", true, CultureInfo.CurrentCulture))
            {
                ret = DeviceCtrl.MakeDllRetCode(7064, 5052);
                throw new AdminConsoleException(ret);
            }
            #endregion

            strIpAddr = ConvertIp.ToString(iPAddr.GetAddressBytes());
            try
            {
                #region カメラとの疎通確認とパス付きファイルの情報取得
                // モデル番号を取得する

                intProductCode = -1;
                // The file name without extension must be a model name that
                // DeviceInfoBasic.ChangeModelNo recognises, so a file <model>.dat is checked as
                // <model>. If it is not recognised, the exception is caught below and its code is
                // returned.
                localModelName = Path.GetFileNameWithoutExtension(strExtentionFile);
                int modelNo = -1;
                if (!DeviceInfoBasic.ChangeModelNo(localModelName, ref modelNo, ref intProductCode))
                {
                    ret = DeviceCtrl.MakeDllRetCode(7064, 5052);
                    throw new AdminConsoleException(ret);
                }

                // For product code 193, UploadCam[1] is forced to true so that
                // Setdata3ParamMergeFlgToUpload adds no H264 multicast entries. The previous value
                // is put back after the merge upload or in the finally block.
                if (intProductCode == 193)
                {
                    bBasicAuthTmp = DeviceCtrl.UploadCam[1];
                    DeviceCtrl.UploadCam[1] = true;
                    bUploadCamForced = true;
                }
                #endregion

                #region カメラと認証方式の確認
                // 設定ファイルを取得する
                bSetData = null;
                // The current settings are read before the upload, and these same bytes are
                // re-sent after the reboot. The re-sent values are therefore the camera's previous
                // ones, not the ones in the uploaded file.
                ret = this.GetSetdata(iPAddr, ref bSetData, bHttps);
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    return ret;
                }

                // UAUTHとUAUTHMTDを取得する
                respTxt = Encoding.UTF8.GetString(bSetData);
                authMethod = string.Empty;
                localAuthMethod = string.Empty;
                string keywordUAUTH = AUTH_TYPE; // UAUTH=1ならBasic認証、UAUTH=2ならDigest認証

                authMethod = GetKeywordString2(keywordUAUTH, respTxt);
                // Only a UAUTH value of exactly "1" keeps bAuth true. Any other result sends the
                // method down the temporary-user path.
                if ("1" != authMethod)
                {
                    bAuth = false;
                }

                string keywordUAUTHMTD = AUTH_METHOD; // UAUTHMTD=0ならメソッドBasic、UAUTHMTD=1ならメソッドDigest、UAUTHMTD=2ならメソッドNone
                localAuthMethod = GetKeywordString2(keywordUAUTHMTD, respTxt);
                // A UAUTHMTD value of "2" or an empty result clears bAuthMethod, which is passed
                // on to the file upload as its authentication flag.
                if (("2" == localAuthMethod) || (localAuthMethod == string.Empty))
                {
                    bAuthMethod = false;
                }

                // 認証方式がBasic以外ならユーザ登録CGIを実行する
                if (!bAuth)
                {
                    // Registers a temporary user by posting user=1 to reg_user, then queries the
                    // device information. The finally block posts user=0 whenever bAuth is false,
                    // including on early returns and on exceptions thrown after this point.
                    http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    if (bHttps == true)
                    {
                        http.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }

                    intHttpState = -1;
                    respTxt = string.Empty;
                    pictsdata = "user=1";
                    ret = http.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", pictsdata, ref intHttpState, ref respTxt, bHttps);

                    ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

                    DeviceCtrl.StGetInfo tempGetInfo;
                    tempGetInfo = null;
                    DeviceCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref tempGetInfo, bHttps);

                }
                #endregion

                #region 設定更新
                // 設定を更新する
                ret = UpdateSetdataS2(iPAddr, nHttpPortNo, strUserName, strPassword, strExtentionFile, modelName, bHttps, bAuthMethod);
                // A failing upload returns at once. The finally block still restores UploadCam[1]
                // and removes the temporary user.
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    return ret;
                }
                #endregion

                #region 差分をまとめて送る
                // UploadSetdata3 receives no network info and merge flag 1, together with the
                // settings text decoded from the bytes read before the upload.
                CamNetworkInfo networkInfo = null;
                string strSetData = string.Empty;
                long mergeFlg = 1L;

                // cgi送信
                strSetData = Encoding.UTF8.GetString(bSetData);
                ret = UploadSetdata3(iPAddr, strSetData, networkInfo, mergeFlg, bHttps);
                #endregion

                // If an exception or early return happens first, the finally block restores
                // UploadCam[1] instead.
                if (intProductCode == 193)
                {
                    DeviceCtrl.UploadCam[1] = bBasicAuthTmp;
                }

                // A failure from UploadSetdata3 is returned after the flag is restored. On
                // success, ret falls through to the return at the end of the method.
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    return ret;
                }
            }
            catch (AdminConsoleException axx)
            {
                acEx = axx;
                // AdminConsoleException codes are returned unchanged, including the one from the
                // model-name check inside the try.
                ret = acEx.ErrorCode;
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", strIpAddr, acEx));
                SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception ex1)
            {
                ex = ex1;
                // Any other exception is mapped to the fixed code built from 7064 and 5002.
                ret = DeviceCtrl.MakeDllRetCode(7064, 5002);
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", strIpAddr, ex));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
                // Restoring the flag here covers the exception and early-return paths. On the
                // normal path the flag was already restored above, so the same value is written
                // again.
                if (bUploadCamForced)
                {
                    DeviceCtrl.UploadCam[1] = bBasicAuthTmp;
                }

                // 設定をアップロードするにあたり、一時ユーザを作成した場合には一時ユーザを削除する
                // 認証方式に「Digest」、「なし」の指定がある場合、すでに管理者以外のユーザが作成されていることになる。
                if (!bAuth)
                {
                    // Posts user=0 to undo the registration. Its response is not examined.
                    http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    if (bHttps == true)
                    {
                        http.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }

                    intHttpState = -1;
                    respTxt = string.Empty;
                    pictsdata = "user=0";
                    http.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", pictsdata, ref intHttpState, ref respTxt, bHttps);

                    // ret keeps the result from the try block or the catch blocks.
                }
            }

            return (ret);
        }
        /// <summary>
        ///異常系シーケンスCGI送信関数：200_LARGE_TOTAL _PACK_CGI_SETTING(非暗号化)
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethodList"></param>
        /// <param name="strCGINameList"></param>
        /// <param name="strCGIParmList"></param>
        /// <param name="brebootList"></param>
        /// <param name="mergeFlg"></param>
        /// <returns></returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Each CGI call adds one entry to each of the four parallel lists: method 1, the CGI
            // path, a parameter string and reboot false. The lists must stay aligned by index, and
            // the return value is the number of calls added.
            int setPath = 0;
            List<string> cgiParmList = new List<string>();

            // When UploadCam[0] is false, the CAMTITLE value is re-sent through set_basic. Only
            // the first occurrence of the keyword is used, and a missing keyword adds nothing.
            if (!DeviceCtrl.UploadCam[0])
            {
                string keywordCAMTITLE = "CAMTITLE";


                int index = strSetData.IndexOf(keywordCAMTITLE, 0);

                if (index >= 0)
                {
                    // The value starts two characters after the keyword, skipping the comma and
                    // the opening quote. For a line CAMTITLE,"Lobby"\r\n at index 0, first = 0 + 8
                    // + 2 = 10, the newline is at 17, last = 15, and Substring(10, 5) gives Lobby.
                    int subStrFirstIdx = index + keywordCAMTITLE.Length + 1 + 1;
                    // Backs off two characters from the newline to drop the closing quote and the
                    // carriage return. This assumes each line ends in `"\r\n`. Without a following
                    // newline (the last line), the value ends at its closing quote.
                    int subStrLastIdx = strSetData.IndexOf("\n", subStrFirstIdx) - 2;
                    if (subStrLastIdx < subStrFirstIdx)
                    {
                        subStrLastIdx = strSetData.IndexOf("\"", subStrFirstIdx);
                    }

                    string camTitle = strSetData.Substring(subStrFirstIdx, (subStrLastIdx - subStrFirstIdx));

                    setPath++;
                    iCGIhttpMethodList.Add(1);
                    //文字コードUTF8のデータを送信するため、URLエンコードしない
                    strCGINameList.Add(string.Format("/cgi-bin/set_basic", new object[0]));
                    strCGIParmList.Add(
                      string.Format("cam_title={0}", camTitle));
                    brebootList.Add(false);
                }
            }

            // When UploadCam[1] is false, the multicast keys of each stream table are gathered
            // into one call per stream: set_h264, set_h264_2, set_h264_3 and set_h264_4. A
            // stream's call is added only if at least one of its keys was found.
            if (!DeviceCtrl.UploadCam[1])
            {
                int checkCountH264Stream1 = 0;
                while (checkCountH264Stream1 < SET_H264_MULTI_ADDR_ST1_TBL.Length)
                {
                    int index = 0;

                    // Stream 1 keeps searching until a match is followed by a comma, so a key that
                    // merely begins with the table entry is skipped. The lookups for streams 2 to
                    // 4 take the first occurrence as it is.
                    while (index <= strSetData.Length)
                    {
                        index = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST1_TBL[checkCountH264Stream1], index);

                        if (index < 0)
                        {
                            // keywordがない。見つからなかった
                            break;
                        }

                        // The character right after the keyword is checked. Anything other than a
                        // comma moves the search one position on and tries again.
                        if (strSetData.Substring(SET_H264_MULTI_ADDR_ST1_TBL[checkCountH264Stream1].Length + index, 1) == ",")
                        {
                            break;
                        }
                        else
                        {
                            index++;
                            continue;
                        }
                    }

                    if (index < 0)
                    {
                        // keywordがない。見つからなかった
                    }
                    else
                    {
                        // Same extraction rule as for CAMTITLE: skip the comma and opening quote,
                        // then stop two characters before the newline, or at the next quote on the
                        // last line.
                        int subStrFirstIdx = index + SET_H264_MULTI_ADDR_ST1_TBL[checkCountH264Stream1].Length + 1 + 1;
                        int subStrLastIdx = strSetData.IndexOf("\n", subStrFirstIdx) - 2;
                        if (subStrLastIdx < subStrFirstIdx)
                        {
                            subStrLastIdx = strSetData.IndexOf("\"", subStrFirstIdx);
                        }

                        string strMultiAddrData = strSetData.Substring(subStrFirstIdx, (subStrLastIdx - subStrFirstIdx));

                        // The parameter name is taken from CGI_MULTI_ADDR_TBL at the same position
                        // for every stream, so each stream table must list its keys in that
                        // table's order. The CGI path, not the name, tells the streams apart.
                        cgiParmList.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[checkCountH264Stream1], strMultiAddrData));
                    }

                    checkCountH264Stream1++;
                }

                if (cgiParmList.Count > 0)
                {
                    setPath++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264", new object[0]));
                    // CombineCGIParms joins the gathered name=value pairs into one parameter
                    // string. The list is then cleared so the next stream starts empty.
                    strCGIParmList.Add(CombineCGIParms(cgiParmList));
                    cgiParmList.Clear();

                    brebootList.Add(false);
                }

                int checkCountH264Stream2 = 0;
                while (checkCountH264Stream2 < SET_H264_MULTI_ADDR_ST2_TBL.Length)
                {
                    // The stream 2 keys are searched from the start of the text, and only the
                    // first hit is used.
                    int index = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST2_TBL[checkCountH264Stream2], 0);

                    if (index >= 0)
                    {
                        int subStrFirstIdx = index + SET_H264_MULTI_ADDR_ST2_TBL[checkCountH264Stream2].Length + 1 + 1;
                        int subStrLastIdx = strSetData.IndexOf("\n", subStrFirstIdx) - 2;
                        if (subStrLastIdx < subStrFirstIdx)
                        {
                            subStrLastIdx = strSetData.IndexOf("\"", subStrFirstIdx);
                        }

                        string strMultiAddrData = strSetData.Substring(subStrFirstIdx, (subStrLastIdx - subStrFirstIdx));

                        cgiParmList.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[checkCountH264Stream2], strMultiAddrData));
                    }
                    else
                    {
                        // keywordがない。見つからなかった
                    }

                    checkCountH264Stream2++;
                }

                if (cgiParmList.Count > 0)
                {
                    setPath++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264_2", new object[0]));
                    strCGIParmList.Add(CombineCGIParms(cgiParmList));
                    cgiParmList.Clear();
                    brebootList.Add(false);
                }

                int checkCountH264Stream3 = 0;
                while (checkCountH264Stream3 < SET_H264_MULTI_ADDR_ST3_TBL.Length)
                {
                    // Same extraction for stream 3, keyed by SET_H264_MULTI_ADDR_ST3_TBL declared
                    // at the end of this class.
                    int index = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST3_TBL[checkCountH264Stream3], 0);

                    if (index >= 0)
                    {
                        int subStrFirstIdx = index + SET_H264_MULTI_ADDR_ST3_TBL[checkCountH264Stream3].Length + 1 + 1;
                        int subStrLastIdx = strSetData.IndexOf("\n", subStrFirstIdx) - 2;
                        if (subStrLastIdx < subStrFirstIdx)
                        {
                            subStrLastIdx = strSetData.IndexOf("\"", subStrFirstIdx);
                        }

                        string strMultiAddrData = strSetData.Substring(subStrFirstIdx, (subStrLastIdx - subStrFirstIdx));

                        cgiParmList.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[checkCountH264Stream3], strMultiAddrData));
                    }
                    else
                    {
                        // keywordがない。見つからなかった
                    }

                    checkCountH264Stream3++;
                }

                if (cgiParmList.Count > 0)
                {
                    setPath++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264_3", new object[0]));
                    strCGIParmList.Add(CombineCGIParms(cgiParmList));
                    cgiParmList.Clear();

                    brebootList.Add(false);
                }

                int checkCountH264Stream4 = 0;
                while (checkCountH264Stream4 < SET_H264_MULTI_ADDR_ST4_TBL.Length)
                {
                    // Same extraction for stream 4, keyed by SET_H264_MULTI_ADDR_ST4_TBL.
                    int index = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST4_TBL[checkCountH264Stream4], 0);

                    if (index >= 0)
                    {
                        int subStrFirstIdx = index + SET_H264_MULTI_ADDR_ST4_TBL[checkCountH264Stream4].Length + 1 + 1;
                        int subStrLastIdx = strSetData.IndexOf("\n", subStrFirstIdx) - 2;
                        if (subStrLastIdx < subStrFirstIdx)
                        {
                            subStrLastIdx = strSetData.IndexOf("\"", subStrFirstIdx);
                        }

                        string strMultiAddrData = strSetData.Substring(subStrFirstIdx, (subStrLastIdx - subStrFirstIdx));

                        cgiParmList.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[checkCountH264Stream4], strMultiAddrData));
                    }
                    else
                    {
                        // keywordがない。見つからなかった
                    }

                    checkCountH264Stream4++;
                }

                if (cgiParmList.Count > 0)
                {
                    setPath++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264_4", new object[0]));
                    strCGIParmList.Add(CombineCGIParms(cgiParmList));
                    cgiParmList.Clear();
                    brebootList.Add(false);
                }
            }
            // Returns 0 when both UploadCam flags are set or no keyword was found, and then the
            // lists are left unchanged.
            return setPath;
        }

        /// <summary>
        /// カメラに設定ファイルをアップロードする
        /// </summary>
        /// <param name="iPAddr">カメラのipv4アドレス</param>
        /// <param name="nHttpPortNo">httpポート番号</param>
        /// <param name="strUserName">カメラにログインするためのユーザ名(管理者)</param>
        /// <param name="strPassword">カメラにログインするためのパスワード(管理者)</param>
        /// <param name="strExtentionFile">ファイル名。引数付きで渡される。</param>
        /// <param name="modelName">機種名</param>
        /// <param name="bHttps">通信プロトコルがhttpsか判定（true：http，false：https）</param>
        /// <param name="bAuth">認証方式がBasicならtrue</param>
        /// <returns>0：返却値
        /// <para>0以外：エラー</para></returns>

        protected int UpdateSetdataS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps, bool bAuth)
        {
            int ret;
            List<HttpContent> listHttpContent = null;
            AdminConsoleException acEx;
            System.Exception ex;
            /* V1.01 */
            string strIpAddr;
            /* V1.01修正箇所ここまで */
            ProtocolHttp http;
            int intHttpState;
            DateTime sendStartTime;
            /* V1.01 */
            DateTime rebootStartTime;
            int sendTimeout;

            #region 変数の初期化
            listHttpContent = null;
            acEx = null;
            ex = null;
            http = null;
            /* V1.01 */
            strIpAddr = ConvertIp.ToString(iPAddr.GetAddressBytes());
            #endregion

            try
            {
                // sendStartTime is used only to log how long the file send took.
                sendStartTime = DateTime.Now;

                // プロトコル設定
                http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                if (bHttps == true)
                {
                    http.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }
                intHttpState = -1;
                /* V1.01 */
                string respTxt = string.Empty;

                /* V1.01 */
                sendTimeout = CalculateVersionUpSendTimeout(strExtentionFile);
                // The send and receive timeouts both use the value that
                // CalculateVersionUpSendTimeout derives for this file.
                http.TimeoutSend = sendTimeout;
                http.TimeoutRecv = http.TimeoutSend;

                // Cam送信用データを準備
                listHttpContent = new List<HttpContent>();
                /* V1.01 ログ追加 */
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} Now Sending... new setdata data! Send timeout:{1}", strIpAddr, sendTimeout));
                // The multipart body carries the file under setdata_pics, datascorp 0 and kind
                // setupdata. HttpPostUploadS2 also receives the file path and the bAuth flag,
                // which UploadPropertyS2 derives from UAUTHMTD.
                listHttpContent.Add(new HttpContent(ProtocolHttp.ContentType.File, "setdata_pics", System.IO.Path.GetFileName(strExtentionFile),
                    ProtocolHttp.EncryptType.None));
                listHttpContent.Add(new HttpContent(ProtocolHttp.ContentType.Text, "datascorp", 0, // NP502フォーマット （NP570は拡張子で判断。この項目は無視する仕様）
                    ProtocolHttp.EncryptType.None));
                listHttpContent.Add(new HttpContent(ProtocolHttp.ContentType.Text, "kind", "setupdata",
                    ProtocolHttp.EncryptType.None));

                // データ送信
                ret = http.HttpPostUploadS2("/cgi-bin/data_upload", new ReadOnlyCollection<HttpContent>(listHttpContent),
                    strExtentionFile, ref intHttpState, ref respTxt, bAuth);
                // A failed post is logged with the URI, HTTP state, response text and OS error,
                // then thrown with the HTTP state as the detail of a 7064 code.
                if (!http.IsSuccess(ret))
                {
                    SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}",
                            http.UriText, "upload", intHttpState, respTxt, http.LastOsError));
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7064, intHttpState));
                }

                // ファイル送信所要時間を記録する
                TimeSpan sendTime = DateTime.Now - sendStartTime;
                DateTime sendEndTime = DateTime.Now;
                System.Diagnostics.Debug.WriteLine(string.Format("{0} IP:{1} ファイル送信所要時間:{2}   Now waiting for reboot...",
                    sendEndTime.ToString(), strIpAddr, sendTime.ToString()));

                // 自発的再起動待ち開始時刻を記録する
                rebootStartTime = DateTime.Now;

                // カメラの自発的再起動（yum 実行完了による再起動）を待つ
                /* V1.01 修正箇所ここから */
                DateTime senddataTime;
                senddataTime = rebootStartTime;

                //再起動waitの開始
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    // DeviceCtrl.ChkBoxPing chooses the wait. One option is
                    // WaitForEndofUpdateFirmware, which in this class sleeps 90 s first. The other
                    // is WaitForRebootNotPing with 1200000 and 60000 as its timing arguments. A
                    // failing wait returns its code directly.
                    ret = this.WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                    if (!DeviceCtrl.IsSuccess(ret))
                    {
                        return ret;
                    }
                }
                else
                {
                    ret = this.WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword,
                        1200000, 60000, bHttps);
                    if (!DeviceCtrl.IsSuccess(ret))
                    {
                        return ret;
                    }
                }

                // 自発的再起動待ちの所要時間を記録する
                TimeSpan res1 = DateTime.Now - senddataTime;

                // senddataTime equals rebootStartTime, so the logged duration covers only the
                // reboot wait and not the file send.
                DateTime res2 = DateTime.Now;

                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}",
                    res2.ToString(),
                    strIpAddr,
                    res1.ToString()));
                /* V1.01 修正箇所ここまで */

                ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException axx)
            {
                acEx = axx;
                // The exception's own code is returned. Other exceptions map to the code built
                // from 7064 and 5002, as in UploadPropertyS2.
                ret = acEx.ErrorCode;
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", strIpAddr, acEx));
                SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (System.Exception ex1)
            {
                ex = ex1;
                ret = DeviceCtrl.MakeDllRetCode(7064, 5002);
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", strIpAddr, ex));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
            }

            return ret;
        }

        /// <summary>
        /// 指定されたカメラの設定ファイルをダウンロードする
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>        
        /// <param name="nHttpPortNo">httpポート番号</param>
        /// <param name="strUserName">カメラにログインするユーザ名</param>
        /// <param name="strPassword">カメラにログインするパスワード</param>
        /// <param name="strWinSavePath">ダウンロードした設定ファイルの保存フォルダ</param>
        /// <param name="strWinSaveFileName">設定ファイル名</param>
        /// <param name="nType">0=設定ファイル,1=システムログ</param>
        /// <param name="bHttps">通信プロトコルがhttpsか判定（true：http，false：https）</param>
        /// <returns>0：正常終了
        /// <para>0以外：エラー</para></returns>
		protected virtual int DownloadFile_S2(IPAddress ipAddr, int nHttpPortNo,
            string strUserName, string strPassword, string strWinSavePath, string strWinSaveFileName, int nType, bool bHttps)
        {
            // When bHttps is true, the HTTPS host address is set to the camera's address string
            // before any request.
            ProtocolHttp http = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);
            if (bHttps == true)
            {
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            WebResult webRes = null;
            string strDstFileAP;
            int ret;
            AdminConsoleException acEx = null;
            System.Exception ex = null;
            FileCtrl objFileCtrl = null;
            string strFileName;

            strDstFileAP = string.Empty;
            try
            {
                // An empty save path, a missing folder or a null address all throw the same code
                // built from 7063 and 5001. The catch below turns it into the return value.
                if (true == string.IsNullOrEmpty(strWinSavePath))
                {
                    // ファイル保存先Pathが空
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7063, 5001));
                }
                // フォルダの存在確認
                if (false == Directory.Exists(strWinSavePath))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7063, 5001));
                }
                if (ipAddr == null)
                {
                    // IPアドレスが空
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7063, 5001));
                }

                m_IPAddress = ipAddr; // NG履歴保存のための、IPアドレスを保存する。
                objFileCtrl = new FileCtrl();

                // 送受信のタイムアウト値を調整
                http.TimeoutSend = (int)DeviceCtrl.eWaitTime.WaitMilliSeconds60S;
                http.TimeoutRecv = http.TimeoutSend;
                // ユーザに画面で入力してほしい時もあるのでDigest認証の試行回数を制限する
                http.RetryCnt = (int)DeviceCtrl.eWaitTime.DigestAuthRetryCount3;
                http.RetryInterval = (int)DeviceCtrl.eWaitTime.WaitMilliSeconds3S;

                int intHttpState = -1;
                string strRespTxt = string.Empty;

                // httpMethod
                if (nType == 0) //設定ファイルのダウンロード
                {
                    // as String.Refer to ACNP502 UIM‐SPEC 1.41_20120806.DOC 3.	カメラ管理者が利用する設定取得／設定変更／管理ユーザー追加CGIの仕様
                    webRes = http.HttpGet(
                        @"/cgi-bin/data_download?kind=setupdata",
                        ProtocolHttp.ResponseTypes.ByteArray, bHttps);

                    // nType 0 saves <name>.dat and nType 1 saves <name>.tgz in strWinSavePath. For
                    // example, cam01 gives cam01.dat for the setup file and cam01.tgz for the log.
                    strFileName = string.Format("{0}.dat", strWinSaveFileName);
                    strDstFileAP = Path.Combine(strWinSavePath, strFileName);
                }
                else if (nType == 1) // ダウンロードシステムログ
                {
                    webRes = http.HttpGet(
                        @"/cgi-bin/data_download?kind=systemlog",
                        ProtocolHttp.ResponseTypes.ByteArray, bHttps);

                    strFileName = string.Format("{0}.tgz", strWinSaveFileName);
                    strDstFileAP = Path.Combine(strWinSavePath, strFileName);
                }

                // A non-success status throws with the status code itself as the detail of a 7063
                // code.
                if (!http.IsSuccess(webRes.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7063, webRes.StatusCode));
                }

                // If the response holds no byte array, nothing is written, yet the method still
                // returns success.
                if (null != webRes.ResponseByteArray)
                {
                    // 設定ファイルの保存
                    ret = objFileCtrl.Save(webRes.ResponseByteArray, strDstFileAP);
                    // A save failure becomes a 7063 code carrying the detail that
                    // FileCtrl.GetDllErrDetail extracts from FileCtrl's result.
                    if (!FileCtrl.IsSuccess(ret))
                    {
                        // error
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(
                                7063, FileCtrl.GetDllErrDetail(ret)));
                    }
                }

                ret =
                    DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException axx)
            {
                acEx = axx;
                SharedInstance.AppLog.Write(acEx.ToString());
                // Failures inside the try are logged to AppLog and returned as codes rather than
                // thrown.
                ret = acEx.ErrorCode;
            }
            catch (System.Exception ex1)
            {
                ex = ex1;
                SharedInstance.AppLog.Write(ex.ToString());
                ret = DeviceCtrl.MakeDllRetCode(7063, 5002);
            }
            finally
            {
            }

            return ret;
        }

        /// <summary>
        /// SDカードに設定ファイルを保存する。バックアップ一覧に表示される。
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロードした設定ファイルの保存フォルダ</param>
        /// <param name="strWinSaveFileName">設定ファイル名</param>
        /// <param name="bHttps">通信プロトコルがhttpsか判定（true：http，false：https）</param>
        /// <returns>0：正常終了
        /// <para>0以外：エラー</para></returns>
        protected virtual int SDCardChangeCameraS2(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            int ret = default(int);
            string strSDCardsetPath;  // SDスロットセッティング時
            string strOrgFilePath;  // 他機種セッティング時の元ファイル
            string strDstFilePath;  // 他機種セッティング時のコピー先ファイル
            ProtocolHttp http;
            WebResult webRes = null;
            string passwd;
            string user;
            int port;
            AdminConsoleException acEx = null;
            System.Exception ex = null;
            string strResult;
            DateTime startTime;

            // SDカードバックアップの保存場所
            strSDCardsetPath = System.IO.Path.Combine(strWinSavePath, @"SD\SETTINGS");
            // The SD\SETTINGS folder under the save path is created and the file copied outside
            // the try. An IO exception in either step therefore reaches the caller.
            if (true != Directory.Exists(strSDCardsetPath))
            {
                Directory.CreateDirectory(strSDCardsetPath);
            }

            // 他機種設定対応（機種チェック）
            int deviceKind = -1;
            strDstFilePath = string.Empty;
            string fileName = string.Format(@"{0}.dat", strWinSaveFileName);
            strOrgFilePath = Path.Combine(strWinSavePath, fileName);
            // ChangeModelNoName maps the setup file name to a device kind and a model name. The
            // .dat file is copied into SD\SETTINGS under that name in lower case, overwriting any
            // earlier copy. If the mapping fails or the source file is missing, nothing is copied.
            if (true == DeviceInfoBasic.ChangeModelNoName(SystemAdmin.eSaDeviceKinds.Camera, strWinSaveFileName, ref deviceKind, ref strDstFilePath)) // 機種チェックをして、ChangeModelNoを取得する
            {
                strDstFilePath = (string.Format("{0}.dat", strDstFilePath.ToLower(CultureInfo.CurrentCulture)));
                strDstFilePath = Path.Combine(strSDCardsetPath, strDstFilePath);

                if (string.Empty != strOrgFilePath)
                {
                    if (true == File.Exists(strOrgFilePath))
                    {
                        // コピー元が存在する
                        File.Copy(strOrgFilePath, strDstFilePath, true);
                    }
                }
            }
            startTime = System.DateTime.Now; // V1.10

            try
            {
                // SD連動の明示的な指示
                webRes = null;

                // The port and credentials come from the instance fields, not from parameters.
                passwd = this.m_strAdminPassword;
                user = this.m_strAdminUserName;
                port = this.m_nHttpPortNo;
                http = new ProtocolHttp(ipAddr, port, user, passwd);
                if (bHttps == true)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }
                webRes = http.HttpGet(@"/cgi-bin/sdcard?cmd=bkup_settings", ProtocolHttp.ResponseTypes.ByteArray, bHttps);

                // The bkup_settings request tells the camera to back up its settings. A failing
                // status is only logged, and the method still returns success.
                if (!http.IsSuccess(webRes.StatusCode))
                {
                    SharedInstance.AppLog.Write(string.Format("sdcard?cmd=bkup_settings {0}", webRes.StatusCode));
                }

                ret =
                    DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException axx)
            {
                acEx = axx;
                WriteAppLog(acEx);
                ret = acEx.ErrorCode;
            }
            catch (System.Exception ex1)
            {
                ex = ex1;
                WriteAppLog(ex);
                // Other exceptions map to the code built from 5007 and 5002.
                ret = DeviceCtrl.MakeDllRetCode(5007, 5002);

            }
            finally
            {
                // The finally block writes the elapsed seconds, the address and OK or NG to debug
                // output. It does not change ret.
                if (DeviceCtrl.IsSuccess(ret) == true)
                {
                    strResult = @"OK";
                }
                else
                {
                    strResult = @"NG";
                }

                TimeSpan datatime = DateTime.Now - startTime;

                System.Diagnostics.Debug.WriteLine(
                    string.Format("【所要時間】sdcard?cmd=bkup_settings: {0}秒 IPv4Address:{1} 結果:{2}"
                        , datatime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));

            }
            return ret;
        }
        #endregion
        #endregion

        #region 定数値
        /// <summary>
        /// Multicast address and port keys for streams 3 and 4, read by
        /// Setdata3ParamMergeFlgToUpload. Their order must match CGI_MULTI_ADDR_TBL.
        /// </summary>
        private static string[] SET_H264_MULTI_ADDR_ST3_TBL = { "H264MLADD_3", "H264MLPORT_3" };
        private static string[] SET_H264_MULTI_ADDR_ST4_TBL = { "H264MLADD_4", "H264MLPORT_4" };

        /// <summary>
        /// Keywords looked up in the settings text to find the authentication type and the
        /// authentication method.
        /// </summary>
        private static string AUTH_TYPE = "UAUTH";
        private static string AUTH_METHOD = "UAUTHMTD";
        #endregion
    }
}
