/*
 * Turns a block of saved camera setting text into an ordered list of CGI requests for this model,
 * and inherits the rest of its behaviour from CamCtrlSP509. Paired static tables map each text key
 * to the CGI parameter it feeds, matched only by array index, so each key table and its parameter
 * table must keep the same length and order. Setdata1ParamToUpload walks the groups in a fixed
 * order: basic, image adjust, mask area, privacy zones, distortion, then VMD areas. It collects
 * key=value pairs for each group and turns every non-empty group into one or three requests. The
 * three output arrays line up by position, so entry k in each describes the same request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SP508用カメラ制御機能クラス
    /// </summary>
    public class CamCtrlSP508 : CamCtrlSP509
    {
        #region 付加情報設定テーブル
        /// <summary>
        /// 付加情報設定テーブル(「環境設定・管理」の詳細設定初期化時のみ)
        /// </summary>
        protected static string[] SET_BASIC_396_TBL = new string[] 
        {
            "UPSIDEDOWN",
        };
        /// <summary>
        /// 付加情報設定パラメータテーブル(「環境設定・管理」の詳細設定初期化時のみ)
        /// </summary>
        protected static string[] SET_BASIC_PARAM_396_TBL = new string[] 
        {
            "upsidedown",
        };

        /// <summary>
        /// 付加情報設定テーブル(「画質映像調整」画面で設定する項目)
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL = new string[] 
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
            "BWLEVEL",
            "BWTIME",
            "DARKCOMP",
            "RVOL",
            "BVOL",
            "FACESD",
        };
        /// <summary>
        /// 付加情報設定テーブル(「画質映像調整」画面で設定する項目)
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL = new string[] 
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
            "sd_face",
        };


        /// <summary>
        /// 付加情報設定テーブル(「画質映像調整」画面で設定する項目)
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL2 = new string[] 
        {
            "CGI_IMAGE_ADJUST_MASKAREA",
        };
        /// <summary>
        /// 付加情報設定パラメータテーブル(「画質映像調整」画面で設定する項目)
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 = new string[] 
        {
            "mask=set&maskarea",
        };

        /// <summary>
        /// 付加情報設定テーブル(「順次・プライバシーゾーン」画面以外で設定する項目)
        /// </summary>
        protected static string[] PRIVACYMODE_355_TBL = new string[]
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
			"PRVMODE2",		
        };
		
		
        /// <summary>
        /// 付加情報設定パラメータテーブル(「順次・プライバシーゾーン」画面以外で設定する項目)
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_355_TBL = new string[]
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
			"zone2_display",		
        };

        /// <summary>
        /// 付加情報設定テーブル(「VMD全域検知」画面で設定する項目)
        /// </summary>
        protected static string[] VMDAREA_355_TBL = new string[]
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
			"VMDLIGHTC",
        };
        /// <summary>
        /// 付加情報設定パラメータテーブル(「VMD全域検知」画面で設定する項目)
        /// </summary>
        protected static string[] VMDAREA_PARAM_355_TBL = new string[]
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
			"suspend_ld",
        };
		
        #endregion
        
        /// <summary>
        /// 機種No.取得
        /// </summary>
        public override int ModelNo
        {
            get
            {
                // Model number reported for this camera class.
                return(97);
            }
        }

        /// <summary>
        /// 1パラメータ設定(3/94以降)
        /// </summary>
        /// <param name="strSetData">付加情報設定条件取得用テキスト</param>
        /// <param name="iCGIhttpMethod">
        /// [out] パラメータ設定用HTTPメソッド
        /// HTTPメソッドが「GET」であることがわかる
        /// </param>
        /// <param name="strCGIName">
        /// [out] CGI名
        /// HTTP1回目アクセスのCGI名
        /// </param>
        /// <param name="strCGIParm">
        /// [out] パラメータ設定用CGIパラメータ
        /// HTTP1回目アクセスのCGIパラメータ
        /// </param>
        /// <returns>以下の戻り値情報を引数として、CamCtrlMessageRetItemのgetErrorMessageメソッドを呼び出して、エラー情報を含むエラーメッセージテキストを取得する。</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // The success code here is only a starting value: the try block sets it again once all
            // groups are built, and each catch replaces it with an error code that the finally
            // block reads.
            int iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_NORMAL,  DeviceCtrl.SUCCESS_RET_CODE);
            int iLen = 0;
            int iStart = 0;
            string wkStr     = null;
		    string wkOSDName = null;
            string strAnsi;
            int iCnt=0;
            // listParam is shared by every group and cleared after each group becomes a request,
            // so pairs from one group never carry into the next.
            List<string> listParam = new List<string>();
            // These three lists grow in step, one entry each per request, and become the out
            // arrays at the end.
            List<int> csCGIhttpMethod = new List<int>();
            List<string> csCGIName = new List<string>();
            List<string> csCGIParm = new List<string>();
            // Start time for the elapsed-seconds line written in the finally block.
            DateTime dt = DateTime.Now;
            string strResult = null;

            try
            {
                //付加情報を取得する
                for (int i = 0; i < SET_BASIC_396_TBL.Length; i++)
                {
                    // Each key is found by its first occurrence anywhere in the text, so a key
                    // that is a prefix of another can match the wrong line. The value starts 2
                    // characters past the key and ends 2 characters before the next newline.
                    // Example: "UPSIDEDOWN=\"1\"\r\n" read this way gives 1.
                    iStart = 0;
                    iLen = 0;
                    iStart = strSetData.IndexOf(SET_BASIC_396_TBL[i], 0);
                    if (iStart >= 0)
                    {
                        iStart += SET_BASIC_396_TBL[i].Length + 2;
                        // If no newline follows, the length goes negative and Substring throws.
                        // That ends in error code 5006, and the ref arrays are left unassigned.
                        iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                        wkStr = strSetData.Substring(iStart, iLen);
                        // The shown table holds only UPSIDEDOWN, so this branch runs only for an
                        // OSDNAME key. A blank name is sent as 16 plus signs.
                        if (SET_BASIC_396_TBL[i] == "OSDNAME")
                        {
                            // The trimmed copy is used only for the blank check; when the name is
                            // not blank, wkStr keeps the value as cut, spaces included.
                            wkOSDName = wkStr.Trim();
                            if (string.IsNullOrEmpty(wkOSDName) == true)
                            {
                                wkStr = "++++++++++++++++";
                            }
                        }
                        // The parameter name comes from the paired table at the same index i, so
                        // SET_BASIC_396_TBL[0] feeds upsidedown.
                        listParam.Add(string.Format("{0}={1}", SET_BASIC_PARAM_396_TBL[i], wkStr));
                    }
                }
                // Each group that finds at least one key becomes one CGI request. iCnt counts
                // groups, not requests.
                if (listParam.Count > 0)
                {
                    ++iCnt;
                    // Every request built in this method uses the value 1 for its HTTP method
                    // entry.
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/set_basic"));
                    // CombineCGIParms receives the group's pairs in table order, not in the order
                    // the keys appear in the text.
                    csCGIParm.Add(CombineCGIParms(listParam));
                    listParam.Clear();
                }

                //映像調整の設定値を取得する
                for (int i = 0; i < IMAGE_ADJUST_355_TBL.Length; i++)
                {
                    // iStart is reset for each key because the BW loop uses it as its search
                    // start; a value left over from an earlier key would make that search begin
                    // partway into the text.
                    iStart = 0;
                    iLen   = 0;
                    // "BW," also occurs inside BWLEVEL and BWTIME lines, so only a match right
                    // after a newline counts. Its value starts 1 character past the key, because
                    // the comma is already part of the key.
                    if (IMAGE_ADJUST_355_TBL[i] == "BW,")
                    {
                        //位置を再取得して、戻る文字が'\n'である場合は、「BW,」として認知する。
                        while (true)
                        {
                            // Moving one past each rejected match ends the loop. A match at index
                            // 0 counts as the start of a line.
                            if (iStart > strSetData.Length)
                            {
                                break;
                            }
                            // Because IndexOf restarts from iStart, and iStart moves one past each
                            // rejected match, each false hit is passed over exactly once.
                            iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], iStart);
                            if (iStart < 0)
                            {
                                break;
                            }
                            strAnsi = (0 == iStart) ? "\n" : strSetData.Substring(iStart - 1, 1);
                            if (strAnsi == "\n")
                            {
                                // Worked example: for BW,"1" followed by CR LF at the start of a
                                // line, the value starts 3 + 1 characters past the match, the
                                // newline is 3 characters further on, and iLen = 3 - 2 = 1, which
                                // gives the value 1.
                                iStart += IMAGE_ADJUST_355_TBL[i].Length + 1;
                                // This path has no quote fallback like the other image keys, so a
                                // negative length makes Substring throw and the method returns the
                                // unknown-exception code.
                                iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                                wkStr = strSetData.Substring(iStart, iLen);
                                listParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], wkStr));
                                break;
                            }
                            iStart = iStart + 1;
                        }
                        // continue skips the general lookup below, so "BW," is never matched by a
                        // plain search from the start of the text.
                        continue;
                    }
                    iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], 0);
                    if (iStart >= 0)
                    {
                        iStart += IMAGE_ADJUST_355_TBL[i].Length + 2;
                        iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                        // On the last line with no newline, the value ends at the next double
                        // quote instead.
                        if (iLen < 0)
                        {
                            // Example: a final line RVOL="5" with no newline gives IndexOf of -1
                            // and a negative iLen; the quote search from the value start then
                            // finds the closing quote one character on, so iLen is 1 and the value
                            // is 5.
                            iLen = strSetData.IndexOf("\"", iStart) - iStart;
                        }
                        wkStr = strSetData.Substring(iStart, iLen);
                        // Values are passed on exactly as cut, without surrounding quotes and with
                        // no trimming.
                        listParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], wkStr));
                    }
                }
                if (listParam.Count > 0)
                {
                    ++iCnt;
                    csCGIhttpMethod.Add(1);
                    // Each image group adds three requests: a get_camdetail call with
                    // picture=detail first, then image_adjust twice with the same combined
                    // parameter string.
                    csCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    csCGIParm.Add(string.Format("picture=detail"));
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    csCGIParm.Add(CombineCGIParms(listParam));
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    csCGIParm.Add(CombineCGIParms(listParam));
                    listParam.Clear();
                }

                //映像調整の設定値を取得する
                for (int i = 0; i < IMAGE_ADJUST_355_TBL2.Length; i++)
                {
                    iStart = 0;
                    iLen   = 0;
                    // An exact string comparison decides whether the value is packed from bits or
                    // copied as text.
                    if (IMAGE_ADJUST_355_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        // The value is expected to be a 48-character string of 0 and 1 digits,
                        // which the block below packs into six bytes.
                        iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);
                        if (iStart >= 0)
                        {
                            iStart += IMAGE_ADJUST_355_TBL2[i].Length + 2;
                            iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iStart) - iStart;
                            }
                            wkStr = strSetData.Substring(iStart, iLen);
                            // Packing example: the first eight characters 11110000 give 128 + 64 +
                            // 32 + 16 = 240, written as f0. After ToUpper, 11110000 followed by 40
                            // zeros becomes F00000000000.
                            StringBuilder sb = new StringBuilder();
                            // 48文字のビット列を16進表記の文字列に変換する
                            if (wkStr.Length == 48)
                            {
                                int iBitPos; // ビットシフト対象ケタ位置
                                int iVal;

                                // 48文字を8文字区切りで処理する
                                for (int p = 0; p < wkStr.Length; p = p + 1)
                                {
                                    // The loop header adds 1 and the body adds 7, so p takes 0, 8,
                                    // 16, 24, 32 and 40, which gives exactly six two-digit hex
                                    // groups.
                                    string strVal;

                                    iVal = 0;
                                    iBitPos = 7;
                                    // Characters that are not digits count as 0. A digit above 1
                                    // is still shifted and added, so it can spill into other bits.
                                    for (int m = 0; m < 8; m++)
                                    {
                                        // m runs from 0 to 7 while iBitPos runs from 7 down to 0,
                                        // so the leftmost character of each group of eight is the
                                        // high bit.
                                        strVal = wkStr.Substring(m + p, 1); // 1文字づつ取得
                                        int iWk;
                                        if (int.TryParse(strVal, out iWk) == true)
                                        {
                                            // For a digit d at position m, d << (7 - m) is added:
                                            // a 1 at m = 0 adds 128, and a 1 at m = 7 adds 1.
                                            iVal = (iWk << iBitPos) + iVal;
                                        }
                                        iBitPos--;
                                    }
                                    // 結果を16進表記の文字列型で追加する
                                    sb.Append(string.Format("{0:x2}", iVal));
                                    // ATにp+7（文字数ベースで8文字分）シフトさせる
                                    p += 7;
                                }
                            }
                            else
                            {
                                // Any length other than 48 sends twelve zeros, the same text that
                                // a 48-character string of zeros would produce.
                                sb.Append("000000000000");    // 12回'0'をAPPENDする
                            }
                            wkStr = sb.ToString();
                            // Upper case applies to both branches; only the hex letters a to f are
                            // changed by it.
                            wkStr = wkStr.ToUpper();
                            listParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], wkStr));

                        }
                    }
                    else
                    {
                        // With the shown table, IMAGE_ADJUST_355_TBL2 holds only the mask key, so
                        // this branch does not run; if it did, it would send the raw value in
                        // upper case.
                        iStart = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);
                        if (iStart >= 0)
                        {
                            iStart += IMAGE_ADJUST_355_TBL2[i].Length + 2;
                            iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iStart) - iStart;
                            }
                            wkStr = strSetData.Substring(iStart, iLen);
                            wkStr = wkStr.ToUpper();
                            listParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], wkStr));
                        }
                    }
                }
                // The mask area goes through the same three-request sequence as the image
                // settings, but as its own group.
                if (listParam.Count > 0)
                {
                    ++iCnt;
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    csCGIParm.Add(string.Format("picture=detail"));
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    csCGIParm.Add(CombineCGIParms(listParam));
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    csCGIParm.Add(CombineCGIParms(listParam));
                    listParam.Clear();
                }

                //プライバシーモード(順次/プライバシーゾーン)情報を取得する
                for (int i = 0; i < PRIVACYMODE_355_TBL.Length; i++)
                {
                    iStart = 0;
                    iLen   = 0;
                    iStart = strSetData.IndexOf(PRIVACYMODE_355_TBL[i], 0);
                    if (iStart >= 0)
                    {
                        iStart += PRIVACYMODE_355_TBL[i].Length + 2;
                        iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                        wkStr = strSetData.Substring(iStart, iLen);
                        listParam.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[i], wkStr));
                    }
                }
                if (listParam.Count > 0)
                {
                    ++iCnt;
                    csCGIhttpMethod.Add(1);
                    // Coordinates for both privacy areas and both zone display flags travel
                    // together in one privacymode request.
                    csCGIName.Add(string.Format("/cgi-bin/privacymode"));
                    csCGIParm.Add(CombineCGIParms(listParam));
                    listParam.Clear();
                }

                iStart = 0;
                // The DISTCOMP value goes to dist_comp by itself, as its own group.
                iStart = strSetData.IndexOf("DISTCOMP", 0);
                if (iStart >= 0)
                {
                    iStart += "DISTCOMP".Length + 2;
                    iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);
                    wkStr = strSetData.Substring(iStart, iLen);
                    ++iCnt;
                    csCGIhttpMethod.Add(1);
                    csCGIName.Add(string.Format("/cgi-bin/dist_comp"));
                    // This pair is formatted here directly and does not go through listParam or
                    // CombineCGIParms.
                    csCGIParm.Add(string.Format("comp={0}", wkStr));
                }

                //VMD全域記憶を取得する
                for (int i = 0; i < VMDAREA_355_TBL.Length; i++)
                {
                    iStart = 0;
                    iLen = 0;
                    // VMDAREA is a prefix of VMDAREA2 to VMDAREA4, and VMDSENSE is a prefix of
                    // VMDSENSE2 to VMDSENSE4, so an unnumbered key is read correctly only when its
                    // line comes before the numbered ones.
                    iStart = strSetData.IndexOf(VMDAREA_355_TBL[i], 0);
                    if (iStart >= 0)
                    {
                        iStart += VMDAREA_355_TBL[i].Length + 2;
                        // Only a computed length of exactly 0 is widened to two characters; a
                        // one-character value gives iLen 1 and is cut as is, and a negative length
                        // still throws.
                        iLen = strSetData.IndexOf("\n", iStart) - (iStart + 2);

                        //iLenが0の場合は2文字取得する
                        wkStr = strSetData.Substring(iStart, iLen == 0 ? 2 : iLen);
                        listParam.Add(string.Format("{0}={1}", VMDAREA_PARAM_355_TBL[i], wkStr));
                    }
                }

                if (listParam.Count > 0)
                {
                    ++iCnt;
                    csCGIhttpMethod.Add(1);
                    // set_vmdarea is always the last request, so the order of the output is set by
                    // this method and not by the order of keys in the text.
                    csCGIName.Add(string.Format("/cgi-bin/set_vmdarea"));
                    csCGIParm.Add(CombineCGIParms(listParam));
                    listParam.Clear();

                }

                // The out arrays are replaced only when some group was found. With no matches, the
                // caller's arrays are left as they were and success is still returned.
                if (iCnt > 0)
                {
                    // ToArray gives the caller new arrays; whatever the caller's arrays held
                    // before is replaced, not merged.
                    iCGIhttpMethod = csCGIhttpMethod.ToArray();
                    strCGIName = csCGIName.ToArray();
                    strCGIParm = csCGIParm.ToArray();

                }

                // Reached only when every group was processed without an exception, including the
                // case where no key matched at all.
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.RET_KIND_NORMAL, DeviceCtrl.SUCCESS_RET_CODE);
            }
            catch (AdminConsoleException e)
            {
                WriteAppLog(e);
                // An AdminConsoleException carries its own code, which is returned unchanged.
                iRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                // An unexpected exception is reported with kind 5006 here, not with a named
                // constant.
                iRet = DeviceCtrl.MakeDllRetCode(5006, DeviceCtrl.UNKNOWN_EXCEPTION_ERR_CODE);
            }
            finally
            {
                // This block only writes the OK or NG label and the elapsed time to debug output;
                // it leaves the return value as it is.
                if (DeviceCtrl.IsSuccess(iRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                // The elapsed time covers parsing and building the request lists only, because
                // this method sends no request itself.
                TimeSpan ts = DateTime.Now - dt;
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strResult));
            }

            return(iRet);
        }

    }
}
