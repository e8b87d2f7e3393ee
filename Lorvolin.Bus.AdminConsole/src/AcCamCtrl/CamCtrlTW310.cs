/*
 * Camera control for the model whose ModelNo is 87, built on CamCtrlSP306 and overriding the
 * setup-file names and several data builders. Setdata1ParamToUpload turns lines of the text set
 * data into requests in two groups: one from the 18-entry key tables and one for the mask area.
 * Each group becomes a get_camdetail read followed by two image_adjust calls. GetSetdata_Mask
 * reads the mask area from the camera's image_adjust page and appends it to the collected bytes as
 * a CGI_IMAGE_ADJUST_MASKAREA entry, which is the key the upload builder looks for. The merge
 * builder and GetCamEvr override their base versions with bodies that send no requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

using System.Diagnostics;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlTW310 : CamCtrlSP306
    {
        #region "定数"
        #region 機種依存
        // 付加情報設定_新アドバンス機能設定のセットデータ文字列
        protected static string[] IMAGE_ADJUST_TW310_TBL = new string[18] {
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
        "FACESD", 
        "RVOL", 
        "BVOL"};

        // 付加情報設定_新アドバンス機能設定の送信データ文字列
        protected static string[] IMAGE_ADJUST_PARAM_TW310_TBL = new string[18] {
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
        "sd_face", 
        "rvol", 
        "bvol"};

        // 付加情報設定_新カメラ設定情報にて取得した機種依存のセットデータ文字列
        protected static string[] IMAGE_ADJUST_TW310_TBL2 = new string[1] {
        "CGI_IMAGE_ADJUST_MASKAREA"};

        // 付加情報設定_新カメラ設定情報にて取得した機種依存の送信データ文字列
        protected static string[] IMAGE_ADJUST_PARAM_TW310_TBL2 = new string[1] {
        "mask=set&maskarea"};
        #endregion
        #endregion

        #region "プロパティ"
        #region 機種番号
        /// <summary>
        /// 機種番号
        /// </summary>
        public override int ModelNo
        {
            get
            {
                return 87;
            }
        }
        #endregion
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// The base constructor runs before this body, so these two values take effect over
        /// anything CamCtrlSP306 assigned to the same fields.
        /// </summary>
        public CamCtrlTW310()
        {
            // 新ファイル（カメラ設定情報）の保存先ファイル名設定
            this.m_NewSetupFileName = "tw310setup.dat";

            // 新ファイル（カメラ設定情報）の保存先フォルダ設定
            this.m_SetupFolerName = "C:\\";
        }
        #endregion

        #region "1パラメータ設定データ作成"
        /// <summary>
        /// 1パラメータ設定データ作成
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethod"></param>
        /// <param name="strCGIName"></param>
        /// <param name="strCGIParm"></param>
        /// <returns></returns>
        protected override int Setdata1ParamToUpload(
               string   strSetData,
            ref int[]   iCGIhttpMethod,
            ref string[]   strCGIName,
            ref string[]   strCGIParm
            )
        {
            // Unlike the SW598 builders, this does not call the base version, and the lists start
            // empty. When any parameter is found, the caller's arrays are replaced with only the
            // requests built here. When none is found, they are left as passed in.
            int ret = 0;
            string strRet = "";
            DateTime start = DateTime.Now;

            AdminConsoleException ace = null;
            Exception Ex = null;

            int nParamCount = 0;
            int nPos_s      = 0;
            int nPos_e      = 0;
            int nLen        = 0;

            string pVal = null;
            string strVal = null;
            string strSubVal = null;
            int jdx = 0;
            int jWk = 0;
            int jAdd = 0;
            int nBitCount = 0;              //ビットカウント

            StringBuilder ParamSb = null;

            List<string> strParam = new List<string>();
            List<int> iCGIMethod = new List<int>();
            List<string> CGIName = new List<string>();
            List<string> CGIParm = new List<string>();

            try
            {
                // The two tables are parallel: key i of IMAGE_ADJUST_TW310_TBL is sent under the
                // name at index i of IMAGE_ADJUST_PARAM_TW310_TBL, so both must keep the same
                // length and order.
                for (int i = 0; i < IMAGE_ADJUST_TW310_TBL.Length; ++i)
                {
                    nPos_s      = 0;
                    nPos_e      = 0;
                    nLen        = 0;

                    // The "BW," key carries its own comma, so the value starts one character after
                    // the key rather than two. Only a match at the very start of the data or right
                    // after a newline is accepted, so "BW," occurring inside another line is
                    // skipped.
                    if(IMAGE_ADJUST_TW310_TBL[i] == "BW," )
                    {
                        while (true)
                        {
                            // Guards the search start, because IndexOf throws when the start index
                            // is past the end of the string.
                            if (nPos_s > strSetData.Length)
                            {
                                break;
                            }

                            nPos_s = strSetData.IndexOf(IMAGE_ADJUST_TW310_TBL[i], nPos_s);
                            if(nPos_s < 0)
                            {
                                break;
                            }

                            // 行頭でなければ無関係なので処理しない
                            pVal = (nPos_s > 0) ? strSetData.Substring(nPos_s - 1, 1) : "\n";
                            if (pVal == "\n")
                            {
                                // Example: for a line BW,"2" followed by CR LF at position 0,
                                // nPos_e is 0 + 3 + 1 = 4, the newline is at 7, nLen is 7 - 6 = 1
                                // and strVal is "2".
                                nPos_e = nPos_s + IMAGE_ADJUST_TW310_TBL[i].Length + 1;
                                nLen = strSetData.IndexOf("\n", nPos_e) - (2 + nPos_e);
                                strVal = strSetData.Substring(nPos_e, nLen);
                                strParam.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_TW310_TBL[i], strVal));
                                // Only the first line-start match is used.
                                break;
                            }
                            // Steps one character past a match that is not at a line start and
                            // searches again, so the loop always moves forward.
                            nPos_s = nPos_s + 1;
                        }
                    }
                    else
                    {
                        // Other keys use the first match anywhere in the data and skip two
                        // characters after the key. A missing key adds nothing.
                        nPos_s = strSetData.IndexOf(IMAGE_ADJUST_TW310_TBL[i], 0);
                        if (nPos_s >= 0)
                        {
                            nPos_e = nPos_s + IMAGE_ADJUST_TW310_TBL[i].Length + 2;
                            // With no newline after the value, nLen is negative, Substring throws,
                            // and the method returns 5006, 5002 without changing the caller's
                            // arrays.
                            nLen = strSetData.IndexOf("\n", nPos_e) - (2 + nPos_e);
                            strVal = strSetData.Substring(nPos_e, nLen);
                            strParam.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_TW310_TBL[i], strVal));
                        }
                    }
                }

                // Found values form one group of three requests in this order: a get_camdetail
                // read with picture=detail, then two image_adjust calls carrying the same combined
                // parameter string.
                if (strParam.Count > 0)
                {
                    ++nParamCount;

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/get_camdetail"));

                    CGIParm.Add(String.Format("picture=detail"));

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/image_adjust"));

                    CGIParm.Add(CombineCGIParms(strParam));

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/image_adjust"));

                    CGIParm.Add(CombineCGIParms(strParam));

                    // Clearing lets the mask loop below reuse strParam for its own separate group.
                    strParam.Clear();
                }

                for (int i = 0; i < IMAGE_ADJUST_TW310_TBL2.Length; ++i)
                {
                    nPos_s      = 0;
                    nPos_e      = 0;
                    nLen        = 0;

                    // With the current one-entry table this branch is always taken. The else
                    // branch handles any other key without the bit conversion.
                    if (IMAGE_ADJUST_TW310_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        nPos_s = strSetData.IndexOf(IMAGE_ADJUST_TW310_TBL2[i], 0);
                        if (nPos_s >= 0)
                        {
                            nPos_e = nPos_s + IMAGE_ADJUST_TW310_TBL2[i].Length + 2;
                            // 改行、もしくは終端で終わる
                            nLen = strSetData.IndexOf("\n", nPos_e) - (2 + nPos_e);
                            // When no newline follows, IndexOf gives -1 and nLen is below zero, so
                            // the value ends at the next double quote instead. This covers an
                            // entry with nothing after it, such as the one GetSetdata_Mask
                            // appends. If neither is found, Substring throws.
                            if (nLen < 0)
                            {
                                nLen = strSetData.IndexOf("\"", nPos_e) - nPos_e;
                            }

                            pVal = strSetData.Substring(nPos_e, nLen);

                            ParamSb = new StringBuilder();

                            // A 48-character value is read as 6 groups of 8 characters. In each
                            // group the first character is bit 7 and the last is bit 0, and each
                            // byte is written as two hex digits, giving 12 digits in all. For
                            // example, 11111111 followed by forty 0 characters gives FF0000000000.
                            // Any other length sends twelve zeros instead.
                            if (pVal.Length == 48)
                            {
                                for (jWk = 0; jWk < pVal.Length;)
                                {
                                    jAdd = 0;
                                    nBitCount = 7;
                                    for (jdx = 0; jdx < 8; ++jdx)
                                    {
                                        strSubVal = pVal.Substring(jdx + jWk, 1);
                                        Int32 i32 = 0;
                                        // A character that does not parse as a number leaves its
                                        // bit at 0.
                                        if (Int32.TryParse(strSubVal, out i32) == true)
                                        {
                                            jAdd = (i32 << nBitCount) + jAdd;
                                        }
                                        --nBitCount;
                                    }
                                    jWk += 1;
                                    ParamSb.Append(String.Format("{0:x2}", jAdd));
                                    // Together with the increment above, this moves jWk forward by
                                    // 8 to the start of the next group.
                                    jWk += (8 - 1);
                                }
                            }
                            else
                            {
                                ParamSb.Append("000000000000");
                            }

                            strVal = ParamSb.ToString();
                            // Turns the lowercase output of the x2 format into capitals, for
                            // example ff into FF.
                            strVal = strVal.ToUpper();

                            strParam.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_TW310_TBL2[i], strVal));
                        }
                    }
                    else
                    {
                        // Any other key is copied as text, upper-cased, using the same rules for
                        // where the value ends.
                        nPos_s = strSetData.IndexOf(IMAGE_ADJUST_TW310_TBL2[i], 0);
                        if (nPos_s >= 0)
                        {
                            nPos_e = nPos_s + IMAGE_ADJUST_TW310_TBL2[i].Length + 2;
                            // 改行、もしくは終端で終わる
                            nLen = strSetData.IndexOf("\n", nPos_e) - (2 + nPos_e);
                            if (nLen < 0)
                            {
                                nLen = strSetData.IndexOf("\"", nPos_e) - nPos_e;
                            }

                            strVal = strSetData.Substring(nPos_e, nLen);
                            strVal = strVal.ToUpper();

                            strParam.Add(String.Format("{0}={1}", IMAGE_ADJUST_PARAM_TW310_TBL2[i], strVal));
                        }
                    }
                }

                // The mask group is built like the first group, so data holding both kinds of
                // setting yields six requests.
                if (strParam.Count > 0)
                {
                    ++nParamCount;

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/get_camdetail"));

                    CGIParm.Add(String.Format("picture=detail"));

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/image_adjust"));

                    CGIParm.Add(CombineCGIParms(strParam));

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/image_adjust"));

                    CGIParm.Add(CombineCGIParms(strParam));

                    strParam.Clear();
                }

                // The caller's arrays are replaced only when at least one group was added.
                if (nParamCount > 0)
                {
                    iCGIhttpMethod = iCGIMethod.ToArray();
                    strCGIName = CGIName.ToArray();
                    strCGIParm = CGIParm.ToArray();
                }

                ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException dex)
            {
                ace = dex;
                WriteAppLog(ace);
                ret = ace.ErrorCode;
            }
            catch (Exception Ex1)
            {
                Ex = Ex1;
                WriteAppLog(Ex);
                ret = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(ret))
                {
                    strRet = "OK";
                }
                else
                {
                    strRet = "NG";
                }
                TimeSpan ts = DateTime.Now - start;
                // Logged through Debug.WriteLine, which is compiled only in DEBUG builds.
                Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strRet));
            }
            return ret;
        }
        #endregion

        #region "複数パラメータ設定（マージ）データ作成"
        /// <summary>
        /// 複数パラメータ設定（マージ）データ作成
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethodList"></param>
        /// <param name="strCGINameList"></param>
        /// <param name="strCGIParmList"></param>
        /// <param name="brebootList"></param>
        /// <param name="mergeFlg"></param>
        /// <returns></returns>
        protected override int Setdata3ParamMergeFlgToUpload(
               string   strSetData,
               List<int>   iCGIhttpMethodList,
               List<string>   strCGINameList,
               List<string>   strCGIParmList,
               List<bool>   brebootList,
               long mergeFlg
            )
        {
            // Builds no requests. The lists are left as passed, and 0 is returned for every input,
            // whatever mergeFlg holds.
            return 0;
        }
        #endregion

        #region "カメラ部類似情報「マスク値」データ取得 "
        /// <summary>
        /// カメラ部類似情報「マスク値」データ取得
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="resData"></param>
        /// <param name="bHttps"></param>
        /// <returns></returns>
        protected override int GetSetdata_Mask(
            IPAddress  ipAddr,
            ref byte[]   resData,
            [MarshalAs(UnmanagedType.U1)] bool     bHttps
            )
        {
            int ret = 0;
            string strRet = "";
            DateTime start = DateTime.Now;

            const string strMask = "mask=start";
            const string strSerchMask = "var sMaskArea=";

            WebResult wr = null;
            AdminConsoleException ace = null;
            Exception Ex = null;
            ProtocolHttp p = null;

            int nPos = 0;
            string strUri = "";
            string strWk = "";
            string strTmp = "";
            string strPass = "";
            string strUser = "";
            int nPort = 0;

            int index = 0;

            byte[] byteMask = null;
            byte[] byteMask2 = null;

            try
            {

                // Credentials and port are read from inherited fields at call time, so those
                // fields need their values before this method runs.
                strPass = m_strAdminPassword;
                strUser = m_strAdminUserName;
                nPort = m_nHttpPortNo;

                // HTTP
                p = new ProtocolHttp(ipAddr, nPort, strUser, strPass);

                strUri = "/cgi-bin/image_adjust?" + strMask;
                if (bHttps == true)
                {
                    // For HTTPS, the request host is set from the text that ConvertIp.ToString
                    // makes from the address bytes.
                    p.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                wr = p.HttpGet(strUri, ProtocolHttp.ResponseTypes.String, bHttps);
                if (!p.IsSuccess(wr.StatusCode))
                {
                    // A failing HTTP status is thrown with a code built from 5007 and that status,
                    // and the first catch returns it.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, wr.StatusCode));
                }

                strWk = string.Copy(wr.ResponseString);

                int wNextPos = 0;

                Encoding sjis = Encoding.UTF8;
        
                wNextPos = 0;
                // The mask value is the text between "var sMaskArea=" and the next semicolon; for
                // example, var sMaskArea=X; gives X. If no semicolon follows, Substring throws and
                // the method returns 5007, 5002.
                wNextPos = strWk.IndexOf(strSerchMask, 0);
                nPos = wNextPos + strSerchMask.Length;
                index = strWk.IndexOf(";", nPos) - nPos;
                strTmp = strWk.Substring(nPos, index);

                // setする文字列作成
                strWk = "CGI_IMAGE_ADJUST_MASKAREA," + strTmp;
                // The new entry is UTF-8 encoded and placed directly after the existing bytes. No
                // separator is added here, so the existing data decides what comes before the key.
                byteMask2 = new byte[sjis.GetByteCount(strWk)];
                byteMask2 = sjis.GetBytes(strWk);

                // resData must not be null; otherwise reading its Length throws and the general
                // catch returns 5007, 5002.
                byteMask = new byte[(resData.Length) + (byteMask2.Length)];
                Array.Copy(resData, 0, byteMask, 0, resData.Length);
                Array.Copy(byteMask2, 0, byteMask, (resData.Length), byteMask2.Length);
                // resData is replaced only once the combined array is complete, so any earlier
                // failure leaves the caller's bytes untouched.
                resData = byteMask;

                ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException dex)
            {
                ace = dex;
                WriteAppLog(ace);
                ret = ace.ErrorCode;
            }
            catch (Exception Ex1)
            {
                Ex = Ex1;
                WriteAppLog(Ex);
                ret = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(ret))
                {
                    strRet = "OK";
                }
                else
                {
                    strRet = "NG";
                }
                TimeSpan ts = DateTime.Now - start;
                Debug.WriteLine(String.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strRet));
            }
            return ret;
        }
        #endregion

        #region "カメラ部データ取得"

        /// <summary>
        /// カメラ部データ取得
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="numData"></param>
        /// <param name="addData"></param>
        /// <param name="sizeData"></param>
        /// <param name="resData"></param>
        /// <param name="bHttps"></param>
        /// <returns></returns>
        protected override int GetCamEvr(
             IPAddress  ipAddr,         // in 
            ref byte[]   numData,       // out
            ref byte[]    addData,      // out
            ref byte[]   sizeData,      // out
            ref byte[]   resData,       // out
            [MarshalAs(UnmanagedType.U1)] bool bHttps
            )
        {
            int ret = 0;
            string strRet = "";
            DateTime start = DateTime.Now;

            // All four outputs are set to null and no request is sent. ipAddr is used only in the
            // debug log, and the try block only builds the OK code.
            addData = null;
            sizeData = null;
            resData = null;
            numData = null;
            try
            {
                ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException dex)
            {
                WriteAppLog(dex);
                ret = dex.ErrorCode;
            }
            catch (Exception Ex)
            {
                WriteAppLog(Ex);
                ret = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(ret))
                {
                    strRet = "OK";
                }
                else
                {
                    strRet = "NG";
                }
                TimeSpan ts = DateTime.Now - start;
                Debug.WriteLine(String.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strRet));
            }
            return ret;
        }
        #endregion
    }
}
