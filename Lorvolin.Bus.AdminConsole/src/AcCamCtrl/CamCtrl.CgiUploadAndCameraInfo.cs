/*
 * Uploads settings to a networked device through HTTP CGI calls, choosing the work by the camera
 * object's ExecuteInfo value, and provides helpers that read the device's display language, notice
 * address and image-adjust gain and DNR values. The upload method creates a ProtocolHttp and
 * stores it in the protoHttp field, which every helper below reads, so the helpers can only run
 * after that assignment. For the normal and user-add cases it reads the device's set data before
 * and after sending and hands both texts to DiffControl, adding language and image-adjust changes
 * captured around the send. The host-IP case only reads values and returns without sending, and
 * the limiting, rear-focus and recorder-write cases skip the set-data reads. Failures become codes
 * built by MakeDllRetCode, and some send errors are held back until the post-send read has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.XPath;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// 接続機器操作モジュールクラス
    /// </summary>
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>
        /// UPLOAD(CGI方式)
        /// </summary>
        /// <remarks>
        /// 機器にデータをＵｐＬｏａｄする。
        /// </remarks>
        /// <param name="ipAddr">[In]接続するIPアドレス</param>
        /// <param name="httpPortNo">ポート番号(HTTP接続用)</param>
        /// <param name="ftpPortNo">ポート番号(FTP接続用)</param>
        /// <param name="camera">[In]送信対象機器</param>
        /// <param name="getInfo">[In/Out]機器情報</param>
        /// <param name="bHttps">HTTPS接続有無</param>
        /// <returns>実行結果</returns>
        public override int UploadPropertySendCameraCGI(
            System.Net.IPAddress ipAddr,
            int httpPortNo,
            int ftpPortNo,
            Lorvolin.Bus.AdminConsole.AcSettingCtrl.CameraBase camera,
            ref StGetInfo getInfo,
            [MarshalAs(UnmanagedType.U1)] bool bHttps
            )
        {
            // Holds the DLL-style result of the text builders, the CGI send and the snapshot
            // re-read; the later branches each test it with IsSuccess or GetDllErrDetail.
            int           iRt                           = 0;
            int           nHttpRet                      = 0;

            WebResult     webRes                        = null;       // CGI使用レスポンス
            byte[]        responceData                  = null;
            string        strLang                       = string.Empty;       // 言語設定
            // Filled just before the send so that, in the normal case, the language read after the
            // send can be compared against it.
            string        strPrevLanguage               = string.Empty;       // 送信前の言語設定
            // Set-data text read before the send; it stays empty on the limiting, rear-focus and
            // recorder-write paths, which never read it.
            string        strSetData1                   = string.Empty;       // Setdata.cgi 取得データ
            // Receives the camera's user-level value, which is unboxed to int and used as the key
            // for the before/after set-data and IP records.
            object        itemData                      = null;
            string        strRegistAlm                  = string.Empty;
            // Reused: it first holds the generated data file name and is later overwritten with
            // the set-data text read after the send.
            string        strSetData2                   = string.Empty;       // 任意設定項目 反映後のSetdata.cgi 取得データ
            List<int>     errorIndexes                  = null;
            ProtocolHttp  protoHttp                     = null;
            Lorvolin.Bus.AdminConsole.AcSettingCtrl.AcSettingCtrl acSettingCtrl = null;
            // Multi-channel image-adjust values (one row per channel, gain and DNR columns) read
            // by the host-IP path.
            string[,]     strDestImageAdjustInfo        = null;
            // Single-channel gain and DNR read after the send in the normal case, or by the
            // host-IP path.
            string[]      strImageAdjustInfo            = null;
            // Multi-channel values captured before the send; only filled, not compared later.
            string[,]     strPrevDestImageAdjustInfo    = null;
            // Single-channel values captured before the send; in the normal case each element is
            // compared with the value read afterwards.
            string[]      strPrevImageAdjustInfo        = null;

            try
            {
                // These ArgumentNullExceptions are not AdminConsoleExceptions, so the general
                // catch at the end turns them into MakeDllRetCode(5006, 5002) rather than letting
                // them escape.
                if (null == ipAddr)
                {
                    throw new ArgumentNullException("ipAddr");
                }
                else if (null == camera)
                {
                    throw new ArgumentNullException("camera");
                }

                // 管理者設定保存
                String tmpAdminUserName;
                String tmpAdminPassword;
                object setUser = null, setPassword = null;
                // The admin credentials are copied into the instance fields so the ProtocolHttp
                // below and the later snapshot re-reads use the same user and password.
                camera.GetItemValue(CameraBase.DeviceProperty.DEVICE_INFO_ADMIN_USER, ref setUser);
                tmpAdminUserName = (String)setUser;
                m_strAdminUserName = tmpAdminUserName;
                camera.GetItemValue(CameraBase.DeviceProperty.DEVICE_INFO_ADMIN_PASSWORD, ref setPassword);
                tmpAdminPassword = (String)setPassword;
                m_strAdminPassword = tmpAdminPassword;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                // -----------------------------------------------
                // 現バージョンを取得
                // -----------------------------------------------
                string NowVersion = getInfo.ver;

                // ----------------------------------------------
                // HTTP認証ユーザ情報セット
                // ----------------------------------------------
                protoHttp = new ProtocolHttp(ipAddr,
                                             httpPortNo,
                                             m_strAdminUserName,
                                             m_strAdminPassword);
                // The helper methods in this class use the protoHttp field, not the local, so this
                // assignment must come before any of them is called.
                this.protoHttp = protoHttp;

                // Only one host property is set, chosen by bHttps, and the same flag is passed to
                // every later HttpGet and ExecCGIs call.
                if (bHttps == false)
                {
                    protoHttp.HostAddress = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }
                else
                {
                    protoHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // Send and receive timeouts come from the upload-CGI timeout settings rather than
                // the defaults of ProtocolHttp.
                protoHttp.TimeoutSend = this.GetTimeoutUploadCgi(eCommTyps.Send);
                protoHttp.TimeoutRecv = this.GetTimeoutUploadCgi(eCommTyps.Recv);

                // Retry count and interval apply to every HTTP request made through this protocol
                // object in the rest of the upload.
                protoHttp.RetryCnt = 10;
                protoHttp.RetryInterval = 1000;

                // 送信エラー保持クラス初期化
                errorIndexes = null;
                // 機器操作クラス初期化
                acSettingCtrl = new Lorvolin.Bus.AdminConsole.AcSettingCtrl.AcSettingCtrl();
                int iBusSeries = -1;  // BUS Series事前定義
                int iModelIndex = -1; // 各機体番機判定用
                // 各機体型番と共通型番の変換
                if (!DeviceInfoBasic.ChangeModelNo(getInfo.name, ref iBusSeries, ref iModelIndex))
                {
                    // 機種取得エラー発生
                    throw new AdminConsoleException(MakeDllRetCode(5043, 5009));
                }

                // Holds a send or authentication error that must not stop the method at once; if
                // it is non-zero at the end, the method throws with its detail after the post-send
                // read and diff.
                int iRetSendCGIs2Status = 0;
                // Set by FindExecuteItem; it selects the rear-focus case that waits and re-reads
                // by snapshot after the send.
                int iExecuteItem = -1;
                // Every ExecuteInfo value other than user-add, host-IP and normal takes this
                // branch, which builds the send list without reading set data; an unlisted value
                // aborts with detail 5009.
                if (camera.ExecuteInfo != (int)CameraBase.ExecInfo.EXEC_USER_ADD &&
                    camera.ExecuteInfo != (int)CameraBase.ExecInfo.EXEC_HOST_IP &&
                    camera.ExecuteInfo != (int)CameraBase.ExecInfo.EXEC_NORMAL)
                {
                    int intRet = 0;
                    if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_LIMITING || camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_REAR_FOCUS)
                    {
                        // If FindExecuteItem returns false, no texts are built and iRt stays 0, so
                        // the flow still reaches the send with whatever table the camera already
                        // holds.
                        if (true == camera.FindExecuteItem(ref iExecuteItem))
                        {
                            // An item index of -1 marks the camera as SEND_STOP before throwing,
                            // so the stored send result reflects the abort.
                            if (iExecuteItem == -1)
                            {
                                camera.SetItemValue(CameraBase.DeviceProperty.CGI_SEND_RESULT, CameraBase.eState.SEND_STOP);
                                throw new AdminConsoleException(MakeDllRetCode(5006, 5009));
                            }

                            iRt = camera.CreateCgiTexts2(ref intRet);
                        }
                    }
                    else if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.INFO_EX_RECORDER_ENABLE_WRITE)
                    {
                        iRt = camera.CGISendListChange();
                    }
                    else
                    {
                        throw new AdminConsoleException(MakeDllRetCode(5043, 5009));
                    }

                    // Both 0 and 6 count as usable results from the builders; for example,
                    // CreateCgiTexts2 returning 6 continues to the send, while 3 marks SEND_STOP
                    // and aborts with detail 5026.
                    if (0 != iRt && 6 != iRt)
                    {
                        camera.SetItemValue(CameraBase.DeviceProperty.CGI_SEND_RESULT, CameraBase.eState.SEND_STOP);
                        throw new AdminConsoleException(MakeDllRetCode(5006, 5026));
                    }
                }
                else
                {
                    int intRet = 0;
                    responceData = null;
                    // Reads the device's set data before anything is sent; a failure returns the
                    // code as it is, without wrapping it in 5006.
                    nHttpRet = GetSetdata(ipAddr, ref responceData, bHttps);
                    if (!IsSuccess(nHttpRet))
                    {
                        return nHttpRet;
                    }
                    camera.GetItemValue(CameraBase.DeviceProperty.DEVICE_INFO_USER_LEVEL, ref itemData);
                    strSetData1 = Encoding.UTF8.GetString(responceData);
                    // Before-send set data and address are recorded under the user-level key so
                    // they can be paired with the after-send records stored later under the same
                    // key.
                    m_ItemSettingBefore.Add((int)itemData, strSetData1);  //Mod note-076
                    m_IPAddrSettingBefore.Add((int)itemData, ipAddr.ToString());  //Mod note-076

                    // 送信データファイル名作成
                    strSetData2 = string.Format(null,"{0:s}_{1:s}_v{2:s}",
                                                getInfo.name,
                                                ConvertIp.ToString(ipAddr.GetAddressBytes()),
                                                getInfo.ver
                                                );
                    m_SetDataFileName.Add((int)itemData, strSetData2);  //Mod note-076

                    if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_USER_ADD)
                    {
                        // The user-add path builds its send texts from the version taken from
                        // getInfo before any change.
                        nHttpRet = camera.CreateCgiTexts3(
                                                        NowVersion,
                                                        ref intRet
                                                        );
                    }
                    else if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_HOST_IP)
                    {
                        webRes = null;
                        // The host-IP path only reads the current language, notice address and
                        // image-adjust values into the camera's diff fields and then returns; it
                        // sends no CGI list.
                        string cgiStr = "/cgi-bin/set_basic";
                        webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

                        // 処理結果判定
                        if (!protoHttp.IsSuccess(webRes.StatusCode))
                        {
                            // HTTPレスポンスエラー
                            throw new AdminConsoleException(MakeDllRetCode(5041,
                                webRes.StatusCode));
                        }
                        else
                        {
                            // HTTPは成功（200を返却した）とき

                            // 言語文字列保存を実施(モデル依存あり)
                            string strLangaugeKeyword = string.Empty;
                            string strLanguage = string.Empty;
                            strLangaugeKeyword = SETBASIC_LANGUAGE;
                            // Each language keyword is tried in turn until one yields a non-empty
                            // value; if all four fail, an empty string is stored.
                            strLanguage = GetKeywordString(strLangaugeKeyword, webRes.ResponseString);

                            //言語２やSに対応
                            if (true == string.IsNullOrEmpty(strLanguage))
                            {
                                strLangaugeKeyword = SETBASIC_LANGUAGE_2;
                                strLanguage = GetKeywordString(strLangaugeKeyword, webRes.ResponseString);
                            }
                            if (true == string.IsNullOrEmpty(strLanguage))
                            {
                                strLangaugeKeyword = SETBASIC_LANGUAGE_S2;
                                strLanguage = GetKeywordString(strLangaugeKeyword, webRes.ResponseString);
                            }
                            if (true == string.IsNullOrEmpty(strLanguage))
                            {
                                strLangaugeKeyword = SETBASIC_LANGUAGE_S2_2;
                                strLanguage = GetKeywordString(strLangaugeKeyword, webRes.ResponseString);
                            }
                            // Stores the found language in the set-data parameter at index 19 of
                            // the camera object.
                            camera.SetSetDataParam(
                                                    19,
                                                    strLanguage);
                        }

                        camera.SetDataDiffAlarm = string.Empty;
                        webRes = null;
                        // Unlike GetRegistAlarmInfo, a failed HTTP status here aborts the whole
                        // upload with detail 5042 and the status code.
                        cgiStr = "admin/setup_notice.html";
                        webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);


                        // 処理結果判定
                        if (!protoHttp.IsSuccess(webRes.StatusCode))
                        {
                            // HTTPレスポンスエラー
                            throw new AdminConsoleException(MakeDllRetCode(5042,
                                                                           webRes.StatusCode));
                        }
                        else
                        {
                            // 登録アドレスの読込
                            string strAlarmAdd = string.Empty;
                            string strKeywordString;

                            // 登録アドレスを保存を実施(モデル依存あり)
                            // ※情報通知でインクルードされるファイルによって出力位置が変わるため
                            //   keywordで解析する。
                            strKeywordString = REGADDR_ALARM;
                            strAlarmAdd = GetKeywordString(strKeywordString, webRes.ResponseString);

                            if (true == string.IsNullOrEmpty(strAlarmAdd))
                            {
                                strKeywordString = REGADDR_ALARM_2;
                                strAlarmAdd = GetKeywordString(strKeywordString, webRes.ResponseString);
                            }

                            camera.SetDataDiffAlarm = strAlarmAdd;
                        }

                        // 画質調整を追加(モデル依存あり)
                        // AT-NE3040/AT-NE3040U系
                        if (DeviceInfoBasic.IsModelMultiChannel((SystemAdmin.ModelCamera)iModelIndex) == false)
                        {
                            GetImageAdjustInfo(ref strImageAdjustInfo , bHttps);
                            camera.SetDataDiffImageAdjust = strImageAdjustInfo;
                        }
                        // HE40/41系
                        else
                        {
                            GetImageAdjustInfo(ref strDestImageAdjustInfo , bHttps);
                            camera.SetDataDiffImageAdjustCh = strDestImageAdjustInfo;
                        }

                        // Returns success at once, so the send, error collection and post-send
                        // read below never run for host-IP.
                        iRt = MakeDllRetCode(DLL_OK, DLL_OK);
                        return iRt;
                    }
                    else
                    {
                        // May record a deferred error in iRetSendCGIs2Status instead of failing;
                        // only a non-success return code ends the method here.
                        nHttpRet = UserAuthenticationProc(camera, ipAddr, strSetData1, ref iRetSendCGIs2Status, bHttps);
                        if (!IsSuccess(nHttpRet))
                        {
                            return nHttpRet;
                        }

                        // 送信データ編集
                        nHttpRet = camera.CreateCgiTexts(ref intRet);
                    }

                    // Same acceptance rule as the other builders: 0 or 6 continues, anything else
                    // marks SEND_STOP and aborts with detail 5009.
                    if (0 != nHttpRet && 6 != nHttpRet)
                    {
                        camera.SetItemValue(CameraBase.DeviceProperty.CGI_SEND_RESULT,
                                            CameraBase.eState.SEND_STOP);
                        throw new AdminConsoleException(MakeDllRetCode(5043, 5009));
                    }
                }

                // 送信
                if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.INFO_EX_RECORDER_ENABLE_WRITE)
                {
                    string strResultValue = string.Empty;
                    iRt = acSettingCtrl.ExecCGIs(
                        camera.HttpMethodsType,
                        protoHttp,
                        camera.CGIList,
                        ref strResultValue,
                        bHttps
                        );
                    camera.ResponseData = strResultValue;
                }
                else
                {
                    // The language and image-adjust values are read before the send so the normal
                    // case can compare them with the values read after it.
                    GetLanguageInfo(ref strPrevLanguage, bHttps);

                    // 画質調整値の取得(モデル依存あり)
                    // AT-NE3040/AT-NE3040U系
                    if (DeviceInfoBasic.IsModelMultiChannel((SystemAdmin.ModelCamera)iModelIndex) == false)
                    {
                        GetImageAdjustInfo(ref strPrevImageAdjustInfo, bHttps);
                    }
                    // HE40/41系
                    else
                    {
                        GetImageAdjustInfo(ref strPrevDestImageAdjustInfo, bHttps);
                    }

                    // The result is checked only after the failed CGI indexes have been collected,
                    // so CgiSendError is updated even when the send fails.
                    iRt = acSettingCtrl.ExecCGIs(
                        camera.HttpMethodsType,
                        protoHttp,
                        camera.CgiSendTable,
                        bHttps
                        );
                }


                // レスポンスエラーチェック
                errorIndexes = null;
                // The list of failed CGI indexes is copied to the camera on success and on failure
                // alike.
                acSettingCtrl.GetSendErrorCGI(ref errorIndexes);
                camera.CgiSendError = errorIndexes;

                // Details 5009 and 5041 are tolerated: the code is kept in iRetSendCGIs2Status so
                // the post-send read and diff still run, and the method throws with it at the end;
                // any other failure aborts now.
                if (!IsSuccess(iRt))
                {
                    if (5009 != GetDllErrDetail(iRt)
                        && 5041 != GetDllErrDetail(iRt))
                    {
                        throw new AdminConsoleException(MakeDllRetCode(5006,
                                                                       GetDllErrDetail(iRt)));
                    }
                    else
                    {
                        // 送信データの書き込み防止エラーが発生しても継続
                        // ※送信データ取得(getdata)の結果が必要になる為
                        // 認証エラーが発生しても継続
                        iRetSendCGIs2Status = iRt;
                    }
                }

                // 再起動が必要な保存作業は再起動完了まで待機し
                // 再起動後のデータ取得を行う
                if (camera.ExecuteInfo != (int)CameraBase.ExecInfo.EXEC_USER_ADD &&
                    camera.ExecuteInfo != (int)CameraBase.ExecInfo.EXEC_HOST_IP &&
                    camera.ExecuteInfo != (int)CameraBase.ExecInfo.EXEC_NORMAL)
                {
                    // 再起動完了まで25秒待機する
                    if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_REAR_FOCUS &&
                        iExecuteItem == 269)
                    {
                        // Called with false before the long wait, ahead of the snapshot re-read.
                        Lock(LockKids.ExecutiveParallel, false); 

                        DateTime wait_start = DateTime.Now;
                        System.Threading.Thread.Sleep(25000);
                        // The measured wait is used only for the debug line below.
                        TimeSpan difference = DateTime.Now - wait_start;

                        DateTime wait_end = DateTime.Now;
                        Debug.WriteLine(string.Format("{0} IP:{1} バックフォーカス処理待ち所要時間:{2}",
                                                      wait_end.ToString(),
                                                      ipAddr.ToString(),
                                                      difference.ToString()));
                        String tmpAdminPassword_1 = m_strAdminPassword;
                        String tmpAdminUserName_1 = m_strAdminUserName;
                        // Re-reads device information into getInfo with the stored admin
                        // credentials and no user change; the current bHttps value is passed on.
                        iRt = GetSnapshotCameraImage(ipAddr,
                                                     httpPortNo,
                                                     tmpAdminUserName_1,
                                                     tmpAdminPassword_1,
                                                     null,
                                                     ref getInfo,
                                                     camera
                                                    , false   // ユーザー変更なし
                                                     , bHttps  // ※バックフォーカス調整後の7040はhttp<->httpsが切り替わる
                                                    );
                        // The encrypt state found by the snapshot re-read is copied onto the
                        // camera object.
                        int nTmp = m_nEncryptState;
                        camera.EncryptState = nTmp;

                        if (!IsSuccess(iRt))
                        {
                            throw new AdminConsoleException(MakeDllRetCode(5006,
                                                                            GetDllErrDetail(iRt)));

                        }
                    }
                }
                else
                {
                    // 送信データ取得
                    responceData = null;
                    // Reads the set data after the send; on failure a held-back send error wins
                    // over the read's own code.
                    iRt = GetSetdata(ipAddr, ref responceData, bHttps);
                    if (!IsSuccess(iRt))
                    {
                        if (iRetSendCGIs2Status != 0)
                        {
                            throw new AdminConsoleException(MakeDllRetCode(5006,
                                                                            GetDllErrDetail(iRetSendCGIs2Status)));
                        }
                        else
                        {
                            return iRt;
                        }
                    }

                    // バイナリデータを文字列に変換
                    strSetData2 = Encoding.UTF8.GetString(responceData);
                    m_ItemSettingAfter.Add((int)itemData, strSetData2);  //Mod note-076
                    m_IPAddrSettingAfter.Add((int)itemData, ipAddr.ToString());
                    // 送信データの差分取得
                    // 差分ファイル指定なし(Null)は新規機器追加操作となり、また初回HTTP認証CGIに対応
                    // するために差分ファイルは先生成しない。
                    if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_NORMAL &&
                        string.Empty != strSetData1 &&
                        string.Empty != strSetData2)
                    {
                        DiffControl diffControl = new DiffControl();
                        camera.SetDataDiffTbl = diffControl.MakeSetdataCGIDiffData(strSetData1,
                                                                                   strSetData2);
                        camera.SetDataDiffLanguage = string.Empty;
                        // ----------------------------------
                        // 言語差分追加
                        // ----------------------------------
                        if (GetLanguageInfo(ref strLang, bHttps))
                        {   // HTTP取得成功
                            // The language entry is added under SETBASIC_LANGUAGE whichever
                            // fallback keyword matched, and only when the text changed;
                            // SetDataDiffLanguage is set whenever the read succeeds.
                            if (0 != string.Compare(strPrevLanguage, strLang))
                            {   // 差分あり
                                camera.SetDataDiffTbl.Add(SETBASIC_LANGUAGE, strLang);
                            }
                            camera.SetDataDiffLanguage = strLang;
                        }

                        // ----------------------------------
                        // 情報通知アドレス登録情報 追加
                        // ----------------------------------
                        camera.SetDataDiffAlarm = string.Empty;
                        // The notice address is stored as read, without comparing it to an earlier
                        // value; a failed read leaves it empty.
                        if (GetRegistAlarmInfo(ref strRegistAlm, bHttps))
                        {   // HTTP取得成功
                            camera.SetDataDiffAlarm = strRegistAlm;
                        }

                        // ----------------------------------
                        // 画質調整差分追加(モデル依存あり)
                        // ----------------------------------
                        // AT-NE3040/AT-NE3040U系
                        if (DeviceInfoBasic.IsModelMultiChannel((SystemAdmin.ModelCamera)iModelIndex) == false)
                        {
                            GetImageAdjustInfo(ref strImageAdjustInfo , bHttps);
                            // 差分情報をSetDataDiffTblに追加
                            if (0 != string.Compare(strPrevImageAdjustInfo[0], strImageAdjustInfo[0]))
                            {   // ※GAIN 差分あり
                                camera.SetDataDiffTbl.Add(IMAGEADJUST_GAIN, strImageAdjustInfo[0]);
                            }
                            if (0 != string.Compare(strPrevImageAdjustInfo[1], strImageAdjustInfo[1]))
                            {   // ※DNR 差分あり
                                camera.SetDataDiffTbl.Add(IMAGEADJUST_DNR, strImageAdjustInfo[1]);
                            }
                            camera.SetDataDiffImageAdjust = strImageAdjustInfo;
                        }
                    }

                    // For user-add the diff is made without the empty-text check used in the
                    // normal case.
                    if (camera.ExecuteInfo == (int)CameraBase.ExecInfo.EXEC_USER_ADD)
                    {
                        // 差分ファイル追加
                        DiffControl diffControl = new DiffControl();
                        camera.SetDataDiffTbl = diffControl.MakeSetdataCGIDiffData(strSetData1,
                                                                                   strSetData2);

                        // Snapshot CGIで機器情報を再取得
                        nHttpRet = GetSnapshotCameraImage(ipAddr,
                                                          httpPortNo,
                                                          m_strAdminUserName,
                                                          m_strAdminPassword,
                                                          null,
                                                          ref getInfo,
                                                          camera
                                                          , true  // ユーザー変更あり
                                                          , bHttps
                                                         );
                        int nTmp = m_nEncryptState;
                        camera.EncryptState = nTmp;

                        // 戻り値チェック
                        if (!IsSuccess(nHttpRet))
                        {
                            throw new AdminConsoleException(MakeDllRetCode(5006,
                                                                            GetDllErrDetail(nHttpRet)));
                        }
                    }
                }

                // 送信処理でHTTP認証エラーは送信処理完了後にエラー返却する
                if (iRetSendCGIs2Status != 0)
                {
                    throw new AdminConsoleException(MakeDllRetCode(5006,
                                                                    GetDllErrDetail(iRetSendCGIs2Status)));
                }

                return MakeDllRetCode(DLL_OK, DLL_OK);
            }
            catch (AdminConsoleException ace)
            {
                Debug.WriteLine(ace.ToString());
                return ace.ErrorCode;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                return MakeDllRetCode(5006,
                                      5002);
            }
        }

        /// <summary>
        /// 言語取得
        /// </summary>
        /// <param name="language">[Out]取得した言語設定</param>
        /// <param name="bHttps">HTTPS接続有無</param>
        /// <returns>HTTP取得成功時 true</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetLanguageInfo(ref string language, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Uses the protoHttp field set by UploadPropertySendCameraCGI; it returns true
            // whenever the HTTP status succeeds, even if no language keyword matched and language
            // stays empty.
            bool ret = false;      // true/false

            WebResult webRes = null;       // CGI使用レスポンス
            // Cleared first, so a failed request leaves the out value empty rather than keeping
            // the caller's text.
            language = string.Empty;

            // 外観設定(画面表示言語)の取得(モデル依存あり)

            webRes = null;
            String cgiStr = "/cgi-bin/set_basic";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                // 言語文字列保存を実施(モデル依存あり)
                string strKeyword = string.Empty;
                string strLanguage = string.Empty;
                strKeyword = SETBASIC_LANGUAGE;
                // Same keyword order as the host-IP path: the primary keyword, then the second,
                // then the S2 and S2_2 variants, stopping at the first non-empty result.
                strLanguage = GetKeywordString(strKeyword, webRes.ResponseString);
                language = strLanguage;
                
                //言語２に対応
                if (true == string.IsNullOrEmpty(strLanguage))
                {
                    strKeyword = SETBASIC_LANGUAGE_2;
                    language = GetKeywordString(strKeyword, webRes.ResponseString);
                }
                
                //言語S2に対応
                if (true == string.IsNullOrEmpty(language))
                {
                    strKeyword = SETBASIC_LANGUAGE_S2;
                    language = GetKeywordString(strKeyword, webRes.ResponseString);
                }
                //言語S2_2に対応
                if (true == string.IsNullOrEmpty(language))
                {
                    strKeyword = SETBASIC_LANGUAGE_S2_2;
                    language = GetKeywordString(strKeyword, webRes.ResponseString);
                }
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 情報通知を取得
        /// </summary>
        /// <param name="alarm">[Out]取得した登録アドレス</param>
        /// <param name="bHttps">HTTPS接続有無</param>
        /// <returns>HTTP取得成功時 true</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRegistAlarmInfo(ref string alarm, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Relies on the protoHttp field; it returns true on any successful status, and alarm
            // may still be empty if neither keyword is found.
            bool ret = false;      // true/false

            WebResult webRes = null;       // CGI使用レスポンス
            alarm = string.Empty;

            // 情報通知(登録アドレス)の取得(モデル依存あり)

            webRes = null;
            String cgiStr = "admin/setup_notice.html";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                string strKeyword = string.Empty;
                string strAlarmAdd = string.Empty;
                strKeyword = REGADDR_ALARM;
                // The second keyword is tried only when the first one yields null or empty text.
                strAlarmAdd = GetKeywordString(strKeyword, webRes.ResponseString);

                alarm = strAlarmAdd;
                // 登録アドレスを保存を実施(モデル依存あり)
                // ※情報通知でインクルードされるファイルによって出力位置が変わるため
                //   keywordで解析する。
                if (true == string.IsNullOrEmpty(strAlarmAdd))
                {
                    strKeyword = REGADDR_ALARM_2;
                    alarm = GetKeywordString(strKeyword, webRes.ResponseString);
                }
                ret = true;
            }

            return ret;

        }

        /// <summary>
        /// 設定値取得(画質調整) HE40/HE41用
        /// </summary>
        /// <param name="imageArry">[Out]チャンネル毎のゲイン、DNR</param>
        /// <param name="bHttps">HTTPS接続有無</param>
        public void GetImageAdjustInfo(ref string[,] imageArry, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {

            // Always allocates a new 4 by 2 array: row n holds channel n+1, column 0 the gain and
            // column 1 the DNR; a channel whose request fails keeps null in its row.
            imageArry = new string[4, 2];

            WebResult webRes = null;       // CGI使用レスポンス

            // 画質調整値(ゲイン)の取得(モデル依存あり)
            webRes = null;
            // Each of the four channels is requested separately, in order 1 to 4, with the same
            // two keyword lookups.
            String cgiStr = "cgi-bin/get_camdetail?picture=detail&ch=1";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                string strKeyword = string.Empty;
                string strGain = string.Empty;
                string strDnr = string.Empty;
                // HE40/HE41用のChannel目の解析                 
                strKeyword = IMAGEADJUST_GAIN;
                strGain = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[0, 0] = strGain;

                strKeyword = IMAGEADJUST_DNR;
                strDnr = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[0, 1] = strDnr;
            }

            webRes = null;
            cgiStr = "cgi-bin/get_camdetail?picture=detail&ch=2";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                string strKeyword = string.Empty;
                string strGain = string.Empty;
                string strDnr = string.Empty;
                // HE40/HE41用
                strKeyword = IMAGEADJUST_GAIN;
                strGain = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[1, 0] = strGain;

                strKeyword = IMAGEADJUST_DNR;
                strDnr = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[1, 1] = strDnr;
            }

            webRes = null;
            cgiStr = "cgi-bin/get_camdetail?picture=detail&ch=3";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                string strKeyword = string.Empty;
                string strGain = string.Empty;
                string strDnr = string.Empty;
                // HE40/HE41用
                strKeyword = IMAGEADJUST_GAIN;
                strGain = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[2, 0] = strGain;

                strKeyword = IMAGEADJUST_DNR;
                strDnr = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[2, 1] = strDnr;
            }

            webRes = null;
            cgiStr = "cgi-bin/get_camdetail?picture=detail&ch=4";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                string strKeyword = string.Empty;
                string strGain = string.Empty;
                string strDnr = string.Empty;
                // HE40/HE41用
                strKeyword = IMAGEADJUST_GAIN;
                strGain = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[3, 0] = strGain;

                strKeyword = IMAGEADJUST_DNR;
                strDnr = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[3, 1] = strDnr;
            }
        }

        /// <summary>
        /// 設定値取得(画質調整) AT-NE3040/AT-NE3040/AT-NE2560J系
        /// </summary>
        /// <param name="imageArry">[Out]ゲイン、DNR</param>
        /// <param name="bHttps">HTTPS接続有無</param>
        public void GetImageAdjustInfo(ref string[] imageArry, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {

            // Always allocates a new two-element array, gain first and DNR second; if the request
            // fails, both stay null, which the upload's comparison then handles as described
            // there.
            imageArry = new string[2];

            WebResult webRes = null;       // CGI使用レスポンス

            // 画質調整値(ゲイン)の取得(モデル依存あり)
            webRes = null;
            String cgiStr = "admin/setup_camera_detail.html";
            webRes = protoHttp.HttpGet(cgiStr, ProtocolHttp.ResponseTypes.String, bHttps);

            // 処理結果判定
            if (protoHttp.IsSuccess(webRes.StatusCode))
            {
                // HTTPは成功（200を返却した）とき

                string strKeyword = string.Empty;
                string strGain = string.Empty;
                string strDnr = string.Empty;
                strKeyword = IMAGEADJUST_GAIN;
                strGain = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[0] = strGain;

                strKeyword = IMAGEADJUST_DNR;
                strDnr = GetKeywordString(strKeyword, webRes.ResponseString);
                imageArry[1] = strDnr;
            }

        }

        /// <summary>
        /// 設定データ送信 ※本クラスでは処理を行わずエラーコードを返却する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strSetData">設定値</param>
        /// <param name="bHttps">HTTPS接続有無</param>
        /// <returns>DLLエラーコード</returns>
        public virtual int UploadSetdata1(System.Net.IPAddress ipAddr,
                                  string strSetData,
                                  [MarshalAs(UnmanagedType.U1)] bool bHttps
                                  )
        {
            // Ignores all three arguments and makes no request, always returning the code built
            // from 5006 and 5017; being virtual, it can be overridden by a derived class.
            return MakeDllRetCode(5006, 5017);
        }
    }
}
