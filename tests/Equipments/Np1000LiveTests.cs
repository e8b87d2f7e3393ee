/*
 * Checks the camera's live view command against equipment set up once for the class by
 * Np1000Fixture, which supplies one camera that logs on and one that is refused. Each test takes
 * the component from EquipmentManager.Instance.Equipments and the command object from
 * QueryCommand(id, "Live"). It then calls StartLive with a single new WebMediaActiveX control and
 * reads the state the call left on the component. The refusal test also listens on the
 * process-wide ErrorEventManager, for the length of the call only.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using ErrorEventManager = Lorvolin.Bus.Asx.Logic.Equipments.Common.ErrorEventManager;
using WebMediaActiveX = Lorvolin.Bus.Asx.Logic.Equipments.Common.WebMediaActiveX;
using Lorvolin.Bus.Asx.Logic.Equipments.Np1000;
using Xunit;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so these tests do not overlap
    /// others that use the equipment databases.
    /// </summary>
    [Collection("AsDB databases")]
    public class Np1000LiveTests : IClassFixture<Np1000Fixture>
    {
        private readonly Np1000Fixture m_fx;

        public Np1000LiveTests(Np1000Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The "Live" command of the NP1000 logs on and starts the live view on the video control:
        /// the camera is in live health-check state afterwards.
        /// </summary>
        [Fact]
        public void Np1000StartsLiveOnTheVideoControl()
        {
            // The cast throws if the equipment under this id is not an Np1000Component.
            Np1000Component camera = (Np1000Component)EquipmentManager.Instance.Equipments[m_fx.CameraId];
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "Live").Command;
            // The control is disposed when the block ends; the asserts after it read state kept on
            // the component, not on the control.
            using (WebMediaActiveX control = new WebMediaActiveX())
            {
                Assert.True(live.StartLive(new IVideoActiveX[] { control }, 1));
            }
            Assert.Equal(LogOnResult.Ok, camera.LogOnInfo.Result);
            Assert.Equal(HealthCheckStatus.Live, camera.HealthCheckResult);
        }

        /// <summary>
        /// With a wrong password the live view is not started: the camera raises a failed log-on
        /// network error for itself instead.
        /// </summary>
        [Fact]
        public void Np1000LiveWithAWrongPasswordRaisesAFailedLogOn()
        {
            Np1000Component refused = (Np1000Component)EquipmentManager.Instance.Equipments[m_fx.RefusedId];
            ILive live = (ILive)EquipmentManager.Instance.QueryCommand(m_fx.RefusedId, "Live").Command;
            List<NetworkErrorEventArgs> raised = new List<NetworkErrorEventArgs>();
            // The lock guards the list in case the event is raised on a thread other than the
            // test's.
            System.EventHandler<NetworkErrorEventArgs> handler = (s, e) => { lock (raised) { raised.Add(e); } };
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(handler);
            try
            {
                using (WebMediaActiveX control = new WebMediaActiveX())
                {
                    // The return value is not asserted here; only the error event and the health
                    // state are checked.
                    live.StartLive(new IVideoActiveX[] { control }, 1);
                }
            }
            finally
            {
                // Disconnecting in finally keeps the singleton from calling this handler in later
                // tests, even when StartLive throws.
                ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(handler);
            }
            Assert.NotEqual(HealthCheckStatus.Live, refused.HealthCheckResult);
            lock (raised)
            {
                // Matching on the id picks out this camera's error among any others raised during
                // the call.
                Assert.Contains(raised, e => e.EquipmentId == m_fx.RefusedId && e.NetworkErrorInfo == NetworkErrorStatus.FailedLogOn);
            }
        }
    }
}
