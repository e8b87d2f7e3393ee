using System;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Bus.Tests.PropEditor
{
    /// <summary>
    /// J43/J44: the wording files shipped in Datas load for a language, and BinaryConvert writes
    /// their words into the CSV header when asked for that language.
    /// </summary>
    public class WordingFileTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "words_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void BinaryConvertInEnglishWritesTheWordedHeader()
        {
            Directory.CreateDirectory(m_dir);
            string file = Path.Combine(m_dir, "nv.bin");
            RecPropertiesNv3V10x props = new RecPropertiesNv3V10x();
            props.InitFuncs(false);
            Assert.True(new DataFileNv30v10x().Save((int)DataFileCtrl.FileType.Bin, file, props));

            BinaryConvert convert = new BinaryConvert();
            convert.BinaryConvertText(file, Path.Combine(m_dir, "csv"), (int)BinaryConvert.eBinaryModelIds.NV300, 1);

            Assert.Equal((int)BinaryConvert.eConvertResult.OK, convert.ResultMessage);
            string[] lines = File.ReadAllLines(Path.Combine(m_dir, "csv", "nv.csv"), Encoding.Unicode);
            Assert.Equal("Property name\t\t\t\tIndex\t\tValue\tKey word", lines[0]);
        }
    }
}
