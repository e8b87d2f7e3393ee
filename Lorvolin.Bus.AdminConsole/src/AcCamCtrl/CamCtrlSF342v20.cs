/*
 * Adds the Hlc step on top of CamCtrlSF342v18. The base call already runs the SF342 scan and the
 * SP305v18 step. After that, Setdata1ParamToUploadHlc works on the same settings text and the same
 * array references. A failure at any stage is raised as an AdminConsoleException carrying that
 * stage's code, which becomes the return value, and later stages are skipped.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// SF342カメラのクラス
    /// </summary>
    /// <remarks></remarks>
    public class CamCtrlSF342v20 : CamCtrlSF342v18
    {
        // 2015.11 SF342対応 START
        /// <summary>
        ///  HTTPパラメータ生成
        /// </summary>
        /// <param name="strSetData">5825に送信するパラメータ</param>
        /// <param name="iCGIhttpMethod">HTTPメソッド</param>
        /// <param name="strCGIName">HTTPパラメータ名称</param>
        /// <param name="strCGIParm">HTTPパラメータが格納される</param>
        /// <returns></returns>
        /// <remarks></remarks>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {

            ////パフォーマンスの測定開始
            DateTime stTime = DateTime.Now;

            int lRet;
            string strRetMsg;
            lRet = 0;

            try
            {
                // Runs the SF342 scan and then the SP305v18 step; the arrays come back as those
                // two steps left them.
                lRet = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(lRet))
                {
                    // Stops here with the base's code if either earlier step failed.
                    throw new AdminConsoleException(lRet);
                }

                // Runs only after both earlier steps succeeded.
                lRet = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(lRet))
                {
                    throw new AdminConsoleException(lRet);
                }


            }
            catch (AdminConsoleException lEx)
            {
                WriteAppLog(lEx);
                lRet = lEx.ErrorCode;
            }
            catch (Exception ex)
            {
                this.WriteAppLog(ex);
                // Any other exception maps to the general error code.
                lRet = DeviceCtrl.MakeDllRetCode((int?)(Result.DLL_RET_CODE.E_6000_GENERAL_ERROR) ?? 0, (int?)(Result.CAM_RET_CODE.CAM_ERR_CTRL_UNKOWN) ?? 0);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(lRet))
                {
                    strRetMsg = "OK";
                }
                else
                {
                    strRetMsg = "NG";
                }

                ////パフォーマンスの測定終了
                TimeSpan ts = DateTime.Now - stTime;
                // Each level in the chain prints its own timing line, so one call logs three of
                // them, with this total last.
                Debug.WriteLine("【所要時間】付加情報設定1パラメータ設定: " + ts.TotalSeconds.ToString() + "秒" + " " + "結果:" + strRetMsg);
            }
            return lRet;
        }
        // 2015.11 SF342対応 END
    }
}
