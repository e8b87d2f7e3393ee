/*
 * Builds the upload request for a single setdata1 parameter in two stages. The inherited SC384
 * handling runs first, then the SC384v18 handling, and both fill the same CGI method, name and
 * parameter arrays. A failure in either stage becomes a logged return code rather than an
 * exception, and the elapsed time is written to the debug trace.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// RecimgDBLAN v1.8通信用カメラ制御
    /// </summary>
    public class CamCtrlSC384v18 : CamCtrlSC384
    {
        #region 抽象メソッドの実装
        /// <summary>
        /// setdata1の1パラメータアップロード用電文を作成
        /// </summary>
        /// <param name="strSetData">アップロードすべき1つのパラメータ</param>
        /// <param name="iCGIhttpMethod">CGIのHTTPメソッド</param>
        /// <param name="strCGIName">送信CGI名</param>
        /// <param name="strCGIParm">送信パラメータ</param>
        /// <returns>dllの戻り値</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int dllRcode = 0;
            string isLoggingOK;
            // Start time for the duration trace written in the finally block.
            DateTime timeUpload = DateTime.Now;
            // The arrays passed by ref carry the base stage's results into the v18 stage, so the
            // order of the two calls matters.
            try
            {
                // 古いバージョンよりデータをもらって処理
                dllRcode = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(dllRcode) == false)
                {
                    // A failing base code skips the v18 stage, because the throw jumps straight to
                    // the catch, where the code is logged and returned unchanged.
                    throw new AdminConsoleException(dllRcode);
                }

                // 新しいパラメータの処理
                dllRcode = Setdata1ParamToUploadSC384v18(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(dllRcode) == false)
                {
                    // Throwing routes this code through the same catch, so it is logged once and
                    // returned as is.
                    throw new AdminConsoleException(dllRcode);
                }

            }
            catch (AdminConsoleException ace)
            {
                WriteAppLog(ace);
                dllRcode = ace.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Any other exception is logged and mapped to a fixed error code, so the caller
                // gets a return code rather than an exception.
                dllRcode = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // Whether dllRcode is a success code only picks the OK/NG word for the timing
                // trace.
                if (DeviceCtrl.IsSuccess(dllRcode))
                {
                    isLoggingOK = "OK";
                }
                else
                {
                    isLoggingOK = "NG";
                }
                var ts = DateTime.Now - timeUpload;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, isLoggingOK));
            }

            return dllRcode;
        }
        #endregion //抽象メソッドの実装
    }
}
