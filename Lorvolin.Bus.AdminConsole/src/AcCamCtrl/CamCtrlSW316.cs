/*
 * Builds the camera CGI requests that restore image, mask-area, privacy, brightness-reference and
 * motion-detection settings for model 95 from a text of key/value settings, and routes setup file
 * downloads through the inherited FTP-port path. Setdata1ParamToUpload searches the text for each
 * key in the static tables and cuts out its value. It pairs each value with the CGI parameter name
 * at the same index in the matching PARAM table. It then appends requests in a fixed order: image
 * adjust, mask area, privacy mode, back focus, then motion areas. The three parallel lists are
 * copied to the caller's ref arrays only if at least one group produced a request, and the result
 * is a DeviceCtrl return code.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Net;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラの機能を制御するクラスです。
    /// <para>SW355から継承したクラスを作る</para>
    /// </summary>
    public class CamCtrlSW316 : CamCtrlSW355
    {
        #region SW355用定数

        /// <summary>
        /// 画質補正変数配列(修正対象布)
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL = new string[]{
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
        /// 画質補正変数配列(CGIの引数つき)
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL = new string[]{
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
        /// 画質補正変数配列2(修正対象外)
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL2 = new string[]{
            "CGI_IMAGE_ADJUST_MASKAREA",
            };

        /// <summary>
        /// 画質補正変数配列2(CGIの引数つき)
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 = new string[]{
            "mask=set&maskarea",
            };

        /// <summary>
        /// プライバシー設定変数配列
        /// </summary>
        protected static string[] PRIVACYMODE_355_TBL = new string[]{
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
        /// プライバシー設定変数配列(CGIの引数つき)
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_355_TBL = new string[]{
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
        /// 動体設定変数配列
        /// </summary>
        protected static string[] VMDAREA_355_TBL = new string[]{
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
        /// 動体設定変数配列(CGIの引数つき)
        /// </summary>
        protected static string[] VMDAREA_PARAM_355_TBL = new string[]{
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
            "area_sens4",     //ID=003424 SB-355-0976 : 4:Eriaマスクでケーブル切断復帰できない
            "suspend_ld"
        };
        #endregion

        #region プロパティ

        /// <summary>
        /// カメラ情報<para>カメラモデル番号: 95</para>
        /// </summary>
        /// <remarks>
        /// ・カメラモデル番号一覧
        /// <para>02: SW253 04: SW355 06: KX253 07: KX355</para>
        /// <para>09: HCM580 13: KX333 16: KX655 23: DG500</para>
        /// <para>33: KXL755 34: KXL1355 36: HCM280/284</para>
        /// <para>64: KX250 66: KX650 67: KX350H</para>
        /// <para>68: KX350S/KX350HS 69: KX315 70: KX315HS</para>
        /// <para>77: KXC255 78: KXW1xx5 79: KXC315 80: KXA1xx5</para>
        /// <para>81: KXC1xx5 85: KXS315 86: KXS415 87: KXC1xx6</para>
        /// <para>88: KXW135 89: KXS355 90: KXC155 95: SW316</para>
        /// <para>96: WV-X2251/WV-X2151 97: WV-U2241A/WV-U2141A/WV-U2140</para>
        /// <para>99: WV-S1131/WV-S1231 100: WV-S2131 101: WV-U2140</para>
        /// <para>102: WV-U2530 103: WV-S2550 131: WV-U2130 132: WV-U2230</para>
        /// </remarks>
        public override int ModelNo { get { return 95; } }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSW316()
        {
        }

        /// <summary>
        /// IPアドレスを指定して、セットアップファイルのダウンロードを行う。
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strWinSavePath">保存パス</param>
        /// <param name="strWinSaveFileName">保存ファイル名</param>
        /// <param name="bHttps">https使用有無</param>
        /// <returns>DLL戻り値モジュールコード、戻り値</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Passes the fixed arguments false and 2 along with the caller's path, file name and
            // HTTPS flag to the inherited FTP-port download, and returns its code unchanged.
            return this.DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
        }

        #endregion

        #region プロテクトメソッド

        #region Setdata1paramコマンド用文字列作成

        /// <summary>
        /// <para>設定ファイルから得た設定文字列から、 Setdata1Paramコマンド設定用文字列を作成する。</para>
        /// <para>SW355変換</para>
        /// </summary>
        /// <param name="strSetData">キー/値を区切り記号で連結した設定用文字列</param>
        /// <param name="iCGIhttpMethod">HTTPメソッド配列ポインタ</param>
        /// <param name="strCGIName">CGIコマンド名配列ポインタ</param>
        /// <param name="strCGIParm">CGIパラメータ名配列ポインタ</param>
        /// <returns>ステータスコード、戻り値</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Holds the DLL return code; it becomes success only after every group has been
            // parsed, and the catch blocks overwrite it on failure.
            int ret = 0;

            string strChkResult = "";

            // The body runs once, because it ends in an unconditional return and the loop never
            // repeats.
            do
            {
                // Counts groups that produced requests, not requests: each image group adds three
                // entries but raises it by one. It is only tested for being above zero at the end.
                int iCGINub = 0;
                // baseIndex is where a key is found, startIndex is where its value begins and
                // length is how many characters the value spans; each key's search resets them
                // first.
                int baseIndex, startIndex, length;

                // The three request lists are parallel: every addition puts one entry in each, so
                // index k of all three describes the same request.
                List<string> lstCGIName = new List<string>();
                List<int> lstCGIhttpMethod = new List<int>();
                List<string> lstCGIParm = new List<string>();
                // Collects name=value pairs for the current group and is cleared once that group
                // has been turned into requests.
                List<string> lstChkParm = new List<string>();

                // Start time for the elapsed-seconds figure written in the finally block.
                DateTime dtStart = DateTime.Now;

                try
                {
                    //SW355固有分
                    //***** 画質補正 START(*1) *****
                    for (int i = 0; i < IMAGE_ADJUST_355_TBL.Length; i++)
                    {//画質補正return1
                        // Key i of IMAGE_ADJUST_355_TBL maps to CGI name i of
                        // IMAGE_ADJUST_PARAM_355_TBL, so both tables must keep the same length
                        // (18) and order, or the lookup goes out of range or sends a value under
                        // the wrong name.
                        baseIndex = 0;
                        startIndex = 0;
                        length = 0;

                        // The BW, key is accepted only at the start of the text or of a line,
                        // since a plain search could hit the same letters inside a longer key such
                        // as CLBW; BWLEVEL and BWTIME differ from it by the comma.
                        if (IMAGE_ADJUST_355_TBL[i] == "BW,")
                        {//ブラック&ホワイトだけは特殊なのでこっちに行かせる
                            while (true)
                            {
                                // Stops once the search position passes the end, because IndexOf
                                // accepts a start equal to the length but throws beyond it.
                                if (baseIndex > strSetData.Length)
                                {//文字数オーバの場合はflagをfalse
                                    break;
                                }

                                baseIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], baseIndex);
                                if (baseIndex < 0)
                                {//文字列が見つからなかったらflagをfalse
                                    break;
                                }

                                // The zero test comes first so that Substring is never asked for
                                // the character before index 0.
                                if (0 == baseIndex || strSetData.Substring(baseIndex - 1, 1) == "\n")
                                {
                                    // The key already includes the comma, so only one more
                                    // separator character is skipped: key length 3 plus 1 puts the
                                    // value four characters after the B.
                                    startIndex = baseIndex + IMAGE_ADJUST_355_TBL[i].Length + 1;
                                    // The value ends two characters before the next line feed;
                                    // e.g. key at 0 and LF at 9 give start 4 and length 9-2-4=3.
                                    length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                                    if (length < 0)
                                    {
                                        // With no line feed (IndexOf gives -1) or one fewer than
                                        // two characters after the start, length is negative and
                                        // the value is read up to the next double quote instead.
                                        length = strSetData.IndexOf("\"", startIndex) - startIndex;
                                    }
                                    strChkResult = strSetData.Substring(startIndex, length);
                                    lstChkParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], strChkResult));
                                    break;
                                }
                                
                                // A match inside a line is skipped by moving one character on and
                                // searching again.
                                baseIndex += 1;
                                
                            }
                        }
                        else
                        {
                            // Every other image key takes its first occurrence anywhere in the
                            // text, with no line-start check.
                            baseIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], 0);

                            if (baseIndex >= 0)
                            {
                                // Skips the key and two separator characters; e.g. AGC found at 10
                                // gives start 10+3+2=15, and an LF at 20 gives length 20-2-15=3.
                                startIndex = baseIndex + IMAGE_ADJUST_355_TBL[i].Length + 2;
                                length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                                if (length < 0)
                                {//LFと\が無い場合は、\と'"'までを読み込む。
                                    length = strSetData.IndexOf("\"", startIndex) - startIndex;
                                }
                                // If neither a usable line feed nor a quote follows, length stays
                                // negative, Substring throws, and the general catch turns this
                                // into PA_OTHER_ERROR.
                                strChkResult = strSetData.Substring(startIndex, length);
                                lstChkParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], strChkResult));
                            }
                        }
                    }

                    if (lstChkParm.Count > 0)
                    {//何かパラメータが存在している場合はCGI送出配列をセット
                        // A get_camdetail request with picture=detail comes first, then
                        // image_adjust is added twice with the same parameter string, so each list
                        // gains three entries.
                        iCGINub++;
                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/get_camdetail"));
                        lstCGIParm.Add(String.Format("picture=detail"));
                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        lstCGIParm.Add(this.CombineCGIParms(lstChkParm));

                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        lstCGIParm.Add(this.CombineCGIParms(lstChkParm));
                        // Cleared so the mask-area group starts from an empty list.
                        lstChkParm.Clear();
                    }

                    // The second table holds only the mask-area key, whose value is converted from
                    // a bit string before sending.
                    for (int i = 0; i < IMAGE_ADJUST_355_TBL2.Length; i++)
                    {//画質補正return2
                        baseIndex = 0;
                        startIndex = 0;
                        length = 0;
                        if(IMAGE_ADJUST_355_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                        {
                            baseIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);

                            if (baseIndex >= 0)
                            {
                                startIndex = baseIndex + IMAGE_ADJUST_355_TBL2[i].Length + 2;
                                length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                                if (length < 0)
                                {//LFと\が無い場合は、\と'"'までを読み込む。
                                    length = strSetData.IndexOf("\"", startIndex) - startIndex;
                                }
                                strChkResult = strSetData.Substring(startIndex, length);
                                StringBuilder builder = new StringBuilder();
                                // Only a 48-character value is converted: six groups of eight
                                // characters, each character weighing one bit with the first as
                                // bit 7, so 10000001 becomes 128+1=129 and is written as 81.
                                if (strChkResult.Length == 48)
                                {
                                    for (int j = 0; j < strChkResult.Length; )
                                    {
                                        int hex = 0;
                                        int posCount = 7;
                                        int i1 = 0;
                                        int chkI = 0;
                                        String hexStr=null;
                                        for (i1 = 0; i1 < 8; i1++)
                                        {
                                            hexStr = strChkResult.Substring(i1 + j, 1);
                                            // A character that does not parse as an integer adds
                                            // nothing, but posCount still falls, so the later
                                            // characters keep their bit positions.
                                            if (int.TryParse(hexStr, out chkI))
                                            {
                                                hex = (chkI << posCount) + hex;
                                            }
                                            posCount--;
                                        }
                                        // Together with the step below, this moves j forward by
                                        // eight to the next group; six groups give 12 hex digits.
                                        j += 1;
                                        builder.Append(String.Format("{0:x2}", hex));
                                        j += 7;
                                    }
                                }
                                else
                                {
                                    // Any other length sends 12 zeros, the same width that a
                                    // 48-character value yields.
                                    builder.Append("000000000000");
                                }
                                String strChkResult2 = builder.ToString();
                                // Hex digits are uppercased before sending, e.g. 0a becomes 0A.
                                strChkResult2 = strChkResult2.ToUpper();
                                lstChkParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], strChkResult2));
                            }
                        }
                        else
                        {
                            // Any other entry of the second table would be sent uppercased,
                            // without bit conversion.
                            baseIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);

                            if (baseIndex >= 0)
                            {
                                startIndex = baseIndex + IMAGE_ADJUST_355_TBL2[i].Length + 2;
                                length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                                if (length < 0)
                                {//LFと\が無い場合は、\と'"'までを読み込む。
                                    length = strSetData.IndexOf("\"", startIndex) - startIndex;
                                }
                                strChkResult = strSetData.Substring(startIndex, length);
                                strChkResult = strChkResult.ToUpper();
                                lstChkParm.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], strChkResult));
                            }
                        }
                    }

                    if (lstChkParm.Count > 0)
                    {//何かパラメータが存在している場合はCGI送出配列をセット
                        // The mask area is sent the same way as the first image group:
                        // get_camdetail, then image_adjust twice.
                        iCGINub++;
                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/get_camdetail"));
                        lstCGIParm.Add(String.Format("picture=detail"));
                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        lstCGIParm.Add(this.CombineCGIParms(lstChkParm));

                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/image_adjust"));
                        lstCGIParm.Add(this.CombineCGIParms(lstChkParm));
                        lstChkParm.Clear();
                    }
                    //***** 画質補正 END *****

                    //***** プライバシー設定 START(*2) *****
                    for (int i = 0; i < PRIVACYMODE_355_TBL.Length; i++)
                    {
                        baseIndex = 0;
                        startIndex = 0;
                        length = 0;

                        // Privacy keys map by index to PRIVACYMODE_PARAM_355_TBL (ten entries
                        // each): four coordinate values for each of two areas, then two zone
                        // display values.
                        baseIndex = strSetData.IndexOf(PRIVACYMODE_355_TBL[i], 0);

                        if (baseIndex >= 0)
                        {
                            startIndex = baseIndex + PRIVACYMODE_355_TBL[i].Length + 2;
                            length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                            // A value with no line feed after it is read up to the next double
                            // quote, as in the image groups.
                            if (length < 0)
                            {
                                length = strSetData.IndexOf("\"", startIndex) - startIndex;
                            }
                            strChkResult = strSetData.Substring(startIndex, length);
                            lstChkParm.Add(String.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[i], strChkResult));
                        }
                    }

                    if (lstChkParm.Count > 0)
                    {//何かパラメータが存在している場合はCGI送出配列をセット
                        iCGINub++;
                        lstCGIhttpMethod.Add(1);
                        // All privacy pairs go in a single privacymode request, with no
                        // get_camdetail before it.
                        lstCGIName.Add(String.Format("/cgi-bin/privacymode"));
                        lstCGIParm.Add(this.CombineCGIParms(lstChkParm));
                        lstChkParm.Clear();
                    }
                    //***** プライバシー設定 END *****

                    //***** 明るさ基準 START(*3) *****
                    baseIndex = 0;
                    startIndex = 0;
                    length = 0;

                    // CLBW is a single setting and becomes its own back_focus request without
                    // passing through lstChkParm.
                    baseIndex = strSetData.IndexOf("CLBW", 0);
                    if (baseIndex >= 0)
                    {//生値
                        // Key length 4 plus two separator characters gives the offset 6.
                        startIndex = baseIndex + 6;//色差基準を読む
                        length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                        if (length < 0)
                        {
                            length = strSetData.IndexOf("\"", startIndex) - startIndex;
                        }
                        strChkResult = strSetData.Substring(startIndex, length);

                        iCGINub++;
                        lstCGIhttpMethod.Add(1);
                        lstCGIName.Add(String.Format("/cgi-bin/back_focus"));
                        lstCGIParm.Add(String.Format("cl_bw={0}", strChkResult));
                    }
                    //***** 明るさ基準 END *****

                    //***** 動体設定 START(*4) *****
                    for (int i = 0; i < VMDAREA_355_TBL.Length; i++)
                    {
                        baseIndex = 0;
                        startIndex = 0;
                        length = 0;

                        // Motion keys map by index to VMDAREA_PARAM_355_TBL (29 entries each):
                        // four coordinates for each of four areas, then four VMDAREA, four
                        // VMDSTATUS and four VMDSENSE values, and VMDLIGHTC sent as suspend_ld.
                        baseIndex = strSetData.IndexOf(VMDAREA_355_TBL[i], 0);

                        if (baseIndex >= 0)
                        {
                            startIndex = baseIndex + VMDAREA_355_TBL[i].Length + 2;
                            length = strSetData.IndexOf("\n", startIndex) - 2 - startIndex;
                            // A line feed exactly two characters after the value start gives
                            // length 0, and the code reads those two characters instead; e.g.
                            // start 15 and LF at 17 return the characters at 15 and 16.
                            if (length == 0)
                                length = 2;
                            if (length < 0)
                            {
                                length = strSetData.IndexOf("\"", startIndex) - startIndex;
                            }
                            strChkResult = strSetData.Substring(startIndex, length);
                            lstChkParm.Add(String.Format("{0}={1}", VMDAREA_PARAM_355_TBL[i], strChkResult));
                        }
                    }

                    if (lstChkParm.Count > 0)
                    {//何かパラメータが存在している場合はCGI送出配列をセット
                        iCGINub++;
                        lstCGIhttpMethod.Add(1);
                        // All motion pairs are sent together in one set_vmdarea request, which is
                        // the last group in the lists.
                        lstCGIName.Add(String.Format("/cgi-bin/set_vmdarea"));
                        lstCGIParm.Add(this.CombineCGIParms(lstChkParm));
                        lstChkParm.Clear();
                    }
                    //***** 動体設定 END *****

                    //投げる用のデータを作成する
                    if (iCGINub > 0)
                    {
                        // The ref arrays are replaced only when some group produced requests;
                        // otherwise the caller's arrays stay as they were.
                        iCGIhttpMethod = lstCGIhttpMethod.ToArray();
                        strCGIName = lstCGIName.ToArray();
                        strCGIParm = lstCGIParm.ToArray();
                    }

                    // Success is reported even when no key was found in the text.
                    ret = DeviceCtrl.MakeDllRetCode(DLL_RETCODE.PC_SUCCESS, MODULE_RETCODE.STSTEM);
                }
                catch (AdminConsoleException ex)
                {
                    // An AdminConsoleException is logged and its own error code is returned.
                    this.WriteAppLog(ex);
                    ret = ex.ErrorCode;
                }
                catch (Exception ex)
                {
                    // Any other exception, such as a Substring range error from malformed text, is
                    // logged and reported as PA_OTHER_ERROR in the PASS_ERROR module.
                    this.WriteAppLog(ex);
                    ret = DeviceCtrl.MakeDllRetCode(DLL_RETCODE.PA_OTHER_ERROR, MODULE_RETCODE.PASS_ERROR);
                }
                finally
                {
                    // Runs on every path and writes the elapsed seconds and OK or NG to debug
                    // output; it does not change ret.
                    string strResult = DeviceCtrl.IsSuccess(ret) ? "OK" : "NG";
                    TimeSpan tsElapsed = DateTime.Now - dtStart;
                    Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", tsElapsed.TotalSeconds, strResult));
                }

                return ret;
            } while (true);
        }

        #endregion

        #endregion
    }
}
