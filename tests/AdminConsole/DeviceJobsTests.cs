using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcRecCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Xunit;
using F = Lorvolin.Bus.Tests.AdminConsole.DeviceStandInFixture;

namespace Lorvolin.Bus.Tests.AdminConsole
{
    /// <summary>
    /// Device control over HTTP CGI through the camera and recorder classes of 007, against
    /// the device stand-in.
    /// </summary>
    public class DeviceJobsTests : IClassFixture<DeviceStandInFixture>
    {
        private readonly DeviceStandInFixture m_fx;

        public DeviceJobsTests(DeviceStandInFixture fx)
        {
            m_fx = fx;
        }

        private DeviceCtrl.StGetInfo CameraInfo()
        {
            DeviceCtrl.StGetInfo info = null;
            // With an empty model argument, GetInfo succeeds for the camera; naming a different
            // model fails, as the first test shows.
            Assert.True(DeviceCtrl.IsSuccess(DeviceCtrl.GetInfo(F.Camera, m_fx.HttpPort, F.CameraUser, F.CameraPass, string.Empty, ref info)));
            return info;
        }

        private static string Code(int ret)
        {
            // Gives "class/detail", for example the "6002/401" that the recorder log test expects.
            return DeviceCtrl.GetDllErrClass(ret) + "/" + DeviceCtrl.GetDllErrDetail(ret);
        }

        private string NewDir(string name)
        {
            // Directory.CreateDirectory returns the existing folder when it is already there, so a
            // repeated name reuses it.
            return Directory.CreateDirectory(Path.Combine(m_fx.Dir, name)).FullName;
        }

        [Fact]
        public void GetInfo_ReadsModelAndVersion_AndRejectsAnotherModel()
        {
            DeviceCtrl.StGetInfo info = CameraInfo();
            Assert.Equal(F.CameraModel, info.name);
            Assert.Equal("1.20", info.ver);

            DeviceCtrl.StGetInfo other = null;
            // A model name other than the camera's makes GetInfo fail with the DllErrDiffModel
            // detail.
            int ret = DeviceCtrl.GetInfo(F.Camera, m_fx.HttpPort, F.CameraUser, F.CameraPass, "SW396", ref other);
            Assert.False(DeviceCtrl.IsSuccess(ret));
            Assert.Equal((int)DeviceCtrl.eErrCodeDll.DllErrDiffModel, DeviceCtrl.GetDllErrDetail(ret));
        }

        [Fact]
        public void SerialNumber_IsReadFromTheCamera()
        {
            string serial = null;
            int ret = new CamCtrlSFV631L().GetSerialNo(F.Camera, m_fx.HttpPort, F.CameraUser, F.CameraPass, ref serial, false);
            Assert.True(DeviceCtrl.IsSuccess(ret));
            Assert.Equal(F.CameraSerial, serial);
        }

        [Fact]
        public void Snapshot_IsSavedAsJpeg()
        {
            string dir = NewDir("snap");
            DeviceCtrl.StGetInfo info = CameraInfo();
            int ret = new CamCtrlSFV631L().GetSnapshotCameraImage(F.Camera, m_fx.HttpPort, F.CameraUser, F.CameraPass, dir, ref info, false);
            Assert.True(DeviceCtrl.IsSuccess(ret));
            // The snapshot is saved under the model name with a .jpg extension. Decoding it and
            // checking the width shows that a real image was written, not just a file.
            using (Image image = Image.FromFile(Path.Combine(dir, F.CameraModel + ".jpg")))
            {
                Assert.Equal(640, image.Width);
            }
        }

        [Fact]
        public void Properties_DownloadedFileUploadsBackWithAChange()
        {
            string dir = NewDir("props");
            DeviceCtrl.StGetInfo info = CameraInfo();
            string fileName = null;
            int ret = new CamCtrlSFV631L().DownloadProperty(F.Camera, m_fx.HttpPort, 21, F.CameraUser, F.CameraPass, dir, F.CameraModel, ref fileName, ref info, false);
            Assert.True(DeviceCtrl.IsSuccess(ret), Code(ret));
            string down = Path.Combine(dir, F.CameraModel + "_127.0.0.1_v1.20.dat");
            string text = File.ReadAllText(down);
            Assert.Contains("Gate", text);

            // The upload takes the camera's setup file under the model name, as the SD card copy is named.
            string up = Path.Combine(dir, F.CameraModel + ".dat");
            File.WriteAllText(up, text.Replace("Gate", "Yard"));
            // ChkBoxPing is a static switch shared by every job. It is turned off only for the
            // upload and restored in finally, so a failed assertion cannot leave it changed for
            // other tests.
            bool ping = DeviceCtrl.ChkBoxPing;
            DeviceCtrl.ChkBoxPing = false;
            try
            {
                ret = new CamCtrlSFV631L().UploadProperty(F.Camera, m_fx.HttpPort, 21, F.CameraUser, F.CameraPass, up, F.CameraModel, ref info, false);
                Assert.True(DeviceCtrl.IsSuccess(ret), Code(ret));
            }
            finally
            {
                DeviceCtrl.ChkBoxPing = ping;
            }

            // A fresh folder for the second download ensures the file read back cannot be the
            // first download's copy.
            string again = NewDir("props2");
            Assert.True(DeviceCtrl.IsSuccess(new CamCtrlSFV631L().DownloadProperty(F.Camera, m_fx.HttpPort, 21, F.CameraUser, F.CameraPass, again, F.CameraModel, ref fileName, ref info, false)));
            // The second download has the same file name, so finding the changed title shows the
            // upload reached the device.
            Assert.Contains("Yard", File.ReadAllText(Path.Combine(again, Path.GetFileName(down))));
        }

