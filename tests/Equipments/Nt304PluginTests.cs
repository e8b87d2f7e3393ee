using System.Drawing;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nt304;
using Xunit;
using LogOnResult = Lorvolin.Bus.Asx.Logic.Equipments.Nt304.LogOnResult;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>The NT304 encoder (its channel 1 as an independent camera) on the device stand-in (fixture in tests/Equipments).</summary>
    public sealed class Nt304Fixture : StandInCameraFixture
    {
        public Nt304Fixture()
            : base("127.0.0.42", "IND_NT304", "NT304", "nt42pass")
        {
        }

        public Nt304Component this[int id]
        {
            get { return (Nt304Component)EquipmentManager.Instance.Equipments[id]; }
        }
    }

    [Collection("AsDB databases")]
    public class Nt304PluginTests : IClassFixture<Nt304Fixture>
    {
        private readonly Nt304Fixture m_fx;

        public Nt304PluginTests(Nt304Fixture fx)
        {
            m_fx = fx;
        }

        /// <summary>
        /// The NT304 made by EquipmentManager logs on (digest) and gets a UID; its CameraStatus
        /// command reports the audio mode from the status CGI sent with that UID, its CameraPanTilt
        /// command pans the channel left, and its CameraImage command fetches a JPEG picture.
        /// </summary>
        [Fact]
        public void Nt304LogsOnReadsItsStatusPansAndTakesAPicture()
        {
            Nt304Component nt304 = m_fx[m_fx.CameraId];
            EncoderChInfo ch = nt304.EncoderChDictionary[1];
            nt304.LogOn(ch);
            Assert.Equal(LogOnResult.Ok, ch.LogOnInfo.Result);
            Assert.False(string.IsNullOrEmpty(ch.LogOnInfo.Uid));

            nt304.StartAudioStatus(ch);
            ICameraStatus status = (ICameraStatus)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraStatus").Command;
            CameraAudioInfo audio = status.GetAudioInfo(1);
            for (int i = 0; i < 50 && audio.Result != CameraAudioResult.Ok; i++)
            {
                Thread.Sleep(100);
                audio = status.GetAudioInfo(1);
            }
            nt304.StopAudioStatus(ch);
            Assert.Equal(CameraAudioResult.Ok, audio.Result);
            Assert.Equal(AudioMode.Inout, audio.AudioMode);

            ICameraPanTilt panTilt = (ICameraPanTilt)EquipmentManager.Instance.QueryCommand(m_fx.CameraId, "CameraPanTilt").Command;
            panTilt.Left(1, 0);
            panTilt.End(1);
            Assert.True(m_fx.Saw(m_fx.Ip, "ptz", "pan=-4"), "the camera did not pan");

            ICameraImage image = (ICameraImage)EquipmentManager.Instance.GetEquipmentType("IND_NT304", "1.00").NewTypeCommand("CameraImage");
            HttpConnection connection = new HttpConnection(m_fx.Ip, m_fx.HttpPort, string.Empty, 0, false, "admin",
                SecureStringConverter.Encode(m_fx.Password), false, HttpConnection.AuthenticationType.Digest);
            using (Bitmap picture = image.GetCameraImage(connection, 1))
            {
                Assert.Equal(640, picture.Width);
            }
        }

        /// <summary>Preset entry: the NT304 enters its channel's head position under a preset, which the preset recall brings back.</summary>
        [Fact]
        public void Nt304EntersAPresetThatItsRecallBringsBack()
        {
            string entered, moved, recalled;
            object result = PresetEntryRun.EnterZoomOutAndRecall(m_fx.CameraId, m_fx.Ip, m_fx.Output, out entered, out moved, out recalled);
            Assert.Equal(PresetEntryResult.Success, ((PresetEntryInfoCommon)result).Result);
            Assert.NotEqual(entered, moved);
            Assert.Equal(entered, recalled);
        }

        /// <summary>A wrong password is refused as a user error and leaves no UID.</summary>
        [Fact]
        public void Nt304LogOnWithAWrongPasswordIsRefused()
        {
            Nt304Component refused = m_fx[m_fx.RefusedId];
            EncoderChInfo ch = refused.EncoderChDictionary[1];
            refused.LogOn(ch);
            Assert.Equal(LogOnResult.UserAttestationError, ch.LogOnInfo.Result);
            Assert.True(string.IsNullOrEmpty(ch.LogOnInfo.Uid));
        }
    }
}
