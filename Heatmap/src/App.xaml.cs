/*
 * Enforces a single running instance with a named mutex, routes unhandled exceptions from any
 * thread into the manager's log before shutting down, and builds the application's AppManager.
 * Startup order matters: handlers first, then the mutex check, manager initialization, stamping
 * the display end time, culture and SSL setup, and finally creating, registering and showing the
 * main window. Exit ends the manager and releases the mutex only if this instance acquired it.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using Heatmap.Manager;


namespace Heatmap
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        #region 定数(Constant)
        const string invokeCheckString = "ASM300";
        #endregion
        #region メンバ変数(Member Variable)
        /// <summary>
        /// Static so it outlives startup; nulled when another instance already owns it, so
        /// Application_Exit skips releasing a mutex this process never held.
        /// </summary>
        static Mutex mutex;
        private AppManager appManager;
        #endregion

		#region プロパティ(Property)
		public AppManager AppManager
		{
			get
			{
				// Null until Application_Startup has created the manager, for example when startup
				// exited early because another instance was running.
				if (appManager == null) return null;
				return appManager.Instance;
			}
		}
		#endregion        

		#region イベント(Event)
		/// <summary>
		/// スタートアップテキスト表示
		/// </summary>
		private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Registered before any setup so exceptions thrown while the manager initializes are
            // also caught.
            this.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(Application_DispatcherUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            mutex = new Mutex(false, "DataVisualizer");
            // A zero timeout returns at once; false means another process holds "DataVisualizer",
            // so this one shuts down without creating a window.
            if (!mutex.WaitOne(0, false))
			{
                mutex.Close();
                mutex.Dispose();
                mutex = null;
                this.Shutdown();
                return;
			}

            appManager = new AppManager();
            appManager.Initialize();

            // The invariant culture keeps the slash and colon separators whatever the user's
            // locale, e.g. 3:05:09 PM gives the time part "15:05:09".
            appManager.Setting.display.endTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            appManager.SetCulture();
            appManager.SetSslPlocyMode();

            // メインウィンドウを生成
            MainWindow window = new MainWindow();
            // Runs after the window is constructed but before it becomes CurrentWindow and is
            // shown.
            appManager.InitializeOperation();

            appManager.CurrentWindow = window;
            window.Show();
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            if (appManager != null) appManager.EndManager();

			if (mutex != null)
			{
				// Reached only when startup acquired the mutex, since the losing path set the
				// field to null.
				mutex.ReleaseMutex();
                mutex.Close();
                mutex.Dispose();
			}
        }
        /// <summary>
        /// UIスレッド：例外発生時のエラー処理
        /// </summary>
        public void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // 処理した
            e.Handled = true;

            // Marking the exception handled stops WPF from ending the process immediately, so
            // Shutdown below runs the normal Exit path.
            string message = string.Format("UIスレッドで補足されなかった例外発生\n{0}\n{1}", e.Exception.Message, e.Exception.StackTrace);
            if (appManager != null) appManager.Log.Write(message);
            else Trace.WriteLine(message);

            Shutdown();
        }
        /// <summary>
        /// アプリケーション全体：例外発生時のエラー処理
        /// </summary>
        public void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Exceptions from other threads cannot be marked handled here; the message is logged
            // before shutdown is requested.
            appManager.Log.Write(string.Format("UIスレッド以外で補足されなかった例外発生\n{0}\n{1}", ((Exception)e.ExceptionObject).Message, ((Exception)e.ExceptionObject).StackTrace));

            Shutdown();
		}
        #endregion
    }
}
