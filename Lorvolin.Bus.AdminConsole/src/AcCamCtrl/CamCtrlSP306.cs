/*
 * Turns extra-info setting text into a list of camera CGI requests for model 48, and does not call
 * the CamCtrlSP305 version it overrides. Key tables are paired by index with CGI parameter names.
 * Each key found in the text has its value cut out and added as "name=value" to a shared list.
 * That list is flushed into one request group per section: image adjust, privacy zone, VMD area.
 * Back focus adds its own single request. The three ref arrays are replaced only when at least one
 * group was built. Parse errors are logged and turned into a return code, and a timing line is
 * written on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// [AcDevice] SP306用※AcRecCamCtrl
    /// </summary>
    public class CamCtrlSP306 : CamCtrlSP305
    {
        /// <summary>モデルNOプロパティ(48固定)</summary>
        override public int ModelNo
        {
            // A fixed 48 for every instance, whatever the object's state.
            get { return 48; }
        }
        /// <summary>コンストラクタ</summary>
        public CamCtrlSP306() { }

        /// <summary>画質調整設定テーブル</summary>
        protected static string[] IMAGE_ADJUST_306_TBL = 
        {"WHITEBAL", "APERTURE", "SENSITIVITY", "BLC", "ALCELC", "WDR", 
         "SHUTTER", "AGC", "DNR", "CHROMA", "PEDESTAL", "BW,", "BWLEVEL", "BWTIME", "DARKCOMP", "FACESD"};
        /// <summary>
        /// Paired by index with IMAGE_ADJUST_306_TBL, 16 entries each. The key at index n gives the
        /// parameter at index n; for example, index 11 "BW," gives black_white. A new key needs its
        /// parameter at the same index.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_306_TBL = 
        {"whitebalance", "sharpness", "slowshutter", "blc", "alc_elc", "sd",
         "shutter", "agc", "dnr", "chroma", "pedestal", "black_white", "black_white_level", "black_white_time", "dark_revise", "sd_face"};
        /// <summary>プライバシーゾーン設定テーブル</summary>
        protected static string[] PRIVACYMODE_306_TBL =
        {"PRVULX1", "PRVULY1", "PRVBRX1", "PRVBRY1", "PRVULX2", "PRVULY2", "PRVBRX2", "PRVBRY2", "PRVMODE1", "PRVMODE2"};
        /// <summary>
        /// Paired by index with PRIVACYMODE_306_TBL, 10 entries each.
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_306_TBL =
        {"area1_ulx", "area1_uly", "area1_brx", "area1_bry", "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "zone1_display", "zone2_display"};
        /// <summary>VMDエリア設定テーブル</summary>
        protected static string[] VMDAREA_306_TBL =
        {"VMDULX1", "VMDULY1", "VMDBRX1", "VMDBRY1", "VMDULX2", "VMDULY2", "VMDBRX2", "VMDBRY2", "VMDULX3", "VMDULY3", "VMDBRX3", "VMDBRY3", "VMDULX4", "VMDULY4", "VMDBRX4", "VMDBRY4",
         "VMDAREA", "VMDAREA2", "VMDAREA3", "VMDAREA4", "VMDSTATUS1", "VMDSTATUS2", "VMDSTATUS3", "VMDSTATUS4", "VMDSENSE", "VMDSENSE2", "VMDSENSE3", "VMDSENSE4", "VMDLIGHTC"};
        /// <summary>
        /// Paired by index with VMDAREA_306_TBL, 29 entries each: 16 coordinates, then 4
        /// thresholds, 4 states, 4 sensitivities and one final flag.
        /// </summary>
        protected static string[] VMDAREA_PARAM_306_TBL =
        {"area1_ulx", "area1_uly", "area1_brx", "area1_bry", "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "area3_ulx", "area3_uly", "area3_brx", "area3_bry", "area4_ulx", "area4_uly", "area4_brx", "area4_bry",
         "area1_th", "area2_th", "area3_th", "area4_th", "area1_state", "area2_state", "area3_state", "area4_state", "area_sens", "area_sens2", "area_sens3", "area_sens4", "suspend_ld"};

        /// <summary>
        /// [AcDevice]-[SetData]-[1Param] 付加情報設定→実機へ送信するセットデータをカメラ別に編集 ※派生元のメソッドをオーバーライドしています
        /// </summary>
        /// <param name="strSetData">[INPUT]指定された付加情報設定の設定データ</param>
        /// <param name="iCGIhttpMethod">[OUTPUT]送信するCGIファイルのトランスファメソッド(GET or POST)</param>
        /// <param name="strCGIName">[OUTPUT]送信するCGIファイル名</param>
        /// <param name="strCGIParm">[OUTPUT]送信するCGIファイルのパラメータ</param>
        /// <returns>処理結果</returns>
        override protected int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRetCode = 0;   // DLLの戻り値
            DateTime dtStart = DateTime.Now;
            // If a found key has no later newline, IndexOf returns -1 and the computed length goes
            // negative. Substring then throws, and the general catch returns the error code. A
            // null strSetData fails at the first IndexOf in the same way.
            try
            {
                // Counts request groups, not entries. The image-adjust group adds three entries
                // but raises this by one, and only whether it is non-zero is used.
                int iCGICnt = 0;   // CGIの個数

                //画質調整1-12
                int i = 0;
                int j = 0;
                int k = 0;
                int l = 0;
                int m = 0;
                string str = null;
                string WHITEBAL = null;
                string CL_BW = null;
                // Collects "name=value" pairs for the current section. It is cleared after each
                // flush so sections do not mix.
                List<string> lstValue = new List<string>();
                // The three lists grow in step, one entry per request, and become the output
                // arrays.
                List<int> listCGIhttpMethod = new List<int>();
                List<string> listCGIName = new List<string>();
                List<string> listCGIParm = new List<string>();

                for (i = 0; i < IMAGE_ADJUST_306_TBL.Length; i++)
                {
                    j = 0;
                    k = 0;
                    l = 0;

                    //BWだけ特別処理
                    if(IMAGE_ADJUST_306_TBL[i] == "BW,")
                    {
                        // Unlike the other keys, "BW," is searched repeatedly. The loop ends after
                        // the first accepted match, or when no further match exists.
                        while (true)
                        {
                            // A match counts only when the key is preceded by a newline, so "BW,"
                            // inside another key is stepped over. A match at index 0 also counts
                            // as being at the start of a line.
                            if (j <= strSetData.Length)
                            {
                                j = strSetData.IndexOf(IMAGE_ADJUST_306_TBL[i], j);
                                if(j >= 0)
                                {
                                    str = (j == 0) ? "\n" : strSetData.Substring((j - 1), 1);
                                    if(str == "\n")
                                    {
                                        // For this key the value starts one character after the
                                        // key instead of two.
                                        k = j + IMAGE_ADJUST_306_TBL[i].Length + 1;
                                        // The length stops two characters short of the newline.
                                        // With the key at j=0, k=4; a newline at 9 gives l = 9 - 6
                                        // = 3, so characters 4 to 6 are taken.
                                        l = strSetData.IndexOf("\n", k) - (2 + k);
                                        WHITEBAL = strSetData.Substring(k, l);
                                        lstValue.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_306_TBL[i], WHITEBAL));
                                    }
                                    else
                                    {
                                        // Moves one past the rejected match so the next IndexOf
                                        // finds a later occurrence.
                                        j = j + 1;
                                        continue;
                                    }
                                }
                            }
                            break;
                        }
                        // Skips the general search below, so "BW," is never added a second time.
                        continue;
                    }

                    // Other keys take their first occurrence anywhere in the text, with no check
                    // for the start of a line.
                    j = strSetData.IndexOf(IMAGE_ADJUST_306_TBL[i], 0);
                    if (j >= 0)
                    {
                        // The value begins two characters past the key: "WDR" at j=10 gives k=15.
                        k = j + IMAGE_ADJUST_306_TBL[i].Length + 2;
                        // Two characters before the newline are left out. A newline at 20 gives l
                        // = 20 - 17 = 3, so the value is characters 15 to 17.
                        l = strSetData.IndexOf("\n", k) - (2 + k);
                        WHITEBAL = strSetData.Substring(k, l);
                        lstValue.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_306_TBL[i], WHITEBAL));
                    }
                }

                if (lstValue.Count > 0)
                {
                    //画質調整
                    iCGICnt++;
                    // The image-adjust group is three requests in this order: get_camdetail with
                    // the fixed picture=detail, then image_adjust twice with the same combined
                    // parameters.
                    listCGIhttpMethod.Add(1);
                    listCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    listCGIParm.Add(string.Format("picture=detail"));

                    listCGIhttpMethod.Add(1);
                    listCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    listCGIParm.Add(CombineCGIParms(lstValue));
                    listCGIhttpMethod.Add(1);
                    listCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    listCGIParm.Add(CombineCGIParms(lstValue));

                    // Cleared so the privacy keys start from an empty list.
                    lstValue.Clear();
                }

                //プライバシーゾーンをセット
                j = 0;
                for (m = 0; m < PRIVACYMODE_306_TBL.Length; m++)
                {
                    i = 0;
                    j = 0;
                    k = 0;

                    // Same offsets as the image keys: the value starts two characters after the
                    // key and ends two characters before the newline.
                    i = strSetData.IndexOf(PRIVACYMODE_306_TBL[m], 0);
                    if (i >= 0)
                    {
                        j = i + PRIVACYMODE_306_TBL[m].Length + 2;
                        k = strSetData.IndexOf("\n", j) - (2 + j);

                        WHITEBAL = strSetData.Substring(j, k);
                        lstValue.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_306_TBL[m], WHITEBAL));
                    }
                }
                if (lstValue.Count > 0)
                {
                    iCGICnt++;
                    listCGIhttpMethod.Add(1);
                    listCGIName.Add(string.Format("/cgi-bin/privacymode"));
                    listCGIParm.Add(CombineCGIParms(lstValue));

                    lstValue.Clear();
                }

                //AutoBackfocus
                i = 0;
                i = strSetData.IndexOf("CLBW", 0);
                if (i >= 0)
                {
                    // A single request of its own; i + 6 skips the four-letter key and two more
                    // characters.
                    j = i + 6;
                    k = strSetData.IndexOf("\n", j) - (2 + j);
                    CL_BW = strSetData.Substring(j, k);

                    iCGICnt++;
                    listCGIhttpMethod.Add(1);
                    listCGIName.Add(string.Format("/cgi-bin/back_focus"));
                    listCGIParm.Add(string.Format("cl_bw={0}", CL_BW));
                }

                //VMDAREAを取り込む
                for (m = 0; m < VMDAREA_306_TBL.Length; m++)
                {
                    i = 0;
                    j = 0;
                    k = 0;
                    i = strSetData.IndexOf(VMDAREA_306_TBL[m], 0);
                    if(i >= 0)
                    {
                        j = i + VMDAREA_306_TBL[m].Length + 2;
                        k = strSetData.IndexOf("\n", j) - (2 + j);
                        // When the value length works out to 0, two characters are taken instead.
                        // Take "VMDAREA" at i=0: j=9, and a newline at 11 gives k = 11 - 11 = 0. k
                        // becomes 2, so characters 9 and 10 are taken.
                        if (k != 0) { } else
                        {
                            k = 2;
                        }
                        // CL_BW is reused here to hold the VMD value.
                        CL_BW = strSetData.Substring(j, k);
                        lstValue.Add(string.Format("{0}={1}", VMDAREA_PARAM_306_TBL[m], CL_BW));
                    }
                }
                if (lstValue.Count > 0)
                {
                    iCGICnt++;
                    listCGIhttpMethod.Add(1);
                    listCGIName.Add(string.Format("/cgi-bin/set_vmdarea"));
                    listCGIParm.Add(CombineCGIParms(lstValue));

                    lstValue.Clear();
                }

                // With no group built, the ref arrays keep what the caller passed in. Otherwise
                // they are replaced as a whole, not appended to.
                if (iCGICnt > 0)
                {
                    iCGIhttpMethod = listCGIhttpMethod.ToArray();
                    strCGIName = listCGIName.ToArray();
                    strCGIParm = listCGIParm.ToArray();
                }

                //DLLの戻り値　正常をセット
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            // 予期された例外エラー発生
            catch (AdminConsoleException adminException)
            {
                WriteAppLog(adminException);

                //デバイス制御部エラーコードをリターンコードに設定
                iRetCode = adminException.ErrorCode;
            }
            // 予期しないエラー発生
            catch (Exception ex)
            {
                // Any exception from the parsing is logged and turned into the fixed
                // MakeDllRetCode pair, so no exception reaches the caller.
                WriteAppLog(ex);

                //DLLリターンコード(予期しないエラー発生)をセットし、リターン
                iRetCode = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                string strResult;
                // Runs on every path, so each call writes one timing line marked OK or NG.
                if (IsSuccess(iRetCode) == true)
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
            return iRetCode;
        }
    }
}
