using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public class LiveIpProcessAssistant
    {
        private const int GWL_STYLE = -16;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_CLIPSIBLINGS = 0x04000000;

        private const string _exeName = "asm300liveIP.exe";

        private const string _logName = "ChildProcessAssistant";

        #region NativeMethodsEX
        //Importing required dlls
        internal static class NativeMethods
        {
            //Checking whether the window is visible
            [DllImport("user32.dll", EntryPoint = "IsWindowVisible")]
            internal static extern bool IsWindowVisible(IntPtr hwnd);

            //Setting the parent Window 
            [DllImport("user32.dll", SetLastError = true)]
            internal static extern long SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

            //Setting the window properties
            [DllImport("user32.dll", EntryPoint = "SetWindowLongA", SetLastError = true)]
            internal static extern long SetWindowLong(IntPtr hwnd, int nIndex, int dwNewLong);

            [DllImport("user32.dll", SetLastError = true)]
            internal static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

            [DllImport("user32.dll")]
            internal static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        }
        #endregion
        private const int SW_HIDE = 0; //Window hide
        private const int SW_SHOW = 5; //Window Show
        private const int SW_SHOWNA = 8; //Window show without activation


        private const int WCF_SERVER_PORT = 50000;
        private const int SELECTLINE_WIDTH = 2;
        private const int OUTLINE_WIDTH = 2;
        private const int CELL_INTERVAL_X = 2;
        private const int CELL_INTERVAL_Y = 2;


        private const int ADJUSTMENT_AREABLANK_TOP = 0;
        private const int ADJUSTMENT_AREABLANK_LEFT = 0;
        private const int ADJUSTMENT_AREABLANK_RIGHT = 0;
        private const int ADJUSTMENT_AREABLANK_BOTTOM = 0;


        private const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        private const uint SECTION_QUERY = 0x0001;
        private const uint SECTION_MAP_WRITE = 0x0002;
        private const uint SECTION_MAP_READ = 0x0004;
        private const uint SECTION_MAP_EXECUTE = 0x0008;
        private const uint SECTION_EXTEND_SIZE = 0x0010;
        private const uint SECTION_ALL_ACCESS =
            (STANDARD_RIGHTS_REQUIRED |
                SECTION_QUERY |
                SECTION_MAP_WRITE |
                SECTION_MAP_READ |
                SECTION_MAP_EXECUTE |
                SECTION_EXTEND_SIZE);

        private const uint PAGE_READWRITE = 0x04;
        private const int ERROR_ALREADY_EXISTS = 183;

        /// <summary>
        /// this is live IP count
        /// </summary>
        private int _ipCount = 1;

        private IntPtr[] _appWin;

        private Process[] _liveIP_Proc;

        private static int[] _IPLifeCheck;

        private bool[] _sendMsgTimeout;

        private ClientWcfCtrl _wcfCtl;

        #region プロパティ

        public Process[] LiveIP
        {
            get { return _liveIP_Proc; }
        }

        public ClientWcfCtrl WcfCtl
        {
            get { return this._wcfCtl; }
        }

        #endregion

        #region ライブIPプロセス制御

        /// <summary>
        /// Create LiveIP process
        /// </summary>
        /// <param name="parentHandle">Parent window handle</param>
        /// <param name="maxScreenCount">Camera display grid (total)</param>
        /// <param name="mainFormName">Main form name</param>
        /// <param name="tabGrpId">Tab ID</param>
        /// <param name="operationContent">Item content of the Monitoring operation</param>
        /// <param name="reboot">Whether the processes are being restarted</param>
        public void CreateLiveIP(IntPtr parentHandle, int maxScreenCount, string mainFormName, int tabGrpId, OperationContent operationContent, bool reboot)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, mainFormName + " Start");

            int ix = 0;

            // Four viewer processes are started only with the MultiDisplay option and a grid of at
            // least 25 cells; otherwise one process serves the whole grid.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiDisplay) && maxScreenCount >= 25)
            {
                _ipCount = 4;
            }
            else
            {
                _ipCount = 1;
            }

            _appWin = new IntPtr[_ipCount];
            _liveIP_Proc = new Process[_ipCount];
            // This array is static, so creating another assistant replaces the values seen by
            // every instance.
            _IPLifeCheck = new int[_ipCount];
            _sendMsgTimeout = new bool[_ipCount];

            // Every slot starts as a zero handle and a null process, so an index whose start
            // failed in the loop below keeps those values.
            for (ix = 0; ix < _ipCount; ix++)
            {
                _appWin[ix] = IntPtr.Zero;
                _liveIP_Proc[ix] = null;
                _IPLifeCheck[ix] = 1;
            }

            List<string>
            uriList = new List<string>();

            // A failure for one index is logged and the loop goes on, so the arrays may hold null
            // processes and uriList may hold fewer URLs than _ipCount.
            for (ix = 0; ix < _ipCount; ix++)
            {
                try
                {
                    string url;

                    //Create WCF URL of live IP 
                    int wcfServerPort = this.CreatePort();

                    string wcfProtocol = ConfigurationManager.AppSettings.Get("WCF Protocol");
                    string wcfServerName = ConfigurationManager.AppSettings.Get("WCF Server name");

                    url = wcfProtocol + "://localhost:" + wcfServerPort + @"/" + wcfServerName + @"/" + ix + "/";

                    //Set WCF value of live IP exe 
                    var proc = this.StartProcess(mainFormName, ix, url, reboot);

                    uriList.Add(url);
                    //Set Handle of app Window
                    _appWin[ix] = proc.MainWindowHandle;
                    _liveIP_Proc[ix] = proc;

                    //Set LiveIPProcessAssistant.SetChildProcess
                    SetChildProcess(_appWin[ix], parentHandle);
                    _sendMsgTimeout[ix] = false;
                }
                catch (Exception ex)
                {
                    APLog.PrintEx(_logName, APLog.LogLevel.Run, "Error : " + ex);
                }
            }

            // The WCF client is built from the URLs of the viewers that started, in index order.
            _wcfCtl = new ClientWcfCtrl(tabGrpId, uriList, operationContent);
        }
        #endregion

        #region プロセス座標計算

        /// <summary>
        /// Acquires the display position.
        /// </summary>
        /// <param name="parentWindow">Window to embed into</param>
        /// <param name="area">Element to embed in</param>
        /// <param name="x">Distance from the left edge</param>
        /// <param name="y">Distance from the upper edge</param>
        public static void GetProcessDisplayArea(Window parentWindow, FrameworkElement area, out int x,
                                                    out int y)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");
            try
            {
                // Conversion to the screen position (WB).
                Point wbPt = parentWindow.PointToScreen(new Point(0, 0));
                // Conversion to the screen position of Grid (Current_A_Mainwindow).
                Point resPt = area.PointToScreen(new Point(0, 0));

                // Distance from the upper edge of the screen.
                y = (int)(resPt.Y - wbPt.Y);
                // Distance from the left edge of the screen.
                x = (int)(resPt.X - wbPt.X);
            }
            catch (Exception)
            {
                // -1 for both values marks a failed conversion, for example when an element is not
                // yet connected to a presentation source.
                y = -1;
                x = -1;
            }
        }
        public void SetChildProcess(IntPtr childProcess, IntPtr parentProcess)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");

            //Set parent window handle of live IP window
            NativeMethods.SetParent(childProcess, parentProcess);

            //Set the live IP windows style of window without line
            NativeMethods.SetWindowLong(childProcess, GWL_STYLE, (WS_VISIBLE | WS_CLIPSIBLINGS));
        }

        public void HideChildProcess(IntPtr childProcess)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");

            //Hide the live IP window
            NativeMethods.ShowWindow(childProcess, SW_HIDE);
        }

        public static void SetProcessLocation(Process p, int x, int y, FrameworkElement area)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");

            if (p != null)
            {
                // Hide live IP screen so that you can see smoothly
                NativeMethods.ShowWindow(p.MainWindowHandle, SW_HIDE);

                // Set the position and size of the live IP screen
                NativeMethods.MoveWindow(p.MainWindowHandle, x, y, (int)area.ActualWidth - 1, (int)area.ActualHeight, true);

                // Show the live IP screen
                NativeMethods.ShowWindow(p.MainWindowHandle, SW_SHOWNA);
            }
        }
        #endregion

        #region プロセスが起動終了メソッド

        /// <summary>
        /// Stop Processes
        /// </summary>
        /// <param name="forcedStop">Forcibly</param>
        public void StopProcess(bool forcedStop = true)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");

            int waitTime = 1000;//Milliseconds

            //Close WCF connection
            this._wcfCtl.Close();

            //Shut down all live IP processes
            foreach (var proc in _liveIP_Proc)
            {
                try
                {
                    if (forcedStop)
                    {
                        proc.Kill();
                    }
                    else
                    {
                        proc.CloseMainWindow();
                        // A gentle stop waits up to one second after the close request and then
                        // kills the process.
                        if (proc.WaitForExit(waitTime) == false)
                        {
                            try
                            {
                                proc.Kill();
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Start Process
        /// </summary>
        /// <param name="mainFormName">Main form name</param>
        /// <param name="idx">Index</param>
        /// <param name="url">WCF URL for process</param>
        /// <returns>Process</returns>
        private Process StartProcess(string mainFormName, int idx, string url, bool reboot)
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");

            Process proc = null;

            string name = mainFormName;
            // Spaces are turned into "~" before the name is compared, so the comparisons below
            // match names with "~" in place of any space.
            name = name.Replace(" ", "~");

            string args = string.Empty;
            if (name == "操作モニター")
            {
                args = "MonitorNo=10 Idx=" + idx;
            }
            else if (name.IndexOf("ライブモニター") >= 0)
            {
                string startWord = "ライブモニター";

                // One character right after the prefix is read as the monitor number and passed on
                // as one less; a character that is not a digit makes int.Parse throw.
                string monitorNo = name.Substring(startWord.Length, 1);

                args = "MonitorNo=" + (int.Parse(monitorNo) - 1) + " Idx=" + idx;
            }

            // The URL is always appended, so a form name that matches neither case gets only the
            // Url argument.
            args += (" Url=" + url);

            proc = Process.Start(_exeName, args);

            // Waits until the viewer has created its main window and shown it; a zero handle here
            // would make SetParent and MoveWindow act on nothing. There is no timeout; a viewer
            // that keeps running without showing a window blocks this call, while one that exits
            // ends the wait.
            while (proc.MainWindowHandle == IntPtr.Zero || NativeMethods.IsWindowVisible(proc.MainWindowHandle) == false)
            {
                if (proc.HasExited)
                {
                    throw new InvalidOperationException("The viewer process exited before showing its window.");
                }
                Thread.Sleep(10);
                // Refresh is needed because Process caches MainWindowHandle; without it the loop
                // would keep reading the first value.
                proc.Refresh();
                // On reboot the dispatcher is pumped on each pass so the console screen keeps
                // processing messages while the viewer starts; without reboot the calling thread
                // stays blocked until the window appears.
                if (reboot)
                {
                    DoEvents();
                }              
            }
            proc.WaitForInputIdle();

            return proc;
        }

        private void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperationCallback callback = new DispatcherOperationCallback(ExitFrames);
            // Posting at Loaded priority lets every queued item of higher priority run before the
            // nested frame is ended by ExitFrames.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, callback, frame);
            Dispatcher.PushFrame(frame);
        }

        private object ExitFrames(object obj)
        { ((DispatcherFrame)obj).Continue = false; return null; }
        #endregion

        /// <summary>
        /// Create Port
        /// </summary>
        /// <returns>Port used</returns>
        private int CreatePort()
        {
            APLog.PrintEx(_logName, APLog.LogLevel.Run, "Start");

            int portNumber = WCF_SERVER_PORT;

            int cnt = 0;

            while (true)
            {
                try
                {
                    // Create process to use netstat command
                    var cmd = new Process()
                    {
                        StartInfo =
                        {
                            FileName = Environment.GetEnvironmentVariable("ComSpec"),
                            UseShellExecute = false,
                            RedirectStandardOutput = true,
                            RedirectStandardInput = false,
                            CreateNoWindow = true,
                            Arguments = "/c netstat /nao | findstr \":" + portNumber + "\""
                        }
                    };

                    cmd.Start();
                    var result = cmd.StandardOutput.ReadToEnd();
                    cmd.WaitForExit();
                    cmd.Close();

                    //Is portNumber free? 
                    if (result == string.Empty)
                    {
                        return portNumber;
                    }

                    //Increment port number 
                    portNumber++;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    cnt++;
                }
            }
        }
    }
}
