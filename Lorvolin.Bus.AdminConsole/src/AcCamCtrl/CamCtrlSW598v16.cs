/*
 * Adds auto-focus patrol settings to the chain of one-parameter upload builders.
 * Setdata1ParamToUpload first lets CamCtrlSW598v15 and its bases fill the by-ref arrays of CGI
 * methods, names and parameters. Setdata1ParamToUploadAF then searches strSetData for the keys in
 * SET_AF_TBL and appends at most one /cgi-bin/set_patrol request. The AF step adds to all three
 * arrays together, so each index still describes one request.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Net.NetworkInformation;

using System.Diagnostics;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlSW598v16 : CamCtrlSW598v15
    {
        #region "定数"
        #region ユーザー定義
        // オート設定
        protected static string[] SET_AF_TBL = new string[1] {
        "PATROL_AF" };
        /// <summary>
        /// Parallel to SET_AF_TBL: entry i here is the CGI parameter name sent for the value found
        /// after key i of that table, so both tables must keep the same length and order.
        /// </summary>
        protected static string[] SET_PARAM_AF_TBL = new string[1] {
        "auto_focus" };
        #endregion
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
            int ret = 0;
            string strRet = "";
            DateTime start = DateTime.Now;
            try
            {
                ret = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }

                // Runs only after the inherited steps succeed, so the set_patrol request lands
                // after any requests they added.
                ret = Setdata1ParamToUploadAF(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }
            }
            catch (AdminConsoleException dex)
            {
                WriteAppLog(dex);
                ret = dex.ErrorCode;
            }
            catch (Exception Ex)
            {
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
                Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strRet));
            }
            return ret;
        }
        /// <summary>
        /// 付加情報設定_1パラメータ設定(autoFocus)
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethod"></param>
        /// <param name="strCGIName"></param>
        /// <param name="strCGIParm"></param>
        /// <returns></returns>
        protected int Setdata1ParamToUploadAF(
               string   strSetData,
            ref int[]   iCGIhttpMethod,
            ref string[]   strCGIName,
            ref string[]   strCGIParm
            )
        {
            int ret = 0;
            string strRet = "";
            DateTime start = DateTime.Now;

            AdminConsoleException ace = null;
            Exception Ex = null;

            int nParamCount = 0;
            int idx         = 0;
            int nPos_s      = 0;
            int nPos_e      = 0;
            int nLen        = 0;
            string strVal = null;

            List<string> strParam = new List<string>();
            List<int> iCGIMethod = new List<int>();
            List<string> CGIName = new List<string>();
            List<string> CGIParm = new List<string>();

            try
            {
                // Copies the incoming requests into lists so new ones can be appended. strCGIName
                // and strCGIParm must be at least as long as iCGIhttpMethod; otherwise the
                // indexing throws and the general catch returns 5006, 5002.
                foreach (int n1 in iCGIhttpMethod)
                {
                    iCGIMethod.Add(n1);
                    CGIName.Add(strCGIName[idx]);
                    CGIParm.Add(strCGIParm[idx]);
                    ++idx;
                }

                for (int i = 0; i < SET_AF_TBL.Length; ++i)
                {
                    nPos_s      = 0;
                    nPos_e      = 0;
                    nLen        = 0;

                    // IndexOf takes the first match anywhere in the text, not only at a line
                    // start. A missing key simply adds no parameter.
                    nPos_s = strSetData.IndexOf(SET_AF_TBL[i], 0);
                    if (nPos_s >= 0)
                    {
                        // The value starts two characters after the key and ends two characters
                        // before the next newline. For example, with PATROL_AF,"1" followed by CR
                        // LF at the start of the data, nPos_e is 0 + 9 + 2 = 11, the newline is at
                        // 14, nLen is 14 - 13 = 1 and strVal is "1".
                        nPos_e = nPos_s + SET_AF_TBL[i].Length + 2;
                        // If no newline follows, IndexOf returns -1 and nLen goes negative.
                        // Substring then throws, which ends in the code 5006, 5002.
                        nLen = strSetData.IndexOf("\n", nPos_e) - (2 + nPos_e);
                        strVal = strSetData.Substring(nPos_e, nLen);
                        strParam.Add(String.Format("{0}={1}", SET_PARAM_AF_TBL[i], strVal));
                    }
                }

                // All found values go into one request, whose parameter string CombineCGIParms
                // builds from the name=value list.
                if (strParam.Count > 0)
                {
                    ++nParamCount;

                    iCGIMethod.Add((int)(CommConst.cgi_http_method.HttpInform));

                    CGIName.Add(String.Format("/cgi-bin/set_patrol"));

                    CGIParm.Add(CombineCGIParms(strParam));
                    strParam.Clear();
                }

                // The by-ref arrays are replaced only when a request was added. Otherwise the
                // caller keeps its original arrays and the copied lists are dropped.
                if (nParamCount > 0)
                {
                    iCGIhttpMethod = iCGIMethod.ToArray();
                    strCGIName = CGIName.ToArray();
                    strCGIParm = CGIParm.ToArray();
                }

                // Reaching this line counts as success even when no key was found.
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
                Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strRet));
            }
            return ret;
        }
        #endregion
    }
}
