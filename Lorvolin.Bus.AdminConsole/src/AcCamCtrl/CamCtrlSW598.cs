/*
 * Drives one camera model over HTTP CGI requests by overriding the parent controller's setup
 * download, setup upload, firmware and reboot waits, and memory block reads. The setup download
 * runs the parent's multi-step download between two writes to one fixed cam_evr address: data 00
 * before and data 01 after. The setup upload sends the 00 write first and then calls the parent
 * upload. GetCamEvr reads one block per call, and CamEvrAddrSizeGet picks its address and size
 * from the counter m_GetCamEvrProcCnt using static tables that CamEvrAddrSizeSet must have filled
 * beforehand. Setdata1ParamToUpload turns tagged lines of setup text into parallel arrays of HTTP
 * method, CGI path and parameter string, using tag and parameter name tables that the static
 * constructor builds once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SW598カメラモジュールコマンド発行クラス
    /// </summary>
	public class CamCtrlSW598 : CamCtrlSP509
	{
		#region Protected,Private変数

		/// <summary>
		/// カメラ映像関連情報格納
		/// </summary>
		protected static int[,] CAM_EVR_396_DAT ;

		/// <summary>
		/// 動体検知エリア関連情報格納
		/// </summary>
		protected static int[,] CAM_VMD_396_DAT ;

		/// <summary>
		/// プリセットポジション関連情報格納
		/// </summary>
		protected static int[,] CAM_PRISET_396_DAT ;

		/// <summary>
		/// オートパン設定関連情報格納
		/// </summary>
		protected static int[,] CAM_AUTOPAN_396_DAT ;

		/// <summary>
		/// 自動追尾関連情報格納
		/// </summary>
		protected static int[,] CAM_AUTOTRAKING_396_DAT ;

		/// <summary>
		/// プライバシーゾーン関連情報格納
		/// </summary>
		protected static int[,] CAM_PRIVACY_396_DAT ;
		/// <summary>
		/// Single-row address table that CamEvrAddrSizeGet serves for counter 527. As in every int
		/// table here, each row is {address, size, 0}, and only the first two columns are ever
		/// read.
		/// </summary>
		protected static int[,] CAM_DIRECTION_396_DAT ;

		/// <summary>
		/// Single-row address table that CamEvrAddrSizeGet serves for counter 528.
		/// </summary>
		protected static int[,] CAM_FOG_396_DAT ;

		/// <summary>
		/// Five-row address table for counters 529 to 533. This is the last range before
		/// CamEvrAddrSizeGet returns false.
		/// </summary>
		protected static int[,] CAM_FUNCTION_DAT ;

		/// <summary>
		/// Tags searched for in the setup text to build the set_basic request. Element i pairs with
		/// element i of SET_BASIC_PARAM_396_TBL.
		/// </summary>
		protected static string[] SET_BASIC_396_TBL ;
		/// <summary>
		/// CGI parameter names, matched by index to SET_BASIC_396_TBL. Both arrays must keep the
		/// same length (5) and the same order, or values go out under the wrong name.
		/// </summary>
		protected static string[] SET_BASIC_PARAM_396_TBL ;

		/// <summary>
		/// Tags for the set_camfunc request, matched by index to SET_CAMFUNC_PARAM_396_TBL.
		/// </summary>
		protected static string[] SET_CAMFUNC_396_TBL ;
		/// <summary>
		/// Parameter names for set_camfunc, nine entries in the same order as SET_CAMFUNC_396_TBL.
		/// </summary>
		protected static string[] SET_CAMFUNC_PARAM_396_TBL ;

		/// <summary>
		/// Tags for the image_adjust request. The entry "BW," includes its comma and goes through a
		/// separate search that only accepts a match at the start of a line.
		/// </summary>
		protected static string[] IMAGE_ADJUST_355_TBL ;
		/// <summary>
		/// Parameter names for image_adjust, nineteen entries matched by index to
		/// IMAGE_ADJUST_355_TBL.
		/// </summary>
		protected static string[] IMAGE_ADJUST_PARAM_355_TBL ;

		/// <summary>
		/// Single tag for the mask area value, which is converted from a 48-character digit string
		/// into hex before sending.
		/// </summary>
		protected static string[] IMAGE_ADJUST_355_TBL2 ;
		/// <summary>
		/// This parameter name already contains "mask=set&amp;", so the finished pair reads
		/// mask=set&amp;maskarea=&lt;hex&gt;.
		/// </summary>
		protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 ;

		/// <summary>
		/// Thirty tags for set_vmdarea, matched by index to VMDAREA_PARAM_396_TBL.
		/// </summary>
		protected static string[] VMDAREA_396_TBL ;
		/// <summary>
		/// The entry at the "PRENO" position is a complete "preno=0" pair. It is added as is and
		/// nothing is read from the setup text for it.
		/// </summary>
		protected static string[] VMDAREA_PARAM_396_TBL ;
		#endregion

		#region プロパティ
		/// <summary>
		/// Reports this controller's model as the SW598 member of DeviceCtrl.STR_KINDMODEL, cast to
		/// int.
		/// </summary>
		public override int ModelNo { get { return (int)DeviceCtrl.STR_KINDMODEL.SW598 ; } }
		#endregion

		#region メソッド
		#region コンストラクタ
		/// <summary>
		/// Holds no per-instance state, because every table is static and shared by all instances.
		/// </summary>
		public CamCtrlSW598()
		{
			// Tableのインストールはstatic関数で行う
		}

		/// <summary>
		/// Runs once before the class is first used and fills only the string tables. The int
		/// address tables stay null until CamEvrAddrSizeSet runs.
		/// </summary>
		static CamCtrlSW598()
		{
			// set_basicコマンド用の設定値テーブル
			SET_BASIC_396_TBL = new string[5] {
				"OSDPOSI",
				"OSDSIZE",
				"OSDNAMEDISP",
				"OSDNAME",
				"BRIGHTNESSDISP",
			};
			// set_basicコマンド用パラメータ設定値テーブル
			SET_BASIC_PARAM_396_TBL = new string[5] {
				"display_place",
				"display_size",
				"camid_display",
				"camid",
				"bright_disp",
			};
			// set_camfuncコマンド用の設定値テーブル
			SET_CAMFUNC_396_TBL = new string[9] {
				"PREHOME",
				"PREAUTO",
				"PRESELF",
				"PREIMHOLD",
				"UPSIDEDOWN",
				"ZOOM",
				"PTZDPMODE",
				"DIRECTION",
				"PTZTILT",
			};
			// set_camfuncコマンド用パラメータ設定値テーブル
			SET_CAMFUNC_PARAM_396_TBL = new string[9] {
				"hp",
				"atmode",
				"selfreturn",
				"imghold",
				"upsidedown",
				"elzoom",
				"ptz_display",
				"area_title_mode",
				"tlimit",
			};
			// image_adjustコマンド用の設定値テーブル
			IMAGE_ADJUST_355_TBL = new string [19]{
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
				"BWLEVEL",
				"BWTIME",
				"DARKCOMP",
				"RVOL",
				"BVOL",
				"FACESD",
				"STABILIZER",
			};
			// image_adjustコマンド用パラメータ設定値テーブル
			IMAGE_ADJUST_PARAM_355_TBL = new string [19]{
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
				"black_white_level",
				"black_white_time",
				"dark_revise",
				"rvol",
				"bvol",
				"sd_face",
				"stabilizer",
			};
			// image_adjustコマンド用の設定値テーブル２
			IMAGE_ADJUST_355_TBL2 = new string [1]{
				"CGI_IMAGE_ADJUST_MASKAREA",
			};
			// image_adjustコマンド用パラメータ設定値テーブル２
			IMAGE_ADJUST_PARAM_355_TBL2 = new string [1]{
				"mask=set&maskarea",
			};
			// set_vmdareaコマンド用の設定値テーブル
			VMDAREA_396_TBL = new string [30]{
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
				"PRENO",
				"VMDSTATUS1",
				"VMDSTATUS2",
				"VMDSTATUS3",
				"VMDSTATUS4",
				"VMDSENSE",
				"VMDSENSE2",
				"VMDSENSE3",
				"VMDSENSE4",
				"VMDLIGHTC",
			};
			// set_vmdareaコマンド用パラメータ設定値テーブル
			VMDAREA_PARAM_396_TBL = new string [30]{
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
				"preno=0",
				"area1_state",
				"area2_state",
				"area3_state",
				"area4_state",
				"area_sens",
				"area_sens2",
				"area_sens3",
				"area_sens4",
				"suspend_ld",
			};
		}
		#endregion

        #region クラスで継承する主要メゾット
		#region DownloadSetupFile メソッド(ModelAcCamCtrl)
/// <summary>
/// カメラ要求仕様コマンド発行処理(セットアップファイルダウンロードＣＧＩ）
/// </summary>
/// <param name="ipAddr">ＩＰ情報</param>
/// <param name="strWinSavePath">ターゲット保存パス</param>
/// <param name="strWinSaveFileName">ターゲットファイル名</param>
/// <param name="bHttps"></param>
/// <returns>エラーコード</returns>
public override int DownloadSetupFile( IPAddress ipAddr , string strWinSavePath , string strWinSaveFileName , bool bHttps)
{
	// The 00 write to the fixed cam_evr address comes first. If it fails, nothing else is sent and
	// its error code is returned unchanged.
	int ret = CamEvr_HiOn(ipAddr, bHttps) ;
	if( !DeviceCtrl.IsSuccess( ret ))
		return ret ;
	// Fills the static tables that CamEvrAddrSizeGet indexes. Without this call they stay null,
	// and a GetCamEvr read would end in its generic exception branch.
	this.CamEvrAddrSizeSet() ;
	// Runs the parent's multi-step download, passing false and 2 through unchanged, along with the
	// target path, file name and HTTPS flag.
	ret = this.DownloadSetupFile_Multi( ipAddr , strWinSavePath , strWinSaveFileName , false , 2, bHttps) ;
	if( !DeviceCtrl.IsSuccess( ret ))
	{
		// Cleanup write only. Its result is discarded, so the caller gets the download's own error
		// code.
		CamEvr_HiOff(ipAddr, bHttps) ;
		return ret ;
	}

	// On the success path the closing 01 write decides the return value.
	ret = CamEvr_HiOff(ipAddr, bHttps) ;
	if( !DeviceCtrl.IsSuccess( ret ))
	{
		// If the closing write failed, it is sent once more and the retry's result is ignored. The
		// first failure's code is returned.
		CamEvr_HiOff(ipAddr, bHttps) ;
		return ret ;
	}
	// Reaching here means ret holds the success code of the closing write.
	return ret ;

}
#endregion

		#region UploadSetdata1 メソッド(ModelAcCamCtrl)
/// <summary>
/// カメラ要求仕様コマンド発行処理(セットアップファイルアップロード設定１ＣＧＩ）
/// </summary>
/// <param name="ipAddr">ＩＰ情報</param>
/// <param name="strSetData"></param>
/// <param name="bHttps"></param>
/// <returns>エラーコード</returns>
public override int UploadSetdata1( IPAddress ipAddr , string strSetData, bool bHttps)
{
	int ret = 0 ;
	// Start time for the elapsed-seconds debug line written in finally.
	DateTime startAt = DateTime.Now ;
	try
	{
		// The 00 write must succeed before the parent upload runs. A failing code is rethrown so
		// both steps share one logging path.
		ret = CamEvr_HiOn(ipAddr, bHttps) ;
		if ( !DeviceCtrl.IsSuccess( ret ))
		{
			throw new AdminConsoleException( ret) ;
		}

		// Delegates the upload to the parent implementation. A failing code is turned into an
		// exception, which lands in the first catch.
		ret = base.UploadSetdata1( ipAddr, strSetData, bHttps) ;
		if ( !DeviceCtrl.IsSuccess( ret ))
		{
			throw new AdminConsoleException( ret) ;
		}
	}
	catch ( AdminConsoleException e1 )
	{
		WriteAppLog( e1) ;
		// ErrorCode carries either the 00 write's code or the parent upload's code, unchanged.
		ret = e1.ErrorCode;
	}
	catch (Exception e2)
	{
		WriteAppLog(e2) ;
		// Any other exception becomes a code built from LOGNO_UPLOAD_SUM and RET_EXCEPTION.
		ret = DeviceCtrl.MakeDllRetCode( (int)(DeviceCtrl.LOGNO.LOGNO_UPLOAD_SUM), 
			(int)(DeviceCtrl.DLLRETTRACECODE.RET_EXCEPTION) ) ;
	}
	finally
	{
		String resultText;
		// OK or NG is judged from the final ret, so it reflects whichever branch set it last.
		if ( DeviceCtrl.IsSuccess( ret) == true ) resultText = "OK" ;
		else resultText = "NG" ;
		DateTime end = DateTime.Now ;
		System.TimeSpan dt1 = end - startAt ;
		// Debug.WriteLine only emits in builds with DEBUG defined. It logs the elapsed seconds,
		// the address text from ConvertIp and the result.
		System.Diagnostics.Debug.WriteLine( String.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}", dt1.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()) ,resultText)) ;
	}
	return ret ;
}
#endregion

		#region WaitForEndofUpdateFirmware メソッド(ModelAcCamCtrl)
/// <summary>
/// リブートからファームウェアアップデートの終了を確認する
/// </summary>
/// <param name="iPAddress">対象装置のIPアドレス</param>
/// <param name="httpPortNo">対象装置の接続ポート番号</param>
/// <param name="userName">認証ユーザ名</param>
/// <param name="password">認証パスワード</param>
/// <param name="bHttps"></param>
/// <returns>完了ステータス (0:ＯＫ  1以上：ネットワーク障害エラー)</returns>
protected override int WaitForEndofUpdateFirmware( IPAddress iPAddress , int httpPortNo, string userName, string password, bool bHttps )
{
	// Blocks the calling thread for 120000 ms (two minutes) before the parent's completion check,
	// so the whole wait takes at least that long.
	Thread.Sleep(120000) ;
	// The parent's check decides the returned status, using the same address, port, credentials
	// and HTTPS flag.
	return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps) ;
}
		#endregion

		#region WaitForReboot メソッド(ModelAcCamCtrl)
/// <summary>
/// リブートの完了を確認する（無応答状態）
/// </summary>
/// <returns>完了ステータス (0:ＯＫ  1以上：ネットワーク障害エラー)</returns>
protected override int WaitForReboot( )
{
	// Blocks for 120000 ms without contacting the device.
	Thread.Sleep(120000) ;
	// Always reports success, because the reboot itself is never checked here.
	return ( DeviceCtrl.MakeDllRetCode( (int)(DeviceCtrl.CAMERR_RET.SUCCESS) , (int)(DeviceCtrl.DLLRETTRACECODE.RET_OK) ) ) ;
}
		#endregion
//=============================================================================
// 機能	カメラ部データ取得ＣＧＩ発行 (ModelAcCamCtrl virtual)
// 戻値	エラーコード
// 引数	numData		:	要求データ数
//		addData		:	格納データ_Address
//		sizeData	:	格納データ_Size
//		resData		:	データ取得結果
// 備考	
//-----------------------------------------------------------------------------
		#region GetCamEvr メソッド(ModelAcCamCtrl)
protected override int GetCamEvr( IPAddress ipAddr , ref byte[] numData , ref byte[] addData , ref byte[] sizeData , ref byte[] resData , bool bHttps )
{
	// Holds the result code that finally uses for the debug line and that the method returns.
	int ret = 0 ;
	DateTime start = DateTime.Now ;
	WebResult response = null;
	
	string strGetData = null ;
	string strAddress = null ;
	try
	{
		// Credentials and port come from instance fields. A new ProtocolHttp is created on every
		// call, so no connection object outlives the call.
		string	adminPw = m_strAdminPassword ;
		string	adminUser = m_strAdminUserName ;
		int		portNum = m_nHttpPortNo ;
		ProtocolHttp	httpC = new ProtocolHttp( ipAddr, portNum, adminUser, adminPw) ;
		if(bHttps == true) {
			// For HTTPS the host address string is set from the IP bytes before the request is
			// sent.
			httpC.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
		}
		// 534 is the total row count of all address tables: 256+256+1+2+4+8+1+1+5. This method
		// only reads the counter and never advances it.
		if( m_GetCamEvrProcCnt < 534 )
		{
			// True means a block was requested on this call. It turns false once the counter
			// reaches 534.
			this.m_GetCamEvrProcFlg = true;
			// アドレスとサイズを設定
			if(!CamEvrAddrSizeGet(m_GetCamEvrProcCnt, ref strAddress, ref strGetData))
			{
				// The counter value itself becomes the trace part of the error code, which
				// identifies the failing table position.
				throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DeviceCtrl.LOGNO.LOGNO_GET_CAM_EVR,
					m_GetCamEvrProcCnt )) ;
			}
			// mode=re requests a read of size bytes at add, both as strings produced by
			// CamEvrAddrSizeGet.
			string	cgiPath = String.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strAddress , strGetData);
			response = httpC.HttpGet( cgiPath , ProtocolHttp.ResponseTypes.String, bHttps) ;
			// A non-success HTTP status is folded into the error code together with
			// LOGNO_GET_CAM_EVR.
			if ( !httpC.IsSuccess(response.StatusCode) )
			{
				throw new AdminConsoleException( DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.LOGNO.LOGNO_GET_CAM_EVR ,
					response.StatusCode) ) ;
			}

			// レスポンスを取得
			string strResponseData = string.Copy(response.ResponseString);
			// Each marker search starts after the previous one, so the response must give address,
			// size and data in that order.
			int searchPos = 0;
			Encoding utf8 = Encoding.UTF8;

			// Addressデータ 取得処理

			searchPos = strResponseData.IndexOf( "var sAddress" , 0 ) ;
			// "var sAddress" is 12 characters long, so +16 skips four more. For a fragment such as
			// var sAddress = "2200", the start lands on the 2.
			int start_data = searchPos + 16;
			// The value runs up to the next double quote after the start.
			int data_len = strResponseData.IndexOf('\"', start_data) - start_data;
			// Parsing as hex into Int16 and casting to UInt16 keeps the bit pattern. For example,
			// "8020" parses to a negative short and comes back as 0x8020.
			UInt16 u16address = (UInt16)Int16.Parse(strResponseData.Substring(start_data, data_len), NumberStyles.AllowHexSpecifier);
			// BitConverter returns host byte order. On a little-endian host 0x2200 gives {00,22},
			// and the reversal below yields {22,00}, the high byte first.
			byte[] dataAdd = BitConverter.GetBytes(u16address);
			byte[] bytes = new byte[dataAdd.Length];
			for (int i = 0; i < bytes.Length; i++) bytes[i] = dataAdd[dataAdd.Length - i - 1];
			addData = bytes;

			// Sizeデータ 取得処理
			searchPos = strResponseData.IndexOf( "var sSize" , searchPos+1 ) ;
			// "var sSize" is 9 characters long, so +13 skips the same four-character gap before
			// the value.
			int	start_data_size = searchPos + 13;
			int	data_size_len = strResponseData.IndexOf('\"', start_data_size) - start_data_size;
			UInt16 u16size = (UInt16)Int16.Parse(strResponseData.Substring( start_data_size , data_size_len ), NumberStyles.AllowHexSpecifier ) ;
			// Unlike the address, the size bytes are not reversed. On a little-endian host 0x30
			// becomes {30,00}.
			byte[] dataSize = BitConverter.GetBytes( u16size ) ;
			sizeData = dataSize ;

			// Ｓｔｈ．Ｄａｔｅｒ	取得処理
			searchPos = strResponseData.IndexOf("var sData", searchPos + 1);
			// "var sData" is also 9 characters long, so the same +13 offset places searchPos on
			// the first data character.
			searchPos = searchPos +13;
			int end_data = strResponseData.IndexOf('\"', searchPos) - searchPos;
			// The quoted text is passed on as its UTF-8 bytes and is not decoded as hex. Eight
			// characters of text become eight bytes.
			string str = strResponseData.Substring(searchPos, end_data);
			byte[] dataBytes = new byte[utf8.GetByteCount(str)];
			dataBytes = utf8.GetBytes(str);
			resData = dataBytes;

			// 件数取得

			object[] emptyArgs = new object[0];
			// Formatting "1" with no arguments yields "1", which parses as hex 1. On a
			// little-endian host the count bytes are {01,00}.
			UInt16 u16num = (UInt16)Int16.Parse(string.Format("1", emptyArgs), NumberStyles.AllowHexSpecifier);
			byte[] dataNum = BitConverter.GetBytes(u16num);

			//このモジュールの場合は件数の取得はできないので、強制的に１件にします
			numData = dataNum;					
		}
		else
		{
			// Past the last table row the flag drops and success is returned without a request.
			// The ref arrays are left as they were.
			this.m_GetCamEvrProcFlg = false;
			ret = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.CAMERR_RET.SUCCESS , (int)DeviceCtrl.DLLRETTRACECODE.RET_OK ) ;
			return ret ;
		}

		//処理の終了
		ret = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.CAMERR_RET.SUCCESS , (int)DeviceCtrl.DLLRETTRACECODE.RET_OK ) ;
	}
	catch ( AdminConsoleException ace )
	{
		WriteAppLog( ace ) ;
		// A thrown AdminConsoleException keeps the code it was built with, either the table lookup
		// failure or the HTTP status.
		ret = ace.ErrorCode ;
	}
	catch ( Exception e2 )
	{
		WriteAppLog( e2 ) ;
		// Parsing or substring errors, such as a missing marker in the response, end here with
		// RET_EXCEPTION.
		ret = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.LOGNO.LOGNO_GET_CAM_EVR , (int)DeviceCtrl.DLLRETTRACECODE.RET_EXCEPTION ) ;
	}
	finally
	{
		String resultText;
		if ( DeviceCtrl.IsSuccess( ret ) == true ) resultText = "OK" ;
		else resultText = "NG" ;
		DateTime end = DateTime.Now ;
		System.TimeSpan ts = end - start;
		// Timing line for the read, marked OK or NG from the final ret.
		System.Diagnostics.Debug.WriteLine( String.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
			ts.TotalSeconds , ConvertIp.ToString(ipAddr.GetAddressBytes()) , resultText )) ;

	}
	return ret ;
}
#endregion
		#region Setdata1ParamToUpload メソッド(ModelAcCamCtrl)
		/// <summary>
		/// Builds up to four request groups in a fixed order: set_basic, set_camfunc, image_adjust,
		/// then set_vmdarea. Each block collects name=value pairs in listParam, appends its
		/// requests if any pair was found, and clears listParam for the next block. The three
		/// output arrays are parallel, so index i describes one request.
		/// </summary>
		protected override int Setdata1ParamToUpload(
			string			strSetData,
			ref int[]		iCGIhttpMethod,
			ref	string[]	strCGIName,
			ref string[]	strCGIParm )
		{
			int ret = 0 ;
			int apiCnt  = 0 ;		// API処理件数用カウント
			int tagCnt = 0 ;		// TAG処理件数用カウント
			int tagPos = 0 ;		// TAG用文字列検索用位置格納
			int tagLen = 0 ;		// TAG用文字列の長さ格納
			// Counts request groups, not requests. An image_adjust group adds three requests but
			// raises this by one.
			int cgiNum = 0 ;		// CGI発行件数用カウント

			string strTagStr = null ;
			// Reused scratch list of name=value pairs. It is cleared after each group so values
			// cannot leak into the next CGI.
			List<string> listParam = new List<string>() ;
			// These three lists grow together, one entry per request, and become the ref arrays at
			// the end.
			List<int>	listHttpMethod = new List<int>() ;
			List<string>	listCGIName = new List<string>() ;
			List<string> listCGIParm = new List<string>() ;

			string strCgiTag = null ;

			AdminConsoleException ace = null ;
			Exception e2 = null ;
			DateTime start = DateTime.Now ;

			string strbuf;
			StringBuilder cgivd = null;
			ushort uscgivd = 0;
			int iCgiVdium = 0;

			try
			{
				#region 基本設定情報送信データ変換処理(cgi=set_basic)
				//-----------------------------------------------------------------------------------
				for( tagCnt = 0 ; tagCnt < SET_BASIC_396_TBL.Length ; tagCnt++ )
				{
					apiCnt = 0 ; 
					tagPos = 0 ;
					tagLen = 0 ;

					// Takes the first occurrence of the tag anywhere in the text.
					apiCnt = strSetData.IndexOf( SET_BASIC_396_TBL[ tagCnt ] , 0 ) ;
					if ( apiCnt >= 0 )
					{
						// The value starts two characters after the tag. For a line such as
						// OSDSIZE,"1" followed by CR LF at index 0, tagPos is 0+7+2 = 9, which is
						// the 1.
						tagPos = apiCnt + (SET_BASIC_396_TBL[ tagCnt ].Length + 2) ;
						// The value stops two characters before the next line feed. In the same
						// example the LF is at 12, so the length is 12-(2+9) = 1 and the value is
						// "1".
						tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
						strTagStr = strSetData.Substring( tagPos , tagLen ) ;

						if ( SET_BASIC_396_TBL[tagCnt] == "OSDNAME" )
						{
							// Trim is only used for the blank test. A non-blank name is still sent
							// with its spacing intact.
							strbuf = strTagStr.Trim();
							if( string.IsNullOrEmpty( strbuf ) == true )
							{
								// A blank or whitespace-only camera name is sent as sixteen '+'
								// characters instead.
								strTagStr = "++++++++++++++++" ;
							}
						}

						// Pairs are joined into one parameter string by CombineCGIParms when the
						// group is added.
						listParam.Add( String.Format("{0}={1}" , SET_BASIC_PARAM_396_TBL[ tagCnt ] , strTagStr ) ) ;
					}
				}
				
				// set_basic is queued as a POST only when at least one of its tags was found.
				if ( listParam.Count	> 0 )
				{
					cgiNum++ ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/set_basic" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listParam.Clear() ;
				}
				//-----------------------------------------------------------------------------------
				#endregion
			
				#region カメラ機能設定データ変換処理(/cgi-bin/set_camfunc)
				//-----------------------------------------------------------------------------------
				for( tagCnt = 0 ; tagCnt < SET_CAMFUNC_396_TBL.Length ; tagCnt++ )
				{
					apiCnt = 0 ; 
					tagPos = 0 ;
					tagLen = 0 ;

					apiCnt = strSetData.IndexOf( SET_CAMFUNC_396_TBL[ tagCnt ] , 0 ) ;
					if ( apiCnt >= 0 )
					{
						tagPos = apiCnt + (SET_CAMFUNC_396_TBL[ tagCnt ].Length + 2) ;
						tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
						strTagStr = strSetData.Substring( tagPos , tagLen ) ;

						// Same extraction rule as set_basic: the value sits two characters after
						// the tag and ends two before the line feed.
						listParam.Add( String.Format("{0}={1}" , SET_CAMFUNC_PARAM_396_TBL[ tagCnt ] , strTagStr ) ) ;
					}
				}
				// set_camfunc is queued as a POST only if at least one of its nine tags was
				// present.
				if ( listParam.Count	> 0 )
				{
					cgiNum++ ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/set_camfunc" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listParam.Clear() ;
				}
				//-----------------------------------------------------------------------------------
				#endregion
			
				#region 画質・センスアップ機能設定データ変換処理(/cgi-bin/image_adjust)
				//-----------------------------------------------------------------------------------
				for( tagCnt = 0 ; tagCnt < IMAGE_ADJUST_355_TBL.Length ; tagCnt++ )
				{
					apiCnt = 0 ; 
					tagPos = 0 ;
					tagLen = 0 ;
					if(IMAGE_ADJUST_355_TBL[ tagCnt ] == "BW,")	// BW/BW_LEVEL/BW_TIMEは開始文字列が被るため
					{									
						while(true)
						{
							// Stops the scan once the search position has passed the end of the
							// text.
							if(apiCnt > strSetData.Length) break;
							// Continues the search from the current position, so the loop walks
							// through every occurrence in turn.
							apiCnt = strSetData.IndexOf( IMAGE_ADJUST_355_TBL[ tagCnt ] , apiCnt );
							if ( apiCnt < 0 )break;
							// Only an occurrence that starts a line is accepted, judged by the
							// character just before it being a line feed.
							strTagStr = strSetData.Substring(apiCnt-1, 1);
							if(strTagStr == "\n")
							{
								// The tag already includes its comma, so only one more character
								// is skipped. With a LF at p, the value starts at p+1+3+1 = p+5.
								tagPos = apiCnt + (IMAGE_ADJUST_355_TBL[ tagCnt ].Length + 1) ;
								tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
								strCgiTag = strSetData.Substring( tagPos , tagLen ) ;
								listParam.Add( String.Format("{0}={1}" , IMAGE_ADJUST_PARAM_355_TBL[ tagCnt ] , strCgiTag ) ) ;
								break;
							}
							// A rejected occurrence moves the search one character forward so the
							// next IndexOf finds a later match.
							apiCnt += 1;
						}
					}
					else
					{
						apiCnt = strSetData.IndexOf( IMAGE_ADJUST_355_TBL[ tagCnt ] , 0 ) ;
						if ( apiCnt >= 0 )
						{
							tagPos = apiCnt + (IMAGE_ADJUST_355_TBL[ tagCnt ].Length + 2) ;
							tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
							// If no line feed follows the value, as on a last line, the length
							// runs to the next double quote instead.
							if(tagLen < 0) tagLen = strSetData.IndexOf("\"" , tagPos) - tagPos;	//WB兼用暫定対応
							strCgiTag = strSetData.Substring( tagPos , tagLen ) ;
							listParam.Add( String.Format("{0}={1}" , IMAGE_ADJUST_PARAM_355_TBL[ tagCnt ] , strCgiTag ) ) ;
						}
					}
				}
				// Emits three requests: get_camdetail with picture=detail, then image_adjust twice
				// with the identical parameter string.
				if ( listParam.Count	> 0 )
				{
					cgiNum++ ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/get_camdetail" ) ) ;
					listCGIParm.Add( String.Format("picture=detail" ) ) ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/image_adjust" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/image_adjust" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listParam.Clear() ;
				}
				//-----------------------------------------------------------------------------------
				for( tagCnt = 0 ; tagCnt < IMAGE_ADJUST_355_TBL2.Length ; tagCnt++ )
				{
					apiCnt = 0 ; 
					tagPos = 0 ;
					tagLen = 0 ;
					if(IMAGE_ADJUST_355_TBL2[ tagCnt ] == "CGI_IMAGE_ADJUST_MASKAREA")
					{									
						apiCnt = strSetData.IndexOf( IMAGE_ADJUST_355_TBL2[ tagCnt ] , 0 ) ;
						if ( apiCnt >= 0 )
						{
							tagPos = apiCnt + (IMAGE_ADJUST_355_TBL2[ tagCnt ].Length + 2) ;
							tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
							// Same end-of-text fallback as the first image_adjust block: the
							// length runs to the next quote when no line feed follows.
							if ( tagLen < 0 ) tagLen = strSetData.IndexOf("\"" , tagPos) - tagPos;	//WB兼用暫定対応
							strCgiTag = strSetData.Substring( tagPos , tagLen ) ;
							cgivd = new StringBuilder();
							// Only a value of exactly 48 characters is converted. Any other length
							// sends twelve zeros, as in the else branch.
							if( strCgiTag.Length == 48 )
							{
								// Each group of eight characters becomes one byte, first character
								// as the top bit. Non-digit characters add nothing. For example,
								// "10100000" gives 0xA0 and the text "a0".
								for( int wk = 0 ; wk < strCgiTag.Length ; )
								{
									uscgivd = 0;
									int shift=7;
									for( int pos = 0 ; pos < 8 ; pos ++ )
									{
										strbuf = strCgiTag.Substring(( pos + wk ), 1);
										if( int.TryParse(strbuf, out iCgiVdium ) == true )
										{
											// The parsed digit is shifted into position. Shift
											// runs from 7 down to 0 across the eight characters.
											uscgivd = (ushort)((iCgiVdium << shift) + uscgivd);
										}
										shift--;
									}
									// Together with the += 7 below, this moves wk forward by
									// exactly eight characters per byte, giving six bytes for 48
									// characters.
									wk++;
									cgivd.Append(string.Format("{0:x2}" , uscgivd ) );
									wk += 7;
								}
							}
							else
							{
								cgivd.Append("000000000000");
							}
							// Six bytes give twelve hex characters, which are uppercased before
							// being paired with the parameter name.
							strCgiTag = cgivd.ToString();
							strCgiTag = strCgiTag.ToUpper();
							listParam.Add( String.Format("{0}={1}" , IMAGE_ADJUST_PARAM_355_TBL2[ tagCnt ] , strCgiTag ) ) ;
						}
					}
					else
					{
						apiCnt = strSetData.IndexOf( IMAGE_ADJUST_355_TBL2[ tagCnt ] , 0 ) ;
						if ( apiCnt >= 0 )
						{
							tagPos = apiCnt + (IMAGE_ADJUST_355_TBL2[ tagCnt ].Length + 2) ;
							tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
							if( tagLen < 0 ) tagLen = strSetData.IndexOf("\"" , tagPos) - tagPos;	//WB兼用暫定対応
							strCgiTag = strSetData.Substring( tagPos , tagLen ) ;
							strCgiTag = strCgiTag.ToUpper();
							listParam.Add( String.Format("{0}={1}" , IMAGE_ADJUST_PARAM_355_TBL2[ tagCnt ] , strCgiTag ) ) ;
						}
					}
				}
				
				// The mask area gets its own get_camdetail plus two image_adjust requests,
				// separate from the first image_adjust group.
				if ( listParam.Count	> 0 )
				{
					cgiNum++ ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/get_camdetail" ) ) ;
					listCGIParm.Add( String.Format("picture=detail" ) ) ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/image_adjust" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/image_adjust" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listParam.Clear() ;
				}
				//-----------------------------------------------------------------------------------
				#endregion

				#region 動体検知及びプライバシーゾーンエリア設定データ取得処理(/cgi-bin/set_vmdarea)
				//-----------------------------------------------------------------------------------
				for( tagCnt = 0 ; tagCnt < VMDAREA_396_TBL.Length ; tagCnt++ )
				{
					// The preno pair is added whenever this block runs, whether or not the setup
					// text has any area data.
					if( VMDAREA_396_TBL[tagCnt] == "PRENO" )
					{
						listParam.Add( String.Format("{0}" , VMDAREA_PARAM_396_TBL[ tagCnt ] ) ) ;
						continue;
					}

					apiCnt = 0 ; 
					tagPos = 0 ;
					tagLen = 0 ;
					if(VMDAREA_396_TBL[ tagCnt ] == "VMDAREA" || VMDAREA_396_TBL[ tagCnt ] == "VMDAREA2" || VMDAREA_396_TBL[ tagCnt ] == "VMDAREA3"
						|| VMDAREA_396_TBL[ tagCnt ] == "VMDAREA4" || VMDAREA_396_TBL[ tagCnt ] == "VMDSENSE" || VMDAREA_396_TBL[ tagCnt ] == "VMDSENSE2"
						|| VMDAREA_396_TBL[ tagCnt ] == "VMDSENSE3" || VMDAREA_396_TBL[ tagCnt ] == "VMDSENSE4")
					{
						// Same first-occurrence search and offsets as the other blocks, applied to
						// the area thresholds and sensitivities.
						apiCnt = strSetData.IndexOf( VMDAREA_396_TBL[ tagCnt ] , 0 ) ;
						if ( apiCnt >= 0 )
						{
							tagPos = apiCnt + (VMDAREA_396_TBL[ tagCnt ].Length + 2) ;
							tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
							// An empty value is replaced by a length of 2, so the two characters
							// starting at tagPos are sent as the value.
							if ( tagLen == 0 ) tagLen = 2 ;
							strCgiTag = strSetData.Substring( tagPos , tagLen ) ;
							listParam.Add( String.Format("{0}={1}" , VMDAREA_PARAM_396_TBL[ tagCnt ] , strCgiTag ) ) ;
						}
					}
					else
					{
						apiCnt = strSetData.IndexOf( VMDAREA_396_TBL[ tagCnt ] , 0 ) ;
						if ( apiCnt >= 0 )
						{
							tagPos = apiCnt + (VMDAREA_396_TBL[ tagCnt ].Length + 2) ;
							tagLen = strSetData.IndexOf("\n" , tagPos) - (2 + tagPos) ;
							// Same empty-value rule for the coordinate, state and other area tags.
							if ( tagLen == 0 ) tagLen = 2 ;
							strCgiTag = strSetData.Substring( tagPos , tagLen ) ;
							listParam.Add( String.Format("{0}={1}" , VMDAREA_PARAM_396_TBL[ tagCnt ] , strCgiTag ) ) ;
						}
					}
				}
				// PRENO always adds one pair, so in practice set_vmdarea is always queued as a
				// POST.
				if ( listParam.Count	> 0 )
				{
					cgiNum++ ;
					listHttpMethod.Add( (int)DeviceCtrl.CGI_HTTP_METHOD.POST ) ;
					listCGIName.Add( String.Format("/cgi-bin/set_vmdarea" ) ) ;
					listCGIParm.Add( this.CombineCGIParms( listParam )) ;
					listParam.Clear() ;
				}
				//-----------------------------------------------------------------------------------
				#endregion

				#region HTTPパラメータ格納
				if( cgiNum > 0 )
				{
					// The ref arrays are replaced only when at least one group was produced.
					// Otherwise they stay as passed in, even though success is returned.
					iCGIhttpMethod	= listHttpMethod.ToArray();
					strCGIName		= listCGIName.ToArray();
					strCGIParm		= listCGIParm.ToArray();
				}
				#endregion
			
				// 終了
				ret = DeviceCtrl.MakeDllRetCode( (int)(DeviceCtrl.CAMERR_RET.SUCCESS) , (int)(DeviceCtrl.DLLRETTRACECODE.RET_OK) );
			}
			catch ( AdminConsoleException acx1 )
			{
				ace = acx1 ;
				// AdminConsoleException 例外エラーの場合
				WriteAppLog( ace) ;
				ret = ace.ErrorCode;
			}
			catch ( Exception ex2 )
			{
				e2 = ex2 ;
				// 処理中の以外のエラーの場合
				WriteAppLog( e2) ;
				// Any unexpected exception during parsing, such as a negative substring length,
				// maps to SET1_GET_HTTP_ERROR with RET_EXCEPTION.
				ret = DeviceCtrl.MakeDllRetCode( (int)(DeviceCtrl.CAMERR_RET.SET1_GET_HTTP_ERROR) , 
					(int)(DeviceCtrl.DLLRETTRACECODE.RET_EXCEPTION) ) ;
			}
			finally
			{
				String resultText;
				if ( DeviceCtrl.IsSuccess( ret ) == true ) resultText = "OK" ;
				else resultText = "NG" ;
				DateTime end = DateTime.Now ;
				System.TimeSpan ts = end - start;
				// Timing line for the conversion, marked OK or NG from the final ret.
				System.Diagnostics.Debug.WriteLine( String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}" , ts.TotalSeconds , resultText )) ;
			}
			return ret ;			
		}
		#endregion
		#region UploadCamEvr2 メソッド(ModelAcCamCtrl)
		/// <summary>
		/// Reports success without sending anything. The ref arguments are returned untouched.
		/// </summary>
		protected override int UploadCamEvr2( IPAddress ipAddr , ref int idataNum , ref string[] strEEPROM , ref string[] strByte , ref string[] strCamEvr , bool bHttps )
		{
			return (DeviceCtrl.MakeDllRetCode((int)(DeviceCtrl.CAMERR_RET.SUCCESS), (int)(DeviceCtrl.DLLRETTRACECODE.RET_OK)));
		}
		#endregion

		#region CamEvrAddrSizeSet メソッド(ModelAcCamCtrl)
		/// <summary>
		/// Allocates fresh arrays on every call and replaces the static tables shared by all
		/// instances. Each row is {address, size, 0}.
		/// </summary>
		protected override void CamEvrAddrSizeSet()
		{
			// 256 rows for counters 0 to 255. Addresses rise from 0x2200 by the row size 0x30, so
			// the last is 0x2200+255*0x30 = 0x51D0.
			CAM_EVR_396_DAT = new int[256, 3] {
				 { 0x2200, 0x30, 0x00 },
				 { 0x2230, 0x30, 0x00 },
				 { 0x2260, 0x30, 0x00 },
				 { 0x2290, 0x30, 0x00 },
				 { 0x22C0, 0x30, 0x00 },
				 { 0x22F0, 0x30, 0x00 },
				 { 0x2320, 0x30, 0x00 },
				 { 0x2350, 0x30, 0x00 },
				 { 0x2380, 0x30, 0x00 },
				 { 0x23B0, 0x30, 0x00 },
				 { 0x23E0, 0x30, 0x00 },
				 { 0x2410, 0x30, 0x00 },
				 { 0x2440, 0x30, 0x00 },
				 { 0x2470, 0x30, 0x00 },
				 { 0x24A0, 0x30, 0x00 },
				 { 0x24D0, 0x30, 0x00 },
				 { 0x2500, 0x30, 0x00 },
				 { 0x2530, 0x30, 0x00 },
				 { 0x2560, 0x30, 0x00 },
				 { 0x2590, 0x30, 0x00 },
				 { 0x25C0, 0x30, 0x00 },
				 { 0x25F0, 0x30, 0x00 },
				 { 0x2620, 0x30, 0x00 },
				 { 0x2650, 0x30, 0x00 },
				 { 0x2680, 0x30, 0x00 },
				 { 0x26B0, 0x30, 0x00 },
				 { 0x26E0, 0x30, 0x00 },
				 { 0x2710, 0x30, 0x00 },
				 { 0x2740, 0x30, 0x00 },
				 { 0x2770, 0x30, 0x00 },
				 { 0x27A0, 0x30, 0x00 },
				 { 0x27D0, 0x30, 0x00 },
				 { 0x2800, 0x30, 0x00 },
				 { 0x2830, 0x30, 0x00 },
				 { 0x2860, 0x30, 0x00 },
				 { 0x2890, 0x30, 0x00 },
				 { 0x28C0, 0x30, 0x00 },
				 { 0x28F0, 0x30, 0x00 },
				 { 0x2920, 0x30, 0x00 },
				 { 0x2950, 0x30, 0x00 },
				 { 0x2980, 0x30, 0x00 },
				 { 0x29B0, 0x30, 0x00 },
				 { 0x29E0, 0x30, 0x00 },
				 { 0x2A10, 0x30, 0x00 },
				 { 0x2A40, 0x30, 0x00 },
				 { 0x2A70, 0x30, 0x00 },
				 { 0x2AA0, 0x30, 0x00 },
				 { 0x2AD0, 0x30, 0x00 },
				 { 0x2B00, 0x30, 0x00 },
				 { 0x2B30, 0x30, 0x00 },
				 { 0x2B60, 0x30, 0x00 },
				 { 0x2B90, 0x30, 0x00 },
				 { 0x2BC0, 0x30, 0x00 },
				 { 0x2BF0, 0x30, 0x00 },
				 { 0x2C20, 0x30, 0x00 },
				 { 0x2C50, 0x30, 0x00 },
				 { 0x2C80, 0x30, 0x00 },
				 { 0x2CB0, 0x30, 0x00 },
				 { 0x2CE0, 0x30, 0x00 },
				 { 0x2D10, 0x30, 0x00 },
				 { 0x2D40, 0x30, 0x00 },
				 { 0x2D70, 0x30, 0x00 },
				 { 0x2DA0, 0x30, 0x00 },
				 { 0x2DD0, 0x30, 0x00 },
				 { 0x2E00, 0x30, 0x00 },
				 { 0x2E30, 0x30, 0x00 },
				 { 0x2E60, 0x30, 0x00 },
				 { 0x2E90, 0x30, 0x00 },
				 { 0x2EC0, 0x30, 0x00 },
				 { 0x2EF0, 0x30, 0x00 },
				 { 0x2F20, 0x30, 0x00 },
				 { 0x2F50, 0x30, 0x00 },
				 { 0x2F80, 0x30, 0x00 },
				 { 0x2FB0, 0x30, 0x00 },
				 { 0x2FE0, 0x30, 0x00 },
				 { 0x3010, 0x30, 0x00 },
				 { 0x3040, 0x30, 0x00 },
				 { 0x3070, 0x30, 0x00 },
				 { 0x30A0, 0x30, 0x00 },
				 { 0x30D0, 0x30, 0x00 },
				 { 0x3100, 0x30, 0x00 },
				 { 0x3130, 0x30, 0x00 },
				 { 0x3160, 0x30, 0x00 },
				 { 0x3190, 0x30, 0x00 },
				 { 0x31C0, 0x30, 0x00 },
				 { 0x31F0, 0x30, 0x00 },
				 { 0x3220, 0x30, 0x00 },
				 { 0x3250, 0x30, 0x00 },
				 { 0x3280, 0x30, 0x00 },
				 { 0x32B0, 0x30, 0x00 },
				 { 0x32E0, 0x30, 0x00 },
				 { 0x3310, 0x30, 0x00 },
				 { 0x3340, 0x30, 0x00 },
				 { 0x3370, 0x30, 0x00 },
				 { 0x33A0, 0x30, 0x00 },
				 { 0x33D0, 0x30, 0x00 },
				 { 0x3400, 0x30, 0x00 },
				 { 0x3430, 0x30, 0x00 },
				 { 0x3460, 0x30, 0x00 },
				 { 0x3490, 0x30, 0x00 },
				 { 0x34C0, 0x30, 0x00 },
				 { 0x34F0, 0x30, 0x00 },
				 { 0x3520, 0x30, 0x00 },
				 { 0x3550, 0x30, 0x00 },
				 { 0x3580, 0x30, 0x00 },
				 { 0x35B0, 0x30, 0x00 },
				 { 0x35E0, 0x30, 0x00 },
				 { 0x3610, 0x30, 0x00 },
				 { 0x3640, 0x30, 0x00 },
				 { 0x3670, 0x30, 0x00 },
				 { 0x36A0, 0x30, 0x00 },
				 { 0x36D0, 0x30, 0x00 },
				 { 0x3700, 0x30, 0x00 },
				 { 0x3730, 0x30, 0x00 },
				 { 0x3760, 0x30, 0x00 },
				 { 0x3790, 0x30, 0x00 },
				 { 0x37C0, 0x30, 0x00 },
				 { 0x37F0, 0x30, 0x00 },
				 { 0x3820, 0x30, 0x00 },
				 { 0x3850, 0x30, 0x00 },
				 { 0x3880, 0x30, 0x00 },
				 { 0x38B0, 0x30, 0x00 },
				 { 0x38E0, 0x30, 0x00 },
				 { 0x3910, 0x30, 0x00 },
				 { 0x3940, 0x30, 0x00 },
				 { 0x3970, 0x30, 0x00 },
				 { 0x39A0, 0x30, 0x00 },
				 { 0x39D0, 0x30, 0x00 },
				 { 0x3A00, 0x30, 0x00 },
				 { 0x3A30, 0x30, 0x00 },
				 { 0x3A60, 0x30, 0x00 },
				 { 0x3A90, 0x30, 0x00 },
				 { 0x3AC0, 0x30, 0x00 },
				 { 0x3AF0, 0x30, 0x00 },
				 { 0x3B20, 0x30, 0x00 },
				 { 0x3B50, 0x30, 0x00 },
				 { 0x3B80, 0x30, 0x00 },
				 { 0x3BB0, 0x30, 0x00 },
				 { 0x3BE0, 0x30, 0x00 },
				 { 0x3C10, 0x30, 0x00 },
				 { 0x3C40, 0x30, 0x00 },
				 { 0x3C70, 0x30, 0x00 },
				 { 0x3CA0, 0x30, 0x00 },
				 { 0x3CD0, 0x30, 0x00 },
				 { 0x3D00, 0x30, 0x00 },
				 { 0x3D30, 0x30, 0x00 },
				 { 0x3D60, 0x30, 0x00 },
				 { 0x3D90, 0x30, 0x00 },
				 { 0x3DC0, 0x30, 0x00 },
				 { 0x3DF0, 0x30, 0x00 },
				 { 0x3E20, 0x30, 0x00 },
				 { 0x3E50, 0x30, 0x00 },
				 { 0x3E80, 0x30, 0x00 },
				 { 0x3EB0, 0x30, 0x00 },
				 { 0x3EE0, 0x30, 0x00 },
				 { 0x3F10, 0x30, 0x00 },
				 { 0x3F40, 0x30, 0x00 },
				 { 0x3F70, 0x30, 0x00 },
				 { 0x3FA0, 0x30, 0x00 },
				 { 0x3FD0, 0x30, 0x00 },
				 { 0x4000, 0x30, 0x00 },
				 { 0x4030, 0x30, 0x00 },
				 { 0x4060, 0x30, 0x00 },
				 { 0x4090, 0x30, 0x00 },
				 { 0x40C0, 0x30, 0x00 },
				 { 0x40F0, 0x30, 0x00 },
				 { 0x4120, 0x30, 0x00 },
				 { 0x4150, 0x30, 0x00 },
				 { 0x4180, 0x30, 0x00 },
				 { 0x41B0, 0x30, 0x00 },
				 { 0x41E0, 0x30, 0x00 },
				 { 0x4210, 0x30, 0x00 },
				 { 0x4240, 0x30, 0x00 },
				 { 0x4270, 0x30, 0x00 },
				 { 0x42A0, 0x30, 0x00 },
				 { 0x42D0, 0x30, 0x00 },
				 { 0x4300, 0x30, 0x00 },
				 { 0x4330, 0x30, 0x00 },
				 { 0x4360, 0x30, 0x00 },
				 { 0x4390, 0x30, 0x00 },
				 { 0x43C0, 0x30, 0x00 },
				 { 0x43F0, 0x30, 0x00 },
				 { 0x4420, 0x30, 0x00 },
				 { 0x4450, 0x30, 0x00 },
				 { 0x4480, 0x30, 0x00 },
				 { 0x44B0, 0x30, 0x00 },
				 { 0x44E0, 0x30, 0x00 },
				 { 0x4510, 0x30, 0x00 },
				 { 0x4540, 0x30, 0x00 },
				 { 0x4570, 0x30, 0x00 },
				 { 0x45A0, 0x30, 0x00 },
				 { 0x45D0, 0x30, 0x00 },
				 { 0x4600, 0x30, 0x00 },
				 { 0x4630, 0x30, 0x00 },
				 { 0x4660, 0x30, 0x00 },
				 { 0x4690, 0x30, 0x00 },
				 { 0x46C0, 0x30, 0x00 },
				 { 0x46F0, 0x30, 0x00 },
				 { 0x4720, 0x30, 0x00 },
				 { 0x4750, 0x30, 0x00 },
				 { 0x4780, 0x30, 0x00 },
				 { 0x47B0, 0x30, 0x00 },
				 { 0x47E0, 0x30, 0x00 },
				 { 0x4810, 0x30, 0x00 },
				 { 0x4840, 0x30, 0x00 },
				 { 0x4870, 0x30, 0x00 },
				 { 0x48A0, 0x30, 0x00 },
				 { 0x48D0, 0x30, 0x00 },
				 { 0x4900, 0x30, 0x00 },
				 { 0x4930, 0x30, 0x00 },
				 { 0x4960, 0x30, 0x00 },
				 { 0x4990, 0x30, 0x00 },
				 { 0x49C0, 0x30, 0x00 },
				 { 0x49F0, 0x30, 0x00 },
				 { 0x4A20, 0x30, 0x00 },
				 { 0x4A50, 0x30, 0x00 },
				 { 0x4A80, 0x30, 0x00 },
				 { 0x4AB0, 0x30, 0x00 },
				 { 0x4AE0, 0x30, 0x00 },
				 { 0x4B10, 0x30, 0x00 },
				 { 0x4B40, 0x30, 0x00 },
				 { 0x4B70, 0x30, 0x00 },
				 { 0x4BA0, 0x30, 0x00 },
				 { 0x4BD0, 0x30, 0x00 },
				 { 0x4C00, 0x30, 0x00 },
				 { 0x4C30, 0x30, 0x00 },
				 { 0x4C60, 0x30, 0x00 },
				 { 0x4C90, 0x30, 0x00 },
				 { 0x4CC0, 0x30, 0x00 },
				 { 0x4CF0, 0x30, 0x00 },
				 { 0x4D20, 0x30, 0x00 },
				 { 0x4D50, 0x30, 0x00 },
				 { 0x4D80, 0x30, 0x00 },
				 { 0x4DB0, 0x30, 0x00 },
				 { 0x4DE0, 0x30, 0x00 },
				 { 0x4E10, 0x30, 0x00 },
				 { 0x4E40, 0x30, 0x00 },
				 { 0x4E70, 0x30, 0x00 },
				 { 0x4EA0, 0x30, 0x00 },
				 { 0x4ED0, 0x30, 0x00 },
				 { 0x4F00, 0x30, 0x00 },
				 { 0x4F30, 0x30, 0x00 },
				 { 0x4F60, 0x30, 0x00 },
				 { 0x4F90, 0x30, 0x00 },
				 { 0x4FC0, 0x30, 0x00 },
				 { 0x4FF0, 0x30, 0x00 },
				 { 0x5020, 0x30, 0x00 },
				 { 0x5050, 0x30, 0x00 },
				 { 0x5080, 0x30, 0x00 },
				 { 0x50B0, 0x30, 0x00 },
				 { 0x50E0, 0x30, 0x00 },
				 { 0x5110, 0x30, 0x00 },
				 { 0x5140, 0x30, 0x00 },
				 { 0x5170, 0x30, 0x00 },
				 { 0x51A0, 0x30, 0x00 },
				 { 0x51D0, 0x30, 0x00 },
			};

			// 256 more rows for counters 256 to 511. They continue at 0x5200, right after the
			// previous table's last block, and end at 0x81D0.
			CAM_VMD_396_DAT = new int[256, 3] {
				 { 0x5200, 0x30, 0x00 },
				 { 0x5230, 0x30, 0x00 },
				 { 0x5260, 0x30, 0x00 },
				 { 0x5290, 0x30, 0x00 },
				 { 0x52C0, 0x30, 0x00 },
				 { 0x52F0, 0x30, 0x00 },
				 { 0x5320, 0x30, 0x00 },
				 { 0x5350, 0x30, 0x00 },
				 { 0x5380, 0x30, 0x00 },
				 { 0x53B0, 0x30, 0x00 },
				 { 0x53E0, 0x30, 0x00 },
				 { 0x5410, 0x30, 0x00 },
				 { 0x5440, 0x30, 0x00 },
				 { 0x5470, 0x30, 0x00 },
				 { 0x54A0, 0x30, 0x00 },
				 { 0x54D0, 0x30, 0x00 },
				 { 0x5500, 0x30, 0x00 },
				 { 0x5530, 0x30, 0x00 },
				 { 0x5560, 0x30, 0x00 },
				 { 0x5590, 0x30, 0x00 },
				 { 0x55C0, 0x30, 0x00 },
				 { 0x55F0, 0x30, 0x00 },
				 { 0x5620, 0x30, 0x00 },
				 { 0x5650, 0x30, 0x00 },
				 { 0x5680, 0x30, 0x00 },
				 { 0x56B0, 0x30, 0x00 },
				 { 0x56E0, 0x30, 0x00 },
				 { 0x5710, 0x30, 0x00 },
				 { 0x5740, 0x30, 0x00 },
				 { 0x5770, 0x30, 0x00 },
				 { 0x57A0, 0x30, 0x00 },
				 { 0x57D0, 0x30, 0x00 },
				 { 0x5800, 0x30, 0x00 },
				 { 0x5830, 0x30, 0x00 },
				 { 0x5860, 0x30, 0x00 },
				 { 0x5890, 0x30, 0x00 },
				 { 0x58C0, 0x30, 0x00 },
				 { 0x58F0, 0x30, 0x00 },
				 { 0x5920, 0x30, 0x00 },
				 { 0x5950, 0x30, 0x00 },
				 { 0x5980, 0x30, 0x00 },
				 { 0x59B0, 0x30, 0x00 },
				 { 0x59E0, 0x30, 0x00 },
				 { 0x5A10, 0x30, 0x00 },
				 { 0x5A40, 0x30, 0x00 },
				 { 0x5A70, 0x30, 0x00 },
				 { 0x5AA0, 0x30, 0x00 },
				 { 0x5AD0, 0x30, 0x00 },
				 { 0x5B00, 0x30, 0x00 },
				 { 0x5B30, 0x30, 0x00 },
				 { 0x5B60, 0x30, 0x00 },
				 { 0x5B90, 0x30, 0x00 },
				 { 0x5BC0, 0x30, 0x00 },
				 { 0x5BF0, 0x30, 0x00 },
				 { 0x5C20, 0x30, 0x00 },
				 { 0x5C50, 0x30, 0x00 },
				 { 0x5C80, 0x30, 0x00 },
				 { 0x5CB0, 0x30, 0x00 },
				 { 0x5CE0, 0x30, 0x00 },
				 { 0x5D10, 0x30, 0x00 },
				 { 0x5D40, 0x30, 0x00 },
				 { 0x5D70, 0x30, 0x00 },
				 { 0x5DA0, 0x30, 0x00 },
				 { 0x5DD0, 0x30, 0x00 },
				 { 0x5E00, 0x30, 0x00 },
				 { 0x5E30, 0x30, 0x00 },
				 { 0x5E60, 0x30, 0x00 },
				 { 0x5E90, 0x30, 0x00 },
				 { 0x5EC0, 0x30, 0x00 },
				 { 0x5EF0, 0x30, 0x00 },
				 { 0x5F20, 0x30, 0x00 },
				 { 0x5F50, 0x30, 0x00 },
				 { 0x5F80, 0x30, 0x00 },
				 { 0x5FB0, 0x30, 0x00 },
				 { 0x5FE0, 0x30, 0x00 },
				 { 0x6010, 0x30, 0x00 },
				 { 0x6040, 0x30, 0x00 },
				 { 0x6070, 0x30, 0x00 },
				 { 0x60A0, 0x30, 0x00 },
				 { 0x60D0, 0x30, 0x00 },
				 { 0x6100, 0x30, 0x00 },
				 { 0x6130, 0x30, 0x00 },
				 { 0x6160, 0x30, 0x00 },
				 { 0x6190, 0x30, 0x00 },
				 { 0x61C0, 0x30, 0x00 },
				 { 0x61F0, 0x30, 0x00 },
				 { 0x6220, 0x30, 0x00 },
				 { 0x6250, 0x30, 0x00 },
				 { 0x6280, 0x30, 0x00 },
				 { 0x62B0, 0x30, 0x00 },
				 { 0x62E0, 0x30, 0x00 },
				 { 0x6310, 0x30, 0x00 },
				 { 0x6340, 0x30, 0x00 },
				 { 0x6370, 0x30, 0x00 },
				 { 0x63A0, 0x30, 0x00 },
				 { 0x63D0, 0x30, 0x00 },
				 { 0x6400, 0x30, 0x00 },
				 { 0x6430, 0x30, 0x00 },
				 { 0x6460, 0x30, 0x00 },
				 { 0x6490, 0x30, 0x00 },
				 { 0x64C0, 0x30, 0x00 },
				 { 0x64F0, 0x30, 0x00 },
				 { 0x6520, 0x30, 0x00 },
				 { 0x6550, 0x30, 0x00 },
				 { 0x6580, 0x30, 0x00 },
				 { 0x65B0, 0x30, 0x00 },
				 { 0x65E0, 0x30, 0x00 },
				 { 0x6610, 0x30, 0x00 },
				 { 0x6640, 0x30, 0x00 },
				 { 0x6670, 0x30, 0x00 },
				 { 0x66A0, 0x30, 0x00 },
				 { 0x66D0, 0x30, 0x00 },
				 { 0x6700, 0x30, 0x00 },
				 { 0x6730, 0x30, 0x00 },
				 { 0x6760, 0x30, 0x00 },
				 { 0x6790, 0x30, 0x00 },
				 { 0x67C0, 0x30, 0x00 },
				 { 0x67F0, 0x30, 0x00 },
				 { 0x6820, 0x30, 0x00 },
				 { 0x6850, 0x30, 0x00 },
				 { 0x6880, 0x30, 0x00 },
				 { 0x68B0, 0x30, 0x00 },
				 { 0x68E0, 0x30, 0x00 },
				 { 0x6910, 0x30, 0x00 },
				 { 0x6940, 0x30, 0x00 },
				 { 0x6970, 0x30, 0x00 },
				 { 0x69A0, 0x30, 0x00 },
				 { 0x69D0, 0x30, 0x00 },
				 { 0x6A00, 0x30, 0x00 },
				 { 0x6A30, 0x30, 0x00 },
				 { 0x6A60, 0x30, 0x00 },
				 { 0x6A90, 0x30, 0x00 },
				 { 0x6AC0, 0x30, 0x00 },
				 { 0x6AF0, 0x30, 0x00 },
				 { 0x6B20, 0x30, 0x00 },
				 { 0x6B50, 0x30, 0x00 },
				 { 0x6B80, 0x30, 0x00 },
				 { 0x6BB0, 0x30, 0x00 },
				 { 0x6BE0, 0x30, 0x00 },
				 { 0x6C10, 0x30, 0x00 },
				 { 0x6C40, 0x30, 0x00 },
				 { 0x6C70, 0x30, 0x00 },
				 { 0x6CA0, 0x30, 0x00 },
				 { 0x6CD0, 0x30, 0x00 },
				 { 0x6D00, 0x30, 0x00 },
				 { 0x6D30, 0x30, 0x00 },
				 { 0x6D60, 0x30, 0x00 },
				 { 0x6D90, 0x30, 0x00 },
				 { 0x6DC0, 0x30, 0x00 },
				 { 0x6DF0, 0x30, 0x00 },
				 { 0x6E20, 0x30, 0x00 },
				 { 0x6E50, 0x30, 0x00 },
				 { 0x6E80, 0x30, 0x00 },
				 { 0x6EB0, 0x30, 0x00 },
				 { 0x6EE0, 0x30, 0x00 },
				 { 0x6F10, 0x30, 0x00 },
				 { 0x6F40, 0x30, 0x00 },
				 { 0x6F70, 0x30, 0x00 },
				 { 0x6FA0, 0x30, 0x00 },
				 { 0x6FD0, 0x30, 0x00 },
				 { 0x7000, 0x30, 0x00 },
				 { 0x7030, 0x30, 0x00 },
				 { 0x7060, 0x30, 0x00 },
				 { 0x7090, 0x30, 0x00 },
				 { 0x70C0, 0x30, 0x00 },
				 { 0x70F0, 0x30, 0x00 },
				 { 0x7120, 0x30, 0x00 },
				 { 0x7150, 0x30, 0x00 },
				 { 0x7180, 0x30, 0x00 },
				 { 0x71B0, 0x30, 0x00 },
				 { 0x71E0, 0x30, 0x00 },
				 { 0x7210, 0x30, 0x00 },
				 { 0x7240, 0x30, 0x00 },
				 { 0x7270, 0x30, 0x00 },
				 { 0x72A0, 0x30, 0x00 },
				 { 0x72D0, 0x30, 0x00 },
				 { 0x7300, 0x30, 0x00 },
				 { 0x7330, 0x30, 0x00 },
				 { 0x7360, 0x30, 0x00 },
				 { 0x7390, 0x30, 0x00 },
				 { 0x73C0, 0x30, 0x00 },
				 { 0x73F0, 0x30, 0x00 },
				 { 0x7420, 0x30, 0x00 },
				 { 0x7450, 0x30, 0x00 },
				 { 0x7480, 0x30, 0x00 },
				 { 0x74B0, 0x30, 0x00 },
				 { 0x74E0, 0x30, 0x00 },
				 { 0x7510, 0x30, 0x00 },
				 { 0x7540, 0x30, 0x00 },
				 { 0x7570, 0x30, 0x00 },
				 { 0x75A0, 0x30, 0x00 },
				 { 0x75D0, 0x30, 0x00 },
				 { 0x7600, 0x30, 0x00 },
				 { 0x7630, 0x30, 0x00 },
				 { 0x7660, 0x30, 0x00 },
				 { 0x7690, 0x30, 0x00 },
				 { 0x76C0, 0x30, 0x00 },
				 { 0x76F0, 0x30, 0x00 },
				 { 0x7720, 0x30, 0x00 },
				 { 0x7750, 0x30, 0x00 },
				 { 0x7780, 0x30, 0x00 },
				 { 0x77B0, 0x30, 0x00 },
				 { 0x77E0, 0x30, 0x00 },
				 { 0x7810, 0x30, 0x00 },
				 { 0x7840, 0x30, 0x00 },
				 { 0x7870, 0x30, 0x00 },
				 { 0x78A0, 0x30, 0x00 },
				 { 0x78D0, 0x30, 0x00 },
				 { 0x7900, 0x30, 0x00 },
				 { 0x7930, 0x30, 0x00 },
				 { 0x7960, 0x30, 0x00 },
				 { 0x7990, 0x30, 0x00 },
				 { 0x79C0, 0x30, 0x00 },
				 { 0x79F0, 0x30, 0x00 },
				 { 0x7A20, 0x30, 0x00 },
				 { 0x7A50, 0x30, 0x00 },
				 { 0x7A80, 0x30, 0x00 },
				 { 0x7AB0, 0x30, 0x00 },
				 { 0x7AE0, 0x30, 0x00 },
				 { 0x7B10, 0x30, 0x00 },
				 { 0x7B40, 0x30, 0x00 },
				 { 0x7B70, 0x30, 0x00 },
				 { 0x7BA0, 0x30, 0x00 },
				 { 0x7BD0, 0x30, 0x00 },
				 { 0x7C00, 0x30, 0x00 },
				 { 0x7C30, 0x30, 0x00 },
				 { 0x7C60, 0x30, 0x00 },
				 { 0x7C90, 0x30, 0x00 },
				 { 0x7CC0, 0x30, 0x00 },
				 { 0x7CF0, 0x30, 0x00 },
				 { 0x7D20, 0x30, 0x00 },
				 { 0x7D50, 0x30, 0x00 },
				 { 0x7D80, 0x30, 0x00 },
				 { 0x7DB0, 0x30, 0x00 },
				 { 0x7DE0, 0x30, 0x00 },
				 { 0x7E10, 0x30, 0x00 },
				 { 0x7E40, 0x30, 0x00 },
				 { 0x7E70, 0x30, 0x00 },
				 { 0x7EA0, 0x30, 0x00 },
				 { 0x7ED0, 0x30, 0x00 },
				 { 0x7F00, 0x30, 0x00 },
				 { 0x7F30, 0x30, 0x00 },
				 { 0x7F60, 0x30, 0x00 },
				 { 0x7F90, 0x30, 0x00 },
				 { 0x7FC0, 0x30, 0x00 },
				 { 0x7FF0, 0x30, 0x00 },
				 { 0x8020, 0x30, 0x00 },
				 { 0x8050, 0x30, 0x00 },
				 { 0x8080, 0x30, 0x00 },
				 { 0x80B0, 0x30, 0x00 },
				 { 0x80E0, 0x30, 0x00 },
				 { 0x8110, 0x30, 0x00 },
				 { 0x8140, 0x30, 0x00 },
				 { 0x8170, 0x30, 0x00 },
				 { 0x81A0, 0x30, 0x00 },
				 { 0x81D0, 0x30, 0x00 },
			};

			// One row, served for counter 512.
			CAM_PRISET_396_DAT = new int[1, 3]{
				{ 0x0460, 0x20, 0x00 },
			};

			// Two rows, served for counters 513 and 514.
			CAM_AUTOPAN_396_DAT = new int[2, 3] {
				{ 0x043B, 0x01, 0x00 },
				{ 0x0450, 0x0E, 0x00 },
			};

			// Four rows, served for counters 515 to 518.
			CAM_AUTOTRAKING_396_DAT = new int[4, 3] {
				{ 0x0483, 0x07, 0x00 },
				{ 0x04F9, 0x06, 0x00 },
				{ 0x1A80, 0x50, 0x00 },
				{ 0x1AD0, 0x48, 0x00 },
			};

			// Eight rows of size 0x40 at addresses 0x40 apart, served for counters 519 to 526.
			CAM_PRIVACY_396_DAT = new int[8, 3] {
				{ 0x1840, 0x40, 0x00 },
				{ 0x1880, 0x40, 0x00 },
				{ 0x18C0, 0x40, 0x00 },
				{ 0x1900, 0x40, 0x00 },
				{ 0x1940, 0x40, 0x00 },
				{ 0x1980, 0x40, 0x00 },
				{ 0x19C0, 0x40, 0x00 },
				{ 0x1A00, 0x40, 0x00 },
			};

			// One row, served for counter 527.
			CAM_DIRECTION_396_DAT = new int[1, 3] {
				{ 0x1A70 , 0x0A , 0x00 },
			};

			// One row, served for counter 528.
			CAM_FOG_396_DAT = new int[1, 3] {
				{ 0x0438 , 0x02 , 0x00 },
			};

			// Five rows of small sizes, served for counters 529 to 533.
			CAM_FUNCTION_DAT = new int[5, 3] {
				{ 0x045E, 0x02, 0x00 },
				{ 0x0440, 0x08, 0x00 },
				{ 0x048D, 0x01, 0x00 },
				{ 0x0428, 0x01, 0x00 },
				{ 0x04F7, 0x01, 0x00 },
			};
		}
        #endregion
        #endregion

		#region ローカルメゾット
		#region CamEvrAddrSizeGet メソッド(ModelAcCamCtrl)
		/// <summary>
		/// Maps a counter to a table row by subtracting the start of its range. For example, 520
		/// falls in the 519 to 526 range, selecting row 1 of CAM_PRIVACY_396_DAT: address 0x1880,
		/// size 0x40.
		/// </summary>
		protected override bool CamEvrAddrSizeGet( int GetCamEvrProcCnt , ref string Addr , ref string Size )
		{
			if(GetCamEvrProcCnt < 256)
			{
				// The address is cast to short and the size to sbyte before formatting. Sizes here
				// are at most 0x50, so they fit, while addresses above 0x7FFF become negative
				// shorts.
				Addr = SaCamStdafx2.__hex_box((short)CAM_EVR_396_DAT[GetCamEvrProcCnt,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_EVR_396_DAT[GetCamEvrProcCnt,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 512)
			{
				int temp = GetCamEvrProcCnt - 256;
				Addr = SaCamStdafx2.__hex_box((short)CAM_VMD_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_VMD_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 513)
			{
				int temp = GetCamEvrProcCnt - 512;
				Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 515)
			{
				int temp = GetCamEvrProcCnt - 513;
				Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOPAN_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOPAN_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 519)
			{
				int temp = GetCamEvrProcCnt - 515;
				Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOTRAKING_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOTRAKING_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 527)
			{
				int temp = GetCamEvrProcCnt - 519;
				Addr = SaCamStdafx2.__hex_box((short)CAM_PRIVACY_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRIVACY_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 528)
			{
				int temp = GetCamEvrProcCnt - 527;
				Addr = SaCamStdafx2.__hex_box((short)CAM_DIRECTION_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_DIRECTION_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 529)
			{
				int temp = GetCamEvrProcCnt - 528;
				Addr = SaCamStdafx2.__hex_box((short)CAM_FOG_396_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_FOG_396_DAT[temp,1]) ;
				return true;
			}else if (GetCamEvrProcCnt < 534)
			{
				int temp = GetCamEvrProcCnt - 529;
				Addr = SaCamStdafx2.__hex_box((short)CAM_FUNCTION_DAT[temp,0]) ;
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_FUNCTION_DAT[temp,1]) ;
				return true;
			}
			// Counters of 534 and above fall through to false, which GetCamEvr turns into an error
			// code.
			return false;
		}
		#endregion

		#region CamEvr_HiOn メソッド
		/// <summary>
		/// EEPROM　アクセスフラグON
		/// </summary>
		/// <param name="ipAddr">ＩＰ情報</param>
		private int CamEvr_HiOn(IPAddress ipAddr, bool bHttps)
		{
			// Writes one byte, data 00, to the fixed address 0E26 with mode=wm. DownloadSetupFile
			// and UploadSetdata1 send this before their main work.
			int IntRet = 0 ;
			WebResult response = null ;
			DateTime start = DateTime.Now ;
			string Add = "0E26";
			string Size = "01";
			string Data = "00";

			try
			{
				string	adminPw = m_strAdminPassword ;
				string	adminUser = m_strAdminUserName ;
				int		portNum = m_nHttpPortNo ;
				ProtocolHttp	httpC = new ProtocolHttp( ipAddr, portNum, adminUser, adminPw) ;
				if(bHttps == true) {
					httpC.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				// Address, size and data are fixed strings placed directly into the query.
				string cgiPath = String.Format("/cgi-bin/cam_evr?mode=wm&add={0}&size={1}&data={2}" , 
													Add , Size , Data );
				response = httpC.HttpGet( cgiPath , ProtocolHttp.ResponseTypes.String, bHttps);
				if ( !httpC.IsSuccess( response.StatusCode ) )
				{
					// A non-success HTTP status becomes the trace part of a LOGNO_CAM_EVR_HION
					// code.
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode( (int)(DeviceCtrl.LOGNO.LOGNO_CAM_EVR_HION) ,
						response.StatusCode  ) ) ;
				}
				IntRet = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.CAMERR_RET.SUCCESS , 
							(int)DeviceCtrl.DLLRETTRACECODE.RET_OK) ;
			}
			catch ( AdminConsoleException e1 )
			{
				// AdminConsoleException 例外エラーの場合
				WriteAppLog( e1) ;
				IntRet = e1.ErrorCode;
			}
			catch (Exception e2)
			{
				// 処理中の以外のエラーの場合
				WriteAppLog( e2 ) ;
				// Any other exception is reported as RET_EXCEPTION under the same log number.
				IntRet = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.LOGNO.LOGNO_CAM_EVR_HION , 
								(int)DeviceCtrl.DLLRETTRACECODE.RET_EXCEPTION) ;
			}
			finally
			{
				String resultText;
				if ( DeviceCtrl.IsSuccess( IntRet ) == true ) resultText = "OK" ;
				else resultText = "NG" ;
				DateTime end = DateTime.Now ;
				TimeSpan ts = end - start ;
				System.Diagnostics.Debug.WriteLine( String.Format("【所要時間】: EEPROM HiアドレスアクセスフラグOn {0}秒 IPv4Address:{1} 結果:{2}",
					ts.TotalSeconds , ConvertIp.ToString(ipAddr.GetAddressBytes()) , resultText )) ;
			}

			return IntRet;
		}
		#endregion
		#region CamEvr_HiOff メソッド
		/// <summary>
		/// EEPROM　アクセスフラグOFF
		/// </summary>
		/// <param name="ipAddr">ＩＰ情報</param>
		private int CamEvr_HiOff(IPAddress ipAddr, bool bHttps)
		{
			// Sends the same write as CamEvr_HiOn but with data 01. DownloadSetupFile sends it
			// after the download, and its error codes reuse LOGNO_CAM_EVR_HION.
			int IntRet = 0 ;
			WebResult response = null ;
			DateTime start = DateTime.Now ;
			string Add = "0E26";
			string Size = "01";
			string Data = "01";

			try
			{
				string	adminPw = m_strAdminPassword ;
				string	adminUser = m_strAdminUserName ;
				int		portNum = m_nHttpPortNo ;
				ProtocolHttp	httpC = new ProtocolHttp( ipAddr, portNum, adminUser, adminPw) ;
				if(bHttps == true) {
					httpC.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}
				// The address and size match CamEvr_HiOn exactly, so only the data byte tells the
				// two requests apart.
				string cgiPath = String.Format("/cgi-bin/cam_evr?mode=wm&add={0}&size={1}&data={2}" , 
													Add , Size , Data );
				response = httpC.HttpGet( cgiPath , ProtocolHttp.ResponseTypes.String, bHttps);
				if ( !httpC.IsSuccess( response.StatusCode ) )
				{
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode( (int)(DeviceCtrl.LOGNO.LOGNO_CAM_EVR_HION) ,
						response.StatusCode  ) ) ;
				}
				// Success is reported only when the HTTP status passed IsSuccess.
				IntRet = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.CAMERR_RET.SUCCESS , 
							(int)DeviceCtrl.DLLRETTRACECODE.RET_OK) ;
			}
			catch ( AdminConsoleException e1 )
			{
				// AdminConsoleException 例外エラーの場合
				WriteAppLog( e1) ;
				IntRet = e1.ErrorCode;
			}
			catch (Exception e2)
			{
				// 処理中の以外のエラーの場合
				WriteAppLog( e2 ) ;
				IntRet = DeviceCtrl.MakeDllRetCode( (int)DeviceCtrl.LOGNO.LOGNO_CAM_EVR_HION , 
								(int)DeviceCtrl.DLLRETTRACECODE.RET_EXCEPTION) ;
			}
			finally
			{
				String resultText;
				if ( DeviceCtrl.IsSuccess( IntRet ) == true ) resultText = "OK" ;
				else resultText = "NG" ;
				DateTime end = DateTime.Now ;
				TimeSpan ts = end - start ;
				System.Diagnostics.Debug.WriteLine( String.Format("【所要時間】: EEPROM HiアドレスアクセスフラグOn {0}秒 IPv4Address:{1} 結果:{2}",
					ts.TotalSeconds , ConvertIp.ToString(ipAddr.GetAddressBytes()) , resultText )) ;
			}

			return IntRet;
		}
		#endregion
		#endregion
	#endregion
	}
}
