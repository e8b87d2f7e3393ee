/*
 * Builds the install-time description of the services from ServiceManager.Instance, which reads
 * services.xml on first use, so that file must be readable during installation. Each configured
 * name gets an automatic-start ServiceInstaller with its display name and dependencies. All of
 * them share one process installer that runs under LocalSystem.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Services;

namespace Lorvolin.Bus.Asx.Service
{
	/// <summary>
	/// Summary description for AsServiceInstaller.
	/// </summary>
	[RunInstaller(true)]
	public class AsServiceInstaller: System.Configuration.Install.Installer
	{
		#region フィールド
		private ServiceInstaller[] _serviceInstallers;
		private ServiceProcessInstaller _serviceProcessInstaller;
		#endregion
		public AsServiceInstaller() 
		{
			Dictionary<string, IServiceExecutor> serviceExecutors = ServiceManager.Instance.ServiceExecutors;
			
			_serviceInstallers = new ServiceInstaller[serviceExecutors.Count];
			Dictionary<string, IServiceExecutor>.Enumerator serviceEnumerator = serviceExecutors.GetEnumerator();
			// i walks the array in step with the dictionary enumeration, so each executor fills
			// exactly one slot.
			int i = 0;
			while(serviceEnumerator.MoveNext())
			{
				string serviceName = serviceEnumerator.Current.Key;
				_serviceInstallers[i] = new ServiceInstaller();
				_serviceInstallers[i].StartType = ServiceStartMode.Automatic;
				_serviceInstallers[i].ServiceName = serviceName;
				
				string[] dependOns = ServiceManager.Instance.GetDependedOn(serviceName);
				// ServicesDependedOn is left unset when the configuration lists no depended_on
				// entries for this service.
				if (0 < dependOns.Length)
				{
					_serviceInstallers[i].ServicesDependedOn = dependOns;
				}
				
				_serviceInstallers[i].DisplayName = ServiceManager.Instance.GetDisplayName(serviceName);
				this.Installers.Add(_serviceInstallers[i]);
				i++;
			}

			_serviceProcessInstaller = new ServiceProcessInstaller();
			_serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
			this.Installers.Add(_serviceProcessInstaller);
		}
	}
}
