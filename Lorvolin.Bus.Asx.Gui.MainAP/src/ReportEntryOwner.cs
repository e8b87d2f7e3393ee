using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The main window that opens the report entry form (MainForm, or MainForm_4K on large
    /// displays), as the form uses it. The form is built from the console's source, where its owner
    /// is the operation tab (OperationContent); here that name is this interface.
    /// </summary>
    public interface IReportEntryOwner
    {
        /// <summary>Starts the download of the report's recorded files.</summary>
        IReportEntryDownload DownloadCommonControl { get; }

        /// <summary>Stops the main window's image areas before the form plays.</summary>
        void StopImageArea();

        /// <summary>Enables or disables the main window's download.</summary>
        void SetDownloadEnabled(bool enabled);

        /// <summary>True while the POS list holds notes not yet saved.</summary>
        bool CheckPosNotesState();

        /// <summary>True while the main window's download form is downloading.</summary>
        bool IsDownloadingForm();

        /// <summary>True while the POS list's download form is downloading.</summary>
        bool IsDownloadingFormForPos();

        /// <summary>Folder of the last still picture save.</summary>
        string StillPicturePath { get; set; }

        /// <summary>Folder of the last download.</summary>
        string DownloadPath { get; set; }

        /// <summary>Folder of the last graph output.</summary>
        string GraphPath { get; set; }
    }

    /// <summary>
    /// The download the report entry form hands its recorder's files to (the main window's download
    /// form).
    /// </summary>
    public interface IReportEntryDownload
    {
        /// <summary>Downloads the named files of one recorder into the folder.</summary>
        void DownloadProcessReport(Collection<string> downloadFilesName, int equipmentID, string recorderName, string CameraName, bool isViewerChecked, bool isAudioChecked, bool isSDChecked, int formatType, string downloadPath);
    }
}
