/*
 * Builds the upload arrays for 修理交換用 parameters by chaining the whole CamCtrlSW316Lv18 build with
 * Setdata1ParamToUploadHlc. The base call runs the Lv18 override shown in CamCtrlSW316Lv18, which
 * runs its own base build and then the SW316Lv18 additions. Only after all of that succeeds does
 * the Hlc step work on the same ref arrays. A failure anywhere stops the chain, and its code is
 * returned as is; other exceptions become (5006, 5002).
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Diagnostics;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// 製品制御クラス(HLC用)
    /// </summary>
    public class CamCtrlSW316Lv20 : CamCtrlSW316Lv18
    {

        //--------------------------------------------------------
        // 修理交換用パラメータ設定
        //--------------------------------------------------------
        #region 修理交換用パラメータ設定
        /// <summary>
        /// 修理交換用パラメータ設定処理の為のCGIﾊﾟﾗﾒｰﾀ作成[HLC]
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
                // Runs CamCtrlSW316Lv18.Setdata1ParamToUpload, which writes its own timing line,
                // so one successful call produces two debug lines.
                retCode = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(retCode) == false)
                {
                    // If the Lv18 step already logged an error and returned its code, that code is
                    // rethrown here and logged a second time before being returned.
                    throw (new AdminConsoleException(retCode));
                }

                //付加情報1
                retCode = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                // The Hlc additions run last, on arrays already filled by every earlier step.
                if (DeviceCtrl.IsSuccess(retCode) == false)
                {
                    throw (new AdminConsoleException(retCode));
                }
            }
            catch (AdminConsoleException ce)
            {
                WriteAppLog(ce);

                // Returns the failing step's code unchanged, so the caller cannot tell from the
                // code alone which level failed.
                retCode = ce.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);

                // This code is used only for exceptions that are not AdminConsoleException.
                retCode = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                string result = null;
                if (DeviceCtrl.IsSuccess(retCode) == true)
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }

                TimeSpan ts = DateTime.Now - start;
                // The label text matches the Lv18 timing line, so the two lines are told apart by
                // their order: the inner one is written first.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, result));
            }

            return retCode;
        }
        #endregion
    }
}
