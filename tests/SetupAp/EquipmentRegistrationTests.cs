using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using FaceServerStandIn;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Tests.Equipments;
using Xunit;

namespace Lorvolin.Bus.Tests.SetupAp
{
    /// <summary>
    /// Devices of the device stand-in with models of the catalogue (aplxml\Equipments.xml): an ND400
    /// recorder on 127.0.0.43 with two cameras, and an independent H.265 camera on 127.0.0.45.
    /// </summary>
    public sealed class SetupDeviceFixture : IDisposable
    {
        public const string RecorderIp = "127.0.0.43", CameraIp = "127.0.0.45", Password = "rec43pass";
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "setup011_" + Guid.NewGuid().ToString("N"));
        public readonly int HttpPort = DevicePluginFixture.FreePort();
        private readonly Process m_standIn;
        private readonly List<string> m_lines = new List<string>();

        /// <summary>What the stand-in printed: one line per request with its answer's status.</summary>
        public string Log
        {
            get { lock (m_lines) { return string.Join("\n", m_lines); } }
        }

        public SetupDeviceFixture()
        {
            Directory.CreateDirectory(Dir);
            string data = Path.Combine(Dir, "devices.txt");
            File.WriteAllLines(data, new[]
            {
                "device recorder " + RecorderIp + " ND400 2.00 REC0430001 02-00-00-00-43-01 admin " + Password + " none",
                "channels 16",
                "cam 1 H265_CAMERA 192.168.0.11 80 Gate",
                "cam 2 H265_CAMERA 192.168.0.12 80 Parking lot",
                "device camera " + CameraIp + " H265_CAMERA 1.00 CAM2650045 02-00-00-00-45-01 admin " + Password + " digest",
            });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SetupDeviceFixture).Assembly.Location), "DeviceStandIn.exe");
            string args = string.Format("{0} \"{1}\" {2} {3}", HttpPort, data, DevicePluginFixture.FreePort(), DevicePluginFixture.FreePort());
            m_standIn = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            while (null != (line = m_standIn.StandardOutput.ReadLine()) && "ready" != line)
            {
            }
            new Thread(() => { string l; while (null != (l = m_standIn.StandardOutput.ReadLine())) { lock (m_lines) { m_lines.Add(l); } } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (!m_standIn.HasExited)
            {
                m_standIn.Kill();
                m_standIn.WaitForExit(5000);
            }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// As under Application.Run, where the program has one WinForms thread: Mono's WinForms context posts
    /// every completion (a progress worker's end, which closes the progress box) through a control it made
    /// on the first WinForms thread of the process, under xunit maybe an earlier test's thread that runs no
    /// loop any more, and the box would wait for ever. Within the block it posts through a control of this
    /// thread.
    /// </summary>
    internal sealed class WinFormsPostsToThisThread : IDisposable
    {
        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object m_previous;

        public WinFormsPostsToThisThread(Control control)
        {
            m_previous = InvokeControl.GetValue(null);
            InvokeControl.SetValue(null, control);
        }

        public void Dispose()
        {
            InvokeControl.SetValue(null, m_previous);
        }
    }

    /// <summary>
    /// Equipment registration as the setup program's equipment page does it: the registration
    /// form reads the device's information ("Get information"), stores it ("Set"), and the page
    /// lists it.
    /// </summary>
    [Collection("AsDB databases")]
    public class EquipmentRegistrationTests : IClassFixture<SetupDeviceFixture>
    {
        private readonly SetupDeviceFixture m_fx;

        public EquipmentRegistrationTests(SetupDeviceFixture fx)
        {
            m_fx = fx;
        }

        private static string DbFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db"); }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the action while answering OK to any message box it shows; returns the boxes' texts.</summary>
        internal static List<string> ClosingMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add((null == text) ? f.Text : (string)text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>The template databases in the data folder, the ASDB remote object, an administrator logged on.</summary>
        private static void PlaceDatabasesAsAdministrator()
        {
            Directory.CreateDirectory(DbFolder);
            foreach (string file in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup"), "*.db"))
            {
                File.Copy(file, Path.Combine(DbFolder, Path.GetFileName(file)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            Type setupData = typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetProperty("AdminFlag").SetValue(setupData.GetProperty("Instance").GetValue(null, null), AdminType.Admin, null);
        }

        /// <summary>
        /// Fills the registration form as a user does, reads the device ("Get information", which
        /// must show no message) and stores it ("Set"); then the equipment page lists the rows of
        /// the kind's tab as (name, model, address, cameras).
        /// </summary>
        private string[][] RegisterAndList(short equipmentType, string address)
        {
            PlaceDatabasesAsAdministrator();

            using (MiddleItemEquipmentRegistForm form = new MiddleItemEquipmentRegistForm(equipmentType, null))
            {
                form.Show();
                Application.DoEvents();
                Field<TextBox>(form, "txtIpAddress").Text = address;
                Field<NumericUpDown>(form, "nudPort").Value = m_fx.HttpPort;
                Field<TextBox>(form, "txtUserName").Text = "admin";
                Field<TextBox>(form, "txtPassword").Text = SetupDeviceFixture.Password;
                List<string> boxes;
                using (new WinFormsPostsToThisThread(form))
                {
                    boxes = ClosingMessageBoxes(() => Call(form, "btnGetInfo_Click"));
                }
                Assert.True(0 == boxes.Count, string.Join(" | ", boxes) + "\n" + m_fx.Log);
                Field<TextBox>(form, "txtEquipmentName").Text = "Store " + address;
                Assert.Empty(ClosingMessageBoxes(() => Call(form, "btnSet_Click")));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            using (MiddleItemEquipmentMain page = new MiddleItemEquipmentMain())
            {
                page.CreateControl();
                Field<TabControl>(page, "tabEquipmentType").SelectedIndex = equipmentType;
                page.UpdateInformation();
                return Field<ListView>(page, "lvwEquipmentList").Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
            }
        }

        /// <summary>
        /// An ND400 recorder is registered with the cameras of its camera list, and the page
        /// reads it back (every text column the list reads is filled).
        /// </summary>
        [Fact]
        public void RecorderIsRegisteredWithItsCamerasAndListed()
        {
            string[] row = Assert.Single(RegisterAndList(EquipmentSetting.EquipmentTypeRecorder, SetupDeviceFixture.RecorderIp));
            Assert.Equal(new[] { "Store " + SetupDeviceFixture.RecorderIp, "ND400", SetupDeviceFixture.RecorderIp, "2" }, row);
        }

        /// <summary>
        /// An independent camera is registered as its own one-camera equipment, reached at the
        /// address typed, and listed on the camera tab.
        /// </summary>
        [Fact]
        public void IndependentCameraIsRegisteredAndListed()
        {
            string[] row = Assert.Single(RegisterAndList(EquipmentSetting.EquipmentTypeIndependentCamera, SetupDeviceFixture.CameraIp));
            Assert.Equal(new[] { "Store " + SetupDeviceFixture.CameraIp, "H265_CAMERA", SetupDeviceFixture.CameraIp, "1" }, row);
        }

        /// <summary>
        /// A face-matching server (the face server stand-in, on this machine) is registered from
        /// the face matching page's registration form: "Get information" (asked first for the device
        /// information page, then the server's cameras and nodes) and "Set"; the page lists it. The
        /// address of another device (the recorder) is refused as no face-matching server, and its
        /// Set stores nothing.
        /// </summary>
        [Fact]
        public void FaceServerIsRegisteredAndListedAndAnotherDevicesAddressIsRefused()
        {
            PlaceDatabasesAsAdministrator();
            ResourceManager text = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(LogOnForm).Assembly);
            FaceServer server = new FaceServer(0, Path.Combine(Path.GetDirectoryName(typeof(FaceServer).Assembly.Location), "face-standin.txt"), null);
            server.Start();
            try
            {
                Collection<EquipmentModel> equipments;
                new EquipmentSetting().GetEquipmentInfoList(out equipments);
                using (MiddleItemFaceMatchingServerRegistForm form = new MiddleItemFaceMatchingServerRegistForm(equipments))
                using (new WinFormsPostsToThisThread(form))
                {
                    form.Show();
                    Application.DoEvents();
                    foreach (string[] address in new[] { new[] { SetupDeviceFixture.RecorderIp, m_fx.HttpPort.ToString(), "COM_MSG_TEXT_GETTING_FAILED_FOR_ADDRESS_OF_FMSERVER" },
                                                         new[] { "127.0.0.1", server.Port.ToString(), "COM_MSG_TEXT_GETTING_COMPLETE" } })
                    {
                        Field<TextBox>(form, "txtIpAddress").Text = address[0];
                        Field<TextBox>(form, "txtHttpPortNo").Text = address[1];
                        Assert.Equal(new[] { text.GetString("COM_MSG_TEXT_BEGINE_GETTING_INFO"), text.GetString(address[2]) },
                            ClosingMessageBoxes(() => Call(form, "btnGetRecorderInfo_Click")));
                        Field<TextBox>(form, "txtEquipmentName").Text = "Face server";
                        Assert.Equal(address[0] == "127.0.0.1" ? new string[0] : new[] { text.GetString("COM_MSG_TEXT_NOT_SET") }, ClosingMessageBoxes(() => Call(form, "btnSet_Click")));
                    }
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                server.Stop();
            }
            using (MiddleItemFaceMatchingMain page = new MiddleItemFaceMatchingMain())
            {
                page.CreateControl();
                ListViewItem row = Assert.Single(Field<ListView>(page, "lvwFMServerList").Items.Cast<ListViewItem>());
                Assert.Equal(new[] { "Face server", "ASF900", "127.0.0.1" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(c => c.Text).ToArray());
            }
        }
    }
}
