/*
 * Starts one face-search server on loopback for the whole process and points the registration
 * library at it. It then drives registration, search, detail reading, error answers, registry
 * display settings and face-data decoding through that library. FaceServerSetup.Port starts the
 * server lazily under a lock, so the broker, check key and server version are set before the first
 * request goes out. FaceRegistrationTests writes its registration bodies by hand with DynamicJson
 * and builds its search bodies with the library's own builder. The tests use GUID-based list ids
 * and name suffixes, so rows from earlier runs on the shared server are not picked up by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Codeplex.Data;
using FaceServerStandIn;
using PersonRegist;
using Xunit;

namespace Lorvolin.Bus.Tests.FaceRegistration
{
    /// <summary>
    /// The face-search server (the stand-in) on 127.0.0.1, set as 048's broker the way App does it
    /// (XmlConfig.SetBrokerNode, ParameterInfo.FixInitialize, JsonUtil.SetCheckKey). XmlConfig keeps
    /// its servers for the whole process, so one server serves every test.
    /// </summary>
    public static class FaceServerSetup
    {
        /// <summary>
        /// Created on the first read of Port and never stopped or replaced, so every later reader
        /// gets the same server.
        /// </summary>
        private static FaceServer server;
        public const string Host = "127.0.0.1";

        public static string Port
        {
            get
            {
                // Locking on the type object serializes first reads from test classes running in
                // parallel, so only one server is started and the broker is set once.
                lock (typeof(FaceServerSetup))
                {
                    if (server == null)
                    {
                        string dir = Path.GetDirectoryName(typeof(FaceServer).Assembly.Location);
                        server = new FaceServer(0, Path.Combine(dir, "face-standin.txt"), null);
                        server.Start();
                        // The port is read back from the server after Start rather than taken from
                        // the constructor argument, which is 0.
                        string port = server.Port.ToString();
                        XmlConfig.SetBrokerNode(Host, port);
                        ParameterInfo.FixInitialize();
                        JsonUtil.SetCheckKey(Host);
                        // GetServerVersion asks the running server, so it comes after Start and
                        // the broker setup; the tests later expect this value to equal
                        // FMVER_INT_VER6_04.
                        CommonUtil.FMUnitVersion = CommonUtil.GetServerVersion(Host, port);
                    }
                    // Later reads skip the block and just return the port of the server that is
                    // already running.
                    return server.Port.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Registration and search of registered faces with the face-search server, through 048's
    /// JsonUtil, CommonUtil, ParameterInfo and RegEye. The registration body has the shape of
    /// JsonUtil.CreateJsonForRegistImg3: RegImageCond/RegFaces carry WPF images (BitmapImage), which
    /// Mono can't load, so the body is written here in the same form.
    /// </summary>
    public class FaceRegistrationTests
    {
        /// <summary>
        /// Reading the port in a field initializer makes sure the server is running and configured
        /// before any test method of this class runs.
        /// </summary>
        private readonly string port = FaceServerSetup.Port;
        private readonly JsonUtil util = new JsonUtil();

        /// <summary>
        /// Draws a 64 by 64 white image with one ellipse in the given colour and returns it as
        /// Base64 JPEG, so each person gets a small picture without a file on disk.
        /// </summary>
        private static string FaceJpegBase64(Color skin)
        {
            using (Bitmap bmp = new Bitmap(64, 64))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.FillEllipse(new SolidBrush(skin), 12, 8, 40, 48);
                bmp.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Posts one person with one face: sect_regist holds the person's fields and user_img_cnt a
        /// one-item list with the image and its eye and mouse points. PostJson fills the header,
        /// and callers check XStatus[0] against RES_OK.
        /// </summary>
        private InterfaceHeader Register(string listId, string lastName, string firstName, string age, string sex, Color skin)
        {
            dynamic json = new DynamicJson();
            json.data_count = "1";
            json.check_key = JsonUtil.GetCheckKey();
            ArrayList faces = new ArrayList();
            // The points lie inside the drawn ellipse (x 12 to 52, y 8 to 56), and the detail test
            // expects exactly 24, 26, 40, 26, 32, 44 back.
            faces.Add(new { rtAlarmMatchingInfoId = listId + ":0", user_img_file_name = "0", user_img_data = FaceJpegBase64(skin),
                eye_right_x = 24, eye_right_y = 26, eye_left_x = 40, eye_left_y = 26, mouse_x = 32, mouse_y = 44 });
            json.sect_regist = new object[] { new { name1 = lastName, name2 = firstName, age = age, sex = sex, remarks = "", registration_status = "0",
                matching_status = "0", sensitivity = "1000", category = "1", matching_list_id = listId, display_status = "1", user_img_cnt = faces } };
            string body = json.ToString();
            InterfaceHeader header = new InterfaceHeader();
            util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_REGISTER_IMG2, FaceServerSetup.Host, port), body, header);
            return header;
        }

        /// <summary>
        /// The status of each search goes into the caller's header, so a header reused across
        /// searches holds only the last one.
        /// </summary>
        private dynamic Search(RegisteredImgCond cond, InterfaceHeader header)
        {
            string body = util.CreateJsonForRegistFaceList("1", cond, 0, null, null, CommonUtil.IsOverFMVer6_04(), null);
            string url = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, FaceServerSetup.Host, port);
            return util.JsonToDynamicData(util.PostJson(url, body, header));
        }

        [Fact]
        public void TwoRegisteredPersonsAreFoundByNameAndTheirEyePointsComeBack()
        {
            // Search bodies depend on IsOverFMVer6_04, so the version the server reported at setup
            // is pinned first.
            Assert.Equal(CommonUtil.FMVER_INT_VER6_04, CommonUtil.FMUnitVersion);
            // ken is the first person's list id and also the suffix of both first names, so a like
            // filter on ken matches just these two people.
            string ken = "TEST:" + Guid.NewGuid().ToString("N");
            Assert.Equal(FaceMatchingConst.RES_OK, Register(ken, "Sato", "Kenji" + ken, "30", FaceMatchingConst.MAN, Color.Tan).XStatus[0]);
            Assert.Equal(FaceMatchingConst.RES_OK, Register("TEST:" + Guid.NewGuid().ToString("N"), "Mori", "Yumi" + ken, "41", FaceMatchingConst.WOMAN, Color.Peru).XStatus[0]);

            InterfaceHeader header = new InterfaceHeader();
            dynamic found = Search(new RegisteredImgCond { first_name = "Kenji" + ken }, header);
            Assert.Equal(FaceMatchingConst.RES_OK, header.XStatus[0]);
            Assert.Equal("1", found.data_count);
            Assert.Equal("Sato", found.sect_result[0].last_name);
            Assert.Equal(ken, found.sect_result[0].rt_alarm_matching_info_id);

            // Both of them with their own id in the name, women only, sorted by name.
            found = Search(new RegisteredImgCond { first_name = ken, sex = 1 }, header);
            // With sex = 1 only the second person is left; that person was registered as WOMAN.
            Assert.Equal("1", found.data_count);
            Assert.Equal("Mori", found.sect_result[0].last_name);
            // Descending order by first name puts the Y name before the K name, so the second
            // person comes first.
            found = Search(new RegisteredImgCond { first_name = ken, sort_asc = false }, header);
            Assert.Equal("2", found.data_count);
            Assert.Equal("Yumi" + ken, found.sect_result[0].first_name);

            // The edit window reads the person's faces (eyes into RegEye) and loads the image URI.
            header = new InterfaceHeader();
            // The detail is asked for by the first person's list id, and DynamicToPosion takes the
            // eye and mouse points from its first result row.
            string detail = util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_DETAIL, FaceServerSetup.Host, port),
                util.CreateJsonForRegistDetail(ken), header);
            dynamic person = util.JsonToDynamicData(detail);
            Assert.Equal(FaceMatchingConst.RES_OK, header.XStatus[0]);
            RegEye eye = new RegEye();
            eye.DynamicToPosion(person.sect_result[0]);
            Assert.True(eye.bEyeRegist);
            Assert.Equal(new[] { 24, 26, 40, 26, 32, 44 }, new[] { eye.rightX, eye.rightY, eye.leftX, eye.leftY, eye.mouseX, eye.mouseY });
            using (WebClient web = new WebClient())
            {
                // registered_img_binary holds a URL, not image bytes; a first byte of 0xFF in the
                // download shows that a JPEG came back.
                byte[] jpeg = web.DownloadData((string)person.sect_result[0].registered_img_binary);
                Assert.Equal(0xFF, jpeg[0]);
            }
        }

        [Fact]
        public void AnEmptyNameIsSentAsItIsAndAnEmptyNameFilterMatchesEveryone()
        {
            // Neither the registration window nor JsonUtil checks the name: "" goes to the server.
            string id = "TEST:" + Guid.NewGuid().ToString("N");
            // Empty names and age with UNKNOWN sex are still answered RES_OK.
            Assert.Equal(FaceMatchingConst.RES_OK, Register(id, "", "", "", FaceMatchingConst.UNKNOWN, Color.Tan).XStatus[0]);

            // The narrowing-down window leaves an empty name out (null); "" is still a like filter.
            Assert.DoesNotContain("\"cond\"", util.CreateJsonForRegistFaceList("1", new RegisteredImgCond { first_name = null, sort_asc = true }, 0, null, null, true, null));
            InterfaceHeader header = new InterfaceHeader();
            // An empty first_name is still sent as a filter, and a null condition sends none;
            // equal counts show that the empty filter matches everyone.
            dynamic all = Search(new RegisteredImgCond { first_name = "" }, header);
            // A separate header keeps the status of the first search in header; only the counts
            // are compared.
            dynamic none = Search(null, new InterfaceHeader());
            Assert.Equal(none.data_count, all.data_count);
        }

        [Fact]
        public void AnswersWithoutCheckKeyOrFromNoServerAreErrors()
        {
            // No check_key: the server answers NG with the authentication code ErrResult reads as 601.
            InterfaceHeader header = new InterfaceHeader();
            // The body has no check_key, so the NG status and code 601 are read from the header;
            // the reply body is ignored.
            util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, FaceServerSetup.Host, port), "{\"seach_kind\":\"2\"}", header);
            Assert.Equal(FaceMatchingConst.RES_NG, header.XStatus[0]);
            Assert.Equal(601, int.Parse(header.XErrorCode[0]));

            // A server that does not answer has no version, so the register and apply loops skip it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string closed = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            Assert.Equal(0, CommonUtil.GetServerVersion(FaceServerSetup.Host, closed));

            // The limit check counts the registered faces of the broker.
            Assert.Equal(FaceMatchingConst.RES_OK, Register("TEST:" + Guid.NewGuid().ToString("N"), "Ito", "Jun", "25", FaceMatchingConst.MAN, Color.Tan).XStatus[0]);
            // One face was just registered, so the count is not zero; with limit 1 the same check
            // must report OVER.
            Assert.Equal(FaceMatchingConst.REG_MAX_CHK_INRANGE, CommonUtil.IsRegistMaxOver());
            CommonUtil.SetMaxRegist("1");
            try
            {
                Assert.Equal(FaceMatchingConst.REG_MAX_CHK_OVER, CommonUtil.IsRegistMaxOver());
            }
            finally
            {
                // The finally puts the limit back to 1000 even if the assert fails, so later tests
                // in the process run with the wider limit.
                CommonUtil.SetMaxRegist("1000");
            }
        }
    }

    /// <summary>
    /// The registration windows take their date format from ClsRegAccess.getSystem, which reads
    /// the console's System settings (day format, time format, language).
    /// </summary>
    public class DisplaySettingTests
    {
        [Fact]
        public void TheDayFormatSavedUnderSystemIsRead()
        {
            // Writes day format 2 under the System key of the current user, reads it back through
            // getSystem, and then deletes only that value.
            const string subKey = ClsRegAccess.STR_REG + ClsRegAccess.STR_REG_SYSTEM;
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey))
                {
                    key.SetValue(ClsRegAccess.STR_REG_DAYFORMAT, 2);
                }
                string language;
                int iLanguage, dayFormat, timeFormat;
                new ClsRegAccess().getSystem(out language, out iLanguage, out dayFormat, out timeFormat);
                Assert.Equal(2, dayFormat);
            }
            finally
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey))
                {
                    // Passing false means nothing is thrown if the value is already gone.
                    key.DeleteValue(ClsRegAccess.STR_REG_DAYFORMAT, false);
                }
            }
        }
    }

    /// <summary>
    /// Values 048 reads from the face-search server: the face rectangle (RegEye) and data
    /// encrypted with AES, its IV ahead of the cipher text (CryptgraphyAES).
    /// </summary>
    public class FaceDataReadTests
    {
        [Fact]
        public void EachFaceValueIsReadFromItsOwnKey()
        {
            // face_x is null in the first parse and face_y in the second; each null reads as 0
            // while the other fields keep their values, and the second parse overwrites the first.
            RegEye eye = new RegEye();
            eye.DynamicToPosion(DynamicJson.Parse("{\"right_x\":\"1\",\"right_y\":\"2\",\"left_x\":\"3\",\"left_y\":\"4\",\"face_x\":null,\"face_y\":\"5\",\"face_w\":\"6\",\"face_h\":\"7\"}"));
            Assert.Equal(new[] { 0, 5, 6, 7 }, new[] { eye.facePosX, eye.facePosY, eye.facePosW, eye.facePosH });

            eye.DynamicToPosion(DynamicJson.Parse("{\"right_x\":\"1\",\"right_y\":\"2\",\"left_x\":\"3\",\"left_y\":\"4\",\"face_x\":\"8\",\"face_y\":null,\"face_w\":\"6\",\"face_h\":\"7\"}"));
            Assert.Equal(new[] { 8, 0, 6, 7 }, new[] { eye.facePosX, eye.facePosY, eye.facePosW, eye.facePosH });
        }

        [Fact]
        public void BytesAreDecryptedWithTheIvAheadOfThem()
        {
            // The 32 characters become 32 UTF-8 bytes, so the provider uses a 256-bit key; Decrypt
            // receives the same string.
            const string key = "0123456789abcdef0123456789abcdef";
            byte[] plain = System.Text.Encoding.UTF8.GetBytes("Sato Kenji, 30 years old");
            using (System.Security.Cryptography.AesCryptoServiceProvider aes = new System.Security.Cryptography.AesCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                aes.Key = System.Text.Encoding.UTF8.GetBytes(key);
                // The random IV goes into the stream ahead of the cipher text; disposing the
                // CryptoStream writes the final padded block before ToArray reads the buffer.
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, aes.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cs.Write(plain, 0, plain.Length);
                }
                // CryptgraphyAES is reached by reflection through the assembly that holds RegEye,
                // and Decrypt is static, hence the null target.
                Type aesType = typeof(RegEye).Assembly.GetType("PersonRegist.CryptgraphyAES");
                object decrypted = aesType.GetMethod("Decrypt", new[] { typeof(byte[]), typeof(string) }).Invoke(null, new object[] { ms.ToArray(), key });
                Assert.Equal(plain, (byte[])decrypted);
            }
        }
    }
}
