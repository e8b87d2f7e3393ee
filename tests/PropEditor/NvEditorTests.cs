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
    /// PropEditor started as 017 starts it for an NV300 V1.7 recorder opens the file in the NV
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

        /// <summary>
        /// The maintenance page's automatic time setting offers its text table's keys (0, 1),
        /// and the chosen one is saved; the Users > User page, left untouched, leaves the users' start
        /// monitors (0 in a new file; the model sets slots beyond the page's lists to 33) and the
        /// admin's registration alone.
        /// </summary>
        [Fact]
        public void AutoSetTimeIsChosenFromItsTableAndTheUserPageKeepsTheFile()
        {
            string file = Path.Combine(m_dir, "nv300users.bin");
            RecPropertiesNv3V16x src = new RecPropertiesNv3V16x();
            src.InitFuncs(false);
            Assert.True(new DataFileNv30v14x().Save((int)DataFileCtrl.FileType.Bin, file, src));

            string[] texts = null;
            Func<PropEditorNVMainView, TabControl> tabs = m => Find<TabControl>(m);
            Action<PropEditorNVMainView, int> menu = (m, tag) => Find<MenuSetupGroupView>(m).Controls.OfType<Button>().Single(b => (int)b.Tag == tag).PerformClick();
            Action<PropEditorNVMainView, Type> tab = (m, page) => tabs(m).SelectedTab = tabs(m).TabPages.Cast<TabPage>().Single(t => t.Controls[0].GetType() == page);
            // Users > User, then the maintenance menu (leaving a page saves it); the automatic time
            // setting list is read and ON chosen; closing asks whether to save.
            Action<PropEditorNVMainView>[] steps =
            {
                m => menu(m, 5),
                m => tab(m, typeof(PageUserEntryView)),
                m => menu(m, 6),
                m =>
                {
                    ComboBoxExt auto = (ComboBoxExt)tabs(m).SelectedTab.Controls[0].Controls.Find("cmb_AutoSetTime", true).Single();
                    texts = auto.Items.Cast<ComboItemInfo>().Select(i => i.Value + "=" + i.ValueString).ToArray();
                    auto.SetInternalVal(1);
                },
                m => m.Close(),
            };
            int step = 0, ticks = 0;
            Timer driver = new Timer { Interval = 300 };
            driver.Tick += (s, e) =>
            {
                PropEditorNVMainView main = Application.OpenForms.OfType<PropEditorNVMainView>().FirstOrDefault(f => !f.InvokeRequired);
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is PropEditorNVMainView) && !f.InvokeRequired);
                Button[] buttons = (box != null) ? box.Controls.OfType<Button>().ToArray() : new Button[0];
                if (main == null || ++ticks > 100 && ticks % 10 != 0)
                {
                    return;
                }
                if (buttons.Length > 0)
                {
                    // The question on closing is answered Yes; any other message (a refusal) No or
                    // OK, and the run closes without saving.
                    DialogResult answer = (step == steps.Length && ticks <= 100) ? DialogResult.Yes : DialogResult.No;
                    step = steps.Length;
                    (buttons.FirstOrDefault(b => b.DialogResult == answer || b.Text.Replace("&", "") == answer.ToString()) ?? buttons[0]).PerformClick();
                }
                else if (step < steps.Length || ticks > 100)
                {
                    main.BeginInvoke(steps[Math.Min(step++, steps.Length - 1)], main);
                }
            };
            driver.Start();
            int result = Program.Start(new[] { "0", "en", "P", Asm, "Nv3V170", file }, true);
            driver.Stop();

            Assert.Equal(0, result);
            Assert.Equal(new[] { "0=OFF", "1=ON" }, texts);
            RecPropertiesNv3V16x back = new RecPropertiesNv3V16x();
            back.InitFuncs(false);
            Assert.True(new DataFileNv30v14x().Load((int)DataFileCtrl.FileType.Bin, file, back));
            bool on = false, admin = true;
            back.GetValue((int)RecProperties.PropRecKind.MAINTAutoSetTimeNv3, ref on);
            Assert.True(on);
            back.GetValue((int)RecProperties.PropRecKind.USRAddAdminRegNv3, 0, ref admin);
            Assert.False(admin);
            int value = 0;
            for (int i = 0; i < 16; i++)
            {
                back.GetValue((int)RecProperties.PropRecKind.USRAddUserStartMoniNv3, i, ref value);
                Assert.Equal(0, value);
            }
        }
    }
}
