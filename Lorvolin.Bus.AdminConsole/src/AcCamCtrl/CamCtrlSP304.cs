/*
 * Camera control for the device with model number 46, built on CamCtrlSP305, that reads settings
 * from the camera over HTTP(S) CGI calls and turns a saved settings text back into CGI requests.
 * DownloadSetupFile fills the static address/size table first. GetCamEvr then reads one table row
 * per call, chosen by the shared counter m_GetCamEvrProcCnt, and parses the address, size and data
 * text out of the cam_evr reply. GetSetdata_Mask appends the mask-area value to the collected byte
 * data. Setdata1ParamToUpload scans the settings text for each key in the paired
 * key/parameter-name tables, which must stay aligned by index. It emits parallel arrays of HTTP
 * method, CGI path and query, one entry per request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Diagnostics;
using System.Globalization;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	/// SP304カメラ共通制御クラス
	/// </summary>
	public class CamCtrlSP304 : CamCtrlSP305
	{
		#region 変数定義

		/// <summary>
		/// camEvrデータ取得用検索アドレスデータ
		/// </summary>
		protected static Int32[,]
		CAM_EVR_304_DAT;

		/// <summary>
		/// 画質調整設定CGIパラメータ１テーブル
		/// </summary>
		protected static string[]
		IMAGE_ADJUST_304_TBL =
		{
			"WHITEBAL",     // ホワイトバランス
			"APERTURE",     // アパーチャ
			"SENSITIVITY",  // 低速シャッター
			"BLC",          // BLC
			"ALCELC",       // ALC/ELC
			"WDR",          // WDR
			"SHUTTER",      // シャッタースピード
			"AGC",          // AGCゲイン
			"DNR",          // DNRレベル
			"CHROMA",       // カラーレベル
			"PEDESTAL",     // ペデスタルレベル
			"BW,",     // モノクロ
			"BWLEVEL",      // モノクロ移行設定輝度
			"BWTIME",       // モノクロ移行時間
			"DARKCOMP",     // ダーク補正
			"FACESD",       // 顔検出表示
		};

		/// <summary>
		/// 画質調整設定CGIパラメータ名１テーブル
		/// </summary>
		protected static string[]
		IMAGE_ADJUST_PARAM_304_TBL =
		{
			"whitebalance",       // ホワイトバランス
			"sharpness",          // アパーチャ
			"slowshutter",        // 低速シャッター
			"blc",                // BLC
			"alc_elc",            // ALC/ELC
			"sd",                 // WDR
			"shutter",            // シャッタースピード
			"agc",                // AGCゲイン
			"dnr",                // DNRレベル
			"chroma",             // カラーレベル
			"pedestal",           // ペデスタルレベル
			"black_white",        // モノクロ
			"black_white_level",  // モノクロ移行設定輝度
			"black_white_time",   // モノクロ移行時間
			"dark_revise",        // ダーク補正
			"sd_face",            // 顔検出表示
		};

		/// <summary>
		/// 画質調整設定CGIパラメータ２テーブル
		/// </summary>
		protected static string[]
		IMAGE_ADJUST_304_TBL2 =
		{
            "CGI_IMAGE_ADJUST_MASKAREA"     // マスク
		};

		/// <summary>
		/// 画質調整設定CGIパラメータ名２テーブル
		/// </summary>
		protected static string[]
		IMAGE_ADJUST_PARAM_304_TBL2 =
		{
			"mask=set&maskarea"     // マスク
		};

		/// <summary>
		/// プライバシーマスク設定ＣＧＩパラメータテーブル
		/// </summary>
		protected static string[]
		PRIVACYMODE_304_TBL =
		{
			"PRVULX1",      // プライバシーマスク1 左上X座標
			"PRVULY1",      // プライバシーマスク1 左上Y座標
			"PRVBRX1",      // プライバシーマスク1 右下X座標
			"PRVBRY1",      // プライバシーマスク1 右下Y座標
			"PRVULX2",      // プライバシーマスク2 左上X座標
			"PRVULY2",      // プライバシーマスク2 左上Y座標
			"PRVBRX2",      // プライバシーマスク2 右下X座標
			"PRVBRY2",      // プライバシーマスク2 右下Y座標
			"PRVMODE1",     // マスク1モード
			"PRVMODE2",     // マスク2モード
		};

		/// <summary>
		/// プライバシーマスク設定ＣＧＩパラメータ名テーブル
		/// </summary>
		protected static string[]
		PRIVACYMODE_PARAM_304_TBL =
		{
			"area1_ulx",      // プライバシーマスク1 左上X座標
			"area1_uly",      // プライバシーマスク1 左上Y座標
			"area1_brx",      // プライバシーマスク1 右下X座標
			"area1_bry",      // プライバシーマスク1 右下Y座標
			"area2_ulx",      // プライバシーマスク2 左上X座標
			"area2_uly",      // プライバシーマスク2 左上Y座標
			"area2_brx",      // プライバシーマスク2 右下X座標
			"area2_bry",      // プライバシーマスク2 右下Y座標
			"zone1_display",  // マスク1モード
			"zone2_display",  // マスク2モード
		};

		/// <summary>
		/// 動体検知設定ＣＧＩテーブル
		/// </summary>
		protected static string[]
		VMDAREA_304_TBL =
		{
			"VMDULX1",      // 動体検知エリア1座標-左上X副座標マスク
			"VMDULY1",      // 動体検出エリア1座標-左上Y副座標マスク
			"VMDBRX1",      // 動体検出エリア1座標-右下X副座標マスク
			"VMDBRY1",      // 動体検出エリア1座標-右下Y副座標マスク
			"VMDULX2",      // 動体検知エリア2座標-左上X副座標マスク
			"VMDULY2",      // 動体検出エリア2座標-左上Y副座標マスク
			"VMDBRX2",      // 動体検出エリア2座標-右下X副座標マスク
			"VMDBRY2",      // 動体検出エリア2座標-右下Y副座標マスク
			"VMDULX3",      // 動体検知エリア3座標-左上X副座標マスク
			"VMDULY3",      // 動体検出エリア3座標-左上Y副座標マスク
			"VMDBRX3",      // 動体検出エリア3座標-右下X副座標マスク
			"VMDBRY3",      // 動体検出エリア3座標-右下Y副座標マスク
			"VMDULX4",      // 動体検知エリア4座標-左上X副座標マスク
			"VMDULY4",      // 動体検出エリア4座標-左上Y副座標マスク
			"VMDBRX4",      // 動体検出エリア4座標-右下X副座標マスク
			"VMDBRY4",      // 動体検出エリア4座標-右下Y副座標マスク
			"VMDAREA",      // VMD状態設定-動体検知エリア1
			"VMDAREA2",     // VMD状態設定-動体検知エリア2
			"VMDAREA3",     // VMD状態設定-動体検知エリア3
			"VMDAREA4",     // VMD状態設定-動体検知エリア4
			"VMDSTATUS1",   // 動体検知エリア1-状態-写し込み
			"VMDSTATUS2",   // 動体検知エリア2-状態-写し込み
			"VMDSTATUS3",   // 動体検知エリア3-状態-写し込み
			"VMDSTATUS4",   // 動体検知エリア4-状態-写し込み
			"VMDSENSE",     // 動体検知エリア1-感度-編集
			"VMDSENSE2",    // 動体検知エリア2-感度-編集
			"VMDSENSE3",    // 動体検知エリア3-感度-編集
			"VMDSENSE4",    // 動体検知エリア4-感度-編集
			"VMDLIGHTC",    // 明るさ変化に伴う誤検知を防ぐ
		};

		/// <summary>
		/// 動体検知設定ＣＧＩパラメータ名テーブル
		/// </summary>
		protected static string[]
		VMDAREA_PARAM_304_TBL =
		{
			"area1_ulx",    // 動体検知エリア1座標-左上X
			"area1_uly",    // 動体検知エリア1座標-左上Y
			"area1_brx",    // 動体検知エリア1座標-右下X
			"area1_bry",    // 動体検知エリア1座標-右下Y
			"area2_ulx",    // 動体検知エリア2座標-左上X
			"area2_uly",    // 動体検知エリア2座標-左上Y
			"area2_brx",    // 動体検知エリア2座標-右下X
			"area2_bry",    // 動体検知エリア2座標-右下Y
			"area3_ulx",    // 動体検知エリア3座標-左上X
			"area3_uly",    // 動体検知エリア3座標-左上Y
			"area3_brx",    // 動体検知エリア3座標-右下X
			"area3_bry",    // 動体検知エリア3座標-右下Y
			"area4_ulx",    // 動体検知エリア4座標-左上X
			"area4_uly",    // 動体検知エリア4座標-左上Y
			"area4_brx",    // 動体検知エリア4座標-右下X
			"area4_bry",    // 動体検知エリア4座標-右下Y
			"area1_th",     // VMD状態設定-動体検知エリア1
			"area2_th",     // VMD状態設定-動体検知エリア2
			"area3_th",     // VMD状態設定-動体検知エリア3
			"area4_th",     // VMD状態設定-動体検知エリア4
			"area1_state",  // 動体検知エリア1-状態
			"area2_state",  // 動体検知エリア2-状態
			"area3_state",  // 動体検知エリア3-状態
			"area4_state",  // 動体検知エリア4-状態
			"area_sens",    // 動体検知エリア1-感度
			"area_sens2",   // 動体検知エリア2-感度
			"area_sens3",   // 動体検知エリア3-感度
			"area_sens4",   // 動体検知エリア4-感度
			"suspend_ld",   // 明るさ変化に伴う誤検知を防ぐ
		};

		#endregion

		#region プロパティ
		/// <summary>
		/// 機器番号（SP-304）
		/// </summary>
		public override Int32 ModelNo
		{
			get
			{
				// Fixed model number reported by this class, overriding the base property.
				return 46;
			}
		}
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CamCtrlSP304()
		{
		}
		#endregion

		#region DownloadSetupFile
		/// <summary>
		/// 設定情報取得
		/// </summary>
		/// <param name="ipAddr">IPアドレス</param>
		/// <param name="strWinSavePath">保存先ﾊﾟｽ</param>
		/// <param name="strWinSaveFileName">保存ﾌｧｲﾙ名</param>
		/// <param name="bHttps">HTTPS使用有無</param>
		/// <returns>実行結果コード</returns>
		/// <remarks>設定情報ファイルを取得します。</remarks>
		public override Int32 DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, Boolean bHttps)
		{
			// Fills the static CAM_EVR_304_DAT table before anything else runs, because
			// CamEvrAddrSizeGet indexes it directly and a null table would throw there.
			CamEvrAddrSizeSet();
			// The transfer itself is left to DownloadSetupFile_Multi; only the table setup above
			// is specific to this class.
			return DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
		}
		#endregion

		#region private GetSetdata_Mask

		/// <summary>
		/// マスク値データ取得
		/// </summary>
		/// <param name="ipAddr">IPアドレス</param>
		/// <param name="resData">付加情報データ（送）</param>
		/// <param name="bHttps">HTTPS使用有無</param>
		/// <returns>実行結果コード</returns>
		/// <remarks>IPアドレスで示す相手装置より、付加情報データ設定2のマスク値データを取得する。</remarks>
		protected override Int32 GetSetdata_Mask(IPAddress ipAddr, ref Byte[] resData, Boolean bHttps)
		{
			// sRetVal only feeds the timing line written in finally; iRetVal starts as a parameter
			// error and is overwritten on every path through the try.
			string sRetVal = "NG";
			Int32 iRetVal = (Int32)(DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR_PARAM);
			// 異常
			AcProtocol.WebResult response = null;
			// Start time for the elapsed-seconds debug line.
			DateTime timeStart = DateTime.Now;
			try
			{
				String user_name = m_strAdminUserName;
				String passwd = m_strAdminPassword;
				Int32 http_port_no = m_nHttpPortNo;
				AcProtocol.ProtocolHttp clsHttp =
				  new AcProtocol.ProtocolHttp(ipAddr,	// 接続先IPアドレス
											http_port_no,	// ポート番号
											user_name,	// 管理者名
											passwd);	// パスワード
				// For HTTPS the host address is also given to the client as a text address.
				if (bHttps == true)
				{
					clsHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				// マスクデータソース取得
				response = clsHttp.HttpGet(	// 実行
					"/cgi-bin/image_adjust?mask=start",
					AcProtocol.StdProtocolCommon.ResponseTypes.String,
					bHttps);
				// A non-success HTTP status becomes an AdminConsoleException whose code joins
				// PROC_CGI_GET_SETDATA_ERROR with the status code; the first catch below returns
				// it as is.
				if (!(clsHttp.IsSuccess(response.StatusCode)))
				{
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_CGI_GET_SETDATA_ERROR, response.StatusCode));
				}
				// 取得したmask=startのレスポンスのHTMLより、必要な部分をデータ内より抽出し、文字列で取得する。
				string strRes = string.Copy(response.ResponseString);

				Int32 readpos = 0;

				System.Text.Encoding enc = System.Text.Encoding.UTF8;
				string strSearchMsk = "var sMaskArea=";
				// Locates the JavaScript assignment that holds the mask area in the mask=start
				// page.
				readpos = strRes.IndexOf(strSearchMsk, 0);
				Int32 lenHenshu;
				string maskparam;
				Int32 startpos;
				// 14 is the length of "var sMaskArea=", so the value starts right after '='; for
				// text var sMaskArea=X; the value taken is X. If no ';' follows, the length goes
				// negative and Substring throws, which ends in the general catch.
				startpos = readpos + 14;
				lenHenshu = strRes.IndexOf(";", startpos) - startpos;
				maskparam = strRes.Substring(startpos, lenHenshu);
				string strMaskParamHead = "CGI_IMAGE_ADJUST_MASKAREA,";
				// "CGI_IMAGE_ADJUST_MASKAREA,"を登録する
				Byte[] aHtmlCgiParm = new Byte[enc.GetByteCount(strMaskParamHead + maskparam)];
				// The stored entry is the UTF-8 bytes of "CGI_IMAGE_ADJUST_MASKAREA," followed by
				// the raw value, with no separator or line end added.
				aHtmlCgiParm = enc.GetBytes(strMaskParamHead + maskparam);
				// 格納変数再生成
				Byte[] tmpData = new Byte[resData.Length + aHtmlCgiParm.Length];
				// 格納変数の付加情報１を格納
				for (int cnt = 0; cnt < resData.Length; cnt++)
				{
					// Existing bytes are copied first so the new entry is appended after whatever
					// the caller already collected.
					tmpData[cnt] = resData[cnt];
				}
				// 新規取得データを格納
				for (int cnt = 0; cnt < aHtmlCgiParm.Length; cnt++)
				{
					// New bytes go at offset resData.Length, right after the old content.
					tmpData[resData.Length + cnt] = aHtmlCgiParm[cnt];
				}
				// The caller's array is replaced only here, so on any failure resData keeps its
				// previous content.
				resData = tmpData;
				iRetVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_SUCCESS, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_SUCCESS);
			}
			catch (AdminConsoleException exc1)
			{
				// AdminConsoleException already carries a composed result code, which is returned
				// unchanged.
				WriteAppLog(exc1);
				iRetVal = exc1.ErrorCode;
			}
			catch (Exception exc2)
			{
				// Any other exception, such as a Substring range error from a malformed page, maps
				// to PROC_CGI_GET_SETDATA_ERROR with ACCESS_ERROR.
				WriteAppLog(exc2);
				iRetVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_CGI_GET_SETDATA_ERROR, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR);
			}
			finally
			{
				// Runs on every outcome, including exceptions, to log duration, address and OK/NG.
				if (DeviceCtrl.IsSuccess(iRetVal))
				{
					sRetVal = "OK";
				}
				// 所要時間計測（付加情報設定2のマスク値データ取得）
				System.Diagnostics.Debug.WriteLine(String.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
					(DateTime.Now - timeStart).TotalSeconds.ToString(), ConvertIp.ToString(ipAddr.GetAddressBytes()), sRetVal));
			}
			return iRetVal;
		}
		
		#endregion

		#region private GetCamEvr

		/// <summary>
		/// カメラ部データ取得
		/// </summary>
		/// <param name="ipAddr">IPアドレス</param>
		/// <param name="numData">詳細情報の設定項目数</param>
		/// <param name="addData">詳細情報のデータコメント領域アドレス</param>
		/// <param name="sizeData">詳細情報のデータコメント領域サイズ</param>
		/// <param name="resData">付加情報データ（送）</param>
		/// <param name="bHttps">HTTPS使用有無</param>
		/// <returns>実行結果コード</returns>
		/// <remarks>IPアドレスで示す相手装置より、カメラ部内の付加情報データを取得する。</remarks>
		protected override Int32 GetCamEvr(IPAddress ipAddr,
											ref Byte[] numData, ref Byte[] addData,
											ref Byte[] sizeData, ref Byte[] resData,
											Boolean bHttps)
		{
			string sRetVal = "NG";
			// Starts as an unknown-access error; each path below overwrites it.
			Int32 iRetVal = (Int32)(DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR_UNKNOWN);
			// 異常
			AcProtocol.WebResult response = null;
			DateTime timeStart = DateTime.Now;
			Int32 AddrCd = (Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_CAMEVR_GET_ERROR;
				string addrParam = null;
				string sizeParam = null;
				try
				{
					String user_name = m_strAdminUserName;
					String passwd = m_strAdminPassword;
					Int32 http_port_no = m_nHttpPortNo;
					AcProtocol.ProtocolHttp clsHttp =
					  new AcProtocol.ProtocolHttp(ipAddr,	// 接続先IPアドレス
											http_port_no,	// ポート番号
											user_name,	// 管理者名
											passwd);	// パスワード
					if (bHttps == true)
					{
						clsHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
					}
					// The row to fetch comes from the counter m_GetCamEvrProcCnt, which this
					// method reads but never changes, so the caller must advance it between calls.
					Int32 iGetCamEvrProcCnt = m_GetCamEvrProcCnt;
					// Counts 0 to 3 select a row of CAM_EVR_304_DAT. Any higher count skips the
					// request entirely.
					if (iGetCamEvrProcCnt < 4)
					{
						// Set true on the fetching path and false on the skip path, so callers can
						// tell whether this call returned real data.
						m_GetCamEvrProcFlg = true;
						// If the lookup fails, the error code carries the counter value as its
						// detail part.
						if (!CamEvrAddrSizeGet(iGetCamEvrProcCnt, ref addrParam, ref sizeParam))
						{
							// アドレスサイズデータ取得
							AddrCd = (Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_CAMEVR_GET_ERROR;
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(AddrCd, m_GetCamEvrProcCnt));
						}
						// Query built from the hex strings CamEvrAddrSizeGet produced for the
						// selected row.
						String strSearchUrl = String.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}",
																	addrParam, sizeParam);
						// CGI HTTP取得
						response = clsHttp.HttpGet(	// 実行
														strSearchUrl,
														AcProtocol.StdProtocolCommon.ResponseTypes.String,
														bHttps);
						// Failure status is folded into a PROC_CAMEVR_GET_ERROR code.
						if (!(clsHttp.IsSuccess(response.StatusCode)))
						{
							throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_CAMEVR_GET_ERROR, response.StatusCode));
						}
						// 取得したcam_evrのレスポンスのHTMLより、必要な部分をデータ内より抽出し、文字列で取得する。
						String strRes = String.Copy(response.ResponseString);
						Int32 readpos = 0;
						System.Text.Encoding enc = System.Text.Encoding.UTF8;
						//1:カメラ部内の付加情報のアドレス
						readpos = strRes.IndexOf("var sAddress", 0);
						Int32 addrParamStartpos;
						Int32 sizeParamStartpos;
						Int32 addrParamlen;
						String addrParam2;
						Int16 tentativeAddData;
						UInt16 addData2;
						Byte[] addData3;
						Int32 cnt3;
						Int32 sizeParamlen;
						String sizeParam2;
						Int16 tentativeSizeData;
						UInt16 sizeData2;
						Byte[] sizeData3;
						// データ開始値
						addrParamStartpos = readpos + 16;
						// データ終了位置取得
						addrParamlen = strRes.IndexOf('"', addrParamStartpos) - addrParamStartpos;
						// データ切り出し（開始値から終了値の差）
						addrParam2 = strRes.Substring(addrParamStartpos, addrParamlen);
						// 仮格納変数へ変更
						tentativeAddData = Int16.Parse(addrParam2, NumberStyles.AllowHexSpecifier);
						// 符号なし2byteへ変換
						addData2 = (UInt16)tentativeAddData;
						// エンディアン反転
						addData3 = System.BitConverter.GetBytes(addData2);
						// Reverses BitConverter's byte order. On a little-endian machine, 0x1234
						// gives {0x34,0x12}, and the reversal yields {0x12,0x34}, high byte first.
						Byte[] addData4 = new Byte[addData3.Length];
						for (cnt3 = 0; cnt3 < addData4.Length; cnt3++)
						{
							addData4[cnt3] = addData3[(addData3.Length - cnt3) - 1];
						}
						addData = addData4;
						//2:カメラ部内の付加情報のサイズ
						// 次の文字取得の為
						readpos = strRes.IndexOf("var sSize", readpos + 1);
						sizeParamStartpos = readpos + 13;
						// データ終了位置取得
						sizeParamlen = strRes.IndexOf('"', sizeParamStartpos) - sizeParamStartpos;
						// データ切り出し（開始値から終了値の差）
						sizeParam2 = strRes.Substring(sizeParamStartpos, sizeParamlen);
						// 仮格納変数へ変更
						tentativeSizeData = Int16.Parse(sizeParam2, NumberStyles.AllowHexSpecifier);
						// 符号なし2byteへ変換
						sizeData2 = (UInt16)tentativeSizeData;
						// Unlike the address, the size bytes keep BitConverter's order with no
						// reversal.
						sizeData3 = System.BitConverter.GetBytes(sizeData2);
						sizeData = sizeData3;

						//3:カメラ部内の付加情報のデータコメント
						readpos = strRes.IndexOf("var sData", readpos + 1);
						// データ開始値
						readpos = readpos + 13;
						// データ終了位置取得
						Int32 len_data = strRes.IndexOf('"', readpos) - readpos;
						// データ切り出し（開始値から終了値の差）
						String str_data4 = strRes.Substring(readpos, len_data);
						// 取得データのバイナリ変換
						Byte[] data_buf4 = new Byte[enc.GetByteCount(str_data4)];
						// The data text between the quotes after "var sData" (marker plus four
						// characters, hence 13) is stored as UTF-8 and replaces resData rather
						// than appending to it.
						data_buf4 = enc.GetBytes(str_data4);
						resData = data_buf4;// 格納変数へ格納

						// 設定項目数を格納
						UInt16 numData2 = (UInt16)Int16.Parse(String.Format("1"), NumberStyles.AllowHexSpecifier);
						// The item count is always 1, since the hex parse of "1" gives 1, and it
						// is stored as two bytes in BitConverter order.
						Byte[] tempNum = System.BitConverter.GetBytes(numData2);
						numData = tempNum;
						iRetVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_SUCCESS, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_SUCCESS);
					}
					else
					{
						// 使用しないカメラ部取得は成功へ扱う
						m_GetCamEvrProcFlg = false;
						// Rows past the table are not fetched and count as success.
						iRetVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_SUCCESS, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_SUCCESS);
						// Returning inside try still runs finally, so the skip is logged as OK.
						return iRetVal;
					}
				}
				catch (AdminConsoleException exc1)
				{
					WriteAppLog(exc1);
					// Keeps the code built at the throw site, such as one carrying the HTTP
					// status.
					iRetVal = exc1.ErrorCode;
				}
				catch (Exception exc2)
				{
					WriteAppLog(exc2);
					// Parse errors, for example a missing marker or closing quote, map to
					// PROC_CAMEVR_GET_ERROR with ACCESS_ERROR.
					iRetVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_CAMEVR_GET_ERROR, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR);
				}
				finally
				{
					// Timing line for every outcome, including the skip path.
					if (DeviceCtrl.IsSuccess(iRetVal) == true)
					{
						sRetVal = "OK";
					}
					// 所要時間計測（カメラ部データ取得）
					System.Diagnostics.Debug.WriteLine(String.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
						(DateTime.Now - timeStart).TotalSeconds.ToString(), ConvertIp.ToString(ipAddr.GetAddressBytes()), sRetVal));
				}
				return iRetVal;
		}
		#endregion

		#region private Setdata1ParamToUpload
		/// <summary>
		/// 付加情報データ１アップロード用パラメータ
		/// </summary>
		/// <param name="strSetData">付加情報登録ファイルデータ登録用変数</param>
		/// <param name="iCGIhttpMethod">付加情報アップロード用実行メソッド格納配列</param>
		/// <param name="strCGIName">付加情報アップロード用URL格納配列</param>
		/// <param name="strCGIParm">付加情報設定用URL引数（GET時）・POST時・モニター時格納配列</param>
		/// <returns>実行結果コード</returns>
		/// <remarks><para>付加情報データ１アップロード用パラメータを設定する。</para></remarks>
		protected override Int32 Setdata1ParamToUpload
		(
			string strSetData,										// 付加情報登録ファイルデータ登録用変数
			ref Int32[] iCGIhttpMethod,								// 付加情報アップロード用実行メソッド格納配列
			ref String[] strCGIName,								// 付加情報アップロード用URL格納配列
			ref String[] strCGIParm									// 付加情報設定用URL引数（GET時）・POST時・モニター時格納配列
		)
		{
			Int32 retVal = (Int32)(DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR_UNKNOWN);
				AdminConsoleException excAC;	// 付加情報設定処理例外
				Exception exc;				// 付加情報設定処理例外
				string retStr = "NG";
				string valueStr = null;
				DateTime timeStart = System.DateTime.Now;
				int cnt;
				int keyposition;
				int keystart;
				int keylen;
				// Counts how many setting groups produced requests; the output arrays are replaced
				// only if it ends above zero.
				Int32 cgiCount = 0;									// 付加情報アップロード用CGIカウント変数
				// Holds the name=value pairs of the group being scanned and is cleared after each
				// group is emitted.
				List<String> slCgiParm = new List<String>();		// 設定パラメータムリスト変数
				// This list and the two after it stay parallel: index i of each gives the HTTP
				// method, CGI path and query of one request.
				List<Int32> iCGIMethod = new List<Int32>();			// 実行メソッドリスト変数
				List<String> slCgiName = new List<String>();		// URL引数リスト変数
				List<String> slCgiParm2 = new List<String>();		// URLリスト変数

				try
				{
					// 画質調整設定群
					for (cnt = 0; cnt < IMAGE_ADJUST_304_TBL.Length; cnt++)
					{
						keyposition = 0;
						keystart = 0;
						keylen = 0;
						// "BW," includes its comma so it does not match BWLEVEL or BWTIME. A hit
						// still counts only at the start of the text or right after '\n', so a
						// match inside a longer key is skipped.
						if (IMAGE_ADJUST_304_TBL[cnt] == "BW,") //BW,
						{
							// "_"付きキーとの誤検出対策として、行頭にあるキーのみ対象とする
							while (keyposition <= strSetData.Length)
							{
								keyposition = strSetData.IndexOf(IMAGE_ADJUST_304_TBL[cnt], keyposition);
								if (keyposition < 0)
								{
									break;
								}
								// The zero check comes first, so keyposition - 1 is never read at
								// -1.
								if (0 == keyposition || strSetData.Substring(keyposition - 1, 1) == "\n")
								{
									// Only one character is skipped after the key, because the
									// comma is already part of "BW,".
									keystart = keyposition + IMAGE_ADJUST_304_TBL[cnt].Length + 1;
									// Drops the two characters before '\n'; if no '\n' follows, or
									// it is too close, keylen goes negative and the value ends at
									// the next double quote instead.
									keylen = strSetData.IndexOf("\n", keystart) - 2 - keystart;
									if (keylen < 0)
									{
										keylen = strSetData.IndexOf("\"", keystart) - keystart;
									}
									valueStr = strSetData.Substring(keystart, keylen);
									slCgiParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_304_TBL[cnt], valueStr));
									break;
								}
								else
								{
									// Not at a line start: step one character and search again.
									keyposition += 1;
								}
							}

						}
						else
						{
							// Other keys take their first occurrence anywhere in the text, with no
							// line-start check.
							keyposition = strSetData.IndexOf(IMAGE_ADJUST_304_TBL[cnt], 0);
							if (keyposition >= 0)
							{
								// Skips the key and two characters. For WDR,"1" followed by \r\n
								// at position 0, keystart is 5 and '\n' is at 8, so keylen = 8 - 2
								// - 5 = 1 and the value is "1".
								keystart = keyposition + IMAGE_ADJUST_304_TBL[cnt].Length + 2;
								keylen = strSetData.IndexOf("\n", keystart) - 2 - keystart;
								if (keylen < 0)
								{
									keylen = strSetData.IndexOf("\"", keystart) - keystart;
								}
								valueStr = strSetData.Substring(keystart, keylen);
								// The parameter name is taken from the same index in the name
								// table.
								slCgiParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_304_TBL[cnt], valueStr));
							}
						}
					}
					// An image-adjust group becomes three GET requests: get_camdetail with
					// picture=detail, then image_adjust twice with the same combined query.
					if (slCgiParm.Count > 0)
					{
						cgiCount++;
						iCGIMethod.Add(0);
						// 　CGI実行状態詳細情報確認用
						slCgiName.Add(String.Format("/cgi-bin/get_camdetail"));
						slCgiParm2.Add(String.Format("picture=detail"));
						// 　書き込み
						iCGIMethod.Add(0);
						slCgiName.Add(String.Format("/cgi-bin/image_adjust"));
						slCgiParm2.Add(CombineCGIParms(slCgiParm));
						// 　結果取得
						iCGIMethod.Add(0);
						slCgiName.Add(String.Format("/cgi-bin/image_adjust"));
						slCgiParm2.Add(CombineCGIParms(slCgiParm));
						// Cleared so the next group starts empty.
						slCgiParm.Clear();
					}

					// 画質調整設定群２
					for (cnt = 0; cnt < IMAGE_ADJUST_304_TBL2.Length; cnt++)
					{
						keyposition = 0;
						keystart = 0;
						keylen = 0;
						if (IMAGE_ADJUST_304_TBL2[cnt] == "CGI_IMAGE_ADJUST_MASKAREA")
						{
							// マスク
							keyposition = strSetData.IndexOf(IMAGE_ADJUST_304_TBL2[cnt], 0);
							if (keyposition >= 0)
							{
								keystart = keyposition + IMAGE_ADJUST_304_TBL2[cnt].Length + 2;
								keylen = strSetData.IndexOf("\n", keystart) - 2 - keystart;
								if (keylen < 0)
								{
									keylen = strSetData.IndexOf("\"", keystart) - keystart;
								}
								string maskParam48bit = strSetData.Substring(keystart, keylen);
								StringBuilder maskParamByte = new StringBuilder();// マスク値6Byte

								// A 48-character string of 0/1 flags becomes six bytes, eight
								// characters per byte, with the first character as the highest
								// bit. For example, "10000001" gives 0x81 and the text "81". A
								// character that does not parse as a number adds nothing, so it
								// counts as 0.
								if (maskParam48bit.Length == 48)// 48bitマスク1bitを6byteに変換
								{
									for (Int32 i = 0; i < maskParam48bit.Length; i += 8)// 8bitずつ処理
									{
										Int32 tmp = 0;
										Int32 shiftCnt = 7;
										for (Int32 k = 0; k < 8; k++)
										{ // 1Byte分の変換
											String checkData = maskParam48bit.Substring(k + i, 1);
											Int32 check = 0;
											if (Int32.TryParse(checkData, out check))
											{// 1:反転 0:非反転
												tmp = ((check << shiftCnt) + tmp);
											}
											shiftCnt -= 1;
										}
										// Two lowercase hex digits per byte; they are uppercased
										// after the loop.
										maskParamByte.Append(String.Format("{0:x2}", tmp));				// 16進数値格納
									}
								}
								else
								{
									// マスク値不正時は6Byte分を0x00とする
									maskParamByte.Append("000000000000");
								}
								// Any other length yields twelve zeros, which is six zero bytes.
								string maskParam6byte = maskParamByte.ToString();
								// カメラ制御データ内で16進数値は大文字で入力されているためー＞大文字化
								maskParam6byte = maskParam6byte.ToUpper();

								// 変換後のbyte値をcgiパラメータとしてパラメータ配列に入力
								slCgiParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_304_TBL2[cnt], maskParam6byte));
							}
						}
						else
						{
							// 通常
							keyposition = strSetData.IndexOf(IMAGE_ADJUST_304_TBL2[cnt], 0);
							if (keyposition >= 0)
							{
								keystart = keyposition + IMAGE_ADJUST_304_TBL2[cnt].Length + 2;
								keylen = strSetData.IndexOf("\n", keystart) - 2 - keystart;
								if (keylen < 0)
								{
									keylen = strSetData.IndexOf("\"", keystart) - keystart;
								}
								// Entries of table 2 other than the mask key pass through as text,
								// only uppercased.
								string tmpStr = strSetData.Substring(keystart, keylen);
								// カメラ制御データ内で16進数値は大文字で入力されているためー＞大文字化
								tmpStr = tmpStr.ToUpper();
								slCgiParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_304_TBL2[cnt], tmpStr));
							}
						}
					}
					// Same three-request pattern as the first image-adjust group.
					if (slCgiParm.Count > 0)
					{
						cgiCount++;
						iCGIMethod.Add(0);
						// 　CGI実行状態詳細情報確認用
						slCgiName.Add(String.Format("/cgi-bin/get_camdetail"));
						slCgiParm2.Add(String.Format("picture=detail"));
						// 　書き込み
						iCGIMethod.Add(0);
						slCgiName.Add(String.Format("/cgi-bin/image_adjust"));
						slCgiParm2.Add(CombineCGIParms(slCgiParm));
						// 　結果取得
						iCGIMethod.Add(0);
						slCgiName.Add(String.Format("/cgi-bin/image_adjust"));
						slCgiParm2.Add(CombineCGIParms(slCgiParm));
						slCgiParm.Clear();
					}

					// プライバシーマスク設定群
					for (cnt = 0; cnt < PRIVACYMODE_304_TBL.Length; cnt++)
					{
						keyposition = 0;
						keystart = 0;
						keylen = 0;
						// Privacy-mask keys use the same extraction rules and produce a single
						// privacymode request.
						keyposition = strSetData.IndexOf(PRIVACYMODE_304_TBL[cnt], 0);
						if (keyposition >= 0)
						{
							keystart = keyposition + PRIVACYMODE_304_TBL[cnt].Length + 2;
							keylen = strSetData.IndexOf("\n", keystart) - 2 - keystart;
							if (keylen < 0)
							{
								keylen = strSetData.IndexOf("\"", keystart) - keystart;
							}
							valueStr = strSetData.Substring(keystart, keylen);
							slCgiParm.Add(String.Format("{0}={1}", PRIVACYMODE_PARAM_304_TBL[cnt], valueStr));
						}
					}
					if (slCgiParm.Count > 0)
					{
						cgiCount++;
						iCGIMethod.Add(0);
						slCgiName.Add(String.Format("/cgi-bin/privacymode"));
						slCgiParm2.Add(CombineCGIParms(slCgiParm));
						slCgiParm.Clear();
					}

					// 動体検知設定設定群
					for (cnt = 0; cnt < VMDAREA_304_TBL.Length; cnt++)
					{
						keyposition = 0;
						keystart = 0;
						keylen = 0;
						keyposition = strSetData.IndexOf(VMDAREA_304_TBL[cnt], 0);
						if (keyposition >= 0)
						{
							keystart = keyposition + VMDAREA_304_TBL[cnt].Length + 2;
							keylen = strSetData.IndexOf("\n", keystart) - 2 - keystart;
							// An empty value gives keylen 0, so the two characters starting at
							// keystart are taken instead; this rule applies only to
							// motion-detection keys.
							if (keylen == 0)
							{
								keylen = 2;// 値が空の場合は2文字分を取得する
							}
							if (keylen < 0)
							{
								keylen = strSetData.IndexOf("\"", keystart) - keystart;
							}
							valueStr = strSetData.Substring(keystart, keylen);
							slCgiParm.Add(String.Format("{0}={1}", VMDAREA_PARAM_304_TBL[cnt], valueStr));
						}
					}
					// All motion-detection pairs go into one set_vmdarea request.
					if (slCgiParm.Count > 0)
					{
						cgiCount++;
						iCGIMethod.Add(0);
						slCgiName.Add(String.Format("/cgi-bin/set_vmdarea"));
						slCgiParm2.Add(CombineCGIParms(slCgiParm));
						slCgiParm.Clear();
					}

					// If no group matched, the caller's arrays are left untouched, yet the method
					// still reports success.
					if (cgiCount > 0)
					{
						// List⇒配列変換
						iCGIhttpMethod = iCGIMethod.ToArray();
						strCGIName = slCgiName.ToArray();
						strCGIParm = slCgiParm2.ToArray();
					}
					retVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_SUCCESS, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_SUCCESS);
				}
				catch (AdminConsoleException ex)
				{
					excAC = ex;
					WriteAppLog(excAC);
					retVal = excAC.ErrorCode;
				}
				catch (Exception ex)
				{
					exc = ex;
					WriteAppLog(exc);
					// Other failures, such as a Substring range error when a value runs past the
					// text, map to PROC_UPLOAD_CGI_SET_ERROR; the arrays are not replaced in that
					// case.
					retVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_UPLOAD_CGI_SET_ERROR, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR);	// 異常
				}
				finally
				{
					// Logs duration and OK/NG on every outcome.
					if (DeviceCtrl.IsSuccess(retVal))
					{
						retStr = "OK";
					}
					// 所要時間計測（付加情報設定1パラメータ設定）
					System.Diagnostics.Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}",
						(DateTime.Now - timeStart).TotalSeconds.ToString(), retStr));
				}
			return retVal;
		}

		#endregion

		#region 各関数定義

		/// <summary>
		/// カメラ部付加情報定義関数(機種別)
		/// </summary>
		/// <remarks>カメラ部付加情報定義を実施する。</remarks>
		protected override void CamEvrAddrSizeSet()
		{
			// Four rows of address, size and a third column; rows are picked by m_GetCamEvrProcCnt
			// 0 to 3, and CamEvrAddrSizeGet never reads the third column.
			Int32[,] temp = {
							 {0x1990, 0x30, 0x00},
							 {0x19C0, 0x30, 0x00},
							 {0x1A20, 0x05, 0x00},
							 {0x0684, 0x01, 0x00}
			};
			// The table is static, so this assignment is shared by every instance of this class
			// and its subclasses.
			CAM_EVR_304_DAT = temp;
		}

		/// <summary>
		/// アドレスサイズデータ取得
		/// </summary>
		/// <param name="GetCamEvrProcCnt">カメラ部付加情報データ処理回数</param>
		/// <param name="Addr">取得アドレス格納変数（付加情報アドレス）</param>
		/// <param name="Size">取得サイズ格納変数（付加情報サイズ）</param>
		/// <returns>True:正常 False:異常</returns>
		/// <remarks>引数で渡された処理回数を元にアドレスサイズデータテーブルから取得回数に該当するアドレス・サイズを取得する。</remarks>
		protected override Boolean CamEvrAddrSizeGet(
								Int32 GetCamEvrProcCnt,	// カメラ部付加情報データ処理回数
								ref String Addr,			// 取得アドレス格納変数（付加情報アドレス）
								ref String Size			// 取得サイズ格納変数（付加情報サイズ）
		)							// True:正常 False:異常
		{
			// The bound 4 matches the row count of the table; larger counts return false and leave
			// Addr and Size unchanged.
			if (GetCamEvrProcCnt < 4)
			{
				// The address is narrowed to Int16 and the size to SByte before hex conversion;
				// every value in the table fits those types.
				Addr = SaCamStdafx2.__hex_box((Int16)CAM_EVR_304_DAT[GetCamEvrProcCnt, 0]);
				Size = SaCamStdafx2.__hex_box((SByte)CAM_EVR_304_DAT[GetCamEvrProcCnt, 1]);
				return true;
			}
			return false;
		}
		#endregion
		
	}
}
