/*
 * Parses a play CGI response body into a PlayCgiRet by finding the PLAY_MODE and STEP keys and
 * reading the single digit after each. Any parse failure is logged, and the partly filled result
 * is returned with CgiRet left false.
 */
using System;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	/// <summary>
	/// PlayCGI戻り値解析
	/// </summary>
	public class PlayCgiRetAnalyzer : ICgiRetAnalyzer
	{
		/// <summary>
		/// CGI Script戻り値を解析する。
		/// </summary>
		/// <param name="cgi">Http通信で取得したCgi Script戻り値</param>
		/// <param name="statusCode">CGI通信のステータスレスポンスコード</param>
		/// <returns>Lorvolin.Bus.Asx.Logic.Equipments.Nd300.PlayCgiRet</returns>
		public object Analyze( string cgi, HttpStatusCode statusCode, bool authenticationErr )
		{
			APLog.Print
				( "Nd300"
				, APLog.LogLevel.INFO
				, "PlayCgiRetAnalyzer.Analyze()" );

			// 戻り値初期化
			PlayCgiRet playCgiRet = new PlayCgiRet();

			// A non-OK status or empty body skips parsing, returning the defaults (-1, -1, false).
			if ( statusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(cgi) )
			{
				try
				{
					int pos;
					
					// PLAY_MODE
					pos = cgi.IndexOf( "PLAY_MODE=" );
					if ( pos != -1 )
					{
						// The offset 10 is the length of "PLAY_MODE=", and only one character is
						// read, so "PLAY_MODE=12" yields 1.
						playCgiRet.PlayMode = int.Parse( cgi.Substring(pos+10, 1) );
					}

					// STEP
					pos = cgi.IndexOf( "STEP=" );
					if ( pos != -1 )
					{
						playCgiRet.Step = int.Parse( cgi.Substring(pos+5, 1) );
					}

					// Success requires both keys found with readable digits.
					if ( playCgiRet.PlayMode != -1 && playCgiRet.Step != -1 )
					{
						playCgiRet.CgiRet = true;
					}
				}
				catch ( Exception ex )
				{
					// A key at the very end of the string or a non-digit value throws here.
					APLog.Print
						( "Nd300"
						, APLog.LogLevel.ERROR
						, "PlayCgiRetAnalyzer.Analyze() ex=" + ex.Message );
				}
			}

			// 解析済みの値を返す
			return playCgiRet;
		}
	}
}
