/*
 * Works with one camera over HTTP, ICMP ping and the camera's FTP service. It probes the camera's
 * admin authentication state, waits for the camera to come back after a restart or firmware
 * update, and checks that the firmware version changed. It also downloads the camera's settings
 * into local files. It fills the two lookup tables that turn CGI kinds into CGI names and camera
 * parameter kinds into query-string templates. Every operation returns a packed DLL return code
 * built by MakeDllRetCode from a module ID and a detail code; callers test it with IsSuccess or
 * read the detail part with GetDllErrDetail. DownloadSetupFile_FtpPort stores the camera address
 * in m_IPAddress, which WaitForReboot reads later, so the reboot wait only polls a camera after a
 * download has set that field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>カメラ制御</summary>
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>KMカメラユーザ認証取得</summary>
        /// <param name="iPAddr">      IﾌﾟｱﾄﾞﾚｽO</param>
        /// <param name="nHttpPortNo"> HTTPﾎﾟｰﾄ番号</param>
        /// <param name="strUserName"> HTTP認証ユーザ名</param>
        /// <param name="strPassword"> HTTP認証ﾊﾟｽﾜｰﾄﾞ</param>
        ///<para></para>
        /// <param name="bHttps">      TRUE: https FALSE: http</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <remarks>
        /// ::ResolveUserAuthConfiguration()と等価です。
        /// </remarks>
        /// <seealso cref="DownloadSetupFile_FtpPort">
        /// protected int DownloadSetupFile_FtpPort(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bKeepOpenFtpPort)
        /// </seealso>
        /// <example></example>
        public int ResolveUserAuthConfiguration_BB(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, CameraBase camera, bool bHttps)
        {
            // Every branch of the try and both catch blocks reassign this code, so this starting
            // value is never returned on its own.
            int nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
            bool bRet = true;

            // Start time for the elapsed-seconds debug line at the end; it has no effect on the
            // returned code.
            DateTime dtStart = System.DateTime.Now;

            try
            {
                // HTTPプロトコル
                ProtocolHttp objProtocolHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                // Both timeouts come from the virtual GetTimeoutUploadCgi, which returns 60,000
                // for either direction unless a subclass overrides it.
                objProtocolHttp.TimeoutSend = this.GetTimeoutUploadCgi(eCommTyps.Send);
                objProtocolHttp.TimeoutRecv = this.GetTimeoutUploadCgi(eCommTyps.Recv);

                if (bHttps == true)
                {
                    // With HTTPS the protocol object also gets the address as text, built by
                    // ConvertIp from the raw address bytes, so this covers both IPv4 and IPv6 byte
                    // forms.
                    objProtocolHttp.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                // ＣＧＩ送信
                string sendCgiParm = string.Format("Func=Admin");

                int nHttpRes = 0;
                string strHttpRes = null;

                // Posts the body Func=Admin as form data to the Set target. The resulting state,
                // not the response text, decides which authentication state is written into the
                // camera object.
                int nHttpState = objProtocolHttp.HttpPost("Set", "application/x-www-form-urlencoded", sendCgiParm, ref nHttpRes, ref strHttpRes, bHttps);

                if (objProtocolHttp.IsSuccess(nHttpState) != true)
                {
                    // A 401 is not treated as a failure: the camera is marked Expectation and the
                    // method still returns success. Callers must read camera.UserAuthState rather
                    // than the return code to tell a 401 from a successful post.
                    if (nHttpState == 401)
                    {
                        camera.UserAuthState = CameraBase.UserAuthenticationState.Expectation;

                        nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
                    }
                    else
                    {
                        switch(nHttpState)
                        {
                            // States 2 and 14 are both reported as a time-out under
                            // UC_SETSUPERADMIN. Every other non-success state is reported as a bad
                            // HTTP response. Both paths first log the URI, status, response text
                            // and last OS error.
                            case 2:
                            case 14:
                                SharedInstance.AppLog.Write(String.Format("CGI TimeOut Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", objProtocolHttp.UriText, "/cgi-bin/reg_admin", "", nHttpRes, strHttpRes, objProtocolHttp.LastOsError));
                                nRetc = MakeDllRetCode((int)eDllModuleID.UC_SETSUPERADMIN, (int)eDllDetailCode.TIME_OUT);
                                break;
                            default:
                                SharedInstance.AppLog.Write(String.Format("CGI Err(HttpRes): Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", objProtocolHttp.UriText, "Set", "", nHttpRes, strHttpRes, objProtocolHttp.LastOsError));
                                nRetc = MakeDllRetCode((int)eDllModuleID.UC_SETSUPERADMIN, (int)eDllDetailCode.NG_HTTP_RES);
                                break;
                        }
                    }
                }
                else
                {
                    // A successful post is the only path that marks the camera as Complete.
                    camera.UserAuthState = CameraBase.UserAuthenticationState.Complete;

                    nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
                }

            }
            catch (AdminConsoleException ex)
            {
                // An AdminConsoleException already carries a full DLL return code, which is passed
                // through unchanged.
                WriteAppLog(ex);
                nRetc = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                // 例外処理
                WriteAppLog(ex);
                // Any other exception, including one from constructing the protocol object,
                // becomes an application error under UC_SETSUPERADMIN.
                nRetc = MakeDllRetCode((int)eDllModuleID.UC_SETSUPERADMIN, (int)eDllDetailCode.NG_APPLICATION);
            }

            // bRet only feeds the OK/NG text of the debug timing line and does not change the
            // returned code.
            if (IsSuccess(nRetc) == true)
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            DateTime dtEnd = System.DateTime.Now;

            System.TimeSpan ts = dtEnd - dtStart;

            Debug.WriteLine(String.Format("【所要時間】ユーザ認証状態取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(iPAddr.GetAddressBytes()), bRet ? "OK" : "NG"));

            return nRetc;
        }

        /// <summary>KMﾏｲｸﾛｺﾝﾋﾟｭｰﾀ再起動</summary>
        /// <param name="iPAddr">      IﾌﾟｱﾄﾞﾚｽO</param>
        /// <param name="nHttpPortNo"> HTTPﾎﾟｰﾄ番号</param>
        /// <param name="strUserName"> HTTP認証ユーザ名</param>
        /// <param name="strPassword"> HTTP認証ﾊﾟｽﾜｰﾄﾞ</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <remarks>
        /// ::KmsCameraRestart()と等価です。
        /// </remarks>
        /// <example></example>
        public int KmsCameraRestart(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword)
        {
            // 待機
            Thread.Sleep(60 * 1000);

            // After the fixed 60-second sleep this polls with the four-argument wait overload,
            // which gives up after 20 minutes. In the worst case the whole call blocks the calling
            // thread for over 21 minutes: 60 s here, plus the 20-minute limit, plus one more 30 s
            // interval and the last requests.
            int nRetc = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword);

            // A failed wait code is returned unchanged, so on a time-out the caller sees the
            // UC_WAIT_FIRM_UPDATE module with NG_CAMERA_BOOTUP_TIME_OVER.
            if (false == IsSuccess(nRetc))
            {
                return nRetc;
            }

            return MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
        }

        /// <summary>
        /// CGIﾌｧｲﾙ名作成関連
        /// </summary>
        #region CGIﾌｧｲﾙ名作成関連
        protected override void CreateCgiNameTable()
        {
            // The base table is filled first and this class then adds its own entries on top of
            // it.
            base.CreateCgiNameTable();

            m_CgiNameTable.Add((int)eCgiKinds.eCgiNetwork, "network");                 //通信設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiPanaAlm, "pana_alm");             	//通信設定：アラーム共通設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiRegAddr, "reg_addr");             	//通信設定：アラーム通知先アドレス登録設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiSetBasic1, "set_basic");             	//基本設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiSetJpeg, "set_jpeg");             	//JPEG関連設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiSetStream, "set_stream");             //KM ストリーミング関連設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiSetRtsp, "set_rtsp");             	//KM RTSP関連設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiSetMpeg, "set_mpeg");                 //MPEG-4関連設定
            m_CgiNameTable.Add((int)eCgiKinds.eCgiSetMpeg2, "set_mpeg_2");              //配信方式(ユニキャスト/マルチキャスト)
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiSetAudio, "set_audio");				//音声設定
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiJpegAlarm, "jpeg_alarm");			    //JPEG:アラーム設定
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiSetVmdArea, "set_vmdarea");			//画面動き検知設定：エリア設定
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiSetVmdPlay, "set_vmdplay");			//画面動き検知設定：発報条件設定
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiSetSdCard, "set_sdcard");				//ＳＤメモリカード設定
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiTime, "time");					    //本体日付、時刻
    		// eCgiSetBasic2 maps to the same name as eCgiSetBasic1, so these two kinds reach one
    		// CGI under different keys.
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiSetBasic2, "set_basic");				//カメラ名称
    		m_CgiNameTable.Add((int)eCgiKinds.eCgiRegUser, "reg_user");                 //ユーザー情報、パスワードの入力
    		m_CgiNameTable.Add((int)eCgiKinds.eEasyIp_Set, "easyipset");                //簡易ＩＰ設定(EasyIP)
    		m_CgiNameTable.Add((int)eCgiKinds.eSetImageMode, "set_imgmode");            //画像画質モード設定
    		// Unlike the other entries, which are bare names, this one is a full path with a query
    		// string and a {0} placeholder. Formatting it with 1, for example, gives
    		// /cgi-bin/set_server?ftpserver=1.
    		m_CgiNameTable.Add((int)eCgiKinds.eSetSvServ, "/cgi-bin/set_server?ftpserver={0}");	    //共通情報設定 - ＦＴＰサーバー切替え
	        // eNone maps to an empty name.
	        m_CgiNameTable.Add((int)eCgiKinds.eNone, String.Empty);                     //なし
        }

        /// <summary>
        /// CGIﾊﾟﾗﾒｰﾀ名作成関連
        /// </summary>
        protected override void CreateCgiParameterNameTable()
        {
            // A new dictionary is assigned to m_UploadCgiParmNameTable before it is filled, so any
            // earlier table is replaced rather than extended; the base implementation is not
            // called. Dictionary.Add throws ArgumentException if one kind is added twice.
            Dictionary<eCamParamKinds, object> dpt = new Dictionary<eCamParamKinds, object>();
            m_UploadCgiParmNameTable = dpt;

            // Each value is a composite format string. Single-value entries use {0}; indexed
            // entries take the index as {0:d} and the value as {1}.
            dpt.Add(eCamParamKinds.CamParmNetworkLineSpeed, "speed={0}");                     //ネットワーク回線速度

            dpt.Add(eCamParamKinds.CamParmAlmEnable, "pana_alm={0}");	                  //アラーム共通：アラーム機能 
            dpt.Add(eCamParamKinds.CamParmAlmPortNo, "pana_port={0}");	                  //アラーム共通：NEXTEYE独自プロトコルﾎﾟｰﾄ番号 
            dpt.Add(eCamParamKinds.CamParmAlmRetry, "pana_retry={0}");	                  //アラーム共通：アラーム通知再送回数 
            // For example, formatting notice{0:d}_addr={1} with 3 and an address text gives
            // notice3_addr= followed by that text, so one kind covers every numbered slot.
            dpt.Add(eCamParamKinds.CamParmAlmNoticeAddr, "notice{0:d}_addr={1}");          //アラーム共通：通知先アドレス
            dpt.Add(eCamParamKinds.CamParmAlmNoticeEnable, "notice{0:d}_onoff={1}");       //アラーム共通：通知設定
            dpt.Add(eCamParamKinds.CamParmAlmNoticeSelfEnable, "notice{0:d}_self_onoff={1}"); //アラーム共通：自己設定登録

            dpt.Add(eCamParamKinds.CamParmCamTitle, "cam_title={0}");                         //カメラタイトル

            // The one argument fills both placeholders, so pic_mode and img_mode are sent with the
            // same value. A mode text X gives pic_mode=X&img_mode=X.
            dpt.Add(eCamParamKinds.CamParmJpegImageCaptureMode, "pic_mode={0:s}&img_mode={0:s}"); //JPEG：画像入力モード
            dpt.Add(eCamParamKinds.CamParmJpegInterval, "jpeg_interval={0}");                 //JPEG：静止画送信秒間隔
            dpt.Add(eCamParamKinds.CamParmJpegResolution, "jpeg_resolution={0}");             //JPEG：画像サイズ
            dpt.Add(eCamParamKinds.CamParmJpegQuality, "jpeg_quality={0}");                   //JPEG：画質

            dpt.Add(eCamParamKinds.CamParmMpegVideoEncodingFormat, "stream_mode={0}");          //MPEG-4：画像配信方式　MPEG-4とH.264を選択
            dpt.Add(eCamParamKinds.CamParmMpegRtspMode, "rtsp_mode={0}");                       //RTSP：使用プロファイル
            dpt.Add(eCamParamKinds.CamParmMpegRtspPort, "rtsp_port={0}");                       //RTSP：RTSP通信ポート
            dpt.Add(eCamParamKinds.CamParmMpegTransmit, "mpeg_transmit={0}");				//MPEG-4: 配信禁止

            dpt.Add(eCamParamKinds.CamParmMpegBandwidth, "mpeg_bandwidth={0}");				//MPEG-4：圧縮フレーム
            dpt.Add(eCamParamKinds.CamParmMpegTransmissionPriority, "f_priority={0}");		//MPEG-4：転送優先
            dpt.Add(eCamParamKinds.CamParmMpegFrameRate, "nr_framerate={0}");					//MPEG-4：ノーマルＪＰＥＧ配信フレーム制限
            dpt.Add(eCamParamKinds.CamParmMpegResolution, "mpeg_resolution={0}");				//MPEG-4：画像サイズ
            dpt.Add(eCamParamKinds.CamParmMpegQuality, "mpeg_quality={0}");					//MPEG-4：画質
            dpt.Add(eCamParamKinds.CamParmMpegIvop, "mpeg_Ivop={0}");							//MPEG-4：Ｉピクチャー間隔(フレーム)

            dpt.Add(eCamParamKinds.CamParmMpegDeliveryType, "mpeg_unimulti={0}");			//MPEG-4：配信方式(ユニキャスト・マルチキャスト)
            dpt.Add(eCamParamKinds.CamParmMpegUnicastImagePort, "unicast_port={0}");    		//MPEG-4：ユニキャスト（Video Port）
            dpt.Add(eCamParamKinds.CamParmMpegUnicastAudioPort, "unicast_audio_port={0}");    //MPEG-4：ユニキャスト（Audio Port）
            // Multicast addresses are numbered through the {0:d} index, while the port and TTL
            // below are single values for the whole setting.
            dpt.Add(eCamParamKinds.CamParmMpegMulticastAddr, "multicast_addr{0:d}={1}");		//MPEG-4：マルチキャストアドレス1～4	番号指定
            dpt.Add(eCamParamKinds.CamParmMpegMulticastPort, "multicast_port={0}");			//MPEG-4：ポート番号
            dpt.Add(eCamParamKinds.CamParmMpegMulticastTtl, "multicast_ttl={0}");				//MPEG-4：TTL値				

            dpt.Add(eCamParamKinds.CamParmAudioMode, "audio={0}");							//音声配信設定
            dpt.Add(eCamParamKinds.CamParmAudioBitrate, "audio_bitrate={0}");				//ビットレート
            dpt.Add(eCamParamKinds.CamParmAudioSens, "audio_sens={0}");						//音声感度
            dpt.Add(eCamParamKinds.CamParmAudioInterval, "audio_interval={0}");				//音声送信秒間隔

            dpt.Add(eCamParamKinds.CamParmVmdAlarm, "vmd_alarm={0}");							//VMDアラーム:VMDアラーム設定
            dpt.Add(eCamParamKinds.CamParmVmdCamSiteAlarm, "cams_alarm{0:d}={1}");				//VMDアラーム:カメラ制御サイト
            // The area number comes from the {0:d} index. For example, index 2 and value 100 give
            // area2_ulx=100, so each area template serves every area.
            dpt.Add(eCamParamKinds.CamParmVmdAreaUlx, "area{0:d}_ulx={1}");					//VMDアラーム:エリア１左上Ｘ座標
            dpt.Add(eCamParamKinds.CamParmVmdAreaUly, "area{0:d}_uly={1}");					//VMDアラーム:エリア１左上Ｙ座標
            dpt.Add(eCamParamKinds.CamParmVmdAreaBrx, "area{0:d}_brx={1}");					//VMDアラーム:エリア１右下Ｘ座標 
            dpt.Add(eCamParamKinds.CamParmVmdAreaBry, "area{0:d}_bry={1}");					//VMDアラーム:エリア１右下Ｙ座標
            dpt.Add(eCamParamKinds.CamParmVmdState, "area{0:d}_state={1}");					//VMDアラーム:エリア１状態
            dpt.Add(eCamParamKinds.CamParmVmdKind, "area{0:d}_type={1}");						//VMDアラーム:エリア１監視種類

            dpt.Add(eCamParamKinds.CamParmVmdDetectSensitive, "area_sens={0}");				//VMDアラーム:検知感度
            dpt.Add(eCamParamKinds.CamParmVmdAddInfo, "vmdinfo={0}");							//VMDアラーム:表示キーワード
            // This template is only a placeholder, so the caller's text is sent as the whole
            // parameter, including its name.
            dpt.Add(eCamParamKinds.CamParmVmdNoticeType, "{0}");								//VMDアラーム:通知アラーム

            dpt.Add(eCamParamKinds.CamParmSdMemEnable, "sdcard={0}");							//ＳＤメモリカード録画設定とSDｶｰﾄﾞ残量アラーム
            dpt.Add(eCamParamKinds.CamParmSdMemRemainNotice, "remain_notice={0}");			//SDｶｰﾄﾞ残量アラーム

            dpt.Add(eCamParamKinds.CamParmDateNtpSvrAddr, "ntp_addr={0}");					//日付設定:ＮＴＰサーバーＩＰ設定
            dpt.Add(eCamParamKinds.CamParmDateNtpPollingTime, "ntp_interval={0}");			//日付設定:ＮＴＰ問い合わせ間隔
            dpt.Add(eCamParamKinds.CamParmDateTimeZone, "timezone={0}");						//日付設定:ＮＴＰタイムゾーン
            dpt.Add(eCamParamKinds.CamParmDateAdjustTime, "time_adjust={0}");					//日付設定:第２日付調整
            dpt.Add(eCamParamKinds.CamParmDateNtpPortNo, "ntp_port={0}");						//日付設定:NTPポート番号
            dpt.Add(eCamParamKinds.CamParmDateFmtTime, "time_display={0}");					//日付設定:時刻表記
            dpt.Add(eCamParamKinds.CamParmDateFmtDate, "display_format={0}");				//日付設定:日付表記

            dpt.Add(eCamParamKinds.CamParmUserAdminName, "name={0}");							//管理者：ユーザー名
            dpt.Add(eCamParamKinds.CamParmUserAdminPassword, "password={0}");						//管理者：パスワード
            dpt.Add(eCamParamKinds.CamParmUserAdminRepassword, "repassword={0}");					//管理者：パスワード再入力
            dpt.Add(eCamParamKinds.CamParmUserAccessLevel, "access_level={0}");				//管理者：アクセスレベル

            dpt.Add(eCamParamKinds.CamParmBasicIpEasyValidTime, "time={0}");					//簡易ＩＰ接続要求の有効時間設定

            return;
        }


        #endregion CGIﾌｧｲﾙ名作成関連

        /// <summary>ｶﾒﾗ再起動完了待ち</summary>
        /// <param name="iPAddress"> IPv4 or IPv6</param>
        /// <param name="httpPortNo"> HTTPﾎﾟｰﾄ番号</param>
        /// <param name="userName"> HTTP認証ユーザ名</param>
        /// <param name="password"> HTTP認証ﾊﾟｽﾜｰﾄﾞ</param>
        /// <param name="bHttps">   TRUE: https FALSE: http</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <example></example>
        protected virtual int WaitForEndofUpdateFirmware(IPAddress iPAddress, Int32 httpPortNo, string userName, string password, bool bHttps)
        {

            // Polls the camera every 30 seconds: a ping first, then a GetInfo request over HTTP or
            // HTTPS. The loop ends on a successful GetInfo, on a 4xx or 5xx detail other than 403,
            // or when the 20-minute limit has passed.
            int nRetc;

            DateTime dtStart;

            ProtocolIcmp objProtocolIcmp = new ProtocolIcmp();

            DeviceCtrl.StGetInfo stGetInfo = null;


            // 時刻記録
            dtStart = DateTime.Now;

            // 画像設定情報取得まで、ループする
            for (;;)
            {
                // ｶﾒﾗにpingを送信
                nRetc = objProtocolIcmp.Ping(iPAddress);

                // When the ping fails, GetInfo is skipped and the loop goes straight to the
                // time-out check and the 30-second wait.
                if (objProtocolIcmp.IsSuccess(nRetc))
                {
                    // 画像設定情報取得
                    string strWinSavePathDammy = string.Empty;
                    // 本体情報取得
                    nRetc = DeviceCtrl.GetInfo(this.DeviceType, iPAddress, httpPortNo, userName, password, strWinSavePathDammy, ref stGetInfo, bHttps);

                    if (IsSuccess(nRetc))
                    {
                        break;
                    }
                    else
                    {
                        // Any HTTP-class detail other than 403 counts as the camera being back,
                        // because the detail divided by 100 gives the class. For example, 404
                        // gives 4 and 503 gives 5, and both return success. A 403 keeps polling,
                        // as does any detail outside 400–599, such as a time-out code.
                        if (403 != GetDllErrDetail(nRetc))		// エラー詳細が403(アクセスが拒否されました)以外のHTTPエラーコードの場合
                        {
                            int nHttpReturnCode = GetDllErrDetail(nRetc) / 100;
                            if (4 == nHttpReturnCode || 5 == nHttpReturnCode)
                            {
                                nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
                                return nRetc;
                            }
                        }
                    }
                }

                // ﾀｲﾑｱｳﾄﾁｪｯｸ
                DateTime dtEnd;			// 時刻記録
                dtEnd = DateTime.Now;
                // Before the check, the elapsed time is cut to whole seconds and multiplied back
                // to milliseconds, then compared with 1,200,000 ms. So 1200.9 s becomes 1,200,000
                // and does not yet trip the limit. The limit is only tested after a poll attempt,
                // so a slow request can run past 20 minutes before the time-out code is returned.
                TimeSpan ts = dtEnd - dtStart;

                // Enlapsed: 20分
                if ((int)ts.TotalSeconds * 1000 > 20 * 60 * 1000)
                {
                    nRetc = MakeDllRetCode((int)eDllModuleID.UC_WAIT_FIRM_UPDATE, (int)eDllDetailCode.NG_CAMERA_BOOTUP_TIME_OVER);
                    return nRetc;
                }

                // 間隔待ち
                Thread.Sleep(30 * 1000);
            }

            // Reached only through the break after a successful GetInfo.
            nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);

            return nRetc;
        }

        /// <summary>ｶﾒﾗ再起動完了待ち</summary>
        /// <param name="iPAddress"> IPv4 or IPv6</param>
        /// <param name="httpPortNo"> HTTPﾎﾟｰﾄ番号</param>
        /// <param name="userName"> HTTP認証ユーザ名</param>
        /// <param name="password"> HTTP認証ﾊﾟｽﾜｰﾄﾞ</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <example></example>
        protected virtual int WaitForEndofUpdateFirmware(IPAddress iPAddress, Int32 httpPortNo, string userName, string password)
        {

            // Same polling rules as the HTTPS overload above, but GetInfo is called without the
            // HTTPS flag; KmsCameraRestart uses this overload.
            int nRetc;

            DateTime dtStart;

            ProtocolIcmp objProtocolIcmp = new ProtocolIcmp();

            DeviceCtrl.StGetInfo stGetInfo = null;

            // 時刻記録
            dtStart = DateTime.Now;

            // 画像設定情報取得まで、ループする
            for (;;)
            {
                // ｶﾒﾗにpingを送信
                nRetc = objProtocolIcmp.Ping(iPAddress);

                if (objProtocolIcmp.IsSuccess(nRetc))
                {
                    // 画像設定情報取得
                    string strWinSavePathDammy = string.Empty;
                    // 本体情報取得
                    nRetc = DeviceCtrl.GetInfo(this.DeviceType, iPAddress, httpPortNo, userName, password, strWinSavePathDammy, ref stGetInfo);

                    if (IsSuccess(nRetc))
                    {
                        break;
                    }
                    else
                    {
                        // As in the other overload, 403 keeps polling while any other 4xx or 5xx
                        // detail ends the wait with success.
                        if (403 != GetDllErrDetail(nRetc))		// エラー詳細が403(アクセスが拒否されました)以外のHTTPエラーコードの場合
                        {
                            int nHttpReturnCode = GetDllErrDetail(nRetc) / 100;
                            if (4 == nHttpReturnCode || 5 == nHttpReturnCode)
                            {
                                nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
                                return nRetc;
                            }
                        }
                    }
                }

                // ﾀｲﾑｱｳﾄﾁｪｯｸ
                DateTime dtEnd;			// 時刻記録
                dtEnd = DateTime.Now;
                // Same 20-minute limit, with the elapsed seconds truncated before the comparison
                // and checked only after each attempt.
                TimeSpan ts = dtEnd - dtStart;

                // Enlapsed: 20分
                if ((int)ts.TotalSeconds * 1000 > 20 * 60 * 1000)
                {
                    nRetc = MakeDllRetCode((int)eDllModuleID.UC_WAIT_FIRM_UPDATE, (int)eDllDetailCode.NG_CAMERA_BOOTUP_TIME_OVER);
                    return nRetc;
                }

                // 間隔待ち
                Thread.Sleep(30 * 1000);
            }

            nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);

            return nRetc;
        }





        /// <summary>ﾎﾞﾀﾝ再起動返送待ち(SetupFile:Check)</summary>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <remarks>
        /// ::WaitForReboot()と等価です。
        /// </remarks>
        /// <example></example>
        protected override int WaitForReboot()
        {
            int nRetc = 0;

            // Gives the camera 10 seconds before the single info request below.
            Thread.Sleep(10 * 1000);

            IPAddress iPAddress = m_IPAddress;

            // m_IPAddress is set by DownloadSetupFile_FtpPort. While it is still null the method
            // skips the request entirely and reports success.
            if ( null != iPAddress )
            {
                // KM本体情報Get要求⇒Detail.TIME_OUT or 応答無or応答有(404以外or404)【リトライ】
                DeviceCtrl.StGetInfo stGetInfo = null;

                // The credentials, HTTP port and model name used for the request are read from
                // this object's fields.
                string userName = m_strAdminPassword;
                string password = m_strAdminUserName;
                int httpPortNo = m_nHttpPortNo;
                IPAddress ipAddr = iPAddress;

                string modelName = ModelName;

                // This GetInfo overload takes the device kind Camera explicitly, three numeric
                // arguments and the model name. Its result is only tested for success.
                nRetc = DeviceCtrl.GetInfo(
                    SystemAdmin.eSaDeviceKinds.Camera
                    , ipAddr
                    , httpPortNo
                    , password
                    , userName
                    , 60 * 1000
                    , 2
                    , 15 * 1000
                    , modelName
                    , ref stGetInfo);

                if (IsSuccess(nRetc) == false)
                {
                    // The whole failed code, not just its detail part, is passed as the detail of
                    // a new UC_WAIT_REBOOT code.
                    return MakeDllRetCode((int)eDllModuleID.UC_WAIT_REBOOT, nRetc);
                }
            }

            return MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
        }

        /// <summary>
        /// アップロードCGI接続時のtimeout値取得
        /// </summary>
        /// <param name="commType">条件指定(Recv/Send)</param>
        /// <returns></returns>
        protected virtual int GetTimeoutUploadCgi(CamCtrl.eCommTyps commType)
        {
            // Returns 60,000 for both Send and Recv; commType lets an override return a different
            // value for each direction.
            int nRetc = 60 * 1000;
            return nRetc;
        }

        /// <summary>変更変更カメラのﾌｧｲﾙﾊﾞｰｼﾞｮﾝ確認</summary>
        /// <param name="iPAddr">      			IﾌﾟｱﾄﾞﾚｽO               	</param>
        /// <param name="nHttpPortNo"> 			HTTPﾎﾟｰﾄ番号           	</param>
        /// <param name="strUserName"> 			HTTP認証ユーザ名       	</param>
        /// <param name="strPassword"> 			HTTP認証ﾊﾟｽﾜｰﾄﾞ        	</param>
        /// <param name="strCurFirmVer">    	確認する端末のﾌｧｲﾙﾊﾞｰｼﾞｮﾝ</param>
        /// <param name="modelName">    		ダウンロード対象のデバイス情報	</param>
        /// <param name="bHttps">      			TRUE: https FALSE: http	</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <remarks>
        /// ::CheckChangedFirmwareVersion()と等価です。
        /// </remarks>
        /// <example></example>
        protected virtual int CheckChangedFirmwareVersion(System.Net.IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strCurFirmVer, string modelName, bool bHttps)
        {
            int nRetc;
            // Counts failed attempts. A success breaks out before the increment, so a count of 3
            // means all three attempts failed.
            int nRetryCnt = 0;

            DeviceCtrl.StGetInfo stGetInfo = null;

            for (int i = 0; i < 3; i++)
            {
                // KM本体情報Get要求⇒Detail.TIME_OUT or 応答無or応答有(404以外or404)【リトライ】
                stGetInfo = null;

                // Each attempt resets stGetInfo and requests the camera's info, whose ver field is
                // compared with the previous firmware version below.
                nRetc = DeviceCtrl.GetInfo(
                    DeviceType
                    , iPAddr
                    , nHttpPortNo
                    , strUserName
                    , strPassword
                    , modelName
                    , ref stGetInfo
                    , bHttps);

                // Only boot-up time-over, no-receive and invalid-response details are retried. Any
                // other failure returns at once, with its detail placed under
                // UC_CHECK_FIRM_VERSION.
                if ( IsSuccess( nRetc ) == true )
                {
                    break;
                }
                else if ((int)eDllDetailCode.NG_CAMERA_BOOTUP_TIME_OVER != GetDllErrDetail(nRetc)
                    && (int)eDllDetailCode.NO_RECEIVE != GetDllErrDetail(nRetc)
                    && (int)eDllDetailCode.RESPONSE_INVALID != GetDllErrDetail(nRetc))
                {
                    // 本関数の戻り値はDLLERRCODE
                    return MakeDllRetCode((int)eDllModuleID.UC_CHECK_FIRM_VERSION, GetDllErrDetail(nRetc));
                }

                // Waits 10 seconds after each retriable failure, including the third, so three
                // failures spend at least 30 seconds sleeping before NO_RESPONSE is returned.
                Thread.Sleep(1000 * 10);

                nRetryCnt++;
            }

            // All three attempts failed, so the result is NO_RESPONSE whatever the last detail
            // was.
            if ((nRetryCnt >= 3) != false)
            {
                // 本関数の戻り値はDLLERRCODE
                return MakeDllRetCode((int)eDllModuleID.UC_CHECK_FIRM_VERSION, (int)eDllDetailCode.NO_RESPONSE);
            }

            // An unchanged version returns NG_BOOTUP_VER. The check passes only when IsSameVersion
            // judges the reported version to differ from strCurFirmVer.
            if (IsSameVersion(strCurFirmVer, stGetInfo.ver))	// 端末のﾌｧｲﾙﾊﾞｰｼﾞｮﾝが変わってないの場合
            {
                // 本関数の戻り値はDLLERRCODE
                return MakeDllRetCode((int)eDllModuleID.UI_CHECK_FIRM_VERSION, (int)eDllDetailCode.NG_BOOTUP_VER);
            }

            nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
            return nRetc;
        }

        /// <summary>カメラ設定ファイルのﾀﾞｳﾝﾛｰﾄﾞ（ｶﾒﾗのFTPを使用）</summary>
        /// <param name="ipAddr">            本体IPAddress          </param>
        /// <param name="strWinSavePath">    
        /// ﾀﾞｳﾝﾛｰﾄﾞしたﾌｧｲﾙを保存するﾊﾟｽ（ｱﾌﾟﾘｹｰｼｮﾝのｶﾚﾝﾄﾌｫﾙﾀﾞ）
        /// </param>
        /// <param name="strWinSaveFileName">
        /// 保存するﾌｧｲﾙ名（拡張子含む）現段階の仕様では
        /// null値とはならないものとして実装
        /// </param>
        ///<para></para>
        /// <param name="bKeepOpenFtpPort">  
        /// ﾀﾞｳﾝﾛｰﾄﾞ完了後にｶﾒﾗのFTPﾓｰﾄﾞを開いたままにしておくかどうか
        /// </param>
        /// <param name="intSetVer">         設定ファイルバージョン
        /// ﾊﾞｰｼﾞｮﾝ２を利用することを指定する</param>
        /// <param name="bHttps"> TRUE: https FALSE: http</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>
        /// <remarks>
        /// ::DownloadSetupFile_FtpPort()と等価です。
        /// </remarks>
        /// <seealso cref="CreatePCSFile()">
        ///	bool CreatePCSFile(bool bLocalHost, string strWinSavePath, string strWinSaveFileName)
        /// </seealso>
        /// <example></example>
        protected int DownloadSetupFile_FtpPort(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName
    		, bool bKeepOpenFtpPort, int intSetVer, bool bHttps)
        {

            // Runs a fixed chain of camera steps and stops at the first failure. The order is
            // GetSetdata, CheckedFTPpermission, GetFTPInfo (with FTP opened and closed around it
            // when needed), SDCardChangeCamera, the mask and iVMD bitmap fetches, GetCamEvr, and
            // then one of the PCS writers.
            int nRetc;

            string strErrInfoPath;
            string strErrInfo;
            CamNetworkInfo tmpCamInfo = null;

            string strDatFile;

            // rbuf is passed by ref to GetSetdata, both GetSetdata_ fetches and the PCS writer.
            // Whatever the last of these leaves in it is what gets decoded and saved under
            // ViewingData.
            byte[] rbuf = null;
            byte[] evr = null;
            byte[] vdescr = null;
            byte[] evrv2 = null;
            byte[] camevent = null;

            vdescr = null;
            evrv2 = null;
            camevent = null;

            try
            {
                //入力値不足確認
                if (String.IsNullOrEmpty(strWinSavePath))
                {
                    // Every input check throws the same NOT_DIRECTORY_PASS code under UI_INITIAL,
                    // even for a missing or invalid address; the catch below turns it into the
                    // return value.
                    throw new AdminConsoleException(MakeDllRetCode((int)eDllModuleID.UI_INITIAL, (int)eDllDetailCode.NOT_DIRECTORY_PASS));
                }

                if (Directory.Exists(strWinSavePath) == false)
                {
                    throw new AdminConsoleException(MakeDllRetCode((int)eDllModuleID.UI_INITIAL, (int)eDllDetailCode.NOT_DIRECTORY_PASS));
                }

                if (ipAddr == null)
                {
                    throw new AdminConsoleException(MakeDllRetCode((int)eDllModuleID.UI_INITIAL, (int)eDllDetailCode.NOT_DIRECTORY_PASS));
                }

                // IPv4 addresses must make CheckParam.IpValid return 0. IPv6 addresses are
                // accepted without further checks, and any other address family is rejected.
                if (System.Net.Sockets.AddressFamily.InterNetwork == ipAddr.AddressFamily)	// IPv4
                {
                    if (0 != CheckParam.IpValid((int)ipAddr.Address, 0, 0, 1))
                    {
                        throw new AdminConsoleException(MakeDllRetCode((int)eDllModuleID.UI_INITIAL, (int)eDllDetailCode.NOT_DIRECTORY_PASS));
                    }
                }
                else if (System.Net.Sockets.AddressFamily.InterNetworkV6 == ipAddr.AddressFamily)	// IPv6
                {
                }
                else
                {
                    throw new AdminConsoleException(MakeDllRetCode((int)eDllModuleID.UI_INITIAL, (int)eDllDetailCode.NOT_DIRECTORY_PASS));
                }

                // Stored before any network call, so WaitForReboot can later poll this camera even
                // if a later step fails.
                m_IPAddress = ipAddr;	// 重要：再起動中に切り替える準備

                // setdata取得
                nRetc = GetSetdata(ipAddr, ref rbuf, bHttps);
                // A failing step returns its code directly from inside the try. These returns
                // bypass the catch blocks and skip all later steps and file output.
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // FTPﾁｪｯｸ
                nRetc = CheckedFTPpermission(ipAddr, ref tmpCamInfo, bHttps);
                // tmpCamInfo is filled by this check, and its CanAccessFtp value decides whether
                // the FTP service must be opened for the download and closed afterward.
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // When the camera's FTP access is closed, it is opened with value 1 for the
                // download and set back to 0 after GetFTPInfo, also when that step fails.
                if (false == tmpCamInfo.CanAccessFtp)
                {
                    nRetc = SetFTPserver(ipAddr, 1, bHttps);
                    if (!IsSuccess(nRetc))
                    {
                        return nRetc;
                    }
                }

                // FTPinfo Server(PC)←Camera
                nRetc = GetFTPInfo(ipAddr, strWinSavePath, strWinSaveFileName, tmpCamInfo, bHttps);
                if (!IsSuccess(nRetc))
                {
                    // The result of the close call is ignored here, so the GetFTPInfo error is the
                    // one returned.
                    if (false == tmpCamInfo.CanAccessFtp)
                    {
                        SetFTPserver(ipAddr, 0, bHttps);
                    }
                    return nRetc;
                }

                // FTP設定を戻す
                if (false == tmpCamInfo.CanAccessFtp)
                {
                    // If closing the FTP service fails, that error is returned and the remaining
                    // steps are skipped, even though the FTP info was already fetched.
                    nRetc = SetFTPserver(ipAddr, 0, bHttps);
                    if (!IsSuccess(nRetc))
                    {
                        return nRetc;
                    }
                }

                // Camera(Setdata・FTPinfo・arraySetupData ) → Camera共有フォルダ
                nRetc = SDCardChangeCamera(ipAddr, strWinSavePath, strWinSaveFileName, bHttps);
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // マスク情報取得
                nRetc = GetSetdata_Mask(ipAddr, ref rbuf, bHttps);
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // iVMDビットマップ取得
                nRetc = GetSetdata_iVMDBitmap(ipAddr, ref rbuf, bHttps);
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // evr+vdescr(ver2)+camevent
                nRetc = GetCamEvr(ipAddr, ref evr, ref evrv2, ref vdescr, ref camevent, bHttps);
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // カメラから取得したファイルをまとめる
                if (intSetVer != 2)
                {
                    // Setting-file version 2 selects CreatePCSFileVer2. Any other value, including
                    // the 1 passed by the shorter overload, selects CreatePCSFile.
                    nRetc = CreatePCSFile(strWinSavePath, strWinSaveFileName, ref rbuf, ref evr, ref evrv2, ref vdescr, ref camevent);
                }
                else
                {
                    nRetc = CreatePCSFileVer2(strWinSavePath, strWinSaveFileName, ref rbuf, ref evr, ref evrv2, ref vdescr, ref camevent);
                }
                if (!IsSuccess(nRetc))
                {
                    return nRetc;
                }

                // ViewingData File出力
                strErrInfoPath = Path.Combine(strWinSavePath, "ViewingData");
                // The ViewingData subfolder of the save path is created on first use.
                if (!Directory.Exists(strErrInfoPath))
                {
                    Directory.CreateDirectory(strErrInfoPath);
                }

                // The settings buffer is decoded as UTF-8 and saved through DiffControl under the
                // camera's address text and the save file name. If rbuf is null here,
                // Encoding.GetString throws ArgumentNullException, which the general catch reports
                // as NG_APPLICATION.
                strErrInfo = Encoding.UTF8.GetString(rbuf);
                DiffControl objDiff = new DiffControl();
                objDiff.SaveCGIFile(ipAddr.ToString(), strErrInfo, strErrInfoPath, strWinSaveFileName);

                // ﾃﾞｰﾀﾌｧｲﾙ名作成
                strDatFile = string.Format("{0}.dat", strWinSaveFileName);

                // dat削除！
                strDatFile = Path.Combine(strWinSavePath, strDatFile);
                // The removed file is the save name with .dat appended, in the save path; for
                // example, cam01.pcs becomes cam01.pcs.dat.
                FileCtrl.RemoveFile(strDatFile);

                nRetc = MakeDllRetCode((int)eDllModuleID.UI_SETSUPERADMIN, (int)eDllDetailCode.SUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                // Validation failures land here and return their prepared code after being logged.
                SharedInstance.AppLog.Write(ex.ToString());
                nRetc = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                SharedInstance.AppLog.Write(ex.ToString());
                // Other exceptions, such as file-system errors while creating the folder or
                // writing files, return NG_APPLICATION under UI_INITIAL.
                nRetc = MakeDllRetCode((int)eDllModuleID.UI_INITIAL, (int)eDllDetailCode.NG_APPLICATION);
            }

            return nRetc;
        }

        /// <summary>カメラ設定ファイルのﾀﾞｳﾝﾛｰﾄﾞ（ｶﾒﾗのFTPを使用）</summary>
        /// <param name="ipAddr">            本体IPAddress          </param>
        /// <param name="strWinSavePath">    
        /// ﾀﾞｳﾝﾛｰﾄﾞしたﾌｧｲﾙを保存するﾊﾟｽ（ｱﾌﾟﾘｹｰｼｮﾝのｶﾚﾝﾄﾌｫﾙﾀﾞ）
        /// </param>
        /// <param name="strWinSaveFileName">
        /// 保存するﾌｧｲﾙ名（拡張子含む）現段階の仕様では
        /// null値とはならないものとして実装
        /// </param>
        ///<para></para>
        /// <param name="bKeepOpenFtpPort">  
        /// ﾀﾞｳﾝﾛｰﾄﾞ完了後にｶﾒﾗのFTPﾓｰﾄﾞを開いたままにしておくかどうか
        /// </param>
        /// <param name="bHttps">TRUE: https FALSE: http</param>
        /// <returns>SCdefine.h:DLLERRCODE参照</returns>  
        /// <remarks>
        /// ::DownloadSetupFile_FtpPort()と等価です。
        /// </remarks>
        /// <seealso cref="CreatePCSFile()">
        ///	bool CreatePCSFile(bool bLocalHost, string strWinSavePath, string strWinSaveFileName)
        /// </seealso>
        /// <example></example>
        protected int DownloadSetupFile_FtpPort(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName
            , bool bKeepOpenFtpPort, bool bHttps)
        {
            // Passes setting-file version 1, so this overload always writes through CreatePCSFile
            // rather than CreatePCSFileVer2.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, bKeepOpenFtpPort, 1, bHttps);
        }
    };
}
