/*
 * Saves an Nv3 setup file through the file library, converts it to a UTF-16 CSV with BinaryConvert
 * and checks one property's row. It then corrupts one byte and converts again, expecting an
 * invalid-value result. Dispose deletes the per-instance temporary folder with everything in it.
 */
using System;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Bus.Tests.AcForms
{
    /// <summary>
    /// A recorder setup file written by the library is converted to CSV; a corrupted one is
    /// refused.
    /// </summary>
    public class BinaryConvertTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "binconv_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void Nv300SetupFileConvertsToCsvAndBadChecksumIsRefused()
        {
            // The folder is created here and removed recursively in Dispose, which also takes the
            // csv subfolder.
            Directory.CreateDirectory(m_dir);
            string file = Path.Combine(m_dir, "nv.bin");
            RecPropertiesNv3V10x props = new RecPropertiesNv3V10x();
            props.InitFuncs(false);
            // Channel index 5 and its value appear together in the CSV row checked below.
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.NWCamSetModelNameNv3, 5, "CAM-5"));
            Assert.True(new DataFileNv30v10x().Save((int)DataFileCtrl.FileType.Bin, file, props));

            BinaryConvert convert = new BinaryConvert();
            // The output folder is a csv subfolder; the result is read from ResultMessage rather
            // than returned.
            convert.BinaryConvertText(file, Path.Combine(m_dir, "csv"), (int)BinaryConvert.eBinaryModelIds.NV300, -1);
            Assert.Equal((int)BinaryConvert.eConvertResult.OK, convert.ResultMessage);
            string csv = File.ReadAllText(Path.Combine(m_dir, "csv", "nv.csv"), Encoding.Unicode);
            // The row holds the value, a tab, then the property name with its index in brackets.
            Assert.Contains("\tCAM-5\tNWCamSetModelNameNv3[5]", csv);

            byte[] data = File.ReadAllBytes(file);
            // The same byte offset that makes the file library's Load fail makes the conversion
            // stop with ErrInvalidValue.
            data[20000] ^= 0x5A;
            File.WriteAllBytes(file, data);
            convert.BinaryConvertText(file, Path.Combine(m_dir, "csv"), (int)BinaryConvert.eBinaryModelIds.NV300, -1);
            Assert.Equal((int)BinaryConvert.eConvertResult.ErrInvalidValue, convert.ResultMessage);
        }
    }
}
