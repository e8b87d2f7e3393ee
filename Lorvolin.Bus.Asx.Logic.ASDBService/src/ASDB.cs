using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceProcess;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// ASDB サービス：ASDB・レジストリのリモートオブジェクト（aplxml\remoteobjects.xml）と
    /// タイムライン WCF サービス（wcfASDBService、URL は ASDBService.exe.config の "WCF Url"）を公開する。
    /// </summary>
    public class ASDB : ServiceBase
    {
        private const string CFGKEY_WCF_URL = "WCF Url";

        private ServiceHost _wcfHost;

        public ASDB()
        {
            this.ServiceName = ASMServiceType.ASDB.ServiceName();
        }

        protected override void OnStart(string[] args)
        {
            APLog.Print("ASDBService", APLog.LogLevel.INFORMATION, "ASDB.OnStart()");

            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);

            // The service's own config file (beside ASDBService.exe), also when another process hosts
            // this class. HTTP: wcfASDBService admits callers by the address in
            // RemoteEndpointMessageProperty.
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(ASDB).Assembly.Location);
            string url = config.AppSettings.Settings[CFGKEY_WCF_URL].Value;
            _wcfHost = new ServiceHost(typeof(wcfASDBService));
            _wcfHost.AddServiceEndpoint(typeof(IWcfAsDb), new BasicHttpBinding(), url);
            _wcfHost.Open();
        }

        protected override void OnStop()
        {
            APLog.Print("ASDBService", APLog.LogLevel.INFORMATION, "ASDB.OnStop()");

            // The remote objects' channels stay registered until the process ends.
            if (_wcfHost != null)
            {
                _wcfHost.Close();
                _wcfHost = null;
            }
        }
    }
}
