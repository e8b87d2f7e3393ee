/*
 * Opens recorder setting files in the editor and checks the combo lists built from the option
 * tables: every value must carry a text, and the values offered must be the expected ones. Pages
 * and forms saved without edits must leave the stored values as they were, and the value checks
 * must accept or refuse the given inputs. Each test writes a file with chosen values, starts the
 * editor on it with Program.Start, and shows or opens the pages. It saves them, then writes
 * MainApp.PropRec out and loads it into a fresh set to compare. Dispose clears the static main
 * form and the temporary folder, so each test starts without the previous test's form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Xunit;
using Hd600 = Lorvolin.Bus.AdminConsole.PropEditor.RecHD600;
using Nd400 = Lorvolin.Bus.AdminConsole.PropEditor.RecND400;

namespace Lorvolin.Bus.Tests.PropEditor
{
    /// <summary>
    /// The option lists built from SharedEnum and CalenderCfg offer the keys of their text
    /// tables: HD600's display lists show a text for every entry and a page saved untouched keeps
    /// the file's values; ND400's special day date list is "none" (99) and the day kinds 1-9.
    /// </summary>
    public class OptionListTests : IDisposable
    {
        /// <summary>
        /// The same console client id the other editor tests pass to Program.Start.
        /// </summary>
        private const string Asm = "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "optlist_" + Guid.NewGuid().ToString("N"));
        private readonly Form m_host = new Form();

        public OptionListTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            m_host.Dispose();
            if (null != MainApp.MainForm)
            {
                MainApp.MainForm.Dispose();
                MainApp.MainForm = null;
            }
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// The search goes through nested controls. Single throws on a missing or doubled name.
        /// </summary>
        private static ComboBoxExt Combo(Control c, string name)
        {
            return (ComboBoxExt)c.Controls.Find(name, true).Single();
        }

        private static void AllHaveText(ComboBoxExt combo)
        {
            // The failure message names the value whose text is null or empty, so the entry
            // without a text is shown.
            Assert.All(combo.Items.Cast<ComboItemInfo>(), i => Assert.False(string.IsNullOrEmpty(i.ValueString), "value " + i.Value));
        }

        [Fact]
        public void Hd600DisplayPagesShowTextsAndAnUntouchedSaveKeepsTheFile()
        {
            // Login screen S1 (26), sequence timing END (2), network sequence method HTTP 1.2 (1).
            RecPropertiesHd600v22x props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            props.SetValue(163, 26);
            props.SetValue(169, 2);
            props.SetValue(182, 1);
            string file = Path.Combine(m_dir, "hd600.bin");
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", file }, false));

            // Both pages sit on the host at once; showing them and pumping messages fills their
            // combos from the loaded file.
            CommonPageSetup[] pages = { new Hd600.PageRecDispMonitor1(), new Hd600.PageRecDispNetwork() };
            m_host.Controls.AddRange(pages);
            m_host.Show();
            Application.DoEvents();
            foreach (string name in new[] { "comboLoginScreen", "comboSequenceTiming" }) AllHaveText(Combo(pages[0], name));
            AllHaveText(Combo(pages[1], "comboSequenceMethod"));
            // Every page must save without a refusal, even though nothing was changed.
            Assert.All(pages, p => Assert.True(p.SaveProperties()));

            string saved = Path.Combine(m_dir, "saved.bin");
            // MainApp.PropRec is written to a second file and loaded into a fresh set, so the save
            // path is checked and not only memory.
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, saved, MainApp.PropRec));
            RecPropertiesHd600v22x back = new RecPropertiesHd600v22x();
            back.InitFuncs(false);
            Assert.True(new DataFileCtrlHd600v22x().Load((int)DataFileCtrl.FileType.Bin, saved, back));
            int login = -1, timing = -1, method = -1;
            back.GetValue(163, ref login);
            back.GetValue(169, ref timing);
            back.GetValue(182, ref method);
            Assert.Equal(new[] { 26, 2, 1 }, new[] { login, timing, method });
        }

        [Fact]
        public void Nd400HostAddressIsCheckedOctetByOctet()
        {
            // UsrHostForm's save checks the host address (ChkValUsrHostIpAdr): it threw for every address.
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            int kind = (int)RecProperties.PropRecKind.UsrHostIpAdr;
            // 0 means accepted. In 192.*.1.*, a fixed octet follows a wildcard, and that address
            // is refused with PRMCHK_FIELDKIND.
            Assert.Equal(new[] { 0, 0, (int)ErrCodeProperty.PRMCHK_FIELDKIND },
                new[] { props.CheckValue(kind, "192.168.0.10"), props.CheckValue(kind, "192.168.*.*"), props.CheckValue(kind, "192.*.1.*") });
            // 300 is past the octet range, so the address is refused.
            Assert.NotEqual(0, props.CheckValue(kind, "300.1.1.1"));
        }

        [Fact]
        public void EmptyOptionalTextsPassTheirChecks()
        {
            // ChkStrings' empty optional result is the 46 that the string checks compare (DDNS user and
            // password) and that the NV checks read under their own names (mail account).
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            RecPropertiesNv3V16x nv = new RecPropertiesNv3V16x();
            nv.InitFuncs(false);
            // Empty strings pass for the two ND400 DDNS kinds, through CheckValue, and for the NV3
            // mail account, through CheckValueEx.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { props.CheckValue(Common.eAD_NETWORK_DDNS_USER, ""),
                props.CheckValue(Common.eAD_NETWORK_DDNS_PASSWORD, ""), nv.CheckValueEx(RecConstNv3V10x.CSEL_NW_MAIL_POP_ACCOUNT, "") });
            // A 300-character user name is still refused, so the length check runs on non-empty
            // input.
            Assert.NotEqual(0, props.CheckValue(Common.eAD_NETWORK_DDNS_USER, new string('a', 300)));
        }

        [Fact]
        public void Hd600SpecialDayLiveSequenceAndTitlesSaveUntouched()
        {
            // 1-screen live sequence step 1: CH1 with preset 3; camera 1 shows no title.
            RecPropertiesHd600v22x props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            props.SetValue(183, 0, 1);
            props.SetValue(185, 0, "3");
            // Each of the 16 camera title slots gets the text REC0 to REC15.
            for (int c = 0; c < 16; c++) props.SetValue(179, c, "REC" + c);
            string file = Path.Combine(m_dir, "hd600.bin");
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", file }, false));

            Hd600.PageRecDispCamTitle titles = new Hd600.PageRecDispCamTitle();
            m_host.Controls.Add(titles);
            m_host.Show();
            Hd600.DispNetLiveSeqScrn1Form sequence = new Hd600.DispNetLiveSeqScrn1Form();
            // The form opens on month 3, day 20 and date value 8; after saving, SpecialDate must
            // still be 8.
            Hd600.SchSpDayForm day = new Hd600.SchSpDayForm { SpecialMonth = 3, SpecialDay = 20, SpecialDate = 8 };
            Form[] forms = { sequence, day };
            // Message boxes (a refused save) are closed, so a refusal ends as a failed assertion.
            Timer closer = new Timer { Interval = 300 };
            // Closes every other open form, such as a message box, but leaves the host and the two
            // forms under test open.
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != m_host && !forms.Contains(f)).ToList().ForEach(f => f.Close());
            closer.Start();
            try
            {
                foreach (Form f in forms) f.Show();
                Application.DoEvents();
                // The date list is 99 first, then 1 to 9, as in the ND400 test below.
                Assert.Equal(new[] { 99, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, Combo(day, "comboDate").Items.Cast<ComboItemInfo>().Select(i => i.Value).ToArray());
                foreach (Form f in forms)
                {
                    ((Button)f.Controls.Find("btnSave", true).Single()).PerformClick();
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
                Assert.Equal(8, day.SpecialDate);
                Assert.True(titles.SaveProperties());
            }
            finally
            {
                // Stopping the timer and disposing the forms runs even when an assertion fails, so
                // no timer goes on closing windows in a later test.
                closer.Stop();
                foreach (Form f in forms) f.Dispose();
            }

            RecPropertiesHd600v22x back = new RecPropertiesHd600v22x();
            back.InitFuncs(false);
            // MainApp.PropRec is written over the original file, then loaded into a fresh set.
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, file, MainApp.PropRec));
            Assert.True(new DataFileCtrlHd600v22x().Load((int)DataFileCtrl.FileType.Bin, file, back));
            int screen = -1;
            string preset = null;
            back.GetValue(183, 0, ref screen);
            back.GetValue(185, 0, ref preset);
            // Channel and preset are joined into one string so one assert checks both: 1 and "3"
            // give "1 3".
            Assert.Equal("1 3", screen + " " + preset);
        }

        [Fact]
        public void Nd400SpecialDayDatesAreNoneAndTheNineDayKinds()
        {
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "Nd4V55x", file }, false));

            // using disposes the form after the checks, since no save is pressed here.
            using (Nd400.SchSpDayForm form = new Nd400.SchSpDayForm())
            {
                form.Show();
                Application.DoEvents();
                ComboBoxExt dates = Combo(form, "comboDate");
                Assert.Equal(new[] { 99, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, dates.Items.Cast<ComboItemInfo>().Select(i => i.Value).ToArray());
                // Besides the values, every date entry must carry a text.
                AllHaveText(dates);
            }
        }
    }
}
