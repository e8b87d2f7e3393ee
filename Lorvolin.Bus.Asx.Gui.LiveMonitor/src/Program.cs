/*
 * Starts one live-monitor window process for one of four display slots (0 to 3), and exits quietly
 * unless its startup checks pass. Main sets up exception handlers and logging and reads settings.
 * It then uses named mutexes to require that the main application is running and setup is not, and
 * claims a slot either from the command-line argument or by scanning slots 0 to 3. Next it fetches
 * the log-on user and licence data from the main application's remote object, checks option and
 * per-user monitor limits, and runs a LiveMainForm for the slot. WaitMutex does every non-blocking
 * mutex test, and OnExceptionRised is the shared error path for Main's catch and both global
 * handlers.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Reflection;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.MainAP;
// The main application hosts the MainAPRemote class (remoteobjects.xml); the proxy casts only to it.
using MainAPRemoteObject = Lorvolin.Bus.Asx.Gui.MainAPRemote.MainAPRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// ライブ専用モニタアプリケーションのエントリポイントを定義
    /// </summary>
    static class Program
    {
        #region Constant

        private const string APPMAIN_LIVE_MUTEXNAME = "ASM200_LIVE";  // メインアプリ複数起動防止用Mutexオブジェクト名称

        /// <summary>
        /// Main tests this name the opposite way from the main name: it exits when the mutex cannot
        /// be acquired, that is while another process owns it.
        /// </summary>
        private const string APPSETUP_MUTEXNAME = "ASM200_SETUP";  // セットアップアプリケーションMutexオブジェクト名称

        /// <summary>
        /// Main exits when it can acquire this mutex, so the monitor carries on only while another
        /// process already owns it; the handle is closed straight after the test.
        /// </summary>
        private const string APPMAIN_MUTEXNAME = "ASM200_MAIN";  // メインアプリケーションMutexオブジェクト名称

        #endregion

        #region Method

        /// <summary>
        /// ライブ専用モニタアプリケーションのエントリポイント
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Both handlers are attached first so that failures in the settings read and culture
            // setup, which run outside the try block below, are still logged, passed to
            // OnExceptionRised and end the process with code -1. Application.ThreadException
            // covers the Windows Forms message loop, and the AppDomain event covers the rest.
            Application.ThreadException += Application_ThreadException;
            Thread.GetDomain().UnhandledException += Application_UnhandledException;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // バージョン情報取得
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(myAssembly.Location);

            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("*******************************************************"));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ASM200Series Version ", myFileVersionInfo.FileMajorPart.ToString("d"), ".", myFileVersionInfo.FileMinorPart.ToString("d"), ".",
                         myFileVersionInfo.FileBuildPart.ToString("d"), ".", myFileVersionInfo.FilePrivatePart.ToString("d")));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() Release"));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ", Environment.OSVersion.VersionString));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ", Environment.Version.ToString()));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ", Environment.MachineName));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() CurrentCulture ", Thread.CurrentThread.CurrentCulture.ToString()));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() CurrentUICulture ", Thread.CurrentThread.CurrentUICulture.ToString()));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("*******************************************************"));

            // Settings are read before the culture is set because the UI culture name comes from
            // them; an invalid culture name throws here, outside the try, and reaches
            // Application_UnhandledException.
            SettingData settingData = SettingData.Instance;
            settingData.ReadSettingData();

            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo( SettingData.Instance.Culture );

            LogInfo logInfo = new LogInfo();

            // The three handles are declared outside the try so that the finally block can close
            // whichever of them were created.
            Mutex LiveSingle = null;
            Mutex mutexSetup = null;
            Mutex mutexMain = null;

            try
            {
                // メインアプリケーション二重起動防止のMutex
                mutexMain = new Mutex(false, APPMAIN_MUTEXNAME);
                // WaitMutex returns true when this process gets ownership, which means no other
                // process holds the main mutex; the monitor then exits with code 0, so it only
                // starts alongside a running holder of that name.
                if (WaitMutex(mutexMain))
                {
                    // すでにメインアプリケーションで占有している場合は消す
                    Environment.Exit(0);
                }
                // 占有できるのでここでメインは外して置く
                if (mutexMain != null)
                {
                    // Only the handle is closed; the monitor does not keep the main name open
                    // while it runs.
                    mutexMain.Close();
                }
                // セットアップ二重起動防止のMutex
                mutexSetup = new Mutex(false, APPSETUP_MUTEXNAME);
                // Failing to acquire here means another process holds the setup mutex, so the
                // monitor exits while setup is running.
                if (!WaitMutex(mutexSetup))
                {
                    // すでにセットアップで占有しているので消える
                    Environment.Exit(0);
                }
                if (mutexSetup != null)
                {
                    mutexSetup.Close();
                }

                // A non-zero result from GetSystemSetting throws, and the outer catch then routes
                // the exception to OnExceptionRised.
                SystemSetting systemSetting = new SystemSetting();
                if (systemSetting.GetSystemSetting(out SystemSettingModel systemSettingModel) != 0)
                {
                    throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
                }
                systemSetting.Dispose();
                systemSetting = null;

                // Slot names are built from this base: slot 0 uses it as is and slots 1 to 3
                // append the digit, so slot 2 is LiveMonitorRemoteObject2. RemoteMutexName stays
                // empty when GetRemoteMutexName returns no name, and it is later handed to the
                // form.
                string ObjectName = "LiveMonitorRemoteObject";
                string RemoteObjName = "";
                string RemoteMutexName = "";
                bool ExitFlag = true;
                int DisplayNumber = -1;  // 起動時の引数をいれる 0.1.2.3 で
                // With exactly one argument the slot comes from it; any other argument count,
                // including none, falls through to the scan of slots 0 to 3.
                if (args.Length == 1)
                {
                    // int.Parse throws on non-numeric text, which reaches the outer catch. The raw
                    // argument text, not the parsed number, is appended to the name, so an
                    // argument of 02 gives slot 2 but the name LiveMonitorRemoteObject02.
                    DisplayNumber = int.Parse(args[0]);
                    RemoteObjName = ObjectName;
                    if (DisplayNumber != 0)
                    {
                        RemoteObjName += args[0];
                    }
                    RemoteMutexName = RemoteObjectManager.Instance.GetRemoteMutexName(RemoteObjName);
                    // When the mutex name is empty, the instance check and the slot-count checks
                    // are skipped, and startup continues with the requested slot.
                    if (RemoteMutexName.Length > 0)
                    {
                        // 指定のモニタはインスタンスが起動しているか。
                        LiveSingle = new Mutex(false, RemoteMutexName);
                        // Failing to acquire means another instance already serves this slot, so
                        // this one exits.
                        if( !WaitMutex(LiveSingle))
                        {
                            // 無害なのでどれでも出す
                            Environment.Exit(0);
                        }
                        // A slot whose configured maximum screen number is zero is disabled, so
                        // the process exits even though it owns the slot mutex. A slot number
                        // outside 0 to 3 passes all four tests.
                        if ((DisplayNumber == 0) && (SettingData.Instance.LiveMaxScreenNumber == 0))
                        {
                            Environment.Exit(0);
                        }
                        if ((DisplayNumber == 1) && (SettingData.Instance.Live1MaxScreenNumber == 0))
                        {
                            Environment.Exit(0);
                        }
                        if ((DisplayNumber == 2) && (SettingData.Instance.Live2MaxScreenNumber == 0))
                        {
                            Environment.Exit(0);
                        }
                        if ((DisplayNumber == 3) && (SettingData.Instance.Live3MaxScreenNumber == 0))
                        {
                            Environment.Exit(0);
                        }
                    }
                }
                else
                {
                    // Without an argument, the first slot whose mutex can be acquired and whose
                    // screen maximum is above zero is used. For example, if slot 0 is owned
                    // elsewhere and slot 1 has a maximum of 0, slot 2 is chosen when it is free
                    // and enabled.
                    for (int LoopCnt = 0; LoopCnt < 4; LoopCnt++)
                    {
                        RemoteObjName = ObjectName;
                        if (LoopCnt > 0)
                        {
                            RemoteObjName += LoopCnt.ToString();
                        }
                        RemoteMutexName = RemoteObjectManager.Instance.GetRemoteMutexName(RemoteObjName);
                        if (RemoteMutexName.Length > 0)
                        {
                            LiveSingle = new Mutex(false, RemoteMutexName);
                            // 全画面取得してきたモニタは、メインアプリケーションで存在できるモニタを特定する
                            if (WaitMutex(LiveSingle))
                            {
                                if ( ((LoopCnt == 0) && (SettingData.Instance.LiveMaxScreenNumber > 0)) 
                                    || ((LoopCnt == 1) && (SettingData.Instance.Live1MaxScreenNumber > 0))
                                    || ((LoopCnt == 2) && (SettingData.Instance.Live2MaxScreenNumber > 0))
                                    || ((LoopCnt == 3) && (SettingData.Instance.Live3MaxScreenNumber > 0)))
                                {
                                    ExitFlag = false;
                                    DisplayNumber = LoopCnt;
                                    break;
                                }
                            }
                        }
                    }
                    // ExitFlag stays true when no slot qualified, for example when all four
                    // mutexes are owned or every free slot has a maximum of zero.
                    if (ExitFlag)
                    {
                        Environment.Exit(0);
                    }
                }

                // Visual styles and the text rendering default must be set before any form is
                // created in the process, which happens below with LiveMainForm.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // オブジェクト生成
                var exceptionManager = ExceptionManager.Instance;
                var errorEventManager = ErrorEventManager.Instance;

                // Registration uses the slot name chosen above, so each slot's instance exposes
                // its own remote object name.
                RemoteObjectManager.Instance.RegisterRemoteObject(RemoteObjName);

                AsLogicMain.AppType AppMode = AsLogicMain.AppType.InitialValue;
                // DisplayNumber maps one to one onto the Live, Live1, Live2 and Live3 modes; any
                // other value, reachable only through the argument path, leaves AppMode at
                // InitialValue.
                switch( DisplayNumber )
                {
                case 0:
                    AppMode = AsLogicMain.AppType.Live;
                    break;
                case 1:
                    AppMode = AsLogicMain.AppType.Live1;
                    break;
                case 2:
                    AppMode = AsLogicMain.AppType.Live2;
                    break;
                case 3:
                    AppMode = AsLogicMain.AppType.Live3;
                    break;
                }
                // Initialize runs before the remote calls below, and AfterLogOn runs only after
                // the user, licence and capability data are loaded; shutdown calls AfterLogOff and
                // then Uninitialize in the reverse order.
                AsLogicMain  asLogicMain = new AsLogicMain( AppMode );
                asLogicMain.Initialize();

                // メインAPからRemotingでユーザーIDを取得する
                string logOnUserId = null;
                // The user ID and licence data come only from the main application's remote
                // object; if that client is not available, logOnUserId stays null and the process
                // exits with code 1 below.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    // Any failure inside is logged at DEBUG and swallowed. If GetLogOnUserId
                    // succeeds but a later call throws, the ID is kept and startup continues with
                    // only the ConstantManager values set before the failure.
                    try
                    {
                        MainAPRemoteObject mainProxy = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        logOnUserId = mainProxy.GetLogOnUserId();
                        ConstantManager.Edition = mainProxy.GetEdition();
                        ConstantManager.Lineup = mainProxy.GetLineup();
                        ConstantManager.Destination = mainProxy.GetDestination();
                        ConstantManager.OptionList = mainProxy.GetOptionList();
                        ConstantManager.Instance.ChangeMaxSequence();
                        ConstantManager.Instance.ChangeMaxAlarmLog();
                    }
                    catch (Exception e)
                    {
                        APLog.Print("Program.Main()", APLog.LogLevel.DEBUG, e.ToString());
                    }
                }
                if (logOnUserId == null)
                {
                    APLog.Print("Program.Main()", APLog.LogLevel.DEBUG, "ユーザIDの取得に失敗したため終了");
                    Environment.Exit(1);
                }
                // The DIGITAL option is needed for every slot and MOREWINDOW for slots 1 to 3;
                // without them the process exits with code 0, after asLogicMain.Initialize has
                // already run.
                if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.DIGITAL))
                {
                    Environment.Exit(0);
                }
                if ((!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MOREWINDOW)) && (DisplayNumber > 0))
                {
                    Environment.Exit(0);
                }

                // The licence data received from the main application is logged, one line per
                // option.
                APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("*******************************************************"));
                APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() Lineup  ", ConstantManager.Lineup));
                APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() Type  ", ConstantManager.Edition));
                APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() Destination  ", ConstantManager.Destination));
                foreach (LicenceKeyManage.OptionFunction option in ConstantManager.OptionList)
                {
                    APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() Option  ", option));
                }
                APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("*******************************************************"));

                // 取得したユーザーIDをもとにユーザー情報をPermissionControllerにロードする
                using (LogOnUserInfoProvider logOn = new LogOnUserInfoProvider())
                {
                    // The provider is disposed by the using block once PermissionController has
                    // loaded the user; UnloadUserInfo after the form closes undoes this load.
                    logOn.UserId = logOnUserId;
                    PermissionController.Instance.LoadUserInfo(logOn);
                }

                // With user grouping, non-administrators (AdminFlag other than 1) are also limited
                // per slot: a per-user maximum of zero for the chosen slot ends the process with
                // code 0. Administrators skip these limits.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.USER_GROUPING))
                {
                    User user = new User();
                    // UserSeq comes from the user just loaded into PermissionController, so this
                    // call must follow LoadUserInfo.
                    user.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, out UserDataModel userData);
                    if (userData.AdminFlag != 1)
                    {
                        if ((DisplayNumber == 0) && (userData.MaxMonitorInfo.LiveMonitorMax == 0))
                        {
                            Environment.Exit(0);
                        }
                        if ((DisplayNumber == 1) && (userData.MaxMonitorInfo.Live1MonitorMax == 0))
                        {
                            Environment.Exit(0);
                        }
                        if ((DisplayNumber == 2) && (userData.MaxMonitorInfo.Live2MonitorMax == 0))
                        {
                            Environment.Exit(0);
                        }
                        if ((DisplayNumber == 3) && (userData.MaxMonitorInfo.Live3MonitorMax == 0))
                        {
                            Environment.Exit(0);
                        }
                    }
                }
                // The start entry is written only after every exit check has passed, and is paired
                // with the end entry written after the form closes.
                logInfo.AddSystemErrorLog("SYS_LOG_LIVEDISPLAY_START", 0, 0, 0);

                // 装置情報キャパ情報のロード
                CapabilityInfoManager.Instance.Load();

                asLogicMain.AfterLogOn();

                // The form receives the slot number and that slot's mutex name, which is empty
                // when none was returned for the slot.
                LiveMainForm form = new LiveMainForm(DisplayNumber);
                form.mutexName = RemoteMutexName;

                // The alarm handler is connected before the message loop starts and disconnected
                // after Application.Run returns, so alarms are routed to the form only while it
                // runs.
                errorEventManager.ConnectAlarmEventHandler(form.AlarmEventHandler);
                HealthCheckManager.Instance.StartHealthCheck(false);

                // メンテナンス情報をロード
                MaintenanceData maintenanceData = MaintenanceData.Instance;
                // Maintenance data is read here and written after the form closes with the same
                // slot number, so both operations address the same slot.
                maintenanceData.ReadMaintenanceData(DisplayNumber);

                // Application.Run blocks until the form closes. The steps after it are the normal
                // shutdown, and they do not run when the process leaves through Environment.Exit
                // or an exception.
                Application.Run(form);

                // イベントハンドラの解放
                errorEventManager.DisconnectAlarmEventHandler(form.AlarmEventHandler);

                // メンテナンス情報を保存
                maintenanceData.WriteMaintenanceData(DisplayNumber);

                asLogicMain.AfterLogOff();
                asLogicMain.Uninitialize();

                logInfo.AddSystemErrorLog("SYS_LOG_LIVEDISPLAY_END", 0, 0, 0);

                //正常終了
                PermissionController.Instance.UnloadUserInfo();
                form.Dispose();
                form = null;
            }
            catch (Exception e)
            {
                // Exceptions thrown during startup or shutdown end here; the handles are then
                // closed in finally and Main returns.
                OnExceptionRised(e);
            }
            finally
            {
                // The Environment.Exit calls inside the try end the process without running this
                // block, and the operating system then releases the handles. Closing a handle a
                // second time, as for the two already closed above, has no further effect.
                if (mutexSetup != null)
                {
                    mutexSetup.Close();
                }
                if (mutexMain != null)
                {
                    mutexMain.Close();
                }
                if (LiveSingle != null)
                {
                    LiveSingle.Close();
                }
            }
            // LogInfo is disposed only on this path; exits through Environment.Exit skip it.
            logInfo.Dispose();
            logInfo = null;
        }

        /// <summary>
        /// アプリケーションにより捕捉されていない Windows フォーム スレッド例外が発生した場合にスローされます。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">スレッド例外イベント情報</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Exceptions from the message loop are logged and passed to OnExceptionRised, and then
            // the process ends with code -1, so the form does not continue after an unhandled UI
            // error.
            APLog.Print("Program.Application_ThreadException", APLog.LogLevel.ERROR, e.ToString());
            OnExceptionRised(e.Exception);
            Environment.Exit(-1);
        }

        /// <summary>
        /// .Net Framework 3.0のアプリケーションはcatchできなかった未処理例外がハンドル要
        /// cf.http://msdn.microsoft.com/ja-jp/library/ms228965.aspx
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">例外イベント情報</param>
        private static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and may not be an Exception; only real exceptions
            // go to OnExceptionRised, and others are just logged before the exit with code -1.
            Exception exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.ERROR, exception.ToString());
                OnExceptionRised(exception);
            }
            else
            {
                APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.ERROR, e.ToString());
            }
            Environment.Exit(-1);
        }

        /// <summary>
        /// 例外通知
        /// </summary>
        /// <param name="e">例外</param>
        private static void OnExceptionRised(Exception e)
        {
            // Every step is wrapped in a catch-all, so an error while reporting does not escape to
            // Main's catch or stop the global handlers from reaching their Environment.Exit call.
            try
            {
                try
                {
                    // Disposing a form removes it from Application.OpenForms, so the loop walks
                    // from the last index down; counting up would skip forms as the indexes shift.
                    for (int i = Application.OpenForms.Count - 1; 0 <= i; i--)
                    {
                        Application.OpenForms[i].Dispose();
                    }
                }
                catch
                {
                }

                // Only a Reboot result has an action here, which writes the reboot entry to the
                // system log with a fresh LogInfo; NotChange, Ignore and any other result do
                // nothing more.
                switch (ExceptionManager.Instance.HandleException(e))
                {
                    case ExceptionHandleResult.Reboot:
                        try
                        {
                            LogInfo logInfo = new LogInfo();
                            logInfo.AddSystemErrorLog("SYS_LOG_LIVEDISPLAY_REBOOT", 0, 0, 0);
                            logInfo.Dispose();
                            logInfo = null;
                        }
                        catch
                        {
                        }
                        break;

                    case ExceptionHandleResult.NotChange:
                    case ExceptionHandleResult.Ignore:
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 指定したMutexオブジェクトの所有権を要求する
        /// </summary>
        /// <param name="mutex">対象Mutexオブジェクト</param>
        /// <returns>Mutex取得：true／未取得：false</returns>
        private static bool WaitMutex(System.Threading.Mutex mutex)
        {
            try
            {
                // Zero timeout makes this a non-blocking try. An AbandonedMutexException is logged
                // and reported as acquired (true), as the framework hands ownership to the caller
                // in that case.
                return mutex.WaitOne(0, false);
            }
            catch (System.Threading.AbandonedMutexException e)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, e.ToString());
                return true;
            }

            return false;
        }
        #endregion
    }
}
