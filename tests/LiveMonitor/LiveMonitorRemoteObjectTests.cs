/*
 * Tests the remoting object the live monitor hosts. Client registers it through
 * RemoteObjectManager and checks that the result is a transparent proxy, the way the main
 * application gets it. The first test sends an alarm through the proxy and sees it reach
 * ErrorEventManager's alarm handlers, then runs a Form on its own STA thread to show that Close
 * ends that thread's message loop. The second test counts pending alarms in static state on
 * LiveMonitorRemoteObject and releases each one with NotifyEnteredAlarmHandler, so the count must
 * be brought back in finally blocks for later tests.
 */
extern alias LiveMonitor;
using System;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using LiveMonitor::Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.LiveMonitor
{
    /// <summary>
    /// The live monitor (asm200live) hosts "LiveMonitorRemoteObject" from
    /// aplxml\remoteobjects.xml; the main application gets it through RemoteObjectManager and
    /// passes alarms to it and closes it.
    /// </summary>
    public class LiveMonitorRemoteObjectTests
    {
        private static LiveMonitorRemoteObject Client()
        {
            // Registration comes before GetRemoteObjectClient. The IsTransparentProxy check shows
            // the calls go through remoting rather than to a local instance.
            RemoteObjectManager.Instance.RegisterRemoteObject("LiveMonitorRemoteObject");
            LiveMonitorRemoteObject client = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
            Assert.True(RemotingServices.IsTransparentProxy(client));
            return client;
        }

        [Fact]
        public void MainApplicationPassesAnAlarmAndClosesTheMonitor()
        {
            LiveMonitorRemoteObject client = Client();
            AlarmEventArgs received = null;
            EventHandler<AlarmEventArgs> handler = (sender, e) => received = e;
            // The handler is attached only around the NotifyAlarm call and removed in finally, so
            // it does not outlive the test.
            ErrorEventManager.Instance.ConnectAlarmEventHandler(handler);
            try
            {
                // The fourth and fifth arguments become EquipmentId 1 and CameraId 12 in the
                // event, as the asserts below show.
                client.NotifyAlarm(new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), 9, false, 1, 12, "ALARM_TERMINAL",
                                   true, false, false, true, new AlarmEventArgs.FaceMatchingAlarmData());
            }
            finally
            {
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(handler);
                // Each NotifyAlarm stays pending until a NotifyEnteredAlarmHandler call; releasing
                // it here keeps the count from leaking into the other test.
                LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();
            }
            Assert.NotNull(received);
            Assert.Equal(1, received.EquipmentId);
            Assert.Equal(12, received.CameraId);
            Assert.True(received.Popup && received.IsFourStreamMatch);

            // Close reaches the monitor's window on its own UI thread.
            Assert.False(client.IsMainFormVisible());
            ManualResetEventSlim shown = new ManualResetEventSlim();
            // The form runs its own message loop on a separate STA thread, as Windows Forms needs.
            // Shown signals that the form is visible before the proxy is asked.
            Thread ui = new Thread(() =>
            {
                Form form = new Form();
                form.Shown += (s, e) => shown.Set();
                LiveMonitorRemoteObject.MainForm = form;
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            try
            {
                Assert.True(shown.Wait(10000));
                Assert.True(client.IsMainFormVisible());
                client.Close();
                // Join returning within ten seconds shows that Application.Run ended, meaning
                // Close, called from this thread, closed the form on the UI thread.
                Assert.True(ui.Join(10000), "the monitor's window did not close");
            }
            finally
            {
                // MainForm is static, so it is cleared and later tests do not find the closed
                // form.
                LiveMonitorRemoteObject.MainForm = null;
            }
        }

        [Fact]
        public void SixtyFourPendingAlarmsThinTheAutomaticSwitching()
        {
            LiveMonitorRemoteObject monitor = new LiveMonitorRemoteObject();
            // Sixty-three pending alarms leave the monitor not busy; the sixty-fourth one sent
            // below turns IsAlarmBusy true.
            for (int i = 0; i < 63; i++)
            {
                monitor.NotifyAlarm(DateTime.UtcNow, 9, false, 1, 12, "ALARM_TERMINAL", true, false, false, true, null);
            }
            try
            {
                Assert.False(LiveMonitorRemoteObject.IsAlarmBusy());
                monitor.NotifyAlarm(DateTime.UtcNow, 9, false, 1, 12, "ALARM_TERMINAL", true, false, false, true, null);
                Assert.True(LiveMonitorRemoteObject.IsAlarmBusy());
                // One release brings the count back under the limit, and IsAlarmBusy turns false
                // again.
                LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();
                Assert.False(LiveMonitorRemoteObject.IsAlarmBusy());
            }
            finally
            {
                // Releases the remaining 63 of the 64 alarms, so the static count ends where it
                // started.
                for (int i = 0; i < 63; i++)
                {
                    LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();
                }
            }
        }
    }
}
