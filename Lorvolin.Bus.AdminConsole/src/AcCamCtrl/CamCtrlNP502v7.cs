/*
 * Adds i-VMD bitmap settings to setting data downloaded from a camera. GetSetdata_iVMDBitmap runs
 * only when resData already mentions IVMDINFO. It then sends one HTTP GET for each of four
 * conditions and finds each key of SET_IVMD_502_TBL in the reply. Each value is appended to
 * resData as a UTF-8 text line. Credentials and the HTTP port come from the inherited m_ fields.
 * Failures are caught, logged and returned as codes, and finally writes the elapsed time and OK/NG
 * to debug output.
 */
using System;
using System.Text;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

using Protocol = Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// NP502 variant that appends i-VMD bitmap settings to downloaded setting data.
    /// </summary>
    public class CamCtrlNP502v7 : CamCtrlNP502
    {
        //####################
        // iVMDビットマップdata
        //####################

        // 付加情報設定2のiVMDビットマップデータ
        protected static string[] SET_IVMD_502_TBL =
        {
            "bitmap_det1=",
            "bitmap_det2=",
            "bitmap_det3=",
            "bitmap_mask="
        };

        /// <summary>
        /// 付加情報設定2のi-VMDビットマップデータを取得(存在するのは通信カメラのみ)
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="resData">設定データ格納領域</param>
        /// <returns>終了ステータス</returns>
        protected override int GetSetdata_iVMDBitmap(IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            int nRet = ReturnCode.NOT_INITIALIZED;

            AdminConsoleException ace = null;
            Exception ex = null;
            ProtocolHttp acHttp = null;

            string strRes = null;
            string strSetName = null;
            string strVal = null;
            string strAddData = null;
            byte[] tmpData = null;
            int indexS;
            int byteLen;

            // resData must be non-null here. When IVMDINFO is absent, resData is returned
            // unchanged with success.
            if (System.Text.Encoding.ASCII.GetString(resData).IndexOf("IVMDINFO", 0) < 0)
            {
                //IVMDINFOというサービスが無いのでスキップ
                return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }

            // The start time is taken only after the IVMDINFO check, so an early skip writes no
            // debug timing line.
            DateTime dtBeforeTime = DateTime.Now;
            try
            {
                ////付加情報設定部分
                acHttp = null;

                //3.HTTPコマンドでパラメータを取得
                string strAdminPass = m_strAdminPassword;
                string strAdminName = m_strAdminUserName;
                int nHttpPort = m_nHttpPortNo;
                // Uses the inherited admin user, password and HTTP port, not values passed by the
                // caller.
                acHttp = new ProtocolHttp(ipAddr, nHttpPort, strAdminName, strAdminPass);
                if (true == bHttps)
                {
                    acHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // sel_condition runs from 1 to 4, and each fetch appends 4 lines, so 16 lines are
                // added on full success. On a failure, resData keeps the lines already appended,
                // because it is a ref parameter.
                for (int i = 1; i <= 4; i++)
                {
                    string reqCmd = string.Format("/cgi-bin/get_ivmd_bitmap?sel_condition={0}", i);
                    WebResult webres = acHttp.HttpGet(reqCmd, ProtocolHttp.ResponseTypes.String, bHttps);
                    // A failed status stops all remaining conditions. The HTTP status code is
                    // carried inside an E_DOWNLOAD_SETTING return code.
                    if (false == acHttp.IsSuccess(webres.StatusCode))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, webres.StatusCode));
                    }

                    strRes = string.Copy(webres.ResponseString);

                    // Appended lines are encoded as UTF-8, while the IVMDINFO check above reads
                    // resData as ASCII.
                    System.Text.Encoding enc = System.Text.Encoding.UTF8;
                    //r4.2.66 i-VMD
                    for (int j = 0; j < SET_IVMD_502_TBL.Length; j++)
                    {
                        // Each key is searched from the start of the reply, so only its first
                        // occurrence counts and the key order in the reply does not matter. A
                        // missing key ends the whole call with an internal-error code.
                        indexS = 0;
                        //要素
                        indexS = strRes.IndexOf(SET_IVMD_502_TBL[j], 0);
                        //存在チェック
                        if (indexS < 0)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_INTERNALERROR));
                        }

                        // Value length runs from just after the key to the next CRLF. With no
                        // CRLF, IndexOf returns -1, the length goes negative, and the value then
                        // runs to the end of the response.
                        byteLen = strRes.IndexOf("\r\n", indexS) - indexS - SET_IVMD_502_TBL[j].Length;
                        if (0 > byteLen)
                        {
                            byteLen = strRes.Length - indexS - SET_IVMD_502_TBL[j].Length;
                        }

                        // データ
                        strVal = strRes.Substring(SET_IVMD_502_TBL[j].Length + indexS, byteLen);

                        //ファイル項目
                        strSetName = SET_IVMD_502_TBL[j].ToUpper();
                        string targetStr = "\"";
                        // Example: i=2 with bitmap_mask=ab gives CGI_IVMD_2_BITMAP_MASK,"ab"
                        // followed by CRLF.
                        strAddData = "CGI_IVMD_" + i + "_" + strSetName.Substring(0, strSetName.Length - 1) + "," + targetStr + strVal + targetStr + "\r\n";

                        byte[] targetData = new byte[enc.GetByteCount(strAddData)];
                        targetData = enc.GetBytes(strAddData);

                        //最初の要素取得
                        tmpData = new byte[resData.Length + targetData.Length];
                        // Each key copies the whole accumulated buffer into a new array grown by
                        // the line's byte count. For example, 100 bytes plus a 30-byte line gives
                        // a 130-byte array.
                        for (int resIndex = 0; resIndex < resData.Length; resIndex++)
                        {
                            tmpData[resIndex] = resData[resIndex];
                        }

                        for (int resIndex = 0; resIndex < targetData.Length; resIndex++)
                        {
                            tmpData[resData.Length + resIndex] = targetData[resIndex];
                        }
                        // Because resData is a ref parameter, the caller sees the grown array, and
                        // the next key appends after this line.
                        resData = tmpData;
                    }

                    // Success is set again after each condition completes. The final value stays
                    // success only if all four requests and all sixteen extractions pass.
                    nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                }
            }
            catch (AdminConsoleException expt)
            {
                ace = expt;

                WriteAppLog(ace);

                // The code already built into the exception, such as the HTTP status or
                // internal-error code, becomes the result.
                nRet = ace.ErrorCode;
            }
            catch (Exception expt)
            {
                ex = expt;

                WriteAppLog(ex);
                
                // Any other exception, for example from string handling or the HTTP layer, is
                // logged and reported under E_DOWNLOAD_SETTING with an internal-error code.
                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_INTERNALERROR);
            }
            finally
            {
                string aaa;
                if (DeviceCtrl.IsSuccess(nRet) == true)
                { aaa = "OK"; }
                else
                { aaa = "NG"; }

                // Measured from just before the try block, so the time covers all requests made,
                // whether the call succeeded or failed.
                TimeSpan ts2 = System.DateTime.Now - dtBeforeTime;

                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定2のi-VMDビットマップデータ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts2.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), aaa));
            }

            return nRet;
        }
    }
}
