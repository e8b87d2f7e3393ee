/*
 * Turns one block of setting text into a list of HTTP requests for the camera.
 * Setdata1ParamToUpload looks up every key from four pairs of parallel tables in strSetData. Each
 * value it finds becomes a name=value pair, named by the entry at the same index in the paired
 * table. The pairs are grouped into POST requests in a fixed order: set_camfunc, then
 * get_camdetail followed by image_adjust twice for each image group, then set_vmdarea. The three
 * ref arrays stay index-aligned, so the method, path and parameter string of one request share one
 * index. The #define DEBUG compiles in the Debug.WriteLine timing line in the finally block.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Text;


using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Diagnostics;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Camera control for model number 111; it inherits from CamCtrlSW175 and overrides the model
    /// number and the conversion of setting text into upload requests.
    /// </summary>
    public class CamCtrlVT164 : CamCtrlSW175
    {
        /// <summary>
        /// Keys searched for in the setting text for set_camfunc; entry i pairs with
        /// SET_CAMFUNC_PARAM_384_TBL[i], so both arrays must keep the same order and length
        /// (seven).
        /// </summary>
        protected static string[] SET_CAMFUNC_384_TBL = new string[]
        {
            "PREHOME",
            "PREAUTO",
            "PRESELF",
            "PREIMHOLD",
            "ZOOM",
            "PTZDPMODE",
            "PRIVACY_BUTTON",
        };
        /// <summary>
        /// CGI parameter names for set_camfunc, matched by index; for example, a value found after
        /// "ZOOM" is sent as elzoom=value.
        /// </summary>
        protected static string[] SET_CAMFUNC_PARAM_384_TBL = new string[]
        {
            "hp",
            "atmode",
            "selfreturn",
            "imghold",
            "elzoom",
            "ptz_display",
            "priv_btn",
        };
        /// <summary>
        /// Keys for image_adjust, fourteen of them, matched by index to IMAGE_ADJUST_PARAM_384_TBL.
        /// "BW," keeps its comma because the upload method handles that exact string separately and
        /// accepts it only at the start of a line.
        /// </summary>
        protected static string[] IMAGE_ADJUST_384_TBL = new string[]
        {
            "WHITEBAL",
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
            "BVOL",
        };
        /// <summary>
        /// Parameter names for image_adjust; "black_white" receives the value read after "BW,".
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_384_TBL = new string[]
        {
            "whitebalance",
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
            "bvol",
        };
        /// <summary>
        /// A single key whose value, when it is 48 characters long, is packed into twelve hex
        /// digits before it is sent.
        /// </summary>
        protected static string[] IMAGE_ADJUST_384_TBL2 = new string[]
        {
            "CGI_IMAGE_ADJUST_MASKAREA",
        };
        /// <summary>
        /// The name already contains "mask=set&amp;", so the finished pair reads
        /// mask=set&amp;maskarea=HEX.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_384_TBL2 = new string[]
        {
            "mask=set&maskarea",
        };
        /// <summary>
        /// Keys for set_vmdarea: sixteen keys (four for each of areas one to four), then further
        /// per-area keys, PRENO and a final VMDLIGHTC. There are thirty entries, matched by index
        /// to VMDAREA_PARAM_384_TBL.
        /// </summary>
        protected static string[] VMDAREA_384_TBL = new string[]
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
        /// <summary>
        /// The PRENO slot holds the literal "preno=0". The upload method adds it unchanged on every
        /// call without reading the setting text.
        /// </summary>
        protected static string[] VMDAREA_PARAM_384_TBL = new string[]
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

        /// <summary>
        /// The model number reported by this class is fixed at 111.
        /// </summary>
        public override int ModelNo { get { return 111; } }
        public CamCtrlVT164()
        {
        }

        /// <summary>
        /// Builds one POST request per list entry: set_camfunc, then get_camdetail plus two
        /// image_adjust requests for each image group that found keys, then set_vmdarea. Returns a
        /// DLL code from MakeDllRetCode. The ref arrays are replaced only at the end of a
        /// successful parse; an exception before that leaves them as the caller passed them.
        /// </summary>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Starts at 0 and is always overwritten, either by the success code or by an error
            // code from a catch block.
            int nRet = 0;
            AdminConsoleException adminConsoleException = null;
            Exception exception = null;
            // Counts groups, not requests: an image group adds three requests but raises this by
            // one. It only decides whether the ref arrays get assigned.
            int nIndex = 0;
            int nStructurePosition1 = 0;
            int nStructurePosition2 = 0;
            string strCamFunc = null;
            // Collects the pairs for the group being built. It is cleared after each group is
            // flushed so that pairs never carry into the next request.
            List<string> lstPar = new List<string>();
            List<int> lstCGI = new List<int>();
            List<string> lstCGIName = new List<string>();
            List<string> lstCGIParam = new List<string>();
            string strResult = "NG";
            // Start time for the elapsed-time debug line written in finally.
            DateTime start = DateTime.Now;
            try
            {
                #region CAM_FUNC_TBL

                //CAM_FUNC_TBL
                for (int i = 0; i < SET_CAMFUNC_384_TBL.Length; i++)
                {
                    strCamFunc = null;
                    nStructurePosition1 = 0;
                    nStructurePosition2 = 0;

                    // IndexOf returns the first occurrence anywhere in the text. A missing key
                    // only skips that parameter.
                    nStructurePosition1 = strSetData.IndexOf(SET_CAMFUNC_384_TBL[i], 0);
                    if (0 <= nStructurePosition1)
                    {
                        // The value starts two characters after the key and ends two characters
                        // before the next newline. Example: "ZOOM" (length 4) at 10 starts at 16;
                        // with a newline at 21 the length is 21 - (2 + 10 + 4 + 2) = 3, so
                        // characters 16 to 18 are taken.
                        nStructurePosition2 = strSetData.IndexOf("\n", nStructurePosition1 + SET_CAMFUNC_384_TBL[i].Length + 2) - (2 + nStructurePosition1 + SET_CAMFUNC_384_TBL[i].Length + 2);
                        strCamFunc = strSetData.Substring((nStructurePosition1 + SET_CAMFUNC_384_TBL[i].Length + 2), nStructurePosition2);

                        lstPar.Add(string.Format("{0}={1}", SET_CAMFUNC_PARAM_384_TBL[i], strCamFunc));
                    }
                }
                // A set_camfunc request is added only when at least one key was found;
                // CombineCGIParms joins the pairs into one parameter string.
                if (0 < lstPar.Count)
                {
                    nIndex++;
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/set_camfunc"));
                    lstCGIParam.Add(CombineCGIParms(lstPar));
                    lstPar.Clear();
                }

                //IMAGE_ADJUST_TBL
                for (int i = 0; i < IMAGE_ADJUST_384_TBL.Length; i++)
                {
                    strCamFunc = null;
                    nStructurePosition1 = 0;
                    nStructurePosition2 = 0;

                    // "BW," counts only where the character before it is a newline, so the same
                    // letters elsewhere in the text are skipped over.
                    if (IMAGE_ADJUST_384_TBL[i] == "BW,")                    
                    {
                        // Moves one position past each rejected hit. It stops when a match is
                        // accepted, when IndexOf finds nothing more, or when the position passes
                        // the end of the text.
                        while (nStructurePosition1 <= strSetData.Length)
                        {
                            nStructurePosition1 = strSetData.IndexOf(IMAGE_ADJUST_384_TBL[i], nStructurePosition1);
                            if (0 > nStructurePosition1)
                            {
                                break;
                            }

                            // Reads the single character just before the hit to test whether the
                            // hit starts a line.
                            string strStr = strSetData.Substring(nStructurePosition1 - 1, 1);
                            if (strStr == "\n")
                            {
                                // The key already includes its comma, so the value starts one
                                // character after the key instead of two; it still ends two
                                // characters before the newline. Example: "BW," at 40 starts at
                                // 44; with a newline at 47 the length is 47 - (2 + 40 + 3 + 1) =
                                // 1.
                                nStructurePosition2 = strSetData.IndexOf("\n", nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 1) - (2 + nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 1);
                                strCamFunc = strSetData.Substring((nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 1), nStructurePosition2);

                                lstPar.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL[i], strCamFunc));

                                break;
                            }
                            nStructurePosition1++;
                        }
                        // Skips the generic lookup below, which must not run again for "BW,".
                        continue;
                    }                    

                    // Other image keys use their first occurrence, with the value starting two
                    // characters after the key, as in the set_camfunc loop.
                    nStructurePosition1 = strSetData.IndexOf(IMAGE_ADJUST_384_TBL[i], 0);
                    if (0 <= nStructurePosition1)
                    {
                        nStructurePosition2 = strSetData.IndexOf("\n", nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 2) - (2 + nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 2);
                        // A negative length usually means no newline follows (IndexOf returned
                        // -1). The value then runs up to the next double quote, with no
                        // two-character trim.
                        if (0 > nStructurePosition2)
                        {
                            nStructurePosition2 = strSetData.IndexOf("\"", nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 2) - (nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 2);
                        }
                        strCamFunc = strSetData.Substring((nStructurePosition1 + IMAGE_ADJUST_384_TBL[i].Length + 2), nStructurePosition2);

                        lstPar.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL[i], strCamFunc));
                    }
                }


                // Queues three requests: get_camdetail with picture=detail, then image_adjust
                // twice. Both image_adjust requests carry the same parameter string because lstPar
                // is cleared only after both are built.
                if (0 < lstPar.Count)
                {
                    nIndex++;
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCGIParam.Add(string.Format("picture=detail"));
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParam.Add(CombineCGIParms(lstPar));
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParam.Add(CombineCGIParms(lstPar));
                    lstPar.Clear();
                }
                //IMAGE_ADJUST_TBL2
                for (int i = 0; i < IMAGE_ADJUST_384_TBL2.Length; i++)
                {
                    strCamFunc = null;
                    nStructurePosition1 = 0;
                    nStructurePosition2 = 0;

                    // The only entry in this table is the mask key, so this branch is the one that
                    // runs. Its value is packed into hex instead of being sent as text.
                    if (IMAGE_ADJUST_384_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        nStructurePosition1 = strSetData.IndexOf(IMAGE_ADJUST_384_TBL2[i], 0);
                        if (0 <= nStructurePosition1)
                        {
                            nStructurePosition2 = strSetData.IndexOf("\n", nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2) - (2 + nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2);
                            if (0 > nStructurePosition2)
                            {
                                nStructurePosition2 = strSetData.IndexOf("\"", nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2) - (nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2);
                            }
                            strCamFunc = strSetData.Substring((nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2), nStructurePosition2);
                            string str = strCamFunc;
                            StringBuilder exploresb = new StringBuilder();
                            // A 48-character value is read as six groups of eight characters. Any
                            // other length sends twelve zero digits, which keeps the output length
                            // the same.
                            if (str.Length == 48)
                            {
                                // The loop header adds 7 and the body adds 1 more, so j advances
                                // by 8: 0, 8, ..., 40.
                                for (int j = 0; j < str.Length; j += 7)
                                {
                                    int iResult = 0;
                                    int jCount = 7;
                                    // Builds one byte per group, first character as the highest
                                    // bit: the character at kCount is parsed and shifted left by 7
                                    // - kCount, and characters that are not digits add nothing.
                                    // Example: "10000001" gives (1 << 7) + (1 << 0) = 129, written
                                    // as "81".
                                    for (int kCount = 0; kCount < 8; kCount++)
                                    {
                                        string strBuff = str.Substring(kCount + j, 1);
                                        int iBuff;
                                        if (true == int.TryParse(strBuff, out iBuff))
                                        {
                                            iResult = (iBuff << jCount) + iResult;
                                        }

                                        jCount--;
                                    }
                                    // Two hex digits per group; six groups give twelve digits,
                                    // which are uppercased below.
                                    exploresb.Append(string.Format("{0:x2}", iResult));
                                    j += 1;
                                }
                            }
                            else
                            {
                                exploresb.Append("000000000000");
                            }

                            string ret = exploresb.ToString();
                            ret = ret.ToUpper();
                            lstPar.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL2[i], ret));
                        }
                    }
                    else
                    {

                        // Any other entry here would be sent as its raw value in upper case, using
                        // the same newline-or-quote extraction.
                        nStructurePosition1 = strSetData.IndexOf(IMAGE_ADJUST_384_TBL2[i], 0);
                        if (0 <= nStructurePosition1)
                        {
                            nStructurePosition2 = strSetData.IndexOf("\n", nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2) - (2 + nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2);
                            if (0 > nStructurePosition2)
                            {
                                nStructurePosition2 = strSetData.IndexOf("\"", nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2) - (nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2);
                            }
                            strCamFunc = strSetData.Substring((nStructurePosition1 + IMAGE_ADJUST_384_TBL2[i].Length + 2), nStructurePosition2);
                            string str = strCamFunc;
                            str = str.ToUpper();
                            lstPar.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_384_TBL2[i], str));
                        }
                    }
                }


                if (0 < lstPar.Count)
                {
                    nIndex++;
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCGIParam.Add(string.Format("picture=detail"));
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParam.Add(CombineCGIParms(lstPar));
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParam.Add(CombineCGIParms(lstPar));
                    lstPar.Clear();
                }

                //VMDAREA_TBL
                for (int i = 0; i < VMDAREA_384_TBL.Length; i++)
                {
                    // PRENO is never looked up in the text; its slot always adds "preno=0". As a
                    // result lstPar is never empty after this loop, and a set_vmdarea request is
                    // always queued.
                    if (VMDAREA_384_TBL[i] == "PRENO")
                    {
                        lstPar.Add(string.Format("{0}", VMDAREA_PARAM_384_TBL[i]));
                        continue;
                    }

                    strCamFunc = null;
                    nStructurePosition1 = 0;
                    nStructurePosition2 = 0;
                    // Extracts the value the same way as the set_camfunc loop, with no
                    // double-quote fallback.
                    nStructurePosition1 = strSetData.IndexOf(VMDAREA_384_TBL[i], 0);
                    if (0 <= nStructurePosition1)
                    {
                        nStructurePosition2 = strSetData.IndexOf("\n", nStructurePosition1 + VMDAREA_384_TBL[i].Length + 2) - (2 + nStructurePosition1 + VMDAREA_384_TBL[i].Length + 2);
                        // A computed length of zero is widened to two, so the two characters at
                        // the value position are sent instead of an empty value.
                        if (0 == nStructurePosition2)
                        {
                            nStructurePosition2 = 2;
                        }
                        strCamFunc = strSetData.Substring((nStructurePosition1 + VMDAREA_384_TBL[i].Length + 2), nStructurePosition2);

                        lstPar.Add(string.Format("{0}={1}", VMDAREA_PARAM_384_TBL[i], strCamFunc));
                    }
                }
                if (0 < lstPar.Count)
                {
                    nIndex++;
                    lstCGI.Add((int)eHTTP_REQUEST_METHODS.POST);  
                    lstCGIName.Add(string.Format("/cgi-bin/set_vmdarea"));
                    lstCGIParam.Add(CombineCGIParms(lstPar));
                    lstPar.Clear();
                }
                // set_vmdarea is always queued, so nIndex is at least one here and the arrays are
                // assigned whenever parsing finishes. The arrays stay aligned because every
                // request adds to all three lists together.
                if (0 < nIndex)
                {
                    iCGIhttpMethod = lstCGI.ToArray();
                    strCGIName = lstCGIName.ToArray();
                    strCGIParm = lstCGIParam.ToArray();
                }
                #endregion

                //※アップロード成功
                nRet = AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ace)
            {
                // An AdminConsoleException already carries a DLL code, which is logged and then
                // returned as it is.
                adminConsoleException = ace;
                WriteAppLog(adminConsoleException);
                nRet = adminConsoleException.ErrorCode;
            }
            catch (Exception e)
            {
                // Any other exception, such as an out-of-range Substring on malformed text, is
                // logged and mapped to (5006, 5002).
                exception = e;
                WriteAppLog(exception);
                nRet = AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // The OK/NG label only feeds the debug timing line; it does not change nRet.
                if (true == AcRecCamCtrl.DeviceCtrl.IsSuccess(nRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                var ts = DateTime.Now - start;
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strResult));


            }

            return nRet;
        }
    } // class CamCtrlVT164
}
