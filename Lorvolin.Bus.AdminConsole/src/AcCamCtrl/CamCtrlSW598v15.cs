/*
 * Extends the SW598 one-parameter upload builder in two stages. The base class fills the CGI
 * method, name and parameter arrays first, and then Setdata1ParamToUploadHlc works on the same
 * by-ref arrays. A failing code from either stage is thrown as AdminConsoleException, so both
 * stages share one error path and the method returns that code.
 */
using System;

using System.Net.NetworkInformation;

using System.Diagnostics;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlSW598v15 : CamCtrlSW598
    {
        protected override int Setdata1ParamToUpload(
               string strSetData,
            ref int[]   iCGIhttpMethod,
            ref string[]   strCGIName,
            ref string[]   strCGIParm
            )
        {
            int ret=0;
            string strRet = "";
            DateTime start = DateTime.Now;
            try
            {
                ret = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }

                // Order matters here. This stage sees any arrays the base stage replaced, and it
                // is skipped when the base stage fails.
                ret = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }
            }catch(AdminConsoleException dex)
            {
                WriteAppLog(dex);
                ret = dex.ErrorCode;
            }
            catch (Exception Ex)
            {
                WriteAppLog(Ex);
                // Any other exception is returned as the fixed code pair 5006, 5002 instead of
                // propagating to the caller.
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
                // Debug.WriteLine is compiled only in DEBUG builds, so release builds log neither
                // the time nor the OK/NG result.
                Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strRet));
            }
            return ret;
        }
    }
}
