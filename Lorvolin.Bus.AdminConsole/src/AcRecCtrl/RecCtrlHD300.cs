/*
 * Controls HD300-series recorders by building on RecCtrlND300. It fixes the model number, answers
 * some queries with fixed codes, and supplies its own FTP class and log folder. It also replaces
 * the firmware upload steps. UpdateFirmware lets only model numbers 6, 7 and 8 through to the base
 * update. UpdateFirmwareSystem and UpdateFirmwareOS share one sequence: send a KILL request, pause
 * 5 s, build the form with the matching CreateVersionUpInformationFor method, post the file, check
 * the response text, request a reset and wait for reboot. Failures are thrown as
 * AdminConsoleException with a code packed by DeviceCtrl.MakeDllRetCode, and each method turns
 * them back into its return value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// Overrides only device-specific steps of RecCtrlND300; the five subclasses in this document
    /// change nothing but ModelNo.
    /// </summary>
    public class RecCtrlHD300 : RecCtrlND300
    {

        /// <summary>
        /// レコーダの型名
        /// </summary>
        public override int ModelNo
        {
            get
            {
                // Subclasses return 5 to 9 instead; UpdateFirmware compares this value, so with 4
                // the HD300 class itself fails that check.
                return 4;
            }
        }
        protected override bool NeedOpenFtpPort
        {
            get
            {
                // RecCtrlND200 returns true here; HD300 models skip opening an FTP port before FTP
                // access.
                return false;
            }
        }
        public override string SystemVersionCanVersionUpExtendUnit
        {
            get
            {
                // Comes from a DeviceCtrl constant, and no subclass overrides it, so every HD300
                // model shares one value.
                return DeviceCtrl.HD300SystemVersionCanVersionUpExtendUnit;
            }
        }

        /// <summary>
        /// 常にエラー応答
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="serialNo"></param>
        /// <param name="bHttps"></param>
        /// <returns></returns>
        public override int GetSerialNo(IPAddress ipAddr, int httpPortNo, string userName, string password, ref string serialNo, bool bHttps)
        {
            // 非対応なのでエラー
            return DeviceCtrl.MakeDllRetCode(5018, 5011);
        }

        
        /// <summary>
        /// システムバージョンアップ成功レスポンスチェック。
        /// これはデバイス依存なので、レコーダごとに処理を記述。
        /// </summary>
        protected override bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
        {
            // A null response counts as failure instead of throwing.
            if (strHttpRes == null) return false;
            // Any "error" in any letter case means failure, so a body holding "Authorization
            // error" is rejected here and then classified by UpdateFirmwareSystem.
            return strHttpRes.IndexOf("error", StringComparison.CurrentCultureIgnoreCase) < 0;
        }


        /// <summary>
        /// バージョンアップ
        /// </summary>
        /// <param name="iPAddr"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="fileNameSystem"> システム側バージョンアップファイルのファイルパス </param>
        /// <param name="fileNameOS"> OS側バージョンアップファイルのファイルパス </param>
        /// <param name="fileNameExtend"> 外部接続オプションバージョンアップファイルのファイルパス </param>
        /// <param name="modelName"></param>
        /// <param name="getInfo"></param>
        /// <param name="bHttps"></param>
        /// <returns></returns>
        public override int UpdateFirmware(IPAddress iPAddr, int httpPortNo, string userName, string password, string fileNameSystem, string fileNameOS, string fileNameExtend, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            // HD316A、HD350、HD309のみ対応
            if (ModelNo != 6 && ModelNo != 7 && ModelNo != 8)
            {
                // Only ModelNo 6, 7 and 8 pass. HD300 (4), RecCtrlHD316 (5) and RecCtrlHD309A (9)
                // get this parameter-cause code before any device contact.
                return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_PARAMETER, 5032);
            }

            // False is passed for the HTTPS flag, so the caller's bHttps never reaches the base
            // implementation.
            return base.UpdateFirmware(iPAddr, httpPortNo, userName, password, fileNameSystem, fileNameOS, fileNameExtend, modelName, ref getInfo, false);
        }

        /// <summary>
        /// OSバージョン情報取得
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="nHttpPortNo"></param>
        /// <param name="strUser"></param>
        /// <param name="strPass"></param>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public override int GetCurrentFirmwareOSVersion(System.Net.IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, ref string firmwareVersion)
        {
            // The out value is emptied and the normal completion code is still returned, so
            // callers see success with an empty version string.
            firmwareVersion = string.Empty;
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION);
        }

        /// <summary>
        /// FTP用の通信クラスを生成(HD300用)
        /// </summary>
        /// <returns></returns>
        protected override ProtocolFtpExt CreateFtpExtCtrl()
        {
            // The base uses this factory when it creates its FTP controller, so HD300 models get
            // ProtocolFtpExtHD300 in place of the base class.
            return new ProtocolFtpExtHD300();
        }

        /// <summary>
        /// リブート待ち処理
        /// </summary>
        /// <returns></returns>
        protected override int WaitForReboot()
        {
            // Blocks the calling thread for a fixed 270000 ms (4.5 minutes) without polling the
            // device, then always reports completion; RecCtrlND200 waits 75000 ms.
            System.Threading.Thread.Sleep(270000);
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION);
        }


        /// <summary>
        /// HD300でログ採取対象とするファイルの情報リストを生成
        /// </summary>
        protected override void CreateLogInformation()
        {
            // 共通の処理を実施
            base.CreateLogInformation();

            // HD300固有部分
            m_LogInfoList.Add(new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, @"/user/HD300/USER_DATA/"));
        }


        /// <summary>
        /// 拡張機器を対象とするバージョンアップのための情報を作成(HD300用)
        /// </summary>
        /// <param name="iPAddr"></param>
        /// <param name="nHttpPortNo"></param>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strFirmDataFile"></param>
        /// <param name="verUpCgiName"></param>
        /// <param name="httpContents"></param>
        /// <param name="extendUnitVersions"></param>
        /// <returns></returns>
        protected override int CreateVersionUpInformationForExtend(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strFirmDataFile, ref string verUpCgiName, ref List<HttpContent> httpContents, ref string[] extendUnitVersions)
        {
            int retValue;

            // The base fills verUpCgiName, httpContents and extendUnitVersions first; this
            // override only rewrites the version names afterwards.
            retValue = base.CreateVersionUpInformationForExtend(iPAddr, nHttpPortNo, strUserName, strPassword, strFirmDataFile, ref verUpCgiName, ref httpContents, ref extendUnitVersions);
            

            // On failure the base code is returned unchanged and the array is left untouched.
            if (DeviceCtrl.IsSuccess(retValue))
            {
                string oldString;
                // The bound is the array length, so an empty array skips the loop.
                int count = extendUnitVersions.Length;

                for (int i = 0; i < count; i++ )
                {
                    // Upper-casing before the search lets "built-in" match in any case, but only
                    // matching entries are written back; the others keep their original case.
                    oldString = extendUnitVersions[i].ToUpper();
                    // Example: index 1 "Built-In v2.0" becomes "BUILT-IN V2.0", then "EXT2 V2.0".
                    // The number is the array position plus one, not a value parsed from the text.
                    if (0 <= oldString.IndexOf("BUILT-IN"))
                    {
                        // 名称をEXT番号に置き換える
                        extendUnitVersions[i] = oldString.Replace("BUILT-IN", string.Format("EXT{0}",i+1));
                    }
                }
            }

            // The return code is always the base's, whether or not any name was replaced.
            return retValue;
        }

        /// <summary>
        /// システム側のバージョンアップ完了応答かを判定(HD300用)
        /// </summary>
        /// <param name="strHttpRes"></param>
        /// <returns></returns>
        protected override bool IsSuccessVersionUpSystemOS(string strHttpRes)
		{
			bool ret = false;

			// Success needs "Expand Success" anywhere in the body, in any case. Unlike
			// IsSuccessVersionUpSystemSoftware, the mere absence of "error" is not enough.
			if(0 <= strHttpRes.IndexOf("Expand Success", StringComparison.CurrentCultureIgnoreCase))
			{
				ret = true;
			}

			return ret;
		}


        /// <summary>
		/// システム側のバージョンアップのための情報を作成(HD300用)
		/// </summary>
		/// <param name="strUserName"></param>
		/// <param name="strPassword"></param>
		/// <param name="strFirmDataFile"></param>
		/// <param name="verUpCgiName"></param>
		/// <param name="httpContents"></param>
		/// <returns></returns>
		protected override int CreateVersionUpInformationForSystem( string strUserName, string strPassword,
															 string strFirmDataFile, ref string verUpCgiName,
															 ref List< HttpContent > httpContents )
		{
			// The system and OS forms post to the same CGI. This one sends SYS_FILE; the OS form
			// sends OS_FILE plus a SYS_FILE text field with no value.
			verUpCgiName = "/cgi-bin/update.cgi";

			// A new list replaces whatever the caller passed by ref.
			httpContents = new List< HttpContent >();
			// USER and PASS go as text fields with EncryptType.None.
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.Text, "USER", strUserName, ProtocolHttp.EncryptType.None ) );
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.Text, "PASS", strPassword, ProtocolHttp.EncryptType.None ) );
			// Only the file name goes into the form ("C:\fw\sys.bin" gives "sys.bin");
			// UpdateFirmwareSystem passes the full path to HttpPost separately.
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.File, "SYS_FILE", Path.GetFileName( strFirmDataFile ), ProtocolHttp.EncryptType.None ) );

			// Always returns the completion code, so the IsSuccess check after this call in
			// UpdateFirmwareSystem never fails with this override.
			return DeviceCtrl.MakeDllRetCode( DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION );
		}


        /// <summary>
		/// OS側のバージョンアップのための情報を作成(HD300用)
		/// </summary>
		/// <param name="strUserName"></param>
		/// <param name="strPassword"></param>
		/// <param name="strFirmDataFile"></param>
		/// <param name="verUpCgiName"></param>
		/// <param name="httpContents"></param>
		/// <returns></returns>
		protected override int CreateVersionUpInformationForOS( string strUserName, string strPassword,
															 string strFirmDataFile, ref string verUpCgiName,
                                                             ref List<HttpContent> httpContents)
		{
			// Same CGI as the system update; only the field set below differs.
			verUpCgiName = "/cgi-bin/update.cgi";

			httpContents = new List< HttpContent >();
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.Text, "USER", strUserName, ProtocolHttp.EncryptType.None ) );
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.Text, "PASS", strPassword, ProtocolHttp.EncryptType.None ) );
			// As with SYS_FILE in the system form, only the file name goes here, and the full path
			// goes to HttpPost.
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.File, "OS_FILE", Path.GetFileName( strFirmDataFile ), ProtocolHttp.EncryptType.None ) );
			// SYS_FILE goes as a text field with a null value next to OS_FILE.
			httpContents.Add( new HttpContent( ProtocolHttp.ContentType.Text, "SYS_FILE", null, ProtocolHttp.EncryptType.None ) );

			// Always the completion code, as in CreateVersionUpInformationForSystem.
			return DeviceCtrl.MakeDllRetCode( DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION );
		}


        /// <summary>
		/// システム側のバージョンアップを実施(HD300用)
		/// </summary>
		/// <param name="iPAddr"></param>
		/// <param name="nHttpPortNo"></param>
		/// <param name="strUserName"></param>
		/// <param name="strPassword"></param>
		/// <param name="systemVersionUpFileName"></param>
		/// <returns></returns>
		protected override int UpdateFirmwareSystem( IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string systemVersionUpFileName )
		{
			// 全体を通じて１回のみ実施する必要がある。
			// 繰り返し実施しないようにフラグで管理する
			bool needLock;
			// needLock is never changed; it serves only as the value that m_LockExecutiveParallel
			// is compared with in the finally block.
			needLock = true;

			// 関数の戻り値
			int retVal;
			// The outer try/finally wraps the inner try/catch. The lock check therefore runs on
			// every exit, including the early return after the reboot wait and caught exceptions.
			try
			{
                try
                {
                    ResultCheckFirmwareFileName chkFileNameResutl = null;

                    // バージョンアップファイルのファイル名の整合性を確認する
                    VersionUpFile verUpFile = new VersionUpFile(systemVersionUpFileName);

                    // ファイルの整合性を確認
                    retVal = verUpFile.CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.System, ref chkFileNameResutl);

                    // 戻り値をチェック、ファイルチェックに失敗したためエラー
                    if (!verUpFile.IsSuccess(retVal))
                    {
                        // The detail code from the file check is kept, but its cause is replaced
                        // with the parameter cause.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_PARAMETER, DeviceCtrl.GetDllErrDetail(retVal)));
                    }

                    // HTTPの送信のタイムアウトを計算する。
                    int realTimeout = CalculateVersionUpSendTimeout(systemVersionUpFileName);

                    // HTTP送受信のためのデフォルト設定でインスタンス生成
                    ProtocolHttp protHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    // The size-based timeout from CalculateVersionUpSendTimeout applies to the
                    // KILL request only; it is replaced before the upload.
                    protHttp.TimeoutSend = realTimeout;

                    // 受信はアップロード終了であり時間がかかるので設定時間と一緒
                    protHttp.TimeoutRecv = protHttp.TimeoutSend;

                    // KILLコマンド（＝再起動案内）
                    string strLoadProgram = string.Format("/cgi-bin/update.cgi?SYSTEM=KILL&USER={0}&PASS={1}", strUserName, strPassword);
                    // KILL is sent before the upload, with the user name and password in the query
                    // string.
                    retVal = protHttp.HttpGet(strLoadProgram, ProtocolHttp.ResponseTypes.String).StatusCode;
                    if (!protHttp.IsSuccess(retVal))
                    {
                        // A failed KILL stops before any file is sent, with cause 5025 and the
                        // HTTP layer's detail code.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5025, ProtocolHttp.GetDllErrDetail(retVal)));
                    }
                    // A fixed 5000 ms pause separates KILL from building and posting the upload.
                    System.Threading.Thread.Sleep(5000);

                    // typeごとにhttp送信ファイルの情報を生成
                    string verUpCgiName = string.Empty;
                    List<HttpContent> httpContents = null;
                    // The overridable builder is called here, so a subclass that overrides
                    // CreateVersionUpInformationForSystem changes the CGI and fields this upload
                    // uses.
                    retVal = CreateVersionUpInformationForSystem(strUserName, strPassword, systemVersionUpFileName, ref verUpCgiName, ref httpContents);
                    if (!DeviceCtrl.IsSuccess(retVal))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_PARAMETER, DeviceCtrl.GetDllErrDetail(retVal)));
                    }

                    // バージョンアップ用の変数を上書き
                    protHttp.TimeoutSend = DeviceCtrl.TimeoutSendVersionUpFile;
                    // Receive stays equal to send, now DeviceCtrl.TimeoutSendVersionUpFile instead
                    // of the size-based value.
                    protHttp.TimeoutRecv = protHttp.TimeoutSend;
                    // The fields are wrapped read-only, and the file is given by its full path
                    // while SYS_FILE in the form holds only its name.
                    WebResult wrkRes = protHttp.HttpPost(verUpCgiName, new ReadOnlyCollection<HttpContent>(httpContents), systemVersionUpFileName, ProtocolHttp.ResponseTypes.String);
                    if (!protHttp.IsSuccess(wrkRes.StatusCode))
                    {
                        SharedInstance.AppLog.Write(string.Format(
                            "Error : Update Firmware. ip:{0:s} HttpState:{1:d}",
                            ConvertIp.ToString(iPAddr.GetAddressBytes()),
                            wrkRes.StatusCode));
                        // The HTTP status becomes the detail of a 5005 code; a 500 reply, for
                        // example, gives MakeDllRetCode(5005, 500).
                        throw new AdminConsoleException( DeviceCtrl.MakeDllRetCode( 5005, wrkRes.StatusCode ) );
                    }
                    

                    // UIロック解除
                    Lock(DeviceCtrl.LockKids.ExecutiveParallel, false);


                    // The lock has already been released above, so the response check, reset and
                    // reboot wait run unlocked.
                    if (!IsSuccessVersionUpSystemSoftware(wrkRes.ResponseString))
                    {
                        SharedInstance.AppLog.Write(string.Format(
                            "Error : Update Firmware. ip:{0:s} Please check the sent http contents.",
                            ConvertIp.ToString(iPAddr.GetAddressBytes())));
                        // The whole response body is logged after the summary line.
                        SharedInstance.AppLog.Write(wrkRes.ResponseString);

                        // Authorization 更新用アカウントの認証時にエラーが返された場合
                        if (0 <= wrkRes.ResponseString.IndexOf("Authorization error"))
                        {
                            // The case-sensitive "Authorization error" match maps to detail 401;
                            // any other rejected body falls to detail 5024 below.
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5005, 401));
                        }

                        // それ以外
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5005, 5024));
                    }

                    // 再起動処理を実施
                    wrkRes = protHttp.HttpGet("/cgi-bin/update.cgi?RESET=1", ProtocolHttp.ResponseTypes.String);
                    // A failed reset is not always fatal; the status class decides.
                    if (!protHttp.IsSuccess(wrkRes.StatusCode))
                    {
                        // エラー時の対応は特に定められていないが、スルーでよいかと。
                        int tmpErrStatusCode = wrkRes.StatusCode / 100;
                        if (4 == tmpErrStatusCode || 5 == tmpErrStatusCode)
                        {
                            // Only 4xx and 5xx abort: 503 / 100 = 5 throws, while a failure with
                            // status 302 gives 3 and goes on to the reboot wait.
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_PARAMETER, wrkRes.StatusCode));
                        }
                    }

                    // 再起動まで待機
                    retVal = WaitForReboot(iPAddr, nHttpPortNo, strUserName, strPassword, 7200000, 60000);
                    if (!DeviceCtrl.IsSuccess(retVal))
                    {
                        // A failed reboot wait returns its own code directly; the finally block
                        // still runs.
                        return retVal;
                    }

                    // Reached only after upload, response check, reset and reboot wait have all
                    // succeeded.
                    retVal = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION);
                }
                catch (AdminConsoleException apex)
                {
                    // AdminConsoleException already holds a packed return code, so it is returned
                    // as is.
                    retVal = apex.ErrorCode;
                    Debug.WriteLine("Error Update firmware for System! " + apex.ToString());
                    if (null != SharedInstance.AppLog)
                    {
                        SharedInstance.AppLog.Write(apex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception becomes cause 5005 with the internal detail code.
                    retVal = DeviceCtrl.MakeDllRetCode(5005, DeviceCtrl.DLL_ERROR_DETAIL_INTERNAL);
                    Debug.WriteLine("Error Update firmware for System! " + ex.ToString());
                    if (null != SharedInstance.AppLog)
                    {
                        SharedInstance.AppLog.Write(ex.ToString());
                    }
                }
            }
            finally
            {
				// Lock is called with false again only when m_LockExecutiveParallel equals
				// needLock (true); a path that threw before the unlock after the upload reaches
				// this point without that earlier call.
				if( needLock == m_LockExecutiveParallel )
				{
	                Lock(DeviceCtrl.LockKids.ExecutiveParallel, false);
				}
			}

			// Set on every path: by the success step, by a catch, or earlier by the reboot-wait
			// return.
			return retVal;
				
		}


        /// <summary>
		/// OS側のバージョンアップを実施(HD300用)
		/// </summary>
		/// <param name="iPAddr"></param>
		/// <param name="nHttpPortNo"></param>
		/// <param name="strUserName"></param>
		/// <param name="strPassword"></param>
        /// <param name="osVersionUpFileName"></param>
		/// <returns></returns>
		protected override int UpdateFirmwareOS( IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string osVersionUpFileName )
		{

            // Same sequence as UpdateFirmwareSystem, but with no version-up file format check, no
            // Lock calls and no finally block, and with IsSuccessVersionUpSystemOS as the response
            // test.
            int retVal;
			WebResult wrkRes;
			ProtocolHttp protHttp;

            string verUpCgiName = null;
            List<HttpContent> httpContents = null;

			// One try/catch covers every step, so each failure below ends in one of the two catch
			// blocks.
			try
			{
                // HTTPの送信のタイムアウトを計算する。
                int realTimeout = CalculateVersionUpSendTimeout(osVersionUpFileName);

                // HTTP送受信のためのデフォルト設定でインスタンス生成
                protHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                // The size-based timeout covers the KILL request and is replaced before the
                // upload.
                protHttp.TimeoutSend = realTimeout;

                // 受信はアップロード終了であり時間がかかるので設定時間と一緒
				protHttp.TimeoutRecv = protHttp.TimeoutSend;

                // KILLコマンド（＝再起動案内）
                string strLoadProgram = string.Format("/cgi-bin/update.cgi?SYSTEM=KILL&USER={0}&PASS={1}", strUserName, strPassword);
                // KILL goes out with the credentials in the query, exactly as in the system
                // update.
                retVal = protHttp.HttpGet(strLoadProgram, ProtocolHttp.ResponseTypes.String).StatusCode;
                if (!protHttp.IsSuccess(retVal))
                {
                    // Stops before any upload with cause 5025 and the HTTP layer's detail.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5025, ProtocolHttp.GetDllErrDetail(retVal)));
                }
                // The same fixed 5000 ms pause as the system update.
                System.Threading.Thread.Sleep(5000);
				
				// typeごとにhttp送信ファイルの情報を生成
				verUpCgiName = string.Empty;
				httpContents = null;
				// The OS form builder adds OS_FILE and an empty SYS_FILE; it always returns
				// success in this class.
				retVal = CreateVersionUpInformationForOS(strUserName, strPassword, osVersionUpFileName, ref verUpCgiName, ref httpContents);
				if( !DeviceCtrl.IsSuccess( retVal ) )
				{
					throw new AdminConsoleException( DeviceCtrl.MakeDllRetCode( DeviceCtrl.DLL_ERROR_CAUSE_PARAMETER, DeviceCtrl.GetDllErrDetail(retVal) ) );
				}
				
				// バージョンアップ用の変数を上書き
				protHttp.TimeoutSend = DeviceCtrl.TimeoutSendVersionUpFile;
				// Receive timeout follows the upload send timeout.
				protHttp.TimeoutRecv = protHttp.TimeoutSend;
				// osVersionUpFileName is sent by full path while the form carries only its name.
				wrkRes = protHttp.HttpPost( verUpCgiName, new ReadOnlyCollection< HttpContent >( httpContents ), osVersionUpFileName, ProtocolHttp.ResponseTypes.String );
				if( !protHttp.IsSuccess( wrkRes.StatusCode ) )
				{
                    SharedInstance.AppLog.Write(string.Format(
                        "Error : OS version up. ip:{0:s} HttpState:{1:d}",
                        ConvertIp.ToString(iPAddr.GetAddressBytes()),
                        wrkRes.StatusCode));
                    // The HTTP status becomes the 5005 detail, as in the system update.
                    throw new AdminConsoleException( DeviceCtrl.MakeDllRetCode( 5005, wrkRes.StatusCode ) );
				}
	
				// Success here requires "Expand Success" in the body, so a body with no "error"
				// but without that phrase is still a failure.
				if( !IsSuccessVersionUpSystemOS( wrkRes.ResponseString ) )
				{
                    SharedInstance.AppLog.Write(string.Format(
                        "Error : OS version up. ip:{0:s} Please check the sent http contents.",
                        ConvertIp.ToString(iPAddr.GetAddressBytes())));
                    SharedInstance.AppLog.Write(wrkRes.ResponseString);

                    // Authorization 更新用アカウントの認証時にエラーが返された場合
                    if (0 <= wrkRes.ResponseString.IndexOf("Authorization error"))
                    {
                        // "Authorization error" maps to detail 401; other rejected bodies map to
                        // 5024 below.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5005, 401));
                    }

                    // それ以外
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5005, 5024));
                }
				
				// 再起動処理を実施
				wrkRes = protHttp.HttpGet( "/cgi-bin/update.cgi?RESET=1", ProtocolHttp.ResponseTypes.String );
				if( !protHttp.IsSuccess( wrkRes.StatusCode ) )
				{
					// エラー時の対応は特に定められていないが、スルーでよいかと。
					int tmpErrStatusCode = wrkRes.StatusCode / 100;
					if( 4 == tmpErrStatusCode || 5 == tmpErrStatusCode)
					{
						// Only 4xx and 5xx statuses abort; other failed reset statuses go on to
						// the reboot wait.
						throw new AdminConsoleException( DeviceCtrl.MakeDllRetCode( DeviceCtrl.DLL_ERROR_CAUSE_PARAMETER, wrkRes.StatusCode ) );
					}
            	}
				
				// 再起動まで待機
				retVal = WaitForReboot( iPAddr, nHttpPortNo, strUserName, strPassword, 7200000, 60000);
				if( !DeviceCtrl.IsSuccess( retVal ) )
				{
					// Returned at once; with no finally block, nothing else runs.
					return retVal;
				}
		
				retVal = DeviceCtrl.MakeDllRetCode( DeviceCtrl.DLL_ERROR_CAUSE_END_OF_FUNCTION, DeviceCtrl.DLL_ERROR_DETAIL_END_OF_FUNCTION );
			}
            catch (AdminConsoleException ex_Admin)
            {
                // The packed code from the exception is returned as is.
                retVal = ex_Admin.ErrorCode;

                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex_Admin.ToString());
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions become cause 5005 with the internal detail.
                retVal = DeviceCtrl.MakeDllRetCode(5005, DeviceCtrl.DLL_ERROR_DETAIL_INTERNAL);

                if (null != SharedInstance.AppLog)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
			}

			// Holds the completion code, a reboot-wait code or a code set in a catch block.
			return retVal;
		}
	}
}
