/*
 * These tests write a properties file with one of the data-file writers and start the editor on it
 * through Program.Start. They then drive editor pages and dialogs on a host form. Each test either
 * reads MainApp.PropRec directly or saves it with the same writer and loads the result into a
 * fresh properties object to see the edit survive. Program.Start fills the static MainApp.MainForm
 * and MainApp.PropRec, so Dispose disposes and clears the main form before the next test. Modal
 * dialogs block the test thread, so a WinForms timer started before the opening click acts on them
 * from inside their own message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Lorvolin.Bus.AdminConsole.PropEditor.RecND400;
using Xunit;

namespace Lorvolin.Bus.Tests.PropEditor
{
    /// <summary>
    /// PropEditor started as 017 starts it opens an ND400 v5.5 .bin, a page writes an edited
    /// value into the open properties, and the file written from them reads back with the change;
    /// a page refuses a value its check rejects.
    /// </summary>
    [Collection("AsDB databases")]
    public class EditorStartTests : IDisposable
    {
        /// <summary>
        /// Client id passed as the fourth Program.Start argument in every test here.
        /// </summary>
        private const string Asm = "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}";
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own directory under the temp
        /// path.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "propeditor_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Pages are parented to this form so they get handles and run their load code; the closer
        /// in the refusal test skips it.
        /// </summary>
        private readonly Form m_host = new Form();

        public EditorStartTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // Forms are disposed before the directory is deleted; MainForm is set back to null so
            // a later test does not find this test's editor.
            m_host.Dispose();
            if (null != MainApp.MainForm)
            {
                MainApp.MainForm.Dispose();
                MainApp.MainForm = null;
            }
            // Recursive delete removes every file a test wrote, such as nd4.bin and saved.bin.
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Builds V55 properties with only the lock password set and writes them as a Bin file with
        /// the DataFileNd4V51x writer; a SetValue result of 0 is what the tests take as success.
        /// </summary>
        private string WriteNd4V55x(string lockPass)
        {
            string file = Path.Combine(m_dir, "nd4.bin");
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            // Every properties object in these tests gets InitFuncs(false) before any SetValue or
            // GetValue.
            props.InitFuncs(false);
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.SysBasLockPass, lockPass));
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            return file;
        }

        /// <summary>
        /// Pages pile up on the one host form within a test; DoEvents lets the shown page process
        /// its pending messages before the test reads or sets its controls.
        /// </summary>
        private T ShowPage<T>() where T : CommonPageSetup, new()
        {
            T page = new T();
            m_host.Controls.Add(page);
            m_host.Show();
            Application.DoEvents();
            return page;
        }

        private static void SetText(Control page, string name, string text)
        {
            // Searches all descendants; Single throws if the name is missing or appears twice, so
            // a renamed control fails the test here.
            page.Controls.Find(name, true).Single().Text = text;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth-first flattening: each child, then its own descendants; c itself is not
            // included.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>Runs <paramref name="act"/> on each open form of type T from its own modal loop.</summary>
        private static Timer OnDialog<T>(Action<T> act) where T : Form
        {
            // Tick runs on the UI thread, so it fires while a modal dialog pumps messages; it acts
            // on every tick until stopped, so act may run more than once on a form that stays
            // open.
            Timer timer = new Timer { Interval = 300 };
            // ToList snapshots the open forms because act may close one and change
            // Application.OpenForms during the loop.
            timer.Tick += (s, e) => { foreach (T f in Application.OpenForms.OfType<T>().ToList()) act(f); };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens a file holding camera 1 (model/compression 108, interface 17, port 80, quality 2, address,
        /// title, user, password), changes its title in the camera page's Edit dialog, saves, and gives the
        /// title and address read back from the written file.
        /// </summary>
        private string[] EditCameraTitle<TPage, TForm>(Func<RecProperties> create, DataFileCtrl io, string model)
            where TPage : CommonPageSetup, new() where TForm : Form
        {
            RecProperties props = create();
            props.InitFuncs(false);
            // kinds and values are parallel arrays; each pair is set for camera index 0.
            int[] kinds = { 191, 189, 195, 435 }, values = { 108, 17, 80, 2 };
            for (int i = 0; i < kinds.Length; i++) Assert.Equal(0, props.SetValue(kinds[i], 0, values[i]));
            // The second text, "Gate", is the title the Edit dialog later finds by its value.
            int[] textKinds = { 194, 197, 198, 199 };
            string[] texts = { "192.168.0.10", "Gate", "admin", "pass1" };
            for (int i = 0; i < texts.Length; i++) Assert.Equal(0, props.SetValue(textKinds[i], 0, texts[i]));
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(io.Save((int)DataFileCtrl.FileType.Bin, file, props));
            // Expects 0, the result a known model gives; an unknown model returns 3 in the refusal
            // test.
            Assert.Equal(0, Program.Start(new[] { "0", "en", "0", Asm, model, file }, false));

            // The camera page lists the camera; its Edit dialog opens with it, the title is changed and saved.
            TPage page = ShowPage<TPage>();
            ((ListView)page.Controls.Find("lstVwSetCam", true).Single()).Items[0].Selected = true;
            // Asserting shown makes a missing dialog fail plainly, apart from any title mismatch.
            bool shown = false;
            Timer edit = OnDialog<TForm>(f =>
            {
                shown = true;
                // Finds the title box by its text, so exactly one text box in the dialog must hold
                // "Gate".
                All(f).OfType<TextBox>().Single(t => t.Text == "Gate").Text = "Gate2";
                ((Button)f.Controls.Find("btnSave", true).Single()).PerformClick();
            });
            ((Button)page.Controls.Find("btnEdit", true).Single()).PerformClick();
            // PerformClick returns only after the modal dialog has closed, so the timer can stop
            // here.
            edit.Stop();
            Assert.True(shown);

            string saved = Path.Combine(m_dir, "saved.bin");
            // MainApp.PropRec is written with the same writer that wrote the input, then read into
            // a fresh object from create.
            Assert.True(io.Save((int)DataFileCtrl.FileType.Bin, saved, MainApp.PropRec));
            RecProperties back = create();
            back.InitFuncs(false);
            Assert.True(io.Load((int)DataFileCtrl.FileType.Bin, saved, back));
            string title = null, address = null;
            back.GetValue((int)RecProperties.PropRecKind.CamNetTitle, 0, ref title);
            back.GetValue((int)RecProperties.PropRecKind.CamNetAddress, 0, ref address);
            // The address is returned too, to show it came through unchanged beside the edited
            // title.
            return new[] { title, address };
        }

        [Fact]
        public void Nd400V51CameraEditSavesTheChangedTitle()
        {
            Assert.Equal(new[] { "Gate2", "192.168.0.10" },
                EditCameraTitle<PageRecCamRegistV43, CamRegistFormV43>(() => new RecPropertiesNd4V51x(), new DataFileNd4V51x(), "Nd4V51x"));
        }

        /// <summary>v3.2-v4.1 register cameras in the v3.2 form, which has no pairing camera (474 is v4.3's).</summary>
        [Fact]
        public void Nd400V32CameraEditSavesTheChangedTitle()
        {
            Assert.Equal(new[] { "Gate2", "192.168.0.10" },
                EditCameraTitle<PageRecCamRegistV32, CamRegistFormV32>(() => new RecPropertiesNd4V32x(), new DataFileNd4V32x(), "Nd4V32x"));
        }

        /// <summary>
        /// Deleting the first of two users moves the second into its slot with its permission for
        /// every camera, the 64th too (the list has only 33 rows).
        /// </summary>
        [Fact]
        public void Nd400DeletingAUserMovesTheNextUsersPermissionsForEveryCamera()
        {
            RecProperties props = new RecPropertiesNd4V30x();
            props.InitFuncs(false);
            for (int user = 0; user < 2; user++)
            {
                // User 0 gets permission 1 on camera index 63 and user 1 gets 0 (1 - user), so
                // after the delete a 0 in slot 0 can only be user 1's value.
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrUserRegFlg, user, true));
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrUserName, user, "user" + user));
                Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.UsrUserCamPart, user, 63, 1 - user));
            }
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(new DataFileNd4V30x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "0", "en", "0", Asm, "Nd4V30x", file }, false));

            PageRecUsrUser page = ShowPage<PageRecUsrUser>();
            ((ListView)page.Controls.Find("lstVwSetUsr", true).Single()).Items[1].Selected = true;
            // The delete question is answered Yes from its own modal loop.
            Timer yes = OnDialog<Form>(f =>
            {
                // Ampersands are stripped so a "&Yes" mnemonic still matches; the null check is
                // needed because OnDialog<Form> also visits the host and main forms, which have no
                // Yes button.
                Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Yes");
                if (null != b) b.PerformClick();
            });
            ((Button)page.Controls.Find("btnDel", true).Single()).PerformClick();
            yes.Stop();

            string name = null;
            // Starts at -1 so a value that was never read cannot pass as 0.
            int part = -1;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrUserName, 0, ref name);
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrUserCamPart, 0, 63, ref part);
            Assert.Equal("user1", name);
            Assert.Equal(0, part);
        }

        [Fact]
        public void Hd700DayProgramListIsHd700s()
        {
            RecPropertiesHd700v22x props = new RecPropertiesHd700v22x();
            props.InitFuncs(false);
            // the four programs' maximum rate: HD700's first choice at the default size (0 is none, the reader refuses it)
            for (int i = 0; i < 4; i++) Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.SchCamMaxRecRate, i, 2));
            string file = Path.Combine(m_dir, "hd700.bin");
            Assert.True(new DataFileCtrlHd700v22x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "0", "en", "0", Asm, "HD700v22x", file }, false));

            // A day's time table form opens its program list ("Label Display") with HD700's two-condition rates.
            var day = new Lorvolin.Bus.AdminConsole.PropEditor.RecHD600.SchTimeTblForm();
            day.Show();
            Application.DoEvents();
            Type opened = null;
            // The timer matches the HD600 list type and types derived from it, records the runtime
            // type of the opened list and closes it to end its modal loop.
            Timer list = OnDialog<Lorvolin.Bus.AdminConsole.PropEditor.RecHD600.SchProgramListForm>(f => { opened = f.GetType(); f.Close(); });
            ((Button)day.Controls.Find("btnPgDisplay", true).Single()).PerformClick();
            list.Stop();
            day.Close();
            // Checks the exact type, so an HD600 list opened in place of the HD700 one fails here.
            Assert.Equal(typeof(Lorvolin.Bus.AdminConsole.PropEditor.RecHD700.SchProgramListFormHD700), opened);
        }

        [Fact]
        public void OpensEditsAndSavesAnNd400File()
        {
            string file = WriteNd4V55x("12345");
            Assert.Equal(0, Program.Start(new[] { "0", "en", "0", Asm, "Nd4V55x", file }, false));
            string pass = null;
            // Reading the password straight after Start shows the file was loaded into
            // MainApp.PropRec.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasLockPass, ref pass);
            Assert.Equal("12345", pass);

            PageRecSrvNtp page = ShowPage<PageRecSrvNtp>();
            SetText(page, "txtNtpSrvAdr", "ntp.example");
            // SaveProperties moves the text box value into MainApp.PropRec and is expected to mark
            // it changed.
            Assert.True(page.SaveProperties());
            Assert.True(MainApp.PropRec.IsChanged);

            // MainForm saves through the same writer once its save dialog has a name.
            string saved = Path.Combine(m_dir, "saved.bin");
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, saved, MainApp.PropRec));
            RecordingPropertiesV55 back = new RecordingPropertiesV55();
            back.InitFuncs(false);
            Assert.True(new DataFileNd4V51x().Load((int)DataFileCtrl.FileType.Bin, saved, back));
            string ntp = null;
            back.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref ntp);
            Assert.Equal("ntp.example", ntp);
        }

        /// <summary>
        /// A special day follows schedule 1, whose first period is set and the others empty; taking
        /// the day's time table with OK keeps the special day, as the schedule still has a period.
        /// </summary>
        [Fact]
        public void OkOnAScheduleWithAnEmptyPeriodKeepsItsSpecialDay()
        {
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            int[] kinds = { (int)RecProperties.PropRecKind.SchTimeStartHour, (int)RecProperties.PropRecKind.SchTimeStartMin,
                (int)RecProperties.PropRecKind.SchTimeEndHour, (int)RecProperties.PropRecKind.SchTimeEndMin };
            // Only period 0 gets 8:00 to 17:00.
            int[] times = { 8, 0, 17, 0 };
            for (int i = 0; i < kinds.Length; i++)
            {
                Assert.Equal(0, props.SetValue(kinds[i], 0, 0, times[i]));
            }
            int periods = 0;
            props.GetArrayLength(128, ref periods); // the time table form's row count
            Assert.True(1 < periods);
            for (int j = 1; j < periods; j++)
            {
                // Periods from 1 onward get 99 in each of the four time fields.
                foreach (int kind in kinds) Assert.Equal(0, props.SetValue(kind, 0, j, 99));
            }
            // Special day 0 gets month 5, day 3 and SchSpecialDate 1; the test expects
            // SchSpecialDate still to be 1 after OK.
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.SchSpecialMonth, 0, 5));
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.SchSpecialDay, 0, 3));
            Assert.Equal(0, props.SetValue((int)RecProperties.PropRecKind.SchSpecialDate, 0, 1));
            string file = Path.Combine(m_dir, "nd4.bin");
            Assert.True(new DataFileNd4V51x().Save((int)DataFileCtrl.FileType.Bin, file, props));
            Assert.Equal(0, Program.Start(new[] { "0", "en", "0", Asm, "Nd4V55x", file }, false));

            PageRecSchTimeTbl page = ShowPage<PageRecSchTimeTbl>();
            bool shown = false;
            Timer ok = OnDialog<SchTimeTblForm>(f =>
            {
                shown = true;
                ((Button)f.Controls.Find("btnSave", true).Single()).PerformClick();
            });
            // 0.Equals(b.Tag) compares against a boxed int and is false for a null or non-int Tag;
            // Single needs exactly one button tagged 0.
            All(page).OfType<Button>().Single(b => 0.Equals(b.Tag)).PerformClick();
            ok.Stop();
            Assert.True(shown);

            int date = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SchSpecialDate, 0, ref date);
            Assert.Equal(1, date);
        }

        [Fact]
        public void NetworkPortsAreCheckedAgainstThePortsInUse()
        {
            RecordingPropertiesV55 props = new RecordingPropertiesV55();
            props.InitFuncs(false);
            // No file or Program.Start is needed; CheckValue runs on fresh properties. 8080 and
            // 2121 must give 0, 21 a nonzero result for HTTP.
            Assert.Equal(0, props.CheckValue((int)RecProperties.PropRecKind.NetHttpProt, "8080"));
            Assert.NotEqual(0, props.CheckValue((int)RecProperties.PropRecKind.NetHttpProt, "21"));
            Assert.Equal(0, props.CheckValue((int)RecProperties.PropRecKind.NetFtpProt, "2121"));
        }

        [Fact]
        public void PageRefusesALockPasswordItsCheckRejectsAndUnknownModelsGetNoEditor()
        {
            string file = WriteNd4V55x("12345");
            // An unknown model gives 3; the second start on the same file must still succeed.
            Assert.Equal(3, Program.Start(new[] { "0", "en", "0", Asm, "Nd9V99x", file }, false));
            Assert.Equal(0, Program.Start(new[] { "0", "en", "0", Asm, "Nd4V55x", file }, false));

            PageRecBasBasic page = ShowPage<PageRecBasBasic>();
            // The test expects the page's check to reject "4321".
            SetText(page, "txtLockPass", "4321");
            // The refusal shows a message box; close it from its own modal loop.
            Timer closer = new Timer { Interval = 300 };
            // Closes every form other than the host and the main form, whatever buttons it has.
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_host && f != MainApp.MainForm).ToList())
                {
                    f.Close();
                }
            };
            closer.Start();
            // SaveProperties blocks while the message box is shown; the closer timer runs inside
            // that box's loop.
            bool saved = page.SaveProperties();
            closer.Stop();

            Assert.False(saved);
            string pass = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SysBasLockPass, ref pass);
            // The refused value must not reach MainApp.PropRec, so the password loaded from the
            // file stays.
            Assert.Equal("12345", pass);
        }
    }
}
