using System;
using System.Xml;
using System.Collections;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Collections.ObjectModel;
using System.ServiceProcess;
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.FW.RemoteObjects
{
  /// <summary>
  /// リモートオブジェクトを管理する
  /// </summary>
  public class RemoteObjectManager
  {
    /// <summary>
    /// Computed once, when the type is first used, so a later change to the application XML path
    /// does not move this file.
    /// </summary>
    private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\remoteobjects.xml";
    /// <summary>
    /// Guards only the creation of the singleton; the per-instance collections are accessed without
    /// taking this lock.
    /// </summary>
    private static object _syncRoot = new object();

    private XmlDocument _reader;

    /// <summary>
    /// Maps each remote_object name attribute to its settings. Each call to Load replaces this
    /// table.
    /// </summary>
    private Dictionary<string, RemoteObjectData> _remoteObjectData;

    /// <summary>
    /// Names this process has already exposed as servers, so RegisterRemoteObject sets up each name
    /// at most once.
    /// </summary>
    private List<string> _remoteObjectServerNames = new List<string>();
    /// <summary>
    /// Client proxies cached by name. Load does not clear this cache, so reloaded settings apply
    /// only to names that have not been fetched yet.
    /// </summary>
    private Dictionary<string, object> _remoteObjectClient = new Dictionary<string, object>();

    private static RemoteObjectManager _remoteObjectManager = null;
    /// <summary>
    /// Immutable record of one remote_object entry. It is filled once in Load and only read after
    /// that.
    /// </summary>
    private class RemoteObjectData
    {
      private string _assemblyName;
      private string _className;
      private int _portNo;
      private string _processName;
      private string _mutexName;

      public RemoteObjectData(string assemblyName, string className, int portNo, string processName, string mutexName)
      {
        _assemblyName = assemblyName;
        _className = className;
        _portNo = portNo;
        _processName = processName;
        _mutexName = mutexName;
      }

      public string AssemblyName
      {
        get
        {
          return _assemblyName;
        }
      }

      public string ClassName
      {
        get
        {
          return _className;
        }
      }

      public int PortNo
      {
        get
        {
          return _portNo;
        }
      }

      public string ProcessName
      {
        get
        {
          return _processName;
        }
      }

      public string MutexName
      {
        get
        {
          return _mutexName;
        }
      }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    private RemoteObjectManager()
    {
      Load();
    }

    /// <summary>
    /// Rebuilds the settings table from the XML file; any parse or load error propagates to the
    /// caller. When Load runs from the private constructor, that error also escapes the first
    /// access to Instance.
    /// </summary>
    public void Load()
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "RemoteObjectManager.Load()");

      _remoteObjectData = new Dictionary<string, RemoteObjectData>();
      _reader = new XmlDocument();
      _reader.Load(_fileName);
      XmlNodeList nodeList = ((XmlDocument)_reader.Clone()).GetElementsByTagName("remote_object");
      for (int i = 0; i < nodeList.Count; i++)
      {
        XmlElement remoteObject = (XmlElement)nodeList.Item(i);
        string name = remoteObject.GetAttribute("name");
        string assembly = remoteObject.GetAttribute("assembly");
        string classname = remoteObject.GetAttribute("class");
        // GetAttribute returns an empty string for a missing attribute. A missing or non-numeric
        // port therefore makes Int32.Parse throw FormatException.
        int port = Int32.Parse(remoteObject.GetAttribute("port"));
        string processName = remoteObject.GetAttribute("process_name");
        string mutexName = remoteObject.GetAttribute("mutex_name");

        // Two entries with the same name make Dictionary.Add throw ArgumentException, which aborts
        // the load partway through.
        _remoteObjectData.Add(name, new RemoteObjectData(assembly, classname, port, processName, mutexName));
      }
    }

    /// <summary>
    /// Double-checked locking: the null test outside the lock avoids locking after creation, and
    /// the second test inside the lock stops two threads from both constructing an instance.
    /// </summary>
    public static RemoteObjectManager Instance
    {
      get
      {
        if (_remoteObjectManager == null)
        {
          lock (_syncRoot)
          {
            if (_remoteObjectManager == null)
            {
              _remoteObjectManager = new RemoteObjectManager();
            }
          }
        }
        return _remoteObjectManager;
      }
    }

    /// <summary>
    /// リモートオブジェクトを取得する
    /// </summary>
    /// <param name="remoteObjectName">リモートオブジェクト名</param>
    /// <returns>リモートオブジェクト</returns>
    public object GetRemoteObjectClient(string remoteObjectName)
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "RemoteObjectManager.GetRemoteObjectClient()");

      // A cached proxy is returned as is, without checking whether the server side is still
      // reachable.
      if (_remoteObjectClient.ContainsKey(remoteObjectName))
      {
        return _remoteObjectClient[remoteObjectName];
      }

      RemoteObjectData data = GetRemoteObjectData(remoteObjectName);

      bool contains = false;
      // Any registered TcpChannel counts, including a server channel added by
      // RegisterRemoteObject, so a process that also serves does not get a second client channel.
      for (int i = 0; i < ChannelServices.RegisteredChannels.Length; i++)
      {
        if (ChannelServices.RegisteredChannels[i].GetType() == typeof(TcpChannel))
        {
          contains = true;
          break;
        }
      }

      if (!contains)
      {
        // The parameterless TcpChannel opens no listening port, so it serves here only for
        // outgoing calls.
        ChannelServices.RegisterChannel(new TcpChannel(), false);
      }

      AssemblyName assemblyName = new AssemblyName();
      // The assembly is loaded from the configured assembly folder by path. For example, an
      // assembly attribute of Foo.dll becomes <assembly path>\Foo.dll.
      assemblyName.CodeBase = ConstantManager.GetAssemblyPath() + @"\" + data.AssemblyName;
      System.Reflection.Assembly asmExec = Assembly.Load(assemblyName);
      // Only the first module is searched. Passing true makes a missing class throw instead of
      // returning null.
      System.Type objType = asmExec.GetModules(false)[0].GetType(data.ClassName, true);

      string connectionUri = string.Format("tcp://localhost:{0}/{1}", data.PortNo, remoteObjectName);

      // Activator.GetObject only builds a proxy; no connection is made until the first call on it.
      // A server that is down therefore shows up on first use, not here.
      object retObj = Activator.GetObject(objType, connectionUri);

      _remoteObjectClient.Add(remoteObjectName, retObj);

      return retObj;
    }

    public string GetRemoteMutexName(string remoteObjectName)
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "RemoteObjectManager.GetRemoteMutexName()");

      // Unlike the other lookups, an unknown name yields an empty string here instead of an
      // ArgumentException.
      if (_remoteObjectData.ContainsKey(remoteObjectName))
      {
        return GetRemoteObjectData(remoteObjectName).MutexName;
      }
      return "";
    }

    public bool CheckRemoteObjectClient(string remoteObjectName)
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "RemoteObjectManager.CheckRemoteObjectClient()");

      RemoteObjectData data = GetRemoteObjectData(remoteObjectName);

      // An empty process_name means there is no process to check, so the object is treated as
      // available.
      if (string.IsNullOrEmpty(data.ProcessName)) return true;

      Process[] processList = Process.GetProcessesByName(data.ProcessName);
      // True when at least one process with that name is running, whatever its state.
      return processList.Length != 0;

    }

    public void RegisterRemoteObject(string remoteObjectName)
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "RemoteObjectManager.RegisterRemoteObject()");

      RemoteObjectData data = GetRemoteObjectData(remoteObjectName);

      if (!_remoteObjectServerNames.Contains(remoteObjectName))
      {
        Type objType = InstanceCreator.GetTypeFromName(ConstantManager.GetAssemblyPath() + @"\" + data.AssemblyName, data.ClassName);

        IDictionary channelProperties = new Hashtable();
        channelProperties["port"] = data.PortNo;
        // The channel listens on the configured port and, with rejectRemoteRequests set, accepts
        // connections from the local machine only.
        channelProperties["rejectRemoteRequests"] = true;
        // Each object gets its own channel, named after it, on its own port, so two objects
        // sharing a port fail here.
        channelProperties["name"] = remoteObjectName;
        ChannelServices.RegisterChannel(new TcpChannel(channelProperties, null, null), false);

        // Singleton mode makes every client call on this URI go to one shared server instance,
        // created on first use.
        RemotingConfiguration.RegisterWellKnownServiceType(objType, remoteObjectName, WellKnownObjectMode.Singleton);

        _remoteObjectServerNames.Add(remoteObjectName);
      }
    }

    public static void WaitUntilStartingService()
    {
      APLog.Print("TRACE", APLog.LogLevel.Debug, "RemoteObjectManager.WaitUntilStartingService()");

      // The order from MakeServiceNameList puts services that others depend on ahead of the rest.
      Collection<string> serviceNames = MakeServiceNameList();

      WaitServices(serviceNames);
    }

    public static void WaitUntilStartingDependedOnService(string name)
    {
      Collection<string> serviceNames = new Collection<string>();
      string path = ConstantManager.GetApplicationXmlPath() + @"\services.xml";
      XmlDocument reader = new XmlDocument();
      reader.Load(path);
      XmlNodeList nodeList = reader.GetElementsByTagName("service");
      for (int i = 0; i < nodeList.Count; i++)
      {
        XmlElement service = (XmlElement)nodeList.Item(i);
        string serviceName = service.GetAttribute("name");
        // Only the service whose name matches exactly contributes dependencies. If no service
        // matches, the list stays empty and nothing is waited for.
        if (name.Equals(serviceName))
        {
          XmlNodeList dependedOnNodeList = service.GetElementsByTagName("depended_on");
          for (int j = 0; j < dependedOnNodeList.Count; j++)
          {
            XmlElement dependedOn = (XmlElement)dependedOnNodeList.Item(j);
            string value = dependedOn.GetAttribute("value");

            if (!serviceNames.Contains(value))
            {
              serviceNames.Add(value);
            }
          }
        }
      }

      WaitServices(serviceNames);
    }

    /// <summary>
    /// Polls each service in list order and returns normally in every case, so the caller cannot
    /// tell whether all services started, the wait timed out or an error was logged.
    /// </summary>
    private static void WaitServices(Collection<string> serviceNames)
    {
      // Both values come from configuration and are used as Thread.Sleep milliseconds; time adds
      // up in the same unit.
      int CheckInterval = ConstantManager.Instance.GetAsInt("ServiceStartCheck_Interval");
      int TimeOut = ConstantManager.Instance.GetAsInt("ServiceStartCheck_TimeOut");

      try
      {
        bool IsTimeOut = false;
        // Services are waited for one after another. Once any service times out or enters an
        // unexpected state, the loop skips all the services that remain.
        for (int i = 0; i < serviceNames.Count && !IsTimeOut; i++)
        {
          string serviceName = serviceNames[i];
          bool IsStartComplete = false;
          // The time budget restarts at zero for each service, so the total wait can reach TimeOut
          // multiplied by the number of services.
          int time = 0;
          while (!IsStartComplete && !IsTimeOut)
          {
            // A new controller is made on each pass so that Status is read fresh every time. If
            // the service does not exist, reading Status throws and the outer catch ends the whole
            // wait.
            using (ServiceController service = new ServiceController(serviceName))
            {
              ServiceControllerStatus status = service.Status;
              APLog.Print("RemoteObjectManager.WaitUntilStartingService()", APLog.LogLevel.Debug, "起動待ちサービス名:" + serviceName + " ステータス:" + status.ToString());

              //●サービスが停止中または開始中の場合
              if (status == ServiceControllerStatus.Stopped ||
                  status == ServiceControllerStatus.StartPending)
              {
                // Example: with CheckInterval 1000 and TimeOut 5000, the loop sleeps at time 0,
                // 1000, 2000, 3000 and 4000; at time 5000 it gives up.
                if (time < TimeOut)
                {
                  Thread.Sleep(CheckInterval);
                  time += CheckInterval;
                }
                else
                {
                  //タイムアウトの場合
                  IsTimeOut = true;
                }
              }
              //●サービスが動作中の場合
              else if (status == ServiceControllerStatus.Running)
              {
                // For a service name containing MSSQL (a case-sensitive substring test), the
                // Running state alone is not enough; a test query must also succeed.
                if (serviceName.IndexOf("MSSQL") >= 0)
                {
                  try
                  {
                    DBConnection dbConn = new DBConnection();
                    dbConn.SqlConnection();
                    dbConn.ExecCommand("SELECT 'START'");
                    dbConn.Disconnect();
                    dbConn.Dispose();

                    IsStartComplete = true;
                  }
                  catch (SqlException exp)
                  {
                    APLog.Print("WaitServices", APLog.LogLevel.Debug, exp.ToString());

                    // A failed test query sleeps one interval and polls again, but time is not
                    // advanced in this branch.
                    Thread.Sleep(CheckInterval);
                  }
                }
                else
                {
                  IsStartComplete = true;
                }
              }
              //●それ以外の状態の場合は待機を打ち切る
              else
              {
                // States such as Paused or StopPending end the wait for this service and for all
                // later ones.
                IsTimeOut = true;
              }
            }
          }
        }
      }
      catch (Exception exp)
      {
        // Any exception other than a SqlException from the test query is only logged here.
        APLog.Print("TRACE", APLog.LogLevel.Debug, exp.ToString());
      }
    }

    /// <summary>
    /// Returns dependency targets first, then every other listed service, each name only once.
    /// Example: if A depends on B, and C depends on B and D, the dependency list is [B, D]; A and C
    /// are then appended, giving [B, D, A, C].
    /// </summary>
    private static Collection<string> MakeServiceNameList()
    {
      Collection<string> serviceList = new Collection<string>();
      Collection<string> dependedOnList = new Collection<string>();

      string path = ConstantManager.GetApplicationXmlPath() + @"\services.xml";
      XmlDocument reader = new XmlDocument();
      reader.Load(path);
      XmlNodeList nodeList = reader.GetElementsByTagName("service");
      for (int i = 0; i < nodeList.Count; i++)
      {
        XmlElement service = (XmlElement)nodeList.Item(i);
        string serviceName = service.GetAttribute("name");
        if (!serviceList.Contains(serviceName))
        {
          serviceList.Add(serviceName);
        }

        // GetElementsByTagName searches all descendants of the service element, not only its
        // direct children.
        XmlNodeList dependedOnNodeList = service.GetElementsByTagName("depended_on");
        for (int j = 0; j < dependedOnNodeList.Count; j++)
        {
          XmlElement dependedOn = (XmlElement)dependedOnNodeList.Item(j);
          string value = dependedOn.GetAttribute("value");

          if (!dependedOnList.Contains(value))
          {
            dependedOnList.Add(value);
          }
        }
      }

      for (int i = 0; i < serviceList.Count; i++)
      {
        if (!dependedOnList.Contains(serviceList[i]))
        {
          dependedOnList.Add(serviceList[i]);
        }
      }

      return dependedOnList;
    }

    /// <summary>
    /// Shared lookup that turns a null name into ArgumentNullException and a name absent from the
    /// XML into ArgumentException.
    /// </summary>
    private RemoteObjectData GetRemoteObjectData(string remoteObjectName)
    {
      if (remoteObjectName == null)
      {
        throw new ArgumentNullException("remoteObjectName");
      }

      if (!_remoteObjectData.ContainsKey(remoteObjectName))
      {
        throw new ArgumentException("リモートオブジェクト名:" + remoteObjectName + "はリモートオブジェクト設定xmlに登録されていない");
      }

      return _remoteObjectData[remoteObjectName];
    }
  }
}
