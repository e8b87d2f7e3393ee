/*
 * Adapts the inherited camera controller to the VP101 model. It reports the model number, fetches
 * the image mask area over HTTP, and turns a setting text made of key,value lines into lists of
 * CGI requests to upload. GetSetdata_Mask appends the mask area to the caller's response bytes
 * under the key CGI_IMAGE_ADJUST_MASKAREA, which is the same key string that Setdata1ParamToUpload
 * looks up in IMAGE_ADJUST_355_TBL2. Each table of setting keys is paired by index with a table of
 * CGI parameter names, so the two tables of a pair must keep the same length and order. Every
 * method logs its own errors, turns exceptions into a return code and writes its elapsed time to
 * the debug output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// The static tables below are protected, so derived models such as CamCtrlVP104 inherit and
    /// use them unchanged.
    /// </summary>
    public class CamCtrlVP101 : CamCtrlNP502
    {

        /// <summary>
        /// These are the setting-text keys for picture adjustment, looked up by index i in
        /// Setdata1ParamToUpload, and entry i is sent under IMAGE_ADJUST_PARAM_355_TBL[i]. The
        /// "BW," entry carries its own comma and is the only key that is matched at the start of a
        /// line.
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL = { "WHITEBAL",
                                                        "APERTURE",
                                                        "SENSITIVITY",
                                                        "BLC",
                                                        "ALCELC",
                                                        "SHUTTER",
                                                        "AGC",
                                                        "DNR",
                                                        "CHROMA",
                                                        "PEDESTAL",
                                                        "BW,",
                                                        "DARKCOMP",
                                                        "RVOL",
                                                        "BVOL"};

        /// <summary>
        /// These are the CGI parameter names for /cgi-bin/image_adjust, in the same order as
        /// IMAGE_ADJUST_355_TBL. Inserting or removing an entry in one table without the other
        /// shifts every later pairing.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL = { "whitebalance",
                                                        "sharpness",
                                                        "slowshutter",
                                                        "blc",
                                                        "alc_elc",
                                                        "shutter",
                                                        "agc",
                                                        "dnr",
                                                        "chroma",
                                                        "pedestal",
                                                        "black_white",
                                                        "dark_revise",
                                                        "rvol",
                                                        "bvol"};


        /// <summary>
        /// This is the single key for the mask area. Its value is packed from 48 digit characters
        /// into 12 hex digits before upload.
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL2 = { "CGI_IMAGE_ADJUST_MASKAREA" };

        /// <summary>
        /// Formatting this entry with "=value" yields mask=set&amp;maskarea=&lt;hex&gt;, so one
        /// entry carries two query parameters.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 = { "mask=set&maskarea" };

        /// <summary>
        /// These are the keys for the privacy settings of two areas. They are paired by index with
        /// PRIVACYMODE_PARAM_355_TBL, and all matches are sent together to /cgi-bin/privacymode.
        /// </summary>
        protected static string[] PRIVACYMODE_355_TBL = { "PRVULX1",
                                                        "PRVULY1",
                                                        "PRVBRX1",
                                                        "PRVBRY1",
                                                        "PRVULX2",
                                                        "PRVULY2",
                                                        "PRVBRX2",
                                                        "PRVBRY2",
                                                        "PRVMODE1",
                                                        "PRVMODE2" };

        protected static string[] PRIVACYMODE_PARAM_355_TBL = { "area1_ulx",
                                                        "area1_uly",
                                                        "area1_brx",
                                                        "area1_bry",
                                                        "area2_ulx",
                                                        "area2_uly",
                                                        "area2_brx",
                                                        "area2_bry",
                                                        "zone1_display",
                                                        "zone2_display" };

        /// <summary>
        /// These 29 keys cover four motion-detection areas and their settings. They are matched one
        /// to one with the 29 names in VMDAREA_PARAM_355_TBL and sent in one /cgi-bin/set_vmdarea
        /// request.
        /// </summary>
        protected static string[] VMDAREA_355_TBL = {   "VMDULX1",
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
                                                        "VMDLIGHTC"};

        protected static string[] VMDAREA_PARAM_355_TBL = { "area1_ulx",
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

        /// <summary>
        /// モデル番号
        /// </summary>
        public override int ModelNo
        {
            get
            {
                // Identifies this controller as the VP101 model; derived classes override this
                // number again.
                return (int)DefineDef.ModelNoDef.MODEL_VP101; // VP101
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlVP101()
        {
            // Nothing is set up here beyond what the base constructor does.
            return;
        }

        /// <summary>
        /// カメラ設置情報ファイルのダウンロード処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">Win側保存パス</param>
        /// <param name="strWinSaveFileName">Win側保存ファイル名</param>
        /// <returns>エラーコード</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Delegates to the inherited FTP-port download with the flag false and
            // FTP_USE_ALL_FILES. Unlike CamCtrlVP104, this method prepares no camera-data table
            // first.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, DefineDef.FTP_USE_ALL_FILES, bHttps);
        }

        /// <summary>
        /// 機器の設定値取得処理(Get CGIのマスク値の取得)
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="resData">応答データ(CGIデータ)※参照渡しで受け取る</param>
        /// <param name="bHttps">bool</param>
        /// <returns>エラーコード</returns>
        protected override int GetSetdata_Mask(IPAddress ipAddr, ref Byte[] resData, bool bHttps)
        {
            // The code stays OK unless an exception in the try block replaces it, and its first
            // argument differs from the one used in the catch block below.
            int iRet = DeviceCtrl.MakeDllRetCode(5000,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);

            DateTime start = DateTime.Now;
            try
            {
                string strUserName = this.m_strAdminUserName;
                string strPassword = this.m_strAdminPassword;
                int port = this.m_nHttpPortNo;
                // A new HTTP client is built on each call, using the administrator account and
                // HTTP port stored on this instance.
                ProtocolHttp httpServer = new ProtocolHttp(ipAddr, port, strUserName, strPassword);
                if (bHttps == true)
                {
                    // For HTTPS, the host address is also set as a string built from the address
                    // bytes.
                    httpServer.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());

                }
                WebResult webRet = null;

                // The reply is read as text and searched below for the sMaskArea script variable.
                webRet = httpServer.HttpGet("/cgi-bin/image_adjust?mask=start", StdProtocolCommon.ResponseTypes.String, bHttps);

                // Any non-success HTTP status aborts with a network error code that embeds the
                // status, and the first catch returns that code unchanged.
                if (!httpServer.IsSuccess(webRet.StatusCode))
                {
                    //通信エラー
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)DefineDef.AcNvrCtrlErrorDef.ERR_NVR_CTRL_NW_ERR,
                                                                                    webRet.StatusCode));
                }
                string camData = string.Copy(webRet.ResponseString);
                int East_navAt = 0;
                Encoding utf8_enc = Encoding.UTF8;

                // The value is the text between the 14-character marker "var sMaskArea=" and the
                // next semicolon. Example: for var sMaskArea=abc; start_ofs is the marker index +
                // 14 and len is 3, so tbl_maskArea is abc.
                East_navAt = camData.IndexOf("var sMaskArea=", 0);
                int start_ofs = East_navAt + 14;
                int len = camData.IndexOf(";", start_ofs) - start_ofs;
                string tbl_maskArea = camData.Substring(start_ofs, len);

                // The value is written as a key,value text with the key held in
                // IMAGE_ADJUST_355_TBL2, and no line break is added before or after it.
                string strMaskArea = "CGI_IMAGE_ADJUST_MASKAREA" + "," + tbl_maskArea;


                // The text is encoded as UTF-8, and the array sized on this line is replaced by
                // the array that GetBytes returns.
                Byte[] bytScMaskAreaInfo = new Byte[utf8_enc.GetByteCount(strMaskArea)];
                bytScMaskAreaInfo = utf8_enc.GetBytes(strMaskArea);


                // A new array is built from the old response followed by the mask bytes, and it
                // then replaces resData. Example: a 10-byte resData and the value abc give 10 + 29
                // = 39 bytes, since CGI_IMAGE_ADJUST_MASKAREA,abc is 29 characters. A null resData
                // throws here and ends up as the ERR_ETC code.
                Byte[] tmpResData = new Byte[resData.Length + bytScMaskAreaInfo.Length];
                int j;
                for (j = 0; j < resData.Length; j++)
                {
                    tmpResData[j] = resData[j];
                }
                for (j = 0; j < bytScMaskAreaInfo.Length; j++)
                {
                    tmpResData[resData.Length + j] = bytScMaskAreaInfo[j];
                }
                resData = tmpResData;


                iRet = DeviceCtrl.MakeDllRetCode(5000,
                                                (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);

            }
            catch (AdminConsoleException ace)
            {
                // Errors raised on purpose above already carry their full code, so that code is
                // returned as is.
                WriteAppLog(ace);
                iRet = ace.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                // Any other failure maps to ERR_ETC, for example a Substring with a negative
                // length when no semicolon follows the marker. resData keeps its old array in that
                // case, because it is only replaced after all parsing has succeeded.
                iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_ETC);

            }
            finally
            {
                string strResult = "";
                // The finally block runs on every exit, so the timing line is always written, with
                // OK or NG taken from the final code.
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan t = DateTime.Now - start;
                Debug.WriteLine(String.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                t.TotalSeconds,
                ConvertIp.ToString(ipAddr.GetAddressBytes()),
                strResult));

            }
            return iRet;
        }

        /// <summary>
        /// 機器の設定値取得処理(Get CGI のカメラ部データ取得)
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="numData">件数データ</param>
        /// <param name="addData">要求アドレスデータ</param>
        /// <param name="sizeData">要求データ長データ</param>
        /// <param name="resData">応答データ(CGIデータ)※参照渡しで受け取る</param>
        /// <param name="bHttps">bool</param>
        /// <returns>エラーコード</returns>
        protected override int GetCamEvr(IPAddress ipAddr,
                                             ref Byte[] numData, ref Byte[] addData, ref Byte[] sizeData,
                                             ref Byte[] resData, bool bHttps)
        {
            int iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);

            DateTime start = DateTime.Now;
            try
            {
                // VP101 sends no request for camera data. All four outputs are cleared to null and
                // the result is OK, so callers receive null arrays from this model.
                addData = null;
                sizeData = null;
                resData = null;
                numData = null;

                iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);

            }
            catch (AdminConsoleException ace)
            {
                WriteAppLog(ace);
                iRet = ace.ErrorCode;
            }

            catch (Exception e)
            {
                WriteAppLog(e);
                iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_G_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_ETC);

            }
            finally
            {
                string strResult = "";
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan t = DateTime.Now - start;
                Debug.WriteLine(String.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                t.TotalSeconds,
                ConvertIp.ToString(ipAddr.GetAddressBytes()),
                strResult));

            }
            return iRet;
        }

        /// <summary>
        /// 画調設定、プライバシーマスキング設定、動体検知設定の設定値をアップロードCGIのパラメータに変換
        /// </summary>
        /// <param name="strSetData">設定値文字列</param>
        /// <param name="iCGIhttpMethod">HTTP method(要求出力項目)</param>
        /// <param name="strCGIName">CGI名称(要求出力項目)</param>
        /// <param name="strCGIParm">CGIパラメータ名称・値(要求出力項目)</param>
        /// <returns>エラーコード</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_S_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);
            DateTime start = DateTime.Now;
            try
            {
                // Counts the groups that produced requests. The output arrays are assigned only
                // when this count is above zero; otherwise the caller's arrays are left as they
                // were passed.
                int iPrm1Cnt = 0;   //発行CGIカウント

                int        i;
                int        nSt;             // 設定値ﾃﾞｰﾀの開始位置
                int        nSz;             // 設定値ﾃﾞｰﾀのｻｲｽﾞ
                int        nRetLen;         // 判定ﾊﾟﾗﾒｰﾀ長

                // These lists build one entry per request in four groups: picture adjustment, mask
                // area, privacy and motion detection. A group adds requests only when at least one
                // of its keys is found in strSetData.
                List<string> CgiParm = new List<string>();
                List<int> CgiFlg     = new List<int>();
                List<string> CgiName = new List<string>();
                List<string> CgiParmLast = new List<string>();
                string strchk;
                string strWorkChk = null;
                string strWork    = null;
                strWorkChk = null;
                strWork    = null;



                // CGI Name(/cgi-bin/image_adjust)
                for (i = 0; i < IMAGE_ADJUST_355_TBL.Length; i++)
                {
                    nSt = 0;
                    nSz = 0;
                    nRetLen = 0;

                    // Only BW, is searched repeatedly until a match starts a line, so BW, inside
                    // another line is skipped. Every other key takes its first match anywhere in
                    // the text.
                    if (IMAGE_ADJUST_355_TBL[i] == "BW,")
                    {


                        while (true)
                        {
                            // Stops once the search position has run past the end of the text,
                            // since IndexOf throws for a start index beyond the length.
                            if (nSt > strSetData.Length)
                            {
                                break;
                            }

                            nSt = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], nSt);

                            if (nSt < 0)
                            {
                                break;
                            }

                            // If "BW," is the very first thing in the text, nSt is 0, which counts
                            // as the start of a line.
                            strchk = (0 == nSt) ? "\n" : strSetData.Substring(nSt - 1, 1);

                            // BW, already includes its comma, so only one more character is
                            // skipped to reach the value, whereas the other keys skip two.
                            if (strchk == "\n")
                            {
                                // 設定値ﾃﾞｰﾀの開始位置まで求める
                                nSt = nSt + IMAGE_ADJUST_355_TBL[i].Length + 1;

                                // 設定値ﾃﾞｰﾀのｻｲｽﾞを求める
                                nSz = strSetData.IndexOf("\n", nSt) - 2 - nSt;
                                // With no newline after the value the size is negative, so the
                                // value ends at the next double quote instead. If neither a
                                // newline nor a quote follows, the size stays negative and
                                // Substring throws, which the catch turns into ERR_ETC.
                                if (nSz < 0)
                                {
                                    nSz = strSetData.IndexOf("\"", nSt) - nSt;
                                }
                                strWork = strSetData.Substring(nSt, nSz);

                                // The value is paired with black_white through the shared index i.
                                CgiParmLast.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], strWork));
                                break;
                            }
                            // A match that does not start a line moves the search one character on
                            // and tries again.
                            nSt++;
                        }


                    }
                    else
                    {
                        // 設定値ﾃﾞｰﾀ内で指定文字列が存在するｻｰﾁ
                        nRetLen = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], 0);

                        // Example: for SHUTTER,"5" followed by \r\n at the start of the text,
                        // nRetLen 0 gives nSt = 0 + 7 + 2 = 9. The newline sits at 12, so nSz = 12
                        // - 2 - 9 = 1 and the value is 5. The two characters after the key and the
                        // two before the newline are skipped.
                        if (nRetLen >= 0)
                        {
                            // 設定値ﾃﾞｰﾀの開始位置まで求める
                            nSt = nRetLen + IMAGE_ADJUST_355_TBL[i].Length + 2;

                            // 設定値ﾃﾞｰﾀのｻｲｽﾞを求める
                            nSz = strSetData.IndexOf("\n", nSt) - 2 - nSt;
                            // Same fallback as for BW,: when the value is on the last line, it
                            // ends at the next double quote.
                            if (nSz < 0)
                            {
                                nSz = strSetData.IndexOf("\"", nSt) - nSt;
                            }
                            strWork = strSetData.Substring(nSt, nSz);

                            // Keys that are missing from the text are simply left out of the
                            // request.
                            CgiParmLast.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], strWork));

                        }

                    }

                }

                // This group emits three GET requests: get_camdetail with picture=detail first,
                // then the same image_adjust parameter string twice. The whole group counts once
                // in iPrm1Cnt.
                if (CgiParmLast.Count > 0)
                {
                    iPrm1Cnt++;
                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/get_camdetail"));
                    CgiParm.Add(String.Format("picture=detail"));


                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/image_adjust"));
                    CgiParm.Add(CombineCGIParms(CgiParmLast));


                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/image_adjust"));
                    CgiParm.Add(CombineCGIParms(CgiParmLast));

                    // The list is cleared so the next group starts empty, because every group
                    // reuses CgiParmLast.
                    CgiParmLast.Clear();
                }

                // CGI Name(/cgi-bin/image_adjust)
                for (i = 0; i < IMAGE_ADJUST_355_TBL2.Length; i++)
                {
                    nSt = 0;
                    nSz = 0;
                    nRetLen = 0;

                    if (IMAGE_ADJUST_355_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        // 設定値ﾃﾞｰﾀ内で指定文字列が存在するｻｰﾁ
                        nRetLen = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);

                        if (nRetLen >= 0)
                        {
                            // 設定値ﾃﾞｰﾀの開始位置まで求める
                            nSt = nRetLen + IMAGE_ADJUST_355_TBL2[i].Length + 2;

                            // 設定値ﾃﾞｰﾀのｻｲｽﾞを求める
                            nSz = strSetData.IndexOf("\n", nSt) - 2 - nSt;
                            if (nSz < 0)
                            {
                                nSz = strSetData.IndexOf("\"", nSt) - nSt;
                            }
                            strWorkChk = strSetData.Substring(nSt, nSz);

                            StringBuilder strB = new StringBuilder();
                            // Only a 48-character value is converted. Each run of 8 characters
                            // becomes one byte, with the first character as bit 7 and the last as
                            // bit 0, written as two hex digits, so 48 characters give 12 hex
                            // digits. Example: 10000001 gives 128 + 1 = 129, written as 81.
                            if (strWorkChk.Length == 48)
                            {
                                for (int pos = 0; pos < strWorkChk.Length; )
                                {
                                    int inttable = 0;
                                    int d = 7;
                                    for (int step = 0; step < 8; step++)
                                    {
                                        strchk = strWorkChk.Substring(step + pos, 1);

                                        // Each character is parsed as a decimal digit. A character
                                        // that is not a digit adds nothing but still uses up its
                                        // bit position, because d is decremented either way.
                                        if (int.TryParse(strchk, out int iStrchk))
                                        {
                                            inttable += (iStrchk << d);

                                        }
                                        d--;
                                    }
                                    // Together, pos++ and pos + 7 advance pos by 8 to the next
                                    // run.
                                    pos++;

                                    strB.Append(string.Format("{0:x2}", inttable));
                                    pos = pos + 7;
                                }
                            }
                            else
                            {
                                // A value of any other length sends twelve zeros, the same width
                                // as a converted value.
                                strB.Append("000000000000");
                            }

                            
                            strWork = strB.ToString();
                            // Upper-cases the lowercase output of {0:x2}, so for example 8a
                            // becomes 8A.
                            strWork = strWork.ToUpper();

                            // With the prefix taken from IMAGE_ADJUST_PARAM_355_TBL2, this entry
                            // becomes mask=set&maskarea=<12 hex digits>.
                            CgiParmLast.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], strWork));
                        }

                    }
                    else
                    {
                        // 設定値ﾃﾞｰﾀ内で指定文字列が存在するｻｰﾁ
                        nRetLen = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);

                        // For a key other than CGI_IMAGE_ADJUST_MASKAREA, the value is copied with
                        // the usual offsets and upper-cased, without the bit packing.
                        if (nRetLen >= 0)
                        {
                            // 設定値ﾃﾞｰﾀの開始位置まで求める
                            nSt = nRetLen + IMAGE_ADJUST_355_TBL2[i].Length + 2;

                            // 設定値ﾃﾞｰﾀのｻｲｽﾞを求める
                            nSz = strSetData.IndexOf("\n", nSt) - 2 - nSt;
                            if (nSz < 0)
                            {
                                nSz = strSetData.IndexOf("\"", nSt) - nSt;
                            }
                            strWork = strSetData.Substring(nSt, nSz);
                            strWork = strWork.ToUpper();

                            CgiParmLast.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], strWork));

                        }
                    }
                }

                // This group uses the same three-request pattern as the first group, now carrying
                // the mask parameter.
                if (CgiParmLast.Count > 0)
                {
                    iPrm1Cnt++;

                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/get_camdetail"));
                    CgiParm.Add(String.Format("picture=detail"));

                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/image_adjust"));
                    CgiParm.Add(CombineCGIParms(CgiParmLast));

                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/image_adjust"));
                    CgiParm.Add(CombineCGIParms(CgiParmLast));

                    CgiParmLast.Clear();
                }

                //----------------------------------------------------------------------
                // プライバシーマスキング設定用CGIパラメータ作成
                //----------------------------------------------------------------------
                for (i = 0; i < PRIVACYMODE_355_TBL.Length; i++)
                {
                    nSt = 0;
                    nSz = 0;
                    nRetLen = 0;

                    // 設定値ﾃﾞｰﾀ内で指定文字列が存在するｻｰﾁ
                    nRetLen = strSetData.IndexOf(PRIVACYMODE_355_TBL[i], 0);

                    if (nRetLen >= 0)
                    {
                        // 設定値ﾃﾞｰﾀの開始位置まで求める
                        nSt = nRetLen + PRIVACYMODE_355_TBL[i].Length + 2;

                        // 設定値ﾃﾞｰﾀのｻｲｽﾞを求める
                        nSz = strSetData.IndexOf("\n", nSt) - 2 - nSt;

                        // A privacy key on the last line gives a negative size; the value then
                        // ends at the next double quote, as above.
                        if (nSz < 0)
                        {
                            nSz = strSetData.IndexOf("\"", nSt) - nSt;
                        }
                        strWork = strSetData.Substring(nSt, nSz);

                        CgiParmLast.Add(String.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[i], strWork));
                    }
                }

                // The privacy settings go out as a single GET to /cgi-bin/privacymode with all
                // found parameters combined.
                if (CgiParmLast.Count > 0)
                {
                    iPrm1Cnt++;

                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/privacymode"));
                    CgiParm.Add(CombineCGIParms(CgiParmLast));

                    CgiParmLast.Clear();

                }

                //----------------------------------------------------------------------
                // 動体検知設定用CGIパラメータ作成
                //----------------------------------------------------------------------
                for (i = 0; i < VMDAREA_355_TBL.Length; i++)
                {
                    nSt = 0;
                    nSz = 0;
                    nRetLen = 0;

                    // 設定値ﾃﾞｰﾀ内で指定文字列が存在するｻｰﾁ
                    nRetLen = strSetData.IndexOf(VMDAREA_355_TBL[i], 0);

                    if (nRetLen >= 0)
                    {
                        // 設定値ﾃﾞｰﾀの開始位置まで求める
                        nSt = nRetLen + VMDAREA_355_TBL[i].Length + 2;

                        // 設定値ﾃﾞｰﾀのｻｲｽﾞを求める
                        nSz = strSetData.IndexOf("\n", nSt) - 2 - nSt;

                        // A size of zero, as for an empty value, is replaced by 2, so two
                        // characters from the value start are sent. This happens before the
                        // negative check, which still applies when the key is on the last line.
                        nSz = nSz != 0 ? nSz : 2;

                        if (nSz < 0)
                        {
                            nSz = strSetData.IndexOf("\"", nSt) - nSt;
                        }
                        strWork = strSetData.Substring(nSt, nSz);

                        CgiParmLast.Add(String.Format("{0}={1}", VMDAREA_PARAM_355_TBL[i], strWork));
                    }
                }

                // The motion-detection settings likewise go out as one GET to
                // /cgi-bin/set_vmdarea.
                if (CgiParmLast.Count > 0)
                {
                    // CGIが存在する場合カウントupする
                    iPrm1Cnt++;

                    CgiFlg.Add(DefineDef.GET_REQUEST);
                    CgiName.Add(String.Format("/cgi-bin/set_vmdarea"));
                    CgiParm.Add(CombineCGIParms(CgiParmLast));

                    CgiParmLast.Clear();
                }



                //返却
                if (iPrm1Cnt > 0)
                {
                    // Every entry uses DefineDef.GET_REQUEST. The three arrays stay the same
                    // length because each request is added to all three lists together.
                    iCGIhttpMethod = CgiFlg.ToArray();
                    strCGIName = CgiName.ToArray();
                    strCGIParm = CgiParm.ToArray();
                }

                iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_S_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_OK);
            }
            catch (AdminConsoleException ace)
            {
                WriteAppLog(ace);
                iRet = ace.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                // Any exception, including a Substring failure on a malformed line, arrives here
                // before the outputs are assigned, so the caller's arrays are unchanged on error.
                iRet = DeviceCtrl.MakeDllRetCode((int)DefineDef.AcRecCamCtrlErrorDef.ERR_REC_CAM_CTRL_S_INF,
                                                 (int)DefineDef.AcRecCamCtrlErrorDef.ERR_ETC);

            }
            finally
            {
                string strResult = "";
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan t = DateTime.Now - start;
                // No IP address is known to this method, so the timing line shows only the elapsed
                // time and the result.
                Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}",
                t.TotalSeconds,
                strResult));

            }
            return iRet;
        }

        /// <summary>
        ///  設定データ3 表示領域マスクフラグ設定パラメータ設定処理
        /// </summary>
        /// <param name="strSetData">設定値文字列</param>
        /// <param name="iCGIhttpMethodList">HTTP method(要求出力項目)</param>
        /// <param name="strCGINameList">CGI名称(要求出力項目)</param>
        /// <param name="strCGIParmList">CGIパラメータ名称・値(要求出力項目)</param>
        /// <param name="brebootList">再起動要無し/再起動要</param>
        /// <param name="mergeFlg">マスクフラグ</param>
        /// <returns>エラーコード</returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Passes the call straight to the base class, so this model uses the inherited
            // behaviour unchanged.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
        }

        /// <summary>
        /// 機器のファイル転送情報保持
        /// </summary>
        protected override void SetFTPInfo()
        {

            // Sets the inherited setup-file name and folder fields to fixed values for this model.
            m_NewSetupFileName = "iprosetup.dat";
            m_SetupFolerName = "C:\\";
        }

    }
}
