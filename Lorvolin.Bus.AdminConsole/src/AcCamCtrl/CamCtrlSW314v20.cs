/*
 * Adds a third parsing step to the profile-change chain. The CamCtrlSW314v18 override runs first,
 * itself running CamCtrlSW314's parsing and then Setdata1ParamToUploadSP305v18.
 * Setdata1ParamToUploadHlc runs last on the same text and arrays, and any failure code stops the
 * chain and is returned as is.
 */
#region Using
using System;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Security.Cryptography;
using System.Web;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
#endregion


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public class CamCtrlSW314v20 : CamCtrlSW314v18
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
                // The CamCtrlSW314 and CamCtrlSW314v18 overrides each write their own timing line
                // before this one's.
                iRet = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(iRet);
                }

                // Runs only after every earlier step in the chain reported success.
                iRet = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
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
                // Other exceptions become the system-error code for F10_CHG_PROF.
                iRet = DeviceCtrl.MakeDllRetCode((int)RETURNVALUES.ePrmSystemErr, (int)eFuncCode.F10_CHG_PROF);
            }
            finally
            {
                // OK or NG reflects the final code of the whole chain, not only this step.
                string iResultStr = (true == DeviceCtrl.IsSuccess(iRet))? "OK" : "NG";
                TimeSpan estimatedTime = DateTime.Now - requestStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", estimatedTime.TotalSeconds, iResultStr));
            }
            return iRet;
        }
        #endregion
    }
}
