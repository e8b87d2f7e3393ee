/*
 * Turns the HTTP status of an FTP-connection CGI call into a result string: "OK" for 200,
 * otherwise "NG". The response body and the authentication flag are not consulted.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	public class FtpConnectionCgiRetAnalyzer : ICgiRetAnalyzer
	{
		public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
			string strRet = "NG";

			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "FtpConnectionCgiRetAnalyzer.Analyze()");
			APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "FtpConnectionCgiRetAnalyzer CGI送信status:" + statusCode);
			if (HttpStatusCode.OK == statusCode)
			{
				//改修 nd600対応改修
				strRet = "OK";
			}

			return strRet;
		}
	}
}
