/*
 * Value struct of connection settings as public fields: device and access types, HTTP address,
 * port and timeout, proxy, retry count and retry time, user name and password, and a health-check
 * value.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ネットワークパラメータ構造体
    /// </summary>
    public struct FoNetworkParam
    {
        public Int32 lDeviceType;
        public Int32 lAccessType;
        public String lpcszHttpURL;
        public Int32 lHttpPort;
        public Int32 lHttpTimeOut;
        public String lpcszProxyName;
        public Int32 lProxyPort;
        public Int32 lRetryCount;
        public Int32 lRetryTime;
        public String lpcszUserName;
        public String lpcszPassword;
        public Int32 lHealthCheck;
    }
}
