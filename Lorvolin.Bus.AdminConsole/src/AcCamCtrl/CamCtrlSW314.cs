/*
 * Turns the supplementary-information text in strSetData into a queue of camera CGI requests for a
 * profile change. Setdata1ParamToUpload scans the text for keys from four pairs of parallel
 * tables. The key at index n in a table maps to the request parameter at the same index of its
 * PARAM table, so each pair must keep equal length and order. Each group whose keys are found adds
 * its requests in a fixed order: image adjustment, mask area, privacy mask, then motion-detection
 * area. The collected lists are copied into the caller's three ref arrays, and one list of
 * name=value pairs is reused across groups and emptied after each group's requests are queued.
 */
#region Using
using System;
using System.Text;
using System.Web;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Collections.Generic;
#endregion

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Camera control class that keeps the behaviour inherited from CamCtrlSW316 except for its
    /// model number and its supplementary-settings parsing, whose override replaces the inherited
    /// Setdata1ParamToUpload entirely and does not call it.
    /// </summary>
    public class CamCtrlSW314 : CamCtrlSW316
    {
        #region 定数

        // 付加情報項目変換テーブル
        /// <summary>付加情報項目の変換テーブル(画質調整)</summary>
        protected static String[] IMAGE_ADJUST_355_TBL = { "WHITEBAL", "APERTURE", "SENSITIVITY",
             "BLC", "ALCELC", "MEGASD", "SHUTTER", "AGC", "DNR", "CHROMA", "PEDESTAL", "BW,", "DARKCOMP",
             "RVOL", "BVOL", "FACESD" };
        /// <summary>付加情報設定画質調整のパラメータ変換テーブル</summary>
        protected static String[] IMAGE_ADJUST_PARAM_355_TBL = { "whitebalance", "sharpness", "slowshutter", "blc",
             "alc_elc", "sd", "shutter", "agc", "dnr", "chroma", "pedestal", "black_white", "dark_revise",
             "rvol", "bvol", "sd_face"};
        /// <summary>付加情報項目の変換テーブル(画質調整2)</summary>
        protected static String[] IMAGE_ADJUST_355_TBL2 = { "CGI_IMAGE_ADJUST_MASKAREA" };
        /// <summary>付加情報設定画質調整2のパラメータ変換テーブル</summary>
        protected static String[] IMAGE_ADJUST_PARAM_355_TBL2 = { "mask=set&maskarea" };

        // 付加情報項目変換テーブル
        /// <summary>付加情報項目の変換テーブル(プライバシーマスク情報)</summary>
        protected static String[] PRIVACYMODE_355_TBL = {"PRVULX1", "PRVULY1", "PRVBRX1", "PRVBRY1",
	        "PRVULX2", "PRVULY2", "PRVBRX2", "PRVBRY2", "PRVMODE1", "PRVMODE2"};
        /// <summary>付加情報設定プライバーシーマスク情報のパラメータ変換テーブル</summary>
        protected static String[] PRIVACYMODE_PARAM_355_TBL = {"area1_ulx", "area1_uly", "area1_brx", "area1_bry",
	        "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "zone1_display", "zone2_display"};

        // 付加情報項目変換テーブル
        /// <summary>付加情報項目の変換テーブル(動作検知エリア情報)</summary>
        protected static String[] VMDAREA_355_TBL = {"VMDULX1", "VMDULY1", "VMDBRX1", "VMDBRY1",	/* エリア１座標 */
 	   "VMDULX2", "VMDULY2", "VMDBRX2", "VMDBRY2",	/* エリア２座標 */
 	   "VMDULX3", "VMDULY3", "VMDBRX3", "VMDBRY3",	/* エリア３座標 */
 	   "VMDULX4", "VMDULY4", "VMDBRX4", "VMDBRY4",	/* エリア４座標 */
 	   "VMDAREA", "VMDAREA2", "VMDAREA3", "VMDAREA4",	/* エリア１～４スイッチ */
 	   "VMDSTATUS1", "VMDSTATUS2", "VMDSTATUS3", "VMDSTATUS4",	/* エリア１～４ステータス */
 	   "VMDSENSE", "VMDSENSE2", "VMDSENSE3", "VMDSENSE4",	/* エリア１～４感度 */
 	   "VMDLIGHTC"};											/* 照明変化除外 */
        /// <summary>付加情報設定動作検知エリア情報のパラメータ変換テーブル</summary>
        protected static String[] VMDAREA_PARAM_355_TBL = {"area1_ulx", "area1_uly", "area1_brx", "area1_bry",
            "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "area3_ulx", "area3_uly", "area3_brx", "area3_bry",
            "area4_ulx", "area4_uly", "area4_brx", "area4_bry", "area1_th", "area2_th", "area3_th", "area4_th",
            "area1_state", "area2_state", "area3_state", "area4_state", "area_sens",
            "area_sens2", "area_sens3", "area_sens4", "suspend_ld"};

        #endregion


        /// <summary>
        /// Fixed model number reported for this class, overriding the inherited value.
        /// </summary>
        public override int ModelNo
        {
            get { return 96; }
        }


        #region コンストラクタ

        /// <summary>
        /// Needs no setup, because all tables are static and the parsing method keeps its state in
        /// locals.
        /// </summary>
        public CamCtrlSW314()
        {
            return;
        }
        #endregion


        #region メソッド

        /// <summary>
        /// 付加情報設定１パラメータ取得(プロファイル変更)
        /// </summary>
        /// <returns>復帰値</returns>
        /// <param name="strSetData">IRecvCamCtrl.RetGetSuppInfoから取得</param>
        /// <param name="iCGIhttpMethod">CGIメソッド 0:get 1:post</param>
        /// <param name="strCGIName">cgi名</param>
        /// <param name="strCGIParm">cgiパラメター</param>
        /// <seealso cref="IRecvCamCtrl.RetGetSuppInfo"/>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Set to success only after every group has been parsed, and replaced in the catch
            // blocks on failure.
            int iRet = 0;
            bool parseResult = true;

            int iFoundPos = 0;
            int iStartPos = 0;
            int iContLength = 0;

            // Counts groups that produced requests, not requests: each image group adds three
            // entries and the privacy and motion groups one each.
            int iCGIcnt = 0;

            // CGIParmList gathers the name=value pairs of the group being parsed, while the other
            // three lists run in parallel with one entry per queued request and become the output
            // arrays.
            List<String> CGIParmList = new List<string>();
            List<int> httpMethodList = new List<int>();
            List<String> CGINameList = new List<string>();
            List<String> CGIParmList2 = new List<string>();

            String strBuff = "";
            String strBuff2 = null;
            String tmpbuf = null;
            StringBuilder sb = null;
            String maskBuf = null;
            String vmdareabuf = null;
            String dummy1 = null;
            String result = null;

            // Start time for the elapsed-time line written in the finally block.
            DateTime requestStart = DateTime.Now;

            try
            {
                #region 付加情報設定(画質調整)取得判定
                // A value starts two characters after its key and ends two characters before the
                // next newline; e.g. key AGC found at 10 gives a start of 10+3+2 = 15, and with
                // the next newline at 19 the length is 19-2-15 = 2, so characters 15 and 16 are
                // taken. Only the first occurrence of each key is used.
                for (int iLoopCont = 0; iLoopCont < IMAGE_ADJUST_355_TBL.Length; iLoopCont++)
                {
                    iFoundPos = 0;
                    iStartPos = 0;
                    iContLength = 0;

                    // The BW, key must begin the text or follow a newline, and matches elsewhere
                    // are stepped past one character at a time until a line-start match is found
                    // or the text runs out.
                    if (IMAGE_ADJUST_355_TBL[iLoopCont] == "BW,")
                    {
                        for (; ; )
                        {
                            if (iFoundPos > strSetData.Length) { break; }
                            iFoundPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[iLoopCont], iFoundPos);
                            if (iFoundPos < 0)
                            {
                                break;
                            }
                            else if ((strBuff = (0 == iFoundPos) ? "\n" : strSetData.Substring(iFoundPos - 1, 1)) == "\n")
                            {
                                // The comma inside this key already accounts for one separator, so
                                // the value starts one character after the key instead of two.
                                iStartPos = iFoundPos + IMAGE_ADJUST_355_TBL[iLoopCont].Length + 1;
                                iContLength = strSetData.IndexOf("\n", iStartPos) - 2 - iStartPos;
                                // A negative length, as when no newline follows, falls back to
                                // ending the value at the next double quote; if there is none
                                // either, Substring throws and the method returns the system-error
                                // code.
                                if (iContLength < 0)
                                {
                                    iContLength = strSetData.IndexOf("\"", iStartPos) - iStartPos;
                                }
                                strBuff2 = strSetData.Substring(iStartPos, iContLength);
                                CGIParmList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[iLoopCont], strBuff2));
                                break;
                            }
                            // Moves past a match that is not at a line start so IndexOf does not
                            // return it again.
                            iFoundPos += 1;
                        }
                    }
                    else
                    {
                        iFoundPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[iLoopCont], 0);
                        if (iFoundPos >= 0)
                        {
                            iStartPos = iFoundPos + IMAGE_ADJUST_355_TBL[iLoopCont].Length + 2;
                            iContLength = strSetData.IndexOf("\n", iStartPos) - 2 - iStartPos;
                            if (iContLength < 0)
                            {
                                iContLength = strSetData.IndexOf("\"", iStartPos) - iStartPos;
                            }
                            strBuff = strSetData.Substring(iStartPos, iContLength);
                            CGIParmList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[iLoopCont], strBuff));
                        }
                    }
                }
                // Queues three POST requests in this order: the camdetail query with
                // picture=detail, then the same image_adjust call with the combined pairs twice.
                if (CGIParmList.Count > 0)
                {
                    iCGIcnt += 1;

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/get_camdetail"));
                    CGIParmList2.Add(string.Format("{0}", "picture=detail"));

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/image_adjust"));
                    CGIParmList2.Add(string.Format("{0}", CombineCGIParms(CGIParmList)));

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/image_adjust"));
                    CGIParmList2.Add(string.Format("{0}", CombineCGIParms(CGIParmList)));

                    // Emptied so the next group's request carries only its own pairs.
                    CGIParmList.Clear();
                }
                #endregion


                #region 付加情報設定(画質調整)取得判定(画質調整2)
                for (int iLoopCont = 0; iLoopCont < IMAGE_ADJUST_355_TBL2.Length; iLoopCont++)
                {
                    iFoundPos = 0;
                    iStartPos = 0;
                    iContLength = 0;
                    if (IMAGE_ADJUST_355_TBL2[iLoopCont] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        iFoundPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[iLoopCont], 0);
                        if (iFoundPos >= 0)
                        {
                            iStartPos = iFoundPos + IMAGE_ADJUST_355_TBL2[iLoopCont].Length + 2;
                            iContLength = strSetData.IndexOf("\n", iStartPos) - 2 - iStartPos;
                            if (iContLength < 0)
                            {
                                iContLength = strSetData.IndexOf("\"", iStartPos) - iStartPos;
                            }
                            // The mask value is converted only when its length is exactly
                            // PRM_MASKAREA_MAX groups of CNST_CAM_MASK_BITNUM characters.
                            maskBuf = strSetData.Substring(iStartPos, iContLength);
                            sb = new StringBuilder();
                            if (maskBuf.Length == ((int)CAM_MASK.PRM_MASKAREA_MAX * (int)CAM_MASK.CNST_CAM_MASK_BITNUM))
                            {
                                // Each group of CNST_CAM_MASK_BITNUM characters becomes one number
                                // with its first character as the highest bit, written as two
                                // lowercase hex digits; in a four-character group 1010 would give
                                // 8+2 = 10 and append 0a. A character that does not parse as an
                                // integer adds nothing.
                                for (int i = 0; i < maskBuf.Length; )
                                {
                                    int bits = 0;
                                    int kai = (int)(CAM_MASK.CNST_CAM_MASK_BITNUM - 1);
                                    for (int j = 0; j < (int)(CAM_MASK.CNST_CAM_MASK_BITNUM); j++)
                                    {
                                        dummy1 = maskBuf.Substring(j + i, 1);
                                        Int32 intBuff = 0;
                                        parseResult = Int32.TryParse(dummy1, out intBuff);
                                        if (true == parseResult)
                                        {
                                            bits = (intBuff << kai) + bits;
                                        }
                                        kai--;
                                    }
                                    // Together with the step below, this advances i by one full
                                    // group of CNST_CAM_MASK_BITNUM characters per pass.
                                    i++;
                                    sb.Append(string.Format("{0:x2}", bits));
                                    i += (int)(CAM_MASK.CNST_CAM_MASK_BITNUM - 1);
                                }
                            }
                            else
                            {
                                // A mask of any other length is not converted, and a fixed string
                                // of zeros is sent in its place.
                                sb.Append("000000000000");
                            }

                            result = sb.ToString();
                            result = result.ToUpper();
                            // The table's parameter name already contains mask=set&, so this pair
                            // expands to mask=set&maskarea= followed by the uppercased hex in the
                            // request.
                            CGIParmList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[iLoopCont], result));
                        }
                    }
                    else
                    {
                        iFoundPos = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[iLoopCont], 0);
                        if (iFoundPos >= 0)
                        {
                            iStartPos = iFoundPos + IMAGE_ADJUST_355_TBL2[iLoopCont].Length + 2;
                            iContLength = strSetData.IndexOf("\n", iStartPos) - 2 - iStartPos;
                            if (iContLength < 0)
                            {
                                iContLength = strSetData.IndexOf("\"", iStartPos) - iStartPos;
                            }
                            tmpbuf = strSetData.Substring(iStartPos, iContLength);
                            tmpbuf = tmpbuf.ToUpper();
                            CGIParmList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[iLoopCont], tmpbuf));
                        }
                    }
                }
                // Mask-area results use the same three-request sequence as the first group, so the
                // camdetail query and the duplicated image_adjust call appear again.
                if (CGIParmList.Count > 0)
                {
                    iCGIcnt += 1;

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/get_camdetail"));
                    CGIParmList2.Add(string.Format("{0}", "picture=detail"));

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/image_adjust"));
                    CGIParmList2.Add(string.Format("{0}", CombineCGIParms(CGIParmList)));

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/image_adjust"));
                    CGIParmList2.Add(string.Format("{0}", CombineCGIParms(CGIParmList)));

                    CGIParmList.Clear();
                }
                #endregion


                #region 付加情報設定(プライバシーマスク情報)取得判定
                for (int iLoopCont = 0; iLoopCont < PRIVACYMODE_355_TBL.Length; iLoopCont++)
                {
                    iFoundPos = 0;
                    iStartPos = 0;
                    iContLength = 0;
                    iFoundPos = strSetData.IndexOf(PRIVACYMODE_355_TBL[iLoopCont], 0);
                    if (iFoundPos >= 0)
                    {
                        iStartPos = iFoundPos + PRIVACYMODE_355_TBL[iLoopCont].Length + 2;
                        iContLength = strSetData.IndexOf("\n", iStartPos) - 2 - iStartPos;
                        // As in the image groups, a key with no following newline gives a negative
                        // length, so the value runs to the next double quote instead.
                        if (iContLength < 0)
                        {
                            iContLength = strSetData.IndexOf("\"", iStartPos) - iStartPos;
                        }
                        strBuff = strSetData.Substring(iStartPos, iContLength);
                        CGIParmList.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[iLoopCont], strBuff));
                    }
                }
                // One POST to privacymode carries every privacy-mask pair found.
                if (CGIParmList.Count > 0)
                {
                    iCGIcnt += 1;

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/privacymode"));
                    CGIParmList2.Add(string.Format("{0}", CombineCGIParms(CGIParmList)));

                    CGIParmList.Clear();
                }
                #endregion


                #region 付加情報設定(動作検知エリア情報)取得判定
                for (int iLoopCont = 0; iLoopCont < VMDAREA_355_TBL.Length; iLoopCont++)
                {
                    iFoundPos = 0;
                    iStartPos = 0;
                    iContLength = 0;
                    iFoundPos = strSetData.IndexOf(VMDAREA_355_TBL[iLoopCont], 0);
                    if (iFoundPos >= 0)
                    {
                        iStartPos = iFoundPos + VMDAREA_355_TBL[iLoopCont].Length + 2;
                        iContLength = strSetData.IndexOf("\n", iStartPos) - 2 - iStartPos;
                        // A computed length of zero means the newline sits exactly two characters
                        // after the value start, and it is widened to 2 so those characters are
                        // taken; e.g. start 20 and newline at 22 gives 22-2-20 = 0, so characters
                        // 20 and 21 are sent.
                        iContLength = (iContLength == 0) ? 2 : iContLength;
                        if (iContLength < 0)
                        {
                            iContLength = strSetData.IndexOf("\"", iStartPos) - iStartPos;
                        }
                        vmdareabuf = strSetData.Substring(iStartPos, iContLength);
                        CGIParmList.Add(string.Format("{0}={1}", VMDAREA_PARAM_355_TBL[iLoopCont], vmdareabuf));
                    }
                }
                // All motion-detection pairs go out in one POST to set_vmdarea, after any image
                // and privacy requests.
                if (CGIParmList.Count > 0)
                {
                    iCGIcnt += 1;

                    httpMethodList.Add((int)HTTP_METHODS.POST);
                    CGINameList.Add(string.Format("{0}", "/cgi-bin/set_vmdarea"));
                    CGIParmList2.Add(string.Format("{0}", CombineCGIParms(CGIParmList)));

                    CGIParmList.Clear();
                }
                #endregion


                #region パラメータの設定

                // The caller's arrays are replaced only when at least one group queued a request;
                // with no matching keys they stay as passed in and the method still returns
                // success.
                if (iCGIcnt > 0)
                {
                    iCGIhttpMethod = httpMethodList.ToArray();
                    strCGIName = CGINameList.ToArray();
                    strCGIParm = CGIParmList2.ToArray();

                }
                #endregion


                // Success is coded with ePrmSuccess in both parts of the return code.
                iRet = DeviceCtrl.MakeDllRetCode((int)RETURNVALUES.ePrmSuccess, (int)RETURNVALUES.ePrmSuccess);
            }
            catch (AdminConsoleException e)
            {
                WriteAppLog(e);
                // An AdminConsoleException keeps its own error code.
                iRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                // Any other exception, such as Substring failing on a missing delimiter or IndexOf
                // on a null strSetData, becomes the system-error code for F10_CHG_PROF.
                iRet = DeviceCtrl.MakeDllRetCode((int)RETURNVALUES.ePrmSystemErr, (int)eFuncCode.F10_CHG_PROF);
            }
            finally
            {
                // Runs whether parsing succeeded or threw, and writes the elapsed seconds and OK
                // or NG through Debug.WriteLine, which only emits in builds with DEBUG defined.
                string iResultStr = (true == DeviceCtrl.IsSuccess(iRet))? "OK" : "NG";
                TimeSpan estimatedTime = DateTime.Now - requestStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", estimatedTime.TotalSeconds, iResultStr));
            }
            return iRet;
        }
        #endregion
    }
}
