using System;
using System.Drawing;
using System.IO;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// [GetImage.cgi]のCGI解析クラス
	/// </summary>
    class GetImageCgiRetAnalyzer : ICgiDlRetAnalyzer
	{
		/// <summary>
		/// CGI解析メソッド
		/// </summary>
		/// <param name="cgi">CGIから取得してきたbyte配列</param>
        /// <param name="aryHttpBody">CGIから取得してきたbyte配列</param>
		/// <param name="statusCode">HTTPステータス</param>
		/// <param name="authenticationErr">認証エラー有無</param>
		/// <returns>bitmap</returns>
        public object Analyze( string cgi , byte[] aryHttpBody , HttpStatusCode statusCode , bool authenticationErr )
		{
            // Returns null for any non-OK status, for a body the image decoder rejects, and for a
            // null body; callers must treat null as "no image" rather than as an error.
            APLog.Print( "Nt304" , APLog.LogLevel.VERBOSE , "GetImageCgiRetAnalyzer.Analyze()" );
			
            Bitmap returnBmp = null;
			if( HttpStatusCode.OK == statusCode )
			{
                MemoryStream msBitmap = null;

                try
                {
                    // A null body makes this constructor throw, which the catch below turns into a
                    // null result.
                    msBitmap = new MemoryStream( aryHttpBody );
                    returnBmp = new Bitmap( msBitmap );
                }
                catch ( Exception ex )
                {
                    APLog.Print( "Nt304" , APLog.LogLevel.VERBOSE , "GetImageCgiRetAnalyzer.Analyze() ★Exception ex=" + ex.Message );
                }
                finally
                {
                    if ( null != msBitmap && null == returnBmp )
                    {
                        // The stream is closed only when no Bitmap was built; GDI+ may need the
                        // source stream for the Bitmap's lifetime, so it stays open otherwise.
                        msBitmap.Close();
                        msBitmap = null;
                    }
                }

			}
			return returnBmp;
		}
	}
}
