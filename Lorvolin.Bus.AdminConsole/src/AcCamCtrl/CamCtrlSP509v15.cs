/*
 * Gives CamCtrlSP509v15 the same two-step parameter build on top of CamCtrlSP509v13. The inherited
 * Setdata1ParamToUpload runs first, then Setdata1ParamToUploadHlc on the same ref arrays, stopping
 * at the first failing code.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices.Expando;
    using System.Windows.Forms;

    public class CamCtrlSP509v15 : CamCtrlSP509v13
    {
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRetc = 0;
            DateTime now = DateTime.Now;
            try
            {
                iRetc = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(iRetc))
                {
                    throw new AdminConsoleException(iRetc);
                }
                // This runs only after a successful base call, so when the base fails the arrays
                // stay as the base left them.
                iRetc = this.Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(iRetc))
                {
                    throw new AdminConsoleException(iRetc);
                }
            }
            catch (AdminConsoleException exp)
            {
                this.WriteAppLog(exp);
                iRetc = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                this.WriteAppLog(exp);
                // Unexpected exceptions map to 5006/5002, while a failure code returned by either
                // builder is passed back as is.
                iRetc = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                string result;
                if (DeviceCtrl.IsSuccess(iRetc))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan span = DateTime.Now - now;
                // Timing and OK/NG are written to debug output on every path, including the error
                // paths.
                Debug.WriteLine("【所要時間】付加情報設定1パラメータ設定: " + span.TotalSeconds.ToString() + "秒 結果:" + result);
            }
            return iRetc;
        }
    }
}
