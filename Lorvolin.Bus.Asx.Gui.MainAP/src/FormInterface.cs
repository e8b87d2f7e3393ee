/*
 * Holds shared value types and delegate signatures for the main application: a Win32-style
 * copy-data block, the full-screen mode kinds, and download records that pair camera channels,
 * per-equipment time ranges and host details with FTP or HTTP download interfaces. The equipment
 * event delegates use the usual sender-plus-arguments shape.
 */
using System;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Field order follows the Win32 COPYDATASTRUCT sent with WM_COPYDATA; cbData gives the byte
    /// length of the block at lpData.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        public int dwData;
        public int cbData;
        public IntPtr lpData;
    }

    public enum FullScreenModeType
    {
        Live,
        SequenceLive,
        Play,
        SDPlay,
    }

    public struct DOWNLOADCAMERA
    {
        public int EquipmentID;
        public int CameraCH;
        public int CameraID;
        public bool ASR500AudioError;
        public int CheckState;
    }

    /// <summary>
    /// As a struct, each assignment copies its fields, but the three download interface fields
    /// still refer to the same objects.
    /// </summary>
    public struct DOWNLOADEQUIPMENT
    {
        public int EquipmentID;
        public int CameraCount; //装置ID毎のCH数
        public FW.DateLib.AsDateTime fromDownloadTime;
        public FW.DateLib.AsDateTime toDownloadTime;
        public bool DLexec;
        public string Hostname;
        public int HostSeq;
        public IFtpDownload ftpDownload;
        public ICameraFtpDownload cameraFtpDownload;
        public ICameraHttpDownload cameraHttpDownload;
    }

    public struct DOWNLOADFILE
    {
        public int EquipmentID;
        public string FileName;
    }

    public delegate void MainApEquipmentAuxEventHandler(object sender, MainApEquipmentAuxEventArgs e);

    public delegate void MainApEquipmentEventHandler(object sender, MainApEquipmentEventArgs e);

    public delegate void MainApEquipmentResetIconHandler(object sender, MainApEquipmentEventArgs e);

    public delegate void MessageBoxOutDisplay();
}
