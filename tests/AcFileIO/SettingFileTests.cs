/*
 * Writes recorder .bin setting files from property objects, reads them into fresh objects, and
 * checks that a single corrupted byte makes loading fail. Each test instance gets its own
 * temporary folder, created in the constructor and deleted with its contents in Dispose. A second
 * part builds a gzip-compressed tar archive by hand with TarEntry and checks that VersionUpFile
 * reads the system version from the right entry.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Xunit;

namespace Lorvolin.Bus.Tests.AcFileIO
{
    /// <summary>
    /// Recorder .bin setting files written from properties, read back, validated, and refused
    /// when the checksum is broken.
    /// </summary>
    public class SettingFileTests : IDisposable
    {
        /// <summary>
        /// File type code passed to every Save, Load and IsValidSetupFile call.
        /// </summary>
        private const int Bin = (int)DataFileCtrl.FileType.Bin;
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "acfileio_" + Guid.NewGuid().ToString("N"));

        public SettingFileTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// InitFuncs(false) runs before any SetValue or GetValue, so each object is ready to use as
        /// soon as it is returned.
        /// </summary>
        private static T NewProps<T>() where T : RecProperties, new()
        {
            T props = new T();
            props.InitFuncs(false);
            return props;
        }

        private static void FlipByte(string file, int offset)
        {
            byte[] data = File.ReadAllBytes(file);
            // XOR with a nonzero mask always changes the byte, so the file is certain to differ
            // from the saved one.
            data[offset] ^= 0x5A;
            File.WriteAllBytes(file, data);
        }

        [Fact]
        public void Nd400FileRoundTripsAndRefusesBadChecksum()
        {
            string file = Path.Combine(m_dir, "nd.bin");
            RecPropertiesNd4V34x src = NewProps<RecPropertiesNd4V34x>();
            Assert.Equal(0, src.SetValue((int)RecProperties.PropRecKind.SysDateDateFormat, 2));
            Assert.Equal(0, src.SetValue((int)RecProperties.PropRecKind.SysBasLockPass, "4321"));
            // Two indices and then the value; the read below uses the same indices 2 and 5 and
            // expects 13.
            Assert.Equal(0, src.SetValue((int)RecProperties.PropRecKind.SchTimeStartHour, 2, 5, 13));

            DataFileNd4V33x io = new DataFileNd4V33x();
            Assert.True(io.Save(Bin, file, src));
            // The file length is fixed for this format, whatever values were set.
            Assert.Equal(97776, new FileInfo(file).Length);
            Assert.True(io.IsValidSetupFile(Bin, file));

            // A fresh object, so each value read below can only have come from the file.
            RecPropertiesNd4V34x dst = NewProps<RecPropertiesNd4V34x>();
            Assert.True(io.Load(Bin, file, dst));
            int n = 0;
            string s = null;
            dst.GetValue((int)RecProperties.PropRecKind.SysDateDateFormat, ref n);
            Assert.Equal(2, n);
            dst.GetValue((int)RecProperties.PropRecKind.SysBasLockPass, ref s);
            Assert.Equal("4321", s);
            dst.GetValue((int)RecProperties.PropRecKind.SchTimeStartHour, 2, 5, ref n);
            Assert.Equal(13, n);

            FlipByte(file, 40);
            // The flipped byte makes Load return false instead of loading wrong values.
            Assert.False(io.Load(Bin, file, NewProps<RecPropertiesNd4V34x>()));
            // An older reader refuses the newer file version.
            Assert.False(new DataFileNd4V10x().IsValidSetupFile(Bin, file));
        }

        [Fact]
        public void Nv300FileRoundTripsAndRefusesBadChecksum()
        {
            string file = Path.Combine(m_dir, "nv.bin");
            RecPropertiesNv3V10x src = NewProps<RecPropertiesNv3V10x>();
            Assert.Equal(0, src.SetValue((int)RecProperties.PropRecKind.SysDateDateFormat, 2));
            Assert.Equal(0, src.SetValue((int)RecProperties.PropRecKind.SysDateInYear, 3, 2030));
            Assert.Equal(0, src.SetValue((int)RecProperties.PropRecKind.NWCamSetModelNameNv3, 5, "CAM-5"));

            // The Nv3 format has its own writer, length and value layout, and is checked the same
            // way as the Nd4 one.
            DataFileNv30v10x io = new DataFileNv30v10x();
            Assert.True(io.Save(Bin, file, src));
            Assert.Equal(103256, new FileInfo(file).Length);
            Assert.True(io.IsValidSetupFile(Bin, file));

            RecPropertiesNv3V10x dst = NewProps<RecPropertiesNv3V10x>();
            Assert.True(io.Load(Bin, file, dst));
            int n = 0;
            string s = null;
            dst.GetValue((int)RecProperties.PropRecKind.SysDateDateFormat, ref n);
            Assert.Equal(2, n);
            dst.GetValue((int)RecProperties.PropRecKind.SysDateInYear, 3, ref n);
            Assert.Equal(2030, n);
            dst.GetValue((int)RecProperties.PropRecKind.NWCamSetModelNameNv3, 5, ref s);
            Assert.Equal("CAM-5", s);

            // A byte far into the file is flipped, so corruption is caught beyond the start of the
            // file as well.
            FlipByte(file, 20000);
            Assert.False(io.Load(Bin, file, NewProps<RecPropertiesNv3V10x>()));
        }

        [Fact]
        public void SystemVersionIsReadFromTheVersionUpPackage()
        {
            // A version-up package (tar.gz) as the ND300 version-up check reads it: the version
            // file of the model, with another file whose name begins with the same text before it.
            string file = Path.Combine(m_dir, "sou-thu.sbd");
            using (GZipStream gz = new GZipStream(File.Create(file), CompressionMode.Compress))
            {
                // The ".org" entry comes first and its name begins with the real version file's
                // name, so a prefix match would give 1.90; the expected 2.10 shows only the exact
                // name is read.
                TarEntry(gz, "user/ND300/system/nd300ver.txt.org", "ND300\r\nv1.90\r\n");
                TarEntry(gz, "user/ND300/system/nd300ver.txt", "ND300\r\nv2.10\r\n");
                // Two zero blocks of 512 bytes end a tar archive; disposing the GZipStream also
                // closes the file stream it wraps.
                gz.Write(new byte[1024], 0, 1024);
            }

            using (VersionUpFile package = new VersionUpFile(file))
            {
                int major = 0, minor = 0;
                // "v2.10" gives 2 as major and 10 as minor.
                Assert.True(package.IsSuccess(package.GetVersion(VersionUpFile.VersionUpFileType.System, ModelRecorder.MODEL_NO, ref major, ref minor)));
                Assert.Equal(2, major);
                Assert.Equal(10, minor);
            }
        }

        /// <summary>One ustar entry: a 512-byte header (size in octal) and the data padded to 512.</summary>
        private static void TarEntry(Stream tar, string name, string text)
        {
            byte[] body = Encoding.ASCII.GetBytes(text);
            byte[] header = new byte[512];
            Action<int, string> put = (offset, s) => Encoding.ASCII.GetBytes(s, 0, s.Length, header, offset);
            // In a ustar header the name starts at offset 0, the mode at 100, the size at 124, the
            // type flag at 156 and the "ustar" magic and version at 257.
            put(0, name);
            put(100, "0000644\0");
            // The size is octal, zero-padded to 11 digits plus NUL: a 14-byte body gives 16,
            // written as 00000000016.
            put(124, Convert.ToString(body.Length, 8).PadLeft(11, '0') + "\0");
            // Type flag '0' marks a regular file.
            header[156] = (byte)'0';
            put(257, "ustar\0" + "00");
            tar.Write(header, 0, header.Length);
            tar.Write(body, 0, body.Length);
            // Pads the data to a 512-byte boundary: 14 bytes need 498; the outer modulo makes the
            // padding 0 when the length is already a multiple of 512.
            tar.Write(new byte[(512 - body.Length % 512) % 512], 0, (512 - body.Length % 512) % 512);
        }
    }
}
