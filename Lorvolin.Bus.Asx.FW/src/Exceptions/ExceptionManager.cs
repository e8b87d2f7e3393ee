/*
 * Sorts the application's exceptions into classes by matching their type names against two lists
 * read from an XML file; on a critical match it starts the asm300rst.exe helper, passing the entry
 * program's file name. A single instance, created lazily under a lock, loads the file and builds a
 * control on the creating thread. ThrowException later posts exceptions to that thread, where they
 * are raised again wrapped in AsRethrowException. Static helpers start the same helper or end the
 * process, store and consume an encoded auto-logon user ID in the current user's registry, and
 * pick the Wow6432Node key path when the machine reports a non-x86 processor.
 */
namespace Lorvolin.Bus.Asx.FW.Exceptions
{
	using System;
	using System.Collections.Generic;
    using System.Diagnostics;
	using System.Windows.Forms;
	using System.Xml;
    using System.Reflection;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.RegistryLib;
    using Microsoft.Win32;
    using RegistryKey = Microsoft.Win32.RegistryKey;

    /// <summary>
    /// 例外処理を集中管理するクラス。
    /// </summary>
    /// <remarks>
    /// このクラスの機能は以下の通りです。
    /// ・XML（Exceptions.xml）に定義された例外処理を読み込む。
    /// ・アプリケーションで例外が発生した場合に、XML定義に従って、例外処理（リブート、異常発生メッセージ送信など）を行う。
    /// </remarks>
    public class ExceptionManager : IDisposable
	{
        /// <summary>
        /// Lock used only for the first creation of the shared instance.
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// Computed once when the type is initialized. XmlPathName can replace it, and the new path
        /// takes effect on the next Load, so it must be set before Instance is first read if the
        /// constructor is to use it.
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\Exceptions.xml";

        /// <summary>
        /// Namespace-qualified type names that HandleException treats as critical or illegal; each
        /// Load replaces both lists.
        /// </summary>
        private List<string>              _criticalExceptionNames;
        private List<string>              _illegalExceptionNames;
        private XmlDocument               _reader;
        private static ExceptionManager   _exceptionManager;
        /// <summary>
        /// Created on the thread that first reads Instance; BeginInvoke on it runs code on that
        /// thread.
        /// </summary>
        private ThrowExceptionControl     _ctrl;

        #region Control Definition

        /// <summary>
        /// 主Threadへ例外を再送出するためのコントロールです。
        /// </summary>
        private class ThrowExceptionControl : Control
        {
            /// <summary>
            /// インスタンスを生成します。
            /// </summary>
            public ThrowExceptionControl()
            {
                // Forces the window handle to exist now, which ties the control to the current
                // thread and makes IsHandleCreated true for ThrowException.
                CreateControl();
            }
        }
        private delegate void RethrowExceptionDelegate(Exception e);

