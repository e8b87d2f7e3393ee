using Lorvolin.Bus.AdminConsole.AcDocument;
using Xunit;

namespace Lorvolin.Bus.Tests.AcDocument
{
    /// <summary>
    /// A copy of HD600 settings holds the users, hosts, IP address, special days, cameras and
    /// summer times of the original, and edits to the copy leave the original as it was.
    /// </summary>
    public class RecPropertiesCopyTests
    {
        private static string Text(RecProperties p, int kind)
        {
            string value = null;
            Assert.Equal(0, p.GetValue(kind, 0, ref value));
            return value;
        }

        private static int Number(RecProperties p, int kind)
        {
            int value = 0;
            Assert.Equal(0, p.GetValue(kind, 0, ref value));
            return value;
        }

        [Fact]
        public void CopyHoldsTheListsOfTheOriginalAndEditsStayInTheCopy()
        {
            RecProperties props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            props.SetValue(349, 0, "user01");           // user name
            props.SetValue(358, 0, 1, true);            // user's camera display
            props.SetValue(362, 0, "192.168.0.10");     // host address
            props.SetValue(194, 0, "192.168.0.20");     // camera address
            props.SetValue(149, 0, 5);                  // special day month
            props.SetValue(28, 0, 4);                   // summer time start month
            props.SetValue(257, new byte[] { 192, 168, 0, 30 });

            RecProperties copy = props.Copy();
            bool disp = false;
            copy.GetValue(358, 0, 1, ref disp);
            Assert.Equal(new object[] { "user01", true, "192.168.0.10", "192.168.0.20", 5, 4, "192.168.0.30" },
                new object[] { Text(copy, 349), disp, Text(copy, 362), Text(copy, 194), Number(copy, 149), Number(copy, 28), copy.GetIpAddr() });

            copy.SetValue(349, 0, "user02");
            copy.SetValue(358, 0, 1, false);
            copy.SetValue(362, 0, "192.168.0.11");
            copy.SetValue(194, 0, "192.168.0.21");
            copy.SetValue(149, 0, 6);
            copy.SetValue(28, 0, 7);
            copy.SetValue(257, new byte[] { 192, 168, 0, 31 });
            props.GetValue(358, 0, 1, ref disp);
            Assert.Equal(new object[] { "user01", true, "192.168.0.10", "192.168.0.20", 5, 4, "192.168.0.30" },
                new object[] { Text(props, 349), disp, Text(props, 362), Text(props, 194), Number(props, 149), Number(props, 28), props.GetIpAddr() });
        }
    }
}
