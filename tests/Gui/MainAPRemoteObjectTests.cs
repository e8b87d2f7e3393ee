/*
 * Sends notifications to the console's remote object through a remoting proxy in the same process
 * and checks what the console side does with them. Client registers the object by its configured
 * name, fetches it through RemoteObjectManager, and asserts that a proxy came back rather than the
 * object itself. The account test loads a user into PermissionController through the Provider stub
 * and reads the logged-on id back through the proxy. The mutex test shows that an incoming
 * notification waits on the notice mutex before its event is raised.
 */
using System;
using System.Runtime.Remoting;
using System.Threading;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Gui
{
    /// <summary>
    /// The console registers "MainAPRemoteObject" from aplxml\remoteobjects.xml (tcp on
    /// localhost); the service and the live viewers get it through RemoteObjectManager and call it;
    /// each notification is raised on the console's event managers.
    /// </summary>
    public class MainAPRemoteObjectTests
    {
        private static MainAPRemoteObject Client()
        {
            // Every test registers the object again through this helper.
            RemoteObjectManager.Instance.RegisterRemoteObject("MainAPRemoteObject");
            MainAPRemoteObject client = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
            Assert.True(RemotingServices.IsTransparentProxy(client));
            return client;
        }

        /// <summary>
        /// LoadData fills the AccountDataSet with one user and its levels, SaveData always returns
        /// false, and Dispose disposes the data set.
        /// </summary>
        private sealed class Provider : IAccountDataProvider
        {
            private readonly AccountDataSet _data = new AccountDataSet();

            public AccountDataSet AccountData { get { return _data; } }

            public bool LoadData()
            {
                // "op9" is the id the logon test expects back; the numbers 1, 2 and 3 match the
                // first values of the rows added to the three tables below.
                _data.T_MUSER.Rows.Add(9, "op9", "pw", 1, 2, 3, true);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, "admin", "secret", false);
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                _data.T_MCAMERA_PART.Rows.Add(3, "Gate", false, true);
                return true;
            }

            public bool SaveData() { return false; }

            public void Dispose() { _data.Dispose(); }
        }

        [Fact]
        public void AlarmFromClientReachesTheHostsErrorEventManager()
        {
            MainAPRemoteObject client = Client();
            AlarmEventArgs received = null;
            EventHandler<AlarmEventArgs> handler = (sender, e) => received = e;
            // Connected before the call so that an event raised during NotifyAlarm is caught.
            ErrorEventManager.Instance.ConnectAlarmEventHandler(handler);
            try
            {
                AlarmEventArgs.FaceMatchingAlarmData fm = new AlarmEventArgs.FaceMatchingAlarmData { Guid = "face-1", Score = 0.75 };
                client.NotifyAlarm(new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), 9, false, 3, 12, "ALARM_TERMINAL",
                                   true, false, true, false, fm, 1, true);
            }
            finally
            {
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(handler);
            }

            // received is checked right after the call returns, so the alarm must have been raised
            // before NotifyAlarm came back.
            Assert.NotNull(received);
            Assert.Equal(3, received.EquipmentId);
            Assert.Equal(12, received.CameraId);
            Assert.Equal("ALARM_TERMINAL", received.Message);
            Assert.True(received.Popup && received.Picout && !received.Map);
            Assert.Equal("face-1", received.FMAlarmData.Guid);
        }

        [Fact]
        public void GetLogOnUserIdReturnsTheUserLoggedOnAtTheHost()
        {
            MainAPRemoteObject client = Client();
            using (Provider provider = new Provider())
            {
                // The provider is disposed as soon as loading ends, yet the id is expected below,
                // so PermissionController must already hold it after LoadUserInfo.
                PermissionController.Instance.LoadUserInfo(provider);
            }
            try
            {
                Assert.Equal("op9", client.GetLogOnUserId());
            }
            finally
            {
                // Unloading in finally keeps the logged-on user from leaking into other tests.
                PermissionController.Instance.UnloadUserInfo();
            }
            // With no user loaded, the host answers null.
            Assert.Null(client.GetLogOnUserId());
        }

        /// <summary>
        /// The screens hold the notice mutex while they swap handlers; a notification arriving
        /// then is raised only once the mutex is released.
        /// </summary>
        [Fact]
        public void NotificationIsRaisedOnlyWhileTheNoticeMutexIsFree()
        {
            MainAPRemoteObject client = Client();
            string deleted = null;
            EventHandler<AlarmDeleteEventArgs> handler = (sender, e) => deleted = e.MessageId;
            // Passing true makes the test thread the mutex's owner from the start.
            using (Mutex mutex = new Mutex(true))
            {
                AlarmDeleteEventManager.Instance.NoticeEventMutex = mutex;
                AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(handler);
                try
                {
                    // Runs on a pool thread because the call blocks until the mutex is released.
                    Task call = Task.Run(() => client.NotifyAlarmDelete("MSG-42"));
                    // After 500 ms the call must still be waiting and the handler must not have
                    // run.
                    Assert.False(call.Wait(500));
                    Assert.Null(deleted);

                    // ReleaseMutex must run on the owning thread; that is this test thread, since
                    // the test never awaits.
                    mutex.ReleaseMutex();
                    Assert.True(call.Wait(10000));
                    Assert.Equal("MSG-42", deleted);
                }
                finally
                {
                    AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(handler);
                    // Cleared before the using block disposes the mutex, so the manager is not
                    // left holding a disposed mutex.
                    AlarmDeleteEventManager.Instance.NoticeEventMutex = null;
                }
            }
        }
    }
}
