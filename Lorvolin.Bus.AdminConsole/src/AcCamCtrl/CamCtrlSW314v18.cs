/*
 * Extends CamCtrlSW314's supplementary-settings parsing with a second step,
 * Setdata1ParamToUploadSP305v18, run on the same text after the inherited parsing has succeeded.
 * Both steps share the caller's three ref arrays, and a failure code from either ends the call
 * with that code.
 */
#region Using
using System;
using System.Web;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
#endregion

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlSW314v18 : CamCtrlSW314
    {
        #region メソッド

        /// <summary>
        /// 付加情報設定１パラメータ取得(プロファイル変更)
        /// </summary>
        /// <returns>復帰値</returns>
        /// <param name="strSetData">IRecvCamCtrl.RetGetSuppInfoから取得</param>
        /// <param name="iCGIhttpMethod">CGIメソッド 0:get 1:post</param>
        /// <param name="strCGIName">cgi名</param>
        /// <param name="strCGIParm">cgiパラメター</param>
        /// <seealso cref="IRecvCamCtrl.RetGetSuppInfo"/>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRet = 0;

            DateTime requestStart = DateTime.Now;

            try
            {
                // CamCtrlSW314's parsing runs first and writes its own timing line before this
                // method's.
                iRet = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                // A failure code is thrown so the catch below returns it unchanged and the second
                // step is skipped.
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(iRet);
                }

                // Receives the arrays as the base call left them.
                iRet = Setdata1ParamToUploadSP305v18(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(iRet);
                }
            }
            catch (AdminConsoleException e)
            {
                WriteAppLog(e);
                iRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                WriteAppLog(e);
                // Other exceptions map to the system-error code for F10_CHG_PROF, as in the base
                // class.
                iRet = DeviceCtrl.MakeDllRetCode((int)RETURNVALUES.ePrmSystemErr, (int)eFuncCode.F10_CHG_PROF);
            }
            finally
            {
                string iResultStr = (true == DeviceCtrl.IsSuccess(iRet))? "OK" : "NG";
                TimeSpan estimatedTime = DateTime.Now - requestStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", estimatedTime.TotalSeconds, iResultStr));
            }
            return iRet;
        }
        #endregion
    }
}
