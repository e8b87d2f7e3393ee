/*
 * Runs one configured executor as a Windows service. The service manager creates one instance per
 * executor, sets ServiceExecutor, and hands them to the service control manager. OnStart asks for
 * extra start time, then calls the dependency wait and Initialize, and runs Execute on a
 * background thread. OnStop calls Stop on the executor and joins that thread. ServiceExecutor must
 * be set before OnStart runs.
 */
using System;
using System.ServiceProcess;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Service
{
	public class AsServiceBase : ServiceBase 
	{
		#region フィールド
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Thread _thread;
		private IServiceExecutor _executor;
		#endregion
		#region コンストラクタ
		public AsServiceBase(string serviceName) 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must come after InitializeComponent, which sets a fixed name; this line replaces
			// that name with the configured service name.
			this.ServiceName = serviceName;
		}
		private void InitializeComponent()
		{
			// 
			// AsServiceBase
			// 
			this.ServiceName = "AsServiceBase";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion


		public IServiceExecutor ServiceExecutor
		{
			get
			{
				return _executor;
			}
			set
			{
				_executor = value;
			}
		}
		#region サービス開始・停止
		/// <summary>
		/// サービスの開始。
		/// </summary>
		/// <remarks>このメソッドが実行される前に、すぐに開始しなあくてはならないサービスが登録されていることが確認する。</remarks>
		/// <param name="args"></param>
		protected override void OnStart(string[] args)
		{
			#region OnStartログ出力
			APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "AsServiceBase.OnStart()");
			#endregion
			try{
				// サービス開始確認タイムアウト値を取得し指定
				// デフォルトは30秒。
				// サービス起動に時間が掛かるサービスの場合にタイムアウトで失敗する可能性がある。
				try {
					int sTimeout = ConstantManager.Instance.GetAsInt("ServiceStartCheck_TimeOut");
					// The configured value is passed in milliseconds. If reading it fails, the
					// exception is logged at information level and start goes on without extra
					// time.
					RequestAdditionalTime(sTimeout);
				}
				catch(Exception ex) {
						APLog.Print("AsServiceBase",APLog.LogLevel.INFORMATION,ex.ToString());
				}

				//このメソッドが実行される前に、すぐに開始しなあくてはならないサービスが登録されていることが確認する。
				RemoteObjectManager.WaitUntilStartingDependedOnService(_executor.Name);
				_executor.Initialize(args);
				_thread = new Thread(new ThreadStart(ThreadFunction));
				// A background thread does not keep the process alive once the service host
				// returns.
				_thread.IsBackground = true;
				_thread.Start();
			}
			catch(Exception ex){
				// Start failures are logged and rethrown, so the SCM reports the start as failed.
				APLog.Print("AsServiceBase", APLog.LogLevel.EMERGENCY,ex.ToString());
				throw;
			}

		}
		/// <summary>
		/// Any exception from Execute is logged here and not rethrown, so the thread just ends and
		/// the exception never reaches the unhandled-exception handler.
		/// </summary>
		private void ThreadFunction()
		{
			try{
				_executor.Execute();
			}
			catch(Exception ex){
				APLog.Print("AsServiceBase", APLog.LogLevel.EMERGENCY,ex.ToString());
			}
		}
		protected override void OnStop()
		{
			#region OnStopログ出力
			APLog.Print("TRACE", APLog.LogLevel.INFORMATION, "AsServiceBase.OnStop()");
			#endregion
			try{
				_executor.Stop();
				// Join waits with no timeout, so OnStop returns only after Execute has come back
				// in response to Stop.
				_thread.Join();
			}
			catch(Exception ex){
				APLog.Print("AsServiceBase", APLog.LogLevel.EMERGENCY,ex.ToString());
			}
		}
		#endregion
	}
}
