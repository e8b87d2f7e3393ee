/*
 * Builds the CGI request lists for the first additional-information upload by running the
 * inherited setup and then a model-specific step over the same ref arrays. A failed step ends the
 * chain and its code is returned, any other exception becomes an internal camera-control error,
 * and elapsed time with OK or NG goes to debug output.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using System;
    using System.Diagnostics;
    using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

    // 2021.09.03 カメラ追加対応 FW4.0 付加情報→情報通知設計変更提案書
    public class CamCtrlSW395v18 : CamCtrlSW395
    {
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int rtn = DeviceCtrl.DLLRET_SUCCESS;
            string strExecRslt = null;
            var start = DateTime.Now;

            try
            {
                // The base setup runs first, and if it fails the model-specific step is never
                // reached.
                rtn = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(rtn) == false)
                {
                    // Throwing here sends a failure code down the same catch as other errors, so
                    // it is logged once before being returned unchanged.
                    throw new AcCommon.AdminConsoleException(rtn);
                }

                rtn = this.Setdata1ParamToUploadSW396v18(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(rtn) == false)
                {
                    throw new AcCommon.AdminConsoleException(rtn);
                }
            }
            catch (AcCommon.AdminConsoleException ex)
            {
                //ログ追記
                this.WriteAppLog(ex);
                rtn = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                //ログ追記
                this.WriteAppLog(ex);
                // An exception that carries no code of its own is reported as CAM_CTRL
                // INTERNAL_ERROR instead of propagating to the caller.
                rtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DRetCode.CAM_CTRL, DeviceCtrl.DllRetCode.INTERNAL_ERROR);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(rtn) == true) strExecRslt = "OK";
                else strExecRslt = "NG";

                TimeSpan interval = DateTime.Now - start;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", interval.TotalSeconds, strExecRslt));
            }

            return rtn;
        } // Setdata1ParamToUpload
    } // CamCtrlSW395v18
}
