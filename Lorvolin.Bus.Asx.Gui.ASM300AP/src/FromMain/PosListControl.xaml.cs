#region using

using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
#endregion using

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// The POS list control class
    /// </summary>
    public partial class PosListControl : UserControl,IDisposable
    {
        #region Constant

        /// <summary>
        /// Command type and name strings sent to the playback side; they have to match the values
        /// the receiver expects exactly.
        /// </summary>
        private const string COMMAND_TYPE_LIVE = "NW";              // Live command

        private const string COMMANDNAME_PLAY = "Play";             // Play Command

        private const string COMMAND_TYPE_STATUS = "Status";        // Status confirmation command

        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";   // Device information 

        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo"; // Camera information 

        private const string CATEGORY_TYPE_PLAY = "play";           // Play Category

        /// <summary>
        /// Watchdog notification types, compared with the type reported by a timeout so connection
        /// loss can be handled apart from a command that got no answer.
        /// </summary>
        private const string TYPE_CONNECTION_TIMEOUT = "ConnectionTimeout";  //Watchdog Command Type

        private const string TYPE_COMMAND_TIMEOUT = "CommandTimeout";   //Watchdog Command Type

        /// <summary>
        /// Pack URI prefix for icons in this assembly; a file name plus BMP or PNG is appended to
        /// it. The assembly is the program's that builds this source (asm300ope, asm200ope).
        /// </summary>
        private static readonly string RESOURCE_ICON_PASS = "/" + typeof(PosListControl).Assembly.GetName().Name + ";component/Resources/";

        private const string BMP = ".bmp";

        private const string PNG = ".png";

        /// <summary>
        /// Dialog kinds for print, file output and text, kept distinct so one handler can branch on
        /// which dialog was requested.
        /// </summary>
        private const int PRINT_DIALOG = 1;

        private const int FILE_OUTPUT_DIALOG = 2;

        private const int TEXT_DIALOG = 3;

        private const string POS_OPERATIONG_LOG = "POS Server";

        //In search conditions50Limited saved, this value is up to 50and exceeding extension, the DB storage time of limitations of the printing
        private const int MAX_SEARCH_CONDITION = 50;   
        // Log messages100Limited save, this value is up to 100 and exceeding extension, the entity for log messages storage time of limitations of the printing
        private const int MAX_LOG_CONTENTS = 100;

        /// <summary>
        /// Number of pages
        /// </summary>
        private const Int32 MAX_SEARCH_PAGE = 99;

        #endregion Constant

        #region Field

        /// <summary>
        /// Starts at the fixed camera area height and is used as the upper bound when the image
        /// area is resized.
        /// </summary>
        private double _maxHeight = Logic.Constants.CameraAreaSize300Height;  // ActualHeight frame size of the camera area

        /// <summary>
        /// Exposed read-only through IsDownloadFormOpen so callers can check whether a download
        /// form is already open before opening another.
        /// </summary>
        private bool _isDownlodFormOpen;  //Still being processed as ImageWindowControl suffix capital was restricted by the creation of download form open flag 

        /// <summary>
        /// -1 means no saved search condition has been selected yet, so the first selection is
        /// always treated as a change.
        /// </summary>
        private int _prevSelectedIndex = -1;  //Previous conditions set index

        private ImageAreaUC2.ImageInfo _areaInfo;    // ImageAreaUC2 Point class for setting information

        // Information system set model
        private SystemSettingModel _systemModel = new SystemSettingModel();

        private System.Windows.Point _startPos;

        private EquipmentModel _posInfo;   // POS equipment settings

        private SqlPOSInfo _sqlPos;    // SQL acquired POS information

        private bool _playStartFlg;    // For changing the drawing image and play the playback  

        private bool _recordNotFoundErrFlg;  //Records not found guide displayed flag

        // Forgetful countermeasures, serial record countermeasures.
        // Information required for serial recording is time last instruction.
        private AsDateTime _lastCommandDateTime = new AsDateTime(DateTime.Now); 
        // Information required for serial logging is 
        // Selected search items end date and time information.
        private AsDateTime _endDateTime = new AsDateTime(DateTime.Now);         

        // POS list events emit information selected events from control
        private EventListControl.EventListData _selectSearchResultItem;

        //Deposit flag
        private bool _noteSavedSuccessFlag;

        //Test while processing flag
        private volatile bool _isProcessing;

        /// <summary>
        /// Set while the list is being re-sorted by code, so sort handlers can tell a programmatic
        /// sort from one the operator requested.
        /// </summary>
        private bool _internalSortFlg;

        private bool _notesSort;

        private bool _startTimeSort;

        private bool _endTimeSort;

        /// <summary>
        /// Zero-based page of the search results; it stays below MAX_SEARCH_PAGE.
        /// </summary>
        private int _currentSearchPage;

        private ImageAreaUC2 _uc2;

        private DownloadForm _dlForm;

        private System.Windows.Forms.ContextMenuStrip _cmnImageArea;

        private System.Windows.Forms.ToolStripMenuItem _cmnElZoom;

        private System.Windows.Forms.ToolStripMenuItem _cmnElZoom1;

        private System.Windows.Forms.ToolStripMenuItem _cmnElZoom2;

        private System.Windows.Forms.ToolStripMenuItem _cmnElZoom4;

        private System.Windows.Forms.ToolStripMenuItem _cmnElZoom8;

        private MenuItem _cmnVolumeUp;

        private MenuItem _cmnVolumeNormal;

        private MenuItem _cmnVolumeDown;

        /// <summary>
        /// Callbacks that let the owning window respond to playback start, image area resizing, and
        /// download state queries and changes.
        /// </summary>
        private DelegatePlayStarted PlayStarted;

        private DelegateChangeImageAreaSize ChangeImageAreaSize;

        private DelegateChangeDownloadState ChangeDownloadState;

        private DelegateCheckDownloadState CheckDownloadState;

        private Return_Click_Delegate Return_Click;

        #endregion Field

        #region Property

        /// <summary>
        /// The shared memory name property
        /// </summary>
        /// <returns>The shared memory name property</returns>
        public FW.Common.SharedMemoryName ShareMemName
        {
            // Both accessors forward to _uc2, so they must not be used before the image area
            // control has been created.
            get { return this._uc2.ShareMemName; }
            set { this._uc2.ShareMemName = value; }
        }

        /// <summary>
        /// The mutex property
        /// </summary>
        /// <returns>The mutex property.</returns>
        public System.Threading.Mutex ShareMemMutex
        {
            // Same as ShareMemName: the mutex is held by _uc2 and guards the shared memory named
            // there, so it needs _uc2 to exist.
            get { return this._uc2.ShareMemMutex; }
            set { this._uc2.ShareMemMutex = value; }
        }

        /// <summary>
        /// Download form open property
        /// </summary>
        /// <returns>Download form open property</returns>
        public bool IsDownloadFormOpen
        {
            get { return this._isDownlodFormOpen; }
        }

        /// <summary>
        /// Download form opened from this control (null while none is open)
        /// </summary>
        public DownloadForm DLForm
        {
            get { return _dlForm; }
        }

        /// <summary>
        /// POS information
        /// </summary>
        /// <returns>POS information</returns>
        public EquipmentModel PosInfo
        {
            get { return _posInfo; }
        }

        #endregion Property
    }
}
