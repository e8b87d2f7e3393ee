/*
 * Hosts the configured services in one process. Main registers exception logging and a remote
 * object, then asks the ServiceManager singleton for one AsServiceBase per executor and passes
 * them to ServiceBase.Run. The singleton's constructor runs Load, which reads services.xml and
 * creates each executor by assembly and class name. Load fills three dictionaries keyed by service
 * name: executors, display names and dependency lists. The lookup methods and the installer read
 * those dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Service
{
	/// <summary>
	/// Read-only record of a remote object's name, assembly, class and port, all fixed by the
	/// constructor.
	/// </summary>
	public class RemoteObjectData
	{
		#region フィールド
		private string _remoteObjectName;
		private string _assemblyName;
		private string _className;
		private int _portNo;
		#endregion

		#region コンストラクタ
		public RemoteObjectData(string remoteObjectName, string assemblyName, string className, int portNo)
		{
			_remoteObjectName = remoteObjectName;
			_assemblyName = assemblyName;
			_className = className;
			_portNo = portNo;
		}
		#endregion

		#region プロパティ
		public string RemoteObjectName
		{
			get { return _remoteObjectName; }
		}

		public string AssemblyName
		{
			get { return _assemblyName; }
		}

		public string ClassName
		{
			get { return _className; }
		}

		public int PortNo
		{
			get { return _portNo; }
		}
		#endregion
	}

	public class ServiceManager
	{
		#region フィールド
		/// <summary>
		/// Evaluated once at type initialization, so the path comes from ConstantManager before any
		/// ServiceManager is built.
		/// </summary>
		private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\" + "services.xml";
		private XmlDocument _reader = null;
		private Dictionary<string, IServiceExecutor> _serviceExecutors = null;
		private Dictionary<string, string> _displayNames = null;
		private Dictionary<string, string[]> _dependedOns = null;
		#endregion
		static void Main()
		{
			#region Mainログ出力
			APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "ServiceManager.Main()");
			#endregion
			try
			{
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);
				RemoteObjectManager.Instance.RegisterRemoteObject("ServiceRemoteObject");

				ServiceBase[] servicesToRun = ServiceManager.Instance.GetServicesToRun();
				// Run blocks while the services are running. An exception from any step above is
				// logged at emergency level and Main returns.
				ServiceBase.Run(servicesToRun);
			}
			catch(Exception exp)
			{
				APLog.Print("ServiceManager.Main()", APLog.LogLevel.EMERGENCY, exp.ToString());
			}
		}

		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Exception exception = e.Exception;
			// When the event carries no exception, an emergency entry with an empty message is
			// still written.
			if (exception != null)
			{
				APLog.Print("ServiceManager.Main() Application_ThreadException", APLog.LogLevel.EMERGENCY, exception.ToString());
			}
			else
				APLog.Print("ServiceManager.Main() Application_ThreadException", APLog.LogLevel.EMERGENCY, "");
		}

		public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject need not be an Exception; in that case the as cast gives null and
			// only an empty message is logged.
			Exception exception = e.ExceptionObject as Exception;
			if (exception != null)
			{
				APLog.Print("ServiceManager.Main() Application_UnhandledException", APLog.LogLevel.EMERGENCY, exception.ToString());
			}
			else
				APLog.Print("ServiceManager.Main() Application_UnhandledException", APLog.LogLevel.EMERGENCY, "");
		}

		#region コンストラクタ
		private ServiceManager()
		{
			Load();
		}

		public void Load()
		{
			// The dictionaries are recreated, so a later call to Load replaces everything loaded
			// before rather than adding to it.
			_serviceExecutors = new Dictionary<string, IServiceExecutor>();
			_displayNames = new Dictionary<string,string>();
			_dependedOns = new Dictionary<string,string[]>();

			_reader = new XmlDocument();
			// With no resolver, external resources referenced from the document are not fetched
			// while loading.
			_reader.XmlResolver = null;
			_reader.Load(_fileName);

			XmlDocument docX = (XmlDocument)_reader.Clone();

			XmlNodeList services = docX.GetElementsByTagName("service");
			for (int i = 0; i < services.Count; i++)
			{
				//データの取り出し
				XmlElement o = (XmlElement)services.Item(i);
				string name = o.GetAttribute("name");
				string assemblyName = o.GetAttribute("assembly");
				string typeName = o.GetAttribute("class");
				string displayName = o.GetAttribute("display_name");
				// The assembly attribute is taken relative to ConstantManager's assembly path.
				string path = ConstantManager.GetAssemblyPath() + "\\" + assemblyName;
				string ns = typeName;

				// The executor is built through a constructor that takes one string, and it
				// receives the service name.
				IServiceExecutor executor = (IServiceExecutor)InstanceCreator.FromName(path, ns, new Type[] { typeof(string) }, new object[] { name });
				// A repeated name makes Add throw, which escapes Load and the constructor, so
				// Instance fails on first use.
				_serviceExecutors.Add(name, executor);
				_displayNames.Add(name, displayName);
				#region 依存するサービスの処理
				// Matches depended_on elements anywhere under this service element. For values A
				// and B the stored array is {A, B}; with none it is empty.
				XmlNodeList dependedOns = o.GetElementsByTagName("depended_on");
				List<string> dependedOnNames = new List<string>();
				for (int j = 0; j < dependedOns.Count; j++)
				{
					XmlElement e = (XmlElement)dependedOns.Item(j);
					dependedOnNames.Add(e.GetAttribute("value"));
				}
				_dependedOns.Add(name, dependedOnNames.ToArray());
				#endregion
			}

		}

		public ServiceBase[] GetServicesToRun()
		{
			ServiceBase[] servicesToRun = new ServiceBase[_serviceExecutors.Count];
			Dictionary<string, IServiceExecutor>.Enumerator enumerator = _serviceExecutors.GetEnumerator();
			int i = 0;
			while (enumerator.MoveNext())
			{
				// Each wrapper is named by the dictionary key, so the service name seen by the
				// control manager matches the name attribute in services.xml.
				AsServiceBase service = new AsServiceBase(enumerator.Current.Key);
				service.ServiceExecutor = enumerator.Current.Value;
				servicesToRun[i] = service;
				i++;
			}
			return servicesToRun;
		}

		public Dictionary<string, IServiceExecutor> ServiceExecutors
		{
			get
			{
				return _serviceExecutors;
			}
		}

		public string GetDisplayName(string serviceName)
		{
			if (serviceName == null)
			{
				throw new ArgumentNullException("serviceName");
			}
			else if (!_displayNames.ContainsKey(serviceName))
			{
				throw new ArgumentException("サービス名:" + serviceName + "は登録されていない");
			}
			return _displayNames[serviceName];
		}

		public string[] GetDependedOn(string serviceName)
		{
			if (serviceName == null)
			{
				throw new ArgumentNullException("serviceName");
			}
			else if (!_dependedOns.ContainsKey(serviceName))
			{
				throw new ArgumentException("サービス名:" + serviceName + "は登録されていない");
			}
			return _dependedOns[serviceName];
		}
		#endregion
		#region プロパティ
		private static ServiceManager _serviceManager = null;
		private static object _syncRoot = new object();
		/// <summary>
		/// Double-checked locking builds the instance once. The first access runs Load, so a
		/// missing or malformed services.xml surfaces there as an exception.
		/// </summary>
		public static ServiceManager Instance
		{
			get
			{
				if (_serviceManager == null)
				{
					lock (_syncRoot)
					{
						if (_serviceManager == null)
						{
							_serviceManager = new ServiceManager();
						}
					}
				}
				return _serviceManager;
			}
		}
		#endregion

		#region サービスエクゼキュータの取得
		/// <summary>
		/// Same contract as the other lookups: null gives ArgumentNullException, and an unknown
		/// name gives ArgumentException.
		/// </summary>
		public IServiceExecutor GetServiceExecutor(string serviceName)
		{
			if (serviceName == null)
				throw (new ArgumentNullException("serviceName"));
			if (_serviceExecutors.ContainsKey(serviceName))
				return _serviceExecutors[serviceName];
			throw (new ArgumentException("サービス名:" + serviceName + "はサービス管理に登録されていない。"));
		}
		#endregion

	}
}