        #endregion // Control Definition

        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// XML（Exceptions.xml）に定義された例外処理を読み込み、内容を保持しておきます。
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException">指定されたXMLが存在しない場合は例外</exception>
        /// <exception cref="System.Xml.XmlException">指定されたXMLのスキーマが誤っている場合は例外</exception>
        private ExceptionManager()
        {
            // ExceptionマネージャーのUI
            if (_ctrl == null)
            {
                _ctrl = new ThrowExceptionControl();
            }

            this.Load();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ExceptionManager()
        {
            Dispose(false);
        }

        #endregion // Constructor

        /// <summary>
        /// デフォルトの定義ファイルを読み込みます。
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException">指定されたXMLが存在しない場合は例外</exception>
        /// <exception cref="System.Xml.XmlException">指定されたXMLのスキーマが誤っている場合は例外</exception>
        public void Load()
        {
            this._criticalExceptionNames = new List<string>();
            this._illegalExceptionNames  = new List<string>();

            this._reader = new XmlDocument();
            this._reader.Load(_fileName);

            // Queries run on a clone, so _reader keeps the document exactly as loaded.
            XmlDocument reader = (XmlDocument)this._reader.Clone();

            // 重要エラーリストの読込
            XmlNodeList criticalNode = ((XmlElement)reader.GetElementsByTagName("critical").Item(0)).GetElementsByTagName("type");
            // Only the first critical element is used, and each of its type children adds its name
            // attribute. If the critical or illegal element is missing, the cast element is null
            // and the lookup throws.
            for (int i = 0; i < criticalNode.Count; i++)
            {
                string type = ((XmlElement)criticalNode.Item(i)).GetAttribute("name");
                this._criticalExceptionNames.Add(type);
            }

            XmlNodeList illegalNode = ((XmlElement)reader.GetElementsByTagName("illegal").Item(0)).GetElementsByTagName("type");
            for (int i = 0; i < illegalNode.Count; i++)
            {
                string type = ((XmlElement)illegalNode.Item(i)).GetAttribute("name");
                this._illegalExceptionNames.Add(type);
            }
        }

        /// <summary>
        /// アプリケーションの例外処理を行います。
        /// XML（Exceptions.xml）に定義された例外処理に従い、アプリケーションを終了、または継続させる。
        /// </summary>
        /// <param name="exception">アプリケーションの内部で捕捉した例外</param>
        /// <returns>アプリケーションの内部で判定した異常の判定結果</returns>
        public ExceptionHandleResult HandleException(Exception exception)
		{
			ExceptionHandleResult result = ExceptionHandleResult.Normal;
            try
            {
                if (exception == null)
                {
                    APLog.Print("ExceptionManager", APLog.LogLevel.Debug, "パラメータ:Exceptionがnull");
                }
                else
                {
                    APLog.Print("ExceptionManager", APLog.LogLevel.Error, exception.ToString());     //AsxLog終了処理にわたってInvokeされるので、エントリポイントのカウンタ変数を操作しているメソッド(Entry,Exit)はロックをかける。また、そちらのメソッドからは、ロック変数を引数で渡して、このメソッドを呼ばないようにする。

                    Exception			inner;
                    // Walks to the innermost exception, and only its type decides the result, so
                    // an AsRethrowException wrapped around a listed type is classified by the
                    // wrapped type.
                    for (inner = exception; inner.InnerException != null; inner = inner.InnerException)
                    {
                    }

                    // Type.ToString gives the namespace-qualified name, which is what the XML
                    // entries must contain.
                    string name = inner.GetType().ToString();
                    for (int i = 0; i < this._criticalExceptionNames.Count; i++)
                    {
                        if (name.Equals(this._criticalExceptionNames[i]))
                        {
                            result = ExceptionHandleResult.Critical;
                            break;
                        }
                    }
                    // The illegal check runs after the critical one and overwrites it, so a name
                    // listed in both gives Illegal and starts no helper.
                    for (int i = 0; i < this._illegalExceptionNames.Count; i++)
                    {
                        if (name.Equals(this._illegalExceptionNames[i]))
                        {
                            result = ExceptionHandleResult.Illegal;
                            break;
                        }
                    }

                    //重大エラーのときのみ再起動用のexeを起動する
                    if (result == ExceptionHandleResult.Critical)
                    {
                        // Same launch as KickRstExe, done inline without its trace log line.
                        string path = Assembly.GetEntryAssembly().Location;
                        int    pos  = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        string exepath = ConstantManager.GetAssemblyPath();
                        string exeName = path.Substring(pos + 1);

                        Process process = new Process();
                        process.StartInfo.FileName  = System.IO.Path.Combine(exepath, "asm300rst.exe");
                        process.StartInfo.Arguments = exeName;
                        process.Start();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors inside the handler, including a failed launch, are only logged and the
                // result computed so far is still returned, so Critical can come back even when
                // the helper did not start.
                APLog.Print("ExceptionManager inner Exception", APLog.LogLevel.Error, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// instance.exeをリブートします
        /// </summary>
        public static void RebootMe()
        {
            // The helper is started before the log is closed and before the process ends.
            ExceptionManager.KickRstExe();
            APLog.Close();

            // 終了
            Environment.Exit(0);
        }

        /// <summary>
        /// 再起動用のexeを起動します。
        /// </summary>
        public static void KickRstExe()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "ExceptionManager.KickRstExe()");

            // 現在のアプリケーション名(instance.exe)を取得し、引数として渡す
            string path = Assembly.GetEntryAssembly().Location;
            // The argument is the text after the last directory separator of the entry assembly's
            // location, which is its file name; with no separator, pos is -1 and the whole path is
            // used. The helper is looked up in the directory given by
            // ConstantManager.GetAssemblyPath.
            int    pos  = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            string exepath = ConstantManager.GetAssemblyPath();
            string name = path.Substring(pos + 1);

            Process process = new Process();
            process.StartInfo.FileName  = System.IO.Path.Combine(exepath, "asm300rst.exe");
            process.StartInfo.Arguments = name;
            process.Start();
        }

        /// <summary>
        /// 復旧処理で立てる自動ログオンユーザ情報をレジストリから取得します
        /// </summary>
        /// <returns>ユーザID（カレントのアプリと同名のexe処理要求を出しているアプリケーションが存在しない場合は、null)</returns>
        public static string ReadLogOnInfoFromRegistry()
        {
            string userId = null;
            RegistryKey subKey = null;
            try
            {
                // レジストリからユーザ情報を取り出す
                if (Check64bitOs())
                {
                    // RegistryMove.FileMoveInstallPass is given two candidate key paths, under
                    // Wow6432Node on a 64-bit machine, and returns the path used. CreateSubKey
                    // opens the key or creates it if absent, so a missing key is not itself an
                    // error.
                    subKey = Registry.CurrentUser.CreateSubKey(
                        RegistryMove.FileMoveInstallPass(@"SOFTWARE\Wow6432Node\Lorvolin\ASM300",@"SOFTWARE\Wow6432Node\garsaVik\ASM300"));  
                }
                else
                {
                    subKey = Registry.CurrentUser.CreateSubKey(
                        RegistryMove.FileMoveInstallPass(@"SOFTWARE\Lorvolin\ASM300",@"SOFTWARE\garsaVik\ASM300"));
                }
                // The stored value goes through TdesConverter.Decode with the same key text Write
                // uses for encoding; any failure is logged and userId stays null.
                userId = (string)TdesConverter.Decode("autoreboot", (string)subKey.GetValue("data"));
            }
            catch (Exception ex)
            {
                APLog.Print("ExceptionManager.ReadLogOnInfoFromRegistry()", APLog.LogLevel.Debug, ex.Message);
            }

            // レジストリから自動ログオンユーザ情報を抹消
            try
            {
                if (subKey != null)
                {
                    // Deletion runs whether or not the read succeeded, so after a successful
                    // delete a later call finds no stored value until WriteLogOnInfoToRegistry
                    // stores one again.
                    subKey.DeleteValue("data");
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ExceptionManager.ReadLogOnInfoFromRegistry() delete", APLog.LogLevel.Debug, ex.Message);
            }

            return userId;
        }

        /// <summary>
        /// 復旧処理で立てる自動ログオンユーザ情報をレジストリに書き込みます
        /// </summary>
        /// <param name="userId">ユーザID</param>
        public static void WriteLogOnInfoToRegistry(string userId)
        {
            try
            {
                RegistryKey subKey = null;
                // レジストリから自動ログオンユーザ情報を取り出す
                if (Check64bitOs())
                {
                    subKey = Registry.CurrentUser.CreateSubKey(
                        RegistryMove.FileMoveInstallPass(@"SOFTWARE\Wow6432Node\Lorvolin\ASM300",@"SOFTWARE\Wow6432Node\garsaVik\ASM300"));
                }
                else
                {
                    subKey = Registry.CurrentUser.CreateSubKey(
                        RegistryMove.FileMoveInstallPass(@"SOFTWARE\Lorvolin\ASM300",@"SOFTWARE\garsaVik\ASM300"));
                }
                // Written as a string value named data, the same value ReadLogOnInfoFromRegistry
                // decodes and deletes; failures are logged, not thrown.
                subKey.SetValue("data", TdesConverter.Encode("autoreboot", userId), RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                APLog.Print("ExceptionManager.WriteLogOnInfoToRegistry()", APLog.LogLevel.Debug, ex.Message);
            }
        }

        #region プロパティ-----------------------------------------------------------------

        /// <summary>
        /// カレントのExceptionManagerインスタンスを取得します(Singleton)。
        /// </summary>
        public static ExceptionManager Instance
        {
            get
            {
                if (_exceptionManager == null)
                {
                    // The outer test skips the lock once the instance exists; the inner test stops
                    // two threads that both saw null from each building one.
                    lock (_syncRoot)
                    {
                        if (_exceptionManager == null)
			            {
				            // If the constructor throws, nothing is assigned, so the next access
				            // tries to load again.
				            _exceptionManager = new ExceptionManager();
			            }
                    }
                }
                return _exceptionManager;
            }
        }

        /// <summary>
        /// ExceptionマネージャーUIをInvokeして、主ThreadのメッセージキューにExceptionを投げます。
        /// </summary>
        /// <param name="exception">再送出対象のException</param>
        public void ThrowException(Exception exception)
        {
            // BeginInvoke queues RethrowException on the control's thread and returns at once. The
            // call runs only when that thread pumps messages, and the AsRethrowException then
            // surfaces there. Without a handle the exception is only logged as a warning. _ctrl is
            // null after Dispose, so this must not be called then.
            if (this._ctrl.IsHandleCreated)
            {
                this._ctrl.BeginInvoke(new RethrowExceptionDelegate(RethrowException), new object[] { exception });
            }
            else
            {
                APLog.Print("ExceptionManager.ThrowException", APLog.LogLevel.Warning, (exception != null) ? exception.ToString() : "exception == null");
            }
        }

        /// <summary>
        /// XMLファイルのフルパスを返却します。
        /// </summary>
        public static string XmlPathName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        #endregion // プロパティ-----------------------------------------------------------


        /// <summary>
        /// Exceptionを再送出します。
        /// </summary>
        /// <param name="e">再送出対象のException</param>
        /// <exception cref="AsRethrowException">再送出用Exception</exception>
        private void RethrowException(Exception e)
        {
            throw new AsRethrowException(e);
        }

        /// <summary>
        /// 64bitOsかどうか判定する
        /// </summary>
        /// <returns>true:64bitOs, false:32bitOs</returns>
        private static bool Check64bitOs()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                String str = System.Environment.GetEnvironmentVariable(
                "PROCESSOR_ARCHITECTURE",
                EnvironmentVariableTarget.Machine);
                // Reads the machine-level variable; null or x86 counts as 32-bit, and any other
                // value, such as AMD64, counts as 64-bit.
                if (str == null || str == "x86")
                {
                    // 32bit
                    return false;
                }
                else
                {
                    // 64bit
                    return true;
                }
            }
            // Windows以外
            return false;
        }

        /// <summary>
        /// IDisposableインターフェイスの実装
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The control is already released, so finalization is skipped.
            GC.SuppressFinalize( this ); // デストラクタからの解放処理抑止
        }
        /// <summary>
        /// IDisposableインターフェイスの実装
        /// </summary>
        /// <param name="disposing">falseから呼ばれた場合は管理された以下リソースは開放しない</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases the control. From the finalizer, disposing
            // is false and nothing is done, since the control may already have been finalized.
            if (disposing)
            {
                // 管理された以下リソース
                if (_ctrl != null)
                {
                    _ctrl.Dispose();
                    _ctrl = null;
                }
            }
        }
	}
}
