/*
 * Extends CamCtrlSP508v13 so that building upload parameters runs the inherited
 * Setdata1ParamToUpload and then Setdata1ParamToUploadHlc on the same ref arrays. The first
 * failing code stops the chain and is returned as is. Unexpected exceptions become 5006/5002, and
 * the elapsed time with OK/NG is written to debug output on every path.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using Lorvolin.Bus.AdminConsole.AcDocument;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.InteropServices.Expando;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using Lorvolin.Bus.AdminConsole.AcFileIO;
    using Lorvolin.Bus.AdminConsole.AcProtocol;
    using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
    using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
    using System.ComponentModel.Design.Serialization;
    using System.Timers;


    public class CamCtrlSP508v15 : CamCtrlSP508v13
    {
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            int iRetc = 0;//戻り値
            //処理記録開始
            DateTime dTimeStart = DateTime.Now;//処理開始時刻

            try
            {
                // The inherited builder runs first; if it fails, Setdata1ParamToUploadHlc is
                // skipped and the base code is returned.
                iRetc = base.Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(iRetc) != true)
                {
                    throw (new AdminConsoleException(iRetc));
                }

                // Setdata1ParamToUploadHlc gets the same ref arrays after the base call could have
                // replaced them, so swapping the two calls would change what each one sees.
                iRetc = Setdata1ParamToUploadHlc(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (DeviceCtrl.IsSuccess(iRetc) != true)
                {
                    throw (new AdminConsoleException(iRetc));
                }
            }
            catch (AdminConsoleException exp)
            {
                //アプリログ記録
                WriteAppLog(exp);
                iRetc = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                //アプリログ記録
                WriteAppLog(exp);
                // Only exceptions other than AdminConsoleException get 5006/5002; failure codes
                // from either builder pass through unchanged.
                iRetc = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                //処理記録終了
                //戻り値設定
                string strResult = null;
                if (DeviceCtrl.IsSuccess(iRetc) == true)
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                TimeSpan tsTime = DateTime.Now - dTimeStart;

                //メッセージメモリ書込み
                Debug.WriteLine("【所要時間】付加情報設定1パラメータ設定: " + tsTime.TotalSeconds + "秒 " + "結果:" + strResult);
            }
            return (iRetc);
        }
    }
}
