/*
 * Hands calls to a WCF control delegate to the WcfCtl of a LiveIpProcessAssistant through
 * SetAction. Each call is packed with its arguments into a parameterless Action. The five
 * WcfCtlCall overloads differ only in the delegate's parameter types. Each one logs an entry, then
 * builds a closure that logs the running thread id, invokes the delegate and logs any exception
 * instead of letting it escape. The constructor must receive an OperationContent owner, and the
 * assistant must be non-null before any call.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// 操作ダイアログ関連コントローラ
    /// </summary>
    public class WcfCall : Window
    {
        private ClientWcfCtrl _clientWcfCtlDic;
        public ClientWcfCtrl ClientWcfCtlDic
        {
            get { return _clientWcfCtlDic; }
            set {_clientWcfCtlDic = value; }
        }

        private LiveIpProcessAssistant _liveIP_Assist = null;
        public LiveIpProcessAssistant LiveIP_Assist
        {
            get { return _liveIP_Assist; }
            set { _liveIP_Assist = value; }
        }

        public OperationContent _owner;
        public OperationContent owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WcfCall(object owner,LiveIpProcessAssistant liveIP_Assist,ClientWcfCtrl WcfCtl)
        {
            // Direct cast: an owner that is not an OperationContent throws InvalidCastException
            // here, while null passes through.
            _owner = (OperationContent)owner;
            _liveIP_Assist = liveIP_Assist;
            this.ClientWcfCtlDic = WcfCtl;
        }
        /// <summary>
        /// WcfCtl呼び出し
        /// </summary>
        public void WcfCtlCall(Action<bool> WcfCtl, bool sw)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Error, "WcfCtlCall()");
            try
            {
                // The closure captures WcfCtl and sw, so the delegate runs with the values given
                // to this call even if the Action runs after this method returns.
                Action proc = () =>
                {
                    try
                    {
                        string sThreadId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Error, "→WcfCtlCall Action開始" + sThreadId);
                        // An exception from the delegate is logged and swallowed inside the
                        // Action, so whatever runs it never sees the failure.
                        WcfCtl(sw);
                    }
                    catch (Exception e)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + e);
                    }
                };

                // This method does not invoke the closure itself; it returns once SetAction
                // returns.
                _liveIP_Assist.WcfCtl.SetAction(proc);

            }

            finally
            {
                
            }
        }
        /// <summary>
        /// WcfCtl呼び出し
        /// </summary>
        public void WcfCtlCall(Action<SvExtractionAudioNtyData.AudioType, string> WcfCtl, SvExtractionAudioNtyData.AudioType mode, string str)
        {
            // Same wrapping for an extraction audio type and a string, both captured as passed.
            APLog.Print("OperationContent", APLog.LogLevel.Error, "WcfCtlCall()");
            try
            {
                Action proc = () =>
                {
                    try
                    {
                        string sThreadId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Error, "→WcfCtlCall Action開始" + sThreadId);
                        WcfCtl(mode, str);
                    }
                    catch (Exception e)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + e);
                    }
                };

                _liveIP_Assist.WcfCtl.SetAction(proc);

            }

            finally
            {
                
            }
        }
        /// <summary>
        /// WcfCtl呼び出し
        /// </summary>
        public void WcfCtlCall(Action<SvCroppingNtyData.CroppingAreaType, string> WcfCtl, SvCroppingNtyData.CroppingAreaType mode, string str)
        {
            // Same wrapping for a cropping area type and a string.
            APLog.Print("OperationContent", APLog.LogLevel.Error, "WcfCtlCall()");
            try
            {
                Action proc = () =>
                {
                    try
                    {
                        string sThreadId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Error, "→WcfCtlCall Action開始" + sThreadId);
                        WcfCtl(mode, str);
                    }
                    catch (Exception e)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + e);
                    }
                };

                _liveIP_Assist.WcfCtl.SetAction(proc);

            }

            finally
            {
                
            }
        }
        /// <summary>
        /// WcfCtl呼び出し
        /// </summary>
        public void WcfCtlCall(Action<int> WcfCtl, int value)
        {
            // Same wrapping for a single integer value.
            APLog.Print("OperationContent", APLog.LogLevel.Error, "WcfCtlCall()");
            try
            {
                Action proc = () =>
                {
                    try
                    {
                        string sThreadId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Error, "→WcfCtlCall Action開始" + sThreadId);
						WcfCtl(value);
                    }
                    catch (Exception e)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + e);
                    }
                };

                _liveIP_Assist.WcfCtl.SetAction(proc);

            }

            finally
            {
                
            }
        }
        /// <summary>
        /// WcfCtl呼び出し
        /// </summary>
        public void WcfCtlCall(Action<SvAvmdCheckNtyData.AvmdType, int> WcfCtl, SvAvmdCheckNtyData.AvmdType mode, int value)
        {
            // Same wrapping for an AVMD type together with an integer value.
            APLog.Print("OperationContent", APLog.LogLevel.Error, "WcfCtlCall()");
            try
            {
                Action proc = () =>
                {
                    try
                    {
                        string sThreadId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Error, "→WcfCtlCall Action開始" + sThreadId);
                        WcfCtl(mode, value);
                    }
                    catch (Exception e)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Error, "WCFサービスでエラー発生。" + e);
                    }
                };

                _liveIP_Assist.WcfCtl.SetAction(proc);

            }

            finally
            {
                
            }
        }
    }
}
