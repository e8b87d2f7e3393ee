/*
 * Drives the setup program's camera forms against a database built by the constructor. The
 * constructor copies the template databases, registers the database remote object, adds a recorder
 * with three cameras through that object, reads the recorder back as the equipment page lists it,
 * and logs on as administrator. Each test shows a form, sets controls reached through reflection
 * on its private fields, invokes a private click handler, and checks what reached the database or
 * the model. Dispose only unloads the user; the next constructor resets the database files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Tests.SetupAp
{
    /// <summary>
    /// The equipment page's camera setting form for an ND400 recorder with three cameras,
    /// registered through the ASDB remote object; the administrator is logged on as the setup
    /// program does after its log-on form.
    /// </summary>
    [Collection("AsDB databases")]
    public class CameraSettingFormTests : IDisposable
    {
        /// <summary>
        /// The recorder as read back from the database, so it carries the equipment and camera ids
        /// assigned on insert, which the tests compare against.
        /// </summary>
        private readonly EquipmentModel m_recorder;

        public CameraSettingFormTests()
        {
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            Directory.CreateDirectory(db);
            // Every template database is copied, not only asdb.db, overwriting whatever earlier
            // tests left.
            foreach (string file in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup"), "*.db"))
            {
                File.Copy(file, Path.Combine(db, Path.GetFileName(file)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);

            EquipmentModel recorder = new EquipmentModel();
            recorder.CatalogName = recorder.DispCatalogName = recorder.BaseCatalogName = "ND400";
            recorder.VersionNo = "2.00";
            recorder.EquipmentName = "Store";
            recorder.EquipmentType = (int)DBEquipmentType.Recorder;
            recorder.IPAddress = "127.0.0.40";
            recorder.MacAddress = recorder.TimeZoneArea = "";
            recorder.EquipmentLoginId = "admin";
            recorder.EquipmentLoginPass = "pass";
            recorder.CameraList = new SortedList<int, CameraModel>();
            // Channels 1 to 3 are registered, each keyed by its channel in CameraList with
            // pan-tilt type 2. The forms therefore have three filled camera rows, and the fourth
            // row stays empty.
            foreach (int ch in new[] { 1, 2, 3 })
            {
                CameraModel cam = new CameraModel();
                cam.CameraName = "cam" + ch;
                cam.ChannelId = ch;
                cam.CatalogName = cam.DispCatalogName = cam.BaseCatalogName = "H265_CAMERA";
                cam.VersionNo = "1.00";
                cam.GetTarget = 1;
                cam.PanTiltType = 2;
                cam.CompressType = 3;
                cam.CameraLogId = cam.CameraLogPass = cam.CipherKey = cam.FourStreamChName = "";
                cam.IPAddress = "192.168.0.3" + ch;
                recorder.CameraList.Add(ch, cam);
            }
            // The list is read afresh below instead of using this object, so m_recorder matches
            // what the equipment page would pass to the forms.
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref recorder));

            // the recorder as the equipment page lists it
            Collection<EquipmentModel> recorders;
            new EquipmentSetting().GetEquipmentInfoList(EquipmentSetting.EquipmentTypeRecorder, out recorders);
            m_recorder = recorders.Single();

            // SetupData is found by its full name through reflection. Its static Instance property
            // is read so that AdminFlag can be set, as the setup program's log-on would do.
            Type setupData = typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetProperty("AdminFlag").SetValue(setupData.GetProperty("Instance").GetValue(null, null), AdminType.Admin, null);
            // The provider is needed only while PermissionController loads the user, so it is
            // disposed straight after.
            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = "ADMIN";
                PermissionController.Instance.LoadUserInfo(provider);
            }
        }

        public void Dispose()
        {
            // PermissionController is a shared instance, so the user is unloaded to keep this
            // log-on out of other tests.
            PermissionController.Instance.UnloadUserInfo();
        }

        private static T Field<T>(object o, string name)
        {
            // Only private instance fields declared on the form's runtime type are found. For any
            // other name GetField returns null, and the GetValue call then throws.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Arguments are passed in order; the click handlers here get null as sender and
            // EventArgs.Empty. An unknown name gives null, and Invoke then throws.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void NamesAndCameraTypeChangedInTheFormAreSavedForTheRecordersCameras()
        {
            using (MiddleItemEquipmentCameraSettingForm form = new MiddleItemEquipmentCameraSettingForm(m_recorder))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("cam1", Field<TextBox>(form, "txtCameraName01").Text);
                // Only three cameras exist, so the fourth row's name box is disabled.
                Assert.False(Field<TextBox>(form, "txtCameraName04").Enabled);

                Field<TextBox>(form, "txtCameraName01").Text = "Entrance gate";
                Field<TextBox>(form, "txtCameraName02").Text = "Cash desk";
                Field<ComboBox>(form, "cboPanTiltType01").SelectedValue = 5;
                Call(form, "btnOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Collection<CameraModel> cameras = new Collection<CameraModel>();
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(ref cameras));
            // Filtering by the recorder's equipment id and ordering by channel lines the saved
            // rows up with name boxes 01 to 03.
            CameraModel[] saved = cameras.Where(c => c.EquipmentId == m_recorder.EquipmentId).OrderBy(c => c.ChannelId).ToArray();
            Assert.Equal(new[] { "Entrance gate", "Cash desk", "cam3" }, saved.Select(c => c.CameraName).ToArray());
            // Camera 1 carries the 5 chosen in its combo box; cameras 2 and 3 keep the 2 they were
            // registered with.
            Assert.Equal(new[] { 5, 2, 2 }, saved.Select(c => c.PanTiltType).ToArray());
        }

        /// <summary>
        /// The HD600 recorder's camera form (opened from the equipment page for an HD600): after
        /// Set, each camera keeps its own address, compression, resolution and frame rate.
        /// </summary>
        [Fact]
        public void Hd600CameraFormKeepsEachCamerasOwnSettings()
        {
            // This model is never stored in the database. The form writes its results back into
            // this object's CameraList, which is checked after the form is disposed.
            EquipmentModel hd600 = new EquipmentModel();
            hd600.CatalogName = hd600.DispCatalogName = "HD600";
            hd600.CameraList = new SortedList<int, CameraModel>();
            foreach (int ch in new[] { 1, 2, 3 })
            {
                CameraModel cam = new CameraModel();
                cam.CameraName = "cam" + ch;
                cam.ChannelId = ch;
                cam.DispCatalogName = "HD600";
                cam.PanTiltType = 1;
                cam.GetTarget = ch;
                cam.IPAddress = "192.168.0.3" + ch;
                cam.CompressType = ch;
                cam.ResolutionType = ch;
                // Each camera gets values derived from its channel (channel 2: compression 2,
                // resolution 2, frame rate 10), so a value copied from another camera would show.
                cam.FrameRate = 5 * ch;
                hd600.CameraList.Add(ch, cam);
            }
            using (MiddleItemEquipmentHd600CameraSettingForm form = new MiddleItemEquipmentHd600CameraSettingForm(hd600, SetupEditType.UpdateType, 1, 16))
            {
                form.Show();
                Application.DoEvents();
                Field<TextBox>(form, "txtCameraName02").Text = "Cash desk";
                Call(form, "btnSet_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // SortedList.Values come in key order, so the arrays below run from channel 1 to
            // channel 3.
            CameraModel[] saved = hd600.CameraList.Values.ToArray();
            Assert.Equal(new[] { "cam1", "Cash desk", "cam3" }, saved.Select(c => c.CameraName).ToArray());
            Assert.Equal(new[] { "192.168.0.31", "192.168.0.32", "192.168.0.33" }, saved.Select(c => c.IPAddress).ToArray());
            Assert.Equal(new[] { 1, 2, 3 }, saved.Select(c => c.CompressType).ToArray());
            Assert.Equal(new[] { 1, 2, 3 }, saved.Select(c => c.ResolutionType).ToArray());
            Assert.Equal(new[] { 5f, 10f, 15f }, saved.Select(c => c.FrameRate).ToArray());
        }

        /// <summary>
        /// The user registration's camera form on this recorder, whose first camera heads the tree
        /// with the others below it: the user checks the first two cameras and presses OK; both
        /// are in the user's camera partition.
        /// </summary>
        [Fact]
        public void CamerasCheckedBelowTheRecordersFirstCameraAreInTheUsersPartition()
        {
            UserSettingDataModel user = new UserSettingDataModel();
            using (MiddleItemUserCameraRegisterForm form = new MiddleItemUserCameraRegisterForm(user, SetupEditType.AddType))
            {
                form.Show();
                Application.DoEvents();
                // The tree has exactly one top node, camera 1, with cameras 2 and 3 as its
                // children.
                TreeNode first = Assert.Single(Field<TreeView>(form, "tvwCameraList").Nodes.Cast<TreeNode>());
                Assert.Equal(new[] { "cam1", "cam2", "cam3" }, new[] { first.Text }.Concat(first.Nodes.Cast<TreeNode>().Select(n => n.Text)).ToArray());
                first.Checked = true;
                // Checking the top node and its first child selects cameras 1 and 2 only; camera 3
                // stays unchecked.
                first.Nodes[0].Checked = true;
                Call(form, "btnOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            UserDataCameraPartition partition = Assert.Single(user.CameraPartInfo);
            Assert.Equal(m_recorder.EquipmentId, partition.CameraPartEquip);
            // The ids come from m_recorder by channel key and are expected in channel order in the
            // partition's list.
            Assert.Equal(new[] { m_recorder.CameraList[1].CameraId, m_recorder.CameraList[2].CameraId }, partition.CameraPartCameraID.ToArray());
        }

        /// <summary>The form's own check: a camera name of 1 to 24 characters; a refused one turns red.</summary>
        [Theory]
        [InlineData("", false)]
        [InlineData("Back door to loading yard", false)]
        [InlineData("Back door to loading yar", true)]
        public void CameraNamesOfOneTo24CharactersAreAccepted(string name, bool accepted)
        {
            using (MiddleItemEquipmentCameraSettingForm form = new MiddleItemEquipmentCameraSettingForm(m_recorder))
            {
                form.Show();
                Application.DoEvents();
                // Box 03 belongs to a registered camera, so the name check applies to it.
                TextBox box = Field<TextBox>(form, "txtCameraName03");
                box.Text = name;
                // Trace: the 24-character name passes; the 25-character name and the empty name
                // are refused, and their box turns red.
                Assert.Equal(accepted, (bool)Call(form, "CheckCameraInfo"));
                Assert.Equal(!accepted, box.BackColor == System.Drawing.Color.Red);
            }
        }
    }
}
