/*
 * Runs the setup application from start to the end of its main form. Main first checks for
 * administrator rights and readable registry data, then loads setup data. It resets the stored
 * login limit days if the value is not one of three configured choices, and switches the UI
 * culture. Named mutexes stop startup while another setup instance, the admin tool, the main
 * application or a live monitor is running. The licence check and the logon dialog must both
 * return OK before the main setup form opens. Exceptions from Main, the UI thread and the app
 * domain all go to OnExceptionRised, and the finally block releases forms, mutexes and the log
 * object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Globalization;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// アプリケーションのエントリ ポイントを表します。
    /// </summary>
    static class Program
    {
        // ログ出力用プログラム名
        private const string PG_NAME = "Program";
        // 設定アプリケーション 多重起動禁止用Mutex名
        private const string APPSETUP_MUTEXNAME = "ASM200_SETUP";
        // 運用アプリケーション 排他制御用Mutex名
        private const string APPMAIN_MUTEXNAME = "ASM200_MAIN";
        // ライブモニター 排他制御用Mutex名
		private const string APPMAIN_LIVE_MUTEXNAME = "ASM200_LIVE";
        // 運用記録システムAdmin 起動チェック用Mutex名
        private const string SYSTEMADMIN_MUTEXNAME = "LORVOLIN_SYSTEMADMIN_MAIN";

        /// <summary>
        /// リモートメッセージ取得用共有メモリ用名称
        /// </summary>
        private static System.IO.MemoryMappedFiles.MemoryMappedFile _hsSecurity_mmf = null;

        /// <summary>
        /// リモートメッセージ取得用Mutex名
        /// </summary>
        private static Mutex _hsSecurity_mutex = null;

        /// <summary>
        /// アイテム名を格納したXMLノードキー
        /// </summary>
        private const string ITEM_NAME_XML_KEY = "UserPassLimitDays{0}";
        /// <summary>
        /// Default login limit days for the keys with suffix 0, 1 and 2. Each is used when its key
        /// is missing or does not parse as an integer.
        /// </summary>
        private const int LIMIT_DAY_31 = 31;
        private const int LIMIT_DAY_92 = 92;
        private const int LIMIT_DAY_184 = 184;

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static System.Resources.ResourceManager _resourceManager =
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(Program).Assembly);

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both handlers are attached before any form or dialog is created, so an exception
            // from the UI thread or any other thread is logged and ends the process with exit code
            // -1.
            Application.ThreadException += Application_ThreadException;
            Thread.GetDomain().UnhandledException += Application_UnhandledException;

			// The version comes from the file version resource of the running assembly, read
			// through its path on disk, and is logged as major.minor.build.private.
			Assembly assm = Assembly.GetExecutingAssembly();
			FileVersionInfo ver = FileVersionInfo.GetVersionInfo(assm.Location);
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "*******************************************************");
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() ASM200Series Version " + ver.FileMajorPart.ToString() + "." + ver.FileMinorPart.ToString() + "." + ver.FileBuildPart.ToString() + "." + ver.FilePrivatePart.ToString());
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() Release");
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() " + System.Environment.OSVersion.VersionString);
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() " + System.Environment.Version.ToString());
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() " + System.Environment.MachineName);
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() CurrentCulture " + System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() CurrentUICulture " + System.Threading.Thread.CurrentThread.CurrentUICulture.ToString());
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "*******************************************************");

			// The same LogInfo instance writes the start, login and end entries, and the finally
			// block disposes it.
			LogInfo logInfo = new LogInfo();
			
			// 設定アプリケーション 排他制御用Mutex
			Mutex appsetupMutex = null;
			// 運用アプリケーション 排他制御用Mutex
			Mutex appmainMutex = null;
			// 運用アプリケーション(ライブモニター) 排他制御用Mutex
			Mutex appmainMutex_live = null;
			// 運用記録システムAdmin 起動チェック用Mutex
			Mutex AdminMutex = null;

			// These calls come before any window is created, because
			// SetCompatibleTextRenderingDefault throws once a window exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			LogOnForm logonForm = null;
			SetupMainForm parentForm = null;
			SettingSystemSetting clSetting = new SettingSystemSetting();
			BasicSettingModel oSaveModel = new BasicSettingModel();
			// Holds the three allowed login limit values, indexed by the key suffix 0 to 2.
			int[] aDays = new int[3];
			bool isFind = false;
		    string xmlName = "";
		    int limitDay = 0;

			try
			{
                // ESCAPE防御：Administrators権限で起動していない場合はエラーを出力し、処理を終了する
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                // This check runs before any registry or setup data access, so a non-administrator
                // user only sees the message and exits.
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    // No culture switch has happened yet, so the message strings come from the
                    // resources that match the thread's current UI culture.
                    DialogResult dlgResult = MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_MPRID_GENERATE_ERROR1") + "\r\n" + 
                        _resourceManager.GetString("COM_MSG_TEXT_MPRID_GENERATE_ERROR2"), 
                        _resourceManager.GetString("COM_MSG_CAPTION_MPRID_GENERATE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                // レジストリのReadフォルダ存在チェック
                LicenceKeyManage.Instance.GetRegistry();
                // RegistryAccessReady is refreshed by GetRegistry, so it must be read after that
                // call.
                if (!LicenceKeyManage.Instance.RegistryAccessReady)
                {
                    // レジストリアクセスエラー発生
                    MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"),
                        _resourceManager.GetString("COM_MSG_CAPTION_ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    return;
                }
				
				// セットアップデータ読み込み
				SetupData setupData = SetupData.Instance;
				// ReadSetupData must come before the culture switch below, because
				// SetupData.Instance.Culture is filled from it.
				setupData.ReadSetupData();
                // ログイン上限日数  読み込み、存在チェック
                isFind = false;
                // oSaveModel is replaced here by the stored system settings, and its LimitDays is
                // checked against the three allowed values below.
                clSetting.GetSystemInfo(out oSaveModel);
                xmlName = "";
                limitDay = 0;
                // Builds the key "UserPassLimitDays0". The keys for suffixes 1 and 2 below follow
                // the same pattern.
                xmlName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, 0);
                // GetAsInt is only called after CheckXMLIntDataExist has confirmed that the value
                // parses as Int32, so a bad entry falls back to the default instead of failing.
                if (CheckXMLIntDataExist(xmlName))
                {
                    limitDay = ConstantManager.Instance.GetAsInt(xmlName);
                }
                else
                {
                    limitDay = LIMIT_DAY_31;
                }

                aDays[0] = limitDay;

                // The second choice; its value is also the fallback written when the stored limit
                // does not match any choice.
                xmlName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, 1);
                if (CheckXMLIntDataExist(xmlName))
                {
                    limitDay = ConstantManager.Instance.GetAsInt(xmlName);
                }
                else
                {
                    limitDay = LIMIT_DAY_92;
                }

                aDays[1] = limitDay;

                // The third choice, 184 days by default.
                xmlName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, 2);
                if (CheckXMLIntDataExist(xmlName))
                {
                    limitDay = ConstantManager.Instance.GetAsInt(xmlName);
                }
                else
                {
                    limitDay = LIMIT_DAY_184;
                }

                aDays[2] = limitDay;

			    // A linear search over the three choices. It stops at the first value equal to the
			    // stored limit.
			    foreach (int wippint in aDays)
			    {
			        if (wippint == oSaveModel.LimitDays)
			        {
			            isFind = true;
			            break;
			        }
			    }
                if (! isFind)
                {
                    // Example: no keys are present (choices 31, 92, 184) and the stored limit is
                    // 60. No value matches, so LimitDays becomes 92 and is written back.
                    oSaveModel.LimitDays = aDays[1];
                    // ログイン上限の日数の再設定
                    clSetting.UpdateSystemInfo(oSaveModel);
                }

                // 言語切替え（設定読み込み後）
				System.Threading.Thread.CurrentThread.CurrentUICulture =
					new System.Globalization.CultureInfo(SetupData.Instance.Culture);

				// Shows a message and exits the process if another instance or a related
				// application holds one of the mutexes. The setup mutex handle is returned still
				// acquired, which keeps later setup instances out while this one runs.
				CheckDuplicationStarting(ref appsetupMutex, ref appmainMutex, ref appmainMutex_live, ref AdminMutex);

				logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_START", 0, 0, 0);
			
				// ライセンスキー認証
				DialogResult LicenceDialogResult = CheckMainLicence();
				// Any result other than OK skips logon and the main form and goes straight to the
				// end log entry.
				if (DialogResult.OK == LicenceDialogResult)
				{
					// レジストリ再読み込み
					LicenceKeyManage.Instance.GetRegistry();
                    // The registry is read again because the licence dialogs can change its
                    // contents.
                    if (!LicenceKeyManage.Instance.RegistryAccessReady)
                    {
                        // レジストリアクセスエラー発生
                        MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"), _resourceManager.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }
					
					// ライセンスキー情報からオプション機能を登録
					if (!SetLoginInfo())
					{
						// These early releases happen on top of the finally block, which closes
						// the same references again.
						if (appmainMutex != null)
						{
							appmainMutex.Close();
						}
						if (appsetupMutex != null)
						{
							appsetupMutex.Close();
						}
						if (AdminMutex != null)
						{
							AdminMutex.Close();
						}
						return;
					}

					// ログイン認証 
					logonForm = new LogOnForm();
					// Modal; control returns here when the logon dialog closes, whatever its
					// result.
					logonForm.ShowDialog();

					// The user values are copied to SetupData even when logon is cancelled. Only
					// the main form below depends on an OK result.
					setupData.UserID = logonForm.UserId;
					setupData.UserSEQ = logonForm.UserSeq;
					setupData.AdminFlag = logonForm.AdminFlag;

					// メイン画面表示
					if (DialogResult.OK == logonForm.DialogResult)
					{
						// The provider only needs UserId for LoadUserInfo. The using block
						// disposes it right after, and the logged user sequence is read back from
						// PermissionController.
						using (LogOnUserInfoProvider a_provider = new LogOnUserInfoProvider())
						{
							a_provider.UserId = logonForm.UserId;
							PermissionController.Instance.LoadUserInfo(a_provider);
							logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN", 0, 0, PermissionController.Instance.LogOnUserInfo.UserSeq);
						}
						
						// メラク能力情報読込み
						CapabilityInfoManager.Instance.Load();
						// メラク初期化
						EquipmentInitializer.Initialize(logonForm.UserId);


                        // ESCAPE防御：STBコントローラーAPの二重起動を禁止する
                        bool result;
                        // The named mutex is created owned and then released at once when this
                        // call created it. Only its existence matters, and the static field keeps
                        // the handle open for the life of the process.
                        _hsSecurity_mutex = new Mutex(true, "MUTEXD9A0C118099C4586B891F1359C3699C1", out result);
                        if (result)
                        {
                            _hsSecurity_mutex.ReleaseMutex();
                        }
                        // CreateOrOpen attaches to an existing mapping with this name or creates
                        // one of 1,024,000 bytes. DelayAllocatePages reserves pages without
                        // committing them up front, and the static field keeps the mapping open
                        // until the process ends.
                        _hsSecurity_mmf = MemoryMappedFile.CreateOrOpen(
                            "ASM200D9A0C118099C4586B891F1359C3699C1",
                            1024000L, MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.DelayAllocatePages,
                            null, HandleInheritability.Inheritable);

                        // Runs after the mapping exists and after equipment initialization for the
                        // logged-on user.
                        HsSecurity hsSecurity = new HsSecurity();
                        hsSecurity.InitializeUidAndAs60Err();


						// Modal; Main waits here until the setup main form closes, then logs the
						// end entry.
						parentForm = new SetupMainForm();
						parentForm.ShowDialog();
					}
				}
				
			    // Also written when the licence check or logon was not accepted, but skipped on
			    // every early return.
			    logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_END", 0, 0, 0);
		    }
			catch ( Exception e )
			{
				// Exceptions caught here are handled without ending the process, and the finally
				// block still runs.
				OnExceptionRised(e);
			}
			finally
			{
				// Each reference is null-checked because an exception or early return can occur
				// before the object is created.
				if (logonForm != null)
				{
					logonForm.Dispose();
				}
				if (parentForm != null)
				{
					parentForm.Dispose();
				}
				if (appmainMutex != null)
				{
					appmainMutex.Close();
				}
				if (appsetupMutex != null)
				{
					appsetupMutex.Close();
				}
				if (AdminMutex != null)
				{
					AdminMutex.Close();
				}
				
				// logInfo is disposed last, after all forms and mutexes are released.
				logInfo.Dispose();
				logInfo = null;
			}
		}

        /// <summary>
        /// XMLのキーの存在チェック
        /// </summary>
        /// <param name="xmlKeyName">XMLのキー</param>
        /// <returns>取得成功:=true 取得失敗:=false</returns>
        static bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // Returns true only when the key exists and its string value parses as Int32. For
            // example "92" gives true, while "abc" or a missing key gives false.
            bool result = ConstantManager.Instance.CheckKey(xmlKeyName);
            // XMLのキーが存在した場合
            if (result)
            {
                // XMLの設定値が数値だった場合
                string xmlStringData = ConstantManager.Instance.GetAsString(xmlKeyName);
                int intData = 0;
                // TryParse uses the current culture, so a value with surrounding spaces or a
                // leading sign still parses.
                if (Int32.TryParse(xmlStringData, out intData))
                {
                    // return値：値が存在した場合
                    result = true;
                }
                else
                {
                    // 設定値が不正
                    // return値：エラー
                    result = false;
                }
            }
            else 
            {
                // キーが存在しなかった場合
                // return値：エラー
                result = false;
            }

            // The caller still reads the value with GetAsInt, so this method only checks the value
            // and never returns it.
            return result;
        }

        /// <summary>
        /// スレッド切り取られ例外ハンドラ
        /// </summary>
        /// <param name="sender">投げてきたもの。FormのThreadExceptionなら当然、形はForm</param>
        /// <param name="e">投げられたオブジェクト。Exception型のプロパティExceptionがぶら下がってる</param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The event args are logged before the exception is handed on, so a record exists even
            // if OnExceptionRised fails silently.
            APLog.Print("Program.Application_ThreadException", APLog.LogLevel.Error, e.ToString());
            OnExceptionRised(e.Exception);
            // Exit code -1 ends the process directly instead of returning to the message loop that
            // raised the exception.
            Environment.Exit(-1);                   // 捕まっていないループから抜ける
        }

        /// <summary>
        /// 捕まっていないダメっコ例外ハンドラ
        /// </summary>
        /// <param name="sender">投げてきたもの。当然形はthis</param>
        /// <param name="e">投げられたオブジェクト。方はUnhandledExceptionOrだった</param>
        static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and may not derive from Exception. In that case
            // only the event args are logged and OnExceptionRised is not called.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.Error, ex.ToString());
                OnExceptionRised(ex);
            }
            else
            {
                APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.Error, e.ToString());
            }

            // The process ends here whichever branch ran.
            Environment.Exit(-1);
        }

        /// <summary>
        /// 例外発生時の処理
        /// </summary>
        /// <param name="e">発生した例外</param>
        static void OnExceptionRised(Exception e)
        {
            // The outer empty catch keeps this handler from throwing, since it runs from the
            // last-chance handlers.
            try
            {
                // フォーム
                try
                {
                    // Iterates from the end because disposing a form removes it from OpenForms.
                    // Counting down keeps the remaining indices valid.
                    for (int loop = Application.OpenForms.Count - 1; 0 <= loop; loop--)
                    {
                        Application.OpenForms[loop].Dispose();
                    }
                }
                catch
                {
                }

                // 例外管理に投げる
                ExceptionHandleResult result = ExceptionManager.Instance.HandleException(e);

                // Results other than the three listed cases only dispose the forms and show
                // nothing.
                switch (result)
                {
                    // 再起動。システム側で処理済のためログのみ出力
                    case ExceptionHandleResult.AndRestart:
                        // Writes the reboot entry only. ExceptionManager has already handled the
                        // restart for this result.
                        LogInfo logInfo = new LogInfo();
                        logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_REBOOT", 0, 0, 0);
                        break;

                    // 再インストールを促す
                    case ExceptionHandleResult.BadInstalled:
                        // Same reinstall message as the startup registry check.
                        MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"),
                            _resourceManager.GetString("COM_MSG_CAPTION_ERROR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        break;
                    // A database failure gets its own message, with the same caption as the
                    // reinstall case.
                    case ExceptionHandleResult.DBMalfunction:
                        MessageBox.Show(_resourceManager.GetString("ERR_MSG_DBMALFUNCTION"),
                            _resourceManager.GetString("COM_MSG_CAPTION_ERROR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// mutx.WaitOneを呼び出し
        /// </summary>
        /// <param name="mutex">対象のミューテックスオブジェクト</param>
        /// <returns>現在のインスタンスが、指定された一定期間内にシグナルを受信した場合は true。それ以外の場合は false。</returns>
        static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout tests the mutex without waiting. It returns true and takes
                // ownership when the mutex is free, and false when another thread or process holds
                // it.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException e)
            {
                // An abandoned mutex is logged and reported as acquired, as this thread now owns
                // it.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Info, e.ToString());
                return true;
            }

            // Every path of the try and catch above returns, so this line is never reached.
            return false;
        }

        /// <summary>
        /// アプリケーション、ライブモニタの重複動作を防ぐ処理を行います。
        /// </summary>
        /// <param name="mutexsetup">パラメータ内容</param>
        /// <param name="mutexmain">パラメータ内容</param>
        /// <param name="mutexlive">パラメータ内容</param>
        private static void CheckDuplicationStarting(ref Mutex mutexsetup, ref Mutex mutexmain, ref Mutex mutexlive, ref Mutex mutexadmin)
        {

            // The admin mutex is only a test of whether the admin tool is running. It is closed
            // right after it is acquired instead of being held.
            mutexadmin = new Mutex(false, SYSTEMADMIN_MUTEXNAME);
            // When another process holds the admin mutex, a warning is shown and the process exits
            // with code 0 before the setup mutex is created.
            if (!WaitMutex(mutexadmin))
            {
                APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() システムアドミン起動中");
                if (mutexadmin != null)
                {
                    mutexadmin.Close();
                }
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_ADMIN_BOOT"),
                    _resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                // Exit code 0 marks a refused start, as opposed to the -1 used by the exception
                // handlers.
                Environment.Exit(0);
            }
            if (mutexadmin != null)
            {
                mutexadmin.Close();
            }

            // Unlike the other mutexes, this one stays acquired after the check and is returned to
            // Main through mutexsetup.
            mutexsetup = new Mutex(false, APPSETUP_MUTEXNAME);
            if (!WaitMutex(mutexsetup))
            {
				APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() 設定アプリ重複起動");
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_SETUP_BOOT"),
					_resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                Environment.Exit(0);
            }

			// The main application mutex is also just a test: acquired, then closed at once.
			mutexmain = new Mutex(false, APPMAIN_MUTEXNAME);
			if (!WaitMutex(mutexmain))
			{
				APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() 運用アプリ起動中");
				if (mutexmain != null) mutexmain.Close();
				
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_MAIN_BOOT"),
					_resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
				Environment.Exit(0);
			}

			if (mutexmain != null) mutexmain.Close();

			//多連のチェック
			string remoteObjectName = "LiveMonitorRemoteObject";
			string remoteObjectName2 = "";
			for (int i = 0; i < 10; i++)
			{
				remoteObjectName2 = remoteObjectName;
				if (i > 0)
				{
					remoteObjectName2 += i.ToString();
				}

				// An empty mutex name means no mutex is registered for this object name, so the
				// check is skipped.
				string remoteMutexName = RemoteObjectManager.Instance.GetRemoteMutexName(remoteObjectName2);
				if (0 < remoteMutexName.Length)
				{
					mutexlive = new Mutex(false, remoteMutexName);
					// Any running live monitor uses the same duplication message as the main
					// application.
					if (!WaitMutex(mutexlive))
					{
						APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() ライブモニター起動中");
						if (mutexlive != null) mutexlive.Close();

						MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_MAIN_BOOT"),
							_resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
						Environment.Exit(0);
					}
					if (mutexlive != null) mutexlive.Close();
				}
			}
        }

        /// <summary>
        /// メインライセンスのチェックを行います。
        /// </summary>
        /// <returns>パラメータ内容</returns>
        private static DialogResult CheckMainLicence()
        {
            // No is returned when the registry cannot be read, which Main treats as a refusal to
            // continue.
            DialogResult dialogResult = DialogResult.No;

            LicenceKeyManage.Instance.GetRegistry();

            //レジストリアクセスエラー発生時
            if (!LicenceKeyManage.Instance.RegistryAccessReady)
            {
                //レジストリアクセスエラー
                MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"), _resourceManager.GetString("ERR_MSG_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return dialogResult;
            }

            // The key info read by GetRegistry is compared with the installation's model code
            // below.
            RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

            // ライセンスキーの種類を判定します。
            LicenceKeyManage.SoftCategory softCategory;
            // Model codes "0211" and "0212" map to SoftCategory.MAC, and every other code maps to
            // PC.
            if (LicenceKeyManage.Instance.InstallationInfo.ModelCode == "0211" || LicenceKeyManage.Instance.InstallationInfo.ModelCode == "0212")
            {
                // PT-Y2MAC
                softCategory = LicenceKeyManage.SoftCategory.MAC;
            }
            else
            {
                softCategory = LicenceKeyManage.SoftCategory.PC;
            }
            // A key for the wrong software category skips the category checks. The explanation
            // dialog result is returned in their place.
            if ((int)softCategory != registKeyInfoMain.SoftCategory)
            {
                RegistExplanationForm dialog = new RegistExplanationForm();
                dialogResult = dialog.ShowDialog();
                dialog.Dispose();
                dialog = null;
            }
            else if (registKeyInfoMain.Category == (int)LicenceKeyManage.Category.Permanent)
            {
                // Permanent and SpecialOffer keys pass without any dialog.
                dialogResult = DialogResult.OK;
            }
            else if (registKeyInfoMain.Category == (int)LicenceKeyManage.Category.SpecialOffer)
            {
                dialogResult = DialogResult.OK;
            }
            else if (registKeyInfoMain.Category == (int)LicenceKeyManage.Category.Demo)
            {
                // For a Demo key, the promotion dialog result is returned unless it is Cancel. On
                // Cancel, the explanation dialog runs next and its result replaces it.
                RegistPromotionForm dialog = new RegistPromotionForm();
                dialogResult = dialog.ShowDialog();
                if (dialogResult == DialogResult.Cancel)
                {
                    RegistExplanationForm dialog2 = new RegistExplanationForm();
                    dialogResult = dialog2.ShowDialog();
                    dialog2.Dispose();
                    dialog2 = null;
                }
                dialog.Dispose();
                dialog = null;
            }
            else
            {
                // Any other category value also shows the explanation dialog, and its result
                // decides whether Main continues.
                RegistExplanationForm dialog = new RegistExplanationForm();
                dialogResult = dialog.ShowDialog();
                dialog.Dispose();
                dialog = null;
            }

            return dialogResult;

        }


        /// <summary>
        /// ログインに必要な情報を設定、レジストリ書き込みを行います。
        /// </summary>
        private static bool SetLoginInfo()
        {
            // 登録済みのオプション・製品種別・ラインナップ・仕向け地を設定する
            LicenceKeyManage.Instance.SetRegisteredInfo();

            // プログラムの起動日時を仮登録(通常起動時では、起動日時のみ更新する)
            // 本登録はログオンフォームで行われる(ログオンフォームがDialogResult.OKならば本登録)
            DateTime dtuUpdateStart = new DateTime(0);
            // The current time is written in the sortable "s" format, and DateTime(0) is
            // DateTime.MinValue (zero ticks). RegistryAccessReady is checked after this write.
            LicenceKeyManage.Instance.CreateRegistry(DateTime.Now.ToString("s"), 5, dtuUpdateStart);


            if (!LicenceKeyManage.Instance.RegistryAccessReady)
            {
                //レジストリアクセスエラー
                MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"), _resourceManager.GetString("ERR_MSG_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return false;
            }


			// 確認用：本体でセットされた値の確認
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "*******************************************************");
			// Logs the lineup, edition, destination and options, which become readable through
			// ConstantManager after SetRegisteredInfo runs.
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() Lineup  " + ConstantManager.Lineup.ToString());
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() Type  " + ConstantManager.Edition.ToString());
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() Destination  " + ConstantManager.Destination.ToString());
			foreach (LicenceKeyManage.OptionFunction optionFunction in ConstantManager.OptionList)
			{
				APLog.Print(PG_NAME, APLog.LogLevel.Info, "Main() Option  " + optionFunction.ToString());
			}
			APLog.Print(PG_NAME, APLog.LogLevel.Info, "*******************************************************");

            // True lets Main go on to the logon dialog.
            return true;

        }
    }
}
