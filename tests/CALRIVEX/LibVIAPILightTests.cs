using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using CALRIVEX.Lib.VIApi;
using VideoServerStandIn;
using Xunit;

namespace Lorvolin.Bus.Tests.CALRIVEX
{
    /// <summary>
    /// With a video-management server: LibVIAPILight logs on to the server stand-in,
    /// searches a camera's recordings and downloads them. The server keeps times in its own zone
    /// (UTC+9 here); the library works in UTC.
    /// </summary>
    public class LibVIAPILightTests : IDisposable
    {
        /// <summary>
        /// A new GUID in the folder name keeps the data file and downloaded files of one test apart
        /// from those of any other.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "vi_" + Guid.NewGuid().ToString("N"));
        private readonly VideoServer _server;

        public LibVIAPILightTests()
        {
            Directory.CreateDirectory(_dir);
            string data = Path.Combine(_dir, "vi.txt");
            File.WriteAllLines(data, new[]
            {
                "server 1 540 Tokyo 00-11-22-33-44-55 4.0.0 Test Server",
                "user admin secret",
                "user ops p&ss<1>",
                "camera 12 2 MJPEG 640 480 10 1 0 127.0.0.1 8080 admin secret TypeB Parking",
                "rec 12 2024-05-01T10:00:00 2024-05-01T10:10:00 SCH",
            });
            // VISvr keeps the port in a short, so the server listens below 32768.
            _server = new VideoServer(24011, data);
            // The server must be listening before any test calls Open on a client from Connect.
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
            // The recursive delete also removes clip.avi, snap.bmp and snap.png written by the
            // tests.
            Directory.Delete(_dir, true);
        }

        private LibVIAPILight Connect(string password)
        {
            LibVIAPILight api = new LibVIAPILight();
            api.IPAddr = "127.0.0.1";
            // The cast fits because the server is given port 24011, which is below 32768.
            api.Port = (ushort)_server.Port;
            api.UserName = "admin";
            api.Password = password;
            api.HttpTimeout = 5;
            return api;
        }

        [Fact]
        public void SearchAndDownloadGiveTheRecordedSpanInUtc()
        {
            using (LibVIAPILight api = Connect("secret"))
            {
                Assert.Equal(0, api.Open());
                Assert.Equal("Test Server", api.GetServerInfo().ServerName);

                // The UTC window from 00:30 to 02:00 takes in the whole recording, which starts at
                // 01:00 UTC.
                Assert.Equal(0, api.Search(new uint[] { 12 }, "2024/05/01 00:30:00U", "2024/05/01 02:00:00U", 0x104, 0));
                // 10:00-10:10 server time is 01:00-01:10 UTC; the last minute is cut from the tail.
                Assert.Equal("12,2024/05/01 01:00:00,2024/05/01 01:09:00,SCH,0,09:00,0\r\n", api.SearchResult);

                var statuses = new List<int>();
                var done = new ManualResetEventSlim();
                // Status events are switched on before Download so both reports are caught: 1
                // first, then 0, which sets the event the test waits on.
                api.DownloadStatusEnable = 1;
                api.evDownloadStatus += (s, e) => { statuses.Add(e.Status); if (e.Status == 0) done.Set(); };
                string file = Path.Combine(_dir, "clip.avi");
                Assert.Equal(0, api.Download(12, "2024/05/01 00:30:00U", "2024/05/01 02:00:00U", 0x104, file));
                Assert.True(done.Wait(30000));
                Assert.Equal(new[] { 1, 0 }, statuses);
                byte[] avi = File.ReadAllBytes(file);
                // An AVI file starts with a RIFF header, so these four bytes show a video file was
                // written.
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(avi, 0, 4));
                api.Close();
            }
        }

        [Fact]
        public void DownloadTheServerRefusesIsAnError()
        {
            using (LibVIAPILight api = Connect("secret"))
            {
                Assert.Equal(0, api.Open());
                // The session stays logged on; the download request carries a password the server refuses.
                api.Password = "changed";
                // Open succeeded with the old password, so this error comes from the download
                // request alone.
                Assert.Equal((int)LibVIAPILight.ErrorType.DownloadError,
                    api.Download(12, "2024/05/01 00:30:00U", "2024/05/01 02:00:00U", 0x104, Path.Combine(_dir, "clip.avi")));
                api.Close();
            }
        }

        /// <summary>
        /// UserVIAPI.SaveImage with no picture or an unsupported extension leaves the file there.
        /// UserVIAPI's constructor stops at gdi32 under Mono (README), so it runs up to there.
        /// </summary>
        [Fact]
        public void SaveImageKeepsTheFileItCannotWrite()
        {
            // The object is created without its constructor and kept out of finalization; the
            // constructor is then run on it by reflection, and its failure is caught so the fields
            // it set so far remain.
            UserVIAPI view = (UserVIAPI)FormatterServices.GetUninitializedObject(typeof(UserVIAPI));
            GC.SuppressFinalize(view);
            try { typeof(UserVIAPI).GetConstructor(Type.EmptyTypes).Invoke(view, null); } catch (TargetInvocationException) { }
            object server = FormatterServices.GetUninitializedObject(typeof(VISvr));
            GC.SuppressFinalize(server);
            // An uninitialized VISvr is put into the private viServer field.
            typeof(UserVIAPI).GetField("viServer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, server);
            string file = Path.Combine(_dir, "snap.bmp");
            // The file is filled with "kept" so a save that does not write can be told from one
            // that does.
            File.WriteAllText(file, "kept");

            // DispImage has not been set yet, so there is no picture to save.
            Assert.NotEqual(0, view.SaveImage(file));
            Assert.True(File.Exists(file));

            // A GDI handle of a 4 by 4 bitmap becomes the picture SaveImage writes.
            typeof(UserVIAPI).GetField("DispImage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, new System.Drawing.Bitmap(4, 4).GetHbitmap());
            File.Copy(file, Path.ChangeExtension(file, ".png"));
            Assert.NotEqual(0, view.SaveImage(Path.ChangeExtension(file, ".png")));
            Assert.True(File.Exists(Path.ChangeExtension(file, ".png")));
            // With a picture and the .bmp extension the save returns 0 and replaces the text.
            Assert.Equal(0, view.SaveImage(file));
            Assert.NotEqual("kept", File.ReadAllText(file));
        }

        [Fact]
        public void PasswordWithMarkupCharactersReachesTheServer()
        {
            using (LibVIAPILight api = Connect("p&ss<1>"))
            {
                api.UserName = "ops";
                Assert.Equal(0, api.Open());
                Assert.Equal("Test Server", api.GetServerInfo().ServerName);
                // The data file lists one camera line, so the count is 1.
                Assert.Equal(1, api.GetNumCamera());
                api.Close();
            }
        }

        [Fact]
        public void OpenWithWrongPasswordFails()
        {
            using (LibVIAPILight api = Connect("wrong"))
            {
                Assert.Equal((int)LibVIAPILight.ErrorType.OpenError, api.Open());
                Assert.False(api.IsOpened());
            }
        }
    }
}
