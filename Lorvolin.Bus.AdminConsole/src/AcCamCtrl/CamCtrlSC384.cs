/*
 * Controls one camera model over HTTP and FTP by overriding steps of the CamCtrlNP502 base class,
 * and keeps that model's key, parameter and address tables. Setdata1ParamToUpload turns settings
 * text into an ordered list of CGI requests, and UploadSetdata1 sends them one by one, stopping at
 * the first failure. GetSetdata_Mask and GetCamEvr read data from the camera's CGI pages and
 * return it as byte arrays. GetCamEvr handles one block per call, indexed by a caller-advanced
 * counter over 140 address/size rows; CamEvrAddrSizeSet loads those rows into static tables and
 * CamEvrAddrSizeGet reads them, so loading must come first. GetFTPInfo fetches one file over FTP,
 * opening the FTP port through HTTP when needed and closing it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SC384カメラ制御クラス
    /// NP502カメラ制御クラスを継承して、
    /// 相違を上書きする
    /// </summary>
    public class CamCtrlSC384 : CamCtrlNP502
    {
        #region 共通変数

        /// <summary>
        /// CAM_EVR_DATを返す
        /// </summary>
        protected static int[,] CAM_EVR_384_DAT;

        /// <summary>
        /// CAM_VMD_DATを返す
        /// </summary>
        protected static int[,] CAM_VMD_384_DAT;

        /// <summary>
        /// CAM_PRIVACY_DATを返す
        /// </summary>
        protected static int[,] CAM_PRIVACY_384_DAT;

        /// <summary>
        /// CAM_PRISET_DATを返す
        /// </summary>
        protected static int[,] CAM_PRISET_384_DAT;

        /// <summary>
        /// CAM_AUTOPAN_DATを返す
        /// </summary>
        protected static int[,] CAM_AUTOPAN_384_DAT;

        #endregion

        /// <summary>
        /// 機種No
        /// </summary>
        public override int ModelNo
        {
            // Fixed model number for this class, replacing the value reported by CamCtrlNP502.
            get
            {
                return 55;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSC384()
        {
        }

        #region 処理

        /// <summary>
		/// 設定ファイルダウンロード
        /// </summary>
		/// <param name="ipAddr">IPアドレス</param>
		/// <param name="strWinSavePath">保存先フォルダ</param>
		/// <param name="strWinSaveFileName">保存ファイル名</param>
		/// <param name="bHttps">HTTPS接続するか</param>
		/// <returns>ステータスコード</returns>
        public override int DownloadSetupFile(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Loads the static tables that CamEvrAddrSizeGet reads. They stay null until this
            // runs, so it has to come before any step lookup, which would otherwise throw
            // NullReferenceException. Each call builds new arrays, and because the fields are
            // static they are shared by every instance.
            CamEvrAddrSizeSet();
            // The download itself is left to the base class's multi-part routine, with false as
            // its fourth argument and the HTTPS choice passed through.
            return base.DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        /// <summary>
        /// 事業者向け情報設定1のアップロード
        /// </summary>
        /// <param name="strSetData">ダウンロードした情報</param>
        /// <returns>実行結果</returns>
        public override int UploadSetdata1(System.Net.IPAddress ipAddr, string strSetData, bool bHttps)
        {
            int nRet = DeviceCtrl.RET_NORMAL;
            int[] iCGIhttpMethod = null;                                        //cgiの実行方法
            string[] strCGIName = null;                                         //cgi名
            string[] strCGIParm = null;                                         //cgiのパラメータ

            // Start time for the elapsed-time line written in the finally block.
            System.DateTime dtTimeTaken = System.DateTime.Now;

            AdminConsoleException acTempException = null;
            string strCngHttps;

            ProtocolHttp protocolHttp;      //キャップ装置に対するプロトコルクラス

            int nStatusCode;
            string strResponse;

            WebResult wrStatus = null;          //キャッシュ値で初期化


            ////////////////////////////////////////////
            //アップロード前条件設定
            ////////////////////////////////////////////
            try
            {

                // Fills three parallel arrays, one element per request: method code, CGI path and
                // parameter string. With this class's Setdata1ParamToUpload every entry uses
                // method 1, and the set_vmdarea request is always present, so the loop below
                // always has at least one request to send.
                nRet = Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(nRet))
                {
                    // A failed build stops before anything is sent; the catch below logs it and
                    // returns its code unchanged.
                    throw new AdminConsoleException(nRet);
                }
                /////////////////////////////
				// プロトコルクラスの初期化           
                /////////////////////////////

                string strAdminPassword = m_strAdminPassword;
                string strAdminUserName = m_strAdminUserName;
                int nHttpPortNo = m_nHttpPortNo;

                // One ProtocolHttp instance, built from the stored admin user name, password and
                // HTTP port, carries every request of this upload.
                protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo,
                            strAdminUserName, strAdminPassword);

                //HTTPSのとき
                if (bHttps)
                {
                    protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }


                // Requests go out strictly in list order, which matters because
                // Setdata1ParamToUpload puts a get_camdetail request ahead of each pair of
                // image_adjust requests. The first failure returns at once and the remaining
                // requests are never sent.
                int cnt = strCGIName.Length;
                for (int GetPara = 0; GetPara < cnt; GetPara++)
                {
                    // Method code 1 sends the parameter string as the body of a POST; any other
                    // code appends it to the CGI path as a query string and sends a GET.
                    if (1 == iCGIhttpMethod[GetPara]) //CMDスタート
                    {
                        //CGI実行
                        nStatusCode = -1;
                        strResponse = string.Empty;

                        // The status code and response text come back through the ref arguments
                        // and are used only in the error log below.
                        nRet = protocolHttp.HttpPost(strCGIName[GetPara],
                                                    string.Empty,
                                                    strCGIParm[GetPara],
                                                    ref nStatusCode,
                                                    ref strResponse,
                                                    bHttps
                                                    );

                        if (!(protocolHttp.IsSuccess(nRet)))
                        {
                            object[] objLogParam = new object[]
						            {
						            protocolHttp.UriText,
						                strCGIName[GetPara],
						                strCGIParm[GetPara],
						                nStatusCode,
						                strResponse,
                                        protocolHttp.LastOsError
						            };
                            // The log line carries the request URI, CGI name, parameters, HTTP
                            // status, response text and the last OS error, so the failing request
                            // can be identified from the log alone.
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", objLogParam));

                            // 規定異常
                            return DeviceCtrl.MakeDllRetCode(7069, nRet);
                        }
                    }
                    else  //CGIスタート
                    {
                        //URL作成
                        string uri = String.Format("{0}?{1}",strCGIName[GetPara],strCGIParm[GetPara]);

                        //CGI実行
                        wrStatus = protocolHttp.HttpGet(uri, ProtocolHttp.ResponseTypes.String, bHttps);

                        // On the GET path the WebResult status code is both the success test and
                        // the detail part of the returned 7069 code.
                        if (!(protocolHttp.IsSuccess(wrStatus.StatusCode)))
                        {
                            object[] objLogParam = new object[]
						            {
						            protocolHttp.UriText,
						                strCGIName[GetPara],
						                strCGIParm[GetPara],
						                wrStatus.StatusCode,
						                wrStatus.ResponseString,
                                        protocolHttp.LastOsError
						            };
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", objLogParam));

                            // 規定異常
                            return DeviceCtrl.MakeDllRetCode(7069, wrStatus.StatusCode);
                        }
                    }

                }
                // Reached only when every request in the list succeeded.
                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException acEx)
            {
                // Codes thrown inside the try, such as a failed parameter build, are already
                // complete and are returned as they are.
                acTempException = acEx;
                base.WriteAppLog(acTempException);
                nRet = acTempException.ErrorCode;
                return nRet;
            }
            catch (Exception ex)
            {
                base.WriteAppLog(ex);
                // Any other exception maps to 7069 with detail 5002; the return inside the catch
                // still runs the finally block.
                nRet = DeviceCtrl.MakeDllRetCode(7069, 5002);
                return nRet;
            }
            finally
            {
                // The result label is the only part that depends on success; the timing line goes
                // through Debug.WriteLine, which is compiled out of builds without DEBUG.
                if (DeviceCtrl.IsSuccess(nRet))
                {
                    strCngHttps = "OK";
                }
                else
                {
                    strCngHttps = "NG";
                }

                TimeSpan spTime = System.DateTime.Now - dtTimeTaken;
                System.Diagnostics.Debug.WriteLine
                   (string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
                             spTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strCngHttps)
                             );
            }

            return nRet;
        }

		/// <summary>
		/// FTP参照用情報取得
		/// </summary>
		/// <param name="ipAddr"></param>
		/// <param name="strWinSavePath"></param>
		/// <param name="strWinSaveFileName"></param>
		/// <param name="bHttps">HTTPS接続するか</param>
		/// <returns>実行結果</returns>
		protected override int GetFTPInfo(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
		{
			int nRet = DeviceCtrl.RET_NORMAL;
			ProtocolFtpExt protocolFtp = null;
			int[] check = null;
			string cngHttps;
			string savePath = null;
			string filePath = null;
			LogInfoFtp requestFile = null;
			AdminConsoleException acEx = null;
			bool openPort = false;
			ProtocolHttp protocolHttp;      //キャップ装置に対するプロトコルクラス

            // パスワード情報等初期化
            string strAdminPassword = m_strAdminPassword;
            string strAdminUserName = m_strAdminUserName;
            int nHttpPortNo = m_nHttpPortNo;
			// The HTTP channel is created before the try because the finally block may need it to
			// close a port opened through it, and the compiler requires it to be assigned on every
			// path that reaches there.
			protocolHttp = new ProtocolHttp(ipAddr,nHttpPortNo,
                                            strAdminUserName, strAdminPassword);	


			if(bHttps)
			{
				protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
			}
           
			// Start time for the elapsed-time line in the finally block.
			System.DateTime start = System.DateTime.Now;
			try
			{

				//データ退避先のファイル
				//保存ファイルが「保存パスで指定したファイル」なのか「保存パスで指定したフォルダ配下の全ファイル」かを取得する
				{
					// The request always describes the single file system.cfg with UnitTypes.File;
					// the folder branch below runs only for a request whose unit type is Folder.
					requestFile = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");
				}

				savePath = strWinSavePath;
				// 作業フォルダ作成
				if (!Directory.Exists(strWinSavePath))
				{
					// The local folder is created before connecting so the download has somewhere
					// to write; CreateDirectory also creates any missing parent folders.
					Directory.CreateDirectory(strWinSavePath);
				}
				/////////////////////////////
				// ftp接続                            
				/////////////////////////////

				//事前情報が無かったら取得する
				if ((camNwInfo == null))
				{
					// openPort records that the network info was fetched here rather than passed
					// in. The finally block closes the FTP port only in that case, so when the
					// caller supplies camNwInfo no port is opened or closed by this call.
					openPort = true;
					camNwInfo = new CamNetworkInfo();
					// Reads the camera's network settings over HTTP; a failure is wrapped as 7047
					// with the returned code as detail.
					nRet = camNwInfo.DownloadNetworkInfo(protocolHttp, bHttps);
					if (!DeviceCtrl.IsSuccess(nRet))
					{
						// 規定異常
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, nRet));
					}

					//事前にＦＴＰアクセスできるかポートチェック
					if (!camNwInfo.CanAccessFtp)
					{
						// When CanAccessFtp is false, the FTP port is opened through an HTTP
						// request before connecting; a failure maps to 5011.
						nRet = this.OpenPort(DeviceCtrl.UriSchemes.Ftp, protocolHttp, "", bHttps);
						if (!DeviceCtrl.IsSuccess(nRet))
						{
							// 規定異常
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, nRet));
						}
					}
				}

				// HTTPに設定したパスワード情報等初期化
                // パスワード情報等初期化
                string str_AdminPassword = m_strAdminPassword;
                string str_AdminUserName = m_strAdminUserName;
                int nFtpPortNo = m_nFtpPortNo;

				// The FTP session uses the same admin user name and password as HTTP, with the
				// stored FTP port number.
				protocolFtp = new ProtocolFtpExt(ipAddr,nFtpPortNo,
                                                 str_AdminUserName,str_AdminPassword);

				//ftp 接続
				nRet = protocolFtp.Connect();
				// A failed connect maps to 5009 and skips the download; the finally block still
				// runs, but finds no open session to close.
				if (!(protocolFtp.IsSuccess(nRet)))
				{
					// 規定異常
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, nRet));
				}
				//ＦＴＰ接続時にエラーコード550が帰ってくればファイルは無い
				check = new int[] { 550 };

				// A drive folder is entered only when a drive name is set and is not "."; a 550
				// reply to the change is tolerated, and any other failure maps to 5013.
				if (!String.IsNullOrEmpty(requestFile.DriveName) && requestFile.DriveName != ".")
				{
					nRet = protocolFtp.ChangeDirectory(requestFile.DriveName);
					if (!(protocolFtp.IsSuccess(nRet)))
					{
						// 想定ルートフォルダが無い場合(550)のみ処理を継続
						if (550 != nRet)
						{
		                    // フォルダが存在しない場合 規定異常
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, nRet));							
						}

						//ドライブ未指定時にディレクトリ指定エラーの場合は
						//ドライブ指定をリセットしてルートフォルダからの指定にする
						// The session is kept: the failed folder change leaves it in the root
						// folder, where the download below runs.
					}
				}

				//ユニット種別がフォルダの場合
				if (requestFile.UnitType == LogInfoFtp.UnitTypes.Folder)
				{
					//ファイル全体をダウンロード
					nRet = DownloadFtpFolder(protocolFtp, requestFile.FolderName, System.IO.Path.Combine(strWinSavePath, requestFile.SaveFolderName), check);
					//550エラーはファイルが無い
					if (!DeviceCtrl.IsSuccess(nRet) && 550 != DeviceCtrl.GetDllErrDetail(nRet))
					{
						// ファイルのダウンロードでエラー
						throw new AdminConsoleException(nRet);
					}
				}
				//ユニット種別がファイルの場合
				else
				{
					//ファイル指定
					filePath = string.Format("{0}", (object)requestFile.FileName);

					//ダウンロード
					nRet = protocolFtp.DownloadFile(filePath, System.IO.Path.Combine(strWinSavePath, string.Format("{0}.dat", strWinSaveFileName)));

					//ダウンロードが失敗（550はファイルが無いので何もしない）
					if (!protocolFtp.IsSuccess(nRet) && 550 != DeviceCtrl.GetDllErrDetail(nRet))
					{
						// ダウンロードを失敗した場合 規定異常
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5010, nRet));
					}
				}

				//ダウンロード完了、切断
				protocolFtp.Disconnect();
				// Reaching this point means the file was downloaded or was missing, since a 550
				// detail from either branch is let through instead of thrown. A single file is
				// saved as strWinSaveFileName plus ".dat" inside strWinSavePath, so "cam1" gives
				// cam1.dat.
				nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			}
			catch (AdminConsoleException adminEx)
			{
				// These catch blocks do not return: nRet takes the error code and control falls
				// through the finally block to the single return at the end.
				acEx = adminEx;
				base.WriteAppLog(acEx);
				nRet = acEx.ErrorCode;
			}
			catch (Exception ex)
			{
				base.WriteAppLog(ex);
				// Unexpected exceptions map to 5007 with detail 5002.
				nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
			}
			finally
			{

				// Closes a session left open by an exception thrown after Connect; after a normal
				// run the session was already closed before the finally block.
				if(null!=protocolFtp && true==protocolFtp.IsConnected)
				{
					protocolFtp.Disconnect();
				}
				//HTTPで開けたポートを閉じる
				if (openPort == true && null != camNwInfo && !camNwInfo.CanAccessFtp && IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
				{
                    // The FTP port is closed only when this call fetched the network info,
                    // CanAccessFtp is still false and IsOpenedPort reports the port as opened. A
                    // close failure replaces nRet with a 5012 code, so the call reports failure
                    // even when the download itself worked.
                    int iCloseRetVal = this.ClosePort(DeviceCtrl.UriSchemes.Ftp, protocolHttp, "", bHttps);
					if (!DeviceCtrl.IsSuccess(iCloseRetVal))
					{
						nRet = DeviceCtrl.MakeDllRetCode(5012, iCloseRetVal);
					}
				}

				// Result label for the debug timing line, judged after any port-close error has
				// been applied.
				if (DeviceCtrl.IsSuccess(nRet))
				{
					cngHttps = "OK";
				}
				else
				{
					cngHttps = "NG";
				}

				TimeSpan spTime = System.DateTime.Now - start;
				System.Diagnostics.Debug.WriteLine
						   (string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}",
									 spTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), cngHttps)
									 );
			}
			// Single exit point for success, a thrown error code, or a close error set in the
			// finally block.
			return nRet;
		}

		/// <summary>
		/// 付加情報設定2のMask値データ取得
		/// </summary>
		/// <param name="ipAddr">IPアドレス</param>
		/// <param name="resData">返信パラメータ</param>
		/// <param name="bHttps">HTTPS接続するか</param>
		/// <returns>実行結果</returns>
		protected override int GetSetdata_Mask(System.Net.IPAddress ipAddr, ref byte[] resData, bool bHttps)
		{
			int nRet = DeviceCtrl.RET_NORMAL;

            System.DateTime dtTimeTaken = System.DateTime.Now;

            AdminConsoleException acTempException = null;
            string strCngHttps;

			ProtocolHttp protocolHttp;      //キャップ装置に対するプロトコルクラス

			WebResult wrBuf = null;          //キャッシュ値で初期化


            int i;
			////////////////////////////////////////////
			//アップロード前条件設定
			////////////////////////////////////////////
			try
			{
				/////////////////////////////
				// http cgiコマンド実行           
				/////////////////////////////
				wrBuf = null;

				string strAdminPassword = m_strAdminPassword;
                string strAdminUserName = m_strAdminUserName;
                int nHttpPortNo = m_nHttpPortNo;

				protocolHttp = new ProtocolHttp(ipAddr,nHttpPortNo,
                                                   strAdminUserName,strAdminPassword);

				//HTTPSのとき
				if (bHttps)
				{
					protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}


				//キャップ側のcgiをたたいて、情報を取得する。

				wrBuf = protocolHttp.HttpGet("/cgi-bin/image_adjust?mask=start", ProtocolHttp.ResponseTypes.String, bHttps);
				// The mask page is requested with mask=start; a non-success HTTP status becomes a
				// 5007 code whose detail is that status.
				if (!(protocolHttp.IsSuccess(wrBuf.StatusCode)))
				{
					// 規定異常
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, wrBuf.StatusCode));
                }

				//カメラからの応答データ
				string resString = String.Copy(wrBuf.ResponseString);

				//応答を切り出す
				////////////////////////////////////////

				int pt = 0;
                Encoding enc = Encoding.UTF8;

				//マスク画像情報を切り出す
				pt = resString.IndexOf("var sMaskArea=", 0);

				//追加データ作成(マスク画像情報)
				int ret;

				// 14 is the length of the marker "var sMaskArea=", so pt lands on the first
				// character after "=". The value runs from there up to, but not including, the
				// next ";" and is kept exactly as found.
				pt = pt + 14;       //sMaskArea="
				ret = resString.IndexOf(";", pt) - pt;

				string sMask = resString.Substring(pt, ret);
				// The key and comma prefix match the CGI_IMAGE_ADJUST_MASKAREA key that
				// Setdata1ParamToUpload searches for, so this value can be read back and sent with
				// mask=set on upload. No line break is added after it.
				string wkstr = "CGI_IMAGE_ADJUST_MASKAREA," + sMask;

				Byte[] AddDat1 = new Byte[enc.GetByteCount(wkstr)];
				AddDat1 = enc.GetBytes(wkstr);
				// The new bytes go after the caller's existing data: a 100-byte resData plus a
				// 30-byte addition gives a 130-byte array with the new bytes at 100 to 129.
				// resData must not be null; if it is, the general catch returns 5007/5002.
				Byte[] resTemp = new Byte[resData.Length + AddDat1.Length];

				//応答文書のサイズをセットする
				//返信用応答

				for (i = 0; i < resData.Length; ++i)
				{
					resTemp[i] = resData[i];
				}
				for (i = 0; i < AddDat1.Length; ++i)
				{
					resTemp[resData.Length + i] = AddDat1[i];
				}

				//返信用に返す
				resData = resTemp;
				// resData is replaced just before this line, so on any exception the caller's
				// array is left untouched.
				nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
			}
			catch (AdminConsoleException acEx)
			{
				acTempException = acEx;
				base.WriteAppLog(acTempException);
				nRet = acTempException.ErrorCode;
				// Both catch blocks return after logging; the finally block still runs and records
				// the result.
				return nRet;
			}
			catch (Exception ex)
			{
				base.WriteAppLog(ex);
				nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
				return nRet;
			}
			finally
			{
				if (DeviceCtrl.IsSuccess(nRet))
				{
					strCngHttps = "OK";
				}
				else
				{
					strCngHttps = "NG";
				}

                TimeSpan spTime = System.DateTime.Now - dtTimeTaken;
                System.Diagnostics.Debug.WriteLine
                   (string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                             spTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strCngHttps)
                             );
			}
			return nRet;
		}

		/// <summary>
		/// カメラ部データ取得
		/// </summary>
		/// <param name="ipAddr">IPアドレス</param>
		/// <param name="numData">返信パラメータ</param>
		/// <param name="addData">返信パラメータ</param>
		/// <param name="sizeData">返信パラメータ</param>
		/// <param name="resData">返信パラメータ</param>
		/// <param name="bHttps">HTTPS接続するか</param>
		/// <returns>実行結果</returns>
		protected override int GetCamEvr(System.Net.IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
		{
			int nRet = DeviceCtrl.RET_NORMAL;

            System.DateTime dtTimeTaken = System.DateTime.Now;

			AdminConsoleException acTempException = null;
			string strCREvrRes = null;
			string strAdd = null;
			string strSize = null;
			ProtocolHttp protocolHttp;      //キャップ装置に対するプロトコルクラス

			WebResult wrStatus = null;          //キャッシュ値で初期化


			////////////////////////////////////////////
			//アップロード前条件設定
			////////////////////////////////////////////
            Encoding enc;
			int i;

            string strCngHttps;

			try
			{
				/////////////////////////////
				// http cgiコマンド実行           
				/////////////////////////////
				wrStatus = null;

                // htpUriText receives the admin password and htpUserText the user name; both go to
                // the ProtocolHttp constructor.
                string htpUriText = m_strAdminPassword;
				string htpUserText = m_strAdminUserName;
                int httpPortNo = m_nHttpPortNo;

				protocolHttp = new ProtocolHttp(ipAddr,httpPortNo,
                                                   htpUserText,htpUriText);

				//HTTPSのとき
				if (bHttps)
				{
					protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}

				//全テーブル数(EVR+VMD+プライバシー+プリセット+オートパン)
				if (this.m_GetCamEvrProcCnt < 140)
				{
					// m_GetCamEvrProcCnt selects one of 140 blocks (64 + 64 + 10 + 1 + 1 table
					// rows) and is not advanced here, so the caller moves it on between calls. The
					// flag stays true while the counter is in range and is cleared once it reaches
					// 140, which marks the end of the sequence.
					this.m_GetCamEvrProcFlg = true;

					// Looks up the address and size strings for the current step in the tables
					// loaded by CamEvrAddrSizeSet; a false result becomes a 7004 code whose detail
					// is the step number.
					if (false == this.CamEvrAddrSizeGet(this.m_GetCamEvrProcCnt, ref strAdd, ref strSize))	//Add,Sizeを取得
					{
						// 規定異常
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, this.m_GetCamEvrProcCnt));
					}

					//キャップ側のcam_evr.cgiをたたいて、EVR情報を取得する。
					strCREvrRes = String.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}",
									strAdd, strSize);
					// cam_evr is called with mode=re and the looked-up address and size; a failed
					// HTTP status becomes a 7004 code with that status as detail.
					wrStatus = protocolHttp.HttpGet(strCREvrRes, ProtocolHttp.ResponseTypes.String, bHttps);
					if (!(protocolHttp.IsSuccess(wrStatus.StatusCode)))
					{
						// 規定異常
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, wrStatus.StatusCode));
                    }

					//カメラからの応答データ
					string resString = String.Copy(wrStatus.ResponseString);

					//応答から、Add,Size,Dataを切り出す
					////////////////////////////////////////

					int pt = 0; enc = Encoding.UTF8;
					//////////////////////////////
					//取り出し　addr
					//////////////////////////////
					pt = resString.IndexOf(@"var sAddress", 0);

					//16文字取り捨て
					int AddrPt; int AddrSize;
					// "var sAddress" is 12 characters, so skipping 16 also passes the four
					// characters between the marker and the hex digits, which run up to the next
					// double quote. sAddress, sSize and sData must appear in that order, because
					// each later search starts after the previous match.
					AddrPt = pt + 16;
					AddrSize = resString.IndexOf(@"""", AddrPt) - AddrPt;

					//16進数をshortに格納する

					ushort sbsizeText = (ushort)System.Int16.Parse(resString.Substring(AddrPt, AddrSize), System.Globalization.NumberStyles.AllowHexSpecifier);

					// The hex text is parsed as a signed 16-bit value and then cast, so "FFFF"
					// gives 65535; more than four hex digits overflow Int16, and the general catch
					// returns 7004/5002.
					Byte[] resTempAdd = System.BitConverter.GetBytes(sbsizeText);

					//リトルエンディアンになおす
					Byte[] resTemp4 = new Byte[resTempAdd.Length];

					// The two bytes from GetBytes are reversed, so on a little-endian machine
					// 0x2230 comes out of GetBytes as {0x30, 0x22} and leaves the loop as {0x22,
					// 0x30}, high byte first.
					for (i = 0; i < resTemp4.Length; i++)
					{
						resTemp4[i] = resTempAdd[(resTempAdd.Length - i) - 1];
					}

					addData = resTemp4;

					//////////////////////////////
					//取り出し　size
					//////////////////////////////
					pt = resString.IndexOf(@"var sSize", pt + 1);

					//13文字取り捨て
					int SizePt; int SizeSize;
					// "var sSize" is 9 characters; skipping 13 passes the same four extra
					// characters as for the address.
					SizePt = pt + 13;
					SizeSize = resString.IndexOf(@"""", SizePt) - SizePt;
					ushort sisizeText1 = (ushort)System.Int16.Parse(resString.Substring(SizePt, SizeSize), System.Globalization.NumberStyles.AllowHexSpecifier);

					// Unlike the address, the size bytes keep GetBytes order, so on a
					// little-endian machine a size of 0x30 is returned as {0x30, 0x00}.
					Byte[] resTemp3 = System.BitConverter.GetBytes(sisizeText1);
					sizeData = resTemp3;			//終わり


					//////////////////////////////
					//取り出し　Data
					//////////////////////////////
					pt = resString.IndexOf("var sData", pt + 1);
					// Same 13-character skip after the 9-character "var sData" marker. The text up
					// to the next double quote is returned as raw UTF-8 bytes and is not converted
					// from hex.
					pt = pt + 13;

					int res_int = resString.IndexOf(@"""", pt) - pt;

					//これは改行等取り除かれてないやつ
					string hattenDataOrig = resString.Substring(pt, res_int);

					Byte[] resTemp1 = new Byte[enc.GetByteCount(hattenDataOrig)];
					resTemp1 = enc.GetBytes(hattenDataOrig);
					resData = resTemp1;
					/*箱詰めのEVRパラメータ(機能コード)を追加する*/

					//追加するのはEVR情報パラメータで
					ushort usnumberText = (ushort)System.Int16.Parse(
						"1",
						System.Globalization.NumberStyles.AllowHexSpecifier);		//1 EVR情報パラメータ

					// numData is always 1 as a 16-bit value ({0x01, 0x00} on a little-endian
					// machine), whichever table the current step belongs to.
					Byte[] resTemp = System.BitConverter.GetBytes(usnumberText);
					numData = resTemp;
					nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
				}
				else
				{
					// At 140 or more no request is sent and the output arrays keep whatever the
					// caller passed; the cleared flag, together with an OK code, tells the caller
					// the sequence is over.
					this.m_GetCamEvrProcFlg = false;
					nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
					return nRet;
				}
			}
			catch (AdminConsoleException adminEx)
			{
				acTempException = adminEx;
				base.WriteAppLog(acTempException);
				nRet = acTempException.ErrorCode;

                return nRet;
            }
			catch (Exception adminEx)
			{
				base.WriteAppLog(adminEx);
				// Parse, search and cast failures end up here as 7004 with detail 5002.
				nRet = DeviceCtrl.MakeDllRetCode(7004, 5002);
				return nRet;
			}
			finally
			{
				if (DeviceCtrl.IsSuccess(nRet))
				{
					strCngHttps = "OK";
				}
				else
				{
					strCngHttps = "NG";
				}

                TimeSpan spTime = System.DateTime.Now - dtTimeTaken;
                System.Diagnostics.Debug.WriteLine
                   (string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                             spTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strCngHttps)
                             );

			}
			return nRet;
		}
      

        /// <summary>
        /// Setdata1をダウンロードのRETURN設定実行
        /// </summary>
        /// <param name="strSetData">ダウンロードした情報</param>
        /// <returns>実行結果</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // The method only parses text and sends nothing; the request list it builds is
            // consumed by UploadSetdata1.
            int nRet = DeviceCtrl.RET_NORMAL;

            int iStartPoint, iSearchPoint, iSearchPointLength;
            // liSearchWord collects name=value pairs for one request at a time and is cleared
            // after each group becomes a request; the other three lists grow together, one element
            // per request.
            List<string> liSearchWord = new List<string>();
            List<int> liHttpMethod = new List<int>();
            List<string> liCGIName = new List<string>();
            List<string> liCGIParm = new List<string>();
            int iParmProc = 0;
            int iImage = 0, iVmd = 0, iBasic = 0, iMask = 0;
            string strBuf = "";
            string strBuf3 = "";
            string strConvert = "";
            string strEnableParm = null;

            int bytToBin = 0;
            int iShift = 0, iDigit = 0;
            int iPos, iBit;

            System.DateTime dtTimeTaken = System.DateTime.Now;

            AdminConsoleException acTempException = null;
            Exception exTempException = null;
            string strCngHttps;

            ////////////////////////////////////////////
            //アップロード前条件設定
            ////////////////////////////////////////////
            try
            {
                // Camera function keys are searched as plain text without a trailing comma, and
                // only the first occurrence in the data is used. Each key found adds its partner
                // from SET_CAMFUNC_PARAM_384_TBL, the two tables matching by index.
                int i = 0;
                //置き換えは機能ごとで行っていく
                //カメラ機能	
                while (i < SET_CAMFUNC_384_TBL.Length)
                {
                    iStartPoint = 0;
                    iSearchPoint = 0;
                    iSearchPointLength = 0;

                    //検索										
                    iStartPoint = strSetData.IndexOf(SET_CAMFUNC_384_TBL[i], 0);			//PREHOME
                    if (0 <= iStartPoint)
                    {
                        // The value starts two characters past the end of the key and stops two
                        // characters before the next "\n". For a line shaped like ZOOM,"1"
                        // followed by CR LF, with the key at index 0, the value starts at 4+2=6.
                        // The "\n" is at 9, so the length is 9-6-2=1 and the value is "1". A key
                        // with no later "\n" (the last line) ends at the next double quote.
                        iSearchPoint = iStartPoint + SET_CAMFUNC_384_TBL[i].Length + 2;		// 
                        iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//
                        if (0 > iSearchPointLength)
                        {
                            // If no double quote follows either, the length is negative, Substring
                            // throws, and the general catch returns 5006/5002; the same holds for
                            // every group below.
                            iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                        }
                        strEnableParm = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し

                        liSearchWord.Add(String.Format("{0}={1}", SET_CAMFUNC_PARAM_384_TBL[i], strEnableParm));	//名称とパラメータを、階層付きパラメータ形式にしてセット
                    }
                    i++;
                }
                //渡す情報があったかチェック

                if (0 < liSearchWord.Count)
                {
                    // iParmProc counts groups that produced a request; a group with no keys found
                    // adds nothing to the lists.
                    iParmProc++;
                    liHttpMethod.Add(1);
                    liCGIName.Add(String.Format("/cgi-bin/set_camfunc"));
                    liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合

                    liSearchWord.Clear();
                }

                {
                    //ベーシック
                    iBasic = 0;
                    // Basic keys are searched with a trailing comma, so OSDNAME cannot match the
                    // start of OSDNAMEDISP.
                    while (iBasic < SET_BASIC_384_TBL.Length)
                    {
                        iStartPoint = 0;
                        iSearchPoint = 0;
                        iSearchPointLength = 0;

                        //検索										
                        iStartPoint = strSetData.IndexOf(SET_BASIC_384_TBL[iBasic] + ",", 0);
                        if (0 <= iStartPoint)
                        {
                            iSearchPoint = iStartPoint + SET_BASIC_384_TBL[iBasic].Length + 2;		// 
                            iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//
                            if (0 > iSearchPointLength)
                            {
                                iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                            }
                            strEnableParm = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し

                            if (SET_BASIC_384_TBL[iBasic] == "OSDNAME" && String.IsNullOrEmpty(strEnableParm.Trim()))
                            {
                                // An empty or all-blank camera name is sent as 16 '+' characters
                                // instead of an empty value.
                                strEnableParm = "++++++++++++++++";
                            }

                            liSearchWord.Add(String.Format("{0}={1}", SET_BASIC_PARAM_384_TBL[iBasic], strEnableParm));	//名称とパラメータを、階層付きパラメータ形式にしてセット
                        }
                        iBasic++;
                    }
                    //渡す情報があったかチェック

                    if (0 < liSearchWord.Count)
                    {
                        iParmProc++;
                        liHttpMethod.Add(1);
                        liCGIName.Add(String.Format("/cgi-bin/set_basic"));
                        liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合

                        liSearchWord.Clear();
                    }



                    //画像調整
                    iImage = 0;
                    // Image adjust keys are searched from the start of the data; only the BW entry
                    // is also required to sit at the start of a line.
                    while (iImage < IMAGE_ADJUST_384_TBL.Length)
                    {
                        iStartPoint = 0;
                        iSearchPoint = 0;
                        iSearchPointLength = 0;

                        //検索

                        if (IMAGE_ADJUST_384_TBL[iImage] == "BW,")
                        {
                            // The table entry is "BW," with its comma, and a match counts only at
                            // index 0 or right after "\n", so a longer key ending in BW, is
                            // skipped. For XBW,"1" CR LF BW,"2" CR LF, the match at 1 follows 'X'
                            // and is skipped; the match at 9 follows "\n", its value starts at
                            // 9+3+1=13, the next "\n" is at 16, and the length 16-13-2=1 gives
                            // "2".
                            while (true)
                            {
                                // Stops once the search position has moved past the end of the
                                // text.
                                if (iStartPoint > strSetData.Length)
                                {
                                    break;
                                }

                                iStartPoint = strSetData.IndexOf(IMAGE_ADJUST_384_TBL[iImage], iStartPoint);

                                if (0 > iStartPoint)
                                {
                                    break;
                                }

                                strBuf = (0 == iStartPoint) ? "\n" : strSetData.Substring(iStartPoint - 1, 1);

                                if (strBuf == "\n")
                                {
                                    // +1 rather than +2 because the table key already includes the
                                    // comma; the one extra character skipped is the one after the
                                    // comma.
                                    iSearchPoint = iStartPoint + IMAGE_ADJUST_384_TBL[iImage].Length + 1;		// BWの場合は+1
                                    iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//使用する値は、先頭位置から2文字分を引いたレングス数を取得する
                                    if (0 > iSearchPointLength)
                                    {
                                        iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                                    }
                                    strBuf3 = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し
                                    liSearchWord.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL[iImage], strBuf3));	//名称とパラメータを、階層付きパラメータ形式にしてセット
                                    break;
                                }

                                // Not at a line start: search again from the next character.
                                iStartPoint++;
                            }
                        }
                        else
                        {
                            iStartPoint = strSetData.IndexOf(IMAGE_ADJUST_384_TBL[iImage], 0);
                            if (0 <= iStartPoint)
                            {
                                iSearchPoint = iStartPoint + IMAGE_ADJUST_384_TBL[iImage].Length + 2;		// 

                                iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//

                                if (0 > iSearchPointLength)
                                {
                                    iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                                }


                                strEnableParm = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し


                                liSearchWord.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL[iImage], strEnableParm));	//名称とパラメータを、階層付きパラメータ形式にしてセット
                            }

                        }
                        iImage++;

                    }

                    //渡す情報があったかチェック
                    if (0 < liSearchWord.Count)
                    {
                        iParmProc++;
                        liHttpMethod.Add(1);
                        // A found group becomes three requests in a fixed order: get_camdetail
                        // with picture=detail, then two identical image_adjust requests carrying
                        // the same joined parameters.
                        liCGIName.Add(String.Format("/cgi-bin/get_camdetail"));
                        liCGIParm.Add(String.Format("picture=detail"));
                        liHttpMethod.Add(1);
                        liCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合
                        liHttpMethod.Add(1);
                        liCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合

                        liSearchWord.Clear();
                    }




                    //画像調整　マスク

                    iMask = 0;
                    // The mask group has one key; its value is expected as 48 binary digits and is
                    // sent as 12 uppercase hex digits.
                    while (iMask < IMAGE_ADJUST_384_TBL2.Length)
                    {
                        iStartPoint = 0;
                        iSearchPoint = 0;
                        iSearchPointLength = 0;

                        //検索

                        if (IMAGE_ADJUST_384_TBL2[iMask] == "CGI_IMAGE_ADJUST_MASKAREA")
                        {
                            iStartPoint = strSetData.IndexOf(IMAGE_ADJUST_384_TBL2[iMask], 0);
                            if (0 <= iStartPoint)
                            {
                                iSearchPoint = iStartPoint + IMAGE_ADJUST_384_TBL2[iMask].Length + 2;		// 
                                iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//

                                if (0 > iSearchPointLength)
                                {
                                    // The mask entry written by GetSetdata_Mask has no line break
                                    // after it, so when it is the last item IndexOf("\n") returns
                                    // -1, the length goes negative and the value ends at the next
                                    // double quote instead.
                                    iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                                }

                                strBuf3 = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し
                                StringBuilder temp = new StringBuilder();
                                // Exactly 48 characters are converted, eight per output byte.
                                if ((strBuf3.Length == 48))
                                {
                                    //２進数→１６進数に変更
                                    for (iPos = 0; iPos < strBuf3.Length; iPos++)
                                    {
                                        // Each group of eight characters is read most significant
                                        // bit first, each parsed digit shifted left by 7 down to
                                        // 0, so "10000001" gives 0x81 and the text "81". A
                                        // character that fails int.TryParse adds nothing.
                                        bytToBin = 0;
                                        iShift = 7;
                                        for (iBit = 0; iBit < 8; iBit++)
                                        {
                                            //文字列から１桁取得
                                            strBuf = strBuf3.Substring(iBit + iPos, 1);

                                            if (int.TryParse(strBuf, out iDigit))
                                            {
                                                bytToBin = (iDigit << iShift) + bytToBin;
                                            }

                                            iShift--;
                                        }
                                        // Together with the loop's own increment, iPos advances by
                                        // 8 per pass: six passes for 48 characters.
                                        iPos = iPos + 7;

                                        temp.Append(String.Format("{0:x2}", bytToBin));

                                    }
                                }
                                else
                                {
                                    // Any other length, including an empty value, sends twelve
                                    // zeros, the same width as six converted bytes.
                                    temp.Append("000000000000");
                                }

                                strBuf3 = temp.ToString();

                                strBuf3 = strBuf3.ToUpper();
                                // The parameter name mask=set&maskarea already holds the mask=set
                                // field, so the pair becomes mask=set&maskarea=<hex>.
                                liSearchWord.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL2[iMask], strBuf3));	//名称とパラメータを、階層付きパラメータ形式にしてセット
                            }
                        }
                        else
                        {
                            iStartPoint = strSetData.IndexOf(IMAGE_ADJUST_384_TBL2[iMask], 0);
                            if (0 <= iStartPoint)
                            {
                                iSearchPoint = iStartPoint + IMAGE_ADJUST_384_TBL2[iMask].Length + 2;		// 

                                iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//

                                if (0 > iSearchPointLength)
                                {
                                    iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                                }

                                strConvert = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し
                                strConvert = strConvert.ToUpper();

                                liSearchWord.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL2[iMask], strConvert));	//名称とパラメータを、階層付きパラメータ形式にしてセット

                            }

                        }
                        iMask++;

                    }

                    //渡す情報があったかチェック
                    if (0 < liSearchWord.Count)
                    {
                        // Same three-request pattern as the image group: get_camdetail first, then
                        // the mask parameters sent twice to image_adjust.
                        iParmProc++;
                        liHttpMethod.Add(1);
                        liCGIName.Add(String.Format("/cgi-bin/get_camdetail"));
                        liCGIParm.Add(String.Format("picture=detail"));
                        liHttpMethod.Add(1);
                        liCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合
                        liHttpMethod.Add(1);
                        liCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合

                        liSearchWord.Clear();
                    }




                }




                //VMD
                iVmd = 0;
                while (iVmd < VMDAREA_384_TBL.Length)
                {

                    // PRENO is never looked up in the data; its partner preno=0 is added as it
                    // stands. So the VMD group always has at least one pair, set_vmdarea is always
                    // requested, and iParmProc is at least 1 whenever the method runs to the end.
                    if (VMDAREA_384_TBL[iVmd] == "PRENO")
                    {
                        liSearchWord.Add(String.Format("{0}", VMDAREA_PARAM_384_TBL[iVmd]));	//名称とパラメータを、階層付きパラメータ形式にしてセット

                    }
                    else
                    {
                        iStartPoint = 0;
                        iSearchPoint = 0;
                        iSearchPointLength = 0;

                        //検索										
                        iStartPoint = strSetData.IndexOf(VMDAREA_384_TBL[iVmd], 0);
                        if (0 <= iStartPoint)
                        {
                            //検索結果の先頭位置より文字数分加えた位置を検索ポイントにセット
                            iSearchPoint = iStartPoint + VMDAREA_384_TBL[iVmd].Length + 2;		//
                            //使用する値は、先頭位置から2文字分を引いたレングス数を取得する
                            iSearchPointLength = strSetData.IndexOf("\n", iSearchPoint) - iSearchPoint - 2;	//

                            // A zero-length value is widened to two characters before the
                            // negative-length fallback is checked; only the VMD group does this.
                            if (0 == iSearchPointLength)
                            {
                                iSearchPointLength = 2;
                            }
                            if (0 > iSearchPointLength)
                            {
                                iSearchPointLength = strSetData.IndexOf(@"""", iSearchPoint) - iSearchPoint;
                            }


                            //先頭位置から必要レングス数分切り出し
                            strEnableParm = strSetData.Substring(iSearchPoint, iSearchPointLength);	//先頭位置から必要レングス数分切り出し

                            liSearchWord.Add(String.Format("{0}={1}", VMDAREA_PARAM_384_TBL[iVmd], strEnableParm));	//名称とパラメータを、階層付きパラメータ形式にしてセット
                        }

                    }
                    iVmd++;
                }

                //渡す情報があったかチェック
                if (0 < liSearchWord.Count)
                {
                    iParmProc++;
                    liHttpMethod.Add(1);
                    // set_vmdarea is the last request in the list, after the camera function,
                    // basic, image and mask groups.
                    liCGIName.Add(String.Format("/cgi-bin/set_vmdarea"));
                    liCGIParm.Add(CombineCGIParms(liSearchWord));	//パラメータ分CGI用文字列を結合

                    liSearchWord.Clear();
                }

                //渡す情報があったかチェック
                if (0 < iParmProc)
                {
                    // The ref outputs are replaced only here; because of the preno=0 pair this
                    // happens on every normal run, while on an exception they keep what the caller
                    // passed.
                    iCGIhttpMethod = liHttpMethod.ToArray();
                    strCGIName = liCGIName.ToArray();
                    strCGIParm = liCGIParm.ToArray();
                }

           
                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException acEx)
            {
                acTempException = acEx;
                base.WriteAppLog(acTempException);
                nRet = acTempException.ErrorCode;
                return nRet;
            }
            catch (Exception ex)
            {
                exTempException = ex;
                base.WriteAppLog(exTempException);
                // Unexpected exceptions, such as a negative Substring length from malformed data,
                // map to 5006 with detail 5002.
                nRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
                return nRet;
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(nRet))
                {
                    strCngHttps = "OK";
                }
                else
                {
                    strCngHttps = "NG";
                }

                TimeSpan spTime = System.DateTime.Now - dtTimeTaken;
                // The timing line has no address because this method only parses text and contacts
                // no device.
                System.Diagnostics.Debug.WriteLine
                   (string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}",
                             spTime.TotalSeconds, strCngHttps)
                             );
            }

            return nRet;
        }


        /// <summary>
        /// カメラEVR 番地サイズ取得 (384用)
        /// ※ ダウンロード時はここで採取、送信元のサイズは最新のカメラから得る
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {
            // 64 EVR rows of 0x30-byte blocks at 0x30 steps from 0x2200: row n sits at 0x2200 +
            // n*0x30 (row 1 at 0x2230, row 63 at 0x2DD0), ending at 0x2E00 with no gaps. The
            // columns are address, size, and a third value that CamEvrAddrSizeGet does not read;
            // the trailing numbers are the step indexes.
            CAM_EVR_384_DAT = new int[64,3]
            {
                    {	0x2200,	0x30,   0x00},//0
                    {	0x2230,	0x30,   0x00},//1
                    {	0x2260,	0x30,   0x00},//2
                    {	0x2290,	0x30,   0x00},//3
                    {	0x22C0,	0x30,   0x00},//4
                    {	0x22F0,	0x30,   0x00},//5
                    {	0x2320,	0x30,   0x00},//6
                    {	0x2350,	0x30,   0x00},//7
                    {	0x2380,	0x30,   0x00},//8
                    {	0x23B0,	0x30,   0x00},//9
                    {	0x23E0,	0x30,   0x00},//10
                    {	0x2410,	0x30,   0x00},//11
                    {	0x2440,	0x30,   0x00},//12
                    {	0x2470,	0x30,   0x00},//13
                    {	0x24A0,	0x30,   0x00},//14
                    {	0x24D0,	0x30,   0x00},//15
                    {	0x2500,	0x30,   0x00},//16
                    {	0x2530,	0x30,   0x00},//17
                    {	0x2560,	0x30,   0x00},//18
                    {	0x2590,	0x30,   0x00},//19
                    {	0x25C0,	0x30,   0x00},//20
                    {	0x25F0,	0x30,   0x00},//21
                    {	0x2620,	0x30,   0x00},//22
                    {	0x2650,	0x30,   0x00},//23
                    {	0x2680,	0x30,   0x00},//24
                    {	0x26B0,	0x30,   0x00},//25
                    {	0x26E0,	0x30,   0x00},//26
                    {	0x2710,	0x30,   0x00},//27
                    {	0x2740,	0x30,   0x00},//28
                    {	0x2770,	0x30,   0x00},//29
                    {	0x27A0,	0x30,   0x00},//30
                    {	0x27D0,	0x30,   0x00},//31
                    {	0x2800,	0x30,   0x00},//32
                    {	0x2830,	0x30,   0x00},//33
                    {	0x2860,	0x30,   0x00},//34
                    {	0x2890,	0x30,   0x00},//35
                    {	0x28C0,	0x30,   0x00},//36
                    {	0x28F0,	0x30,   0x00},//37
                    {	0x2920,	0x30,   0x00},//38
                    {	0x2950,	0x30,   0x00},//39
                    {	0x2980,	0x30,   0x00},//40
                    {	0x29B0,	0x30,   0x00},//41
                    {	0x29E0,	0x30,   0x00},//42
                    {	0x2A10,	0x30,   0x00},//43
                    {	0x2A40,	0x30,   0x00},//44
                    {	0x2A70,	0x30,   0x00},//45
                    {	0x2AA0,	0x30,   0x00},//46
                    {	0x2AD0,	0x30,   0x00},//47
                    {	0x2B00,	0x30,   0x00},//48
                    {	0x2B30,	0x30,   0x00},//49
                    {	0x2B60,	0x30,   0x00},//50
                    {	0x2B90,	0x30,   0x00},//51
                    {	0x2BC0,	0x30,   0x00},//52
                    {	0x2BF0,	0x30,   0x00},//53
                    {	0x2C20,	0x30,   0x00},//54
                    {	0x2C50,	0x30,   0x00},//55
                    {	0x2C80,	0x30,   0x00},//56
                    {	0x2CB0,	0x30,   0x00},//57
                    {	0x2CE0,	0x30,   0x00},//58
                    {	0x2D10,	0x30,   0x00},//59
                    {	0x2D40,	0x30,   0x00},//60
                    {	0x2D70,	0x30,   0x00},//61
                    {	0x2DA0,	0x30,   0x00},//62
                    {	0x2DD0,	0x30,   0x00},//63
            };

            // VMD rows continue the same 0x30 pattern from 0x2E00, where the EVR range ends,
            // through 0x39D0, and serve steps 64 to 127.
            CAM_VMD_384_DAT = new int[64,3]
            {
                	{	0x2E00,	0x30,   0x00},    //64
                	{	0x2E30,	0x30,   0x00},    //65
                	{	0x2E60,	0x30,   0x00},    //66
                	{	0x2E90,	0x30,   0x00},    //67
                	{	0x2EC0,	0x30,   0x00},    //68
                	{	0x2EF0,	0x30,   0x00},    //69
                	{	0x2F20,	0x30,   0x00},    //70
                	{	0x2F50,	0x30,   0x00},    //71
                	{	0x2F80,	0x30,   0x00},    //72
                	{	0x2FB0,	0x30,   0x00},    //73
                	{	0x2FE0,	0x30,   0x00},    //74
                	{	0x3010,	0x30,   0x00},    //75
                	{	0x3040,	0x30,   0x00},    //76
                	{	0x3070,	0x30,   0x00},    //77
                	{	0x30A0,	0x30,   0x00},    //78
                	{	0x30D0,	0x30,   0x00},    //79
                	{	0x3100,	0x30,   0x00},    //80
                	{	0x3130,	0x30,   0x00},    //81
                	{	0x3160,	0x30,   0x00},    //82
                	{	0x3190,	0x30,   0x00},    //83
                	{	0x31C0,	0x30,   0x00},    //84
                	{	0x31F0,	0x30,   0x00},    //85
                	{	0x3220,	0x30,   0x00},    //86
                	{	0x3250,	0x30,   0x00},    //87
                	{	0x3280,	0x30,   0x00},    //88
                	{	0x32B0,	0x30,   0x00},    //89
                	{	0x32E0,	0x30,   0x00},    //90
                	{	0x3310,	0x30,   0x00},    //91
                	{	0x3340,	0x30,   0x00},    //92
                	{	0x3370,	0x30,   0x00},    //93
                	{	0x33A0,	0x30,   0x00},    //94
                	{	0x33D0,	0x30,   0x00},    //95
                	{	0x3400,	0x30,   0x00},    //96
                	{	0x3430,	0x30,   0x00},    //97
                	{	0x3460,	0x30,   0x00},    //98
                	{	0x3490,	0x30,   0x00},    //99
                	{	0x34C0,	0x30,   0x00},    //100
                	{	0x34F0,	0x30,   0x00},    //101
                	{	0x3520,	0x30,   0x00},    //102
                	{	0x3550,	0x30,   0x00},    //103
                	{	0x3580,	0x30,   0x00},    //104
                	{	0x35B0,	0x30,   0x00},    //105
                	{	0x35E0,	0x30,   0x00},    //106
                	{	0x3610,	0x30,   0x00},    //107
                	{	0x3640,	0x30,   0x00},    //108
                	{	0x3670,	0x30,   0x00},    //109
                	{	0x36A0,	0x30,   0x00},    //110
                	{	0x36D0,	0x30,   0x00},    //111
                	{	0x3700,	0x30,   0x00},    //112
                	{	0x3730,	0x30,   0x00},    //113
                	{	0x3760,	0x30,   0x00},    //114
                	{	0x3790,	0x30,   0x00},    //115
                	{	0x37C0,	0x30,   0x00},    //116
                	{	0x37F0,	0x30,   0x00},    //117
                	{	0x3820,	0x30,   0x00},    //118
                	{	0x3850,	0x30,   0x00},    //119
                	{	0x3880,	0x30,   0x00},    //120
                	{	0x38B0,	0x30,   0x00},    //121
                	{	0x38E0,	0x30,   0x00},    //122
                	{	0x3910,	0x30,   0x00},    //123
                	{	0x3940,	0x30,   0x00},    //124
                	{	0x3970,	0x30,   0x00},    //125
                	{	0x39A0,	0x30,   0x00},    //126
                	{	0x39D0,	0x30,   0x00}     //127
            };

            // Ten privacy rows for steps 128 to 137 with mixed sizes; from step 130 on they are
            // 0x12-byte blocks placed back to back, 0x1E08 + 0x12 = 0x1E1A and so on.
            CAM_PRIVACY_384_DAT = new int[10,3]
            {
                	{	0x240,	0x02,   0x00},	//128
                	{	0x1E00,	0x08,   0x00},	//129
                	{	0x1E08,	0x12,   0x00},	//130
                	{	0x1E1A,	0x12,   0x00},	//131
                	{	0x1E2C,	0x12,   0x00},	//132
                	{	0x1E3E,	0x12,   0x00},	//133
                	{	0x1E50,	0x12,   0x00},	//134
                	{	0x1E62,	0x12,   0x00},	//135
                	{	0x1E74,	0x12,   0x00},	//136
                	{	0x1E86,	0x12,   0x00}	//137
            };


            // A single preset row, used for step 138.
            CAM_PRISET_384_DAT = new int[1,3]
            {
                {	0x284,	0x08,   0x00}	//138 プリセット
            };

            // A single auto-pan row for step 139, the last valid step.
            CAM_AUTOPAN_384_DAT = new int[1,3]
            {
                {	0x276,	0x0E,   0x00}	//139 オートパン 
            };

        }

        /// <summary>
        /// カメラEVR 番地サイズ取得 (384用)
        /// </summary>
        /// <param name="GetCamEvrProcCnt">処理位置</param>
        /// <param name="Addr">結果(Addr)</param>
        /// <param name="Size">結果(Size)</param>
        /// <returns>終了か?　「false」の場合は終了！</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            //EVR (0～63)
            if (GetCamEvrProcCnt < 64)
            {
                // Steps map to tables by range: 0-63 EVR, 64-127 VMD, 128-137 privacy, 138 preset,
                // 139 auto-pan. Addresses are cast to short and sizes to sbyte before __hex_box;
                // every table address is below 0x8000 and every size below 0x80, so the casts keep
                // the values.
                Addr = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((short)CAM_EVR_384_DAT[GetCamEvrProcCnt,0]);
                Size = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_EVR_384_DAT[GetCamEvrProcCnt,1]);
            }
            //VMD (64～127)
            else if (GetCamEvrProcCnt < 128)
            {
                int cnt;
                // Subtracting the range start gives the row: step 100 reads VMD row 36, address
                // 0x2E00 + 36*0x30 = 0x34C0.
                cnt = GetCamEvrProcCnt - 64;
                Addr = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((short)CAM_VMD_384_DAT[cnt,0]);
                Size = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_VMD_384_DAT[cnt,1]);
            }
            //プライバシー (128～137)
            else if (GetCamEvrProcCnt < 138)
            {
                int cnt;
                // Step 131 reads privacy row 3, address 0x1E1A with size 0x12.
                cnt = GetCamEvrProcCnt - 128;
                Addr = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((short)CAM_PRIVACY_384_DAT[cnt,0]);
                Size = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_PRIVACY_384_DAT[cnt,1]);
            }
            //プリセット (138)
            else if (GetCamEvrProcCnt < 139)
            {
                int cnt;
                cnt = GetCamEvrProcCnt - 138;
                Addr = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((short)CAM_PRISET_384_DAT[cnt,0]);
                Size = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_384_DAT[cnt,1]);
            }
            //オートパン (139)
            else 
            {
                // Steps of 140 or more return false and leave Addr and Size unchanged; a negative
                // step passes the first range test, and indexing the EVR table throws
                // IndexOutOfRangeException.
                if (GetCamEvrProcCnt >= 140)
                {
                    //終了
                    return false;
                }
                
                int cnt;
                cnt = GetCamEvrProcCnt - 139;
                
                Addr = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((short)CAM_AUTOPAN_384_DAT[cnt,0]);
                Size = global::Lorvolin.Bus.AdminConsole.AcDocument.SaCamStdafx2.__hex_box((sbyte)CAM_AUTOPAN_384_DAT[cnt,1]);
            }
            // true means Addr and Size were set for a step from 0 to 139.
            return true;
        }

        /// <summary>
		/// FTP接続関連情報を設定する
		/// </summary>
		protected override void SetFTPInfo()
		{
			// Fixed setup file name and device folder for this model, stored in fields inherited
			// from the base class.
			m_NewSetupFileName = "iprosetup.dat";		//このカメラの設定ファイル名
			m_SetupFolerName = @"C:\";		//このカメラの設定ファイル格納フォルダー
		}

        #endregion

        #region static変数・初期化

        #region static初期化

        /// <summary>
        /// カメラ機能取得
        /// </summary>
		protected static string[] SET_CAMFUNC_384_TBL =
		{
			"PREHOME",		//(1)ホームポジション
			"PREAUTO",		//(2)ユーザースキャン
			"PRESELF",		//(3)登録ポジション
			"PREIMHOLD",	//(4)画像ホールド
			"ZOOM",			//(5)Eレベルズーム
			"PTZDPMODE",	//(6)PTZ表示
			"PTZTILT",		//(7)チルトリミット
			"PTZENDLESS"	//(8)PTZエンドレス
		};

        /// <summary>
        /// カメラ機能取得名称
        /// </summary>
		protected static string[] SET_CAMFUNC_PARAM_384_TBL =
		{
			"hp",							// 機能有効
			"atmode",						// ユーザースキャン
			"selfreturn",					// セルフ/オート復帰
			"imghold",						// 画像ホールド
			"elzoom",						// Ｅレベルズームに関する設定
			"ptz_display",					// ＰＴＺ表示の設定
			"tlimit",						// チルトリミットに関する設定
			"endless"						// エンドレスモードの設定
		};

        /// <summary>
        /// 画像付加情報取得
        /// </summary>
		protected static string[] SET_BASIC_384_TBL =
		{
			"TIMEDISP",				//(1)表示時刻
			"OSDPOSI",				//(2)点灯箇所
			"OSDSIZE",				//(3)マスク
			"OSDNAMEDISP",			//(4)台数表示
			"OSDNAME",				//(5)撮影場所
			"BRIGHTNESSDISP",		//(6)屋内外検
			"UPSIDEDOWN"			//(7)天吊上下反転
		};

        /// <summary>
        /// ベーシック設定ページ取得 名称
        /// </summary>
		protected static string[] SET_BASIC_PARAM_384_TBL =
		{
			"time_display",						// 時刻を表示するか
			"display_place",					// 表示位置
			"display_size",						// 表示サイズ
			"camid_display",					// カメラIDを表示するか
			"camid",							// カメラ名称の文字列
			"bright_disp",
			"upsidedown"
		};

        /// <summary>
        /// 画像調整ページ取得カメラ情報
        /// </summary>
		protected static string[] IMAGE_ADJUST_384_TBL =
		{
			"WHITEBAL",			//(1)ホワイトバランス
			"APERTURE",			//(2)輪郭強調レベル

			"SENSITIVITY",		//(3)低照度限界感度
			"BLC",				//(4)BLCレベル
			"ALCELC",			//(5)ALC/ELC
			"MEGASD",			//(6)メガD効果
			"SHUTTER",			//(7)エレクトロニックシャッター
			"AGC",				//(8)感度アップ(AGC)効果
			"DNR",				//(9)DNR効果レベル
			"CHROMA",			//(10)クロマ抑制レベル
			"PEDESTAL",			//(11)ペデスタルレベル
			"BW,",				//(12)モノクロ自動切替
			"BWLEVEL",			//(13)白黒判別調整
			"BWTIME",			//(14)白黒切替時間
			"DARKCOMP",			//(15)暗部補正に関する設定
			"RVOL",				//(16)赤R調整
			"BVOL",				//(17)青B調整
			"FACESD"			//(18)顔SD機能
		};

        /// <summary>
        /// 画像調整ページ取得モード情報
        /// </summary>
		protected static string[] IMAGE_ADJUST_PARAM_384_TBL =
		{
			"whitebalance",						// ホワイトバランス
			"sharpness",						// シャープネス
			"slowshutter",						// スロー（オート）シャッター
			"blc",								// BLC補正
			"alc_elc",							// ALC/ELC効果
			"sd",								// メガスーパーD効果
			"shutter",							// 電子シャッター
			"agc",								// AGC効果
			"dnr",								// DNR効果
			"chroma",							// クロマレベル
			"pedestal",							// ペデスタル効果
			"black_white",						// 白黒判別
			"black_white_level",				// 白黒判別調整
			"black_white_time",					// 白黒切替え時間
			"dark_revise",						// 暗部補正
			"rvol",								// 赤R調整
			"bvol",								// 青B調整
			"sd_face"							// 顔SD
		};

        /// <summary>
        /// マスク画像調整ページ取得カメラ情報
        /// </summary>
		protected static string[] IMAGE_ADJUST_384_TBL2 =
		{
			"CGI_IMAGE_ADJUST_MASKAREA"
		};

        /// <summary>
        /// マスク画像調整ページ取得モード情報
        /// </summary>
		protected static string[] IMAGE_ADJUST_PARAM_384_TBL2 =
		{
			"mask=set&maskarea"
		};

        /// <summary>
        /// VMD設定一覧を取得する
        /// </summary>
		protected static string[] VMDAREA_384_TBL =
		{
			"VMDULX1","VMDULY1","VMDBRX1","VMDBRY1",
			"VMDULX2","VMDULY2","VMDBRX2","VMDBRY2",
			"VMDULX3","VMDULY3","VMDBRX3","VMDBRY3",
			"VMDULX4","VMDULY4","VMDBRX4","VMDBRY4",
			"VMDAREA","VMDAREA2","VMDAREA3","VMDAREA4",
            "PRENO",
			"VMDSTATUS1","VMDSTATUS2","VMDSTATUS3","VMDSTATUS4",
			"VMDSENSE","VMDSENSE2","VMDSENSE3","VMDSENSE4",
			"VMDLIGHTC"
		};

        /// <summary>
        /// VMD設定一覧を取得するパラメータ
        /// </summary>
		protected static string[] VMDAREA_PARAM_384_TBL =
		{
			"area1_ulx","area1_uly","area1_brx","area1_bry",
			"area2_ulx","area2_uly","area2_brx","area2_bry",
			"area3_ulx","area3_uly","area3_brx","area3_bry",
			"area4_ulx","area4_uly","area4_brx","area4_bry",
			"area1_th","area2_th","area3_th","area4_th",
            "preno=0",
			"area1_state","area2_state","area3_state","area4_state",
			"area_sens","area_sens2","area_sens3","area_sens4",
			"suspend_ld"
		};

        #endregion
        #endregion
    }
}
