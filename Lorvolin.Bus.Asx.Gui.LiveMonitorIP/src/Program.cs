/*
 * Starts a live monitor window that is chosen by command-line arguments. It checks the licence
 * registry, parses the arguments, logs version and environment details, and loads settings and the
 * UI culture. It then confirms the database connection, builds and initializes the logic layer for
 * the chosen monitor, and gets the logged-on user and equipment configuration from the main
 * application's remote object. With that data it loads permissions, runs the main form, and
 * afterwards unwinds the same steps in reverse. Any exception, whether caught in Main or reported
 * by the two global handlers, goes through OnExceptionRised.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
	/// <summary>
	/// Main must run its steps in order: each step depends on state that singletons set up in an
	/// earlier step.
	/// </summary>
	internal static class Program
	{
		private const string APPMAIN_LIVE_MUTEXNAME = "ASM200_LIVE";	// ライブ専用モニタのオブジェクト名

		private const string APPSETUP_MUTEXNAME = "ASM200_SETUP";		//	SETUPモニタのオブジェクト名
		private const string APPMAIN_MUTEXNAME = "ASM200_MAIN";			//	メインモニタのオブジェクト名

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main( string[] args )
		{
			//	Programクラスで発生頻度の高い例外のみハンドルし、残りはProgramPanelクラスでハンドルする
			//	UIスレッド占有の例外
			Application.ThreadException    += new ThreadExceptionEventHandler     ( Application_ThreadException   );
			//	スレッド占有の例外
			Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler( Application_UnhandledException );

			//	ライセンスマネージャでレジストリをチェックする
			LicenceKeyManage.Instance.GetRegistry();
			// Without registry access the process returns quietly, before logging or any database
			// work has begun.
			if ( LicenceKeyManage.Instance.RegistryAccessReady == false )
			{
				return;
			}

			//	ここからメイン処理

			int			sessionIndex	= 0;
			// Each value keeps its default when its argument is absent. For example, with no
			// MonitorNo= argument the monitor id stays 0.
			int			selectMonId		= 0;
			string		url				= "";
			// Counts recognized arguments, not distinct ones. "Idx=1 Idx=2 Url=x" therefore counts
			// as 3 and passes the check below.
			int			argLength		= 0;

			//	コマンドラインパラメータを取得
			foreach ( string param in args )
			{
				// int.Parse throws on a non-numeric value such as "Idx=abc". This loop runs
				// outside the try block, so that exception reaches the domain-level unhandled
				// exception handler.
				if ( param.StartsWith("Idx=") )
				{
					//	Program.exe Idx=<SessionIndex>
					sessionIndex = int.Parse(param.Substring(param.IndexOf('=') + 1));
					argLength++;
				}
				else if ( param.StartsWith("MonitorNo=") )
				{
					//  Program.exe MonitorNo=<MonitorNo>
					selectMonId = int.Parse(param.Substring(param.IndexOf('=') + 1));
					argLength++;
				}
				else if ( param.StartsWith("Url=") )
				{
					//	Program.exe Url=<URL>
					url = param.Substring(param.IndexOf('=') + 1);
					argLength++;
				}
			}

			//	APログＩＤの設置
			APLog.SetId(selectMonId, sessionIndex);

			// APLog.SetId has already been called, so these startup lines are written under this
			// monitor's and session's log id.
			System.Reflection.Assembly executingAssm = Assembly.GetExecutingAssembly();

			System.Diagnostics.FileVersionInfo fvi =
							System.Diagnostics.FileVersionInfo.GetVersionInfo(executingAssm.Location);

			APLog.Print("Program", APLog.LogLevel.Info,"*******************************************************");
			APLog.Print("Program", APLog.LogLevel.Info,
							"Main() ASM200Series Version " + fvi.FileMajorPart.ToString("d") + "." +
							fvi.FileMinorPart.ToString("d") + "." +
							fvi.FileBuildPart.ToString("d") + "." +
							fvi.FilePrivatePart.ToString("d") );
			APLog.Print("Program", APLog.LogLevel.Info, "Main() Release");
			APLog.Print("Program", APLog.LogLevel.Info, "Main() " + System.Environment.OSVersion.VersionString);
			APLog.Print("Program", APLog.LogLevel.Info, "Main() " + System.Environment.Version.ToString());
			APLog.Print("Program", APLog.LogLevel.Info, "Main() " + System.Environment.MachineName);
			APLog.Print("Program", APLog.LogLevel.Info, "Main() CurrentCulture " + Thread.CurrentThread.CurrentCulture.ToString());
			APLog.Print("Program", APLog.LogLevel.Info, "Main() CurrentUICulture " + Thread.CurrentThread.CurrentUICulture.ToString());
			APLog.Print("Program", APLog.LogLevel.Info, "*******************************************************");

			// Settings must be read before the culture is applied. The UI culture must be set
			// before any form is created so that the form picks up the configured language.
			SettingData.Instance.ReadSettingData();
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

			//	LogInfoを利用して明示的にDB接続する
			LogInfo logInfo = new LogInfo();

			// These are only checked and closed in the finally block below.
			Mutex appMutex    = null;
			Mutex appSetupMon = null;
			Mutex appLiveMon = null;

			try
			{
				//	ASDB接続確認
				SystemSettingModel	setInfo = null;
				// A nonzero result counts as failure. Throwing here sends control to the catch
				// block, which passes the exception to OnExceptionRised.
				if ( ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting( ref setInfo ) != 0 )
				{
					throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
				}

				// Startup needs at least three recognized arguments. If there are fewer, the
				// process exits with code 0 before any UI is set up.
				if ( argLength < 3 )
				{
					APLog.Print("Program", APLog.LogLevel.Info, "Main() Argument count error.");
					Environment.Exit(0);
				}

				int maintenanceNo	= 0;

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				//	例外管理登録
				ExceptionManager dummy = ExceptionManager.Instance;
				//	イベント管理登録
				ErrorEventManager dummy2 = ErrorEventManager.Instance;

				//	ロジックの制御を開始
				AsLogicMain	logic = null;
                // Both IP monitor ids select the same application type. Only the id itself, passed
                // on to the form, tells them apart.
                if (selectMonId == (int)SelectMonitorIP.IPMon1)
                {
                    logic = new AsLogicMain(AsLogicMain.AppType.ASM200SeriesLiveIP);
                }
                else if (selectMonId == (int)SelectMonitorIP.IPMon2)
                {
                    logic = new AsLogicMain(AsLogicMain.AppType.ASM200SeriesLiveIP);
                }
                else
                {
                    // Any id that matches no case below stays Unknown, and the logic is still
                    // built with that type.
                    AsLogicMain.AppType apType = AsLogicMain.AppType.Unknown;

                    switch (selectMonId)
                    {
                        case (int)SelectMonitor.Main:
                            apType = AsLogicMain.AppType.ASM300SeriesLiveNW;
                            break;
                        case (int)SelectMonitor.Live:
                            apType = AsLogicMain.AppType.ASM300SeriesCamViewNW;
                            break;
                        case (int)SelectMonitor.Backup:
                            apType = AsLogicMain.AppType.ASM300SeriesBackUp;
                            break;
                        case (int)SelectMonitor.Setup:
                            apType = AsLogicMain.AppType.ASM200SeriesSetupNW;
                            break;
                    }

                    logic = new AsLogicMain(apType);
                }

				// Initialize must run before the remote object lookup and before the form is
				// built, because the later steps use the logic state it prepares.
				logic.Initialize();

				//	ログオンしているユーザのユーザＩＤを取得する
				string logOnUserId = null;
				//	取得を試みる
				if ( RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject" ) )
				{
					// A failure partway through is only logged. If the user id was already read,
					// startup continues even though some configuration values may not have been
					// fetched.
					try
					{
						MainAPRemoteObject	remoteObj = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
						//	ユーザＩＤを取得
						logOnUserId = remoteObj.GetLogOnUserId();
						//	装置構成を取得
						ConstantManager.Edition		= remoteObj.GetEdition();
						ConstantManager.Lineup		= remoteObj.GetLineup();
						ConstantManager.Destination	= remoteObj.GetDestination();
						ConstantManager.OptionList	= remoteObj.GetOptionList();
						//	イベント、アラームの最大値の変更があれば取得する
						ConstantManager.Instance.ChangeMaxSequence();
						ConstantManager.Instance.ChangeMaxAlarmLog();
					}
					catch (Exception e)
					{
						APLog.Print("Program.Main()", APLog.LogLevel.Info, e.ToString());
					}
				}

				//	取得できない場合は終了
				if ( logOnUserId == null )
				{
					// A null user id means the remote object was missing or threw before
					// returning. In that case the process exits with code 1.
					APLog.Print("Program.Main()", APLog.LogLevel.Info, "ユーザIDの取得に失敗したため終了");
					System.Environment.Exit(1);
				}

				APLog.Print("Program", APLog.LogLevel.Info, "*******************************************************");
				APLog.Print("Program", APLog.LogLevel.Info, "Main() Lineup  " + ConstantManager.Lineup.ToString("d"));
				APLog.Print("Program", APLog.LogLevel.Info, "Main() Type  " + ConstantManager.Edition.ToString("d"));
				APLog.Print("Program", APLog.LogLevel.Info, "Main() Destination  " + ConstantManager.Destination.ToString("d"));
				foreach ( LicenceKeyManage.OptionFunction optionFunc in ConstantManager.OptionList )
				{
					APLog.Print("Program", APLog.LogLevel.Info, "Main() Option  " + optionFunc.ToString("d"));
				}
				APLog.Print("Program", APLog.LogLevel.Info, "*******************************************************");

				//	権限情報を取得
				using ( LogOnUserInfoProvider info = new LogOnUserInfoProvider() )
				{
					// The provider is disposed as soon as PermissionController has loaded the
					// user's permissions.
					info.UserId = logOnUserId;
					PermissionController.Instance.LoadUserInfo( info );
				}

				//	アプリケーション機能情報のロード
				CapabilityInfoManager.Instance.Load();


				// The form is created before AfterLogOn. AfterLogOn runs before the message loop
				// starts.
				LiveMainFormIP mainForm = new LiveMainFormIP(selectMonId, sessionIndex, url);
				logic.AfterLogOn();

				//	ネットワーク・EV共通エラーメッセージ表示のイベント受信
				ErrorEventManager.Instance.ConnectNetworkErrorEventHandler( mainForm.NetworkErrorEventHandler );
				// These handlers are connected here and disconnected after Application.Run
				// returns, so error events reach the form only while it is running.
				ErrorEventManager.Instance.ConnectHardwareErrorEventHandler( mainForm.HardwareErrorEventHandler );


				//	メンテナンス情報の読み込み
				MaintenanceData	mainte = MaintenanceData.Instance;
				// maintenanceNo is 0 at this point. The write after shutdown uses the monitor id
				// instead.
				mainte.ReadMaintenanceData( maintenanceNo );

				// メインフォーム起動
				Application.Run(mainForm);

				// イベントの切断
				ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler( mainForm.NetworkErrorEventHandler );
				ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler( mainForm.HardwareErrorEventHandler );

                // Only an IP monitor in the local session saves maintenance data and uninitializes
                // the logic. Any other combination skips both steps.
                if ((selectMonId == (int)SelectMonitorIP.IPMon1) || (selectMonId == (int)SelectMonitorIP.IPMon2))
                {
                    if (sessionIndex == (int)SessionIP.LocalSession)
                    {
                        mainte.WriteMaintenanceData(selectMonId);        // メンテナンス情報の書き込み

                        logic.Uninitialize();							// ロジックの状態保存・終了処理
                    }
                }

                // メインフォーム終了処理
                mainForm.Dispose();
				mainForm = null;

				//	終了
				PermissionController.Instance.UnloadUserInfo();


			}
			catch ( Exception e )
			{
				OnExceptionRised( e );
			}
			finally
			{
				// Each mutex is closed only if it was assigned.
				if ( appMutex != null )
				{
					appMutex.Close();
				}
				if ( appLiveMon != null )
				{
					appLiveMon.Close();
				}
				if ( appSetupMon != null )
				{
					appSetupMon.Close();
				}
			}

			//	ログオブジェクトをDisposeして終了する
			logInfo.Dispose();
			// The log object is disposed only when Main reaches this line. The Environment.Exit
			// calls inside the try block never get here.
			logInfo = null;
		}

		/// <summary>
		/// UIスレッド占有の例外ハンドラ
		/// </summary>
		private static void Application_ThreadException( object sender, ThreadExceptionEventArgs e )
		{
			// The inner exception is added only when present, so a null inner exception becomes an
			// empty string.
			APLog.Print("Program.Application_ThreadException", APLog.LogLevel.Error, 
						"Stack:" + e.Exception.StackTrace + 
						", exception:" + e.Exception.ToString() + 
						", inner:" + ( e.Exception.InnerException != null ? e.Exception.InnerException.ToString() : "" ) );
			// The exception is handled first. The process then exits with code -1, so the UI does
			// not keep running after an unhandled UI-thread exception.
			OnExceptionRised( e.Exception );
			Environment.Exit(-1);
		}

		/// <summary>
		/// スレッド占有の例外ハンドラ
		/// </summary>
		private static void Application_UnhandledException( object sender, UnhandledExceptionEventArgs e )
		{
			// ExceptionObject may not be an Exception. In that case only the event args are logged
			// and OnExceptionRised is skipped.
			Exception ex = e.ExceptionObject as Exception;

			if ( ex != null )
			{
				APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.Error, ex.ToString() );
				OnExceptionRised( ex );
			}
			else
			{
				APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.Error, e.ToString() );
			}
			Environment.Exit(-1);
		}

		/// <summary>
		/// Exceptionの処理
		/// </summary>
		private static void OnExceptionRised( Exception e )
		{
			// The outer and inner catch blocks both swallow errors, so this method never throws
			// back into the handlers that call it.
			try
			{
				//	表示可能な画面を消す
				try
				{
					// The loop counts down from the last index, so the indexes still to visit stay
					// valid if disposing a form removes it from OpenForms.
					for ( int cnt=Application.OpenForms.Count-1; 0<=cnt; cnt-- )
					{
						Application.OpenForms[cnt].Dispose();
					}
				}
				catch
				{
				}

				//	ExceptionManagerのHandleExceptionを用いて、システムの例外基準に沿った処理を実施
				switch ( ExceptionManager.Instance.HandleException( e ) )
				{
				// Before the process ends, a reboot result only records a system error log entry.
				// A failure to write that entry is ignored.
				case ExceptionHandleResult.Reboot:
					//	ハングアップ
					//	ハングアップログを取る
					try
					{
						//	エラーログ書き込み時にアプリケーションの情報も付加する
						ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog ( "SYS_LOG_LIVEDISPLAY_REBOOT", 0, 0, 0 );
					}
					catch
					{
					}
					break;
					
				// This method takes no action for AppRestart or NoOp. The callers end the process
				// with their own exit code in either case.
				case ExceptionHandleResult.AppRestart:
					//	アプリケーションの再起動
					//	ライブビューワ用のProgram側で判定する
					break;

				case ExceptionHandleResult.NoOp:
					//	処理なし
					break;
				default:
					break;
				}
			}
			catch
			{
			}
		}
	}
}
