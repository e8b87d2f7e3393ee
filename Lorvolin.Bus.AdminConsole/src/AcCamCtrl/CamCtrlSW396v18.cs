/*
 * Turns one-parameter additional-information text into CGI method, name and parameter arrays in
 * two stages: first the inherited conversion, then a SW396v18 stage that works on the same ref
 * arrays. A failure code or an exception ends the chain and becomes the returned code, and the
 * elapsed time goes to debug output.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ設定クラス
    /// </summary>
    public class CamCtrlSW396v18: CamCtrlSW396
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
                // A non-success code is thrown here so that the second stage is skipped and the
                // code still reaches the caller.
                ret = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (! DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }

                ret = Setdata1ParamToUploadSW396v18(strSetData, 
                    ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (! DeviceCtrl.IsSuccess(ret))
                {
                    throw new AdminConsoleException(ret);
                }
            }
            catch (AdminConsoleException aex)
            {
                WriteAppLog(aex);
                // Codes from either stage, or thrown further down, are returned unchanged.
                ret = aex.ErrorCode;
            }
            catch(Exception ex)
            {
                this.WriteAppLog(ex);
                // Other exceptions become a common fatal code instead of escaping the method.
                ret = DeviceCtrl.MakeDllRetCode((int)Sid.COMMON, (int)ErrorCode.FATAL);
            }
            finally
            {
                // timestamp holds OK or NG, not a time, and Debug.WriteLine output appears only
                // when DEBUG is defined.
                timestamp = DeviceCtrl.IsSuccess(ret) ? "OK" : "NG";
                var end = DateTime.Now - start;
                System.Diagnostics.Debug.WriteLine(
                      string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", end.TotalSeconds, timestamp));
            }

            return ret;
        }
    }
}
