/*
 * Adds an HLC step to the previous model's upload setup, so one call runs three stages in order:
 * the SW395 setup, the Setdata1ParamToUploadSW396v18 step, then Setdata1ParamToUploadHlc, all over
 * the same ref arrays. Error handling and timing follow the parent override.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using System;
    using System.Diagnostics;
    using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

    /// <summary>
    /// 2021.11.17 カメラ追加対応 HLC対応
    /// </summary>
    public class CamCtrlSW395v20 : CamCtrlSW395v18
    {
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int rtn = DeviceCtrl.DLLRET_SUCCESS;
            string strExecRslt = null;
            var start = DateTime.Now;

            try
            {
                // This base call is the CamCtrlSW395v18 override, which catches its own exceptions
                // and returns a code, so a failure there arrives as a non-success rtn rather than
                // as an exception.
                rtn = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(rtn) == false)
                {
                    throw new AcCommon.AdminConsoleException(rtn);
                }

                // Reached only after both earlier stages have succeeded.
                rtn = this.Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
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
                rtn = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DRetCode.CAM_CTRL, DeviceCtrl.DllRetCode.INTERNAL_ERROR);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(rtn) == true) strExecRslt = "OK";
                else strExecRslt = "NG";

                TimeSpan interval = DateTime.Now - start;
                // Debug.WriteLine is compiled only into builds that define DEBUG, so release
                // builds skip this timing line entirely.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", interval.TotalSeconds, strExecRslt));
            }

            return rtn;
        } // Setdata1ParamToUpload
    } // CamCtrlSW395v20
}
