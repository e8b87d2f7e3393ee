/*
 * Turns a block of tagged settings text into the list of camera HTTP requests for the SF342 model,
 * replacing the version inherited from CamCtrlSF346. Setdata1ParamToUpload looks up each tag of
 * four table pairs in strSetData, and the tag at an index maps to the HTTP parameter name at the
 * same index in its partner table. Each group with at least one value found adds requests in this
 * order: image adjustment, mask area, privacy mode, then VMD areas. Three parallel lists collect
 * method, CGI path and query. They replace the caller's arrays only when some group produced a
 * request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SF342カメラのクラス
    /// </summary>
    /// <remarks></remarks>
    public class CamCtrlSF342 : CamCtrlSF346
    {

        #region 映像パラメータ設定

        // 2015.11 SF342対応 START
        protected static string[] IMAGE_ADJUST_342_TBL =
        {
            "WHITEBAL",
            "APERTURE",
            "SENSITIVITY",
            "BLC",
            "ALCELC",
            "WDR",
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
            "FACESD"
        };

        /// <summary>
        /// HTTPパラメータ(映像パラメータ設定)
        /// </summary>
        /// <remarks></remarks>
        protected static string[] IMAGE_ADJUST_PARAM_342_TBL =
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
            "black_white_level",
            "black_white_time",
            "dark_revise",
            "rvol",
            "bvol",
            "sd_face"
        };

        /// <summary>
        /// SP設定情報取得TAG名称(映像パラメータ設定)
        /// </summary>
        /// <remarks></remarks>
        protected static string[] IMAGE_ADJUST_342_TBL2 =
        {
            "CGI_IMAGE_ADJUST_MASKAREA"
            // 2015.11 SF342対応 END
        };

        // 2015.11 SF342対応 START
        /// <summary>
        /// HTTPパラメータ
        /// </summary>
        /// <remarks></remarks>
        protected static string[] IMAGE_ADJUST_PARAM_342_TBL2 =
        {
            "mask=set&maskarea"
        };
        // 2015.11 SF342対応 END

        #endregion

        #region プライバシーマスクパラメータ設定

        /// <summary>
        /// SP設定情報取得TAG名称
        /// </summary>
        /// <remarks></remarks>
        protected static string[] PRIVACYMODE_342_TBL =
        {
            "PRVULX1",
            "PRVULY1",
            "PRVBRX1",
            "PRVBRY1",
            "PRVULX2",
            "PRVULY2",
            "PRVBRX2",
            "PRVBRY2",
            "PRVMODE1",
            "PRVMODE2"
        };

        /// <summary>
        /// HTTPパラメータ(プライバシーマスクパラメータ設定)
        /// </summary>
        /// <remarks></remarks>
        protected static string[] PRIVACYMODE_PARAM_342_TBL =
        {
            "area1_ulx",
            "area1_uly",
            "area1_brx",
            "area1_bry",
            "area2_ulx",
            "area2_uly",
            "area2_brx",
            "area2_bry",
            "zone1_display",
            "zone2_display"
        };

        #endregion

        #region VMDパラメータ設定

        /// <summary>
        /// SP設定情報取得TAG名称(VMDパラメータ設定)
        /// </summary>
        /// <remarks></remarks>
        protected static string[] VMDAREA_342_TBL =
        {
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


        /// <summary>
        /// HTTPパラメータ(VMDパラメータ設定)
        /// </summary>
        /// <remarks></remarks>
        protected static string[] VMDAREA_PARAM_342_TBL =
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

        #endregion

        /// <summary>
        /// モデル番号を返します
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public override int ModelNo
        {
            // Reports the SF342 entry of SystemAdmin.ModelCamera as an int, replacing the
            // inherited model number.
            get
            {
                // 2015.11 SF342対応 START
                return (int)SystemAdmin.ModelCamera.MC_SF342;
                // 2015.11 SF342対応 END
            }
        }

        // 2015.11 SF342対応 START
        /// <summary>
        ///  HTTPパラメータ生成
        /// </summary>
        /// <param name="strSetData">5825に送信するパラメータ</param>
        /// <param name="iCGIhttpMethod">HTTPメソッド</param>
        /// <param name="strCGIName">HTTPパラメータ名称</param>
        /// <param name="strCGIParm">HTTPパラメータが格納される</param>
        /// <returns></returns>
        /// <remarks></remarks>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {

            ////パフォーマンスの測定開始
            DateTime  stTime = DateTime.Now;

            // lRet is the combined result code that is returned; the catch blocks overwrite it on
            // failure, and the finally block only reads it.
            int lRet;
            // strRetMsg is used only for the timing line written in the finally block.
            string strRetMsg;
            lRet = 0;

            try
            {
                // 映像パラメータ設定
                int iIdx;
                // In every lookup below, iIdx1 first holds the tag position and is then reused for
                // the value length, while iIdx2 holds the value start.
                int iIdx1;
                int iIdx2;
                // iCount goes up once per group that produced requests, not once per request, so
                // it only serves as the non-zero test before the output arrays are replaced.
                int iCount = 0;
                iIdx1 = 0;
                iIdx2 = 0;
                iIdx = 0;
                // clsParam collects name=value pairs for one group at a time and is cleared after
                // that group is turned into requests, so groups never mix.
                List<string> clsParam = new List<string>();
                // The three lists grow together, one entry per request, so index k in each one
                // describes the same request.
                List<int> iMethodList = new List<int>();
                List<string> strNameList = new List<string>();
                List<string> strParmList = new List<string>();
                string strValue = null;
                string strValue2 = null;
                // Holds the single character just before a "BW," match.
                string strGetBitStr = null;
                string strBuf;
                string strMaskArea;
                // IMAGE_ADJUST_342_TBL and IMAGE_ADJUST_PARAM_342_TBL are read with the same
                // index, so both must keep their 18 entries in matching order.
                for (iIdx = 0; iIdx <= IMAGE_ADJUST_342_TBL.Length - 1; iIdx++)
                {
                    // Both positions reset for each tag, so the "BW," search starts from the
                    // beginning of the text.
                    iIdx1 = 0;
                    iIdx2 = 0;

                    // The comma keeps this tag from matching inside BWLEVEL or BWTIME, and the
                    // loop below accepts a match only at the start of a line.
                    if (IMAGE_ADJUST_342_TBL[iIdx] == "BW,")
                    {
                        while (true)
                        {
                            // IndexOf throws when the start index is beyond the length, so the
                            // loop stops first.
                            if (iIdx1 > strSetData.Length)
                                break;
                            // Finds the next occurrence from the current position; -1 means no
                            // match at a line start exists, and the tag is skipped.
                            iIdx1 = strSetData.IndexOf(IMAGE_ADJUST_342_TBL[iIdx], iIdx1);
                            if (0 > iIdx1)
                                break;
                            // The character before the match decides whether the match starts a
                            // line.
                            strGetBitStr = strSetData.Substring(iIdx1 - 1, 1);
                            if (strGetBitStr == "\n")
                            {
                                // Here the offset is tag length + 1, not + 2 as for the other
                                // tags, so a match at 50 gives a value start of 50 + 3 + 1 = 54.
                                iIdx2 = iIdx1 + IMAGE_ADJUST_342_TBL[iIdx].Length + 1;
                                // The length runs up to two characters before the next newline:
                                // with the value at 54 and the newline at 60, it is 60 - 2 - 54 =
                                // 4.
                                iIdx1 = strSetData.IndexOf("\n", iIdx2) + -2 - iIdx2;
                                // With no newline after the value, IndexOf gives -1 and the length
                                // goes negative, so the value ends at the next double quote
                                // instead; if there is none either, Substring throws and the
                                // generic catch returns the general error code.
                                if (iIdx1 < 0)
                                {
                                    iIdx1 = strSetData.IndexOf("\"", iIdx2) - iIdx2;
                                }
                                strValue = strSetData.Substring(iIdx2, iIdx1);
                                clsParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_342_TBL[iIdx], strValue));
                                // Only the first match at a line start is used.
                                break;
                            }
                            // A match that is not at a line start is skipped by moving one
                            // character past it.
                            iIdx1 += 1;
                        }
                        // continue skips the generic lookup below, which would take the first
                        // match anywhere in the text.
                        continue;
                    }
                    else
                    {
                        // Every other tag uses its first occurrence anywhere in the text.
                        iIdx1 = strSetData.IndexOf(IMAGE_ADJUST_342_TBL[iIdx], 0);
                    }
                    if (iIdx1 >= 0)
                    {
                        // The value starts two characters past the tag, so "AGC" found at 10 gives
                        // a start of 10 + 3 + 2 = 15.
                        iIdx2 = iIdx1 + IMAGE_ADJUST_342_TBL[iIdx].Length + 2;
                        // With the next newline at 20, the length is 20 - 2 - 15 = 3 characters.
                        iIdx1 = strSetData.IndexOf("\n", iIdx2) + -2 - iIdx2;
                        if (iIdx1 < 0)
                        {
                            iIdx1 = strSetData.IndexOf("\"", iIdx2) - iIdx2;
                        }
                        strValue = strSetData.Substring(iIdx2, iIdx1);
                        // The pair takes the HTTP name at the same index, so SENSITIVITY is sent
                        // as slowshutter=value.
                        clsParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_342_TBL[iIdx], strValue));
                    }
                }

                // The requests run in list order: a get_camdetail read first, then the same
                // image_adjust query twice.
                if (clsParam.Count() > 0)
                {
                    ////プライバシーマスクの設定がないため、先にカメラ情報を更新するために getを行う
                    //cgi_image_adjust
                    //映像パラメータ設定
                    iCount += 1;
                    // Method code 1 is used for every request built in this method.
                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/get_camdetail"));
                    strParmList.Add(string.Format("picture=detail"));

                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    // CombineCGIParms builds a single query from all the pairs collected in
                    // clsParam.
                    strParmList.Add(CombineCGIParms(clsParam));

                    // The identical query is queued a second time, because clsParam is cleared
                    // only after both entries are added.
                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    strParmList.Add(CombineCGIParms(clsParam));

                    // バッファクリア
                    clsParam.Clear();
                }

                // Second pass, for the mask area. The table holds the single tag
                // CGI_IMAGE_ADJUST_MASKAREA, and its value is converted before it is sent.
                for (iIdx = 0; iIdx <= IMAGE_ADJUST_342_TBL2.Length - 1; iIdx++)
                {
                    iIdx1 = 0;
                    iIdx2 = 0;
                    // Only the mask area tag goes through the digit-to-hex conversion. Any other
                    // tag in this table would take the else branch and be sent upper-cased, as
                    // found.
                    if (IMAGE_ADJUST_342_TBL2[iIdx] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        iIdx1 = strSetData.IndexOf(IMAGE_ADJUST_342_TBL2[iIdx], 0);
                        if (iIdx1 >= 0)
                        {
                            iIdx2 = iIdx1 + IMAGE_ADJUST_342_TBL2[iIdx].Length + 2;
                            iIdx1 = strSetData.IndexOf("\n", iIdx2) + -2 - iIdx2;
                            if (iIdx1 < 0)
                            {
                                iIdx1 = strSetData.IndexOf("\"", iIdx2) - iIdx2;
                            }
                            // strBuf is the raw mask text, read when it is 48 characters long as
                            // six groups of eight digits.
                            strBuf = strSetData.Substring(iIdx2, iIdx1);

                            StringBuilder sb = new StringBuilder();
                            // Any other length sends twelve "0" characters in place of the
                            // converted value.
                            if(strBuf.Length == 48)
                            { 
                                // Each pass packs eight characters into one byte. Because i
                                // advances by 1 and then by 7, it takes the values 0, 8, 16, 24,
                                // 32 and 40, and six bytes come out.
                                for (int i = 0; i < strBuf.Length; )
                                {
                                    int ret = 0x00;
                                    // iRet is the bit position, from 7 for the first character
                                    // down to 0 for the eighth, so the first character of a group
                                    // is the high bit.
                                    int iRet = 7;
                                    for (int j = 0; j < 8; j++)
                                    {
                                        Int32 retVal;
                                        string str = strBuf.Substring(j + i, 1);
                                        // A character that does not parse as a digit adds nothing,
                                        // as if it were 0.
                                        bool blRet = Int32.TryParse(str, out retVal);
                                        if (blRet == true)
                                        {
                                            // For example, "10000001" gives (1<<7) + (1<<0) = 129,
                                            // which is written below as "81".
                                            ret = (retVal << iRet) + ret;
                                        }
                                        iRet--;
                                    }
                                    i = i + 1;
                                    // Each byte becomes two lowercase hex digits, so six bytes
                                    // make 12 characters, the same length as the fallback.
                                    sb.Append(string.Format("{0:x2}", ret));
                                    i = i + 7;
                                }
                            }
                            else
                            {
                                sb.Append("000000000000");
                            }
                            strMaskArea = sb.ToString();
                            // Upper-casing matters for the digits a to f, so "11111010" (250,
                            // "fa") goes out as "FA".
                            strMaskArea = strMaskArea.ToUpper();
                            // The HTTP name "mask=set&maskarea" already holds a first pair, so the
                            // query gets mask=set and maskarea=<hex>.
                            clsParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_342_TBL2[iIdx], strMaskArea));
                        }
                    }
                    else
                    {
                        iIdx1 = strSetData.IndexOf(IMAGE_ADJUST_342_TBL2[iIdx], 0);
                        if (iIdx1 >= 0)
                        {
                            iIdx2 = iIdx1 + IMAGE_ADJUST_342_TBL2[iIdx].Length + 2;
                            iIdx1 = strSetData.IndexOf("\n", iIdx2) + -2 - iIdx2;
                            if (iIdx1 < 0)
                            {
                                iIdx1 = strSetData.IndexOf("\"", iIdx2) - iIdx2;
                            }
                            strValue2 = strSetData.Substring(iIdx2, iIdx1);
                            strValue2 = strValue2.ToUpper();
                            clsParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_342_TBL2[iIdx], strValue2));
                        }
                    }
                }

                // The mask area gets its own get_camdetail read and twice-sent image_adjust,
                // separate from the image values, because clsParam was cleared above.
                if (clsParam.Count() > 0)
                {
                    //プライバシーマスクの設定がないため、先にカメラ情報を更新するために getを行う
                    //cgi_image_adjust
                    //映像パラメータ設定
                    iCount += 1;
                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/get_camdetail"));
                    strParmList.Add(string.Format("picture=detail"));

                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    strParmList.Add(CombineCGIParms(clsParam));

                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    strParmList.Add(CombineCGIParms(clsParam));

                    // バッファクリア
                    clsParam.Clear();
                }


                // プライバシーマスク設定
                for (iIdx = 0; iIdx <= PRIVACYMODE_342_TBL.Length - 1; iIdx++)
                {
                    iIdx1 = 0;
                    iIdx2 = 0;

                    // The privacy tags cover the corners of two areas plus two mode flags, mapped
                    // by index onto PRIVACYMODE_PARAM_342_TBL.
                    iIdx1 = strSetData.IndexOf(PRIVACYMODE_342_TBL[iIdx], 0);
                    if (iIdx1 >= 0)
                    {
                        // As in the sections above, a value on the last line without a newline
                        // ends at the next double quote.
                        iIdx2 = iIdx1 + PRIVACYMODE_342_TBL[iIdx].Length + 2;
                        iIdx1 = strSetData.IndexOf("\n", iIdx2) + -2 - iIdx2;
                        if (iIdx1 < 0)
                        {
                            iIdx1 = strSetData.IndexOf("\"", iIdx2) - iIdx2;
                        }
                        strValue = strSetData.Substring(iIdx2, iIdx1);
                        // For example, PRVULX1 is sent as area1_ulx=value.
                        clsParam.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_342_TBL[iIdx], strValue));
                    }
                }

                // HTTPパラメータ設定
                if (clsParam.Count() > 0)
                {
                    // Privacy settings go out as a single privacymode request, with no read before
                    // it.
                    iCount += 1;
                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/privacymode"));
                    strParmList.Add(CombineCGIParms(clsParam));

                    // バッファクリア
                    clsParam.Clear();
                }

                // VMD設定
                for (iIdx = 0; iIdx <= VMDAREA_342_TBL.Length - 1; iIdx++)
                {
                    iIdx1 = 0;
                    iIdx2 = 0;

                    // The VMD tags cover the corners of four areas, four values for each area and
                    // VMDLIGHTC, mapped by index onto VMDAREA_PARAM_342_TBL (29 entries each).
                    iIdx1 = strSetData.IndexOf(VMDAREA_342_TBL[iIdx], 0);
                    if (iIdx1 >= 0)
                    {
                        iIdx2 = iIdx1 + VMDAREA_342_TBL[iIdx].Length + 2;
                        // Worked case for the check below: a value at 30 with the newline at 32
                        // gives 32 - 2 - 30 = 0, which is then set to 2.
                        iIdx1 = strSetData.IndexOf("\n", iIdx2) + -2 - iIdx2;
                        // A computed length of 0 is widened to 2 characters. A negative length
                        // (the last line, without a newline) ends at the next double quote.
                        if (0 != iIdx1)
                            iIdx1 = iIdx1;
                        else
                            iIdx1 = 2;
                        if (iIdx1 < 0)
                        {
                            iIdx1 = strSetData.IndexOf("\"", iIdx2) - iIdx2;
                        }
                        strValue = strSetData.Substring(iIdx2, iIdx1);
                        // For example, VMDLIGHTC is sent as suspend_ld=value.
                        clsParam.Add(string.Format("{0}={1}", VMDAREA_PARAM_342_TBL[iIdx], strValue));
                    }
                }

                // HTTPパラメータ設定
                if (clsParam.Count() > 0)
                {
                    // All VMD values go out together in one set_vmdarea request.
                    iCount += 1;
                    iMethodList.Add(1);
                    strNameList.Add(string.Format("/cgi-bin/set_vmdarea"));
                    strParmList.Add(CombineCGIParms(clsParam));

                    // バッファクリア
                    clsParam.Clear();
                }
                // When no group produced a request, the caller's arrays stay as they were passed
                // in. They are assigned only after all scanning, so an exception during scanning
                // also leaves them untouched.
                if (iCount != 0)
                {
                    // ToArray creates new arrays, so earlier contents of the caller's arrays are
                    // replaced, not added to.
                    iCGIhttpMethod = iMethodList.ToArray();
                    strCGIName = strNameList.ToArray();
                    strCGIParm = strParmList.ToArray();
                }

                // The success code combines E_OK with CAM_NO_ERROR through
                // DeviceCtrl.MakeDllRetCode.
                lRet = DeviceCtrl.MakeDllRetCode((int?)(Result.DLL_RET_CODE.E_OK) ?? 0, (int?)(Result.CAM_RET_CODE.CAM_NO_ERROR) ?? 0);
            }
            catch (AdminConsoleException lEx)
            {
                WriteAppLog( lEx);
                // An AdminConsoleException passes its own error code back to the caller after it
                // is logged.
                lRet = lEx.ErrorCode;
            }
            catch (Exception ex)
            {
                this.WriteAppLog( ex);
                // Any other exception, such as a Substring out of range on malformed text, becomes
                // the general error code with the CAM_ERR_CTRL_UNKOWN camera code.
                lRet = DeviceCtrl.MakeDllRetCode((int?)(Result.DLL_RET_CODE.E_6000_GENERAL_ERROR) ?? 0, (int?)(Result.CAM_RET_CODE.CAM_ERR_CTRL_UNKOWN) ?? 0);
            }
            finally
            {
                // The finally block runs on success and on failure, and it only logs; it never
                // changes lRet.
                if (DeviceCtrl.IsSuccess(lRet))
                {
                    strRetMsg = "OK";
                }
                else
                {
                    strRetMsg = "NG";
                }

                ////パフォーマンスの測定終了
                TimeSpan ts = DateTime.Now - stTime;
                // Debug.WriteLine writes only in builds with DEBUG defined. The line shows the
                // elapsed seconds and OK or NG.
                Debug.WriteLine("【所要時間】付加情報設定1パラメータ設定: " + ts.TotalSeconds.ToString() + "秒" + " " + "結果:" + strRetMsg);
            }
            return lRet;
        }
        // 2015.11 SF342対応 END
    }
}
