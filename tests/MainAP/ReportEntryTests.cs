/*
 * Rebuilds the application's start-up state on the backup databases: the ASDB remote object, one
 * recorder with one camera, EquipmentManager loaded from the database, the settings and the ADMIN
 * user. It then adds one alarm log entry for that recorder's camera. Next it creates
 * ReportEntryForm by reflection from the assembly of IReportEntryOwner, passing a do-nothing
 * owner, and calls the form's private members directly. The "all" click handler fills the list,
 * and OutputCsv writes the file. The test checks the single list row and the CSV's two lines, then
 * unloads the user and deletes the CSV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Xunit;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// Report entry: the report entry form this program builds (the console's source, handed
    /// its main window as IReportEntryOwner) lists the alarm log of a registered recorder through
    /// the ASDB remote object on the template databases, as its "all" button does, and saves the
    /// list as CSV, as its file output does. The recorder is read into EquipmentManager as the
    /// program's start does. The main window is not built yet, so a plain owner stands in for it.
    /// </summary>
    [Collection("AsDB databases")]
    public class ReportEntryTests
    {
        /// <summary>
        /// Every state query answers false, setters just store the paths, and no download control
        /// is provided.
        /// </summary>
        private class Owner : IReportEntryOwner
        {
            public IReportEntryDownload DownloadCommonControl { get { return null; } }
            public void StopImageArea() { }
            public void SetDownloadEnabled(bool enabled) { }
            public bool CheckPosNotesState() { return false; }
            public bool IsDownloadingForm() { return false; }
            public bool IsDownloadingFormForPos() { return false; }
            public string StillPicturePath { get; set; }
            public string DownloadPath { get; set; }
            public string GraphPath { get; set; }
        }

        /// <summary>
        /// One recorder with a single camera on channel 1 named Entrance, the name the test looks
        /// for in both the list and the CSV.
        /// </summary>
        private static EquipmentModel Recorder()
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = eq.DispCatalogName = eq.BaseCatalogName = "HD300";
            eq.VersionNo = "1.00";
            eq.EquipmentName = "Report recorder";
            eq.EquipmentType = (int)DBEquipmentType.Recorder;
            eq.IPAddress = "127.0.0.23";
            eq.HttpPortNo = 80;
            eq.MacAddress = eq.TimeZoneArea = "";
            eq.EquipmentLoginId = "admin";
            eq.EquipmentLoginPass = "pass";
            eq.CameraList = new SortedList<int, CameraModel>();
            CameraModel cam = new CameraModel();
            cam.CameraName = "Entrance";
            cam.ChannelId = 1;
            cam.CatalogName = cam.DispCatalogName = cam.BaseCatalogName = "H265_CAMERA";
            cam.VersionNo = "1.00";
            cam.GetTarget = 1;
            cam.CameraLogId = cam.CameraLogPass = cam.CipherKey = cam.FourStreamChName = "";
            cam.IPAddress = eq.IPAddress;
            eq.CameraList.Add(1, cam);
            return eq;
        }

        /// <summary>
        /// Writes one alarm log row stamped with the current time by filling SqlLogInfo's model and
        /// running its register command on the LogInfo connection.
        /// </summary>
        private static void AddAlarmLog(int equipmentId, int cameraId, string note)
        {
            AsDateTime now = AsDateTime.FromNow();
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)LogStatus.AlarmLog;
                // The time is stored as GMT, with its time zone and summer time flag kept beside
                // it.
                model.OutbreakTime = now.Gmt;
                model.TimeZone = now.TimeZone;
                model.SummerTimesFlag = now.Summertime;
                model.LogContents = "VMD ALARM";
                model.LogEquipmentSeq = equipmentId;
                model.LogCameraSeq = cameraId;
                model.ScreenId = string.Empty;
                model.Note = note;
                // The return value of the transaction is not checked here.
                SQLiteDBConnection.ExecTransCommand("LogInfo", sql.RegisterLogInfoExecTrans, 0, 1000);
            }
        }

        /// <summary>
        /// Invokes a non-public instance method by name. GetMethod returns null if the name is
        /// absent, so a renamed member fails with NullReferenceException. An exception thrown
        /// inside the method comes back wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(Form form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        [Fact]
        public void AlarmLogIsListedAndSavedAsCsv()
        {
            // The backup folder sits beside the GUI assembly; every .db in it is copied over the
            // database folder.
            string backup = Path.Combine(Path.GetDirectoryName(typeof(LogOnForm).Assembly.Location), "backup");
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            // Registered before AddEquipmentInfo below, which goes through this remote object.
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            EquipmentModel recorder = Recorder();
            // The EquipmentId and camera CameraId used for the alarm log later are read from this
            // same object after the call.
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorder));
            // As at the program's start in a new process: the recorders' keys, then their objects.
            EquipmentManager.ClearEquipmentKeyList();
            new AsLogicMain(AsLogicMain.AppType.Operation).Initialize();
            // Load runs after the insert above, so the new recorder is among the loaded equipment.
            EquipmentManager.Instance.Load();
            SettingData.Instance.ReadSettingData();
            using (LogOnUserInfoProvider user = new LogOnUserInfoProvider())
            {
                user.UserId = "ADMIN";
                // The form is created under the ADMIN user loaded here; the finally block unloads
                // it.
                Assert.True(PermissionController.Instance.LoadUserInfo(user));
            }
            // Added after the equipment and user are loaded; the note text is what the CSV check
            // looks for.
            AddAlarmLog(recorder.EquipmentId, recorder.CameraList[1].CameraId, "left at the gate");

            // Looked up by full name in the assembly that defines IReportEntryOwner; GetType
            // returns null on a mismatch, and CreateInstance then throws ArgumentNullException.
            Type formType = typeof(IReportEntryOwner).Assembly.GetType("Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain.ReportEntryForm");
            // Fixed temp path; the finally block deletes it whether or not the asserts pass.
            string csv = Path.Combine(Path.GetTempPath(), "report-entry-test.csv");
            try
            {
                using (Form form = (Form)Activator.CreateInstance(formType, new Owner()))
                {
                    // Called with null sender and event arguments.
                    Call(form, "picReportEntryDispAll_MouseClick", null, null);

                    // The private list field is read by reflection; Assert.Single requires that
                    // the databases yield no other listed entry.
                    ListView list = (ListView)formType.GetField("lvwReportList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ListViewItem item = Assert.Single(list.Items.Cast<ListViewItem>());
                    Assert.Contains(item.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text == "Entrance");

                    Call(form, "OutputCsv", csv);
                }
                // Read back as Shift_JIS; two lines are expected, a first line and the one alarm
                // row, which must carry both the camera name and the note.
                string[] lines = File.ReadAllLines(csv, Encoding.GetEncoding("Shift_JIS"));
                Assert.Equal(2, lines.Length);
                Assert.Contains("Entrance", lines[1]);
                Assert.Contains("left at the gate", lines[1]);
            }
            finally
            {
                // Unloaded here because the class has no Dispose of its own.
                PermissionController.Instance.UnloadUserInfo();
                File.Delete(csv);
            }
        }
    }
}
