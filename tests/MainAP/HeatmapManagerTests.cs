/*
 * Registers two camera records of different catalogs in the AsDB through the ASDB remote object
 * and logs on as ADMIN through the real LogOnForm. HeatmapManager then writes its camera setting
 * file, which is read back with the heatmap application's own CameraSettingData loader. Only the
 * Lobby camera is expected in the file, so the test checks which cameras are chosen as well as the
 * fields copied from the equipment record.
 */
extern alias asm200ope;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;
using HeatmapManager = asm200ope::Lorvolin.Bus.Asx.Gui.MainAP.HeatmapManager;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// Start from the operation application: after the log-on, HeatmapManager writes the
    /// heatmap cameras the user may see (the two people-counting models) to the file the heatmap
    /// application (044) reads as its camera master.
    /// </summary>
    [Collection("AsDB databases")]
    public class HeatmapManagerTests
    {
        /// <summary>
        /// Builds an equipment record with one camera on channel 1; the camera repeats the
        /// equipment's address, port and catalog, and the remaining text fields get empty strings.
        /// </summary>
        private static EquipmentModel Camera(string name, string catalog)
        {
            EquipmentModel eq = new EquipmentModel();
            eq.CatalogName = eq.DispCatalogName = eq.BaseCatalogName = catalog;
            eq.VersionNo = "2.00";
            eq.EquipmentName = name;
            eq.EquipmentType = (int)DBEquipmentType.Camera;
            eq.IPAddress = "127.0.0.48";
            eq.HttpPortNo = 8048;
            eq.MacAddress = eq.TimeZoneArea = "";
            eq.EquipmentLoginId = "viewer";
            eq.EquipmentLoginPass = "heat48";
            eq.Authentication = HttpConnection.AuthenticationType.Basic;
            CameraModel cam = new CameraModel();
            cam.CameraName = name;
            cam.ChannelId = cam.GetTarget = 1;
            cam.CatalogName = cam.DispCatalogName = cam.BaseCatalogName = catalog;
            cam.VersionNo = "2.00";
            cam.CameraLogId = cam.CameraLogPass = cam.CipherKey = cam.FourStreamChName = "";
            cam.IPAddress = eq.IPAddress;
            cam.HttpPortNo = eq.HttpPortNo;
            // The camera list is keyed by channel, here the single channel 1.
            eq.CameraList = new SortedList<int, CameraModel> { { 1, cam } };
            return eq;
        }

        [Fact]
        public void HeatmapCamerasAreWrittenForTheHeatmapApplication()
        {
            LogOnTests.PlaceTemplateDatabases();
            SettingData.Instance.ReadSettingData();
            EquipmentModel lobby = Camera("Lobby", "SFN480");
            EquipmentModel gate = Camera("Gate", "SFN123");
            // Both inserts must return 0; the model is passed by ref, so the call may write back
            // into it.
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref lobby));
            Assert.Equal(0, ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref gate));
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Lorvolin", "ASM300", "HeatmapData", "Setting", "HeatmapCameraSetting.xml");
            // Deleted first, so the file read afterwards can only come from this run's WriteData.
            File.Delete(file);
            using (LogOnForm form = new LogOnForm())
            {
                try
                {
                    LogOnTests.LogOn(form, "ADMIN", "12345");
                    // WriteData runs while ADMIN is logged on, since the cameras written are those
                    // the logged-on user may see.
                    HeatmapManager.Instance.WriteData();
                }
                finally
                {
                    // Unloaded even when the log-on or the write fails, so the user does not carry
                    // over into other tests of the collection.
                    PermissionController.Instance.UnloadUserInfo();
                }
            }

            global::Heatmap.Data.CameraSettingData setting = new global::Heatmap.Data.CameraSettingData();
            Assert.True(setting.Load(file));
            // Single requires exactly one camera in the file: Lobby must be there and Gate must be
            // absent.
            Lorvolin.Bus.Asx.FW.Common.HeatmapCameraData camera = setting.Data.Values.Single();
            Assert.Equal("Lobby", camera.Name);
            // Address and port are compared joined by a colon.
            Assert.Equal("127.0.0.48:8048", camera.IpAddress + ":" + camera.Port);
            Assert.Equal("viewer", camera.User);
            Assert.Equal("heat48", camera.Pass);
        }
    }
}
