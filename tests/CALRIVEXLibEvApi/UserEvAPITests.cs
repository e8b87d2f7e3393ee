/*
 * Writes a recorder description file into a new temporary folder and points EVAPI_STANDIN_DATA at
 * it, then drives UserEvAPI through log-on, search, download and a refused log-on. xUnit builds
 * the class anew for each test, so every test gets its own folder and data file before any Open
 * runs. Connect only fills in the connection settings, and each test calls Open itself. Dispose
 * removes the folder along with any downloaded clip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALRIVEX.Lib.EvApi;
using CALRIVEX.Lib.VIApi;
using Xunit;

namespace Lorvolin.Bus.Tests.CALRIVEXLibEvApi
{
    /// <summary>
    /// With a recorder reached through evAPI: UserEvAPI logs on through the evAPI stand-in
    /// (libevAPI.so, recorder data from EVAPI_STANDIN_DATA), searches as the timeline service does
    /// and downloads as the download component does.
    /// </summary>
    public class UserEvAPITests : IDisposable
    {
        /// <summary>
        /// A new GUID in "N" format gives 32 hex digits with no dashes, so no two test instances
        /// share a folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ev_" + Guid.NewGuid().ToString("N"));

        public UserEvAPITests()
        {
            Directory.CreateDirectory(_dir);
            string data = Path.Combine(_dir, "evapi.txt");
            // The recorder line's address, port and user match what Connect sets. The two "rec"
            // lines for 101 (01:00–01:30 and 01:30–01:40) are the rows the round-trip search
            // expects back.
            File.WriteAllLines(data, new[]
            {
                "recorder 127.0.0.1 22609 admin secret",
                "server 540 0 SN0001 REC-1 1.0 Test Recorder",
                "device 1 80 127.0.0.1 SN0002 1.00 admin secret Camera One",
                "camera 101 1 1 5 1280 720 15 0 Entrance",
                "audio 201 1 3 8000 Mic",
                "rec 101 2024-05-01T01:00:00 2024-05-01T01:30:00 4",
                "rec 101 2024-05-01T01:30:00 2024-05-01T01:40:00 256",
                "rec 201 2024-05-01T01:10:00 2024-05-01T01:20:00 4",
            });
            // The variable belongs to the whole process, and each instance overwrites it with its
            // own path, so Open must run after this constructor.
            Environment.SetEnvironmentVariable("EVAPI_STANDIN_DATA", data);
        }

        public void Dispose()
        {
            // The recursive delete also removes clip.avi, which the download writes into this
            // folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Open is not called here, so the refused-log-on test can check the value Open returns.
        /// </summary>
        private static UserEvAPI Connect(string password)
        {
            UserEvAPI api = new UserEvAPI();
            api.IPAddr = "127.0.0.1";
            api.Port = 22609;
            api.UserName = "admin";
            api.Password = password;
            return api;
        }

        [Fact]
        public void OpenSearchAndDownloadRound()
        {
            using (UserEvAPI api = Connect("secret"))
            {
                Assert.Equal(0, api.Open());
                Assert.Equal("SN0001", api.GetServerInfo().ServerSerial);

                // A return of 0 means the search succeeded and SearchResult is filled.
                Assert.Equal(0, api.Search(new uint[] { 0 }, "2024/05/01 U00:00:00", "2024/05/01 U03:00:00", 2147483908u, 0));
                // Each row ends in CRLF, and the rows come in start order. Only the two 101
                // recordings are expected; the 201 recording inside the same window is not listed.
                Assert.Equal("0,2024/05/01 01:00:00,2024/05/01 01:30:00,SCH,1,+09:00,0\r\n"
                           + "0,2024/05/01 01:30:00,2024/05/01 01:40:00,VMD,0,+09:00,0\r\n", api.SearchResult);

                var statuses = new List<int>();
                api.DownloadStatusEnable = 1;
                // The handler is attached before Download starts, so no status is missed. Events
                // arrive on another thread, which is why the test waits below.
                api.evDownloadStatus += (s, e) => statuses.Add(e.Status);
                string file = Path.Combine(_dir, "clip.avi");
                // The window 01:20–01:35 crosses the 01:30 boundary between the two 101
                // recordings.
                Assert.Equal(0, api.Download(0, "2024/05/01 U01:20:00", "2024/05/01 U01:35:00", 0x104, file));
                // SpinUntil polls for up to 10 s and returns false on time-out, which fails the
                // assert.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => statuses.Count == 2, 10000));
                Assert.Equal(new[] { 1, 0 }, statuses);
                // An AVI file starts with the four ASCII bytes "RIFF".
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));
                api.Close();
            }
        }

        /// <summary>A blocking search whose start is three hours after its end returns.</summary>
        [Fact]
        public void BlockingSearchWithTheTimesReversedReturns()
        {
            using (UserEvAPI api = Connect("secret"))
            {
                Assert.Equal(0, api.Open());
                // The search runs on a pool task, so a search that never returns only fails the
                // Wait below and does not hang the test thread.
                System.Threading.Tasks.Task<int> search = System.Threading.Tasks.Task.Run(
                    () => api.Search(new uint[] { 0 }, "2024/05/01 U03:00:00", "2024/05/01 U00:00:00", 2147483908u, 0));
                Assert.True(search.Wait(10000), "the search did not return");
                api.Close();
            }
        }

        [Fact]
        public void OpenWithWrongPasswordIsRefused()
        {
            using (UserEvAPI api = Connect("wrong"))
            {
                // The enum value is cast to int because Open returns a plain int code.
                Assert.Equal((int)UserVIAPI.ErrorType.LoginFailed, api.Open());
                Assert.False(api.IsOpened());
            }
        }
    }
}