        [Fact]
        public void RecorderLog_PasswordLongerThanTheCipherBlock_IsRefusedAsALogOnError()
        {
            // The recorder may still be restarting from another case.
            DeviceCtrl.StGetInfo info = null;
            // Up to 40 tries 250 ms apart, about ten seconds in all, ending at the first success.
            // The loop does not assert success itself; a recorder that never answers shows up in
            // the result code below.
            for (int i = 0; i < 40 && !DeviceCtrl.IsSuccess(DeviceCtrl.GetInfo(eSaDeviceKinds.Recorder, F.Recorder, m_fx.HttpPort, F.RecorderUser, F.RecorderPass, string.Empty, ref info)); i++)
            {
                System.Threading.Thread.Sleep(250);
            }

            // A wrong password of 40 characters, more than the 32 bytes the log-on cipher takes.
            int ret = new RecCtrlND300().DownloadLog(F.Recorder, m_fx.HttpPort, m_fx.FtpPort, m_fx.TelnetPort, F.RecorderUser, new string('x', 40), NewDir("reclog"), "ND300", ref info, false);
            // Code must give exactly this class/detail pair; success or any other failure fails
            // the test.
            Assert.Equal("6002/401", Code(ret));
        }

        [Fact]
        public void Log_IsDownloadedAsArchive()
        {
            string dir = NewDir("log");
            DeviceCtrl.StGetInfo info = CameraInfo();
            int ret = new CamCtrlSFV631L().DownloadLog(F.Camera, m_fx.HttpPort, 21, 23, F.CameraUser, F.CameraPass, dir, F.CameraModel, ref info, false);
            Assert.True(DeviceCtrl.IsSuccess(ret));
            string name = F.CameraModel + "_127.0.0.1_v1.20";
            // Only the gzip layer is undone. The tar content is searched as text, which works
            // because tar stores file data uncompressed after its headers.
            using (GZipStream gz = new GZipStream(File.OpenRead(Path.Combine(dir, name, "Logs", name + ".tgz")), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                gz.CopyTo(ms);
                Assert.Contains("Power on", Encoding.UTF8.GetString(ms.ToArray()));
            }
        }

        [Fact]
        public void FirmwareFileName_KnownModelAccepted_UnknownRefused()
        {
            // The check CamCtrl makes before a version-up, on the table the fixture took as the program does.
            ResultCheckFirmwareFileName result = null;
            // A file name made of model and v-prefixed version is parsed into device kind, model
            // number and the version "1.30".
            Assert.Equal("3000/3000", Code(new VersionUpFile("SFV631L_v1.30.img").CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.System, ref result)));
            Assert.Equal(eSaDeviceKinds.Camera, result.DeviceType);
            Assert.Equal((int)ModelCamera.MC_SFV631L, result.ModelNo);
            Assert.Equal("1.30", result.Version);

            // A model the table does not know is refused with a different class/detail pair.
            Assert.Equal("3005/3015", Code(new VersionUpFile("ND999_v1.00.img").CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.System, ref result)));
        }

        [Fact]
        public void Reboot_RecorderGoesDown()
        {
            int ret = new RecCtrlND300().Reboot(F.Recorder, m_fx.HttpPort, F.RecorderUser, F.RecorderPass);
            Assert.True(DeviceCtrl.IsSuccess(ret));

            DeviceCtrl.StGetInfo info = null;
            // Right after a successful reboot, GetInfo on the recorder must fail. The recorder
            // then stays down for a while, which the recorder log test waits out.
            Assert.False(DeviceCtrl.IsSuccess(DeviceCtrl.GetInfo(eSaDeviceKinds.Recorder, F.Recorder, m_fx.HttpPort, F.RecorderUser, F.RecorderPass, string.Empty, ref info)));
        }
    }
}
