/*
 * Builds one command's upload parameters by running the inherited build and then an SP305v18 step,
 * both on the same three ref arrays. A failing base result is thrown, so the second step is
 * skipped. Failures from either step come back as a return code, not an exception. The elapsed
 * time and an OK or NG flag go to debug output.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SF335用接続クラス (Ver:1.8)
    /// </summary>
    public class CamCtrlSF335v18 : CamCtrlSF335
    {
        /// <summary>
        /// 【Wrapper】付加情報設定(1コマンド分の内部パラメータ取得)
        /// </summary>
        /// <param name="strSetData">設定対象データ</param>
        /// <param name="iCGIhttpMethod">CGIのhttp method(int配列)</param>
        /// <param name="strCGIName">CGI名(string配列)</param>
        /// <param name="strCGIParm">CGI URLパラメータ(string配列)</param>
        /// <returns>戻り値</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Every path below assigns this before the return, so zero is never returned as is.
            int iRet=0;

            string strFlag;
            // ******************** 時間計測処理 ここから ********************
            DateTime dtStartTime = DateTime.Now;
            // ******************** 時間計測処理 ここまで ********************

            try
            {
                iRet = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                // 戻り値判定
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    // The handler below logs the exception and returns this same code; for
                    // example, failing code X from the base step ends as iRet = X.
                    throw new AdminConsoleException(iRet);
                }

                // Receives the arrays as the base step left them, so it works on that result
                // rather than on the caller's originals.
                iRet = Setdata1ParamToUploadSP305v18(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                // 戻り値判定
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(iRet);
                }
            }
            catch (AdminConsoleException ace)
            {
                // エラーログ出力
                WriteAppLog(ace);

                iRet = ace.ErrorCode;
            }
            catch (Exception exp)
            {
                // エラーログ出力要
                WriteAppLog(exp);
                // Any other exception becomes one fixed composite return code.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // ******************** 時間計測処理 ここから ********************
                if (DeviceCtrl.IsSuccess(iRet))
                {
                    // Runs after the catch blocks, so the flag also reflects codes that they set.
                    strFlag = "OK";
                }
                else
                {
                    strFlag = "NG";
                }
                TimeSpan timeSpent = DateTime.Now - dtStartTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", timeSpent.TotalSeconds, strFlag));
                // ******************** 時間計測処理 ここまで ********************
            }

            return iRet;
        }

    }

}
