using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// The operation application's log-on form (LogOnForm, its OK button) against the
    /// template databases the build makes in backup\, placed where SQLiteDBConnection opens them
    /// (as the installer places them). The operation log goes to the ASDB remote object, hosted
    /// here as the ASDB service hosts it. The form's message boxes are answered by closing them,
    /// as a user closing the box would.
    /// </summary>
    [Collection("AsDB databases")]
    public class LogOnTests
    {
        internal static void PlaceTemplateDatabases()
        {
            string backup = Path.Combine(Path.GetDirectoryName(typeof(LogOnForm).Assembly.Location), "backup");
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            // All of them: the log-on writes its log rows to the attached log databases.
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject("ASDBRemoteObject");
        }

        /// <summary>
        /// Clicks OK on the log-on form with the given account; every message box it opens is
        /// answered OK (to the initial password's notice: change it, which the change form then
        /// gets) and its caption returned.
        /// </summary>
        internal static List<string> LogOn(LogOnForm form, string userId, string password)
        {
            List<string> messages = new List<string>();
            form.UserId = userId;
            form.Password = password;
            using (Timer closer = new Timer())
            {
                closer.Interval = 200;
                closer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open != form)
                        {
                            messages.Add(open.Text);
                            if (open is PasswordChangeForm)
                            {
                                // the initial password's change, filled in as the notice asks
                                open.Controls.Find("txtOldPasword", true)[0].Text = password;
                                open.Controls.Find("txtNewPassword", true)[0].Text = "Gate2024";
                                open.Controls.Find("txtNewPasswordConfirmation", true)[0].Text = "Gate2024";
                                ((Button)open.Controls.Find("btnLogOnOK", true)[0]).PerformClick();
                            }
                            else
                            {
                                open.DialogResult = DialogResult.OK;
                            }
                        }
                    }
                };
                closer.Start();
                // A button clicks only while its form is shown.
                form.Show();
                ((Button)form.AcceptButton).PerformClick();
                closer.Stop();
            }
            return messages;
        }

        [Fact]
        public void DefaultAdministratorLogsOn()
        {
            PlaceTemplateDatabases();
            // The start's settings hold no value SettingData refuses (it says so on the console).
            TextWriter console = Console.Out;
            StringWriter said = new StringWriter();
            Console.SetOut(said);
            try
            {
                SettingData.Instance.ReadSettingData();
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal(string.Empty, said.ToString());
            using (LogOnForm form = new LogOnForm())
            {
                try
                {
                    // The initial administrator password is reported and, with the shipped password
                    // strength on, has to be changed before the log-on goes through.
                    List<string> messages = LogOn(form, "ADMIN", "12345");
                    Assert.Equal(2, messages.Count);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal(AdminType.Admin, form.AdminFlag);
                    Assert.Equal("ADMIN", PermissionController.Instance.LogOnUserInfo.UserId);
                    Assert.True(PermissionController.Instance.LogOnUserInfo.CameraPartition.IsAllCameraUsage);
                }
                finally
                {
                    PermissionController.Instance.UnloadUserInfo();
                }
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheFormStaysOpen()
        {
            PlaceTemplateDatabases();
            SettingData.Instance.ReadSettingData();
            using (LogOnForm form = new LogOnForm())
            {
                List<string> messages = LogOn(form, "ADMIN", "54321");

                // One "Log on" message (LOF_MSG_LOGIN_TITLE) tells the user; nobody is logged on.
                Assert.Equal(new[] { "Log on" }, messages);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.False(PermissionController.Instance.IsLogOn);
            }
        }
    }
}
