/*
 * Builds one command's upload parameters by running the inherited v18 build and then an Hlc step.
 * The v18 build itself runs its own base build and then SP305v18, so one call here runs three
 * steps in order on the same ref arrays. A failure in an earlier step skips every later one.
 * Errors come back as a return code, and the timing with OK or NG goes to debug output.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SF335用接続クラス (Ver:2.0)
    /// </summary>
    public class CamCtrlSF335v20 : CamCtrlSF335v18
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
            // Overwritten on every path before the return.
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
                    // The code is rethrown so that the handler below logs it and returns it
                    // unchanged through ErrorCode.
                    throw new AdminConsoleException(iRet);
                }

                // Runs only after the whole v18 chain has succeeded, and it sees the arrays as
                // that chain left them.
                iRet = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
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
                // Exceptions other than AdminConsoleException map to a single fixed composite
                // code.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // ******************** 時間計測処理 ここから ********************
                if (DeviceCtrl.IsSuccess(iRet))
                {
                    strFlag = "OK";
                }
                else
                {
                    strFlag = "NG";
                }
                // The DateTime.Now span also counts any error logging done in the catch blocks.
                TimeSpan timeSpent = DateTime.Now - dtStartTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", timeSpent.TotalSeconds, strFlag));
                // ******************** 時間計測処理 ここまで ********************
            }

            return iRet;
        }

    }
}
