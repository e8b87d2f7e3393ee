/*
 * Builds camera recovery data and CGI requests for a camera controller. SDCardChangeCamera copies
 * a saved settings .dat file into an SD\SETTINGS folder under a model-based name, then asks the
 * camera over HTTP or HTTPS to back up its settings to its card. UserAuthenticationProc runs up to
 * four user-management CGI batches through one AcSettingCtrl, using the shared protocolHttp field.
 * When the admin login is re-registered, it replaces that field and the stored admin credentials.
 * The remaining methods turn table templates from m_CgiNameTable and m_UploadCgiParmNameTable into
 * CGI names and parameters, pick preserved values out of settings text for upload, and register
 * the logs to download.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>V-SN10/SN30のカメラリカバリ用クラス</summary>
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>SDカードからのリカバリ</summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strWinSavePath">カメラ設定ファイルが保存されているフォルダパス</param>
        /// <param name="strWinSaveFileName">カメラ設定ファイルがあるファイル名</param>
		/// <param name="bHttps">準備されたプロトコル（HTTPS）を使用するか否か</param>
        /// <returns>関数終了コード</returns>
        protected int SDCardChangeCamera(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Every path below overwrites nRet before it is returned.
            int nRet = 0;
            // Exists never changes, so each comparison with it only tests whether a call returned
            // true.
            bool Exists = true;
            string strSDFileName = string.Empty;

            // The saved file is the model file name plus ".dat" inside the save folder, e.g.
            // folder "C:\work" and name "X" give "C:\work\X.dat".
            string strDataFile = string.Format("{0}.dat", strWinSaveFileName);
            strDataFile = System.IO.Path.Combine(strWinSavePath, strDataFile);

            // 指定された製品名のカメラIDを取得する
            int nDeviceTypeId = -1;
            // The recovery file is written only when this lookup returns true and fills
            // strSDFileName. Otherwise the copy is skipped, but the backup CGI below is still
            // sent.
            if (Exists == DeviceInfoBasic.ChangeModelNoName(SystemAdmin.eSaDeviceKinds.Camera, strWinSaveFileName, ref nDeviceTypeId, ref strSDFileName))
            {
                //SC-MF1のカメラ型名変更
                if (strSDFileName.CompareTo("SF346") == 0)
                {
                    // Two looked-up names are swapped for fixed alternatives before the card file
                    // name is built.
                    strSDFileName = "SF336";
                }
                else if (strSDFileName.CompareTo("SF342") == 0)
                {
                    strSDFileName = "SF332";
                }
                else if (strSDFileName.CompareTo("SW458") == 0)
                {
                    // SW458 becomes SW458M only when the saved file name itself contains "SW458M".
                    // Otherwise it stays SW458.
                    int itemp = strWinSaveFileName.IndexOf("SW458M");
                    if (0 <= itemp)
                    {
                        strSDFileName = "SW458M";
                    }
                }

                // SDカードのフォルダ作成
                string strSDCardFlder = System.IO.Path.Combine(strWinSavePath, "SD\\SETTINGS");
                // CreateDirectory also creates the intermediate SD folder when neither folder
                // exists yet.
                if (System.IO.Directory.Exists(strSDCardFlder) == false)
                {
                    System.IO.Directory.CreateDirectory(strSDCardFlder);
                }

                // リカバリファイル作成
                strSDFileName = string.Format("{0}.dat", strSDFileName.ToLower(System.Globalization.CultureInfo.CurrentCulture));
                // The name is lower-cased with the current culture, so "SF336" ends up as "<save
                // folder>\SD\SETTINGS\sf336.dat".
                strSDFileName = System.IO.Path.Combine(strSDCardFlder, strSDFileName);
                
                // When the saved file is absent, nothing is copied and no error is reported. When
                // it exists, Copy's overwrite flag replaces any recovery file left by an earlier
                // run.
                if (!string.IsNullOrEmpty(strDataFile) && Exists == System.IO.File.Exists(strDataFile))
                {
                    System.IO.File.Copy(strDataFile, strSDFileName, true);
                }
            }

            // Start time for the elapsed seconds that the finally block prints.
            DateTime dtWatch = DateTime.Now;
            try
            {
                //cgiの実行
                WebResult webResult = null;
                string strAdminPass = m_strAdminPassword;
                string strAdminName = m_strAdminUserName;
                int HttpPortNo = m_nHttpPortNo;

                // Uses a local ProtocolHttp built from the stored admin user, password and HTTP
                // port. The shared protocolHttp field is left untouched.
                ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, HttpPortNo, strAdminName, strAdminPass);
                // 引数のbHttps により適切なホストアドレスのセットを行う。
                if (true == bHttps)
                {
                    // Only the HTTPS host address is set here. For plain HTTP the instance keeps
                    // whatever the constructor set.
                    protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // sdcardbackup
				webResult = protocolHttp.HttpGet("/cgi-bin/sdcard?cmd=bkup_settings", ProtocolHttp.ResponseTypes.String, bHttps);
				// A non-success status is only written to the application log. The method still
				// returns the OK code below.
				if (!protocolHttp.IsSuccess(webResult.StatusCode))
				{
					SharedInstance.AppLog.Write(string.Format("sdcard?cmd=bkup_settings {0}", webResult.StatusCode));
				}

                // Reached only when the request completed without throwing, whatever its HTTP
                // status.
                nRet = MakeDllRetCode(DLL_OK, DLL_OK);
            }
            catch (AdminConsoleException ace)
            {
                WriteAppLog(ace);
                // The exception's own error code is returned unchanged.
                nRet = ace.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                // Any other exception is reported with this fixed code pair.
                nRet = MakeDllRetCode(5007, 5002);
            }
            finally
            {
				string strResult;
				// Runs on every path, including exceptions. It prints only to debug output, with
				// the result shown as OK or NG according to nRet.
				if (true == IsSuccess(nRet))
				{
					strResult = "OK";
				}
				else
				{
					strResult = "NG";
				}

				TimeSpan timeSpan = DateTime.Now - dtWatch;

				System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】sdcard?cmd=bkup_settings: {0}秒 IPv4Address:{1} 結果:{2}"
                                                                , timeSpan.TotalSeconds
																, ConvertIp.ToString(ipAddr.GetAddressBytes())
																, strResult
															));
            }
            // Returns the OK code, the AdminConsoleException code, or the fixed failure code.
            return nRet;
        }

        /// <summary>SCカメラユーザ認証設定、すでに設定値がSCカメラになっていることが前提の認証設定をする</summary>
        /// <param name="camera">カメラレベルの情報</param>
        /// <param name="ipAddr">対象カメラの IPv4 アドレス</param>
        /// <param name="setData">設定用疑似AST</param>
        /// <param name="CGISendError">送信エラーCGI</param>
        /// <param name="bHttps">準備されたプロトコル（HTTPS）を使用するか否か</param>
        /// <returns>関数実行結果</returns>
        protected int UserAuthenticationProc(CameraBase camera, IPAddress ipAddr, string setData, ref int CGISendError, bool bHttps)
		{
            // The stages run in order: delete listed users, re-register the admin and swap the
            // login if asked, delete the previous login user, then register all users. For each
            // stage the camera builds CgiSendTable and ExecCGIs sends it. Failures whose detail is
            // 5009 or 5041 are stored in CGISendError and processing goes on. Any other failure
            // returns at once.
            int nRet;
            List<int> sendErrorList = null;
            AcSettingCtrl.AcSettingCtrl acSettingCtrlTemp = new AcSettingCtrl.AcSettingCtrl();
            Dictionary<string, int> delUserListTemp = camera.GetSecurityDelUserList();    // 削除するユーザ名リスト

            // 「旧行政廉潔対応版のユーザ削除」CGI送受信テキスト作成
            nRet = camera.CreateCgiTextDelUserName(delUserListTemp);
            // Results 0 and 6 from the Create* calls both let processing continue. Any other value
            // marks SecurityAdminUserName Inoperative and returns the fixed code pair.
            if ((0 != nRet) && (6 != nRet))
            {
                camera.SetItemValue(CameraBase.DeviceProperty.SecurityAdminUserName, CameraBase.eState.Inoperative);
                return MakeDllRetCode(5006, 5026);
            }

            // 「SCカメラ旧行政廉潔対応版のユーザ削除」CGI送信
            nRet = acSettingCtrlTemp.ExecCGIs(camera.HttpMethodsType, protocolHttp, camera.CgiSendTable, bHttps);
            acSettingCtrlTemp.GetSendErrorCGI(ref sendErrorList);
            // Each batch assigns the camera's CgiSendError again, so after the method it reflects
            // the last batch that ran.
            camera.CgiSendError = sendErrorList;
            if (false == IsSuccess(nRet))
            {
                // For example, a failure with detail 5009 only sets CGISendError and the next
                // stage runs, while detail 1234 returns MakeDllRetCode(5006, 1234).
                if (GetDllErrDetail(nRet) != 5009 &&
                    GetDllErrDetail(nRet) != 5041)
                {
                    return MakeDllRetCode(5006, GetDllErrDetail(nRet));
                }
                else
                {
                    // CGI送受信コードの上位コードのみセットする
                    CGISendError = nRet;
                }
            }

            // "admin"ユーザ削除フラグのみ確認
            int isUserDelAdmin = 0;
            // The call reports through isUserDelAdmin whether the admin registration stage runs.
            // Only zero sends that batch and then switches the login.
            nRet = camera.CreateCgiTextRegistAdminUser(ref isUserDelAdmin);
            if ((0 != nRet) && (6 != nRet))
            {
                camera.SetItemValue(CameraBase.DeviceProperty.SecurityAdminUserName, CameraBase.eState.Inoperative);
                return MakeDllRetCode(5006, 5026);
            }
            if (0 == isUserDelAdmin)
            {
                nRet = acSettingCtrlTemp.ExecCGIs(camera.HttpMethodsType, protocolHttp, camera.CgiSendTable, bHttps);
                acSettingCtrlTemp.GetSendErrorCGI(ref sendErrorList);
                camera.CgiSendError = sendErrorList;
                if (false == IsSuccess(nRet))
                {
                    if (GetDllErrDetail(nRet) != 5009 &&
                        GetDllErrDetail(nRet) != 5041)
                    {
                        return MakeDllRetCode(5006, GetDllErrDetail(nRet));
                    }
                    else
                    {
                        // CGI送受信コードの上位コードのみセットする
                        CGISendError = nRet;
                    }
                }

                if (0 == isUserDelAdmin)
                {
                    // 【ログイン UPDATE】ユーザー名
                    string strBeforeUserName = m_strAdminUserName;
                    string strAdminUserName;

                    // 【ログイン UPDATE】ユーザー名
                    object val_username = null;
                    camera.GetItemValue(CameraBase.DeviceProperty.SecurityNewUserName, ref val_username);
                    strAdminUserName = (string)val_username;
                    // The stored credentials change before the old user is deleted, so this and
                    // later calls log in with the new account. A value that is not a string throws
                    // InvalidCastException here.
                    m_strAdminUserName = strAdminUserName;

                    // 【ログイン UPDATE】パスワード
                    object val_passwd = null;
                    camera.GetItemValue(CameraBase.DeviceProperty.SecurityNewPassword, ref val_passwd);
                    string strAdminPasswd = (string)val_passwd;
                    m_strAdminPassword = strAdminPasswd;

                     // 【ログイン UPDATE】ログインできる細認証をコマンド送信側にセットしておく。------------
                    string strAdminName = m_strAdminUserName;
                    int nHttpPortNo = m_nHttpPortNo;
                    // Replaces the shared protocolHttp field, so the remaining batches and any
                    // later use of the field on this object authenticate as the new user. HTTP
                    // sets HostAddress and HTTPS sets HostAddressHttps.
                    protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strAdminName, strAdminPasswd);
                    if (false == bHttps)
                    {
                        protocolHttp.HostAddress = ConvertIp.ToString(ipAddr.GetAddressBytes());
                    }
                    else
                    {
                        protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                    }

                    // 【ログイン 枠確保】変数を初期化してログインに使う枠が削除できるようにしておく。
                    delUserListTemp = new Dictionary<string, int>();
                    // The one entry names the previous login user for deletion. A null previous
                    // name makes Add throw ArgumentNullException.
                    delUserListTemp.Add(strBeforeUserName, 1);

                    // 「ログイン 枠確保」CGI送受信テキスト作成
                    nRet = camera.CreateCgiTextDelUserName(delUserListTemp);
                    if ((0 != nRet) && (6 != nRet))
                    {
                        camera.SetItemValue(CameraBase.DeviceProperty.SecurityAdminUserName, CameraBase.eState.Inoperative);
                        return MakeDllRetCode(5006, 5026);
                    }

                    // 「ログイン 枠確保」CGI送信
                    nRet = acSettingCtrlTemp.ExecCGIs(camera.HttpMethodsType, protocolHttp, camera.CgiSendTable, bHttps);
                    acSettingCtrlTemp.GetSendErrorCGI(ref sendErrorList);
                    camera.CgiSendError = sendErrorList;
                    if (false == IsSuccess(nRet))
                    {
                        if (GetDllErrDetail(nRet) != 5009 &&
                            GetDllErrDetail(nRet) != 5041)
                        {
                            return MakeDllRetCode(5006, GetDllErrDetail(nRet));
                        }
                        else
                        {
                            // CGI送受信コードの上位コードのみセットする
                            CGISendError = nRet;
                        }
                    }
                }
            }

            // すべてのユーザ設定
            nRet = camera.CreateCgiTextRegistAllUser();
            if ((0 != nRet) && (6 != nRet))
            {
                camera.SetItemValue(CameraBase.DeviceProperty.SecurityAdminUserName, CameraBase.eState.Inoperative);
                return MakeDllRetCode(5006, 5026);
            }

            // Cgi送信
            nRet = acSettingCtrlTemp.ExecCGIs(camera.HttpMethodsType, protocolHttp, camera.CgiSendTable, bHttps);
            acSettingCtrlTemp.GetSendErrorCGI(ref sendErrorList);
            camera.CgiSendError = sendErrorList;
            if (false == IsSuccess(nRet))
            {
                if (GetDllErrDetail(nRet) != 5009 &&
                    GetDllErrDetail(nRet) != 5041)
                {
                    return MakeDllRetCode(5006, GetDllErrDetail(nRet));
                }
                else
                {
                    // CGI送受信コードの上位コードのみセットする
                    CGISendError = nRet;
                }
            }
            // Reached only when no stage aborted. Tolerated send failures are reported only
            // through CGISendError.
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }

		/// <summary>
        /// CGI文字列の加工を行うメソッド。
        /// </summary>
        /// <param name="kind">CGIの種別</param>
        /// <param name="val">CGIにわたす値</param>
        /// <returns>CGIのテキスト情報</returns>
        protected virtual CGIText CreateCGIText(eCGIKinds kind, object val)
        {
            // Unknown kinds return null, so callers must check the result before using it.
            if (false == m_CgiNameTable.ContainsKey((int)kind))
            {
                return null;
            }

            int nPos;
            string strCGIName;
            CGIText cgi = new CGIText();

            strCGIName = m_CgiNameTable[(int)kind];
            // The template is split at its first '?'. For example, "/cgi-bin/x?v={0}" with val 5
            // gives CGIName "/cgi-bin/x" and CGIParm "v=5".
            nPos = strCGIName.IndexOf("?");
            if (nPos < 0)
            {
                // With no '?', val is formatted into the whole template as the name, and CGIParm
                // keeps its default.
                cgi.CGIName = string.Format(null, strCGIName, val);
                return cgi;
            }

            string strCut = strCGIName.Substring(0, nPos);
            cgi.CGIName = strCut;

            nPos = nPos + 1;
            // Only the part after '?' receives val. A placeholder in the name part is copied
            // unformatted.
            cgi.CGIParm = string.Format(null, strCGIName.Substring(nPos, strCGIName.Length - nPos), val);
            return cgi;
        }

        /// <summary>SetData.datと元々のカメラの設定値をマージするかどうかのフラグをチェックし、アップロードすべきCGIを追加する).IPの差分取得用</summary>
        /// <param name="strSetData">設定値(疑似AST)</param>
        /// <param name="iCGIhttpMethodList">CGI送受信の HTTP メソッド</param>
        /// <param name="strCGINameList">CGIで必要となるアップロードファイル名一覧</param>
        /// <param name="strCGIParmList">CGIのパラメタ</param>
        /// <param name="brebootList">再起動有無</param>
        /// <param name="mergeFlg">setdata3.datと設定値のマージの判定を行うフラグのビット対応を持つ変数</param>
        /// <returns>追加したCGIの数</returns>
        protected virtual int Setdata3ParamMergeFlgToUpload(string strSetData,
                                                            List<int> iCGIhttpMethodList,
                                                            List<string> strCGINameList,
                                                            List<string> strCGIParmList,
                                                            List<bool> brebootList,
                                                            long mergeFlg)
        {
            // Cnt counts the CGIs added. The four lists grow in parallel, one entry per CGI, so
            // index i of each list describes the same request.
            int Cnt = 0;
            int nPos;
            int nWk;
            List<string> strWkCgiParmList;
            int adrCnt;
            int adrMaxCnt;
            int adrWkCnt;
            int adrWkMaxCnt;

            // 初期化
            strWkCgiParmList = new List<string>();

            // カメラタイトルの保持処理
            if (false == UploadCam[0])
            {
                string strKey = "CAMTITLE";
                // The first occurrence of the key anywhere in the text is used, with no check of
                // the character that follows it.
                nPos = strSetData.IndexOf(strKey, 0);
                if (nPos >= 0)
                {
                    nWk = nPos + strKey.Length + 2;
                    // The value begins two characters after the key (key plus a two-character
                    // separator) and stops two characters before the next newline, so a line
                    // "CAMTITLE,\"abc\"\n" yields abc. On the last line, with no newline after it,
                    // the value stops at its closing quote.
                    int nEnd = strSetData.IndexOf("\n", nWk);
                    string strTitle = strSetData.Substring(nWk, (nEnd >= 0 ? nEnd - 2 : strSetData.IndexOf("\"", nWk)) - nWk);
                    // The title is the first CGI this method can add, so setting Cnt to 1 equals
                    // incrementing it from 0.
                    Cnt = 1;
                    // Each CGI added here gets method code 1 and is marked as not needing a
                    // reboot.
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add("/cgi-bin/set_basic");
                    strCGIParmList.Add(string.Format("cam_title={0}", strTitle));
                    brebootList.Add(false);
                }
            }

            // SCのH.264マルチキャストの保持処理追加
            if (false == UploadCam[1])
            {
                // ストリーム１
                adrMaxCnt = SET_H264_MULTI_ADDR_ST1_TBL.Length;
                // Stream 1 keys must be followed directly by a comma, so a key that is a prefix of
                // a longer key is skipped. For example, key "K1" passes over "K10," and matches
                // "K1,".
                for (adrCnt = 0; adrCnt < adrMaxCnt; adrCnt++)
                {
                    string strKey = SET_H264_MULTI_ADDR_ST1_TBL[adrCnt];
                    bool bFound = false;
                    nPos = 0;
                    while (nPos <= strSetData.Length)
                    {
                        nPos = strSetData.IndexOf(strKey, nPos);
                        if (nPos < 0)
                        {
                            break;
                        }
                        if (strSetData.Substring(nPos + strKey.Length, 1) == ",")
                        {
                            bFound = true;
                            break;
                        }
                        nPos++;
                    }

                    if (bFound)
                    {
                        nWk = nPos + strKey.Length + 2;
                        int nEnd = strSetData.IndexOf("\n", nWk);
                        string strAddr = strSetData.Substring(nWk, (nEnd >= 0 ? nEnd - 2 : strSetData.IndexOf("\"", nWk)) - nWk);
                        // The parameter name comes from CGI_MULTI_ADDR_TBL at the same index, so
                        // that table must follow the order of the key table and be at least as
                        // long.
                        strWkCgiParmList.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[adrCnt], strAddr));
                    }
                }

                // All stream 1 values found are combined into one set_h264 request. The work list
                // is then cleared so stream 2 can reuse it.
                if (strWkCgiParmList.Count > 0)
                {
                    Cnt++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add("/cgi-bin/set_h264");
                    strCGIParmList.Add(CombineCGIParms(strWkCgiParmList));
                    strWkCgiParmList.Clear();
                    brebootList.Add(false);
                }

                // ストリーム２
                adrWkMaxCnt = SET_H264_MULTI_ADDR_ST2_TBL.Length;
                for (adrWkCnt = 0; adrWkCnt < adrWkMaxCnt; adrWkCnt++)
                {
                    string strKey = SET_H264_MULTI_ADDR_ST2_TBL[adrWkCnt];
                    // Unlike stream 1, stream 2 takes the first occurrence of each key without
                    // checking for a following comma.
                    nPos = strSetData.IndexOf(strKey, 0);
                    if (nPos >= 0)
                    {
                        nWk = nPos + strKey.Length + 2;
                        int nEnd = strSetData.IndexOf("\n", nWk);
                        string strAddr = strSetData.Substring(nWk, (nEnd >= 0 ? nEnd - 2 : strSetData.IndexOf("\"", nWk)) - nWk);
                        // Stream 2 uses the same parameter name table as stream 1 but posts to
                        // set_h264_2.
                        strWkCgiParmList.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[adrWkCnt], strAddr));
                    }
                }

                if (strWkCgiParmList.Count > 0)
                {
                    Cnt++;
                    iCGIhttpMethodList.Add(1);
                    strCGINameList.Add("/cgi-bin/set_h264_2");
                    strCGIParmList.Add(CombineCGIParms(strWkCgiParmList));
                    strWkCgiParmList.Clear();
                    brebootList.Add(false);
                }
            }

            // Returns between 0 and 3, one for each of the title, stream 1 and stream 2 requests
            // added.
            return Cnt;

        }

        /// <summary>[OBSOLOTE]カメラ情報変更のメソッドの CGI パラメータ作成(文字列配列)</summary>
        /// <param name="kind">カメラ情報の項目届</param>
        /// <param name="ipAddr">カメラ情報の IP アドレス</param>
        /// <param name="strCGIParm">カメラ情報の設定値</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別の CGI パラメータを作成する。</remarks>
        protected int CreateCGIParm(eCamParamKinds kind, IPAddress ipAddr, ref string strCGIParm)
        {
            int nIndex;
            int nMax;
            string strParmName = null;

            // A null address returns 9 before any lookup.
            if (null == ipAddr)
            {
                return 9;
            }

            strParmName = string.Empty;

            // 指定された項目種別のCGIパラメータの名称を求める
            int nRet = GetCGIParamName(kind, 0, ref strParmName);
            if (0 != nRet)
            {
                return nRet;
            }

            // 指定された値をパラメータ名称に当てはめる
            string strTmp = ConvertIp.ToString(ipAddr.GetAddressBytes());
            if (0 <= strParmName.IndexOf("{0:d}"))
            {
                char cwork = '.';

                string[] sarray = strTmp.Split(cwork);
                nMax = sarray.Length;
                // When the text has no dot, strCGIParm is left unchanged and 0 is still returned.
                if (1 < nMax)
                {
                    strCGIParm = string.Format(null, strParmName, 1, sarray[0]);
                }

                for (nIndex = 1; 1 < nMax && nIndex < nMax; nIndex++)
                {
                    int nIndexAdd;
                    nIndexAdd = nIndex + 1;
                    strCGIParm = strCGIParm + "&" + string.Format(null, strParmName, nIndexAdd, sarray[nIndex]);
                }
            }
            else
            {
                // Otherwise the whole dotted address fills placeholder {0}.
                strCGIParm = string.Format(null, strParmName, strTmp);
            }

            return 0;

        }
		
        /// <summary>[OBSOLOTE]カメラ情報変更のメソッドの CGI パラメータ作成(文字列)</summary>
        /// <param name="kind">カメラ情報の項目届</param>
        /// <param name="strPropCamVal">カメラ情報の設定値(文字列)</param>
        /// <param name="strCGIParm">カメラ情報の CGI パラメータ作成(文字列配列)</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別の CGI パラメータを作成する。</remarks>
        protected int CreateCGIParm(eCamParamKinds kind, string strPropCamVal, ref string strCGIParm)
        {
            int nRet;
            string strDevVal = null;
            string strParmName = null;

            strParmName = string.Empty;

            // 指定された項目種別のCGIパラメータの名称を求める
            nRet = GetCGIParamName(kind, 0, ref strParmName);
            if (0 != nRet)
            {
                return nRet;
            }

            // 指定された値をパラメータ名称に当てはめる
            strDevVal = ConvertDevicePropertyToDeviceValue((int)kind, strPropCamVal);
            strCGIParm = string.Format(null, strParmName, strDevVal);

            return 0;
        }

        /// <summary>[OBSOLOTE]カメラ情報変更のメソッドの CGI パラメータ作成(数値)(数値)</summary>
        /// <param name="kind">カメラ情報の項目届</param>
        /// <param name="nPropCamVal">カメラ情報の設定値</param>
        /// <param name="strCGIParm">カメラ情報の CGI パラメータ</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別の CGI パラメータを作成する。</remarks>
        protected int CreateCGIParm(eCamParamKinds kind, int nPropCamVal, ref string strCGIParm)
        {
            // Forwards to the four-argument overload with the numeric value kind.
            return CreateCGIParm(kind, DeviceCtrl.eValueKinds.eValNumeric, nPropCamVal, ref  strCGIParm);
        }

        /// <summary>[OBSOLOTE]カメラ情報変更のメソッドの CGI パラメータ作成(インデックス付き)</summary>
        /// <param name="kind">カメラ情報の項目届</param>
        /// <param name="vKind">値の種別</param>
        /// <param name="index">値のインデックス</param>
        /// <param name="nPropCamVal">カメラ情報の設定値</param>
        /// <param name="strCGIParm">カメラ情報の CGI パラメータ</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別の CGI パラメータを作成する。</remarks>
        protected int CreateCGIParm(eCamParamKinds kind, eValueKinds vKind, int index, int nPropCamVal, ref string strCGIParm)
        {
            string strDevVal;
            int nRet;
            string strParmName = null;

            strParmName = string.Empty;

            // 指定された項目種別のCGIパラメータの名称を求める
            nRet = GetCGIParamName(kind, nPropCamVal, ref strParmName);
            if (0 != nRet)
            {
                return nRet;
            }

            // 指定された値をパラメータ名称に当てはめる
            if (eValueKinds.eValIPv4 == vKind)
            {
                strDevVal = ConvertIp.ToString(nPropCamVal);
            }
            else
            {
                strDevVal = ConvertDevicePropertyToDeviceValue((int)kind, nPropCamVal);
            }
            strCGIParm = string.Format(null, strParmName, index, strDevVal);

            return 0;
        }

        /// <summary>[OBSOLOTE]カメラ情報変更のメソッドの CGI パラメータ作成(種別付き)</summary>
        /// <param name="kind">カメラ情報の項目届</param>
        /// <param name="vKind">値の種別</param>
        /// <param name="nPropCamVal">カメラ情報の設定値</param>
        /// <param name="strCGIParm">カメラ情報の CGI パラメータ</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別の CGI パラメータを作成する。</remarks>
        protected int CreateCGIParm(eCamParamKinds kind, eValueKinds vKind, int nPropCamVal, ref string strCGIParm)
        {
            string strDevVal;
            int nRet;
            string strParmName = null;

            strParmName = string.Empty;

            // 指定された項目種別のCGIパラメータの名称を求める
            nRet = GetCGIParamName(kind, nPropCamVal, ref strParmName);
            if (0 != nRet)
            {
                return nRet;
            }

            // 指定された値をパラメータ名称に当てはめる
            if (eValueKinds.eValIPv4 == vKind)
            {
                strDevVal = ConvertIp.ToString(nPropCamVal);
            }
            else
            {
                strDevVal = ConvertDevicePropertyToDeviceValue((int)kind, nPropCamVal);
            }
            strCGIParm = string.Format(null, strParmName, strDevVal);

            return 0;
        }

        /// <summary>項目種別に対応する CGI パラメータの名称を求める。</summary>
        /// <param name="kind">項目種別</param>
        /// <param name="strParmName">CGI パラメータの名称</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別に対応する CGI パラメータの名称を求める。</remarks>
        protected int GetCGIParamName(eCamParamKinds kind, ref string strParmName)
        {
            // Uses value 0 as the lookup key for tables keyed by value.
            return GetCGIParamName(kind, 0, ref strParmName);
        }

        /// <summary>項目種別に対応する CGI パラメータの名称を求める。</summary>
        /// <param name="kind">項目種別</param>
        /// <param name="nPropCameraVal">カメラ情報の設定値</param>
        /// <param name="strParmName">CGI パラメータの名称</param>
        /// <returns>関数終了コード</returns>
        /// <remarks>指定された項目種別に対応する CGI パラメータの名称を求める。</remarks>
        protected int GetCGIParamName(eCamParamKinds kind, int nPropCameraVal, ref string strParmName)
        {
            // An entry is either a template string or a Hashtable of templates keyed by value. A
            // missing kind or value returns 2 and leaves strParmName unchanged.
            if (false == m_UploadCgiParmNameTable.ContainsKey(kind))
            {
                return 2;
            }

            // The type must be exactly Hashtable, and its keys must be boxed int values, because
            // ContainsKey compares an int key and only matches int keys.
            if (typeof(Hashtable) == m_UploadCgiParmNameTable[kind].GetType())
            {
                Hashtable deviceTable = (Hashtable)m_UploadCgiParmNameTable[kind];
                if (false == deviceTable.ContainsKey(nPropCameraVal))
                {
                    return 2;
                }
                strParmName = (string)deviceTable[nPropCameraVal];
            }
            else
            {
                strParmName = (string)m_UploadCgiParmNameTable[kind];
            }
            return 0;
        }

        /// <summary>
        /// マージ元のCGI文字列のリストをマージ先のリストに追加する。
        /// </summary>
        /// <param name="strDestLst">マージ先のリスト</param>
        /// <param name="strLst">マージ元のリスト</param>
        protected void MergeStringList(List<CGIText> strDestLst, List<CGIText> strLst)
        {
            // A null list on either side makes this a no-op. Items are appended in order as
            // references to the same CGIText objects, not copies.
            if (null == strDestLst || null == strLst)
            {
                return;
            }

            int Count = strLst.Count;
            for (int cnt = 0; cnt < Count; cnt++)
            {
                strDestLst.Add(strLst[cnt]);
            }

            return;
        }

        /// <summary>ログ取得情報の生成(使用ポート番号、取得ディレクトリ)HTTP追加</summary>
        protected override void CreateLogInformation()
        {
            // The base class's log entries come first, and these are appended after them in the
            // order shown, which is the order the list holds them.
            base.CreateLogInformation();

            // SCの取得対象のログの情報
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed, "/cgi-bin/get_syslog?list=top", ProtocolHttp.ResponseTypes.ByteArray, "setup_syslog_page1.html", eErrClasses.ErrClsDownloadLogGetSyslog));
            // Range1 entries put a page number into {0} in both the CGI path and the saved file
            // name. CheckCGIResultSystemLog is passed in to check each page's result.
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Range1, "/cgi-bin/get_syslog?list=next&page={0}", ProtocolHttp.ResponseTypes.ByteArray, "setup_syslog_page{0}.html", 1, 40, new LogInfoHttp.DelegateCheckCgiResult(CheckCGIResultSystemLog), eErrClasses.ErrClsDownloadLogGetSyslog));

            // SCの取得対象のログの情報
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed, "/cgi-bin/get_syslog?list=top", ProtocolHttp.ResponseTypes.ByteArray, "setup_syslog_page1.html", eErrClasses.ErrClsDownloadLogGetSyslog));
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed, "/cgi-bin/get_syslog?page=1", ProtocolHttp.ResponseTypes.ByteArray, "setup_syslog_page.html", eErrClasses.ErrClsDownloadLogGetSyslog));
            m_LogInfoList.Add(new LogInfoHttp(LogInfoHttp.CGITypes.Fixed, "/live/titlebar_main.html", ProtocolHttp.ResponseTypes.ByteArray, "titlebar_main.html", eErrClasses.ErrClsDownloadLogGetSyslog));

            // FTPで取得するログの情報
            m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "B:", "log", "B_Drive"));
            m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "A:", "log", "A_Drive"));
            m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "C:", ".", "C_Drive"));
            m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:", ".", ".fatal.log", "C_Drive"));
        }
	}
}
