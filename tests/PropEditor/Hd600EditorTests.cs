/*
 * These tests write HD600, HD700 and ND400 files and start the editor on them with console
 * arguments ("False", "en", "P"). They set values on pages and forms shown on a host form, then
 * check the choice lists, check results, or the values that reach properties and files. For HD600
 * and HD700, closing MainApp.MainForm and answering "Yes" writes the edits into the same file that
 * was opened, and the test reloads that file into a fresh properties object. Write first fills
 * every program and camera schedule entry with the first option GetOption offers, so the reader
 * accepts the file. Answer, started before a blocking call and stopped after, clicks the named
 * button on any other open form or closes it.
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
using Hd700 = Lorvolin.Bus.AdminConsole.PropEditor.RecHD700;
using Nd400 = Lorvolin.Bus.AdminConsole.PropEditor.RecND400;

namespace Lorvolin.Bus.Tests.PropEditor
{
    /// <summary>
    /// PropEditor started by the console (ASM client id) opens an HD600 v2.2 file written by
    /// 004's HD600 writer, pages take edits (the image size, live resolution and quality lists with
    /// their texts; the event common, terminal and site pages' lists), and closing the editor with "Yes" writes them into the file the console reads back; on an HD700 v2.2 file the schedule page opens and a
    /// program takes the 1280x720 size (2) in its program list, which sets the maximum rate from the
    /// video system, and closing writes it; a page refuses host authentication with no host; the host address check (the host form's) takes 192.168.0.10 and 192.168.*.*, refuses octet 256; the ND400 basic page's
    /// choices carry their own texts; a video loss preset stays with its record camera, a host delete
    /// removes the selected host, and the ND400 host form checks every host for a duplicate.
    /// </summary>
    public class Hd600EditorTests : IDisposable
    {
        /// <summary>
        /// Same client id passed as the fourth argument to each Program.Start call.
        /// </summary>
        private const string Asm = "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}";
        /// <summary>
        /// One directory per test instance, deleted with its files in Dispose.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "hd600_" + Guid.NewGuid().ToString("N"));
        private readonly Form m_host = new Form();

        public Hd600EditorTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // The host form, then the editor's main form, are disposed before the directory goes;
            // MainForm is cleared for the next test.
            m_host.Dispose();
            if (null != MainApp.MainForm)
            {
                MainApp.MainForm.Dispose();
                MainApp.MainForm = null;
            }
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// A negative condition means absent: -1/-1 calls GetOption(kind), condition only calls
        /// GetOption(kind, condition), and both call the two-condition overload. A negative
        /// condition with a set condition2 still takes the first branch. Example: First(p, 131,
        /// resolution) calls GetOption(131, resolution, ref options). The first entry is returned,
        /// so a null or empty option list throws.
        /// </summary>
        private static int First(RecProperties p, int kind, int condition = -1, int condition2 = -1)
        {
            int[] options = null;
            if (0 > condition) p.GetOption(kind, ref options);
            else if (0 > condition2) p.GetOption(kind, condition, ref options);
            else p.GetOption(kind, condition, condition2, ref options);
            return options[0];
        }

        private string WriteHd600()
        {
            return Write(new RecPropertiesHd600v22x(), new DataFileCtrlHd600v22x());
        }

        /// <summary>
        /// An HD600 or HD700 v2.2 file from 004's writer; its schedule holds choices the reader
        /// accepts (HD700's rates asked with its two conditions, resolution and maximum rate).
        /// </summary>
        private string Write(RecProperties props, DataFileCtrl io)
        {
            props.InitFuncs(false);
            // Whether props is a RecPropertiesHd700v10x decides the maximum rate step and the file
            // name.
            bool hd700 = props is RecPropertiesHd700v10x;
            int programs = 0, cameras = 0;
            // The loop bounds come from the properties object's own array lengths, not fixed
            // counts.
            props.GetArrayLength((int)RecProperties.PropRecKind.SchProgramTbl, ref programs);
            props.GetArrayLength((int)RecProperties.PropRecKind.SchCamTbl, ref cameras);
            for (int i = 0; i < programs; i++)
            {
                // The same resolution, the first option of 130, is used for every program.
                int resolution = First(props, 130);
                props.SetValue(130, i, resolution);
                // On HD600, maxRate stays -1, so First(props, 135, resolution, -1) asks
                // GetOption(135, resolution) with one condition. On HD700, the rate found for the
                // resolution becomes the second condition.
                int maxRate = hd700 ? First(props, 131, resolution) : -1;
                if (hd700) props.SetValue(131, i, maxRate);
                for (int j = 0; j < cameras; j++)
                {
                    // These kinds are asked with no condition; the next group depends on the
                    // program's resolution and, on HD700, on its maximum rate.
                    foreach (int kind in new[] { 134, 136, 140, 139, 142 }) props.SetValue(kind, i, j, First(props, kind));
                    foreach (int kind in new[] { 135, 137, 138, 141 }) props.SetValue(kind, i, j, First(props, kind, resolution, maxRate));
                }
            }
            props.SetValue((int)RecProperties.PropRecKind.SysBasLanguage, 2);
            // The name depends on the model, and each test calls Write at most once, so nothing is
            // overwritten within a test.
            string file = Path.Combine(m_dir, hd700 ? "hd700.bin" : "hd600.bin");
            Assert.True(io.Save((int)DataFileCtrl.FileType.Bin, file, props));
            return file;
        }

        private T ShowPage<T>() where T : CommonPageSetup, new()
        {
            T page = new T();
            m_host.Controls.Add(page);
            m_host.Show();
            Application.DoEvents();
            return page;
        }

        private static T Find<T>(Control page, string name) where T : Control
        {
            // Searches all descendants; Single fails on a missing or duplicated name.
            return (T)page.Controls.Find(name, true).Single();
        }

        private static System.Collections.Generic.IEnumerable<Button> Buttons(Control c)
        {
            // Collects buttons depth-first through every nested container, leaving out c itself.
            return c.Controls.Cast<Control>().SelectMany(x => (x is Button ? new[] { (Button)x } : new Button[0]).Concat(Buttons(x)));
        }

        /// <summary>Answers the editor's message boxes with the given button, from their own modal loop.</summary>
        private Timer Answer(DialogResult button, Form keep = null)
        {
            // Each 300 ms tick, every open form other than the host, the main form and keep gets
            // its first matching button clicked. It is closed if none matches. keep protects a
            // form the test shows itself while that form's message boxes are answered.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_host && f != MainApp.MainForm && f != keep).ToList())
                {
                    // A button matches by DialogResult or by text equal to the enum name, such as
                    // "OK" or "Yes". The text comparison is exact, so an ampersand in the caption
                    // does not match this way.
                    Button b = Buttons(f).FirstOrDefault(x => x.DialogResult == button || x.Text == button.ToString());
                    if (null != b) b.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ConsoleEditsAnHd600FileAndClosingWritesThemIntoIt()
        {
            string file = WriteHd600();
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", file }, false));

            Hd600.PageRecSrvNtp ntp = ShowPage<Hd600.PageRecSrvNtp>();
            Find<RadioButton>(ntp, "radioTimeAdjustOn").Checked = true;
            Find<TextBoxExt>(ntp, "txtNtpSrvAdr").Text = "ntp.example.net";
            Assert.True(ntp.SaveProperties());
            Hd600.PageRecBasBasic basic = ShowPage<Hd600.PageRecBasBasic>();
            Find<ComboBoxExt>(basic, "comboErrBuzzer").SetInternalVal(5);
            Assert.True(basic.SaveProperties());
            Hd600.PageRecNetTransmission net = ShowPage<Hd600.PageRecNetTransmission>();
            ComboBoxExt live = Find<ComboBoxExt>(net, "comboLiveVideoResolution");
            // The live resolution list offers two values; the QVGA choice set next is read back as
            // 1 at the end.
            Assert.Equal(new[] { "0", "1" }, live.Items.Cast<ComboItemInfo>().Select(i => i.ValueString).ToArray());
            live.SetInternalVal((int)SharedEnum.NET.RESOLUTION_QVGA);
            Assert.Equal(new[] { "0", "1", "2", "3", "4" }, Find<ComboBoxExt>(net, "comboLiveVideoQualityRecResolution").Items.Cast<ComboItemInfo>().Select(i => i.ValueString).ToArray());
            Assert.True(net.SaveProperties());
            // The schedule page is shown first, then program 1's list form is built directly; the
            // size set in it is read back as program 1's value of 130.
            ShowPage<Hd600.PageRecSchTimeTbl>();
            Hd600.SchProgramListForm list = new Hd600.SchProgramListForm(1);
            list.Show();
            Application.DoEvents();
            ComboBoxExt sizes = Find<ComboBoxExt>(list, "comboResolution");
            Assert.Equal(new[] { "0", "1", "2" }, sizes.Items.Cast<ComboItemInfo>().Select(i => i.ValueString).ToArray());
            // Any message box the size change raises is answered OK, while the list form itself
            // stays open.
            Timer ok = Answer(DialogResult.OK, list);
            sizes.SetInternalVal(2);
            ok.Stop();
            list.Close();
            // A camera row's Edit (btnEdit_Click) opens its form on a copy of the settings (the alarm tables' arrays too).
            new Hd600.SchProgramEditForm(1, 2, 0).Dispose();
            // A fresh time table form's event list must offer exactly the values 0 and 1.
            Hd600.SchTimeTblForm times = new Hd600.SchTimeTblForm();
            times.Show();
            Application.DoEvents();
            Assert.Equal(new[] { 0, 1 }, Find<ComboBoxExt>(times, "comboEvent").Items.Cast<ComboItemInfo>().Select(i => i.Value).ToArray());
            times.Close();

            // Event: the common, terminal and site pages list HD600's values (RecEveAlarm*: their tables' keys).
            Timer boxes = Answer(DialogResult.OK);
            Hd600.PageRecEveCommon eve = ShowPage<Hd600.PageRecEveCommon>();
            ComboBoxExt reset = Find<ComboBoxExt>(eve, "comboAlarmAutoReset");
            Assert.Equal(new[] { 0, 2, 5, 10, 20, 30, 33, 35, 37 }, reset.Items.Cast<ComboItemInfo>().Select(i => i.Value).ToArray());
            // 35 and 4 are chosen from the listed values and read back from the file as autoReset
            // and disarm.
            reset.SetInternalVal(35);
            Find<ComboBoxExt>(eve, "comboAlarmDisarmTime").SetInternalVal(4);
            Assert.True(eve.SaveProperties());
            Hd600.PageRecEveTrm trm = ShowPage<Hd600.PageRecEveTrm>();
            // The camera list (table 65) names camera n, key n, as n.
            Assert.Equal("3", Find<ComboBoxExt>(trm, "comboRecCam").Items.Cast<ComboItemInfo>().Single(i => 3 == i.Value).ValueString);
            Find<ComboBoxExt>(trm, "comboOperationMode").SetInternalVal(2);
            Assert.True(trm.SaveProperties());
            // Set straight on MainApp.PropRec before the site page loads, so the page's save must
            // carry it through to the file, where it is read back as linked.
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveSiteRecCam, 1, 6, 1); // site alarm 2 records camera 7
            Hd600.PageRecEveSite site = ShowPage<Hd600.PageRecEveSite>();
            Find<ComboBoxExt>(site, "comboOperationMode").SetInternalVal(1);
            Assert.True(site.SaveProperties());
            boxes.Stop();
            // A site alarm's detail rows are one camera each: OFF/ON.
            Hd600.EveDetailAlarmSiteForm detail = new Hd600.EveDetailAlarmSiteForm(0);
            detail.Show();
            Application.DoEvents();
            Assert.Equal(new[] { 0, 1 }, Find<ComboBoxExt>(detail, "comboRecCam").Items.Cast<ComboItemInfo>().Select(i => i.Value).ToArray());
            detail.Close();
            // PS data camera numbers are checked as their text box is (1-999).
            Assert.Equal(new[] { 0, 1 }, new[] { MainApp.PropRec.CheckValue(325, 999), Math.Sign(MainApp.PropRec.CheckValue(325, 0)) });

            // The console's user closes the editor (it has no menu) and answers "Yes".
            MainForm form = MainApp.MainForm;
            form.Show();
            Application.DoEvents();
            Timer yes = Answer(DialogResult.Yes);
            // Close blocks while the editor's question is open; the Yes answer makes it write the
            // edits into the opened file.
            form.Close();
            yes.Stop();

            RecPropertiesHd600v22x back = new RecPropertiesHd600v22x();
            back.InitFuncs(false);
            // The same file that was opened is reloaded, which shows the close wrote into it.
            Assert.True(new DataFileCtrlHd600v22x().Load((int)DataFileCtrl.FileType.Bin, file, back));
            string address = null;
            bool adjust = false;
            // The -1 starting values make any value that was never read fail the comparisons.
            int buzzer = 0, resolution = -1, size = -1, quality = -1, autoReset = -1, disarm = -1, trmMode = -1, siteMode = -1, linked = -1;
            back.GetValue((int)RecProperties.PropRecKind.EveAlarmAutoReset, ref autoReset);
            back.GetValue((int)RecProperties.PropRecKind.EveAlarmDisarmTime, ref disarm);
            back.GetValue((int)RecProperties.PropRecKind.EveTermTrmOperationMode, ref trmMode);
            back.GetValue((int)RecProperties.PropRecKind.EveSiteOperationMode, ref siteMode);
            back.GetValue((int)RecProperties.PropRecKind.EveSiteRecCam, 1, 6, ref linked);
            // Order is auto reset 35, disarm 4, terminal mode 2, site mode 1, and site alarm 2's
            // camera 7 link 1, matching what the pages and the direct SetValue stored.
            Assert.Equal(new[] { 35, 4, 2, 1, 1 }, new[] { autoReset, disarm, trmMode, siteMode, linked });
            back.GetValue((int)RecProperties.PropRecKind.NetTrnsLiveVideoResolution, ref resolution);
            // Program 1's size, set to 2 in its list form.
            back.GetValue(130, 1, ref size);
            back.GetValue((int)RecProperties.PropRecKind.NetTrnsLiveVideoQualityRecResolution, ref quality);
            Assert.Equal(new[] { 1, 2, 0 }, new[] { resolution, size, quality });
            back.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref address);
            back.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref adjust);
            back.GetValue((int)RecProperties.PropRecKind.SysBasErrorBuzzer, ref buzzer);
            Assert.Equal("ntp.example.net", address);
            Assert.True(adjust);
            Assert.Equal(5, buzzer);
        }

        [Fact]
        public void ConsoleSetsAnHd700ProgramTo1280x720AndClosingWritesIt()
        {
            string file = Write(new RecPropertiesHd700v22x(), new DataFileCtrlHd700v22x());
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD700v22x", file }, false));

            // The schedule page, whose program links open this list for HD700.
            ShowPage<Hd600.PageRecSchTimeTbl>();
            // Program 0's list, whose values 130 and 131 are read back below.
            Hd700.SchProgramListFormHD700 list = new Hd700.SchProgramListFormHD700(0);
            list.Show();
            Application.DoEvents();
            ComboBoxExt sizes = Find<ComboBoxExt>(list, "comboResolution"), rates = Find<ComboBoxExt>(list, "comboMaxRecRate");
            Assert.Equal(new[] { 0, 1, 2 }, sizes.Items.Cast<ComboItemInfo>().Select(i => i.Value).ToArray());
            // The list starts at 0, the value Write stored as the first option.
            Assert.Equal(0, sizes.GetInternalVal());
            // The list is kept open while any message box raised by the size change is answered
            // OK.
            Timer ok = Answer(DialogResult.OK, list);
            sizes.SetInternalVal(2);
            ok.Stop();
            // Once size 2 is chosen, the rate combo is disabled.
            Assert.False(rates.Enabled);
            list.Close();

            MainForm form = MainApp.MainForm;
            form.Show();
            Application.DoEvents();
            Timer yes = Answer(DialogResult.Yes);
            form.Close();
            yes.Stop();

            RecPropertiesHd700v22x back = new RecPropertiesHd700v22x();
            back.InitFuncs(false);
            Assert.True(new DataFileCtrlHd700v22x().Load((int)DataFileCtrl.FileType.Bin, file, back));
            int size = -1, rate = -1;
            back.GetValue(130, 0, ref size);
            back.GetValue(131, 0, ref rate);
            // NTSC (the video system 1): the 1280x720 size records at its 16ch 30ips rate (0).
            Assert.Equal(new[] { 2, 0 }, new[] { size, rate });
        }

        [Fact]
        public void HostAuthenticationWithNoHostIsRefused()
        {
            // Write registers no host, so the file has none when host authentication is turned on.
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", WriteHd600() }, false));
            Hd600.PageRecUsrBasic users = ShowPage<Hd600.PageRecUsrBasic>();
            Find<RadioButton>(users, "radioHostAuthOn").Checked = true;

            Timer ok = Answer(DialogResult.OK);
            // SaveProperties blocks while the refusal message is shown; the timer answers it OK.
            bool saved = users.SaveProperties();
            ok.Stop();

            Assert.False(saved);
            // Starts true so the assertion shows that false was read from MainApp.PropRec.
            bool hostAuth = true;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrBaseAuthHost, ref hostAuth);
            Assert.False(hostAuth);
        }

        [Fact]
        public void Hd600HostAddressCheckTakesOctetsAndWildcards()
        {
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", WriteHd600() }, false));
            int kind = (int)RecProperties.PropRecKind.UsrHostIpAdr;
            // Both a full address and one with wildcard octets must give 0.
            Assert.Equal(new[] { 0, 0 }, new[] { MainApp.PropRec.CheckValue(kind, "192.168.0.10"), MainApp.PropRec.CheckValue(kind, "192.168.*.*") });
            Assert.NotEqual(0, MainApp.PropRec.CheckValue(kind, "192.168.0.256"));
        }

        /// <summary>A video loss row recording camera 3 keeps its preset when the page is saved.</summary>
        [Fact]
        public void VideoLossPresetStaysWithTheRecordCamera()
        {
            RecPropertiesHd600v22x props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.EveVideoCamCh, 0, 3));
            // The preset is stored at row 0, index 2, and the same coordinates are read back after
            // the save.
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.EveVideoCamPresetDisp, 0, 2, "5"));
            string file = Path.Combine(m_dir, "hd600.bin");
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", file }, false));

            // The page is saved with no edits, so any change to the preset comes from the page's
            // own load and save.
            Assert.True(ShowPage<Hd600.PageRecEveVideoLoss>().SaveProperties());
            string preset = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveVideoCamPresetDisp, 0, 2, ref preset);
            Assert.Equal("5", preset);
        }

        /// <summary>Hosts in slots 1 and 3 (slot 2 free): deleting the second row deletes slot 3's host.</summary>
        [Fact]
        public void Hd600HostDeleteRemovesTheSelectedHost()
        {
            RecPropertiesHd600v22x props = new RecPropertiesHd600v22x();
            props.InitFuncs(false);
            foreach (int slot in new[] { 0, 2 })
            {
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, slot, "192.168.0." + (10 + slot)));
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostRegFlg, slot, true));
            }
            string file = Path.Combine(m_dir, "hd600.bin");
            Assert.True(new DataFileCtrlHd600v22x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "HD600v22x", file }, false));

            Hd600.PageRecUsrHost page = ShowPage<Hd600.PageRecUsrHost>();
            ListView hosts = Find<ListView>(page, "lstVwSetHost");
            // The list holds only registered hosts, so its rows are slot 0 and slot 2, and row 1
            // is slot 2.
            Assert.Equal(2, hosts.Items.Count);
            hosts.Items[1].Selected = true;
            Timer yes = Answer(DialogResult.Yes);
            Find<Button>(page, "btnDel").PerformClick();
            yes.Stop();

            // Column 1 holds the address; only .10 remains, so slot 2's host went rather than
            // whatever sits at slot index 1.
            Assert.Equal(new[] { "192.168.0.10" }, hosts.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
        }

        /// <summary>ND400 hosts in slots 1 and 3 (slot 2 free): deleting the second row deletes slot 3's host.</summary>
        [Fact]
        public void Nd400HostDeleteRemovesTheSelectedHost()
        {
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            // Same layout as the HD600 delete test: .10 in slot 0, .12 in slot 2, slot 1 empty.
            foreach (int slot in new[] { 0, 2 })
            {
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, slot, "192.168.0." + (10 + slot)));
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostRegFlg, slot, true));
            }
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "Nd4V55x", file }, false));

            Nd400.PageRecUsrHost page = ShowPage<Nd400.PageRecUsrHost>();
            ListView hosts = Find<ListView>(page, "lstVwSetHost");
            Assert.Equal(2, hosts.Items.Count);
            hosts.Items[1].Selected = true;
            Timer yes = Answer(DialogResult.Yes);
            Find<Button>(page, "btnDel").PerformClick();
            yes.Stop();

            // Only slot 0's address is left after deleting row 1.
            Assert.Equal(new[] { "192.168.0.10" }, hosts.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
        }

        /// <summary>ND400 (32 hosts, 64 cameras): the host form refuses the address of host 21 and takes a new one.</summary>
        [Fact]
        public void Nd400HostFormChecksEveryHostForADuplicate()
        {
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostIpAdr, 20, "192.168.0.20"));
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostRegFlg, 20, true));
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrHostStartMoni, 0, 1)); // the new host's monitor (0 is no choice)
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "Nd4V55x", file }, false));

            // The form edits slot 0 and is shown modelessly, so the test can press Save and read
            // DialogResult itself.
            using (UsrHostForm form = new UsrHostForm { HostIndex = 0 })
            {
                form.Show();
                Application.DoEvents();
                DialogResult[] results = new DialogResult[2];
                for (int n = 0; n < 2; n++)
                {
                    string[] octets = { "192", "168", "0", (20 + n).ToString() };
                    for (int i = 0; i < 4; i++) Find<TextBox>(form, "txtHostAdr" + (i + 1)).Text = octets[i];
                    // Reset before each Save so results[n] shows only that round's outcome.
                    form.DialogResult = DialogResult.None;
                    // keep leaves the host form open while its refusal message box is answered OK.
                    Timer ok = Answer(DialogResult.OK, form);
                    Find<Button>(form, "btnSave").PerformClick();
                    ok.Stop();
                    results[n] = form.DialogResult;
                }
                // The duplicate leaves DialogResult at None; the new address sets it to OK.
                Assert.Equal(new[] { DialogResult.None, DialogResult.OK }, results);
            }
        }

        [Fact]
        public void Nd400BasicChoicesCarryTheirOwnTexts()
        {
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "False", "en", "P", Asm, "Nd4V55x", file }, false));

            RecProperties p = MainApp.PropRec;
            // GetString takes an option index, not the displayed amount: GoToLast 4 and BlackOut 7
            // both read "5 min", while WarningOutput 38 reads "38 sec".
            Assert.Equal(new[] { "OFF", "ON" }, new[] { p.GetString(PropNameRec.Recording, 0), p.GetString(PropNameRec.Recording, 1) });
            Assert.Equal(new[] { "5 sec", "5 min" }, new[] { p.GetString(PropNameRec.GoToLast, 0), p.GetString(PropNameRec.GoToLast, 4) });
            Assert.Equal(new[] { "Off", "38 sec" }, new[] { p.GetString(PropNameRec.ErrBuzzer, 0), p.GetString(PropNameRec.WarningOutput, 38) });
            Assert.Equal(new[] { "10 sec", "5 min" }, new[] { p.GetString(PropNameRec.BlackOut, 0), p.GetString(PropNameRec.BlackOut, 7) });
        }
    }
}
