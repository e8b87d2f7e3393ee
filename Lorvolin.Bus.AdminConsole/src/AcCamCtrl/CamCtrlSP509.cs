/*
 * Talks to one camera model over HTTP CGI calls. It reads an image mask value and a block of
 * camera register data, and it turns the text of a setup file back into an ordered list of CGI
 * POST requests. GetSetdata_Mask and GetCamEvr pull values out of script variables in the camera's
 * response text and hand them back as byte arrays through ref parameters. Setdata1ParamToUpload
 * finds keys from parallel name tables in the setup text and fills three parallel arrays: HTTP
 * method, CGI path and parameter string. UploadCamEvr2 writes register data back one entry at a
 * time. A static register table, built by CamEvrAddrSizeSet and read by CamEvrAddrSizeGet, is
 * shared by all instances, and DownloadSetupFile builds it before anything else runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Derives from CamCtrlNP502 and overrides the model number, the setup download, the mask and
    /// register reads, the setup-to-CGI conversion, the register upload and the FTP settings.
    /// Setdata3ParamMergeFlgToUpload only forwards to the base class.
    /// </summary>
    public class CamCtrlSP509 : CamCtrlNP502
    {
        /// <summary>
        /// Holds rows of register address, data count and a third per-row setting. The row index is
        /// the counter that GetCamEvr passes to CamEvrAddrSizeGet. The field stays null until
        /// CamEvrAddrSizeSet runs. Because it is static, rebuilding it from any instance changes it
        /// for every instance.
        /// </summary>
        protected static int[,] CAM_EXZOOM_509_DAT;        // 20150305対応

        // <set_basic>

        // 画面反転

        protected static string[] SET_BASIC_396_TBL = {   
        "UPSIDEDOWN" };

        // 画面反転

        protected static string[] SET_BASIC_PARAM_396_TBL = {  
        "upsidedown" };

        // <image_adjust>

        //ホワイトバランス, 輪郭補正, 低速シャッター, 逆光補正, ALC/ELC, デジタルスローシャッター, シャッター速度, ゲインアップ, デジタルノイズリダクション, カラーゲイン,
        //ペデスタルレベル, 白黒切替, 白黒切替レベル, ﾌｫｰｶｽｼﾌﾄ時間, 暗部補正値設定, 顔優先デジタルスローシャッター, RVOL, BVOL, 顔優先デジタルスローシャッター 

        protected static string[] IMAGE_ADJUST_355_TBL = {
   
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
        "FACESD" };
   
        // //ホワイトバランス, 輪郭補正, 低速シャッター, 逆光補正, ALC/ELC, デジタルスローシャッター, シャッター速度, ゲインアップ, デジタルノイズリダクション, カラーゲイン,
        // ペデスタルレベル, 白黒切替, 白黒切替レベル, ﾌｫｰｶｽｼﾌﾄ時間, 暗部補正値設定, 顔優先デジタルスローシャッター, RVOL, BVOL, 顔優先デジタルスローシャッター 

        protected static string[] IMAGE_ADJUST_PARAM_355_TBL = {
   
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
        "sd_face" };

        /// <summary>
        /// image_adjust タブ   1.被写体エリア
        /// </summary>

        protected static string[] IMAGE_ADJUST_355_TBL2 = {   
        "CGI_IMAGE_ADJUST_MASKAREA" };

        /// <summary>
        /// Is read in parallel with IMAGE_ADJUST_355_TBL2: the setup key at index i is sent under
        /// the parameter name at the same index. This name already contains "mask=set&amp;", so the
        /// posted string carries both a mask=set pair and the maskarea value.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 = {  
        "mask=set&maskarea"};

        // <privacymode> タブ  4.プライバシーマスク

        protected static string[] PRIVACYMODE_355_TBL = {
     
          "PRVULX1",
          "PRVULY1",
          "PRVBRX1",
          "PRVBRY1",
          "PRVULX2",
          "PRVULY2",
          "PRVBRX2",
          "PRVBRY2",
          "PRVMODE1" ,
          "PRVMODE2"};
  
          /// <summary>
          /// PRIVACYMODE_355_TBL and this table are paired by index and both have ten entries.
          /// Adding a key to only one of them shifts every later mapping, or makes the lookup index
          /// past the end and throw.
          /// </summary>
          protected static string[] PRIVACYMODE_PARAM_355_TBL = {
          "area1_ulx", 
          "area1_uly", 
          "area1_brx", 
          "area1_bry", 
          "area2_ulx", 
          "area2_uly", 
          "area2_brx",
          "area2_bry",
          "zone1_display",
          "zone2_display"};
 
        // <set_vmdarea>

        protected static string[] VMDAREA_355_TBL = {   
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
         "VMDLIGHTC" };
    
       /// <summary>
       /// Is paired by index with VMDAREA_355_TBL, and both have 29 entries. Entry i of the key
       /// table is looked up in the setup text, and its value is sent under entry i of this table.
       /// </summary>
       protected static string[] VMDAREA_PARAM_355_TBL = {  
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
        "suspend_ld"};

        // プロパティ

        public override int ModelNo                             // 型式No
        {
            get
            {
                // Fixed model number for this class, overriding the base value.
                return 98;
            }
        }

        // コンストラクタ

        public CamCtrlSP509()
        {

        }

        /// <summary>
        /// Builds the static register table first, then delegates the transfer to the base FTP
        /// download helper. Any later register lookup during the download therefore finds
        /// CAM_EXZOOM_509_DAT filled.
        /// </summary>
        public override int DownloadSetupFile(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        // ********************
        // やること　　:    カメラ部とのHTTPまたはFTP通信用ビュー（URI）で共用する情報設定２のカメラ部データを取得する 
        // 引き数　　　:    strWinSavePath  WIN用カメラ部情報2ダウンロードデータ保存場所
        //                  strWinSaveFileName  WIN用カメラ部情報2ダウンロードデータファイル名
        // 戻り値　　　:    データ量：int成功、負の値：関数内エラー
        // 機能説明　　:    設定値参照
        // 備考　　　　:
        // *********************
        {
            // 取得通信人数：
            CamEvrAddrSizeSet();
            // The arguments false and 2 are passed through unchanged. The helper's result, a data
            // size or a negative error code, is returned as is.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
        }
        /// <summary>
        /// Fetches image_adjust?mask=start and takes the text between "var sMaskArea=" and the next
        /// semicolon. It appends that text to resData as the UTF-8 line
        /// "CGI_IMAGE_ADJUST_MASKAREA,&lt;value&gt;", using the same key that Setdata1ParamToUpload
        /// later searches for. The result is a success code or an error code, never an exception,
        /// and the elapsed time is always written to debug output.
        /// </summary>
        protected override int GetSetdata_Mask(System.Net.IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            int iRtn = 0;
            DateTime sttTime = System.DateTime.Now;

            try
            {
                ProtocolHttp httpControl;

                WebResult webResult = null;

                string wk;
                try
                {
                    httpControl = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);

                    if (bHttps)
                    {
                        // For HTTPS the host address is set from the same IP, so both schemes
                        // reach the same camera.
                        httpControl.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                    }

                    webResult = httpControl.HttpGet("/cgi-bin/image_adjust?mask=start",ProtocolHttp.ResponseTypes.String, bHttps);


                    
                    // A non-success HTTP status becomes an AdminConsoleException that carries the
                    // status inside the return code. The catch below logs it and returns its code.
                    if (httpControl.IsSuccess(webResult.StatusCode) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_ACCESS_ADMINCONSOLE,webResult.StatusCode));
                    }

                    string strGetEvrS = string.Copy(webResult.ResponseString);

                    int tmp = 0;

                    Encoding e = Encoding.UTF8;

                    tmp = strGetEvrS.IndexOf("var sMaskArea=", 0);

                    // 14 is the length of "var sMaskArea=", so the value starts right after the
                    // equals sign. For example, "var sMaskArea=1010;" yields "1010".
                    int iStart = tmp + 14;

                    // If no semicolon follows the start position, IndexOf returns -1 and the
                    // length goes negative. Substring then throws, and the general catch turns
                    // this into a data-convert error code.
                    int lenth = strGetEvrS.IndexOf(";", iStart) - iStart;

                    string wkData = strGetEvrS.Substring(iStart, lenth); ;

                    // 送信データ（string）生成

                    wk = "CGI_IMAGE_ADJUST_MASKAREA," + wkData;

                    // Only the new text is encoded here. No separator is added before it, so it
                    // runs straight on from whatever bytes resData already ends with.
                    byte[] wkByte = new byte[e.GetByteCount(wk)];

                    wkByte = e.GetBytes(wk);

                    // Concatenates the two arrays: the old bytes keep their positions and the new
                    // ones follow. For example, 10 old bytes and 5 new ones give 15 bytes, with
                    // the new text at indexes 10 to 14. A null resData makes Length throw into the
                    // general catch.
                    byte[] byteNew = new byte[resData.Length + wkByte.Length];
                    
                    int i = 0;         

                    for (i = 0; i < resData.Length; i++)
                    {
                        byteNew[i] = resData[i];
                    }

                    for (i = 0; i < wkByte.Length; i++)
                    {
                        byteNew[resData.Length + i] = wkByte[i];
                    }

                    
                    // The caller's array is replaced only on this success path. Any exception
                    // earlier leaves resData as it was.
                    resData = byteNew;

                    iRtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.SUCCESS, DeviceCtrl.SUCCESS);
                }
                catch (AdminConsoleException xAdmin)
                {
                    WriteAppLog(xAdmin);
                    iRtn = xAdmin.ErrorCode;
                }
                catch (Exception ex)
                {
                    WriteAppLog(ex);
                    iRtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_ACCESS_ADMINCONSOLE, DeviceCtrl.ERR_DATA_CONVERT_ADMIN_CONSOLE);
                }
            }
            finally
            {
                string tmpRes;
                // Runs in finally, so the OK/NG result and the elapsed seconds are logged on both
                // success and failure.
                if (DeviceCtrl.IsSuccess(iRtn)) tmpRes = "OK";
                else tmpRes = "NG";
                TimeSpan sSpan = System.DateTime.Now - sttTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}", sSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), tmpRes));
            }
            return iRtn;
        }
        /// <summary>
        /// Reads one block of camera register data through cam_evr in read mode. It returns the
        /// address (byte-reversed), the size, the data text and a fixed count of 1 through the ref
        /// arrays. The read happens only while m_GetCamEvrProcCnt is below 1; otherwise the method
        /// returns success without touching any ref argument.
        /// </summary>
        protected override int GetCamEvr(System.Net.IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        // ********************
        // 戻り値　　　:    データ量：int成功、負の値：関数内エラー
        // 機能説明　　:    設定値参照
        // 備考　　　　:
        // *********************
        {
            // 戻り値用

            int iRtn = 0;


            DateTime sttTime = System.DateTime.Now;

            string urlAllMain = null;

            string Addr = null;

            string Size = null;

            try
            {
                // HTTPクライアント

                ProtocolHttp httpControl;

                // 通信戻り情報

                WebResult webResult = null;

                try
                {
                    httpControl = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);

                    if (bHttps)
                    {
                        httpControl.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                    }
                    
                    // ***20150228対応***

                    int iCamEvrAddrSizeGet = m_GetCamEvrProcCnt;
                    // The counter is also used as the row index into CAM_EXZOOM_509_DAT, and that
                    // table has one row, so only count 0 yields a request. A negative count also
                    // passes this check, and the table index then throws into the general catch.
                    if (iCamEvrAddrSizeGet < 1)
                    {
                        // The flag is set true when a read is attempted and false when it is
                        // skipped, which records which branch ran.
                        m_GetCamEvrProcFlg = true;
                        // A false result means no table row exists for this count. The error code
                        // then carries the count value.
                        if (CamEvrAddrSizeGet(iCamEvrAddrSizeGet, ref Addr, ref Size) == false)
                        {
                            // exeZoom用アドレス取得失敗
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_EVR_ADDR_SIZE_GET, m_GetCamEvrProcCnt));
                        }

                        // Addr and Size are the strings built by CamEvrAddrSizeGet from the table
                        // row.
                        urlAllMain = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", Addr, Size);

                        webResult = httpControl.HttpGet(urlAllMain, ProtocolHttp.ResponseTypes.String, bHttps);

                        if (httpControl.IsSuccess(webResult.StatusCode) == false)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_EVR_ADDR_SIZE_GET, webResult.StatusCode));
                        }

                        string strGetEvrS = string.Copy(webResult.ResponseString);

                        int tmp = 0;

                        Encoding e = Encoding.UTF8;

                        tmp = strGetEvrS.IndexOf("var sAddress", 0);

                        // Skips the 12-character name "var sAddress" plus four more characters and
                        // reads up to the next double quote. The value must therefore start
                        // exactly four characters after the name.
                        int iStart = tmp + 16;

                        int len = strGetEvrS.IndexOf('"', iStart) - iStart;

                        // Parses up to four hex digits as a 16-bit value, and the cast keeps the
                        // bit pattern unsigned. For example, "FFFF" parses as -1 and becomes
                        // 0xFFFF. A fifth digit or a non-hex character makes Parse throw into the
                        // general catch.
                        ushort tmpNumAdd = (ushort)(Int16.Parse(strGetEvrS.Substring(iStart, len), System.Globalization.NumberStyles.AllowHexSpecifier));

                        byte[] wkAddByte = BitConverter.GetBytes(tmpNumAdd);

                        byte[] wkByteAdd = new byte[wkAddByte.Length];

                        int p;

                        // Reverses the bytes produced by BitConverter. On a little-endian machine,
                        // "0228" gives {0x28, 0x02}, which becomes {0x02, 0x28}, high byte first.
                        for (p = 0; p < wkByteAdd.Length; p++)                                  
                        {
                            wkByteAdd[p] = wkAddByte[wkAddByte.Length - p - 1];
                        }

                        addData = wkByteAdd;

                        // The search starts after the sAddress match, so sSize must appear later
                        // in the response than sAddress. Likewise, sData must appear after sSize.
                        tmp = strGetEvrS.IndexOf("var sSize", tmp + 1);

                        iStart = tmp + 13;

                        int lenS = strGetEvrS.IndexOf('"', iStart) - iStart;

                        ushort tmpNumSize = (ushort)(Int16.Parse(strGetEvrS.Substring(iStart, lenS), System.Globalization.NumberStyles.AllowHexSpecifier));

                        // Unlike the address, the size keeps BitConverter's own byte order. On a
                        // little-endian machine, "0002" gives {0x02, 0x00}.
                        byte[] wkSizeByte = BitConverter.GetBytes(tmpNumSize);

                        sizeData = wkSizeByte;

                        tmp = strGetEvrS.IndexOf("var sData", tmp + 1);

                        // Again skips the name plus four characters. The data is taken up to the
                        // next double quote.
                        tmp = tmp + 13;

                        int lenG = strGetEvrS.IndexOf('"', tmp) - tmp;

                        string wkData = strGetEvrS.Substring(tmp, lenG); ;

                        byte[] wkByte = new byte[e.GetByteCount(wkData)];

                        // The data is returned as the UTF-8 bytes of its text, not as bytes
                        // decoded from hex.
                        wkByte = e.GetBytes(wkData);

                        resData = wkByte;

                        // Num 作成

                        byte[] tmpNum = BitConverter.GetBytes((ushort)(Int16.Parse(string.Format("1"), System.Globalization.NumberStyles.AllowHexSpecifier)));

                        // numData is always the two-byte BitConverter form of 1, because "1"
                        // parsed as hex is 1.
                        numData = tmpNum;
                        iRtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.SUCCESS, DeviceCtrl.SUCCESS);

                    }
                    else
                    {
                        m_GetCamEvrProcFlg = false;
                        iRtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.SUCCESS, DeviceCtrl.SUCCESS);
                        // Returning inside the try still runs the finally block, so the skipped
                        // read is also logged as OK.
                        return iRtn;
                    }
                }
                catch (AdminConsoleException xAdmin)
                {
                    WriteAppLog(xAdmin);
                    iRtn = xAdmin.ErrorCode;
                }
                catch (Exception ex)
                {
                    WriteAppLog(ex);
                    // Any other failure, such as a parse error or a negative Substring length from
                    // a missing marker, maps to the register-read error code.
                    iRtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_EVR_ADDR_SIZE_GET, DeviceCtrl.ERR_DATA_CONVERT_ADMIN_CONSOLE);
                }
            }
            finally
            {
                string tmpRes;
                if (DeviceCtrl.IsSuccess(iRtn)) tmpRes = "OK";
                else tmpRes = "NG";
                TimeSpan sSpan = System.DateTime.Now - sttTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", sSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), tmpRes));
            }
            return iRtn;
        }
        /// <summary>
        /// Walks fixed key tables over the setup text and builds one CGI request per section that
        /// found at least one key. The sections run in this order: set_basic, image_adjust, mask,
        /// privacymode, back_focus, dist_comp, set_vmdarea. The three output arrays stay
        /// index-aligned, and they are assigned only at the end, so any exception leaves the
        /// caller's arrays untouched.
        /// </summary>
        protected override int Setdata1ParamToUpload(String strSetData, ref int[] iCGIhttpMethod, ref String[] strCGIName, ref String[] strCGIParm)
        {
            int IStatus = 0;

            int iStart;
            int iNomOfParms;
            int cgiCnt = 0;

            var tagIndexList = new List<string>();
            var cgiHttpMethodList = new List<int>();
            var cgiNameList = new List<string>();
            var cgiParmList = new List<string>();

            String strTmpReadData = null;
            String wkData = null;
            
            // 20121121 No2-08情報設定２のプライバシーマスクの定義追加
            String strBwModelCheckData = null;
                     
            // 20130121 CO2-166 add start
            String wkMaskCoordinate = null;
            StringBuilder sb = null;
            // 20130121 CO2-166 add end

            DateTime sttTime = System.DateTime.Now;

            try
            {
                #region set_basic

                // Each key is found by its first occurrence anywhere in the text. The value is cut
                // out by the rule described below and queued as "param=value".
                for (int i = 0; i < SET_BASIC_396_TBL.Length; i++)
                {
                    iStart = 0;
                    iNomOfParms = 0;
                    iNomOfParms = 0;
                    iStart = strSetData.IndexOf(SET_BASIC_396_TBL[i], 0);

                    if (iStart >= 0)
                    {
                        // A value starts 2 characters after its key, and ends 2 characters before
                        // the next newline, which drops the two trailing characters of each line.
                        // With no following newline, the value ends at the closing quote instead.
                        iNomOfParms = iStart + SET_BASIC_396_TBL[i].Length + 2;
                        iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                        if (iStart < 0)
                        {
                            iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                        }
                        wkData = strSetData.Substring(iNomOfParms, iStart);
                        
                        #region InitialExceptionCheck_ADM00355_NETWORKWEBSERVER
                        if (SET_BASIC_396_TBL[i] == "OSDNAME") 
                        {
                            strTmpReadData = wkData.Trim();
                            if (string.IsNullOrEmpty(strTmpReadData) == true) wkData = "++++++++++++++++";
                        }
                        #endregion

                        tagIndexList.Add(string.Format("{0}={1}", SET_BASIC_PARAM_396_TBL[i], wkData));
                    }
                }

                #region InitialExceptionCheck_ADM00355_NETWORKWEBSERVER
                // All set_basic pairs found go out as a single POST. The list is then cleared so
                // the next section starts empty.
                if (tagIndexList.Count > 0)
                {
                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/set_basic"));
                    cgiParmList.Add(CombineCGIParms(tagIndexList));
                    tagIndexList.Clear();
                }
                #endregion

                #endregion

                #region image_adjust
                for (int i = 0; i < IMAGE_ADJUST_355_TBL.Length; i++)
                {
                    iStart = 0;
                    iNomOfParms = 0;
                    iNomOfParms = 0;

                    // The key "BW," gets its own search because the same letters also occur inside
                    // other keys. A match counts only at the start of the text or right after a
                    // newline.
                    if (IMAGE_ADJUST_355_TBL[i] == "BW,")
                    {
                        //20121121 No1-09修正反映(明るさ検出状態表示の赤文字を非表示にした時、明るさ検出状態表示と白黒切替レベルの値がずれる)
                        #region
                        for (; ; )
                        {
                            // Stops once the search position has passed the end of the text, or
                            // when no further match is found.
                            if (iStart > strSetData.Length) break;

                            iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], iStart);
                            if (iStart < 0) break;

                            // CGIで戻ってきた項目が誤判別するのを防ぐただし
                            strBwModelCheckData = (0 == iStart) ? "\n" : strSetData.Substring(iStart - 1, 1);

                            // For example, in "CLBW,1" the "BW," match is preceded by 'L', so it
                            // is skipped and the search resumes one character later.
                            if (strBwModelCheckData == "\n")
                            {
                                // Only 1 is added here, not 2, because the key itself already
                                // includes the comma.
                                iNomOfParms = iStart + IMAGE_ADJUST_355_TBL[i].Length + 1;
                                iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                                if (iStart < 0)
                                {
                                    iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                                }
                                wkData = strSetData.Substring(iNomOfParms, iStart);
                                tagIndexList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], wkData));
                                // Only the first match at the start of a line is used.
                                break;
                            }

                            iStart = iStart + 1;
                        }
                        #endregion

                        // Skips the generic lookup below, so BW is never queued twice.
                        continue;
                    }

                    iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], 0);
                    if (iStart >= 0)
                    {
                        iNomOfParms = iStart + IMAGE_ADJUST_355_TBL[i].Length + 2;
                        iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                        if (iStart < 0)
                        {
                            iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                        }

                        wkData = strSetData.Substring(iNomOfParms, iStart);
                        tagIndexList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], wkData));
                    }
                }


                // Each image_adjust batch queues get_camdetail with picture=detail first. It then
                // queues two image_adjust POSTs carrying identical parameters, so three requests
                // are sent for this section.
                if (tagIndexList.Count > 0)
                {
                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/get_camdetail"));
                    cgiParmList.Add(string.Format(@"picture=detail"));

                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/image_adjust"));
                    cgiParmList.Add(CombineCGIParms(tagIndexList));

                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/image_adjust"));
                    cgiParmList.Add(CombineCGIParms(tagIndexList));
                    tagIndexList.Clear();
                }

                #endregion

                #region	image_adjust 2 / privacymask

                for (int i = 0; i < IMAGE_ADJUST_355_TBL2.Length; i++)
                {
                    iStart = 0;
                    iNomOfParms = 0;
                    iNomOfParms = 0;

                    // The mask value has to be converted from text bits to hex before sending, so
                    // it does not use the generic lookup.
                    if (IMAGE_ADJUST_355_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);

                        if (iStart >= 0)
                        {
                            iNomOfParms = iStart + IMAGE_ADJUST_355_TBL2[i].Length + 2;

                            // 200 は設定データが無かった場合の対応
                            iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                            if (iStart < 0)
                            {
                                iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                            }

                            // The raw mask text is expected to be exactly 48 characters of '0' and
                            // '1'.
                            wkMaskCoordinate = strSetData.Substring(iNomOfParms, iStart);

                            // 20130121 CO2-166 add start
                            sb = new StringBuilder();

                            // 8*6=48bit分、8bitごとに一文字ずつ処理する
                            if (wkMaskCoordinate.Length == 48)
                            {
                                // Each group of 8 characters becomes one byte, most significant
                                // bit first, written as two hex digits. For example, "10000001"
                                // gives 0x81 and appends "81", so 48 characters give 12 hex
                                // digits.
                                for (int j = 0; j < wkMaskCoordinate.Length; )
                                {
                                    int rtnValue = 0;
                                    int sftcnt = 7;

                                    for (int k = 0; k < 8; k++)
                                    {
                                        int vnt;
                                        var bitStr = wkMaskCoordinate.Substring(k + j, 1);
                                        // A character that is not a digit adds nothing, so it
                                        // counts as a 0 bit.
                                        if (int.TryParse(bitStr, out vnt) == true)
                                        {
                                            rtnValue = (vnt << sftcnt) + rtnValue;
                                        }
                                        sftcnt--;
                                    }
                                    j++;
                                    
                                    sb.Append(string.Format("{0:x2}",rtnValue));
                                    // Together with the increment above, j moves 8 characters per
                                    // byte.
                                    j += 7;
                                }
                            }
                            else
                            {
                                // Any other length sends twelve zeros, the same length as a
                                // converted 48-bit mask.
                                sb.Append("000000000000");
                            }
                            // 配置①②③④,①の配列変換

                            string WkrtnMaskP = sb.ToString();

                            // The hex digits are sent uppercase.
                            WkrtnMaskP = WkrtnMaskP.ToUpper();

                            // The parameter name supplies "mask=set&maskarea", so the request body
                            // becomes "mask=set&maskarea=<hex>".
                            tagIndexList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], WkrtnMaskP));

                            // 20130121 CO2-166 add end
                        }
                    }
                    else
                    {
                        iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);
                        if (iStart >= 0)
                        {
                            iNomOfParms = iStart + IMAGE_ADJUST_355_TBL2[i].Length + 2;

                            // 200 は設定データが無かった場合の対応
                            iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                            if (iStart < 0)
                            {
                                iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                            }

                            wkData = strSetData.Substring(iNomOfParms, iStart);
                            wkData = wkData.ToUpper();

                            tagIndexList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], wkData));
                        }
                    }
                }

                // Uses the same three-request pattern as the image_adjust section: get_camdetail,
                // then two identical image_adjust POSTs.
                if (tagIndexList.Count > 0)
                {
                     cgiCnt += 1;
                     cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                     cgiNameList.Add(string.Format(@"/cgi-bin/get_camdetail"));
                     cgiParmList.Add(string.Format(@"picture=detail"));

                     cgiCnt += 1;
                     cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                     cgiNameList.Add(string.Format(@"/cgi-bin/image_adjust"));
                     cgiParmList.Add(CombineCGIParms(tagIndexList));

                     cgiCnt += 1;
                     cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                     cgiNameList.Add(string.Format(@"/cgi-bin/image_adjust"));
                     cgiParmList.Add(CombineCGIParms(tagIndexList));
                     tagIndexList.Clear();
                 }
                #endregion

                #region privacymode

                // Privacy mask corner coordinates and display flags for two zones are collected
                // into one privacymode POST.
                for (int i = 0; i < PRIVACYMODE_355_TBL.Length; i++)
                {
                    iStart = 0;
                    iNomOfParms = 0;
                    iNomOfParms = 0;
                    iStart = strSetData.IndexOf(PRIVACYMODE_355_TBL[i], 0);

                    if (iStart >= 0)
                    {
                        iNomOfParms = iStart + PRIVACYMODE_355_TBL[i].Length + 2;
                        iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                        if (iStart < 0)
                        {
                            iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                        }
                        wkData = strSetData.Substring(iNomOfParms, iStart);

                        tagIndexList.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[i], wkData));
                    }
                }

                if (tagIndexList.Count > 0)
                {
                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/privacymode"));
                    cgiParmList.Add(CombineCGIParms(tagIndexList));
                    tagIndexList.Clear();
                }

                #endregion

                #region back_focus

                // ----------該当なし。情報登録２にて表示していた。
                iStart = 0;
                // The back_focus value is sent on its own, outside the key tables.
                iStart = strSetData.IndexOf("CLBW", 0);

                if (iStart >= 0)
                {
                    // 6 is the four-character key plus the same 2 used for the table keys.
                    iNomOfParms = iStart + 6;
                    iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                    if (iStart < 0)
                    {
                        iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                    }
                    strTmpReadData = strSetData.Substring(iNomOfParms, iStart);

                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/back_focus"));
                    cgiParmList.Add(string.Format(@"cl_bw={0}", strTmpReadData));
                }

                #endregion

                #region dist_comp

                // ----------------該当なし
                iStart = 0;
                // The dist_comp value is also sent on its own, outside the key tables.
                iStart = strSetData.IndexOf("DISTCOMP", 0);

                if (iStart >= 0)
                {
                    // 10 is the eight-character key plus 2.
                    iNomOfParms = iStart + 10;
                    iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;
                    if (iStart < 0)
                    {
                        iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                    }
                    strTmpReadData = strSetData.Substring(iNomOfParms, iStart);

                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/dist_comp"));
                    cgiParmList.Add(string.Format(@"comp={0}", strTmpReadData));
                }
                #endregion

                #region set_vmdarea

                // Corners, thresholds, states and sensitivities for four motion areas are
                // collected into one set_vmdarea POST.
                for (int i = 0; i < VMDAREA_355_TBL.Length; i++)
                {
                    iStart = 0;
                    iNomOfParms = 0;
                    iNomOfParms = 0;
                    iStart = strSetData.IndexOf(VMDAREA_355_TBL[i], 0);

                    if (iStart >= 0)
                    {
                        iNomOfParms = iStart + VMDAREA_355_TBL[i].Length + 2;
                        iStart = strSetData.IndexOf("\n", iNomOfParms) - 2 - iNomOfParms;

                        // When the newline sits exactly two characters after the value start, the
                        // computed length is 0. The value is then taken as those two characters
                        // instead of an empty string.
                        if (iStart == 0)
                        {
                            iStart = 2;
                        }

                        if (iStart < 0)
                        {
                            iStart = strSetData.IndexOf("\"", iNomOfParms) - iNomOfParms;
                        }
                        wkData = strSetData.Substring(iNomOfParms, iStart);

                        tagIndexList.Add(string.Format("{0}={1}", VMDAREA_PARAM_355_TBL[i], wkData));
                    }
                }

                if (tagIndexList.Count > 0)
                {
                    cgiCnt += 1;
                    cgiHttpMethodList.Add(ProtocolHttp.HTTP_METHOD_CGIPOST);
                    cgiNameList.Add(string.Format(@"/cgi-bin/set_vmdarea"));
                    cgiParmList.Add(CombineCGIParms(tagIndexList));
                    tagIndexList.Clear();
                }
                #endregion

                // 合成用 格納データ整形
                #region Param create
                if (cgiCnt > 0)
                {
                    // When no section matched anything, these arrays are not assigned and the
                    // caller's arrays keep their contents.
                    iCGIhttpMethod = cgiHttpMethodList.ToArray();
                    strCGIName = cgiNameList.ToArray();
                    strCGIParm = cgiParmList.ToArray();
                }
                #endregion
                
                IStatus = DeviceCtrl.MakeDllRetCode(DeviceCtrl.SUCCESS, DeviceCtrl.SUCCESS);
            }
            catch (AdminConsoleException xAdmin)
            {
                WriteAppLog(xAdmin);
                IStatus = xAdmin.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Any parse failure also lands here. For example, a value followed by neither a
                // newline nor a double quote gives a negative length and makes Substring throw.
                IStatus = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_SET_DATA, DeviceCtrl.ERR_DATA_CONVERT_ADMIN_CONSOLE);
            }
            finally
            {
                string tmpRes;
                if (DeviceCtrl.IsSuccess(IStatus)) tmpRes = "OK";
                else tmpRes = "NG";
                TimeSpan sSpan = System.DateTime.Now - sttTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", sSpan.TotalSeconds,tmpRes));
            }
            return IStatus;
        }

        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Forwards unchanged, so behaviour is exactly the base class's.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
        }
        /// <summary>
        /// Posts each register block to cam_evr in write mode, in index order. The first failed
        /// post stops the loop and returns an error. Entries sent before it stay written, and later
        /// ones are not sent. strEEPROM, strByte and strCamEvr must each hold at least idataNum
        /// entries, or the index throws into the catch.
        /// </summary>
        protected override int UploadCamEvr2(System.Net.IPAddress ipAddr, ref int idataNum, ref String[] strEEPROM, ref String[] strByte, ref String[] strCamEvr, bool bHttps)
        // ********************
        // 戻り値　　　:    １：成功、負の値：関数内エラー
        // 機能説明　　:    設定値参照
        // 備考　　　　:
        // *********************
        {
            // 戻り値用

            int IStatus = 0;


            AdminConsoleException AdminConsoleEx = null;

            Exception ExceptionEx = null;

            DateTime sttTime = System.DateTime.Now;

            try
            {

                // HTTPクライアント

                ProtocolHttp httpControl;

                try
                {
                    httpControl = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);

                    if (bHttps)
                    {
                        httpControl.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                    }



                    for (int iCountD = 0; iCountD < idataNum; iCountD++)
                    {

                        // 20120130 バグNo197 通信エラー発生箇所のデバッグログの項目追加する。(応答の記録 webResult.httpLastException."ErrMsg")

                        int iState = -1;                                                                                            // 20120130 lastError
                        string lastError = string.Empty;                                                                            // 20120130 httpLastException

                        {
                            // Entry i of each of the three arrays goes into the same request as
                            // address, size and data. The HTTP status comes back in IStatus, and
                            // iState and lastError carry extra detail for the log.
                            IStatus = httpControl.HttpPost("/cgi-bin/cam_evr", string.Empty, string.Format("mode=we&add={0}&size={1}&data={2}", strEEPROM[iCountD], strByte[iCountD], strCamEvr[iCountD]), ref iState, ref lastError, bHttps);                                                                               // 20120130 postParamAt
                        }

                        if (httpControl.IsSuccess(IStatus) == false)
                        {
                            Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", httpControl.UriText, @"/cgi-bin/set_server", @"ftpserver=1", iState, lastError, (httpControl.LastOsError)));    // 20120130 .NetErrText
                            // Returning here still runs finally, which logs the result using the
                            // raw status held in IStatus.
                            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_SET_DATA, IStatus);
                        }
                    }

                    IStatus = DeviceCtrl.MakeDllRetCode(DeviceCtrl.SUCCESS, DeviceCtrl.SUCCESS);

                }
                catch (AdminConsoleException xAdmin)
                {
                    AdminConsoleEx = xAdmin;
                    WriteAppLog(AdminConsoleEx);
                    // Unlike the other methods, the exception's own error code is discarded and
                    // replaced by the generic set-data code.
                    IStatus = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_SET_DATA, DeviceCtrl.ERR_DATA_CONVERT_ADMIN_CONSOLE);
                }
                catch (Exception ex)
                {
                    ExceptionEx = ex;
                    WriteAppLog(ExceptionEx);
                    IStatus = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_CAM_SET_DATA, DeviceCtrl.ERR_DATA_CONVERT_ADMIN_CONSOLE);
                    // This return sits inside the catch, so the elapsed-time log in finally still
                    // runs.
                    return IStatus;
                }
            }
            finally
            {
                string tmpRes;
                if (DeviceCtrl.IsSuccess(IStatus)) tmpRes = "OK";
                else tmpRes = "NG";
                TimeSpan sSpan = System.DateTime.Now - sttTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}", sSpan.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), tmpRes));
            }
            return IStatus;

        }
        /**********オーバーライド関数***********/

        protected override void CamEvrAddrSizeSet()
        {
            // Rebuilds the table on every call with one row, so only row index 0 exists.
            CAM_EXZOOM_509_DAT = new int[1, 3]
        //     アドレス    データ数    jpeg取得時の設定
            {
                {0x0228, 0x02,         0}
            };
        }
        /// <summary>
        /// Turns table row GetCamEvrProcCnt into the address and size strings used in the cam_evr
        /// read URL. The table must already be built by CamEvrAddrSizeSet; while it is null, the
        /// lookup throws NullReferenceException.
        /// </summary>
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        // ********************
        // 戻り値　　　:    データ量：int成功、負の値：関数内エラー
        // 機能説明　　:    設定値参照
        // 備考　　　　:
        // *********************
        {
            // 20150305 対応

            if (GetCamEvrProcCnt < 1)
            {
                // The address goes through as a short and the count as an sbyte, so both must fit
                // those ranges.
                Addr = SaCamStdafx2.__hex_box((short)CAM_EXZOOM_509_DAT[GetCamEvrProcCnt, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_EXZOOM_509_DAT[GetCamEvrProcCnt, 1]);
                return true;
            }

            // Counts of 1 or more return false and leave Addr and Size unchanged.
            return false;
        }


        protected override void SetFTPInfo()
        // ********************
        // やること　　:    装置ごとに処理内容を分岐するために実装する共通のＦＴＰのパス設定関数
        // 引き数　　　:    
        // 戻り値　　　:    
        // 機能説明　　:    
        // 備考　　　　:   CamCtrlSP392を参考に
        // *********************
        {
            // Sets the setup file name and folder fields inherited from the base class. This class
            // supplies them through this override.
            m_NewSetupFileName = @"iprosetup.dat";        // NIOSSのセットアップファイル名
            m_SetupFolerName = @"C:\";                      // NIOSSのセットアップファイルのフォルダ名
        }
    }
}
