/*
 * Starts the operation application. It installs process-wide exception handlers, logs the version
 * and machine, loads settings and switches the UI culture. It then uses two named mutexes to
 * refuse to run beside another instance or while setup holds its mutex. After reading licence
 * info, initializing the logic/DB layer and publishing a remote object, it alternates between the
 * logon dialog and the main form until a logon is cancelled or no logoff is signalled. Caught and
 * uncaught exceptions both go to OnExceptionRised, which disposes open forms and hands the
 * exception to ExceptionManager. The main mutex is held for the whole run and released in finally
 * only if owned.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 運用アプリケーション(asm200ope)のエントリポイントを定義
    /// </summary>
    static partial class Program
    {
        #region Constant

        /// <summary>
        /// Machine-wide name: a second process that cannot take this mutex exits with code 0.
        /// </summary>
        private const string APPMAIN_MUTEXNAME = "ASM200_MAIN";  // メインアプリケーションMutexオブジェクト名称

        /// <summary>
        /// Main only probes this mutex. If another holder has it, startup stops; otherwise it is
        /// released at once so it never blocks a later setup start.
        /// </summary>
        private const string APPSETUP_MUTEXNAME = "ASM200_SETUP";  // セットアップアプリケーションMutexオブジェクト名称

        private const string MAINAP_REMOTEOBJECT_NAME = "MainAPRemoteObject";  // 運用アプリのリモートオブジェクト名称

        #endregion

        #region Method

        /// <summary>
        /// 運用アプリケーションのエントリポイント
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Attached before anything else, so exceptions thrown outside the try below, such as a
            // bad culture name, still reach a handler that logs and exits with -1.
            Application.ThreadException += Application_ThreadException;
            Thread.GetDomain().UnhandledException += Application_UnhandledException;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // バージョン情報取得
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(myAssembly.Location);

            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("*******************************************************"));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ASM200Series Version ", myFileVersionInfo.FileMajorPart.ToString("d"), ".", myFileVersionInfo.FileMinorPart.ToString("d"), ".",
                         myFileVersionInfo.FileBuildPart.ToString("d"), ".", myFileVersionInfo.FilePrivatePart.ToString("d")));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ", Environment.OSVersion.VersionString));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("Main() ", Environment.MachineName));
            APLog.Print("Program", APLog.LogLevel.DEBUG, String.Concat("*******************************************************"));

            // 設定情報の読み込み、カルチャの切り替え
            SettingData.Instance.ReadSettingData();
            // Depends on ReadSettingData having run on the previous line; an unknown culture name
            // makes CultureInfo throw here, outside the try.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            LogInfo logInfo = new LogInfo();

            Mutex mutexMain = null;
            Mutex mutexSetup = null;
            // Tracks whether this process holds mutexMain, because ReleaseMutex on a mutex the
            // thread does not own throws.
            bool ownsMain = false;

            try
            {
                // メインアプリケーション二重起動防止のMutex (終了まで保持する)
                mutexMain = new Mutex(false, APPMAIN_MUTEXNAME);
                // WaitMutex does not block: false means another instance already holds the mutex.
                ownsMain = WaitMutex(mutexMain);
                if (!ownsMain)
                {
                    Environment.Exit(0);
                }
                // セットアップ起動中は起動しない
                mutexSetup = new Mutex(false, APPSETUP_MUTEXNAME);
                if (!WaitMutex(mutexSetup))
                {
                    Environment.Exit(0);
                }
                // Set to null after closing so the finally block does not close it a second time.
                mutexSetup.ReleaseMutex();
                mutexSetup.Close();
                mutexSetup = null;

                // These must run before any window is created; SetCompatibleTextRenderingDefault
                // throws once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // 登録済みライセンスキーからオプション機能・製品種別・ラインナップを取得する
                SetLicenceInfo();

                // 装置・DB の初期化
                AsLogicMain asLogicMain = new AsLogicMain(AsLogicMain.AppType.Operation);
                asLogicMain.Initialize();

                // 運用アプリのリモートオブジェクトを公開する (サービス、ライブモニタからの通知を受ける)
                RemoteObjectManager.Instance.RegisterRemoteObject(MAINAP_REMOTEOBJECT_NAME);

                // Logged only after initialization succeeds, so a startup failure records neither
                // the start nor the end entry.
                logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_START", 0, 0, 0);

                // ログオン → メイン画面。メイン画面でログオフされたら再びログオン画面を出す
                bool logOnAgain = true;
                // logOnAgain is cleared at the top of each pass and only RunMainForm sets it
                // again, so the loop ends after one main-form session unless a logoff is reported.
                while (logOnAgain)
                {
                    logOnAgain = false;
                    using (LogOnForm logOnForm = new LogOnForm())
                    {
                        // Any result other than OK leaves the loop without opening the main form;
                        // the end entry is still logged.
                        if (logOnForm.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }
                        RunMainForm(asLogicMain, logOnForm, ref logOnAgain);
                    }
                }

                logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_END", 0, 0, 0);
            }
            catch (Exception e)
            {
                // Reported here instead of by the global handlers, so the process then passes
                // through finally and returns normally.
                OnExceptionRised(e);
            }
            finally
            {
                if (mutexSetup != null)
                {
                    mutexSetup.Close();
                }
                if (mutexMain != null)
                {
                    if (ownsMain)
                    {
                        mutexMain.ReleaseMutex();
                    }
                    mutexMain.Close();
                }
            }
            logInfo.Dispose();
            logInfo = null;
        }

        /// <summary>
        /// レジストリの登録済みライセンスキーからオプション機能、製品種別、ラインナップ、仕向け地を設定する
        /// (セットアップアプリケーションの SetLoginInfo と同じ読み方。キーが無ければ既定のまま)
        /// </summary>
        private static void SetLicenceInfo()
        {
            // If the registry is not readable, the method returns before SetRegisteredInfo,
            // leaving the ConstantManager values unchanged.
            LicenceKeyManage.Instance.GetRegistry();
            if (!LicenceKeyManage.Instance.RegistryAccessReady)
            {
                APLog.Print("Program.SetLicenceInfo", APLog.LogLevel.Info, "ライセンス情報を取得できない");
                return;
            }

            LicenceKeyManage.Instance.SetRegisteredInfo();

            // Logs the values SetRegisteredInfo has just set, one line per enabled option.
            APLog.Print("Program", APLog.LogLevel.Info, "Main() Lineup  " + ConstantManager.Lineup.ToString());
            APLog.Print("Program", APLog.LogLevel.Info, "Main() Type  " + ConstantManager.Edition.ToString());
            APLog.Print("Program", APLog.LogLevel.Info, "Main() Destination  " + ConstantManager.Destination.ToString());
            foreach (LicenceKeyManage.OptionFunction optionFunction in ConstantManager.OptionList)
            {
                APLog.Print("Program", APLog.LogLevel.Info, "Main() Option  " + optionFunction.ToString());
            }
        }

        /// <summary>
        /// ログオンしたユーザでメイン画面 (表示サイズ設定により MainForm / MainForm_4K) を開く。
        /// ログオフで閉じられたとき logOnAgain を true にする。
        /// </summary>
        static partial void RunMainForm(AsLogicMain asLogicMain, LogOnForm logOnForm, ref bool logOnAgain);

        /// <summary>
        /// アプリケーションにより捕捉されていない Windows フォーム スレッド例外
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            APLog.Print("Program.Application_ThreadException", APLog.LogLevel.ERROR, e.Exception.ToString());
            // Reported first, then the process ends with -1 whatever the outcome.
            OnExceptionRised(e.Exception);
            Environment.Exit(-1);
        }

        /// <summary>
        /// 捕捉されなかった未処理例外
        /// </summary>
        private static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so a non-Exception value is only logged and is
            // not passed to OnExceptionRised.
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
        private static void OnExceptionRised(Exception e)
        {
            try
            {
                try
                {
                    // Walks from the last index down because disposing a form removes it from
                    // OpenForms; a forward loop would skip entries.
                    for (int i = Application.OpenForms.Count - 1; 0 <= i; i--)
                    {
                        Application.OpenForms[i].Dispose();
                    }
                }
                catch
                {
                }

                // Only Critical gets extra work, a reboot log entry; every other result is
                // ignored.
                switch (ExceptionManager.Instance.HandleException(e))
                {
                    // 再起動 (ExceptionManager が再起動を開始済み)。ログのみ出力
                    case ExceptionHandleResult.Critical:
                        try
                        {
                            // A separate LogInfo is created and disposed at once, and any failure
                            // is swallowed so logging cannot throw inside the handler.
                            LogInfo logInfo = new LogInfo();
                            logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_REBOOT", 0, 0, 0);
                            logInfo.Dispose();
                        }
                        catch
                        {
                        }
                        break;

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
        /// <returns>Mutex取得：true／未取得：false</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A timeout of 0 makes this an immediate try: true only if ownership was granted
                // now.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException e)
            {
                // An abandoned mutex means the previous owner ended without releasing it;
                // ownership still passes to this thread, so it counts as acquired.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.DEBUG, e.ToString());
                // An abandoned mutex is still acquired by this thread.
                return true;
            }
            return false;
        }

        #endregion
    }
}
