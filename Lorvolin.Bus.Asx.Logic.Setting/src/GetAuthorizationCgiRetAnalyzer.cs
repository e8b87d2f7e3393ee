/*
 * Turns only the HTTP status of an authorization request into a LogOnResult, ignoring the response
 * body.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using Equipments = Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class GetAuthorizationCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            Equipments.Common.LogOnResult ret = Equipments.Common.LogOnResult.UnAuthorized;
            // A 200 status gives OK and 408 gives Timeout; 401 gives AuthError when
            // authenticationErr is true and Error otherwise; any other status gives CommonError.
            if (statusCode == HttpStatusCode.OK)
            {
                ret = Equipments.Common.LogOnResult.OK;
            }
            else if (statusCode == HttpStatusCode.RequestTimeout)
            {
                ret = Equipments.Common.LogOnResult.Timeout;
            }
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                if (authenticationErr == true)
                {
                   ret = Equipments.Common.LogOnResult.AuthError;
                }
                else
                {
                ret = Equipments.Common.LogOnResult.Error;
                }
            }
            else
            {
                ret = Equipments.Common.LogOnResult.CommonError;
            }
            return ret;
        }
    }
}
