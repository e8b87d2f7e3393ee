/*
 * Starts, restarts or stops the timeline server service behind a modal progress window. The
 * constructor finds the owning window from one of three settings parts, reads the timeline server
 * setting and sets _isTlDisp from it. Start then runs tLServiceReboot on the owner's dispatcher:
 * it opens TLServiceRebootWindow, runs the service call on a BackgroundWorker and blocks in
 * ShowDialog until completion closes the window. _isTlDisp decides between starting or restarting
 * the service and stopping it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using CommInnerBasic = Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts.CommInnerBasic;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    internal class TimeLineRebootProgress
    {
        /// <summary>
        /// _progress is non-null only from window creation until ShowDialog returns, and the worker
        /// callbacks check it before use.
        /// </summary>
        private TLServiceRebootWindow _progress;
        /// <summary>
        /// The constructor fills this model by ref, and Start checks its two flags again.
        /// </summary>
        private TimelineServerSettingModel _tlssm = new TimelineServerSettingModel();
        private bool _isTlDisp;
        /// <summary>
        /// In Bw_DoWork this chooses between starting and restarting the service, and in Start it
        /// gates the second branch.
        /// </summary>
        private bool _tlServerActive;
        private BackgroundWorker _bw;
        private Window _owner;

        public TimeLineRebootProgress(object owner)
        {
            // Window.GetWindow runs on each element's own dispatcher, so the constructor can be
            // called from a non-UI thread.
            if (owner is CommInnerBasic)
            {
                ((CommInnerBasic)owner).Dispatcher.Invoke(new Action(() =>
                {
                    _owner = Window.GetWindow((CommInnerBasic)owner);
                }));
            }
            if (owner is AdvancedSettingInnerSendConfig)
            {
                ((AdvancedSettingInnerSendConfig)owner).Dispatcher.Invoke(new Action(() =>
                {
                    _owner = Window.GetWindow((AdvancedSettingInnerSendConfig)owner);
                }));
            }
            if (owner is AdvancedSettingInnerAddDevice)
            {
                ((AdvancedSettingInnerAddDevice)owner).Dispatcher.Invoke(new Action(() =>
                {
                    _owner = Window.GetWindow((AdvancedSettingInnerAddDevice)owner);
                }));
            }
            // An owner that is none of the three types leaves _owner null, and the settings are
            // then never read.
            if (_owner == null)
            {
                return;
            }
            ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref _tlssm);
            // StopCheckTimeLineServerService is called whenever an owner window was found, before
            // the display check. Its result matters only when that check fails.
            bool _bFlag = SMRemoteObjectManager.Instance.DBMaintenance.StopCheckTimeLineServerService();

            // チェックをいれて、適用ボタン押下時の場合
            if (_tlssm.TimelinePannelDisp && _tlssm.LocalTLServerEnable)
            {
                // The panel is shown with the local server enabled, so the service is to run and
                // the rest of the constructor is skipped.
                _isTlDisp = true;
                return;
            }

            if (!_bFlag)
            {
                _isTlDisp = false;
            }

        }
        public void Start()
        {
            // チェックをいれて、適用ボタン押下時の場合
            if (_tlssm.TimelinePannelDisp && _tlssm.LocalTLServerEnable)
            {
                _isTlDisp = true;

                // Dispatcher.Invoke blocks the caller until tLServiceReboot, and so the modal
                // window, returns.
                _owner.Dispatcher.Invoke(new Action(() =>
                {
                    tLServiceReboot();
                }));
                return;
            }
            if (!_tlServerActive)
            {
                _isTlDisp = false;

                _owner.Dispatcher.Invoke(new Action(() =>
                {
                    tLServiceReboot();
                }));
            }
        }
        private void tLServiceReboot()
        {
            _progress = new TLServiceRebootWindow();
            _progress.Owner = _owner;
            // The Loaded handler switches the window to software rendering once it has a window
            // handle.
            _progress.Loaded += new System.Windows.RoutedEventHandler(Window_Loaded);

            _progress.DataContext = _owner.DataContext;
            AsmWindowViewModel vm = _owner.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                // Scales the window by the owner's view-model factors. For example, a 400×200
                // window with ScaleX 1.5 and ScaleY 1.25 becomes 600×250.
                _progress.Width = _progress.Width * vm.ScaleX;
                _progress.Height = _progress.Height * vm.ScaleY;
            }

            _progress.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            _progress.Topmost = true;
            _progress.ShowActivated = true;

            _progress.ProgressChange(0);
            // The caption resource is chosen by _isTlDisp, the same flag that picks the service
            // call in Bw_DoWork.
            if (_isTlDisp)
            {
                _progress.ProgressStringChange(SettingMessageResource.SYSTEM_SETTING_0006_0001);
            }
            else
            {
                _progress.ProgressStringChange(SettingMessageResource.SYSTEM_SETTING_0006_0002);
            }

            // A new worker is made for each run. It starts before ShowDialog, which blocks this
            // thread, and its progress and completion events arrive through the dispatcher loop
            // that ShowDialog runs.
            _bw = new BackgroundWorker();
            _bw.WorkerSupportsCancellation = true;                      //BackgroundWorkerのオブジェクトが操作のキャンセルに対応しているかどうか
            _bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
            _bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);//イベント追加：非同期操作中にDoWorkで、呼び出しコードにより例外のキャッチ時に発生する
            _bw.WorkerReportsProgress = true;                           //バックグラウンド処理中の進捗の変更を通知を行うか否か
            _bw.RunWorkerAsync();//BackgroundWorkerの非同期処理の実行（バックグラウンド処理 開始）

            _progress.ShowDialog();

            // After the window closes, the Loaded handler is removed and both references are
            // cleared, so the next run builds new ones.
            _progress.Loaded -= new System.Windows.RoutedEventHandler(Window_Loaded);
            _progress = null;

            _bw = null;
        }

        public void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // All service work runs on the background thread, so the UI stays responsive during
            // the call.
            {
                try
                {
                    // With the panel shown, the service is started or restarted depending on
                    // _tlServerActive; otherwise it is stopped.
                    if (_isTlDisp)
                    {
                        if (_tlServerActive)
                        {
                            SMRemoteObjectManager.Instance.DBMaintenance.StartTimeLineServerService();
                        }
                        else
                        {
                            SMRemoteObjectManager.Instance.DBMaintenance.RestartTimeLineServerService();
                        }
                    }
                    else
                    {
                        SMRemoteObjectManager.Instance.DBMaintenance.StopTimeLineServerService();
                    }

                    // The single progress report sends 180 to ProgressChange. It is skipped when
                    // this method is called directly with a null sender.
                    if (sender != null)
                    {
                        _bw.ReportProgress(180, null);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are passed to ExceptionManager on the worker thread. If that call
                    // rethrows, it reaches RunWorkerCompleted as e.Error.
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }
        }
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The check drops a report that arrives after the window reference has been cleared.
            if (_progress != null)
            {
                _progress.ProgressChange(e.ProgressPercentage);
            }
        }
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_progress != null)
            {
                // Closing the window ends ShowDialog in tLServiceReboot, and the owner is then
                // enabled again. Each Invoke runs inline when called on that dispatcher's own
                // thread. e.Error is not read here.
                _progress.Dispatcher.Invoke(new Action(() =>
                {
                    _progress.Close();
                }));
                _owner.Dispatcher.Invoke(new Action(() =>
                {
                    _owner.IsEnabled = true;
                }));
            }
        }
        void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The as-cast means a sender that is not a Window is ignored. Otherwise its HwndTarget
            // is set to SoftwareOnly unless it already is.
            var target = sender as Window;
            if (target != null)
            {
                var hwndSource = System.Windows.PresentationSource.FromVisual(target) as System.Windows.Interop.HwndSource;
                var hwndTarget = hwndSource.CompositionTarget;
                if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly)
                {
                    hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
                }
            }
        }
    }
}
