/*
 * Runs the whole life of the operating application inside the WPF Startup handler, from the first
 * checks to the final shutdown. Startup logs the configured values, checks the ASDB service and
 * registry access, loads settings and culture, and blocks a second instance or a running setup
 * application with named mutexes. It then checks the main licence, applies the option, edition,
 * lineup and destination values to ConstantManager, and makes sure an admin user exists. After a
 * splash and optional automatic logon, the main window is shown modally in a loop until it closes
 * with a false result. Then the mutexes are released, the end is logged and shutdown is started.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Threading;
    using System.Windows;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.Exceptions;
    using Lorvolin.Bus.Asx.FW.RemoteObjects;
    using Lorvolin.Bus.Asx.FW.SystemManagementLib;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.AsServices;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// App
    /// </summary>
    public partial class App : System.Windows.Application
    {
        // メインウィンドウ
        private static MasterWindow _masterWindow;

        /// <summary>
        /// メインウィンドウ
        /// </summary>
        public static MasterWindow MasterWindow
        {
            // Holds the window from the current pass of the startup loop, so it changes whenever a
            // new main window is made for another pass; it is null until startup reaches
            // GetMasterWindow.
            get { return App._masterWindow; }
        }
        
        /// <summary>
        /// Application_Startup
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Logs the lineup, edition, destination and options as they stand before
            // SetLicenceInfo changes them; SetLicenceInfo logs the same values again, as numbers,
            // afterwards.
            APLog.Print("Program", APLog.LogLevel.Trace, "*******************************************************");
            APLog.Print("Program", APLog.LogLevel.Trace, "Main() Lineup  " + ConstantManager.Lineup.ToString());
            APLog.Print("Program", APLog.LogLevel.Trace, "Main() Type  " + ConstantManager.Edition.ToString());
            APLog.Print("Program", APLog.LogLevel.Trace, "Main() Destination  " + ConstantManager.Destination.ToString());
            foreach (LicenceKeyManage.OptionFunction clsOption in ConstantManager.OptionList)
            {
                APLog.Print("Program", APLog.LogLevel.Trace, "Main() Option  " + clsOption.ToString());
            }
            APLog.Print("Program", APLog.LogLevel.Trace, "*******************************************************");

            // アプリケーション終了モードを明示的に変更
            this.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            LicenceKeyManage.Instance.GetRegistry();

            // Shutdown only queues the end of the application and does not leave this method, so
            // every failed check below is followed by its own return.
            if (!LicenceKeyManage.Instance.RegistryAccessReady)
            {
                System.Windows.MessageBox.Show("ASDB Service Failed");
                Shutdown();
                return;
            }
            // Runs before the settings are read; a "/restart" argument further down runs this
            // reboot a second time.
            ASDBRemoteObjectManager.Instance.ASDB.ASMServiceManagerReboot();
            RegistryAssistant.Instance.ReadSettingData();
            RegistryAssistant.Instance.ReadAllMaintenance();
            // Applies the culture read from the registry settings, so the settings must already be
            // loaded by the two calls above.
            SetCulture();
            // 重複起動チェック
            Mutex mutex = null;
            string errMsg = string.Empty;
            // On success the main mutex stays in the local variable and is held until the cleanup
            // at the end of this method, which is the whole running time of the application.
            if (!CheckDuplicationStarting(ref mutex, out errMsg))
            {
                System.Windows.MessageBox.Show(errMsg, MainAPResource.ERR_MSG_TITLE_BOOT, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, System.Windows.MessageBoxOptions.None);
                Shutdown();
                return;
            }

            CapabilityInfoManager.Instance.Load();

            string strModel;
            // The model code text is parsed as hexadecimal, so "232" gives 0x232 (562 in decimal),
            // which selects the second branch below.
            int iModelCode = int.Parse(LicenceKeyManage.Instance.InstallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber);
            if (iModelCode == 0x235 || iModelCode == 0x2002)
            {
                strModel = "WV-ASM30 ";
            }
            else if (iModelCode == 0x232)
            {
                strModel = "WV-ASM300 /CH ";
            }
            else if (iModelCode == 0x231 || iModelCode == 0x1002)
            {
                strModel = "WV-ASM300 ";
            }
            else
            {
                strModel = "Unknown ";
            }
            // The label joins the major version, a dot, then the minor and build numbers with
            // nothing between them, so version 2.1.3 gives "Ver2.13".
            Version version = Assembly.GetEntryAssembly().GetName().Version;
            strModel = string.Concat(new string[] { strModel, "Ver", version.Major.ToString(CultureInfo.InvariantCulture), ".", version.Minor.ToString(CultureInfo.InvariantCulture), version.Build.ToString(CultureInfo.InvariantCulture) });
            ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog(strModel, 0, 0, 0);
		    ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_START", 0, 0, 0);

            foreach(string arg in e.Args)
            {
                // Each "/restart" argument triggers one more service manager reboot, in addition
                // to the one run before the settings were read.
                if(arg == "/restart")
                {
                    ASDBRemoteObjectManager.Instance.ASDB.ASMServiceManagerReboot();

                }
            }
            
            // Runs before the licence checks, so any process with that name is ended even if
            // startup stops later.
            CheckLiveIP();

            // A declined licence dialog ends startup with no message, because the dialogs
            // themselves have already informed the user.
            if (!CheckMainLicence())
            {
                Shutdown();
                return;
            }

            if (!SetLicenceInfo())
            {
                System.Windows.MessageBox.Show("Licence Failed");
                Shutdown();
                return;
            }

            // Runs after SetLicenceInfo, so any admin registration dialog opens with the edition
            // and lineup values already set.
            if(!CheckAdmin())
            {
                Shutdown();
                return;
            }

            // AsLogicMainをここで初期化しています
            var asLogic = new AsLogicMain(AsLogicMain.AppType.MainApp);
            asLogic.Initialize();

            // Created here and cleared in the cleanup at the end of this method, so it exists for
            // the whole time the main window loop runs.
            AsmMutex asmMute = new AsmMutex();

            RemoteObjectManager.Instance.RegisterRemoteObject("MainAPRemoteObject");

            APLog.Print("App", APLog.LogLevel.Trace, "Application_Startup() License Backup Start");
            try
            {
                try
                {
                    // If getting the service client or starting the alarm receiver throws, the
                    // service is restarted, and the error message is shown only when that restart
                    // reports true.
                    ServiceRemoteObject serviceRemoteObj = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    serviceRemoteObj.InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    if (RestartService.restart())
                    {
                        System.Windows.MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR, SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, System.Windows.MessageBoxOptions.None);
                    }
                }
            }
			catch (Exception exception6)
            {
                 // Catches anything thrown by the restart or the message box, so a service failure
                 // here never stops startup.
                 APLog.Print("App", APLog.LogLevel.Trace, "Application_Startup() License Backup ex=" + exception6.ToString());
            }
            APLog.Print("App", APLog.LogLevel.Trace, "Application_Startup() License Backup End");

            RegistryAssistant.Instance = null;
            try
            {
                // The settings are read a second time here, after the licence, edition and lineup
                // values have been applied.
                RegistryAssistant.Instance.ReadSettingData();
                RegistryAssistant.Instance.ReadAllMaintenance();

                //レコーダーアプリと連携する設定を読み込み
                RecorderSettingManager.Initialize();
                CameraSettingManager.Initialize();

                // Made before the splash so that automatic logon can set IsAutoLogin on it before
                // it is shown.
                _masterWindow = GetMasterWindow(asLogic);

                //スプラッシュスクリーン表示
                AdminType adminFlg;
                bool logOnFlg;
                bool autoLogOnFlg;
                string userID;
                // ShowSplash chooses among auto logon, single sign-on and the fixed admin user of
                // the CLine lineup; only the auto logon flag and user ID are used below.
                ShowSplash(out adminFlg, out logOnFlg, out autoLogOnFlg, out userID);

                if (autoLogOnFlg)
                {
                    _masterWindow.IsAutoLogin = autoLogOnFlg;

                    //LDAP
                    using (LogOnUserInfoProvider ldapAccount = new LogOnUserInfoProvider())
                    {
                        ldapAccount.UserId = userID;

                        PermissionController.Instance.LoadUserInfo(ldapAccount);
                    }
                }

                bool goAgain = true;
                while (goAgain)
                {
                    // ShowDialog blocks until the main window closes, and EndSplash then shows the
                    // closing form for that pass.
                    _masterWindow.ShowDialog();

                    EndSplash(asLogic);

                    // Only an explicit false result ends the loop; a true or unset result creates
                    // a fresh main window and shows it again.
                    if (_masterWindow.DialogResult == false)
                    {
                        goAgain = false;
                    }
                    else
                    {
                        _masterWindow = GetMasterWindow(asLogic);
                    }
                    // 稼働ログ
                    RegistryAssistant.Instance.WriteAllMaintenance();
                }

                ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGOUT", 0, 0, 0);
            }
            catch (Exception exc)
            {
                // An exception from any point in the session is only logged, and the cleanup below
                // still runs.
                APLog.Print("AsDB", APLog.LogLevel.Error, "App.Main() Error : " + exc.ToString());
            }
            // Closing the mutex lets a new instance start; this comes before the end log and
            // Shutdown.
            if (mutex != null)
            {
                mutex.Close();
            }
            asmMute.Clear();
            ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_END", 0, 0, 0);
            Shutdown();
            // Started after Shutdown has been requested, with true as its only argument.
            ShutdownManagement.Instance.Start(true);
        }

        /// <summary>
        /// The culture name comes from the registry settings, and only the short date pattern of
        /// that culture is replaced afterwards.
        /// </summary>
        public static void SetCulture()
        {
            // A culture built with the CultureInfo constructor is writable, which is what allows
            // its ShortDatePattern to be set below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(RegistryAssistant.Instance.Culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(RegistryAssistant.Instance.Culture);
            switch (RegistryAssistant.Instance.DateFormat)
            {
                // For example, MMDDYYYY makes 5 March 2024 show as "03/05/2024", while any value
                // without a case here shows it as "2024/03/05".
                case AsDateFormat.MMDDYYYY:
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "MM/dd/yyyy";
                        break;
                    }
                case AsDateFormat.DDMMYYYY:
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
                        break;
                    }
                case AsDateFormat.DDMMMYYYY:
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd/MMM/yyyy";
                        break;
                    }
                case AsDateFormat.MMMDDYYYY:
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "MMM/dd/yyyy";
                        break;
                    }
                default:
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                        break;
                    }
            }
        }

        /// <summary>
        /// LiveIP Check
        /// </summary>
        public static void CheckLiveIP()
        {
            // Looks at every process on the local machine and ends each one whose name matches
            // exactly; it does not wait for them to exit.
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                if (p.ProcessName == "asm300liveIP")
                {
                    p.Kill();
                }
            }

        }

        /// <summary>
        /// GetMasterWindow
        /// </summary>
        /// <returns>MasterWindow</returns>
        private MasterWindow GetMasterWindow(AsLogicMain asLogic)
        {
            // Each call makes a new main window with auto logon off and also sets it as the
            // application's MainWindow.
            MasterWindow temp = new MasterWindow();
            temp.IsAutoLogin = false;
            temp.AsLogic = asLogic;
            this.MainWindow = temp; 
            return temp;
        }

        /// <summary>
        /// ShowSplash
        /// </summary>
        private void ShowSplash(out AdminType adminFlg ,out bool logOnFlg ,out bool autoLogOnFlg ,out string userID)
        {
            // All outputs get defaults first, so a splash with no logon path selected returns no
            // auto logon and an empty user ID; logOnFlg is never changed after this.
            adminFlg = AdminType.NOT_ADMIN;
            logOnFlg = false;
            autoLogOnFlg = false;
            userID = "";

            SplashWindow splash = new SplashWindow();
            ASMWindowState windowState = WindowStateAssistant.ReadWindowStateInfo();
            // A scale of zero, or no saved window state, leaves the splash at its design size.
            if (windowState != null && windowState.MasterWindowInfo.Scale != 0)
            {
                // Width, MinWidth and MaxWidth all get the scaled value, which fixes the size; for
                // example a width of 400 with scale 1.5 becomes 600 for all three.
                splash.MinWidth = splash.MaxWidth = splash.Width *= windowState.MasterWindowInfo.Scale;
                splash.MinHeight = splash.MaxHeight = splash.Height *= windowState.MasterWindowInfo.Scale;
                splash.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                splash.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            }
            splash.ShowDialog();

            // The choices are checked in order: the splash's own auto logon, then single sign-on,
            // then the fixed admin user when the lineup is CLine.
            if (splash.AutoLogOn)
            {
                autoLogOnFlg = true;
                userID = splash.UserId;
                adminFlg = splash.AdminFlag;
            }
            else if (splash.SingleSignOn)
            {
                ADConnectModel adConnectData = new ADConnectModel();
                ASDBRemoteObjectManager.Instance.ASDB.GetADConnectInfo(ref adConnectData);
                int err = 0;
                // The LDAP lookup uses the stored AD logon user and password; when it returns
                // null, no auto logon is set and the error code is ignored.
                UserDataModel loginUser = ADAccess.GetLDAPUser(adConnectData.LogonUser, adConnectData.LogonPassword, true, out err);
                if (loginUser != null)
                {
                    autoLogOnFlg = true;
                    userID = loginUser.UserId;
                    adminFlg = (AdminType)loginUser.AdminFlag;
                }
            }
            else if (ConstantManager.Lineup == ConstantManager.LineupValue.CLine)
            {
                // CLine固定
                autoLogOnFlg = true;
                AdminUserSettingModel clsAdminUserInfo = null;
                // The CLine branch turns auto logon on before it reads the admin user, and then
                // uses that user's ID and admin flag.
                ASDBRemoteObjectManager.Instance.ASDB.GetAdminUserInfo(ref clsAdminUserInfo);
                userID = clsAdminUserInfo.UserId;
                adminFlg = (AdminType)clsAdminUserInfo.AdminFlag;
            }

            string logOnId = ExceptionManager.ReadLogOnInfoFromRegistry();
            // A logon ID stored in the registry replaces the user ID chosen by single sign-on or
            // CLine, but not one set by the splash's own auto logon.
            if (logOnId != null && !splash.AutoLogOn)
            {
                autoLogOnFlg = true;
                userID = logOnId;
            }
        }

        /// <summary>
        /// EndSplash
        /// </summary>
        private static void EndSplash(AsLogicMain asLogicMain)
        {
            EndSplashForm frm = new EndSplashForm(asLogicMain);
            ASMWindowState windowState = WindowStateAssistant.ReadWindowStateInfo();

            // Scaling uses the same saved master window scale as the splash; with scale zero or no
            // saved state, the form keeps its design size and position.
            if (windowState != null && windowState.MasterWindowInfo.Scale != 0)
            {
                frm.Width = (int)(frm.Width * windowState.MasterWindowInfo.Scale);
                frm.Height = (int)(frm.Height * windowState.MasterWindowInfo.Scale);

                frm.Message.Width = (int)(frm.Message.Width * windowState.MasterWindowInfo.Scale);
                frm.Message.Height = (int)(frm.Message.Height * windowState.MasterWindowInfo.Scale);

                frm.Message.Font = new Font(frm.Message.Font.FontFamily, (float)(frm.Message.Font.Size * windowState.MasterWindowInfo.Scale));
                // Centres the message in the scaled form; for example a 600 by 300 form with a 400
                // by 100 message puts it at (100, 100).
                frm.Message.Location = new System.Drawing.Point(frm.Width / 2 - frm.Message.Width / 2, frm.Height / 2 - frm.Message.Height / 2);

                int primaryScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                int primaryScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                // Centres the form on the primary screen; for example a 1920 wide screen and a 600
                // wide form give an x position of 660.
                frm.Location = new System.Drawing.Point(primaryScreenWidth / 2 - frm.Width / 2, primaryScreenHeight / 2 - frm.Height / 2);
            }

            frm.ShowDialog();
            frm.Dispose();
            frm = null;
        }

        /// <summary>
        /// CheckDuplicationStarting
        /// </summary>
        /// <param name="mutexmain">mutexmain</param>
        /// <param name="errMsg">errMsg</param>
        /// <returns>bool</returns>
        private static bool CheckDuplicationStarting(ref Mutex mutexmain, out string errMsg)
        {
            string mutexName;
            // 設定アプリ起動中 ?
            mutexName = MainAPResource.APPSETUP_MUTEXNAME;
            Mutex mutex = new Mutex(false, mutexName);
            if (!WaitMutex(mutex))
            {
                APLog.Print("Program", APLog.LogLevel.Trace, "Main() 設定アプリ起動中");
                if (mutex != null)
                {
                    mutex.Close();
                }
                errMsg = MainAPResource.ERR_MSG_SETUPBOOT; // 設定アプリ起動中
                return false;
            }
            if (mutex != null)
            {
                mutex.Close();
            }

            // 重複起動 ?
            mutexName = MainAPResource.APPMAIN_MUTEXNAME;
            // Given back through the ref parameter when it is acquired, so the caller owns it and
            // closes it at shutdown.
            mutexmain = new Mutex(false, mutexName);
            if (!WaitMutex(mutexmain))
            {
                APLog.Print("Program", APLog.LogLevel.Trace, "Main() 運用アプリ重複起動");
                if (mutexmain != null)
                {
                    mutexmain.Close();
                }
                errMsg = MainAPResource.ERR_MSG_DUPLICATIONMAINBOOT; // 運用アプリ重複起動
                return false;
            }

            errMsg = "";
            return true;
        }

        /// <summary>
        /// WaitMutex
        /// </summary>
        /// <param name="mutex">mutex</param>
        /// <returns>bool</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout makes this a test that returns at once: true when the mutex is
                // acquired, false when another process holds it.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException aex)
            {
                // An abandoned mutex means its last owner ended without releasing it; the wait
                // still gives ownership to this thread, so it counts as acquired.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Trace, aex.ToString());
                return true;
            }
            return false;
        }

        private bool CheckMainLicence()
        {
            bool actionFlag = false;

            // The licence registry is read again here, and an unreadable registry makes the check
            // fail.
            LicenceKeyManage.Instance.GetRegistry();

            if (!LicenceKeyManage.Instance.RegistryAccessReady)
            {
                return actionFlag;
            }

            RegistKeyInfoMain info = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            // Register
            LicenceKeyManage.SoftCategory softCategory;
            // Uses the same hex model codes as the startup label, but any code it does not list
            // maps to ASM300 instead of an unknown value.
            int iModelCode = int.Parse(LicenceKeyManage.Instance.InstallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber);
            if (iModelCode == 0x235 || iModelCode == 0x2002)
            {
                softCategory = LicenceKeyManage.SoftCategory.NetPhoto;
            }
            else if (iModelCode == 0x232)
            {
                softCategory = LicenceKeyManage.SoftCategory.ASM300Ch;
            }
            else
            {
                softCategory = LicenceKeyManage.SoftCategory.ASM300;
            }
            // A licence for another software category shows the explanation dialog, and only its
            // true result lets startup continue.
            if ((int)softCategory != info.SoftCategory)
            {
                actionFlag = RegistExplanation();
            }
            else if (info.Category == (int)RegistKeyInfoMain.CategoryName.FullPackage)
            {
                actionFlag = true;
            }
            else if (info.Category == (int)RegistKeyInfoMain.CategoryName.StandardPackage)
            {
                actionFlag = true;
            }
            else if (info.Category == (int)RegistKeyInfoMain.CategoryName.ExpirationType)
            {
                // For the expiration type, a declined promotion dialog falls back to the
                // explanation dialog, and startup continues if either returns true.
                actionFlag = RegistPromotion();

                if (actionFlag == false)
                {
                    actionFlag = RegistExplanation();
                }
            }
            else if (info.Category == (int)RegistKeyInfoMain.CategoryName.StartPackage)
            {
                actionFlag = true;
            }
            else
            {
                actionFlag = RegistExplanation();
            }

            return actionFlag;
        }

        private bool SetLicenceInfo()
        {
            List<RegistKeyInfoOption> registKeyInfoOption = LicenceKeyManage.Instance.RegistKeyInfoOption;
            List<LicenceKeyManage.OptionFunction> optionList = new List<LicenceKeyManage.OptionFunction>();

            bool haveExpiryLicense = false;

            for (int i = 0; i < registKeyInfoOption.Count; i++)
            {
                // License type options are always added; expiration type options are added only
                // while their period is valid and the current time is after StartDate.
                if (registKeyInfoOption[i].Category == (int)RegistKeyInfoOption.CategoryName.LicenseType)
                {
                    optionList.Add((LicenceKeyManage.OptionFunction)registKeyInfoOption[i].Function);
                }
                else if (registKeyInfoOption[i].Category == (int)RegistKeyInfoOption.CategoryName.ExpirationType)
                {
                    int day = 0;
                    if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyInfoOption[i].RegistrationDate, ref day))
                    {
                        if (System.DateTime.Now > LicenceKeyManage.Instance.StartDate)
                        {
                            optionList.Add((LicenceKeyManage.OptionFunction)registKeyInfoOption[i].Function);
                            // Set only when an expiration option is active, and used below to pick
                            // the edition.
                            haveExpiryLicense = true;
                        }
                    }
                    else
                    {
                        // After Period. Check Setting.
                        if (registKeyInfoOption[i].Function == (int)LicenceKeyManage.OptionFunction.LiveMonitoringRecord)
                        {
                            // When a LiveMonitoringRecord option is past its period, the live
                            // monitor maximum is adjusted through ASDB instead of adding the
                            // option.
                            ASDBRemoteObjectManager.Instance.ASDB.LiveMonitorMaxCompensation();
                        }
                    }
                }
            }

            // An empty list leaves the current ConstantManager.OptionList as it was instead of
            // clearing it.
            if (optionList.Count != 0)
            {
                ConstantManager.OptionList = optionList;
            }

            // Both limits are recalculated after the option list is replaced, so they reflect the
            // active options.
            ConstantManager.Instance.ChangeMaxSequence();
            ConstantManager.Instance.ChangeMaxAlarmLog();

            RegistKeyInfoMain infoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            if (infoMain.Category == (int)RegistKeyInfoMain.CategoryName.FullPackage)
            {
                // For full and standard packages, an active expiration option picks ASG or ASX,
                // and otherwise ASG_ASX or ASX_ASX is chosen.
                if (haveExpiryLicense)
                {
                    ConstantManager.Edition = ConstantManager.EditionType.ASG;
                }
                else
                {
                    ConstantManager.Edition = ConstantManager.EditionType.ASG_ASX;
                }
            }
            else if (infoMain.Category == (int)RegistKeyInfoMain.CategoryName.StandardPackage)
            {
                if (haveExpiryLicense)
                {
                    ConstantManager.Edition = ConstantManager.EditionType.ASX;
                }
                else
                {
                    ConstantManager.Edition = ConstantManager.EditionType.ASX_ASX;
                }
            }
            else if (infoMain.Category == (int)RegistKeyInfoMain.CategoryName.StartPackage)
            {
                ConstantManager.Edition = ConstantManager.EditionType.StartPackage;
            }
            else if(infoMain.Category == (int)RegistKeyInfoMain.CategoryName.ExpirationType)
            {
                ConstantManager.Edition = ConstantManager.EditionType.Expiration;
            }

            // A soft category not listed here leaves Lineup unchanged; ShowSplash later checks
            // this value for the CLine fixed logon.
            if (infoMain.SoftCategory == (int)LicenceKeyManage.SoftCategory.ASM300 ||
                infoMain.SoftCategory == (int)LicenceKeyManage.SoftCategory.ASM300Ch)
            {
                ConstantManager.Lineup = ConstantManager.LineupValue.PCF360;
            }
            else if (infoMain.SoftCategory == (int)LicenceKeyManage.SoftCategory.NetPhoto)
            {
                ConstantManager.Lineup = ConstantManager.LineupValue.CLine;
            }

            InstallationInfo installationInfo = LicenceKeyManage.Instance.InstallationInfo;
            if (installationInfo.DestinationsCode == (int)LicenceKeyManage.SoftDestinationsCode.Japan)
            {
                ConstantManager.Destination = ConstantManager.DestinationType.JP;
            }
            else if (installationInfo.DestinationsCode == (int)LicenceKeyManage.SoftDestinationsCode.China ||
                     installationInfo.DestinationsCode == (int)LicenceKeyManage.SoftDestinationsCode.Taiwan ||
                     installationInfo.DestinationsCode == (int)LicenceKeyManage.SoftDestinationsCode.CiscoTaiwan)
            {
                ConstantManager.Destination = ConstantManager.DestinationType.CN;
            }
            else if (installationInfo.DestinationsCode == (int)LicenceKeyManage.SoftDestinationsCode.NorthAmerica)
            {
                // For this destination the choice depends on the registry value LanguageDefault:
                // "ja" gives JP, and any other value gives CN.
                if(RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Constant", "LanguageDefault") == "ja")
                {
                    ConstantManager.Destination = ConstantManager.DestinationType.JP;
                }
                else
                {
                    ConstantManager.Destination = ConstantManager.DestinationType.CN;
                }
            }
            else
            {
                ConstantManager.Destination = ConstantManager.DestinationType.GL;
            }

            DateTime checkDate = System.DateTime.Now;
            DateTime zeroDate = new DateTime(0);

            // The current time is passed in the sortable "s" format, for example
            // "2024-03-05T14:30:00", together with the value 5 and a DateTime of zero ticks.
            LicenceKeyManage.Instance.CreateRegistry(checkDate.ToString("s"), 5, zeroDate);
            if (!LicenceKeyManage.Instance.RegistryAccessReady)
            {
                return false;
            }
            APLog.Print("Program", APLog.LogLevel.Trace, "*******************************************************");
            // The same values as at startup are logged again, now as numbers after the licence
            // data has been applied.
            APLog.Print("Program", APLog.LogLevel.Trace, "Main() Lineup  " + ((int)ConstantManager.Lineup).ToString("d"));
            APLog.Print("Program", APLog.LogLevel.Trace, "Main() Type  " + ((int)ConstantManager.Edition).ToString("d"));
            APLog.Print("Program", APLog.LogLevel.Trace, "Main() Destination  " + ((int)ConstantManager.Destination).ToString("d"));
            foreach (LicenceKeyManage.OptionFunction clsOption in ConstantManager.OptionList)
            {
                APLog.Print("Program", APLog.LogLevel.Trace, "Main() Option  " + ((int)clsOption).ToString("d"));
            }
            APLog.Print("Program", APLog.LogLevel.Trace, "*******************************************************");

            return true;
        }

        private bool RegistExplanation()
        {
            LicenceExplanationWindow dialog = new LicenceExplanationWindow();
            // ShowDialog returns a nullable bool, so both a false and an unset result count as
            // declined.
            if (dialog.ShowDialog() != true)
            {
                return false;
            }

            return true;
        }

        private bool RegistPromotion()
        {
            LicencePromotionWindow dialog = new LicencePromotionWindow();
            // As with the explanation dialog, only an explicit true result from the promotion
            // window is accepted.
            if (dialog.ShowDialog() != true)
            {
                return false;
            }

            return true;
        }

        private bool CheckAdmin()
        {
            // Starts as true, so the check passes whenever the admin user info can be read without
            // an exception.
            bool retVal = true;
            AdminUserSettingModel clsAdminUserInfo = null;

            try
            {
                ASDBRemoteObjectManager.Instance.ASDB.GetAdminUserInfo(ref clsAdminUserInfo);
            }
            catch
            {
                //Not Admin Load前にエラーした場合は補償処理
                if (clsAdminUserInfo == null)
                {
                    AdminRegistWindow dialog = new AdminRegistWindow();
                    retVal = (dialog.ShowDialog() == true) ? true : false;
                }
            }

            return retVal;
        }
    }
}
