/*
 * Adds one more stage to the SW396v18 conversion of one-parameter additional-information text into
 * CGI arrays. The base call runs the parent's conversion and then the SW396v18 stage, and
 * Setdata1ParamToUploadHlc then works on the ref arrays they produced. Errors and timing are
 * handled as in the parent: the first failure code is returned, and unexpected exceptions map to a
 * fatal code.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ設定クラス
    /// </summary>
    public class CamCtrlSW396v20 : CamCtrlSW396v18
    {
        /// <summary>
        /// 付加情報設定（1パラメータ設定）テキストフォーマットからCGIパラメータ群への変換
        /// </summary>
        /// <param name="strSetData">設定情報</param>
        /// <param name="iCGIhttpMethod">CGI HTTP メソッド（GET／POST）</param>
        /// <param name="strCGIName">CGI名（復数CGI）</param>
        /// <param name="strCGIParm">CGIパラメータ（複数CGIパラメータ）</param>
        /// <returns>処理結果</returns>
        protected override int Setdata1ParamToUpload(
            String strSetData, ref int[] iCGIhttpMethod, ref String[] strCGIName, ref String[] strCGIParm)
        {
            var ret = 0;
            String timestamp = null;
            DateTime start = DateTime.Now;
            try
            {
                ret = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (! DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }

                // This stage runs last, so it sees arrays already built by every earlier stage,
                // and a failure here replaces an otherwise successful result.
                ret = Setdata1ParamToUploadHlc(strSetData,
                    ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (! DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }
            }
            catch (AdminConsoleException aex)
            {
                WriteAppLog(aex);
                ret = aex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // The fatal code is built from the common Sid, so it does not say which stage
                // failed.
                ret = DeviceCtrl.MakeDllRetCode((int)Sid.COMMON, (int)ErrorCode.FATAL);
            }
            finally
            {
                timestamp = DeviceCtrl.IsSuccess(ret) ? "OK" : "NG";
                var end = DateTime.Now - start;
                System.Diagnostics.Debug.WriteLine(
                      string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", end.TotalSeconds, timestamp));
            }

            return ret;
        }
    }
}
