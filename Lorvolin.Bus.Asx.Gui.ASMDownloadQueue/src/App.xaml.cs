/*
 * Starts the download queue process. It sets the thread culture from the registry, checks registry
 * access and the licence, reads the service URL and display size from the command line, and allows
 * only one running copy through a named mutex. It then loads equipment, codec and registry
 * settings and sets the short date pattern. The service port is published in shared memory while a
 * modal main window runs, then cleared. The three fields are filled by CheckCommandLineArgs and
 * read later by the shared-memory write and GetMainWindow. Each failed check shows a message,
 * calls Shutdown and returns.
 */
using System;
using System.Threading;
using System.Windows;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region Member Definitions

        /// <summary>
        /// Filled from the "Url=" argument and handed to MainWindow, which opens its WCF service at
        /// this address once the window has loaded.
        /// </summary>
        private string _wcfUrl = "";
        /// <summary>
        /// Port number cut out of _wcfUrl by CheckCommandLineArgs; it is the value published in
        /// shared memory, not a separate argument.
        /// </summary>
        private int _portNo = 0;
        /// <summary>
        /// Display size in percent; the initial 100 is replaced whenever argument parsing reaches
        /// the "Size=" step, and MainWindow divides the value by 100 to get its scale.
        /// </summary>
        private int _size = 100;

        #endregion

        #region Event Handlers

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The application ends when the main window closes, which the Shutdown calls below
            // rely on.
            this.ShutdownMode = ShutdownMode.OnMainWindowClose;
            // A newly constructed CultureInfo is writable, which lets the later switch change its
            // ShortDatePattern; the UI culture set next decides which language the resource
            // message texts below are read in.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(RegistryAssistant.Instance.Culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(RegistryAssistant.Instance.Culture);

            //==========================================================================
            // キー情報(カメラ情報)を設定する
            //==========================================================================
            Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.GetRegistry();
            // Registry access must be ready before anything else runs; otherwise the app stops
            // before argument checks.
            if (!Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.Instance.RegistryAccessReady)
            {
                // ASDBアクセス失敗
                MessageBox.Show("ASDB Service Failed");
                // Shutdown only asks the application to end and does not leave this method, so the
                // return that follows is what stops the remaining startup steps.
                Shutdown();
                return;
            }
            if (!SetLicenceInfo())
            {
                // license取得失敗
                MessageBox.Show("Licence Failed");
                Shutdown();
                return;
            }

            //==========================================================================
            // パラメータチェック
            //==========================================================================
            if (!CheckCommandLineArgs())
            {
                // The logged text reads "ClassName.MethodName(): message", here
                // App.Application_Startup(): CommandLineArgs Failed!!, with both names taken by
                // reflection from the running method.
                APLog.Print("ASMDownloadQueue",
                            APLog.LogLevel.ERROR,
                            string.Format("{0}.{1}(): {2}",
                                          System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name,
                                          "CommandLineArgs Failed!!"));
                MessageBox.Show(ASMDownloadQueue.Properties.Resources.ERR_MSG_BOOT_0002,
                ASMDownloadQueue.Properties.Resources.ERR_MSG_TITLE_BOOT,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation,
                MessageBoxResult.OK,
                MessageBoxOptions.None);

                Shutdown();
                return;
            }

            //==========================================================================
            // 二重起動チェック
            //==========================================================================
            Mutex mtx = new Mutex(false, "ASMDownloadQueueMutex");
            // Waits only 100 ms for the named mutex; if another copy holds it, this copy reports
            // and exits.
            if (!mtx.WaitOne(100))
            {
                APLog.Print("ASMDownloadQueue",
                            APLog.LogLevel.ERROR,
                            string.Format("{0}.{1}(): {2}",
                                          System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name,
                                          "Already Exist!!"));
                MessageBox.Show(ASMDownloadQueue.Properties.Resources.ERR_MSG_BOOT_0001,
                ASMDownloadQueue.Properties.Resources.ERR_MSG_TITLE_BOOT,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation,
                MessageBoxResult.OK,
                MessageBoxOptions.None);

                Shutdown();
                return;
            }

            //==========================================================================
            // 機器情報初期化
            //==========================================================================
            EquipmentInitializer.Initialize();

            //==========================================================================
            // コーデック情報取得
            //==========================================================================
            CapabilityInfoManager.Instance.Load();

            //==========================================================================
            // OSDData取得
            //==========================================================================
            RegistryAssistant.Instance.ReadSettingData();
            RegistryAssistant.Instance.ReadAllMaintenance();
            // The pattern is written into this thread's current culture, so dates formatted on
            // this thread with the short date pattern, such as the "d" format, follow the chosen
            // order.
            switch (RegistryAssistant.Instance.DateFormat)
            {
                // Unknown date formats fall back to year-month-day order.
                case FW.DateLib.AsDateFormat.YYYY_MM_DD:
                default:
                    Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                    break;
                case FW.DateLib.AsDateFormat.MM_DD_YYYY:
                    Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "MM/dd/yyyy";
                    break;
                case FW.DateLib.AsDateFormat.DD_MM_YYYY:
                    Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
                    break;
                case FW.DateLib.AsDateFormat.DD_MMM_YYYY:
                    // MMM puts the culture's abbreviated month name in place of the month number.
                    Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "dd/MMM/yyyy";
                    break;
                case FW.DateLib.AsDateFormat.MMM_DD_YYYY:
                    Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "MMM/dd/yyyy";
                    break;
            }

            // Four bytes hold the port number as an int so the companion program can find the
            // service port.
            using (SharedMemoryManager shm = new SharedMemoryManager(SharedMemoryName.ASMDownloadQueue, (long)4))
            {
                // The window is built before the try, so an exception from its constructor is not
                // caught by the handler below.
                Window window = GetMainWindow();

                try
                {
                    // BitConverter uses the machine byte order; for example port 8000 is written
                    // as 40 1F 00 00 on little-endian machines.
                    byte[] byteBuffer = BitConverter.GetBytes(this._portNo);
                    // The write fills exactly the four bytes the manager above was created with.
                    SharedMemoryManager.WriteMemoryMap(SharedMemoryName.ASMDownloadQueue, byteBuffer);

                    APLog.Print("ASMDownloadQueue",
                                APLog.LogLevel.INFO,
                                string.Format("{0}.{1}(): {2}",
                                              System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name,
                                              "ダウンロード画面を表示します..."));
                    // ShowDialog blocks here until the window closes, so the port stays published
                    // for the whole session.
                    window.ShowDialog();
                    APLog.Print("ASMDownloadQueue",
                                APLog.LogLevel.INFO,
                                string.Format("{0}.{1}(): {2}",
                                              System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name,
                                              "ダウンロード画面を終了します..."));
                }
                catch (Exception ex)
                {
                    // A failure while writing the port or running the dialog is only logged;
                    // startup then goes on through the finally, the mutex release and Shutdown, as
                    // on a normal close.
                    APLog.Print("ASMDownloadQueue",
                                APLog.LogLevel.ERROR,
                                string.Format("{0}.{1}(): {2}",
                                              System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name,
                                              ex.Message));
                }
                finally
                {
                    // The port slot is zeroed on every exit path, including after an exception, so
                    // a stale port is not left for the companion program.
                    SharedMemoryManager.ClearMemoryMap(SharedMemoryName.ASMDownloadQueue, 4);
                }
            }

            //==========================================================================
            // 二重起動防止Mutex破棄
            //==========================================================================
            mtx.ReleaseMutex();

            //==========================================================================
            // Exitイベント
            //==========================================================================
            Shutdown();
        }

        #endregion

        #region Methods

        private bool CheckCommandLineArgs()
        {
            // コマンドラインに指定された引数を配列 args に格納する
            string[] args = System.Environment.GetCommandLineArgs();
            // Index 0 holds the program path, so exactly two real arguments are required, in the
            // fixed order Url then Size.
            if (args.Length != 3)
            {
                // 引数の数が足りない場合は終了
                return (false);
            }
            // URL
            string key = "Url=";
            if (!args[1].StartsWith(key))
            {
                return (false);
            }
            this._wcfUrl = args[1].Substring(key.Length);
            // Size
            key = "Size=";
            if (!args[2].StartsWith(key))
            {
                return (false);
            }
            string strSize = args[2].Substring(key.Length);
            // Any int passes here, including 0 or a negative value; the number is taken as it is.
            if (!int.TryParse(strSize, out this._size))
            {
                return (false);
            }
            // ポート番号だけにしてstring変換できるかチェック
            string strTemp = this._wcfUrl;
            key = "//";
            // The search starts after the scheme separator, so in the example the text left is
            // host:8000/Queue.
            int iSlashFrom = strTemp.IndexOf(key);
            if (iSlashFrom < 0)
            {
                return (false);
            }
            strTemp = strTemp.Substring(iSlashFrom + key.Length);
            key = ":";
            // A colon must follow the host, so a url without an explicit port is rejected.
            int iColonFrom = strTemp.IndexOf(key);
            if (iColonFrom < 0)
            {
                return (false);
            }
            // What remains in the example is 8000/Queue.
            strTemp = strTemp.Substring(iColonFrom + key.Length);
            key = "/";
            int iSlashEnd = strTemp.IndexOf(key);
            // Requiring a slash at index 1 or later rejects an empty port, as in "host:/x", and a
            // url with no path after the port.
            if (iSlashEnd < 1)
            {
                return (false);
            }
            strTemp = strTemp.Substring(0, iSlashEnd);
            // Only the text before the slash is parsed, so 8000 becomes the port; text that is not
            // a number fails the check.
            if (!int.TryParse(strTemp, out this._portNo))
            {
                return (false);
            }
            // Reaching this point means all three fields hold values taken from the command line.
            return (true);
        }

        private Window GetMainWindow()
        {
            // The created window is also assigned to MainWindow so OnMainWindowClose shutdown
            // applies to it.
            return (this.MainWindow = new MainWindow(this._wcfUrl, this._size));
        }

        private bool SetLicenceInfo()
        {
            return true;
        }
        #endregion
    }
}
