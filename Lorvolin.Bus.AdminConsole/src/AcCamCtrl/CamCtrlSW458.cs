/*
 * Converts a PCS settings file into HTTP CGI requests for one camera model, and reads and writes
 * camera-block memory through /cgi-bin/cam_evr, on top of CamCtrlSP509. UploadProperty checks the
 * file's extension, its two-byte signature and a version from 1 to 3, then pulls out the system
 * configuration, the settings text and the camera-block entries. After reading the device's
 * current settings and preparing FTP access, it sends group 1 settings, the camera-block writes,
 * the FTP settings, the FTPS server choice and finally group 3, which is merged with the device's
 * current settings. Text settings are found by key name and renamed to CGI parameter names through
 * paired tables, whose entries must keep the same order and length. Camera-block reads go one
 * entry per GetCamEvr call, indexed by m_GetCamEvrProcCnt over 22 address and size rows that
 * CamEvrAddrSizeSet stores in static arrays shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Globalization;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	/// カメラ制御クラス405の派生クラス（for Lorvolin Device） NX用v3.22 PCS変換対応
	/// </summary>
	public class CamCtrlSW458 : CamCtrlSP509
	{
		/*==========================================================================*/
		/* デーモンクラス定義                                                       */
		/*==========================================================================*/
        // CAM_EVR設定値(ﾌﾟﾘｾｯﾄﾎﾟｼﾞｼｮﾝ+絞り補正で更新分) SW458 2016/03/10
        protected static int[,] CAM_EVR_458_DAT;

        // CAM_EVR設定値（ﾌﾟﾘｾｯﾄﾎﾟｼﾞｼｮﾝ）
        protected static int[,] CAM_PRISET_458_DAT;

        // CAM_EVR設定値（ｲﾒｰｼﾞﾓｰﾄﾞ）
        protected enum eImageMode {
            FISHEYE_IMAGEMODE = 0,
            img_pattern = 1,
        }
        /// <summary>
        /// Five rows that cover combined indexes 17 to 21 in CamEvrAddrSizeGet. Like the other two
        /// CAM_EVR tables, it stays null until CamEvrAddrSizeSet runs. Each row holds an address, a
        /// byte count and a third column that CamEvrAddrSizeGet does not read.
        /// </summary>
        protected static int[,] CAM_PRISET_IMGMODE_458_DAT;

		// 機能設定ﾃｰﾌﾞﾙ
		protected static string[] SET_BASIC_396_TBL =
		{ 
			"UPSIDEDOWN"
		};
		// 機能設定ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ
		protected static string[] SET_BASIC_PARAM_396_TBL =
		{ 
			"upsidedown"
		};

		// カメラ機能設定ﾃｰﾌﾞﾙ
		protected static string[] SET_CAMFUNC_384_TBL =
		{ 
			"PREAUTO",
			"PRESELF"
		};
		// カメラ機能設定ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ
		protected static string[] SET_CAMFUNC_PARAM_384_TBL =
		{ 
			"atmode",
			"selfreturn"
		};
		// 画質調整ﾃｰﾌﾞﾙ
		protected static string[] IMAGE_ADJUST_355_TBL =
		{ 
			"WHITEBAL",
			"APERTURE",
			"SENSITIVITY",
			"BLC",
			"ALCELC",
			"MEGASD",
			"SHUTTER",
			"AGC",
			"DNR",
			"CHROMA",
			"PEDESTAL",
			"BW,",
			"DARKCOMP",
			"RVOL",
			"BVOL"
		};
		// 画質調整ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ
		protected static string[] IMAGE_ADJUST_PARAM_355_TBL =
		{ 
			"whitebalance",
			"sharpness",
			"slowshutter",
			"blc",
			"alc_elc",
			"sd",
			"shutter",
			"agc",
			"dnr",
			"chroma",
            "pedestal",
            "black_white",
            "dark_revise",
            "rvol",
            "bvol"
		};
		// 画質調整ﾃｰﾌﾞﾙ2
		protected static string[] IMAGE_ADJUST_355_TBL2 =
		{ 
			"CGI_IMAGE_ADJUST_MASKAREA"
		};
		// 画質調整ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ2
		protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 =
		{ 
			"mask=set&maskarea"
		};
		// プライバシーマスクテーブル
		protected static string[] PRIVACYMODE_355_TBL =
		{ 
			"PRVULX1",
			"PRVULY1",
			"PRVBRX1",
			"PRVBRY1",
			"PRVULX2",
			"PRVULY2",
			"PRVBRX2",
			"PRVBRY2",
			"PRVULX3",
			"PRVULY3",
			"PRVBRX3",
			"PRVBRY3",
			"PRVULX4",
			"PRVULY4",
			"PRVBRX4",
			"PRVBRY4",
			"PRVMODE1",
			"PRVMODE2",
			"PRVMODE3",
			"PRVMODE4"
		};
		// プライバシーマスクパラメータテーブル
		protected static string[] PRIVACYMODE_PARAM_355_TBL =
		{ 
			"area1_ulx",
			"area1_uly",
			"area1_brx",
			"area1_bry",
			"area2_ulx",
			"area2_uly",
			"area2_brx",
			"area2_bry",
			"area3_ulx",
			"area3_uly",
			"area3_brx",
			"area3_bry",
			"area4_ulx",
			"area4_uly",
			"area4_brx",
			"area4_bry",
			"zone1_display",
			"zone2_display",
			"zone3_display",
			"zone4_display"
		};
		// 動体検知エリアテーブル
		protected static string[] VMDAREA_355_TBL =
		{ // VS35Dに対しNX0.97.01にしたら パラメータ名が変更した 2013/04/18   ソフトチーム SW355 v2.63 対応
			"VMDULX1",
			"VMDULY1",
			"VMDBRX1",
			"VMDBRY1",
			"VMDULX2",
			"VMDULY2",
			"VMDBRX2",
			"VMDBRY2",
			"VMDULX3",
			"VMDULY3",
			"VMDBRX3",
			"VMDBRY3",
			"VMDULX4",
			"VMDULY4",
			"VMDBRX4",
			"VMDBRY4",
			"VMDAREA",
			"VMDAREA2",
			"VMDAREA3",
			"VMDAREA4",
			"VMDSTATUS1",
			"VMDSTATUS2",
			"VMDSTATUS3",
			"VMDSTATUS4",
			"VMDSENSE",
			"VMDSENSE2",
			"VMDSENSE3",
			"VMDSENSE4",
			"VMDLIGHTC"
		};
		// 動体検知エリアパラメータテーブル
		protected static string[] VMDAREA_PARAM_355_TBL =
		{
			"area1_ulx",
			"area1_uly",
			"area1_brx",
			"area1_bry",
			"area2_ulx",
			"area2_uly",
			"area2_brx",
			"area2_bry",
			"area3_ulx",
			"area3_uly",
			"area3_brx",
			"area3_bry",
			"area4_ulx",
			"area4_uly",
			"area4_brx",
			"area4_bry",
			"area1_th",
			"area2_th",
			"area3_th",
			"area4_th",
			"area1_state",
			"area2_state",
			"area3_state",
			"area4_state",
			"area_sens",
			"area_sens2",
			"area_sens3",
			"area_sens4",
			"suspend_ld"
		};

		//**************************************
		// SW458で新規追加分
		//**************************************
		// ｲﾒｰｼﾞﾓｰﾄﾞ選択ﾃｰﾌﾞﾙ
		protected static string[] IMGMODE_458_TBL =
		{ 
			"FISHEYE_UPSIDEDOWN",
			"FISHEYE_IMAGEMODE",
		};
		// ｲﾒｰｼﾞﾓｰﾄﾞ選択ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ(imgmode_458[x][n] 対応)
		protected static string[] IMGMODE_PARAM_458_TBL =
		{ 
			"layout",
			"img_pattern",
		};
		/// ﾊﾟﾅﾎﾟｽからﾛｰﾘﾝｸﾞﾎﾟｽへの変換表定義
		/// ﾊﾟﾅﾎﾟｽ, ﾛｰﾘﾝｸﾞﾎﾟｽ
		protected static string[,] imgmode_458 =
		{
			{ "wpanorama",          "wpanorama"},
			{ "1m_wpanorama",       "1m_wpanorama"},
			{ "QuadPTZ",            "ptz_4"},
			{ "SinglePTZ",          "ptz_1"},
			{ "wpanorama_QuadPTZ",    "double_2_4"},
			{ "wpanorama_SinglePTZ",  "double_2_1"},
			{ "panorama",           "panorama" },
			{ "1m_panorama",        "1m_panorama" },
			{ "QuadPTZ",            "ptz_4"},
			{ "SinglePTZ",          "ptz_1"},
			{ "panorama_QuadPTZ",     "double_1_4"},
			{ "panorama_SinglePTZ",   "double_1_1"},
			{ "3m_fisheye",         "3m_fisheye"},
			{ "1.3m_fisheye",       "1.3m_fisheye"},
			{ "wpanorama_1.3m_fisheye", "double_2_f"},
			{ "1m_wpanorama_1.3m_fisheye", "double_2l_f"},
			{ "1.3m_fisheye_QuadPTZ", "double_f_4"},
			{ "panorama_1.3m_fisheye", "double_1_f"},
			{ "1m_panorama_1.3m_fisheye", "double_1l_f"},
			{ "4stream",			"4stream"}
		};

		// 動体検知情報ﾃｰﾌﾞﾙ
		protected static string[] VMDINFO_458_TBL =
		{ 
			"VMDINFO"
		};
		// 動体検知情報ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ
		protected static string[] VMDINFO_PARAM_458_TBL =
		{ 
			"vmdinfo"
		};

		// VIQSｴﾘｱ設定情報ﾃｰﾌﾞﾙ
		protected static string[] VIQS_458_TBL =
		{ 
			"VIQSSTREAM1",
			"VIQSSTREAM2",
			"VIQSULX",
			"VIQSULY",
			"VIQSBRX",
			"VIQSBRY",
			"VIQSULX2",
			"VIQSULY2",
			"VIQSBRX2",
			"VIQSBRY2"
		};
		// VIQSｴﾘｱ設定情報ﾊﾟﾗﾒｰﾀﾃｰﾌﾞﾙ
		protected static string[] VIQS_PARAM_458_TBL =
		{ 
			"stream1",
			"stream2",
			"area_ulx",
			"area_uly",
			"area_brx",
			"area_bry",
			"area2_ulx",
			"area2_uly",
			"area2_brx",
			"area2_bry"
		 };
		/*==========================================================================*/
		/* ﾌﾟﾛﾊﾟﾃｨ                                                                 */
		/*==========================================================================*/

		/// <summary>
		/// 機種区分取得処理
		/// </summary>
		public override int ModelNo
		{
			get
			{
				// The value is fixed for this class and does not depend on what the connected
				// device reports.
				return 116;
			}
		}

		/*==========================================================================*/
		/* 実装処理                                                                 */
		/*==========================================================================*/

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public CamCtrlSW458()
		{
		}

		/// <summary>
		/// 環境設定情報ﾀﾞｳﾝﾛｰﾄﾞ処理
		/// </summary>
		/// <param name="ipAddr"></param>
		/// <param name="strWinSavePath"></param>
		/// <param name="strWinSaveFileName"></param>
        /// <param name="bHttps">HTTPSフラグ</param>
        /// <returns></returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // アドレス情報設定
            CamEvrAddrSizeSet();
            // 複数回処理
            return DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
        }

        /// <summary>
        /// カメラ部設定ｱｯﾌﾟﾛｰﾄﾞ処理
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="idataNum"></param>
        /// <param name="strEEPROM"></param>
        /// <param name="strByte"></param>
        /// <param name="strCamEvr"></param>
        /// <param name="bHttps">HTTPSフラグ</param>
        /// <returns></returns>
        public override int UploadCamEvr(
			IPAddress ipAddr,
			ref int idataNum, 
			ref string[] strEEPROM,
			ref string[] strByte,
			ref string[] strCamEvr,
            bool bHttps
		)
		{
			// Writes camera-block entries one at a time: entry i sends strEEPROM[i] as add,
			// strByte[i] as size and strCamEvr[i] as data in a mode=we POST to /cgi-bin/cam_evr.
			// Each of the three arrays must therefore hold at least idataNum items. With idataNum
			// 0, no request is made and the result is normal. With 5 entries the call takes at
			// least 5 seconds, because of the one-second pause before each POST.
			int iret = (int)DeviceCtrl.RETURN_CODES.RC_NORMAL;
			ProtocolHttp  protocolHttp = null;
			
			// 例外ﾛｸﾞ出力用
			AdminConsoleException adminConsoleException = null;
			Exception exception = null;
			string jobState;

            // 所要時間計測
            DateTime startDateTime = DateTime.Now;

			try
			{
                // Credentials and port come from the fields that UploadProperty overwrites at its
                // start, so these must be set before this method is called.
                string adminPassword = m_strAdminPassword;
                string adminUserName = m_strAdminUserName;
                int portNo = m_nHttpPortNo;

				protocolHttp  = new ProtocolHttp (ipAddr, portNo, adminUserName, adminPassword );
                if (bHttps == true)
                {
                    // For HTTPS the host address is given separately, as text built by ConvertIp
                    // from the address bytes.
                    protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }
				int iwCnt;
				for (iwCnt=0;iwCnt<idataNum;iwCnt++)
				{
					// These are declared inside the loop, so a failure log only shows the state
					// and response of the request that failed.
					int httpState = -1;
					string httpRes = string.Empty;

					/*==========================================================================*/
					// 待ち処理(1秒待ち)
					/*==========================================================================*/
					System.Threading.Thread.Sleep(1000);

                    //---- ｶﾒﾗ部データ設定
                    iret = protocolHttp.HttpPost("/cgi-bin/cam_evr", string.Empty, string.Format("mode=we&add={0}&size={1}&data={2}", strEEPROM[iwCnt], strByte[iwCnt], strCamEvr[iwCnt]),
                                        ref httpState, ref httpRes, bHttps);
					// The loop stops at the first failed write. Entries sent before it stay
					// written on the device, and later entries are not sent.
					if (!protocolHttp.IsSuccess(iret))
					{
						// エラー発生時ログ出力
						SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", protocolHttp.UriText, "/cgi-bin/set_server", "ftpserver=1", httpState, httpRes, protocolHttp.LastOsError));
                        // The HTTP result goes into the detail part of the packed code, so callers
                        // can see which status ended the loop. The finally block still runs and
                        // records the elapsed time.
                        return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, iret);
					}
				}
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
			}
			catch (AdminConsoleException AdminConsoleException)
			{
				adminConsoleException = AdminConsoleException;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(adminConsoleException);
				// Both exception paths produce the same code pair, so a caller cannot tell an
				// AdminConsoleException apart from any other failure in this method.
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
			}
			catch (Exception Exception)
			{
				exception = Exception;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(exception);
                iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
            }
			finally
			{
                //ｴﾗｰ情報ログ出力
                if (true == DeviceCtrl.IsSuccess(iret))
                {
                    jobState = "OK";
                }
                else
                {
                    jobState = "NG";
                }
                // Timing goes only to the debug output and never changes the returned code.
                TimeSpan tsSpan = DateTime.Now - startDateTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}", tsSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), jobState));
            }

			return iret;
        }

        /// <summary>
        /// 基本設定・プロパティ情報ｱｯﾌﾟﾛｰﾄﾞ処理
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="ftpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="uploadFileName"></param>
        /// <param name="modelName"></param>
        /// <param name="getInfo"></param>
        /// <param name="bHttps">HTTPSフラグ</param>
        /// <returns></returns>
		public override int UploadProperty(
			IPAddress ipAddr, 
			int httpPortNo,
			int ftpPortNo,
			string userName, 
			string password, 
			string uploadFileName,
			string modelName,
			ref DeviceCtrl.StGetInfo getInfo,
            bool bHttps
		)
		{
			// Validates a PCS file and replays its settings on the device at ipAddr. The
			// connection fields are overwritten first, so every later helper, including
			// UploadCamEvr and GetCamEvr, uses these credentials and ports. A failed check or step
			// throws AdminConsoleException carrying a packed code, which the catch returns
			// unchanged. Other exceptions become MSG_NG_VALIDATE_PROP with MSG_NG_EXECUTE. A
			// failure to read the device's current settings is different: it returns its code
			// directly.
			int iret;
			// 例外ﾛｸﾞ出力用
			AdminConsoleException adminConsoleException = null;
			Exception exception = null;

			try
			{
            // A null address is rejected before any field is touched. The ArgumentNullException
            // lands in the generic catch and comes back as MSG_NG_VALIDATE_PROP with
            // MSG_NG_EXECUTE.
            if (ipAddr == null)
            {
                throw new ArgumentNullException("ipAddr");
            }
            m_strAdminUserName = userName;
            m_strAdminPassword = password;
            m_nFtpPortNo = ftpPortNo;
            m_nHttpPortNo = httpPortNo;

            string uploadVersion = getInfo.ver;	// ｱｯﾌﾟﾛｰﾄﾞﾌｧｲﾙバージョン
			
			string upFileExt = Path.GetExtension(uploadFileName);
			// The comparison ignores case, so a name ending in .PCS passes. A name with no
			// extension gives an empty extension and fails with the format code.
			if  (0 != string.Compare(upFileExt, ".pcs", true, CultureInfo.CurrentCulture))
			{
                //拡張子がないまたは異なる
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
				throw new AdminConsoleException(iret);
			}

            // Existence is checked on its own, so a missing file reports MSG_NG_PROP_FILE_OPEN
            // rather than the format code.
            if (File.Exists(uploadFileName) != true)
            {
                iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_PROP_FILE_OPEN);
				throw new AdminConsoleException(iret);
            }
			
			// 	バッファの中身をバイナリで表示
			byte[] allpcs = File.ReadAllBytes(uploadFileName);
			if (null == allpcs)
			{
				// ﾌｧｲﾙが読み込めません。パスおよびアクセス権を確認してください
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
				throw new AdminConsoleException(iret);
			}

			// Encoding オブジェクトを取得
			Encoding ceds = Encoding.UTF8;
			// デコードして表示
			string allpcsStr = ceds.GetString(allpcs, 0, 2);
			// The first two bytes, decoded as UTF-8, form the signature and must be exactly "CS".
			// A file shorter than two bytes makes GetString throw. That case ends in the generic
			// catch, not in this format code.
			if (true == string.IsNullOrEmpty(allpcsStr))
			{
                // ﾌﾟﾛﾊﾟﾃｨ情報取得エラー
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_PCS_FILE_CONVERT_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
				throw new AdminConsoleException(iret);
			}
            else if (allpcsStr != "CS")
            {
                // ﾌﾟﾛﾊﾟﾃｨ情報取得エラー
                iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_PCS_FILE_CONVERT_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
                throw new AdminConsoleException(iret);
            }

			// Bytes 2 and 3 hold the version parts, and each is taken as its plain byte value.
			int verHigh = 0;
			int verMid = 0;

			// 16進→10進に変換してもしょーがないので、10進で存在する数字のみ抜き出す。
			if (!int.TryParse(allpcs[2].ToString(), out verHigh))
			{
                // ﾌﾟﾛﾊﾟﾃｨ情報取得エラー
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_PCS_FILE_CONVERT_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
				throw new AdminConsoleException(iret);
			}

			if (!int.TryParse(allpcs[3].ToString(), out verMid))
			{
                // ﾌﾟﾛﾊﾟﾃｨ情報取得エラー
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_PCS_FILE_CONVERT_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
				throw new AdminConsoleException(iret);
			}
			// 16進なので16を乗算して加算
			int pcsVer = (verHigh * 16) + verMid;
			// The version is built as high times 16 plus low. Bytes 0x00 and 0x03 give 3, while
			// 0x01 and 0x00 give 16. Only 1, 2 and 3 are accepted; any other value skips this
			// block and reaches the format error below it.
			if ( (1 == pcsVer)
				|| (2 == pcsVer)
                || (3 == pcsVer)
                )
			{
				byte[] systemCfg = null;
				// The three extractions below read the same buffer with the same version. All
				// three must succeed before anything is sent to the device, so a malformed file
				// leaves the device unchanged.
				iret = GetSystemcfgFromPCSFile(ref allpcs, ref systemCfg, pcsVer);
				if ( false == DeviceCtrl.IsSuccess(iret) )
				{
					throw new AdminConsoleException(iret);
				}
				string setData = string.Empty;
				// setData is the settings text that the group 1, FTPS and group 3 steps later
				// search by key name.
				iret = GetSetdataFromPCSFile(ref allpcs, ref setData, pcsVer);
				if ( false == DeviceCtrl.IsSuccess(iret) )
				{
					throw new AdminConsoleException(iret);
				}
                int datanum = 0;
                string[] strEEPROM = null;
                string[] strByte = null;
                string[] strCamEvr = null;
                // datanum and the three arrays describe the camera-block writes. They are filled
                // here and passed by reference to both UploadCamEvr2 and UploadCamEvr further
                // down.
                iret = GetCamEvrFromPCSFile(ref allpcs, ref datanum, ref strEEPROM, ref strByte, ref strCamEvr, pcsVer);
                if (false == DeviceCtrl.IsSuccess(iret))
				{
					throw new AdminConsoleException(iret);
				}

				// ﾌﾟﾛﾊﾟﾃｨ情報取得
				byte[] currentsetbuf = null;
				// Reads the device's current settings before anything is changed. The buffer is
				// kept and later decoded for the group 3 merge.
				int rc = GetSetdata(ipAddr, ref currentsetbuf, bHttps);
				if ( false == DeviceCtrl.IsSuccess(rc) )
				{
                    // This failure returns directly instead of throwing. The catch blocks are
                    // skipped, and nothing has been written to the device yet.
                    return rc;
				}

                //********************************** 
				// FTPｻーバ被ｱｸｾｽ権限確認
                //**********************************
                CamNetworkInfo camFtpConf = null; 
                // camFtpConf is filled by this check and used right after, by the FTP upload and
                // by group 3. A success code here is therefore expected to come with a non-null
                // object.
                iret = CheckedFTPpermission(ipAddr, ref camFtpConf, bHttps);
                if (false == DeviceCtrl.IsSuccess(iret))
                {
                    throw new AdminConsoleException(iret);      //ｱｸｾｽ拒否
                }

                //FTPｱｸｾｽ不可ならFTPｻーﾊﾞを作成
                if (false == camFtpConf.CanAccessFtp)
				{
					// When FTP cannot be reached, the FTP server setting is set to 1 before any
					// upload. The FTPS value taken from the file may change this setting again
					// further down.
					iret = SetFTPserver(ipAddr, 1, bHttps); // CAMFTPｻーバ
					if ( false == DeviceCtrl.IsSuccess(iret) )
					{
						throw new AdminConsoleException(iret);
					}
				}

                // ｶﾒﾗ部関連のみ先にｱｯﾌﾟﾛｰﾄﾞする
                iret = UploadCamEvr2(ipAddr, ref datanum, ref strEEPROM, ref strByte, ref strCamEvr, bHttps);
                // In this class UploadCamEvr2 returns normal without sending anything. The
                // camera-block data is written only by the UploadCamEvr call that follows group 1.
                if (false == DeviceCtrl.IsSuccess(iret))
                {
                    throw new AdminConsoleException(iret);
                }

                // Group 1 is sent before the camera-block writes. Its CGI list comes from the
                // settings text extracted from the file.
                iret = UploadSetdata1(ipAddr, setData, bHttps);
                if (false == DeviceCtrl.IsSuccess(iret))
                {
                    throw new AdminConsoleException(iret);
                }

                // ｶﾒﾗ部関連のみ先にｱｯﾌﾟﾛｰﾄﾞする
                iret = UploadCamEvr(ipAddr, ref datanum, ref strEEPROM, ref strByte, ref strCamEvr, bHttps);
                // UploadCamEvr pauses one second per entry, so this step's duration grows with
                // datanum.
                if (false == DeviceCtrl.IsSuccess(iret))
                {
                    throw new AdminConsoleException(iret);
                }

                // FTPｻｰﾊﾞ設定ｱｯﾌﾟﾛｰﾄﾞ処理
                SetFTPInfo();
                string[] strFtpSetData = null;
                // The FTP settings upload gets the system configuration taken from the file and
                // the FTP access information found earlier. strFtpSetData is passed as null.
                iret = UploadFTPInfo(ipAddr, systemCfg, strFtpSetData, camFtpConf, bHttps);
                if (false == DeviceCtrl.IsSuccess(iret))
                {
                    throw new AdminConsoleException(iret);
                }

                int nSetServerPos = 0;
                // Only the first "FTPS," occurrence in the text is used. If the key is absent, the
                // FTPS server setting is not sent.
                nSetServerPos = setData.IndexOf("FTPS,", 0);
                if (nSetServerPos >= 0) {
				    // The value starts 6 characters after the key, one past the 5 characters of
				    // "FTPS,". For a key found at position 100, the value starts at 106.
				    int nSetServerBase = nSetServerPos + 6;
				    // The value ends COMV_OFFSIZE2 characters before the next COMV_LF, or at the
				    // next QUOTE on the last line.
				    int nSetServerLen = setData.IndexOf(COMV_LF, nSetServerBase) - (COMV_OFFSIZE2 + nSetServerBase);
				    if (nSetServerLen < 0) {
				    	nSetServerLen = setData.IndexOf(QUOTE, nSetServerBase) - nSetServerBase;
				    }
				    // A negative length that survives both searches makes Substring throw, and
				    // that case ends in the generic catch.
				    string hParam = setData.Substring(nSetServerBase, nSetServerLen);
				    int ftpServer = -1;
				    bool bParse = int.TryParse(hParam, out ftpServer);
				    // A value that does not parse as an integer is skipped, and no FTPS server
				    // request is made for it.
				    if (bParse == true)
				    {
                        // FTPSｻｰﾊﾞ設定ｱｯﾌﾟﾛｰﾄﾞ処理
                        iret = SetFTPserver(ipAddr, ftpServer, bHttps);
                        if (false == DeviceCtrl.IsSuccess(iret))
                        {
                            throw new AdminConsoleException(iret);
                        }
				    }
                }

                // 付加情報設定ｱｯﾌﾟﾛｰﾄﾞ1実施
                long mergeFlg = 1;
                // The device's current settings are decoded as UTF-8 text for the group 3 merge.
                // mergeFlg is fixed at 1 on this path.
                string strHResult = Encoding.UTF8.GetString(currentsetbuf);
                //付加情報設定ｱｯﾌﾟﾛｰﾄﾞ1
                iret = UploadSetdata3Sw458(ipAddr, setData, strHResult, camFtpConf, mergeFlg, bHttps);
				if ( false == DeviceCtrl.IsSuccess(iret) )
				{
					throw new AdminConsoleException(iret);
				}

				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
				// Success is reported only after every step, from validation through group 3, has
				// returned a success code.
				return iret;
			}

			// Reached only when the version is not 1, 2 or 3.
			iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_PCS_FILE_CONVERT_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PCS_FILE_CONTENT);	// "アップロードファイルの形式が不正です。:非対応PCS"
			throw new AdminConsoleException(iret);
			}
			catch (AdminConsoleException AdminConsoleException)
			{
				adminConsoleException = AdminConsoleException;
				// ｴﾗｰﾛｸﾞ出力
				Debug.WriteLine(adminConsoleException.ToString());
				// The packed code carried by the exception is returned as it is, so the caller
				// sees which step failed.
				iret = adminConsoleException.ErrorCode;
			}
			catch (Exception Exception)
			{
				exception = Exception;
				// ｴﾗｰﾛｸﾞ出力
				Debug.WriteLine(exception.ToString());
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
			}
			return iret;
		}


		/// <summary>
		/// 機器情報取得処理
		/// </summary>
		/// <param name="ipAddr"></param>
		/// <param name="numData"></param>
		/// <param name="addData"></param>
		/// <param name="sizeData"></param>
		/// <param name="resData"></param>
        /// <param name="bHttps">HTTPSフラグ</param>
        /// <returns></returns>
		protected override int GetCamEvr(
			IPAddress ipAddr,
			ref byte[] numData,
			ref byte[] addData, 
			ref byte[] sizeData, 
			ref byte[] resData,
            bool bHttps
			)
		{
			// Reads one camera-block entry per call. The entry index is m_GetCamEvrProcCnt, which
			// this method reads but never advances. For indexes 0 to 21 it sets
			// m_GetCamEvrProcFlg, fetches that range with a mode=re GET on /cgi-bin/cam_evr and
			// fills the four ref arrays. From 22 on it clears the flag and returns normal without
			// making any request.
			int iret = 0;
			ProtocolHttp  protocolHttp = null;
			// 例外ﾛｸﾞ出力用
			AdminConsoleException adminConsoleException = null;
			Exception exception = null;
            string jobState;

            // 所要時間計測
            DateTime startDateTime = DateTime.Now;

			WebResult webRes = null;
			try
			{
				string adminPassword = m_strAdminPassword;
				string adminUserName = m_strAdminUserName;
				int portNo = m_nHttpPortNo;
				protocolHttp = new ProtocolHttp (ipAddr, portNo, adminUserName, adminPassword );
                if (bHttps == true)
                {
                    protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

				// The row tables used through CamEvrAddrSizeGet are null until CamEvrAddrSizeSet
				// has run; DownloadSetupFile runs it first. Without it, the lookup throws and the
				// generic catch reports MSG_NG_DOWNLOAD_CAM_EVR.
				int iCamEvr = m_GetCamEvrProcCnt;
				string eepromAdd="";
				string eepromSize="";
				if (iCamEvr < 22)
				{

					//アップロードフラグを設定
					m_GetCamEvrProcFlg = true;

					// アドレス・ｻｲｽﾞを設定
					if (!CamEvrAddrSizeGet(iCamEvr, ref eepromAdd, ref eepromSize))
					{
						// The failing index is carried as the detail code.
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_DOWNLOAD_CAM_EVR, m_GetCamEvrProcCnt));
					}

					string downloadUrl = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", eepromAdd, eepromSize);
					//---- 適当な変数を初期化
					webRes = protocolHttp.HttpGet(downloadUrl, ProtocolHttp.ResponseTypes.String, bHttps);
					// A failed status ends the read with the status as the detail code. The ref
					// arrays keep the values they had on entry.
					if (!protocolHttp.IsSuccess(webRes.StatusCode))
					{
						// エラー発生時ログ出力
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_DOWNLOAD_CAM_EVR, webRes.StatusCode));
					}

					string webResStr = string.Copy(webRes.ResponseString);
						
					int pos = 0;
					int pos2 = 0;
					Encoding Utf8EncObj = Encoding.UTF8;

					// アドレス解析
                    string vAddress = "var sAddress";	// アドレス情報取得
					// The response is parsed as text. Each value starts four characters after its
					// variable name and runs up to the next double quote. sAddress is searched
					// from the start, then sSize and sData are each searched from just past the
					// previous match, so the response must list them in that order.
					pos = webResStr.IndexOf(vAddress, 0);
					pos2 = pos + vAddress.Length + 4;
                    int chkLen = webResStr.IndexOf('"', pos2) - pos2;
					// ｱﾄﾞﾚｽ値をbyte配列に格納
                    string strAddr = webResStr.Substring(pos2, chkLen);
					// The address is hex text, so "1A80" parses to 0x1A80. A value wider than four
					// hex digits makes ushort.Parse throw.
					ushort tval = ushort.Parse(strAddr, NumberStyles.AllowHexSpecifier);
					byte[] bits = BitConverter.GetBytes(tval);
					byte[] bitsShift = new byte[bits.Length];
					int i;
					// BitConverter returns bytes in machine order, and this loop reverses them so
					// the high byte comes first. On a little-endian machine, 0x1A80 becomes {0x1A,
					// 0x80}.
					for (i=0;i<bitsShift.Length;++i)
					{
						bitsShift[i] = bits[bits.Length - i - 1];
					}
					addData = bitsShift;
					
					// 容量解析
					pos = webResStr.IndexOf("var sSize", pos + 1);
					pos2 = pos + "var sSize".Length + 4;
					chkLen = webResStr.IndexOf('"', pos2) - pos2;
					// 容量値をbyte配列に格納
                    string sStr = webResStr.Substring(pos2, chkLen);
					ushort tval2 = ushort.Parse(sStr, NumberStyles.AllowHexSpecifier);
					byte[] bitsSize = BitConverter.GetBytes(tval2);
					// The size bytes are kept in BitConverter order, without the reversal used for
					// the address. Size 0x20 gives {0x20, 0x00} on a little-endian machine.
					sizeData = bitsSize;
					
					// ｼﾞﾁｭｰﾝｻﾞ解析
					pos = webResStr.IndexOf("var sData", pos + 1);
					pos2 = pos + "var sData".Length + 4;
					chkLen = webResStr.IndexOf('"', pos2) - pos2;
					// ｼﾞﾁｭｰﾝｻﾞ値をbyte配列に格納
                    string sStr2 = webResStr.Substring(pos2, chkLen);
					byte[] ecd = new byte[Utf8EncObj.GetByteCount(sStr2)];
					// The data is kept as its UTF-8 text bytes and is not parsed from hex, so a
					// four-character value gives four bytes.
					ecd = Utf8EncObj.GetBytes(sStr2);
					resData = ecd;

					// 個数を解析
					ushort tval3 = ushort.Parse(string.Format("{0}", 1), NumberStyles.AllowHexSpecifier);
					// The count is always 1 because each call reads a single entry. "1" parsed as
					// hex is 1, stored as two bytes.
					byte[] bitsNum = BitConverter.GetBytes(tval3);
					numData = bitsNum;
					
					iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
				}
				else
				{
					//アップロードフラグを消去
					m_GetCamEvrProcFlg = false;
					// Past index 21 the flag is cleared and nothing is read. The ref arrays keep
					// their incoming values.
					iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
					return iret;
				}
			}
			catch (AdminConsoleException AdminConsoleException)
			{
				adminConsoleException = AdminConsoleException;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(adminConsoleException);
				iret = adminConsoleException.ErrorCode;
			}
			catch (Exception Exception)
			{
				exception = Exception;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(exception);
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_DOWNLOAD_CAM_EVR, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
            }
            finally
            {
                //ｴﾗｰ情報ログ出力

                if (true == DeviceCtrl.IsSuccess(iret))
                {
                    jobState = "OK";
                }
                else
                {
                    jobState = "NG";
                }
                TimeSpan tsSpan = DateTime.Now - startDateTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", tsSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), jobState));
            }

			return iret;
		}


        /// <summary>
        /// 付加情報設定1に出力するﾊﾟﾗﾒｰﾀのみに絞り込む
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethod"></param>
        /// <param name="strCGIName"></param>
        /// <param name="strCGIParm"></param>
        /// <returns></returns>
        protected override int Setdata1ParamToUpload(
			string strSetData,
			ref int[] iCGIhttpMethod,
			ref string[] strCGIName,
			ref string[] strCGIParm
			)
		{
			// Builds the group 1 CGI list from the settings text. Each table group is scanned for
			// its key names, and each value found becomes "param=value" with the paired parameter
			// name. Every group with at least one value adds its POST commands to three parallel
			// lists. A value starts PAD_PCS_CONV_PRAM characters past the end of its key. It ends
			// COMV_OFFSIZE2 characters before the next COMV_LF, or at the next QUOTE when that
			// length comes out negative.
			int iret = (int)DeviceCtrl.RETURN_CODES.RC_NORMAL;
			
			int iCGICnt = 0;
			
			int tempStrPos = 0;
			int tempStrLen = 0;
			
			string strSetParam = null;

			//パラメータ格納領域
			List<string> temp_parm = new List<string>();
			//ﾒｿｯﾄﾞ格納領域
			List<int> temp_method = new List<int>();
			List<string> temp_name = new List<string>();
			List<string> temp_parms = new List<string>();
		
			// 例外ﾛｸﾞ出力用
			string jobState;
			AdminConsoleException adminConsoleException = null;
			Exception exception = null;
            DateTime startDateTime = DateTime.Now;
			try
			{
				// カメラ機能設定情報取得(カメラ部)
                for (int iwCnt = 0; iwCnt < SET_CAMFUNC_384_TBL.Length; iwCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					// IndexOf returns the first occurrence anywhere in the text, so only the first
					// setting containing this key is used.
					tempStrPos = strSetData.IndexOf(SET_CAMFUNC_384_TBL[iwCnt], 0);
					if ( 0 <= tempStrPos )
					{
						tempStrLen = SET_CAMFUNC_384_TBL[iwCnt].Length;
						int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
						int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
						// A negative length happens when no COMV_LF follows (IndexOf returns -1)
						// or when the COMV_LF is closer than COMV_OFFSIZE2. In both cases the
						// value ends at the next QUOTE instead.
						if (lengt1 < 0) {
							lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
						}
						strSetParam = strSetData.Substring(tempStrPos2, lengt1);
						// Because the paired tables are indexed together, PREAUTO's value is sent
						// as atmode and PRESELF's value as selfreturn.
						temp_parm.Add(string.Format("{0}={1}", SET_CAMFUNC_PARAM_384_TBL[iwCnt], strSetParam));
					}
				}

				// All camera-function values go in one set_camfunc POST, joined by
				// CombineCGIParms. temp_parm is then cleared so the next group starts empty.
				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/set_camfunc"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }
                

				// 画質調整ﾊﾟﾗﾒｰﾀ取得
                for (int iCnt = 0; iCnt < IMAGE_ADJUST_355_TBL.Length; iCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					
					// For the entry equal to CHECK_BW_PARAM, only an occurrence directly after a
					// COMV_LF, at the start of a line, is accepted. Its value offset uses
					// PAD_PCS_CONV_PRAM2 instead of PAD_PCS_CONV_PRAM.
					if( IMAGE_ADJUST_355_TBL[ iCnt ] == CHECK_BW_PARAM )
					{
						// The loop ends when no further occurrence exists or after the first
						// accepted one. Each rejected match moves the search one character
						// forward.
						while ( tempStrPos <= strSetData.Length )
						{
							//ﾊﾟﾗﾒｰﾀの取得位置
							tempStrPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[iCnt], tempStrPos);
							if ( tempStrPos < 0 )
							{
								break;
							}
							
							// The single character before the match decides whether the match
							// starts a line.
							string LFOneBack = strSetData.Substring(tempStrPos-1, 1);

							if( LFOneBack == COMV_LF )
							{
								tempStrLen = IMAGE_ADJUST_355_TBL[ iCnt ].Length;
								
								//値取得
                                int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM2;
                            	int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
								if (lengt1 < 0) {
									lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
								}
								strSetParam = strSetData.Substring(tempStrPos2, lengt1);
								temp_parm.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[iCnt], strSetParam));
								break;
						  	}
							//念のため
							tempStrPos = tempStrPos + 1;
						}
					}
					else
					{
						// Every other image-adjust key takes its first occurrence, with no
						// line-start check.
						tempStrPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[iCnt], 0);
						if ( 0 <= tempStrPos )
						{
							//値取得
							tempStrLen = IMAGE_ADJUST_355_TBL[ iCnt ].Length;
                            int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                            int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
							if (lengt1 < 0) {
								lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
							}
							strSetParam = strSetData.Substring(tempStrPos2, lengt1);
							temp_parm.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[iCnt], strSetParam));
						}
					
						
					}
				}

				// The image-adjust group is sent as three POSTs in this order: get_camdetail with
				// picture=detail, then image_adjust with the collected values, then image_adjust
				// again with the same values.
				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/get_camdetail"));
					temp_parms.Add(string.Format("picture=detail"));
					
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/image_adjust"));
					temp_parms.Add(CombineCGIParms(temp_parm));
					
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/image_adjust"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }


				// 画質調整ﾊﾟﾗﾒｰﾀ取得2
                for (int iCnt = 0; iCnt < IMAGE_ADJUST_355_TBL2.Length; iCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					// The search result is used only when the entry matches the mask-area name
					// checked below.
					tempStrPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[iCnt], 0);	// "CGI_IMAGE_ADJUST_MASKAREA"
					
					if( IMAGE_ADJUST_355_TBL2[ iCnt ] == "CGI_IMAGE_ADJUST_MASKAREA" )
					{
						if ( 0 <= tempStrPos )
						{
							//値取得
							tempStrLen = IMAGE_ADJUST_355_TBL2[ iCnt ].Length;
                            int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                            int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
							if (lengt1 < 0) {
								lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
							}
							strSetParam = strSetData.Substring(tempStrPos2, lengt1);

							//ﾏｽｸ取得
                            String uploadMaskArea = strSetParam;
                            // A 48-character mask is packed eight characters per byte, first
                            // character in the top bit, giving 6 bytes written as 12 hex digits.
                            // For "10000001" followed by 40 zeros, the first pair is "81" and the
                            // other five are "00". Any other length sends twelve zeros instead.
                            StringBuilder setMaskArea = new StringBuilder();
                            string strMaskArea;
                            //ﾏｽｸが48桁なら　setMaskAreaにﾊﾟﾅﾎﾟﾏｽｸを変換格納
                            if (uploadMaskArea.Length == 48)
                            {
                                int nmaskAreaLength = 0;
                                for (nmaskAreaLength = 0; nmaskAreaLength < uploadMaskArea.Length; )
                                {//ｱｯﾌﾟﾛｰﾄﾞﾃﾞｰﾀﾏｽｸｴﾘｱの取得ﾊﾟﾗﾒｰﾀは48桁固定

                                    int iMask = 0;
                                    // shift counts down from 7 to 0, so the first character of
                                    // each group of eight lands in the top bit.
                                    int shift = 7;
                                    for (int tnum = 0; tnum < (8); tnum++)
                                    {
                                        string upBitAreaStr = uploadMaskArea.Substring(tnum + nmaskAreaLength, 1);
                                        int upBitAreaInt = 0;
                                        // A character that does not parse as a digit adds nothing,
                                        // so it counts as 0.
                                        if (true == int.TryParse(upBitAreaStr, out upBitAreaInt))
                                        {
                                            // Adds the digit shifted into place. A "1" at shift 7
                                            // adds 128, and a "1" at shift 0 adds 1.
                                            iMask = (upBitAreaInt << shift) + iMask;
                                        }
                                        shift = shift - 1;

                                    }
                                    // The index moves 1 and then 7, 8 in all, which matches the
                                    // eight characters used per byte. The loop therefore runs 6
                                    // times for 48 characters.
                                    nmaskAreaLength = nmaskAreaLength + 1;
                                    // The x2 format pads to two hex digits, so a byte of 5 becomes
                                    // "05" and the output stays 12 characters.
                                    setMaskArea.Append(string.Format("{0:x2}", iMask));
                                    nmaskAreaLength = nmaskAreaLength + 7;//7は圧縮されて出力された数
                                }
                            }
                            else
                            {
                                //　不足桁数ｴﾘｱの追加
                                setMaskArea.Append("000000000000");
                            }
                            strMaskArea = setMaskArea.ToString();
                           	strMaskArea = strMaskArea.ToUpper();		// 小文字→大文字変換(厄介なCAM405法対策)(2010-2-1追加)
							// The paired parameter name already contains "mask=set&", so this
							// single entry sends two CGI parameters.
							temp_parm.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[iCnt], strMaskArea));
						}
					}
					else
					{
						if ( 0 <= tempStrPos )
						{
							//値取得
							tempStrLen = IMAGE_ADJUST_355_TBL2[ iCnt ].Length;
                            int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                            int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
							if (lengt1 < 0) {
								lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
							}
							strSetParam = strSetData.Substring(tempStrPos2, lengt1);
							strSetParam = strSetParam.ToUpper();		// 小文字→大文字変換(厄介なCAM405法対策)(2010-2-1追加)
							temp_parm.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[iCnt], strSetParam));
						}
					
						
					}
				}

				// The mask area is sent with the same three-POST sequence as the image-adjust
				// group.
				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/get_camdetail"));
					temp_parms.Add(string.Format("picture=detail"));
					
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/image_adjust"));
					temp_parms.Add(CombineCGIParms(temp_parm));
					
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/image_adjust"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }

				
				//プライバシーマスク取得
				for (int iCnt = 0; iCnt < PRIVACYMODE_355_TBL.Length; iCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					// The 20 privacy keys map by index onto the CGI names; for example, PRVULX1
					// becomes area1_ulx and PRVMODE1 becomes zone1_display. All values found are
					// sent in one privacymode POST.
					tempStrPos = strSetData.IndexOf(PRIVACYMODE_355_TBL[iCnt], 0);
					if ( 0 <= tempStrPos )
					{
						//値取得
						tempStrLen = PRIVACYMODE_355_TBL[ iCnt ].Length;
                        int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                        int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
						if (lengt1 < 0) {
							lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
						}
						strSetParam = strSetData.Substring(tempStrPos2, lengt1);
						temp_parm.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[iCnt], strSetParam));
					}
				}
				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/privacymode"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }


				// 動体検知情報取得
                for (int iCnt = 0; iCnt < VMDAREA_355_TBL.Length; iCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					// The 29 motion-detection keys map by index onto the parameter names of the
					// set_vmdarea POST; for example, VMDSENSE2 becomes area_sens2 and VMDLIGHTC
					// becomes suspend_ld.
					tempStrPos = strSetData.IndexOf(VMDAREA_355_TBL[iCnt], 0);
					if ( 0 <= tempStrPos )
					{
						//値取得
						tempStrLen = VMDAREA_355_TBL[ iCnt ].Length;
                        int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                        int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
						// A zero length, which means COMV_LF sits exactly COMV_OFFSIZE2 past the
						// value start, is widened to 2 characters. This check runs before the
						// negative case, so it never applies when no COMV_LF follows.
						if (lengt1 == 0)
						{
							lengt1 = 2;
						} // '空の場合に入れておく
						if (lengt1 < 0) {
							lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
						}
						strSetParam = strSetData.Substring(tempStrPos2, lengt1);	// VS32D??VIP3500
						temp_parm.Add(string.Format("{0}={1}", VMDAREA_PARAM_355_TBL[iCnt], strSetParam));
					}
				}
				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/set_vmdarea"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }



                //********************
				//iPro CP設定項目ここから
				//********************
				// 動体検知情報設定取得		// VS35D/VIP6000 対応 2012-110-31 ソフトチーム SW355 v2.61 動体検知対応
                for (int iCnt = 0; iCnt < VMDINFO_458_TBL.Length; iCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					// The motion-detection info value is sent as vmdinfo in a single set_vmdplay
					// POST.
					tempStrPos = strSetData.IndexOf(VMDINFO_458_TBL[iCnt], 0);
					if ( 0 <= tempStrPos )
					{
						//値取得
						tempStrLen = VMDINFO_458_TBL[ iCnt ].Length;
                        int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                        int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
						if (lengt1 < 0) {
							lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
						}
						strSetParam = strSetData.Substring(tempStrPos2, lengt1);
						temp_parm.Add(string.Format("{0}={1}", VMDINFO_PARAM_458_TBL[iCnt], strSetParam));
					}
				}

				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/set_vmdplay"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }

				// VIQSｴﾘｱ設定情報取得
                for (int iCnt = 0; iCnt < VIQS_458_TBL.Length; iCnt++)
				{
					tempStrPos = 0;
					tempStrLen = 0;
					strSetParam = null;
					// The ten area keys map by index onto the stream and area names sent in one
					// set_viqs POST.
					tempStrPos = strSetData.IndexOf(VIQS_458_TBL[iCnt], 0);
					if ( 0 <= tempStrPos )
					{
						//値取得
						tempStrLen = VIQS_458_TBL[ iCnt ].Length;
                        int tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                        int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
						if (lengt1 < 0) {
							lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
						}
						strSetParam = strSetData.Substring(tempStrPos2, lengt1);
						temp_parm.Add(string.Format("{0}={1}", VIQS_PARAM_458_TBL[iCnt], strSetParam));
					}
				}

				if (0 < temp_parm.Count)
				{
					iCGICnt = iCGICnt + 1;
					temp_method.Add((int)CamCtrl.CommandMethod.POST_CMD);
					temp_name.Add(string.Format("/cgi-bin/set_viqs"));
					temp_parms.Add(CombineCGIParms(temp_parm));
                    temp_parm.Clear();
                }

				// When no group found any value, iCGICnt stays 0 and the ref arrays are left as
				// the caller passed them.
				if (0 < iCGICnt)
				{
                    // The three arrays are parallel: index i of each describes the same request,
                    // in the order the groups were scanned.
                    iCGIhttpMethod = temp_method.ToArray();
                    strCGIName = temp_name.ToArray();
                    strCGIParm = temp_parms.ToArray();
				}
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
			}
			catch (AdminConsoleException AdminConsoleException)
			{
				adminConsoleException = AdminConsoleException;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(adminConsoleException);
				iret = adminConsoleException.ErrorCode;
			}
			catch (Exception Exception)
			{
				exception = Exception;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(exception);
                // Any exception, including a Substring failure from a malformed value, gives
                // MSG_NG_VALIDATE_PROP with MSG_NG_EXECUTE, and no partial list is returned.
                iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
            }
            finally
            {
                //ｴﾗｰ情報ログ出力

                if (true == DeviceCtrl.IsSuccess(iret))
                {
                    jobState = "OK";
                }
                else
                {
                    jobState = "NG";
                }
                TimeSpan tsSpan = DateTime.Now - startDateTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", tsSpan.TotalSeconds, jobState));
            }

            return iret;
		}

		/// <summary>
		/// カメラ部設定ｱｯﾌﾟﾛｰﾄﾞ処理2(SW355で新規追加)
		/// </summary>
		/// <param name="ipAddr"></param>
		/// <param name="idataNum"></param>
		/// <param name="strEEPROM"></param>
		/// <param name="strByte"></param>
		/// <param name="strCamEvr"></param>
        /// <param name="bHttps">HTTPSフラグ</param>
        /// <returns></returns>
		protected override int UploadCamEvr2(
			IPAddress ipAddr,
			ref int idataNum, 
			ref string[] strEEPROM,
			ref string[] strByte,
			ref string[] strCamEvr,
            bool bHttps
		)
		{
            // Returns normal without sending any request, so the first camera-block step in
            // UploadProperty sends nothing for this class and the ref arguments stay as passed.
            return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
		}

		/// <summary>
		/// CAM_EVRのアドレス・サイズ情報設定
		/// </summary>
		protected override void CamEvrAddrSizeSet()
		{
			// CAM_EVR設定値(ﾌﾟﾘｾｯﾄﾎﾟｼﾞｼｮﾝ+絞り補正で更新分)
			CAM_EVR_458_DAT = new int[,]
			{
				{ 0x1A80, 32, 0x00 }, // 00		プリセットデータ（共通）
				{ 0x1AA0, 32, 0x00 }, // 01		プリセットデータ（共通）
				{ 0x1AC0, 32, 0x00 }, // 02		プリセットデータ（共通）
				{ 0x1AE0, 32, 0x00 }, // 03		プリセットデータ（共通）
				{ 0x1B00, 32, 0x00 }, // 04		プリセットデータ（共通）
				{ 0x1B20, 32, 0x00 }, // 05		プリセットデータ（共通）
				{ 0x1B40, 32, 0x00 }, // 06		プリセットデータ（共通）
				{ 0x1B60, 32, 0x00 }, // 07		プリセットデータ（共通）
				{ 0x1B80, 32, 0x00 }, // 08		プリセットデータ（共通）
				{ 0x1BA0, 32, 0x00 }, // 09		プリセットデータ（共通）
				{ 0x1BC0, 32, 0x00 }, // 10		プリセットデータ（共通）
				{ 0x1BE0, 32, 0x00 }, // 11		プリセットデータ（共通）
				{ 0x1C00, 32, 0x00 }, // 12		プリセットデータ（共通）
				{ 0x1C20, 32, 0x00 }, // 13		プリセットデータ（共通）
				{ 0x1C40, 32, 0x00 }, // 14		プリセットデータ（共通）
				{ 0x1C60, 32, 0x00 }  // 15		プリセットデータ（共通）
			};

			// CAM_EVR設定値（ﾌﾟﾘｾｯﾄﾎﾟｼﾞｼｮﾝ）
			CAM_PRISET_458_DAT = new int[,]
			{
				{ 0x284,    2, 0x00 }   // 16		選択中のﾌﾟﾘｾｯﾄ
			};

			// CAM_EVR設定値（ｲﾒｰｼﾞﾓｰﾄﾞ）
			CAM_PRISET_IMGMODE_458_DAT = new int[,]
			{
				{ 0x1080, 4, 0x00 },    // 17	DisplayMode
				{ 0x11E8, 8, 0x00 },    // 18	DisplayMode2
				{ 0x1084, 4, 0x00 },    // 19	layout
				{ 0x11A0, 2, 0x00 },    // 20	Display2Mode
				{ 0x1190, 16, 0x00 }    // 21	img_pattern
			};
		}

		/// <summary>
		/// CAM_EVRのアドレス・サイズ取得
		/// </summary>
		/// <param name="GetCamEvrProcCnt"></param>
		/// <param name="Addr"></param>
		/// <param name="Size"></param>
		/// <returns></returns>
		protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
		{
			// Maps one combined index onto the three tables that CamEvrAddrSizeSet fills. Indexes
			// 0 to 15 read CAM_EVR_458_DAT, 16 reads the single CAM_PRISET_458_DAT row, and 17 to
			// 21 read CAM_PRISET_IMGMODE_458_DAT. Indexes of 22 and above return false and leave
			// Addr and Size unchanged. For example, 19 selects row 2 of the image-mode table,
			// address 0x1084 and size 4.
			if (GetCamEvrProcCnt < 16)
			{
				// Rows 0 to 15 are 32-byte blocks spaced 0x20 apart, so row i starts at 0x1A80 +
				// 0x20 * i and row 15 starts at 0x1C60.
				Addr = SaCamStdafx2.__hex_box((short)CAM_EVR_458_DAT[GetCamEvrProcCnt, 0]);
				// The size is cast to sbyte before formatting; every size in the tables, at most
				// 32, fits that range.
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_EVR_458_DAT[GetCamEvrProcCnt, 1]);
			}
			else if (GetCamEvrProcCnt < 17)
			{
				// 16 minus 16 gives row 0 of the one-row preset table, address 0x284 and size 2.
				int presetIndex = GetCamEvrProcCnt - 16;
				Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_458_DAT[presetIndex, 0]);
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_458_DAT[presetIndex, 1]);
			}
			else if (GetCamEvrProcCnt < 22)
			{
				// Subtracting 17 turns indexes 17 to 21 into rows 0 to 4 of the image-mode table.
				int imgModeIndex = GetCamEvrProcCnt - 17;
				Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_IMGMODE_458_DAT[imgModeIndex, 0]);
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_IMGMODE_458_DAT[imgModeIndex, 1]);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 付加情報設定3ｱｯﾌﾟﾛｰﾄﾞ処理
		/// </summary>
		/// <param name="ipAddr"></param>
		/// <param name="strSetData"></param>
		/// <param name="strGetSetData"></param>
		/// <param name="camNwInfo"></param>
		/// <param name="mergeFlg"></param>
		/// <param name="bHttps">HTTPSフラグ</param>
		/// <returns></returns>
		private int UploadSetdata3Sw458(IPAddress ipAddr, string strSetData, string strGetSetData, CamNetworkInfo camNwInfo, long mergeFlg, bool bHttps)
		{
			// Sends group 3 by replaying the list built by Setdata3ParamToUploadSw458 in order.
			// POST entries carry their parameters as the body; any other entry becomes a GET with
			// the parameters after "?". The first failed request stops the loop and returns
			// MSG_NG_UPLOAD_SET_DATA with the HTTP result as detail, and the rest of the list is
			// not sent.
			int iret = 0;
			ProtocolHttp protocolHttp = null;
			int[] iCGIhttpMethod = null;
			string[] strCGIName = null;
			string[] strCGIParm = null;
			bool[] breboot = null;

			// 例外ﾛｸﾞ出力用
			string jobState;
			AdminConsoleException adminConsoleException = null;
			Exception exception = null;

			// 所要時間計測
			DateTime startDateTime = DateTime.Now;

			try
			{
				// 付加情報設定3用ﾊﾟﾗﾒｰﾀを作成
				iret = Setdata3ParamToUploadSw458(strSetData, strGetSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm, ref breboot, camNwInfo, mergeFlg);
				if (false == DeviceCtrl.IsSuccess(iret))
				{
					// A failure while building the list is returned before any connection is set
					// up.
					throw new AdminConsoleException(iret);
				}

				string adminPassword = m_strAdminPassword;
				string adminUserName = m_strAdminUserName;
				int portNo = m_nHttpPortNo;
				protocolHttp = new ProtocolHttp(ipAddr, portNo, adminUserName, adminPassword);
				if (bHttps == true)
				{
					protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}

				// An empty list gives zero-length arrays, so the loop sends nothing and the result
				// is normal.
				int cgiNum = strCGIName.Length;
				for (int iCnt = 0; iCnt < cgiNum; iCnt++)
				{
					// Any method value other than POST_CMD is sent as a GET.
					if ((int)CamCtrl.CommandMethod.POST_CMD == iCGIhttpMethod[iCnt])
					{
						int httpState = -1;
						string httpRes = string.Empty;
						iret = protocolHttp.HttpPost(strCGIName[iCnt], string.Empty, strCGIParm[iCnt], ref httpState, ref httpRes, bHttps);
						if (!protocolHttp.IsSuccess(iret))
						{
							// エラー発生時ログ出力
							SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", protocolHttp.UriText, strCGIName[iCnt], strCGIParm[iCnt], httpState, httpRes, protocolHttp.LastOsError));
							return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_UPLOAD_SET_DATA, iret);
						}
					}
					else
					{
						// For example, the name "/cgi-bin/set_viqs" with parameters "stream1=1"
						// becomes "/cgi-bin/set_viqs?stream1=1".
						string getUrl = string.Format("{0}?{1}", strCGIName[iCnt], strCGIParm[iCnt]);
						WebResult webRes = protocolHttp.HttpGet(getUrl, ProtocolHttp.ResponseTypes.String, bHttps);
						if (!protocolHttp.IsSuccess(webRes.StatusCode))
						{
							// エラー発生時ログ出力
							SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", protocolHttp.UriText, strCGIName[iCnt], strCGIParm[iCnt], webRes.StatusCode, webRes.ResponseString, protocolHttp.LastOsError));
							return DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_UPLOAD_SET_DATA, webRes.StatusCode);
						}
					}
				}
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
			}
			catch (AdminConsoleException AdminConsoleException)
			{
				adminConsoleException = AdminConsoleException;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(adminConsoleException);
				iret = adminConsoleException.ErrorCode;
			}
			catch (Exception Exception)
			{
				exception = Exception;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(exception);
				iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_UPLOAD_SET_DATA, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
			}
			finally
			{
				//ｴﾗｰ情報ログ出力
				if (true == DeviceCtrl.IsSuccess(iret))
				{
					jobState = "OK";
				}
				else
				{
					jobState = "NG";
				}
				TimeSpan tsSpan = DateTime.Now - startDateTime;
				Debug.WriteLine(string.Format("【所要時間】付加情報設定3アップロード: {0}秒 IPv4Address:{1} 結果:{2}", tsSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), jobState));
			}

			return iret;
		}


		/// <summary>
		/// 付加情報設定3ﾊﾟﾗﾒｰﾀ作成
		/// </summary>
		/// <param name="iCGIhttpMethod"></param>
		/// <param name="strCGIName"></param>
		/// <param name="strCGIParm"></param>
		/// <param name="breboot"></param>
		/// <returns></returns>
		private int Setdata3ParamToUploadSw458(
			string strSetData,
			string strGetSetData,
			ref int[] iCGIhttpMethod,
			ref string[] strCGIName,
			ref string[] strCGIParm,
			ref bool[] breboot,
			CamNetworkInfo camNwInfo,
			long mergeFlg
			)
		{
			// Turns the merged lists into the four parallel ref arrays. When the merge reports no
			// entries, the arrays become zero-length rather than null, because the sending loop
			// reads strCGIName.Length.
			int iret = (int)DeviceCtrl.RETURN_CODES.RC_NORMAL;

			string jobState;
			AdminConsoleException adminConsoleException = null;
			Exception exception = null;
            DateTime startDateTime = DateTime.Now;
			try
			{
				//ﾒｿｯﾄﾞ格納領域
				List<int> arrayMethod = new List<int>();
				List<string> arrayName = new List<string>();
				List<string> arrayParams = new List<string>();
				// The four lists are filled together, one item per command, so they stay the same
				// length.
				List<bool> arrayReboot = new List<bool>();

				// ｲﾒｰｼﾞﾓｰﾄﾞ選択を含む付加情報設定3用ﾊﾟﾗﾒｰﾀを作成
				if (0 < Setdata3ParamMergeFlgToUploadSw458(
					strSetData,
					strGetSetData,
					arrayMethod,
					arrayName,
					arrayParams,
					arrayReboot,
					mergeFlg
					))
				{
					//変換したﾊﾟﾗﾒ-ﾀを返送する
                    iCGIhttpMethod = arrayMethod.ToArray();
                    strCGIName = arrayName.ToArray();
                    strCGIParm = arrayParams.ToArray();
                    breboot = arrayReboot.ToArray();
                }
                else
                {
                    iCGIhttpMethod = new int[0];
                    strCGIName = new string[0];
                    strCGIParm = new string[0];
                    breboot = new bool[0];
                }
                iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.RC_NORMAL, (int)DeviceCtrl.RETURN_CODES.RC_NORMAL);
			}
			catch (AdminConsoleException AdminConsoleException)
			{
				adminConsoleException = AdminConsoleException;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(adminConsoleException);
				iret = adminConsoleException.ErrorCode;
			}
			catch (Exception Exception)
			{
				exception = Exception;
				// ｴﾗｰﾛｸﾞ出力
				WriteAppLog(exception);
                iret = DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.RETURN_CODES.MSG_NG_VALIDATE_PROP, (int)DeviceCtrl.RETURN_CODES.MSG_NG_EXECUTE);
            }
            finally
            {
                //ｴﾗｰ情報ログ出力

                if (true == DeviceCtrl.IsSuccess(iret))
                {
                    jobState = "OK";
                }
                else
                {
                    jobState = "NG";
                }
                TimeSpan tsSpan = DateTime.Now - startDateTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2パラメータ設定: {0}秒 結果:{1}", tsSpan.TotalSeconds, jobState));
            }

            return iret;
		}

		/// <summary>
		/// 付加情報設定3のﾊﾟﾗﾒｰﾀ作成(Merge)
		/// </summary>
		/// <param name="strSetData"></param>
		/// <param name="strGetSetData"></param>
		/// <param name="iCGIhttpMethodList"></param>
		/// <param name="strCGINameList"></param>
		/// <param name="strCGIParmList"></param>
		/// <param name="brebootList"></param>
		/// <param name="mergeFlg"></param>
		/// <returns></returns>
		private int Setdata3ParamMergeFlgToUploadSw458(
			string strSetData,
			string strGetSetData,
			List<int> iCGIhttpMethodList, 
			List<string> strCGINameList, 
			List<string> strCGIParmList, 
			List<bool> brebootList, 
			long mergeFlg
			)
		{
			// Order matters here. The set_imgmode entry built from the file's settings text comes
			// first. The base class then appends its entries, built from the device's current
			// settings string. The two results are added, and the caller treats a positive sum as
			// a list to send.
			int ret = Setdata3ParamMergeFlgToUploadImgMode(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
			ret += base.Setdata3ParamMergeFlgToUpload(strGetSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
			return ret;
		}

		/// <summary>
		/// 付加情報設定2 NX用のﾊﾟﾗﾒｰﾀ作成(Merge)
		/// </summary>
		/// <param name="strSetData"></param>
		/// <param name="iCGIhttpMethodList"></param>
		/// <param name="strCGINameList"></param>
		/// <param name="strCGIParmList"></param>
		/// <param name="brebootList"></param>
		/// <param name="mergeFlg"></param>
		/// <returns></returns>
		private int Setdata3ParamMergeFlgToUploadImgMode(
			string strSetData,
			List<int> iCGIhttpMethodList, 
			List<string> strCGINameList, 
			List<string> strCGIParmList, 
			List<bool> brebootList, 
			long mergeFlg
			)
		{

			// Builds at most one command, a set_imgmode POST, and returns 1 if it was added,
			// otherwise 0. FISHEYE_UPSIDEDOWN's value is sent unchanged as layout.
			// FISHEYE_IMAGEMODE's value is translated through imgmode_458 from the first column to
			// the second and sent as img_pattern. When both keys are present, both values go in
			// the same POST.
			int ret=0;
			//パラメータ格納領域
			List<string> arrayParam = new List<string>();

			//********************
			//iPro CP設定項目ここから
			//********************
			// ｲﾒｰｼﾞﾓｰﾄﾞ選択
			for (int iCnt = 0; iCnt < IMGMODE_458_TBL.Length; iCnt++)
			{
				int tempStrPos = 0;
				int tempStrLen = 0;
                int tempStrPos2 = 0;
                string strSetParam = string.Empty;
				// Each key is searched from the start of the text, and only its first occurrence
				// is used.
				tempStrPos = strSetData.IndexOf(IMGMODE_458_TBL[iCnt], 0);
				if ( 0 <= tempStrPos )
				{
					//値取得
					tempStrLen = IMGMODE_458_TBL[ iCnt ].Length;
                    tempStrPos2 = tempStrPos + tempStrLen + PAD_PCS_CONV_PRAM;
                    // The value is cut the same way as in group 1: COMV_OFFSIZE2 before the next
                    // COMV_LF, or up to the next QUOTE when that length is negative.
                    int lengt1 = strSetData.IndexOf(COMV_LF, tempStrPos2) - (COMV_OFFSIZE2 + tempStrPos2);
					if (lengt1 < 0) {
						lengt1 = strSetData.IndexOf(QUOTE, tempStrPos2) - tempStrPos2;
					}
					strSetParam = strSetData.Substring(tempStrPos2, lengt1);
					
					// var_param.cppのUploadImgMode()関数参考
					if ( IMGMODE_458_TBL[iCnt] == "FISHEYE_UPSIDEDOWN" ) {
						// For example, the file value is sent as "layout=" followed by that value,
						// unchanged.
						arrayParam.Add(string.Format("{0}={1}", IMGMODE_PARAM_458_TBL[iCnt], strSetParam));
					} else {
						// imgmode_458ｺﾝﾊﾞｰﾄ対象
						int kCnt;
						string searchParam = string.Empty;
						// The first row whose left name matches exactly wins. Names such as
						// QuadPTZ appear twice with the same right name, so the repeat does not
						// change the result. "panorama_SinglePTZ" gives "double_1_1", which is
						// sent as "img_pattern=double_1_1".
						for (kCnt = 0; kCnt < imgmode_458.GetLength(0); kCnt++)
						{		// ﾊﾟﾅﾎﾟﾎﾟｼﾞｼｮﾝの数だけ検索集計がいる
							if ( strSetParam == imgmode_458[kCnt, 0] )
							{	// 比較して同じならfor文抜ける。比較データはPCSファイルが吐き出すFull名称(string)と吐き出しWeb側が採用するFull名称(string)
								searchParam = imgmode_458[kCnt,1];	// ロリンポジション用のNXバックボーン上の短縮名称を取得する。
								break;	// for文抜ける
							}
						}
						// A value with no matching row leaves searchParam empty, so "img_pattern="
						// is still sent, with no value.
						arrayParam.Add(string.Format("{0}={1}", IMGMODE_PARAM_458_TBL[iCnt], searchParam));	// 取得したNX上の短縮名称(img_pattern)をAdd
					}
				}
			}
					
			// Nothing is added to the lists when neither key was found, and the return value stays
			// 0.
			if ( 0 < arrayParam.Count )
			{
				ret = ret + 1;
				iCGIhttpMethodList.Add((int)CamCtrl.CommandMethod.POST_CMD);
				strCGINameList.Add(string.Format("/cgi-bin/set_imgmode"));
				strCGIParmList.Add(CombineCGIParms(arrayParam));
				arrayParam.Clear();
			}

			return ret;
		}

	}
}
