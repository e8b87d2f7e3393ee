using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace Lorvolin.Bus.Tests.PropEditor
{
    /// <summary>
    /// J43: PropEditor started as 017 starts it for an NV300 V1.7 recorder opens the file in the NV
    /// editor, titled with its wording file's tool title; on the network NTP page a server address the check rejects keeps the page open, a
    /// valid one is taken, and closing with Yes writes it to the file, read back by 004's reader.
    /// </summary>
    [Collection("AsDB databases")]
    public class NvEditorTests : IDisposable
    {
        private const string Asm = "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}";
        private const int NetworkMenu = 4;
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "nveditor_" + Guid.NewGuid().ToString("N"));

        public NvEditorTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = (c as T) ?? Find<T>(c);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void NtpServerIsCheckedAndSavedToTheNv300File()
        {
            string file = Path.Combine(m_dir, "nv300.bin");
            RecPropertiesNv3V16x src = new RecPropertiesNv3V16x();
            src.InitFuncs(false);
            src.SetValue((int)RecProperties.PropRecKind.NWNwNtpSvrAdrNv3, "ntp.before.example");
            Assert.True(new DataFileNv30v14x().Save((int)DataFileCtrl.FileType.Bin, file, src));

            int step = 0;
            bool refused = false;
            string title = null;
            TextBoxExt ntp = null;
            Timer driver = new Timer { Interval = 300 };
            int ticks = 0;
            driver.Tick += (s, e) =>
            {
                PropEditorNVMainView main = Application.OpenForms.OfType<PropEditorNVMainView>().FirstOrDefault(f => !f.InvokeRequired);
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is PropEditorNVMainView) && !f.InvokeRequired);
                TabControl tabs = (main != null) ? Find<TabControl>(main) : null;
                // A stuck run answers No (or OK) and closes the editor without saving, so the test
                // fails instead of waiting.
                if (++ticks > 100)
                {
                    if (box != null)
                    {
                        Button[] buttons = box.Controls.OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(b => b.DialogResult == DialogResult.No || b.Text.Replace("&", "") == "No") ?? buttons[0]).PerformClick();
                    }
                    else if (main != null && ticks % 10 == 0)
                    {
                        main.BeginInvoke((Action)main.Close);
                    }
                    return;
                }
                // Each step returns to the editor's message loop; what shows a message box is
                // posted, and the box is answered at the next tick.
                switch (step)
                {
                    case 0:
                        if (main == null)
                        {
                            return;
                        }
                        title = main.Text;
                        Find<MenuSetupGroupView>(main).Controls.OfType<Button>().Single(b => (int)b.Tag == NetworkMenu).PerformClick();
                        tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Controls[0] is PageNetworkNTPView);
                        ntp = Find<PageNetworkNTPView>(main).Controls.OfType<TextBoxExt>().Single(t => t.Text == "ntp.before.example");
                        ntp.Text = "1.2.3.999";
                        // Leaving the page is refused with a message.
                        main.BeginInvoke((Action)(() => tabs.SelectedIndex = 0));
                        step = 1;
                        break;
                    case 1:
                    case 3:
                        if (box == null)
                        {
                            return;
                        }
                        Button button = box.Controls.OfType<Button>().First(b => step == 1 || b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                        step++;
                        button.PerformClick();
                        break;
                    case 2:
                        if (box != null)
                        {
                            return;
                        }
                        refused = tabs.SelectedTab.Controls[0] is PageNetworkNTPView;
                        ntp.Text = "ntp.after.example";
                        // Closing asks whether to save.
                        main.BeginInvoke((Action)main.Close);
                        step = 3;
                        break;
                }
            };
            driver.Start();
            int result = Program.Start(new[] { "0", "en", "P", Asm, "Nv3V170", file }, true);
            driver.Stop();

            Assert.Equal(0, result);
            Assert.True(refused);
            Assert.Equal("Property editor", title);
            RecPropertiesNv3V16x back = new RecPropertiesNv3V16x();
            back.InitFuncs(false);
            Assert.True(new DataFileNv30v14x().Load((int)DataFileCtrl.FileType.Bin, file, back));
            string server = null;
            back.GetValue((int)RecProperties.PropRecKind.NWNwNtpSvrAdrNv3, ref server);
            Assert.Equal("ntp.after.example", server);
        }
    }
}
