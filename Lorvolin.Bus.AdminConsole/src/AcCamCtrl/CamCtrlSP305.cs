/*
 * Turns a camera setting text into a series of CGI requests and sends them to one camera over HTTP
 * or HTTPS, reads a block of camera data from the cam_evr CGI page, and sets the FTP setup file
 * name and folder used for downloads. Setdata1ParamToUpload looks up tags from the CGI-side tables
 * in the text and pairs each found value with the parameter name at the same index of the matching
 * parameter table. It groups these into parallel arrays of method, CGI path and parameter string.
 * UploadSetdata1 then sends those entries in order and stops at the first failure. Each step
 * catches its own exceptions, logs them, returns a code built by DeviceCtrl.MakeDllRetCode and
 * writes its elapsed time to the debug output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{

  /// <summary>
  /// Camera controller derived from CamCtrlNP502 that overrides the model number, the setup file
  /// download, and the parsing and upload of setting 1. Each pair of tables must keep the same
  /// length and order, because an index found in a tag table selects the CGI parameter name at that
  /// index in its parameter table. The image adjust pair has 16 entries, the privacy pair 10 and
  /// the motion detection pair 29.
  /// </summary>
  public class CamCtrlSP305 : CamCtrlNP502
  {

    #region パラメータ変換テーブル群

    /// <summary>
    /// パラメータ変換テーブル(CGI→付加情報設定1の各項目名)
    /// </summary>
    protected static string[] IMAGE_ADJUST_305_TBL =
    { 
      "WHITEBAL",       // ホワイトバランス 
      "APERTURE",       // シャープネス
      "SENSITIVITY",    // スロー
      "BLC",            // 陰影補正
      "ALCELC",         // 明るさ補正
      "WDR",            // 広ダイナミックレンジ
      "SHUTTER",        // シャッター
      "AGC",            // ゲイン
      "DNR",            // 2次元ノイズリダクション
      "CHROMA",         // 色の濃さ
      "PEDESTAL",       // 黒レベル
      "BW,",            // 白黒モード(BWLEVEL,BWTIMEと仕様が異なる)
      "BWLEVEL",        // 白黒レベル
      "BWTIME",         // 白黒切替時間
      "DARKCOMP",       // 暗所補正
      "FACESD"          // 顔検出
    };

    /// <summary>
    /// パラメータ変換テーブル(付加情報設定1の各項目名→CGIパラメータ変換)
    /// </summary>
    protected static string[] IMAGE_ADJUST_PARAM_305_TBL =
    { 
      "whitebalance",         // ホワイトバランス 
      "sharpness",            // シャープネス
      "slowshutter",          // スロー
      "blc",                  // 陰影補正
      "alc_elc",              //明るさ補正
      "sd",                   //広ダイナミックレンジ
      "shutter",              //シャッター
      "agc",                  //ゲイン
      "dnr",                  //2次元ノイズリダクション
      "chroma",               //色の濃さ
      "pedestal",             //黒レベル
      "black_white",          //白黒モード(black_white_level,black_white_timeと仕様が異なる)
      "black_white_level",    //白黒レベル
      "black_white_time",     //白黒切替時間
      "dark_revise",          //暗所補正
      "sd_face"               //顔検出
    };

    /// <summary>
    /// パラメータ変換テーブル(CGI→付加情報設定1の各項目名)
    /// </summary>
    protected static string[] PRIVACYMODE_305_TBL =
    { 
      "PRVULX1",       // area1:X座標 
      "PRVULY1",       // area1:Y座標
      "PRVBRX1",       // area1:Width
      "PRVBRY1",       // area1:Height
      "PRVULX2",       // area2:X座標
      "PRVULY2",       // area2:Y座標
      "PRVBRX2",       // area2:Width
      "PRVBRY2",       // area2:Height
      "PRVMODE1",      // Zone表示/非表示
      "PRVMODE2"       // Zone表示/非表示
    };

    /// <summary>
    /// パラメータ変換テーブル(付加情報設定1の各項目名→CGIパラメータ変換)
    /// </summary>
    protected static string[] PRIVACYMODE_PARAM_305_TBL =
    {
      "area1_ulx",        // area1X座標 
      "area1_uly",        // area1Y座標
      "area1_brx",        // area1幅
      "area1_bry",        // area1高さ     
      "area2_ulx",        // area2X座標
      "area2_uly",        // area2Y座標
      "area2_brx",        // area2幅
      "area2_bry",        // area2高さ
      "zone1_display",    // Zone表示/非表示
      "zone2_display",    // Zone表示/非表示
    };

    /// <summary>
    /// パラメータ変換テーブル(CGI→付加情報設定1の各項目名)
    /// </summary>
    protected static string[] VMDAREA_305_TBL =
    { 
      "VMDULX1",  "VMDULY1",  "VMDBRX1",  "VMDBRY1",  //area1[座標,幅,高さ] 
      "VMDULX2",  "VMDULY2",  "VMDBRX2",  "VMDBRY2",               
      "VMDULX3",  "VMDULY3",  "VMDBRX3",  "VMDBRY3",               
      "VMDULX4",  "VMDULY4",  "VMDBRX4",  "VMDBRY4",
      "VMDAREA",  "VMDAREA2", "VMDAREA3", "VMDAREA4",   //有効/無効
      "VMDSTATUS1",  "VMDSTATUS2",  "VMDSTATUS3", "VMDSTATUS4",//アラーム
      "VMDSENSE","VMDSENSE2","VMDSENSE3","VMDSENSE4","VMDLIGHTC"
    };


    /// <summary>
    /// パラメータ変換テーブル(付加情報設定1の各項目名→CGIパラメータ変換)
    /// </summary>
    protected static string[] VMDAREA_PARAM_305_TBL =
    {
      "area1_ulx",  "area1_uly",  "area1_brx",  "area1_bry",  //area1 V[座標,幅,高さ] 
      "area2_ulx",  "area2_uly",  "area2_brx",  "area2_bry",
      "area3_ulx",  "area3_uly",  "area3_brx",  "area3_bry",
      "area4_ulx",  "area4_uly",  "area4_brx",  "area4_bry",
      "area1_th",   "area2_th",   "area3_th",   "area4_th",//有効/無効
      "area1_state","area2_state","area3_state","area4_state",// アラーム
      "area_sens","area_sens2","area_sens3","area_sens4","suspend_ld"
    };

    #endregion パラメータ変換テーブル群

    public override int ModelNo
    {
      get { return 47; }
    }

    public CamCtrlSP305()
    {
    }

    /// <summary>
    /// カメラ設定(イメージ調整、各種設定）のCSVファイルをダウンロード（FTP）する
    /// </summary>
    /// <param name="ipAddr">カメラのIPアドレス</param>
    /// <param name="strWinSavePath">保存フォルダのパス</param>
    /// <param name="strWinSaveFileName">保存ファイル名</param>
    /// <param name="bHttps">HTTPS通信はTrue</param>
    /// <returns>0:正常、1:NG</returns>
    public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
    {
      // Assigns the same setup file name and folder as SetFTPInfo, then delegates to the inherited
      // FTP download with false as its fourth argument and the caller's HTTPS flag unchanged. The
      // helper's result code is returned directly.
      m_NewSetupFileName = "sp306setup.dat";
      m_SetupFolerName = @"C:\";
      return this.DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
    }

    #region 付加情報設定関連処理


    /// <summary>
    /// 付加情報設定1をカメラにアップロードする
    /// </summary>
    /// <param name="ipAddr">カメラのIPアドレス</param>
    /// <param name="strSetData">付加情報設定1のOSD表示の文字列</param>
    /// <param name="bHttps">HTTPS通信はTrue</param>
    /// <returns>実行結果</returns>
    /// <remarks>以下のCGIを実行する
    /// /cgi-bin/get_camdetail /cgi-bin/image_adjust（露光調整）
    /// /cgi-bin/privacymode(プライバシー) /cgi-bin/set_vmdarea(動体検知)
    /// </remarks>
    public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
    {
      int nRetCode = 0;

      bool bResult = true;
      ProtocolHttp protocolHttp;
      string strUrlText = string.Empty;
      string strResultText = string.Empty;

      int[] iCGIhttpMethod = null;
      string[] strCGIName = null;
      string[] strCGIParm = null;

      WebResult wr = null;
      AdminConsoleException ace = null;
      Exception ex = null;

      DateTime dtStart = DateTime.Now;  //処理所要時間測定開始
      try
      {
        // パラメータ引数に設定データと各種情報を設定する
        nRetCode = Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm); 
        // A failed build is turned into an exception, so the catch below logs it and returns its
        // code unchanged without sending any HTTP request.
        if (!DeviceCtrl.IsSuccess(nRetCode))
        {
          throw new AdminConsoleException(nRetCode);
        }

        // HTTP通信変数の作成
        string strPassword;
        string strUserName;
        int nHttpPortNo;
        // Credentials and port are read from the inherited admin fields at this point, so changes
        // made to them later do not affect this upload; one ProtocolHttp instance serves every
        // request in the loop.
        strPassword = this.m_strAdminPassword;
        strUserName = this.m_strAdminUserName;
        nHttpPortNo = this.m_nHttpPortNo;
        protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);

        //HTTPS設定については、ダイジェスト認証で認証情報を確認時にmapping
        if (bHttps == true)
        {
          // For HTTPS the dotted address string of the camera is stored on the protocol object, in
          // addition to the address given to the constructor.
          protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
        }

        // The three arrays are parallel, with one entry per request. If Setdata1ParamToUpload
        // found no tags it leaves them null, so reading Length throws and the general catch
        // returns the exception code.
        int nMaxLen = strCGIName.Length;
        for (int i = 0; i < nMaxLen; i++)
        {
          //httpMethodで処理を変更する（1:Post）
          if (iCGIhttpMethod[i] == 1)
          {
            // cgiとcgiパラメータ部を分割HTTPpost
            int nHttpStatus = -1;
            strResultText = string.Empty;
            // Entries whose method value is 1 pass the CGI path and its parameter string
            // separately to HttpPost. Any other value goes to the GET branch below, which joins
            // them with a question mark.
            nRetCode = protocolHttp.HttpPost(strCGIName[i], string.Empty, strCGIParm[i], ref nHttpStatus, ref strResultText, bHttps);
            if (!protocolHttp.IsSuccess(nRetCode))
            {
              //Write系 CGIの実行できなかった時、ここで AppLogに記録
              SharedInstance.AppLog.Write(String.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", protocolHttp.UriText, strCGIName[i], strCGIParm[i], nHttpStatus, strResultText, protocolHttp.LastOsError));
              // The first failing request ends the upload: earlier requests have already been
              // applied and later ones are not sent. The code combines FUNCTION_SP3057 with the
              // protocol result code, and the finally block still runs on this return.
              nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.FUNCTION_SP3057, nRetCode);
              return (nRetCode);
            }
          }
          else
          {
            // cgiとcgiパラメータ部を連結して通信URLに取得する
            strUrlText = strCGIName[i] + "?" + strCGIParm[i];
            // cgiとcgiパラメータ部を連結してURLとして通信する
            wr = protocolHttp.HttpGet(strUrlText, ProtocolHttp.ResponseTypes.String, bHttps);
            if (!protocolHttp.IsSuccess(wr.StatusCode))
            {
              //Write系 CGIの実行できなかった時、ここで AppLogに記録
              SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", protocolHttp.UriText, strCGIName[i], strCGIParm[i], wr.StatusCode, wr.ResponseString, protocolHttp.LastOsError));
              // In the GET branch the HTTP status from the WebResult is both logged and folded
              // into the return code, whereas the POST branch uses the protocol result code.
              nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.FUNCTION_SP3057, wr.StatusCode);

              return (nRetCode);
            }
          }

      }

      // 設定成功
      nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.SUCCESS, DeviceCtrl.SUCCESS_DEFF);

      }
      catch (AdminConsoleException e)
      {
        // Exceptions raised inside the try already carry a complete return code, which is passed
        // through as is.
        WriteAppLog(e);
        nRetCode = e.ErrorCode;
      }
      catch (Exception e)
      {
        WriteAppLog(e);
        // Any other exception, whatever its type, is reported as FUNCTION_SP3057 with
        // EXCEPTION_DEFF.
        nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.FUNCTION_SP3057, DeviceCtrl.EXCEPTION_DEFF);
      }
      finally
      {
        string strResult;
        if (DeviceCtrl.IsSuccess(nRetCode))
        {
          strResult = "OK";
        }
        else
        {
          strResult = "NG";
        }
        // The finally block runs on every exit path, including the early returns inside the loop,
        // so elapsed seconds and OK or NG are written each time. Debug.WriteLine is only compiled
        // into debug builds.
        TimeSpan ts = DateTime.Now - dtStart;
        System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
      }
     //パラメータ引数の処理結果を返して終了
     return (nRetCode);
    }


    /// <summary>
    /// カメラ部データを取得し返す
    /// </summary>
    /// <param name="ipAddr">カメラのIPアドレス</param>
    /// <param name="numData">番号</param>
    /// <param name="addData">アドレス</param>
    /// <param name="sizeData">データサイズ</param>
    /// <param name="resData">予約項目</param>
    /// <param name="bHttps">HTTPS通信はTrue</param>
    /// <returns></returns>
    protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
    {
      int nRetCode = 0;

      bool bResult = true;

      DateTime dtStart = DateTime.Now;  //処理所要時間測定開始

      AdminConsoleException ace = null;
      Exception ex = null;

      try
      {
        WebResult wr = null;

        string strPassword;
        string strUserName;
        int nHttpPortNo;
        strPassword = this.m_strAdminPassword;
        strUserName = this.m_strAdminUserName;
        nHttpPortNo = this.m_nHttpPortNo;
        // Same connection setup as in UploadSetdata1: admin credentials and port from the
        // inherited fields, plus the dotted address for HTTPS.
        ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);

        //HTTPS設定については、ダイジェスト認証で認証情報を確認時にmapping
        if (bHttps == true)
        {
          protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
        }

        // Queries the cam_evr CGI with fixed add and size arguments. A non-success status is
        // thrown with FUNCTION_SP3051 and returned by the catch below, leaving all four ref arrays
        // as the caller passed them.
        wr = protocolHttp.HttpGet("/cgi-bin/cam_evr?mode=re" + "&add=" + "0213" + "&size=" + "0E", ProtocolHttp.ResponseTypes.String, bHttps);
        if (!protocolHttp.IsSuccess(wr.StatusCode))
        {
          throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)eRetCode.FUNCTION_SP3051, wr.StatusCode));
        }

        //取得したデータ
        string strResult;
        strResult = string.Copy(wr.ResponseString);
        int pos = 0;
        Encoding enc = System.Text.Encoding.UTF8;

        ushort usVal;
        byte[] bytes;
        byte[] convBytes;
        //-- addを取得（バイナリに変換）
        pos = strResult.IndexOf("class=\"CssTdLJ\">", 0);
        // The HTML response is scanned by position. Each value is the text after the marker
        // class="CssTdLJ">, which is 16 characters long (hence +16), up to the next '<'. If the
        // marker is absent, IndexOf returns -1 and the start becomes 15.
        int valStart = pos + 16;
        int valLength = strResult.IndexOf("<", valStart) - valStart;

        // The first value is parsed as hexadecimal into 16 bits, so non-hex text throws
        // FormatException and values above FFFF throw OverflowException; both end in the general
        // catch.
        usVal = Convert.ToUInt16(strResult.Substring(valStart, valLength), 16);
        bytes = BitConverter.GetBytes(usVal);
        convBytes = new byte[bytes.Length];
        //ビッグエンディアンに変更(1byte毎に入れ替える)
        for (int i = 0; i < convBytes.Length; i++)
        {
          // BitConverter returns bytes in machine order, and reversing them gives big-endian on a
          // little-endian machine. For example, text 1A2B becomes 0x1A2B, GetBytes yields {2B,1A},
          // and addData receives {1A,2B}.
          convBytes[i] = bytes[bytes.Length - i - 1];
        }
        addData = convBytes;

        //-- sizeを取得(バイナリに変換)
        pos = strResult.IndexOf("class=\"CssTdLJ\">", pos + 1);
        // Each later search starts one character past the previous marker, so the second and third
        // matches are the following cells in document order.
        valStart = pos + 16;
        valLength = strResult.IndexOf("<", valStart) - valStart;
        usVal = Convert.ToUInt16(strResult.Substring(valStart, valLength), 16);
        bytes = BitConverter.GetBytes(usVal);
        // Unlike the address, the size bytes are not reversed and stay in machine order; for
        // example, 0E gives {0E,00} on a little-endian machine.
        sizeData = bytes;

        // --リザーブを取得(バイナリに変換)
        pos = strResult.IndexOf("class=\"CssTdLJ\">", pos + 1);
        pos = pos + 16;
        valLength = strResult.IndexOf("<", pos) - pos;//valueの長さを取得
        // The third cell is kept as text and encoded as UTF-8 instead of being parsed as a number;
        // an empty cell yields an empty array.
        string reserve = strResult.Substring(pos, valLength);
        byte[] rstBytes = new byte[enc.GetByteCount(reserve)];
        rstBytes = enc.GetBytes(reserve);
        resData = rstBytes;

        //-- num(番号)をバイナリに設定(初回転送欄は1の固定)
        object[] objConst = { };
        // The number is fixed: the literal 01 is parsed as hexadecimal 1, and BitConverter gives
        // {01,00} on a little-endian machine.
        ushort usVal1 = Convert.ToUInt16(string.Format("01", objConst), 16);
        byte[] bytes1 = BitConverter.GetBytes(usVal1);
        // The ref arrays are assigned one by one as parsing goes on. An exception midway leaves
        // the earlier ones replaced and the later ones as passed.
        numData = bytes1;

        nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.SUCCESS, DeviceCtrl.SUCCESS_DEFF);
      }
      catch (AdminConsoleException e)
      {
        WriteAppLog(e);
        nRetCode = e.ErrorCode;
      }
      catch (Exception e)
      {
        WriteAppLog(e);
        // Parse errors and any other exception map to FUNCTION_SP3051 with EXCEPTION_DEFF.
        nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.FUNCTION_SP3051, DeviceCtrl.EXCEPTION_DEFF);
      }
      finally
      {
        string strResult;
        if (DeviceCtrl.IsSuccess(nRetCode))
        {
          strResult = "OK";
        }
        else
        {
          strResult = "NG";
        }
        TimeSpan ts = DateTime.Now - dtStart;
        System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
      }

      return (nRetCode);
    }

    /// <summary>
    /// 付加情報設定1用のパラメータ設定
    /// </summary>
    /// <param name="strSetData">付加情報設定1のOSD設定文字列</param>
    /// <param name="iCGIhttpMethod">CGIの実行メソッド(int配列として取得)</param>
    /// <param name="strCGIName">CGI名(string配列として取得)</param>
    /// <param name="strCGIParm">CGIの引数(string配列として取得)</param>
    /// <returns>実行結果</returns>
    protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
    {
      int nRetCode = 0;

      bool bResult = true;

      DateTime dtStart = DateTime.Now;  //処理所要時間測定開始
      AdminConsoleException ace = null;
      Exception ex = null;

      int nSearchStartPos;
      int nVolStartPos;
      int nEol;
      int nCnt;
      int nFuncCnt;

      List<string> listCGIParamName = new List<string>();
      List<int>  listCGIhttpMethod = new List<int>();
      List<string>  listCGIName = new List<string>();
      List<string>  listCGIParm = new List<string>();
      string strOSDData = null;
      string strBW = null;
      string strVmdData = null;
      string strPrvData = null;
      try
      {
        // 露光調整
        nFuncCnt = 0;
        // Walks the image adjust tags in table order, so pairs appear in the request in that
        // order. Found values are collected as name=value strings in listCGIParamName, and tags
        // that do not occur are left out.
        for (int i = 0; i < IMAGE_ADJUST_305_TBL.Length; i++)
        {
          nSearchStartPos = 0;
          nVolStartPos = 0;
          nEol = 0;
          // 特殊処理(パラメータ名が白黒モード,BW,(最後に","が付く))
          if (IMAGE_ADJUST_305_TBL[i] == "BW,")
          {
            // BW, is handled separately. The trailing comma keeps it from matching the BWLEVEL and
            // BWTIME tags. Only a match at the start of the text or right after a newline counts,
            // so BW, inside other lines is passed over.
            while (true)
            {
              // 付加情報設定文字列の検索開始位置の確認処理
              // 文字列検索開始位置が文字列長を超えていた場合あるいは、検索位置が 
              // マイナスの値（見つけられなかった場合）は処理終了
              if (nSearchStartPos > strSetData.Length)
                break;
              // After a rejected match the search resumes one character further on. When IndexOf
              // returns -1 the loop ends without adding a black_white pair.
              nSearchStartPos = strSetData.IndexOf(IMAGE_ADJUST_305_TBL[i], nSearchStartPos);
              if (nSearchStartPos < 0)
                break;

              // 現在文字列検索位置の前の文字を抜き出し
              strOSDData = (0 == nSearchStartPos) ? "\n" : strSetData.Substring(nSearchStartPos - 1, 1);
              // 前の文字が改行(\n)だとタグとして認識できる文字列であるため、
              // バリューの個所の取り出し処理を行う
              if (strOSDData == "\n")
              {
                // パラメータバリュー個所の先頭位置の取得
                nVolStartPos = nSearchStartPos + IMAGE_ADJUST_305_TBL[i].Length + 1;
                // パラメータ終端位置の取得
                nEol = strSetData.IndexOf("\n", nVolStartPos) - (2 + nVolStartPos);
                // 目的のパラメータバリュー文字列の取得
                strBW = strSetData.Substring(nVolStartPos, nEol);
                // CGIパラメータ格納
                listCGIParamName.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_305_TBL[i], strBW));

                // The value starts one character after the tag rather than two, because the comma
                // is already part of the tag; its length is computed as for the other tags. Only
                // the first line-start match is used.
                break;

              }
              // 検索開始位置を1つ進める
              nSearchStartPos++;
            }
            // Skips the general search below so that BW, is not processed a second time.
            continue;
          }
          // パラメータの先頭位置のタグの文字列を検索
          nSearchStartPos = strSetData.IndexOf(IMAGE_ADJUST_305_TBL[i], 0);
          // Only the first occurrence from the start of the text is used. For example, tag AGC
          // found at 10 gives a start of 10+3+2=15; with the newline at 22 the length is
          // 22-(2+15)=5, taking characters 15 to 19. With no newline after the value the length is
          // negative, Substring throws, and the general catch returns the exception code.
          if (nSearchStartPos >= 0)
          {
            // パラメータバリュー個所の先頭位置の取得
            nVolStartPos = nSearchStartPos + IMAGE_ADJUST_305_TBL[i].Length + 2;
            // パラメータ終端位置の取得
            nEol = strSetData.IndexOf("\n", nVolStartPos) - (2 + nVolStartPos);
            // 目的のパラメータバリュー文字列の取得
            string strPsetParam = strSetData.Substring(nVolStartPos, nEol);
            // CGIパラメータ格納
            listCGIParamName.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_305_TBL[i], strPsetParam));
          }
        }
        // A group is emitted only when at least one image adjust value was found. It begins with a
        // get_camdetail POST carrying picture=detail, followed by two image_adjust POSTs whose
        // parameter strings are each built from the same collected pairs, so it adds three entries
        // to the parallel lists.
        if (listCGIParamName.Count > 0)
        {
          nFuncCnt++;
          listCGIhttpMethod.Add((int)eHttpMethod.POST);
          listCGIName.Add(string.Format(@"{0:s}", @"/cgi-bin/get_camdetail"));
          listCGIParm.Add(string.Format(@"{0:s}", @"picture=detail"));

          //転送関数(CGIと実行メソッド)
          listCGIhttpMethod.Add((int)eHttpMethod.POST);
          listCGIName.Add(string.Format(@"{0:s}", @"/cgi-bin/image_adjust"));
          //転送関数のパラメータ設定
          listCGIParm.Add(CombineCGIParms(listCGIParamName));

          //転送関数(CGIと実行メソッド)
          listCGIhttpMethod.Add((int)eHttpMethod.POST);
          listCGIName.Add(string.Format(@"{0:s}", @"/cgi-bin/image_adjust"));
          //転送関数のパラメータ設定
          listCGIParm.Add(CombineCGIParms(listCGIParamName));

          //CGI格納エリア初期化
          listCGIParamName.Clear();
        }
        // プライバシー
        nCnt = 0;
        // The pair list was cleared after its string was built, so privacy requests carry no image
        // adjust pairs. If any of the ten privacy tags is found, they produce one privacymode
        // POST.
        while (nCnt < PRIVACYMODE_305_TBL.Length)
        {
          nSearchStartPos = 0;
          nVolStartPos = 0;
          nEol = 0;

          // パラメータの先頭位置のタグの文字列を検索
          nSearchStartPos = strSetData.IndexOf(PRIVACYMODE_305_TBL[nCnt], 0);
          if (nSearchStartPos >= 0)
          {
            // パラメータバリュー個所の先頭位置の取得
            nVolStartPos = nSearchStartPos + PRIVACYMODE_305_TBL[nCnt].Length + 2;
            // パラメータ終端位置の取得
            nEol = strSetData.IndexOf("\n", nVolStartPos) - (2 + nVolStartPos);
            // 目的のパラメータバリュー文字列の取得
            strPrvData = strSetData.Substring(nVolStartPos, nEol);
            // CGIパラメータ格納
            listCGIParamName.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_305_TBL[nCnt], strPrvData));
          }
          nCnt++;
        }
        if (listCGIParamName.Count > 0)
        {
          nFuncCnt++;
          //転送関数(CGIと実行メソッド)
          listCGIhttpMethod.Add((int)eHttpMethod.POST);
          listCGIName.Add(string.Format(@"{0:s}", @"/cgi-bin/privacymode"));
          //転送関数のパラメータ設定
          listCGIParm.Add(CombineCGIParms(listCGIParamName));

          //CGI格納エリア初期化
          listCGIParamName.Clear();

        }
        // 動体検知
        nCnt = 0;
        // Motion detection tags are searched like the privacy ones, by first substring match from
        // the start of the text, and are sent as one set_vmdarea POST.
        while (nCnt < VMDAREA_305_TBL.Length)
        {
          nSearchStartPos = 0;
          nVolStartPos = 0;
          nEol = 0;
          // パラメータの先頭位置のタグの文字列を検索
          nSearchStartPos = strSetData.IndexOf(VMDAREA_305_TBL[nCnt], 0);
          if (nSearchStartPos >= 0)
          {
            // パラメータバリュー個所の先頭位置の取得
            nVolStartPos = nSearchStartPos + VMDAREA_305_TBL[nCnt].Length + 2;
            // パラメータ終端位置の取得
            nEol = strSetData.IndexOf("\n", nVolStartPos) - (2 + nVolStartPos);
            // Only in this group is a zero length replaced by 2, which takes the two characters
            // just before the newline. With the start at 40 and the newline at 42, the length
            // 42-(2+40)=0 becomes 2, reading characters 40 and 41; the other groups would send an
            // empty value here.
            nEol = nEol != 0 ? nEol : 2;// 空行の場合もあるので
            // 目的のパラメータバリュー文字列の取得
            strVmdData = strSetData.Substring(nVolStartPos, nEol);
            // CGIパラメータ格納
            listCGIParamName.Add(string.Format("{0}={1}", VMDAREA_PARAM_305_TBL[nCnt], strVmdData));
          }

          nCnt++;
        }
        if (listCGIParamName.Count > 0)
        {
          nFuncCnt++;
          //転送関数(CGIと実行メソッド)
          listCGIhttpMethod.Add((int)eHttpMethod.POST);
          listCGIName.Add(string.Format(@"{0:s}", @"/cgi-bin/set_vmdarea"));
          //転送関数のパラメータ設定
          listCGIParm.Add( CombineCGIParms(listCGIParamName));

          //CGI格納エリア初期化
          listCGIParamName.Clear();

        }
        // nFuncCnt counts the groups that produced entries: at most three, giving up to five
        // requests. When it is zero the ref arrays are not assigned and keep what the caller
        // passed, while the return code still reports success.
        if (nFuncCnt > 0)
        {
          iCGIhttpMethod = listCGIhttpMethod.ToArray();
          strCGIName = listCGIName.ToArray();
          strCGIParm = listCGIParm.ToArray();
        }
        //正常終了
        nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.SUCCESS, DeviceCtrl.SUCCESS_DEFF);
      }
      catch (AdminConsoleException e)
      {
        WriteAppLog(e);
        nRetCode = e.ErrorCode;
      }
      catch (Exception e)
      {
        WriteAppLog(e);
        // A null input text, a missing newline after a value, or any other exception maps to
        // FUNCTION_SP3056 with EXCEPTION_DEFF. The ref arrays stay as passed, since they are
        // assigned only at the end of the try.
        nRetCode = DeviceCtrl.MakeDllRetCode((int)eRetCode.FUNCTION_SP3056, DeviceCtrl.EXCEPTION_DEFF);
      }
      finally
      {
        string strResult;
        if (DeviceCtrl.IsSuccess(nRetCode))
        {
          strResult = "OK";
        }
        else
        {
          strResult = "NG";
        }
        TimeSpan ts = DateTime.Now - dtStart;
        System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strResult));
      }
      //パラメータ引数の処理結果を返して終了
      return (nRetCode);
    }

    /// <summary>
    /// FTP情報（設定ファイル名、フォルダ名）設定
    /// </summary>
    protected override void SetFTPInfo()
    {
      // Sets the same file name and folder that DownloadSetupFile assigns before its download.
      m_NewSetupFileName = "sp306setup.dat";
      m_SetupFolerName = "C:\\";
    }

    #endregion 付加情報設定関連処理



  }
}
