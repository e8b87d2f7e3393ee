using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.SetupAp
{
    /// <summary>
    /// The setup application (011 + 015) on the template databases the build makes in bin\backup,
    /// placed where SQLiteDBConnection opens them (as the installer places them).
    /// </summary>
    [Collection("AsDB databases")]
    public class SetupApTests
    {
        private static string DbFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db"); }
        }

        private static void PlaceTemplateDatabases()
        {
            string backup = Path.Combine(Path.GetDirectoryName(typeof(LogOnUserInfoProvider).Assembly.Location), "backup");
            Directory.CreateDirectory(DbFolder);
            foreach (string file in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(file, Path.Combine(DbFolder, Path.GetFileName(file)), true);
            }
        }

        /// <summary>The start reads the language and region first (Program.Main: SetupData.ReadSetupData).</summary>
        private static void ReadSetupData()
        {
            Type setupData = typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetMethod("ReadSetupData").Invoke(setupData.GetProperty("Instance").GetValue(null, null), null);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private static void ExecuteOn(string db, string sql, params object[] values)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + Path.Combine(DbFolder, db)))
            {
                c.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The template database's administrator logs on with the initial password, which
        /// the log-on has changed first (its notice accepted, the change form filled in: with the
        /// shipped password strength on, the new password needs upper and lower case and a digit);
        /// the new password is stored, and the main form then opens on the System category.
        /// </summary>
        [Fact]
        public void InitialAdministratorPasswordIsChangedAndTheMainFormOpensOnTheSystemCategory()
        {
            PlaceTemplateDatabases();
            ReadSetupData();
            // What SetLoginInfo takes from a PC licence; this machine has none registered.
            ConstantManager.LineupValue lineup = ConstantManager.Lineup;
            ConstantManager.Lineup = ConstantManager.LineupValue.ASM200;
            try
            {
                List<string> opened = new List<string>();
                using (LogOnForm logOn = new LogOnForm())
                using (Timer answer = new Timer { Interval = 200 })
                {
                    answer.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != logOn).ToList())
                        {
                            opened.Add(open.GetType().Name);
                            if (open.GetType().Name == "PasswordChangeForm")
                            {
                                Field<TextBox>(open, "txtOldPasword").Text = "12345";
                                Field<TextBox>(open, "txtNewPassword").Text = "Gate2024";
                                Field<TextBox>(open, "txtNewPasswordConfirmation").Text = "Gate2024";
                                Call(open, "btnOK_Click", null, EventArgs.Empty);
                            }
                            else
                            {
                                open.DialogResult = DialogResult.OK;
                            }
                        }
                    };
                    answer.Start();
                    Field<TextBox>(logOn, "txtUserName").Text = "ADMIN";
                    Field<TextBox>(logOn, "txtUserPassword").Text = "12345";
                    Call(logOn, "btnOk_Click", null, EventArgs.Empty);

                    Assert.Equal(new[] { "MessageBoxForm", "PasswordChangeForm" }, opened.Distinct().ToArray());
                    Assert.Equal(DialogResult.OK, logOn.DialogResult);
                    Assert.Equal("ADMIN", logOn.UserId);
                    Assert.Equal(AdminType.Admin, logOn.AdminFlag);
                }
                int adminFlag, userSeq;
                using (SettingAuthentication authentication = new SettingAuthentication())
                {
                    Assert.Equal(0, authentication.UserAuthentication("ADMIN", "Gate2024", out adminFlag, out userSeq));
                }

                using (SetupMainForm main = new SetupMainForm())
                {
                    main.Show();
                    Application.DoEvents();
                    TabControl tabs = Field<TabControl>(main, "tabMain");
                    Assert.Contains(tabs.TabPages.Cast<TabPage>(), p => p.Controls[0] is MiddleItemSystemMain);
                    Assert.Contains(tabs.TabPages.Cast<TabPage>(), p => p.Controls[0] is MiddleItemSystemPerformance);
                    main.Close();
                }
            }
            finally
            {
                ConstantManager.Lineup = lineup;
            }
        }

        /// <summary>
        /// Log-on input rules: user ID 4 to 14 characters, password 4 to 32 with the shipped
        /// password strength on.
        /// </summary>
        [Theory]
        [InlineData("ADMIN", "12345", true)]
        [InlineData("ADM", "12345", false)]
        [InlineData("ADMIN", "Gate2024Gate2024Gate2024Gate20241", false)]
        public void LogOnInputIsCheckedForLength(string userId, string password, bool accepted)
        {
            ReadSetupData();
            using (LogOnForm logOn = new LogOnForm())
            {
                Field<TextBox>(logOn, "txtUserName").Text = userId;
                Field<TextBox>(logOn, "txtUserPassword").Text = password;
                Assert.Equal(accepted, (bool)Call(logOn, "CheckAdminUserInfo"));
            }
        }

        /// <summary>
        /// Password expiry (the check the log-on runs through User.CheckLimitDateTime): with the
        /// 31-day limit on, a password changed today is valid and one changed 31 days ago has expired.
        /// </summary>
        [Fact]
        public void PasswordExpiresWhenTheLimitIsReached()
        {
            PlaceTemplateDatabases();
            ExecuteOn("asdb.db", "UPDATE T_MSYSTEM_SETTING SET LIMIT_DAYS_FLG = 1, LIMIT_DAYS = 31");

            ExecuteOn("asdb.db", "UPDATE T_MUSER SET UPD_PASS_DATETIME = @p0 WHERE USER_SEQ = 1", DateTime.Now);
            Assert.True(new User().CheckLimitDateTime("ADMIN", false));

            ExecuteOn("asdb.db", "UPDATE T_MUSER SET UPD_PASS_DATETIME = @p0 WHERE USER_SEQ = 1", DateTime.Now.AddDays(-31));
            Assert.False(new User().CheckLimitDateTime("ADMIN", false));
        }

        /// <summary>
        /// On the shipped template: the System page "Text on the picture" opens (its read takes
        /// the defaults from aplxml\constants.xml) showing the text off at the first position, and its
        /// Set stores the choice, which the page shows when opened again, with the template's font size
        /// as the viewers read it; the Monitor page "Live" opens with the template's sequence interval
        /// among its choices and its Set stores it; the Maintenance page "Auto delete" shows the
        /// template's period and its Set keeps it.
        /// </summary>
        [Fact]
        public void TextOnThePictureLiveAndAutoDeletePagesSetOnTheShippedTemplate()
        {
            PlaceTemplateDatabases();
            ReadSetupData();
            Type setupData = typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetProperty("AdminFlag").SetValue(setupData.GetProperty("Instance").GetValue(null, null), AdminType.Admin, null);
            for (int open = 0; open < 2; open++)
            {
                using (MiddleItemSystemDispText page = new MiddleItemSystemDispText())
                {
                    page.CreateControl();
                    RadioButton on = Field<RadioButton>(page, "rdoDispTextOn");
                    ComboBox position = Field<ComboBox>(page, "cboDispPosition");
                    Assert.Equal(open == 1, on.Checked);
                    Assert.Equal(open == 1 ? 4 : 0, position.SelectedIndex);
                    on.Checked = true;
                    position.SelectedIndex = 4;
                    Call(page, "btnDispTextSet_Click", null, EventArgs.Empty);
                }
            }
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel viewer;
            using (SystemSetting system = new SystemSetting())
            {
                system.GetSystemSetting(out viewer);
            }
            Assert.Equal(new[] { 1, 64 }, new[] { viewer.CameraTitleUseFlag ? 1 : 0, viewer.CameraTitleFontSize });
            using (MiddleItemMonitorLive page = new MiddleItemMonitorLive())
            {
                page.CreateControl();
                Assert.Equal(5000, Field<ComboBox>(page, "cboStartMonitorSequence").SelectedValue);
                Assert.Empty(EquipmentRegistrationTests.ClosingMessageBoxes(() => Call(page, "btnSet_Click", null, EventArgs.Empty)));
            }
            LiveMonitorSettingModel live;
            AutoDeleteSettingModel shipped, autoDelete;
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetLiveMonitorInfo(out live);
                setting.GetAutoDeleteInfo(out shipped);
            }
            Assert.True(live.MonitorUseFlag);
            Assert.Equal(5000, live.SequenceInterval);
            using (MiddleItemMaintenanceDelete page = new MiddleItemMaintenanceDelete())
            {
                page.CreateControl();
                Assert.Equal(shipped.LogSaveDays, Field<ComboBox>(page, "cboSavingTermOpeLog").SelectedValue);
                Call(page, "btnSet_Click", null, EventArgs.Empty);
            }
            using (SettingSystemSetting setting = new SettingSystemSetting())
            {
                setting.GetAutoDeleteInfo(out autoDelete);
            }
            Assert.Equal(shipped.LogSaveDays, autoDelete.LogSaveDays);
        }

        /// <summary>
        /// The external device page "Mail server": the user switches to automatic sending, types a
        /// server address, clears the port, goes back to manual sending and presses Set; manual
        /// sending and the address are stored, and the port keeps its value.
        /// </summary>
        [Fact]
        public void MailServerManualSendingIsSetWithTheDisabledPortLeftEmpty()
        {
            PlaceTemplateDatabases();
            Type setupData = typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetProperty("AdminFlag").SetValue(setupData.GetProperty("Instance").GetValue(null, null), AdminType.Admin, null);
            using (MiddleItemExDeviceMailServer page = new MiddleItemExDeviceMailServer())
            {
                page.CreateControl();
                Field<RadioButton>(page, "rbtnMailTransmissionMethodAuto").Checked = true;
                Field<TextBox>(page, "txtMailServerAddress").Text = "192.168.0.25";
                Field<TextBox>(page, "txtMailServerPort").Text = "";
                Field<RadioButton>(page, "rbtnMailTransmissionMethodManual").Checked = true;
                Assert.Empty(EquipmentRegistrationTests.ClosingMessageBoxes(() => Call(page, "btnSet_Click", null, EventArgs.Empty)));
            }
            MailServerSettingModel stored;
            using (MailServerSetting setting = new MailServerSetting())
            {
                setting.GetMailServerSetting(out stored);
            }
            Assert.Equal(new[] { 0, 25 }, new[] { stored.TransmissionMethod, stored.MailServerPort });
            Assert.Equal("192.168.0.25", stored.MailServerIpAddress);
        }

        /// <summary>
        /// Backup, as the maintenance page's Save button runs it: the file chosen in the save
        /// dialog gets the setting database (the settings are stored first, then SqlMaintenance
        /// exports the databases, with its licence lookup over the IPC channel, and the page's
        /// progress handler copies them to the file), and the page reports success.
        /// </summary>
        [Fact]
        public void DatabaseBackupIsWrittenToTheChosenFile()
        {
            PlaceTemplateDatabases();
            ReadSetupData();
            Type setupData = typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetProperty("AdminFlag").SetValue(setupData.GetProperty("Instance").GetValue(null, null), AdminType.Admin, null);
            string file = Path.Combine(Path.GetTempPath(), "setup-backup-" + Guid.NewGuid().ToString("N") + ".bak");
            List<string> messages = new List<string>();
            try
            {
                using (MiddleItemMaintenanceManagement page = new MiddleItemMaintenanceManagement())
                using (Timer answer = new Timer { Interval = 200 })
                {
                    page.CreateControl();
                    using (new WinFormsPostsToThisThread(page))
                    {
                        SaveFileDialog dialog = Field<SaveFileDialog>(page, "saveFileDialog");
                        // The user types the file's name into the save dialog and presses its Save
                        // button; each message box after it is read and closed.
                        answer.Tick += (sender, e) =>
                        {
                            Form dialogForm = (Form)typeof(FileDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                            if (dialogForm.Visible)
                            {
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                                return;
                            }
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                                box.Close();
                            }
                        };
                        answer.Start();
                        Call(page, "btnSave_Click", null, EventArgs.Empty);
                    }
                }
                Assert.Equal(new[] { new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(LogOnForm).Assembly).GetString("MNT_MSG_TEXT_RESULT_OK") }, messages);
                using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file))
                {
                    c.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM T_MUSER", c))
                    {
                        Assert.Equal(1L, (long)cmd.ExecuteScalar());
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Logs: the maintenance log page lists the system error log with the text of each
        /// entry, read from the log texts the operation application (asm200ope) carries.
        /// </summary>
        [Fact]
        public void SystemErrorLogIsListedWithItsText()
        {
            PlaceTemplateDatabases();
            ReadSetupData();
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            using (LogInfo log = new LogInfo())
            {
                log.AddSystemErrorLog("SYS_LOG_SETUPSOFT_START", 0, 0, 0);
            }
            using (MiddleItemMaintenanceASLog page = new MiddleItemMaintenanceASLog())
            {
                page.CreateControl();
                Call(page, "MiddleItemMaintenanceASLog_Load", null, EventArgs.Empty);
                ComboBox kind = Field<ComboBox>(page, "cboSelectingLog");
                kind.SelectedIndex = kind.Items.IndexOf(new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(LogOnForm).Assembly).GetString("MNT_CTL_SYSTEM_ERROR_LOG"));
                Call(page, "btnSearch_Click", null, EventArgs.Empty);

                ListViewItem row = Assert.Single(Field<ListView>(page, "lvwLogList").Items.Cast<ListViewItem>());
                Assert.Equal("Setup software started", row.SubItems[1].Text);
            }
        }

        /// <summary>
        /// Controller numbering CSV: one line per list row, its columns joined by commas in
        /// list order, with no separator before the first column or after the last.
        /// </summary>
        [Fact]
        public void ControllerGroupNumbersAreWrittenOneRowPerLineCommaSeparated()
        {
            using (MiddleItemControllerGroupNumber page = new MiddleItemControllerGroupNumber())
            using (ListView list = new ListView())
            {
                list.Items.Add(new ListViewItem(new[] { "1", "Entrance", "4" }));
                list.Items.Add(new ListViewItem(new[] { "2", "", "9" }));

                Collection<StringBuilder> csv = (Collection<StringBuilder>)Call(page, "CreateCsvCollection", list);

                Assert.Equal(new[] { "1,Entrance,4", "2,,9" }, csv.Select(sb => sb.ToString()).ToArray());
            }
        }
    }
}
