using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCamCtrl;
using Xunit;

namespace Lorvolin.Bus.Tests.AdminConsole
{
    /// <summary>
    /// The setup file built from several camera-part entries: its header points at the scene
    /// data even when a later entry has no EVR data.
    /// </summary>
    public class PcsFileTests
    {
        private sealed class Pcs : CamCtrl
        {
            public byte[] SceneHeader(int ver, params byte[][] evr)
            {
                string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pcs_" + Guid.NewGuid().ToString("N"))).FullName;
                byte[] set = { 1, 2, 3, 4 };
                ArrayList num = new ArrayList(), add = new ArrayList(), size = new ArrayList(), evrs = new ArrayList(evr);
                foreach (byte[] item in evr)
                {
                    num.Add(new byte[] { 1, 0 });
                    add.Add(new byte[] { 0x19, 0x90 });
                    size.Add(new byte[] { 3, 0 });
                }
                int ret = 1 == ver ? CreatePCSFile_Multi(dir, "cam", ref set, ref num, ref add, ref size, ref evrs)
                    : 2 == ver ? CreatePCSFile_MultiVer2(dir, "cam", ref set, ref num, ref add, ref size, ref evrs)
                    : CreatePCSFile_MultiVer3(dir, "cam", ref set, ref num, ref add, ref size, ref evrs);
                Assert.True(IsSuccess(ret));
                byte[] header = File.ReadAllBytes(Path.Combine(dir, "cam.pcs")).Skip(20).Take(8).ToArray();
                Directory.Delete(dir, true);
                return header;
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void LaterEntryWithoutEvrKeepsTheSceneOffsetAndSize(int ver)
        {
            byte[] evr = Encoding.ASCII.GetBytes("0A0B0C");
            // Scenes start after the 28-byte header and the 4 set bytes; the one entry counts 2 + 6 - 1 + 2.
            Assert.Equal(new byte[] { 0, 0, 0, 32, 0, 0, 0, 9 }, new Pcs().SceneHeader(ver, evr, null));
        }
    }
}
