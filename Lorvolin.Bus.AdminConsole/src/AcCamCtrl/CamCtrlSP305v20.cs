/*
 * Adds one more stage to the SP305v18 chain. The base call runs the CamCtrlSP305 logic and then
 * the SP305v18 step. Only if that returns success does the Hlc step run, on the same input text
 * and the ref arrays as the earlier stages left them. Failures are logged and returned as codes,
 * and every call ends with a debug line giving the elapsed seconds and OK/NG.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// [AcDevice] SP305v20用※AcRecCamCtrl
    /// </summary>
    public class CamCtrlSP305v20 : CamCtrlSP305v18
    {
        /// <summary>
        /// [AcDevice]-[SetData]-[1Param] 付加情報設定→実機へ送信するセットデータをカメラ別に編集 ※派生元のメソッドをオーバーライドしています
        /// </summary>
        /// <param name="strSetData">[INPUT]指定された付加情報設定の設定データ</param>
        /// <param name="iCGIhttpMethod">[OUTPUT]送信するCGIファイルのトランスファメソッド(GET or POST)</param>
        /// <param name="strCGIName">[OUTPUT]送信するCGIファイル名</param>
        /// <param name="strCGIParm">[OUTPUT]送信するCGIファイルのパラメータ</param>
        /// <returns>処理結果</returns>
        override protected int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRetCode = 0;   // DLLの戻り値
            // Captured before the base call, so the logged time covers all three stages.
            DateTime dtStart = DateTime.Now;

            try
            {
                // --- 親クラスの処理を実行 -----------------------------

                iRetCode = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);

                // エラー？
                if (IsSuccess(iRetCode) == false)
                {
                    // Throwing here skips the Hlc step; the catch below logs the code and returns
                    // it unchanged.
                    throw new AdminConsoleException(iRetCode);
                }

                // --- 自身の処理を実行 -----------------------------

                iRetCode = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);

                // エラー？
                if (IsSuccess(iRetCode) == false)
                {
                    // An Hlc failure takes the same path, so the caller sees the first failing
                    // stage's code.
                    throw new AdminConsoleException(iRetCode);
                }
            }
            // 予期された例外エラー発生
            catch (AdminConsoleException adminException)
            {
                WriteAppLog(adminException);

                //デバイス制御部エラーコードをリターンコードに設定
                iRetCode = adminException.ErrorCode;
            }
            // 予期しないエラー発生
            catch (Exception ex)
            {
                // Any other exception is logged and turned into the fixed MakeDllRetCode pair, so
                // callers only ever get a return code.
                WriteAppLog(ex);

                //DLLリターンコード(予期しないエラー発生)をセットし、リターン
                iRetCode = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                string strResult;
                // The finally block runs on every path, so each call writes one OK/NG timing line.
                if (IsSuccess(iRetCode) == true)
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan ts = DateTime.Now - dtStart;
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strResult));
            }
            return iRetCode;
        }
    }
}
