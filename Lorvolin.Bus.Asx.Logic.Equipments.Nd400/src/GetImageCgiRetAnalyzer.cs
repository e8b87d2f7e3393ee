using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Drawing;
using System.Net;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Drawing.Imaging;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ND400機器 GetImage CGI結果受信オブジェクトクラス
    /// </summary>
    class GetImageCgiRetAnalyzer : ICgiDlRetAnalyzer
    {
        #region ICgiDlRetAnalyzerメンバ

        /// <summary>
        /// HTTPレスポンス解析オブジェクト
        /// </summary>
        /// <remarks>
        /// HTTPレスポンスボディを解析し戻り値を生成する
        /// </remarks>
        /// <param name="cgi">CGIコマンド名</param>
        /// <param name="aryHttpBody">受信したHTTPレスポンスボディ</param>
        /// <param name="statusCode">HTTPレスポンスで受信したステータスコード</param>
        /// <returns>解析後の画像クラス</returns>
        public object Analyze(string cgi, byte[] aryHttpBody, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "GetImageCgiRetAnalyzer.Analyze()");
            // Null is returned on a non-200 status or when the body cannot be decoded.
            Bitmap oImage = null;
            // 正常応答
            if (HttpStatusCode.OK == statusCode)
            {
                MemoryStream mem = null;
                try
                {
                    // A null body throws here; it is caught and logged, and null is returned.
                    mem = new MemoryStream(aryHttpBody);
                    // GDI+ expects the stream behind a Bitmap to stay open for the Bitmap's
                    // lifetime; it is closed in the finally below only when decoding fails.
                    oImage = new Bitmap(mem);
                }
                catch (Exception ex)
                {
                    // Only the message is logged, without the stack trace.
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "GetImageCgiRetAnalyzer.Analyze() ★Exception ex=" + ex.Message);
                }
                finally
                {
                    if (mem != null && oImage == null)
                    {
                        // Close runs only on failure; on success the stream stays with the Bitmap.
                        mem.Close();
                        mem = null;
                    }
                }
            }
            return oImage;
        }
        #endregion
    }
}
