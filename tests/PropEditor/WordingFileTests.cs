/*
 * Checks that wording reaches its consumers. One test saves a default property set as a .bin file,
 * converts it with BinaryConvert and compares the CSV header line. The other saves an HD600 file,
 * starts the editor on it through Program.Start, and then scans three of its forms for label and
 * camera texts. Both tests write under a folder for the test instance, which Dispose removes along
 * with the shared main form.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Xunit;
using Hd600 = Lorvolin.Bus.AdminConsole.PropEditor.RecHD600;

namespace Lorvolin.Bus.Tests.PropEditor
{
    /// <summary>
    /// The wording files shipped in Datas load for a language, and BinaryConvert writes
    /// their words into the CSV header when asked for that language; the editor's HD600 user host,
    /// user and administrator forms open with their words (labels and camera numbers).
    /// </summary>
    public class WordingFileTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps repeated or parallel runs from sharing files.
        /// Every test must create this folder itself, because Dispose deletes it without checking
        /// and Directory.Delete throws on a missing folder.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "words_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // MainApp.MainForm is static state, so it is disposed and cleared here to keep one
            // test's editor window out of the next test.
            if (null != MainApp.MainForm)
            {
                MainApp.MainForm.Dispose();
                MainApp.MainForm = null;
            }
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
            // The output goes into a csv subfolder. The assertions below expect the converter to
            // name the result after the input, so nv.bin becomes nv.csv.
            convert.BinaryConvertText(file, Path.Combine(m_dir, "csv"), (int)BinaryConvert.eBinaryModelIds.NV300, 1);

            Assert.Equal((int)BinaryConvert.eConvertResult.OK, convert.ResultMessage);
            // The CSV is read as UTF-16 (Encoding.Unicode), and the tab-separated header must
            // match character for character, empty columns included.
            string[] lines = File.ReadAllLines(Path.Combine(m_dir, "csv", "nv.csv"), Encoding.Unicode);
            Assert.Equal("Property name\t\t\t\tIndex\t\tValue\tKey word", lines[0]);
        }

        private static System.Collections.Generic.IEnumerable<string> Texts(Control c)
        {
            // Walks the tree depth first: each child's Text comes before the texts of its own
            // descendants. The root control's own Text is never included.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x.Text }.Concat(Texts(x)));
        }

        [Fact]
        public void Hd600UserFormsOpenWithTheirWords()
        {
            Directory.CreateDirectory(m_dir);
            string file = Path.Combine(m_dir, "hd600.bin");
            RecPropertiesHd600v22x props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}", "HD600v22x", file }, false));

            foreach (Form form in new Form[] { new Hd600.UsrHostForm(), new Hd600.UsrUserForm(true), new Hd600.UsrAdminForm() })
            {
                // Show followed by DoEvents lets the form's load handlers run, so the controls
                // hold their texts before they are read.
                form.Show();
                Application.DoEvents();
                string[] texts = Texts(form).ToArray();
                // The form is disposed before the assertions, so a failed check does not leave the
                // window open for the next form or test.
                form.Dispose();
                Assert.Contains("Start Monitor", texts);
                Assert.Contains("CAM1", texts);
                Assert.Contains("CAM16", texts);
            }
        }
    }
}
