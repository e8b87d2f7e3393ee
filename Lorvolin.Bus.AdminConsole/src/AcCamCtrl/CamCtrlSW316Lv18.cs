/*
 * Builds the CGI method, name and parameter arrays for the upload of 修理交換用 parameters in two
 * steps. The inherited build runs first, then Setdata1ParamToUploadSW316Lv18 works on the same ref
 * arrays, so it receives whatever the first step left in them. The first failing code stops the
 * chain and becomes the result. Any other exception maps to (5006, 5002), and the elapsed time
 * with OK or NG goes to the debug output.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Diagnostics;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// 製品制御クラス(1.8用)
    /// </summary>
    public class CamCtrlSW316Lv18 : CamCtrlSW316L
    {

        #region 修理交換用パラメータ設定

        /// <summary>
        /// 修理交換用パラメータ設定処理の為のCGIﾊﾟﾗﾒｰﾀ作成[1.8]
        /// </summary>
        /// <param name="strSetData">設定ﾃﾞｰﾀ</param>
        /// <param name="iCGIhttpMethod">[out] CGIを使用するときの、method種別</param>
        /// <param name="strCGIName">[out]実行CGI名郡</param>
        /// <param name="strCGIParm">[out]CGIパラメータ郡</param>
        /// <returns></returns>
        protected override int Setdata1ParamToUpload(string strSetData
            , ref int[] iCGIhttpMethod
            , ref string[] strCGIName
            , ref string[] strCGIParm)
        {
            int retCode = 0;

            // 処理時間計測用
            DateTime start = DateTime.Now;

            try
            {
                // The base result decides whether the 1.8 step runs at all.
                retCode = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(retCode) == false)
                {
                    // Thrown so that the catch below writes it to the application log and returns
                    // the same code unchanged.
                    throw (new AdminConsoleException(retCode));
                }

                //付加情報1
                retCode = Setdata1ParamToUploadSW316Lv18(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                // The second step follows the same stop-on-failure rule.
                if (DeviceCtrl.IsSuccess(retCode) == false)
                {
                    throw (new AdminConsoleException(retCode));
                }
            }
            catch (AdminConsoleException ce)
            {
                WriteAppLog(ce);

                retCode = ce.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);

                // A failure that is not an AdminConsoleException, from either step, becomes (5006,
                // 5002).
                retCode = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                string result = null;
                // The OK or NG label is decided by the final return code, after any catch has
                // replaced it.
                if (DeviceCtrl.IsSuccess(retCode) == true)
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }

                TimeSpan ts = DateTime.Now - start;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, result));
            }

            return retCode;
        }
        #endregion
    }
}
