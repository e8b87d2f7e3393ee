/*
 * Checks that RecProperties.Copy gives an independent copy: each test fills an HD600 or HD700
 * property set after InitFuncs(false), copies it, reads the same kinds back from the copy, then
 * edits the copy and reads the original again to show it kept its values. Text and Number read
 * single-index values and fail the test unless GetValue returns 0. Hd600Values gathers the HD600
 * class's own settings, which use no index, one index or two.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using Xunit;
using K = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind;

namespace Lorvolin.Bus.Tests.AcDocument
{
    /// <summary>
    /// A copy of HD600 settings holds the users, hosts, IP address, special days, cameras and
    /// summer times of the original, and of the HD600 class its schedule timetable, emergency
    /// recording, camera titles, mail addresses, level permissions and simple and front-panel
    /// settings; edits to the copy leave the original as it was.
    /// </summary>
    public class RecPropertiesCopyTests
    {
        /// <summary>
        /// Reads index 0 of a string-valued kind; the Assert turns any nonzero return from GetValue
        /// into a test failure rather than a silent null.
        /// </summary>
        private static string Text(RecProperties p, int kind)
        {
            string value = null;
            Assert.Equal(0, p.GetValue(kind, 0, ref value));
            return value;
        }

        /// <summary>
        /// Same as Text for int-valued kinds; a failed read fails here instead of comparing a
        /// leftover 0.
        /// </summary>
        private static int Number(RecProperties p, int kind)
        {
            int value = 0;
            Assert.Equal(0, p.GetValue(kind, 0, ref value));
            return value;
        }

        [Fact]
        public void CopyHoldsTheListsOfTheOriginalAndEditsStayInTheCopy()
        {
            // InitFuncs(false) comes before any SetValue; every test here calls it on a fresh
            // object before setting values.
            RecProperties props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            props.SetValue(349, 0, "user01");           // user name
            props.SetValue(358, 0, 1, true);            // user's camera display
            props.SetValue(362, 0, "192.168.0.10");     // host address
            props.SetValue(194, 0, "192.168.0.20");     // camera address
            props.SetValue(149, 0, 5);                  // special day month
            props.SetValue(28, 0, 4);                   // summer time start month
            props.SetValue(257, new byte[] { 192, 168, 0, 30 });

            // The expected array in the next Assert lists values in the same order as the reads
            // after it, so one Equal compares all seven at once.
            RecProperties copy = props.Copy();
            bool disp = false;
            copy.GetValue(358, 0, 1, ref disp);
            Assert.Equal(new object[] { "user01", true, "192.168.0.10", "192.168.0.20", 5, 4, "192.168.0.30" },
                new object[] { Text(copy, 349), disp, Text(copy, 362), Text(copy, 194), Number(copy, 149), Number(copy, 28), copy.GetIpAddr() });

            // Every value set before the copy is changed here, so any list the copy still shared
            // with the original would show up in the reads of props below.
            copy.SetValue(349, 0, "user02");
            copy.SetValue(358, 0, 1, false);
            copy.SetValue(362, 0, "192.168.0.11");
            copy.SetValue(194, 0, "192.168.0.21");
            copy.SetValue(149, 0, 6);
            copy.SetValue(28, 0, 7);
            copy.SetValue(257, new byte[] { 192, 168, 0, 31 });
            // The original is read only after all edits to the copy, so it must still give the
            // first set of values.
            props.GetValue(358, 0, 1, ref disp);
            Assert.Equal(new object[] { "user01", true, "192.168.0.10", "192.168.0.20", 5, 4, "192.168.0.30" },
                new object[] { Text(props, 349), disp, Text(props, 362), Text(props, 194), Number(props, 149), Number(props, 28), props.GetIpAddr() });
        }

        /// <summary>
        /// Returns the eight settings in a fixed order that matches the expected array in the HD600
        /// test. SchTimeStartHour is read at indexes 1 and 2, the two-index form; SimpleResolution
        /// and UsrBaseFrontPanelAutoLoginUser take no index.
        /// </summary>
        private static object[] Hd600Values(RecProperties p)
        {
            int simple = 0, rate = 0, hour = 0, resolution = 0;
            string title = null, mail = null, user = null;
            bool level = false;
            p.GetValue((int)K.SimpleResolution, ref simple);
            p.GetValue((int)K.EmeCamRecRate, 0, ref rate);
            p.GetValue((int)K.SchTimeStartHour, 1, 2, ref hour);
            p.GetValue((int)K.SchCamResolution, 0, ref resolution);
            p.GetValue((int)K.DispCamtitleDisplay, 0, ref title);
            p.GetValue((int)K.SrvMailToAddress, 0, ref mail);
            p.GetValue((int)K.UsrLevelSetup, 0, ref level);
            p.GetValue((int)K.UsrBaseFrontPanelAutoLoginUser, ref user);
            return new object[] { simple, rate, hour, resolution, title, mail, level, user };
        }

        [Fact]
        public void Hd600CopyHoldsTheSettingsOfItsOwnClassAndEditsStayInTheCopy()
        {
            RecProperties props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            // These kinds belong to the HD600 class and not to the list kinds of the first test,
            // so this checks that Copy brings over the class's own settings too.
            props.SetValue((int)K.SimpleResolution, 2);
            props.SetValue((int)K.EmeCamRecRate, 0, 100);
            props.SetValue((int)K.SchTimeStartHour, 1, 2, 8);
            props.SetValue((int)K.SchCamResolution, 0, 1);
            props.SetValue((int)K.DispCamtitleDisplay, 0, "Gate");
            props.SetValue((int)K.SrvMailToAddress, 0, "a@example.com");
            props.SetValue((int)K.UsrLevelSetup, 0, true);
            props.SetValue((int)K.UsrBaseFrontPanelAutoLoginUser, "user01");
            object[] expected = { 2, 100, 8, 1, "Gate", "a@example.com", true, "user01" };

            RecProperties copy = props.Copy();
            Assert.Equal(expected, Hd600Values(copy));

            // Only four of the eight are edited; the Assert below still compares all eight against
            // the original.
            copy.SetValue((int)K.EmeCamRecRate, 0, 200);
            copy.SetValue((int)K.SchTimeStartHour, 1, 2, 9);
            copy.SetValue((int)K.SrvMailToAddress, 0, "b@example.com");
            copy.SetValue((int)K.UsrLevelSetup, 0, false);
            Assert.Equal(expected, Hd600Values(props));
        }

        [Fact]
        public void Hd700CopyKeepsTheMaximumRatesOfItsOwnClass()
        {
            // An HD700 object, so the check covers SchCamMaxRecRate as the HD700 class stores it;
            // index 1 is set to 5, and the copy must return 0 and read back 5.
            RecProperties props = new RecPropertiesHd700v22x();
            props.InitFuncs(false);
            props.SetValue((int)K.SchCamMaxRecRate, 1, 5);
            int rate = 0;
            Assert.Equal(0, props.Copy().GetValue((int)K.SchCamMaxRecRate, 1, ref rate));
            Assert.Equal(5, rate);
        }
    }
}
