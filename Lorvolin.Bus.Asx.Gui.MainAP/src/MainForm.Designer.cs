namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm
        : System.Windows.Forms.Form
    {
        #region "メソッド"
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cmnSearchResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnSearchResultGroupPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnSearchResultDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStillPicturePreservation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileConversion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuControlPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOperationPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusIndication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaceFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEvMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExtractionAudioMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCroppingFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdTraceLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCameraSelectDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOneDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectFrameDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch3A = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch3B = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4A = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4B = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4C = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4D = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch10 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch13 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch16 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch25 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch36 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch49 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch64 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitoringScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMapForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaceMatching = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDecoderControl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlarmReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlugin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPCMOR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersionInfomation = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.picGradation = new System.Windows.Forms.PictureBox();
            this.picTitleASM200 = new System.Windows.Forms.PictureBox();
            this.picMicGray = new System.Windows.Forms.PictureBox();
            this.picState = new System.Windows.Forms.PictureBox();
            this.picMicMute = new System.Windows.Forms.PictureBox();
            this.picSoundGray = new System.Windows.Forms.PictureBox();
            this.picSoundMute = new System.Windows.Forms.PictureBox();
            this.picSound = new System.Windows.Forms.PictureBox();
            this.cmnVolume = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnVolumeUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolumeNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolumeDown = new System.Windows.Forms.ToolStripMenuItem();
            this.picMic = new System.Windows.Forms.PictureBox();
            this.picAmPm = new System.Windows.Forms.PictureBox();
            this.lblDateTimeStatus = new System.Windows.Forms.Label();
            this.lblRecorderAndCamName = new System.Windows.Forms.Label();
            this.picDateTimeStatus = new System.Windows.Forms.PictureBox();
            this.picRecorderAndCamName = new System.Windows.Forms.PictureBox();
            this.picSdBackup = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picCopy = new System.Windows.Forms.PictureBox();
            this.picStep = new System.Windows.Forms.PictureBox();
            this.picRec = new System.Windows.Forms.PictureBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.picAlarm = new System.Windows.Forms.PictureBox();
            this.tlpControl = new System.Windows.Forms.TableLayoutPanel();
            this.picpnlVerticalBar = new System.Windows.Forms.PictureBox();
            this.pnlNwAlarmNotice = new System.Windows.Forms.Panel();
            this.pnlNwTroubleNoticeDetails = new System.Windows.Forms.Panel();
            this.lblNwAlarmNoticeBuzzerStop = new System.Windows.Forms.Label();
            this.picNwAlarmNoticeBuzzerStop = new System.Windows.Forms.PictureBox();
            this.lvwNwAlarmNotice = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.pnlNwAlarmNoticeTitle = new System.Windows.Forms.Panel();
            this.lblNWTroubleNotice = new System.Windows.Forms.Label();
            this.picNWTroubleNotice = new System.Windows.Forms.PictureBox();
            this.pnlTroubleNotice = new System.Windows.Forms.Panel();
            this.pnlTroubleNoticeDetails = new System.Windows.Forms.Panel();
            this.lblTroubleNoticeBuzzerStop = new System.Windows.Forms.Label();
            this.picTroubleNoticeBuzzerStop = new System.Windows.Forms.PictureBox();
            this.lvwTroubleNotice = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.pnlTroubleNoticeTitle = new System.Windows.Forms.Panel();
            this.lblTroubleNotice = new System.Windows.Forms.Label();
            this.picTroubleNotice = new System.Windows.Forms.PictureBox();
            this.pnlAlarmNotice = new System.Windows.Forms.Panel();
            this.pnlAlarmNoticeDetails = new System.Windows.Forms.Panel();
            this.lblAlarmLogBuzzerStop = new System.Windows.Forms.Label();
            this.picAlarmLogBuzzerStop = new System.Windows.Forms.PictureBox();
            this.lvwAlarmLog = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.pnlAlarmNoticeTitle = new System.Windows.Forms.Panel();
            this.lblAlarmNotice = new System.Windows.Forms.Label();
            this.picAlarmNotice = new System.Windows.Forms.PictureBox();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.pnlDownloadDetails = new System.Windows.Forms.Panel();
            this.chkDvdBurn = new System.Windows.Forms.CheckBox();
            this.chkAudio = new System.Windows.Forms.CheckBox();
            this.lblDownloadStart = new System.Windows.Forms.Label();
            this.picDownloadStart = new System.Windows.Forms.PictureBox();
            this.lblDownloadColon2 = new System.Windows.Forms.Label();
            this.lblDownloadColon3 = new System.Windows.Forms.Label();
            this.lblDownloadColon4 = new System.Windows.Forms.Label();
            this.lblDownloadColon1 = new System.Windows.Forms.Label();
            this.chkViewer = new System.Windows.Forms.CheckBox();
            this.cboDownloadToSec = new System.Windows.Forms.ComboBox();
            this.cboDownloadFromSec = new System.Windows.Forms.ComboBox();
            this.chkReservedSD = new System.Windows.Forms.CheckBox();
            this.cboDownloadToMinute = new System.Windows.Forms.ComboBox();
            this.cboDownloadToHour = new System.Windows.Forms.ComboBox();
            this.cboDownloadFromMinute = new System.Windows.Forms.ComboBox();
            this.cboDownloadFromHour = new System.Windows.Forms.ComboBox();
            this.dtpDownloadToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDownloadFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDateTime = new System.Windows.Forms.Label();
            this.lblFromDateTime = new System.Windows.Forms.Label();
            this.tvwDownload = new System.Windows.Forms.TreeView();
            this.pnlDownloadTitle = new System.Windows.Forms.Panel();
            this.lblDownLoad = new System.Windows.Forms.Label();
            this.picDownLoad = new System.Windows.Forms.PictureBox();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlSearchDetails = new System.Windows.Forms.Panel();
            this.lvwSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.lblSearchResult = new System.Windows.Forms.Label();
            this.lblReSearch = new System.Windows.Forms.Label();
            this.picReSearch = new System.Windows.Forms.PictureBox();
            this.pnlSearchTitle = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.pnlEasinessPlayBack = new System.Windows.Forms.Panel();
            this.pnlEasynessPlayBackDetails = new System.Windows.Forms.Panel();
            this.lblGoToDate = new System.Windows.Forms.Label();
            this.picGoToDate = new System.Windows.Forms.PictureBox();
            this.lblGoToLast = new System.Windows.Forms.Label();
            this.picGoToLast = new System.Windows.Forms.PictureBox();
            this.chkSdPlay = new System.Windows.Forms.CheckBox();
            this.lblEasinessPlayBackTimeColon = new System.Windows.Forms.Label();
            this.cboEasinessPlayBackMinute = new System.Windows.Forms.ComboBox();
            this.cboEasinessPlayBackHour = new System.Windows.Forms.ComboBox();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.pnlEasynessPlayBackTitle = new System.Windows.Forms.Panel();
            this.lblEasinessPlayBack = new System.Windows.Forms.Label();
            this.picEasinessPlayBack = new System.Windows.Forms.PictureBox();
            this.pnlSequence = new System.Windows.Forms.Panel();
            this.pnlSequenceDetails = new System.Windows.Forms.Panel();
            this.lblSequenceStart = new System.Windows.Forms.Label();
            this.picSequenceStart = new System.Windows.Forms.PictureBox();
            this.cboSequenceInterval = new System.Windows.Forms.ComboBox();
            this.cboSequenceSelection = new System.Windows.Forms.ComboBox();
            this.pnlSequenceTitle = new System.Windows.Forms.Panel();
            this.lblSequence = new System.Windows.Forms.Label();
            this.picSequence = new System.Windows.Forms.PictureBox();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.pnlGroupDetails = new System.Windows.Forms.Panel();
            this.lvwGroup = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.lvwSearchGroup = new System.Windows.Forms.ListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.lblSearchGroupResult = new System.Windows.Forms.Label();
            this.lblSearchGroup = new System.Windows.Forms.Label();
            this.picSearchGroup = new System.Windows.Forms.PictureBox();
            this.txtSearchGroup = new System.Windows.Forms.TextBox();
            this.pnlGroupTitle = new System.Windows.Forms.Panel();
            this.lblGroup = new System.Windows.Forms.Label();
            this.picGroup = new System.Windows.Forms.PictureBox();
            this.pnlEquipmentsTree = new System.Windows.Forms.Panel();
            this.pnlEquipmentTreeDetails = new System.Windows.Forms.Panel();
            this.lblSearchRecorderResult = new System.Windows.Forms.Label();
            this.tvwSearchRecorder = new System.Windows.Forms.TreeView();
            this.cmnEquipment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnEquipmentStartBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnMicStartBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnEquipmentSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cmnEquipmentResetIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSearchRecorder = new System.Windows.Forms.TextBox();
            this.lblSearchRecorder = new System.Windows.Forms.Label();
            this.picSearchRecorder = new System.Windows.Forms.PictureBox();
            this.tvwEquipments = new System.Windows.Forms.TreeView();
            this.pnlEquipmentTreeTitle = new System.Windows.Forms.Panel();
            this.lblEquipmentsTree = new System.Windows.Forms.Label();
            this.picEquipmentsTree = new System.Windows.Forms.PictureBox();
            this.pnlPcMorRectEdit = new System.Windows.Forms.Panel();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.alarmUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.RecButtonMovementTimer = new System.Windows.Forms.Timer(this.components);
            this.tmrExpiration = new System.Windows.Forms.Timer(this.components);
            this.tmrFullScreenHide = new System.Windows.Forms.Timer(this.components);
            this.tmrReset = new System.Windows.Forms.Timer(this.components);
            this.SDRecButtonMovementTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlPosSearch = new System.Windows.Forms.Panel();
            this.pnlHddOperationForPOS = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cboJumpIntervalForPOS = new System.Windows.Forms.ComboBox();
            this.picHighSpeedPlayForPOS = new System.Windows.Forms.PictureBox();
            this.picJumpForPOS = new System.Windows.Forms.PictureBox();
            this.picSkipForPOS = new System.Windows.Forms.PictureBox();
            this.picReverseSkipForPOS = new System.Windows.Forms.PictureBox();
            this.picReverseJumpForPOS = new System.Windows.Forms.PictureBox();
            this.picReverseSceneSendingForPOS = new System.Windows.Forms.PictureBox();
            this.picTemporaryStopForPOS = new System.Windows.Forms.PictureBox();
            this.picSceneSendingForPOS = new System.Windows.Forms.PictureBox();
            this.picReversePlayForPOS = new System.Windows.Forms.PictureBox();
            this.picPlayForPOS = new System.Windows.Forms.PictureBox();
            this.lblJumpIntervalForPOS = new System.Windows.Forms.Label();
            this.lblTemporaryStopForPOS = new System.Windows.Forms.Label();
            this.lblSceneSendingForPOS = new System.Windows.Forms.Label();
            this.lblJumpForPOS = new System.Windows.Forms.Label();
            this.lblReversePlayForPOS = new System.Windows.Forms.Label();
            this.lblPlayForPOS = new System.Windows.Forms.Label();
            this.lblSkipForPOS = new System.Windows.Forms.Label();
            this.lblHighSpeedPlayForPOS = new System.Windows.Forms.Label();
            this.lblReverseJumpForPOS = new System.Windows.Forms.Label();
            this.lblReverseSceneSendingForPOS = new System.Windows.Forms.Label();
            this.lblReverseSkipForPOS = new System.Windows.Forms.Label();
            this.lblReverseHighSpeedPlayForPOS = new System.Windows.Forms.Label();
            this.picReverseHighSpeedPlayForPOS = new System.Windows.Forms.PictureBox();
            this.tbrMain = new System.Windows.Forms.ToolStrip();
            this.tbrStillPicturePreservation = new System.Windows.Forms.ToolStripButton();
            this.tbrPrint = new System.Windows.Forms.ToolStripButton();
            this.tbrLogOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrOneDisplayMode = new System.Windows.Forms.ToolStripButton();
            this.tbrSelectFrameDisplayMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrStrokesSwitch1 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4A = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4B = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4C = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4D = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch6 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch9 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch16 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch25 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch36 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch49 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch64 = new System.Windows.Forms.ToolStripButton();
            this.separatorStrokes = new System.Windows.Forms.ToolStripSeparator();
            this.tbrStrokesSwitch3A = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch3B = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch7 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch10 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorCropping = new System.Windows.Forms.ToolStripSeparator();
            this.tbrFiveCroppingArea = new System.Windows.Forms.ToolStripButton();
            this.tbrOneCroppingArea = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrFullScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrSearch = new System.Windows.Forms.ToolStripButton();
            this.separatorPosSearch = new System.Windows.Forms.ToolStripSeparator();
            this.tbrPosSearch = new System.Windows.Forms.ToolStripButton();
            this.tssVisibilityEnhancement = new System.Windows.Forms.ToolStripSeparator();
            this.tbrVisibilityEnhancement = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrFaceMatchingButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrFileConversion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrFishEye = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrHeatmap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrDecoderControl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrReportEntry = new System.Windows.Forms.ToolStripButton();
            this.separatorMainForm = new System.Windows.Forms.ToolStripSeparator();
            this.tbrMainform = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrPlugin = new System.Windows.Forms.ToolStripButton();
            this.uiaImageAreaDummy = new System.Windows.Forms.PictureBox();
            this.uiPermissionController1 = new Lorvolin.Bus.Asx.FW.Account.UIPermissionController(this.components);
            this.tlpOparation = new System.Windows.Forms.TableLayoutPanel();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.pnlCamOperation2 = new System.Windows.Forms.Panel();
            this.pnlWiper = new System.Windows.Forms.Panel();
            this.cboWiper = new System.Windows.Forms.ComboBox();
            this.lblWiperStop = new System.Windows.Forms.Label();
            this.lblWiperStart = new System.Windows.Forms.Label();
            this.picWiperStop = new System.Windows.Forms.PictureBox();
            this.picWiperStart = new System.Windows.Forms.PictureBox();
            this.lblWiper = new System.Windows.Forms.Label();
            this.pnlPrivacyMode = new System.Windows.Forms.Panel();
            this.lblPrivacyModeOff = new System.Windows.Forms.Label();
            this.lblPrivacyModeOn = new System.Windows.Forms.Label();
            this.picPrivacyModeOff = new System.Windows.Forms.PictureBox();
            this.picPrivacyModeOn = new System.Windows.Forms.PictureBox();
            this.lblPrivacyMode = new System.Windows.Forms.Label();
            this.pnlCameraReturn = new System.Windows.Forms.Panel();
            this.picCameraReturn = new System.Windows.Forms.PictureBox();
            this.lblCameraReturn = new System.Windows.Forms.Label();
            this.pnlCompensation = new System.Windows.Forms.Panel();
            this.lblCompensationValue = new System.Windows.Forms.Label();
            this.lblCompensationReset = new System.Windows.Forms.Label();
            this.picCompensationReset = new System.Windows.Forms.PictureBox();
            this.lblCompensationAdd = new System.Windows.Forms.Label();
            this.lblCompensationDeff = new System.Windows.Forms.Label();
            this.picCompensationAdd = new System.Windows.Forms.PictureBox();
            this.picCompensationDeff = new System.Windows.Forms.PictureBox();
            this.sliderCompensationValue = new System.Windows.Forms.TrackBar();
            this.lblCompensationOFF = new System.Windows.Forms.Label();
            this.lblCompensationOn = new System.Windows.Forms.Label();
            this.picCompensationOFF = new System.Windows.Forms.PictureBox();
            this.picCompensationOn = new System.Windows.Forms.PictureBox();
            this.lblCompensation = new System.Windows.Forms.Label();
            this.pnlAutoBackFocus = new System.Windows.Forms.Panel();
            this.lblAutoBackFocusStart = new System.Windows.Forms.Label();
            this.picAutoBackFocusStart = new System.Windows.Forms.PictureBox();
            this.lblAutoBackFocus2 = new System.Windows.Forms.Label();
            this.lblAutoBackFocus = new System.Windows.Forms.Label();
            this.pnlSuperDynamic = new System.Windows.Forms.Panel();
            this.lblSuperDynamicOff = new System.Windows.Forms.Label();
            this.lblSuperDynamicOn = new System.Windows.Forms.Label();
            this.picSuperDynamicOff = new System.Windows.Forms.PictureBox();
            this.picSuperDynamicOn = new System.Windows.Forms.PictureBox();
            this.lblSuperDynamic = new System.Windows.Forms.Label();
            this.pnlCamOperation = new System.Windows.Forms.Panel();
            this.pnlCameraSetup = new System.Windows.Forms.Panel();
            this.picMicSetup = new System.Windows.Forms.PictureBox();
            this.lblMicSetup = new System.Windows.Forms.Label();
            this.picCameraSetup = new System.Windows.Forms.PictureBox();
            this.lblCameraSetup = new System.Windows.Forms.Label();
            this.lblCameraSetup2 = new System.Windows.Forms.Label();
            this.pnlAux = new System.Windows.Forms.Panel();
            this.cboAux = new System.Windows.Forms.ComboBox();
            this.lblOpenAux = new System.Windows.Forms.Label();
            this.lblCloseAux = new System.Windows.Forms.Label();
            this.lblAux = new System.Windows.Forms.Label();
            this.picCloseAux = new System.Windows.Forms.PictureBox();
            this.picOpenAux = new System.Windows.Forms.PictureBox();
            this.pnlLuminosity = new System.Windows.Forms.Panel();
            this.lblUpLuminosity = new System.Windows.Forms.Label();
            this.lblDownLuminosity = new System.Windows.Forms.Label();
            this.lblNormalLuminosity = new System.Windows.Forms.Label();
            this.lblLuminosity = new System.Windows.Forms.Label();
            this.picUpLuminosity = new System.Windows.Forms.PictureBox();
            this.picNormalLuminosity = new System.Windows.Forms.PictureBox();
            this.picDownLuminosity = new System.Windows.Forms.PictureBox();
            this.pnlPreset = new System.Windows.Forms.Panel();
            this.lblDeletePreset = new System.Windows.Forms.Label();
            this.picDeletePreset = new System.Windows.Forms.PictureBox();
            this.lblRegistrationPreset = new System.Windows.Forms.Label();
            this.cboPreset = new System.Windows.Forms.ComboBox();
            this.picRegistrationPreset = new System.Windows.Forms.PictureBox();
            this.lblSetPreset = new System.Windows.Forms.Label();
            this.picSetPreset = new System.Windows.Forms.PictureBox();
            this.lblPreset = new System.Windows.Forms.Label();
            this.pnlFocus = new System.Windows.Forms.Panel();
            this.lblFarFocus = new System.Windows.Forms.Label();
            this.lblNearFocus = new System.Windows.Forms.Label();
            this.lblAutoFocus = new System.Windows.Forms.Label();
            this.lblFocus = new System.Windows.Forms.Label();
            this.picFarFocus = new System.Windows.Forms.PictureBox();
            this.picNearFocus = new System.Windows.Forms.PictureBox();
            this.picAutoFocus = new System.Windows.Forms.PictureBox();
            this.pnlAuto = new System.Windows.Forms.Panel();
            this.cboAuto = new System.Windows.Forms.ComboBox();
            this.lblStartAuto = new System.Windows.Forms.Label();
            this.lblStopAuto = new System.Windows.Forms.Label();
            this.lblAuto = new System.Windows.Forms.Label();
            this.picStopAuto = new System.Windows.Forms.PictureBox();
            this.picStartAuto = new System.Windows.Forms.PictureBox();
            this.pnlHddControl = new System.Windows.Forms.Panel();
            this.picPanTilt = new System.Windows.Forms.PictureBox();
            this.pnlZoom = new System.Windows.Forms.Panel();
            this.picResetZoom = new System.Windows.Forms.PictureBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.picPlusZoom = new System.Windows.Forms.PictureBox();
            this.picMinusZoom = new System.Windows.Forms.PictureBox();
            this.pnlMicSetup = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picMicIcon = new System.Windows.Forms.PictureBox();
            this.lblAddMicVolume = new System.Windows.Forms.Label();
            this.lblDecMicVolume = new System.Windows.Forms.Label();
            this.picAddMicVolume = new System.Windows.Forms.PictureBox();
            this.picDecMicVolume = new System.Windows.Forms.PictureBox();
            this.lblMicVolumeTitle = new System.Windows.Forms.Label();
            this.pnlNoiseReduction = new System.Windows.Forms.Panel();
            this.lblNoiseReductionOFF = new System.Windows.Forms.Label();
            this.picNoiseReductionOff = new System.Windows.Forms.PictureBox();
            this.lblNoiseReductionLow = new System.Windows.Forms.Label();
            this.picNoiseReductionLow = new System.Windows.Forms.PictureBox();
            this.lblNoiseReductionHigh = new System.Windows.Forms.Label();
            this.picNoiseReductionHigh = new System.Windows.Forms.PictureBox();
            this.lblNoiseReduction = new System.Windows.Forms.Label();
            this.pnlMicReturn = new System.Windows.Forms.Panel();
            this.picMicReturn = new System.Windows.Forms.PictureBox();
            this.lblMicReturn = new System.Windows.Forms.Label();
            this.pnlExtractionAudio1 = new System.Windows.Forms.Panel();
            this.lblExtractionAudio1OFF = new System.Windows.Forms.Label();
            this.lblExtractionAudio1ON = new System.Windows.Forms.Label();
            this.picExtractionAudio1OFF = new System.Windows.Forms.PictureBox();
            this.picExtractionAudio1ON = new System.Windows.Forms.PictureBox();
            this.lblExtractionAudio1 = new System.Windows.Forms.Label();
            this.pnlVoiceClear = new System.Windows.Forms.Panel();
            this.lblVoiceClearOFF = new System.Windows.Forms.Label();
            this.picVoiceClearOff = new System.Windows.Forms.PictureBox();
            this.lblVoiceClearLow = new System.Windows.Forms.Label();
            this.picVoiceClearLow = new System.Windows.Forms.PictureBox();
            this.lblVoiceClearHigh = new System.Windows.Forms.Label();
            this.picVoiceClearHigh = new System.Windows.Forms.PictureBox();
            this.lblVoiceClear = new System.Windows.Forms.Label();
            this.pnlExtractionAudio2 = new System.Windows.Forms.Panel();
            this.lblExtractionAudio2OFF = new System.Windows.Forms.Label();
            this.lblExtractionAudio2ON = new System.Windows.Forms.Label();
            this.picExtractionAudio2OFF = new System.Windows.Forms.PictureBox();
            this.picExtractionAudio2ON = new System.Windows.Forms.PictureBox();
            this.lblExtractionAudio2 = new System.Windows.Forms.Label();
            this.pnlHddOperation = new System.Windows.Forms.Panel();
            this.EHTLControl = new System.Windows.Forms.Integration.ElementHost();
            this.TLControl = new Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl.TimeLineControl();
            this.pnlMicSetupHDD = new System.Windows.Forms.Panel();
            this.picMicSetupHDD = new System.Windows.Forms.PictureBox();
            this.lblMicSetupHDD = new System.Windows.Forms.Label();
            this.pnlManualAlarm = new System.Windows.Forms.Panel();
            this.lblManualAlarm = new System.Windows.Forms.Label();
            this.picManualAlarm = new System.Windows.Forms.PictureBox();
            this.pnlSpeedAdjust = new System.Windows.Forms.Panel();
            this.picSpeedup = new System.Windows.Forms.PictureBox();
            this.picSpeedDown = new System.Windows.Forms.PictureBox();
            this.lblSpeedAdjust = new System.Windows.Forms.Label();
            this.pnlRecording = new System.Windows.Forms.Panel();
            this.pnl = new System.Windows.Forms.Panel();
            this.picRecordingStop = new System.Windows.Forms.PictureBox();
            this.picRecordingStart = new System.Windows.Forms.PictureBox();
            this.lblRecording = new System.Windows.Forms.Label();
            this.picRecording = new System.Windows.Forms.PictureBox();
            this.pnlCameraOperationDetails = new System.Windows.Forms.Panel();
            this.cboJumpInterval = new System.Windows.Forms.ComboBox();
            this.picHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.picJump = new System.Windows.Forms.PictureBox();
            this.picSkip = new System.Windows.Forms.PictureBox();
            this.picReverseSkip = new System.Windows.Forms.PictureBox();
            this.picReverseJump = new System.Windows.Forms.PictureBox();
            this.picReverseSceneSending = new System.Windows.Forms.PictureBox();
            this.picTemporaryStop = new System.Windows.Forms.PictureBox();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picSceneSending = new System.Windows.Forms.PictureBox();
            this.picReversePlay = new System.Windows.Forms.PictureBox();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.lblJumpInterval = new System.Windows.Forms.Label();
            this.lblTemporaryStop = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblSceneSending = new System.Windows.Forms.Label();
            this.lblJump = new System.Windows.Forms.Label();
            this.lblReversePlay = new System.Windows.Forms.Label();
            this.lblPlay = new System.Windows.Forms.Label();
            this.lblSkip = new System.Windows.Forms.Label();
            this.lblHighSpeedPlay = new System.Windows.Forms.Label();
            this.lblReverseJump = new System.Windows.Forms.Label();
            this.lblReverseSceneSending = new System.Windows.Forms.Label();
            this.lblReverseSkip = new System.Windows.Forms.Label();
            this.lblReversehighSpeedPlay = new System.Windows.Forms.Label();
            this.picReverseHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.pnlInputText = new System.Windows.Forms.Panel();
            this.lblInputText = new System.Windows.Forms.Label();
            this.picInputText = new System.Windows.Forms.PictureBox();
            this.pnlSDOperation = new System.Windows.Forms.Panel();
            this.pnlSDRecording = new System.Windows.Forms.Panel();
            this.pnlSD = new System.Windows.Forms.Panel();
            this.picSDRecordingStop = new System.Windows.Forms.PictureBox();
            this.picSDRecordingStart = new System.Windows.Forms.PictureBox();
            this.lblSDRecording = new System.Windows.Forms.Label();
            this.picSD = new System.Windows.Forms.PictureBox();
            this.pnlSDCameraOperationDetails = new System.Windows.Forms.Panel();
            this.cboSDJumpInterval = new System.Windows.Forms.ComboBox();
            this.picSDHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.picSDJump = new System.Windows.Forms.PictureBox();
            this.picSDSkip = new System.Windows.Forms.PictureBox();
            this.picSDReverseSkip = new System.Windows.Forms.PictureBox();
            this.picSDReverseJump = new System.Windows.Forms.PictureBox();
            this.picSDTemporaryStop = new System.Windows.Forms.PictureBox();
            this.picSDStop = new System.Windows.Forms.PictureBox();
            this.picSDPlay = new System.Windows.Forms.PictureBox();
            this.lblSDJumpInterval = new System.Windows.Forms.Label();
            this.lblSDTemporaryStop = new System.Windows.Forms.Label();
            this.lblSDStop = new System.Windows.Forms.Label();
            this.lblSDJump = new System.Windows.Forms.Label();
            this.lblSDPlay = new System.Windows.Forms.Label();
            this.lblSDSkip = new System.Windows.Forms.Label();
            this.lblSDHighSpeedPlay = new System.Windows.Forms.Label();
            this.lblSDReverseJump = new System.Windows.Forms.Label();
            this.lblPrevSkip = new System.Windows.Forms.Label();
            this.pnlLogDisp = new System.Windows.Forms.Panel();
            this.lblList = new System.Windows.Forms.Label();
            this.lblLogDisp = new System.Windows.Forms.Label();
            this.picList = new System.Windows.Forms.PictureBox();
            this.pnlOperationTab = new System.Windows.Forms.Panel();
            this.picHddTab = new System.Windows.Forms.PictureBox();
            this.picCamTab = new System.Windows.Forms.PictureBox();
            this.picpnlClossBar = new System.Windows.Forms.PictureBox();
            this.cmnSearchResult.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.pnlStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGradation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleASM200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).BeginInit();
            this.cmnVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmPm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDateTimeStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecorderAndCamName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSdBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).BeginInit();
            this.tlpControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlVerticalBar)).BeginInit();
            this.pnlNwAlarmNotice.SuspendLayout();
            this.pnlNwTroubleNoticeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNwAlarmNoticeBuzzerStop)).BeginInit();
            this.pnlNwAlarmNoticeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNWTroubleNotice)).BeginInit();
            this.pnlTroubleNotice.SuspendLayout();
            this.pnlTroubleNoticeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTroubleNoticeBuzzerStop)).BeginInit();
            this.pnlTroubleNoticeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTroubleNotice)).BeginInit();
            this.pnlAlarmNotice.SuspendLayout();
            this.pnlAlarmNoticeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLogBuzzerStop)).BeginInit();
            this.pnlAlarmNoticeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmNotice)).BeginInit();
            this.pnlDownload.SuspendLayout();
            this.pnlDownloadDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadStart)).BeginInit();
            this.pnlDownloadTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownLoad)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.pnlSearchDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReSearch)).BeginInit();
            this.pnlSearchTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pnlEasinessPlayBack.SuspendLayout();
            this.pnlEasynessPlayBackDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToLast)).BeginInit();
            this.pnlEasynessPlayBackTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEasinessPlayBack)).BeginInit();
            this.pnlSequence.SuspendLayout();
            this.pnlSequenceDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSequenceStart)).BeginInit();
            this.pnlSequenceTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSequence)).BeginInit();
            this.pnlGroup.SuspendLayout();
            this.pnlGroupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchGroup)).BeginInit();
            this.pnlGroupTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).BeginInit();
            this.pnlEquipmentsTree.SuspendLayout();
            this.pnlEquipmentTreeDetails.SuspendLayout();
            this.cmnEquipment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchRecorder)).BeginInit();
            this.pnlEquipmentTreeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEquipmentsTree)).BeginInit();
            this.pnlHddOperationForPOS.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlayForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJumpForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkipForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkipForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseJumpForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSendingForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStopForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSendingForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlayForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlayForPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlayForPOS)).BeginInit();
            this.tbrMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiaImageAreaDummy)).BeginInit();
            this.tlpOparation.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlCamOperation2.SuspendLayout();
            this.pnlWiper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWiperStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWiperStart)).BeginInit();
            this.pnlPrivacyMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrivacyModeOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrivacyModeOn)).BeginInit();
            this.pnlCameraReturn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCameraReturn)).BeginInit();
            this.pnlCompensation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationDeff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderCompensationValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompensationOn)).BeginInit();
            this.pnlAutoBackFocus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoBackFocusStart)).BeginInit();
            this.pnlSuperDynamic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSuperDynamicOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSuperDynamicOn)).BeginInit();
            this.pnlCamOperation.SuspendLayout();
            this.pnlCameraSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMicSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCameraSetup)).BeginInit();
            this.pnlAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseAux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenAux)).BeginInit();
            this.pnlLuminosity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpLuminosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormalLuminosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownLuminosity)).BeginInit();
            this.pnlPreset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeletePreset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegistrationPreset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSetPreset)).BeginInit();
            this.pnlFocus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFarFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNearFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoFocus)).BeginInit();
            this.pnlAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStartAuto)).BeginInit();
            this.pnlHddControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPanTilt)).BeginInit();
            this.pnlZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picResetZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlusZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinusZoom)).BeginInit();
            this.pnlMicSetup.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMicIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddMicVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDecMicVolume)).BeginInit();
            this.pnlNoiseReduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoiseReductionOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoiseReductionLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoiseReductionHigh)).BeginInit();
            this.pnlMicReturn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMicReturn)).BeginInit();
            this.pnlExtractionAudio1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio1OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio1ON)).BeginInit();
            this.pnlVoiceClear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVoiceClearOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVoiceClearLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVoiceClearHigh)).BeginInit();
            this.pnlExtractionAudio2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio2OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExtractionAudio2ON)).BeginInit();
            this.pnlHddOperation.SuspendLayout();
            this.pnlMicSetupHDD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMicSetupHDD)).BeginInit();
            this.pnlManualAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picManualAlarm)).BeginInit();
            this.pnlSpeedAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedDown)).BeginInit();
            this.pnlRecording.SuspendLayout();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecording)).BeginInit();
            this.pnlCameraOperationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).BeginInit();
            this.pnlInputText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInputText)).BeginInit();
            this.pnlSDOperation.SuspendLayout();
            this.pnlSDRecording.SuspendLayout();
            this.pnlSD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSDRecordingStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDRecordingStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSD)).BeginInit();
            this.pnlSDCameraOperationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSDHighSpeedPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDReverseSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDReverseJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDTemporaryStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSDPlay)).BeginInit();
            this.pnlLogDisp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picList)).BeginInit();
            this.pnlOperationTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHddTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCamTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picpnlClossBar)).BeginInit();
            this.SuspendLayout();
            // 
            // cmnSearchResult
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResult, "");
            this.cmnSearchResult.ImageScalingSize = new System.Drawing.Size(16, 16);
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResult, false);
            this.cmnSearchResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnSearchResultGroupPlay,
            this.cmnSearchResultDownload});
            this.cmnSearchResult.Name = "cmnSearchResult";
            resources.ApplyResources(this.cmnSearchResult, "cmnSearchResult");
            this.cmnSearchResult.Opening += new System.ComponentModel.CancelEventHandler(this.cmnSearchResult_Opening);
            // 
            // cmnSearchResultGroupPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultGroupPlay, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultGroupPlay, false);
            this.cmnSearchResultGroupPlay.Name = "cmnSearchResultGroupPlay";
            resources.ApplyResources(this.cmnSearchResultGroupPlay, "cmnSearchResultGroupPlay");
            this.cmnSearchResultGroupPlay.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmnSearchResultGroupPlay_DropDownItemClicked);
            // 
            // cmnSearchResultDownload
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultDownload, CATEGORY_TYPE_DOWNLOAD);
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultDownload, true);
            this.cmnSearchResultDownload.Name = "cmnSearchResultDownload";
            resources.ApplyResources(this.cmnSearchResultDownload, "cmnSearchResultDownload");
            this.cmnSearchResultDownload.Click += new System.EventHandler(this.cmnSearchResultDownload_Click);
            // 
            // mnuMain
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMain, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuMain, false);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuIndication,
            this.mnuSearch,
            this.mnuHelp});
            this.mnuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            // 
            // mnuFile
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFile, "");
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStillPicturePreservation,
            this.mnuPrint,
            this.mnuFileConversion,
            this.mnuSeparator1,
            this.mnuLogOff,
            this.mnuExit});
            this.mnuFile.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.mnuFile, false);
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuStillPicturePreservation
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStillPicturePreservation, CATEGORY_TYPE_PRINT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuStillPicturePreservation, true);
            this.mnuStillPicturePreservation.Name = "mnuStillPicturePreservation";
            resources.ApplyResources(this.mnuStillPicturePreservation, "mnuStillPicturePreservation");
            this.mnuStillPicturePreservation.Click += new System.EventHandler(this.mnuStillPicturePreservation_Click);
            // 
            // mnuPrint
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPrint, CATEGORY_TYPE_PRINT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuPrint, true);
            this.mnuPrint.Name = "mnuPrint";
            resources.ApplyResources(this.mnuPrint, "mnuPrint");
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuFileConversion
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFileConversion, "fileconversion");
            this.uiPermissionController1.SetIsManageTarget(this.mnuFileConversion, true);
            this.mnuFileConversion.Name = "mnuFileConversion";
            resources.ApplyResources(this.mnuFileConversion, "mnuFileConversion");
            this.mnuFileConversion.Click += new System.EventHandler(this.mnuFileConversion_Click);
            // 
            // mnuSeparator1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSeparator1, CATEGORY_TYPE_PRINT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuSeparator1, true);
            this.mnuSeparator1.Name = "mnuSeparator1";
            resources.ApplyResources(this.mnuSeparator1, "mnuSeparator1");
            // 
            // mnuLogOff
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuLogOff, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuLogOff, false);
            this.mnuLogOff.Name = "mnuLogOff";
            resources.ApplyResources(this.mnuLogOff, "mnuLogOff");
            this.mnuLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);
            // 
            // mnuExit
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuExit, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuExit, false);
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuIndication
            // 
            this.mnuIndication.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuIndication, "");
            this.mnuIndication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuControlPanel,
            this.mnuOperationPanel,
            this.mnuStatusIndication,
            this.mnuFaceFrame,
            this.mnuEvMode,
            this.mnuExtractionAudioMode,
            this.mnuCroppingFrame,
            this.mnuAvmdInfo,
            this.mnuCameraSelectDisplayMode,
            this.mnuStrokesSwitch,
            this.mnuFullScreen,
            this.mnuMonitoringScreen,
            this.mnuMapForm,
            this.mnuFaceMatching,
            this.mnuDecoderControl,
            this.mnuReportEntry,
            this.mnuAlarmReport,
            this.mnuPlugin,
            this.mnuPCMOR});
            this.mnuIndication.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.mnuIndication, false);
            this.mnuIndication.Name = "mnuIndication";
            resources.ApplyResources(this.mnuIndication, "mnuIndication");
            this.mnuIndication.DropDownOpening += new System.EventHandler(this.mnuIndication_DropDownOpening);
            //
            // mnuControlPanel
            //
            this.mnuControlPanel.Checked = true;
            this.mnuControlPanel.CheckOnClick = true;
            this.mnuControlPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuControlPanel, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuControlPanel, false);
            this.mnuControlPanel.Name = "mnuControlPanel";
            resources.ApplyResources(this.mnuControlPanel, "mnuControlPanel");
            this.mnuControlPanel.CheckedChanged += new System.EventHandler(this.mnuControlPanel_CheckedChanged);
            // 
            // mnuOperationPanel
            // 
            this.mnuOperationPanel.Checked = true;
            this.mnuOperationPanel.CheckOnClick = true;
            this.mnuOperationPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuOperationPanel, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuOperationPanel, false);
            this.mnuOperationPanel.Name = "mnuOperationPanel";
            resources.ApplyResources(this.mnuOperationPanel, "mnuOperationPanel");
            this.mnuOperationPanel.CheckedChanged += new System.EventHandler(this.mnuOperationPanel_CheckedChanged);
            // 
            // mnuStatusIndication
            // 
            this.mnuStatusIndication.Checked = true;
            this.mnuStatusIndication.CheckOnClick = true;
            this.mnuStatusIndication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStatusIndication, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStatusIndication, false);
            this.mnuStatusIndication.Name = "mnuStatusIndication";
            resources.ApplyResources(this.mnuStatusIndication, "mnuStatusIndication");
            this.mnuStatusIndication.CheckedChanged += new System.EventHandler(this.mnuStatusIndication_CheckedChanged);
            this.mnuStatusIndication.Click += new System.EventHandler(this.mnuStatusIndication_Click);
            // 
            // mnuFaceFrame
            // 
            this.mnuFaceFrame.Checked = true;
            this.mnuFaceFrame.CheckOnClick = true;
            this.mnuFaceFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFaceFrame, CATEGORY_TYPE_FACEOPERATION);
            this.uiPermissionController1.SetIsManageTarget(this.mnuFaceFrame, true);
            this.mnuFaceFrame.Name = "mnuFaceFrame";
            resources.ApplyResources(this.mnuFaceFrame, "mnuFaceFrame");
            this.mnuFaceFrame.CheckedChanged += new System.EventHandler(this.mnuFaceFrame_CheckedChanged);
            //
            // mnuEvMode
            //
            this.mnuEvMode.Checked = true;
            this.mnuEvMode.CheckOnClick = true;
            this.mnuEvMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuEvMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuEvMode, false);
            this.mnuEvMode.Name = "mnuEvMode";
            resources.ApplyResources(this.mnuEvMode, "mnuEvMode");
            this.mnuEvMode.CheckedChanged += new System.EventHandler(this.mnuEvMode_CheckedChanged);
            //
            // mnuExtractionAudioMode
            //
            this.mnuExtractionAudioMode.Checked = true;
            this.mnuExtractionAudioMode.CheckOnClick = true;
            this.mnuExtractionAudioMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuExtractionAudioMode, CATEGORY_TYPE_EXTRACTIONAUDIO);
            this.uiPermissionController1.SetIsManageTarget(this.mnuExtractionAudioMode, true);
            this.mnuExtractionAudioMode.Name = "mnuExtractionAudioMode";
            resources.ApplyResources(this.mnuExtractionAudioMode, "mnuExtractionAudioMode");
            this.mnuExtractionAudioMode.CheckedChanged += new System.EventHandler(this.mnuExtractionAudioMode_CheckedChanged);
            //
            // mnuCroppingFrame
            // 
            this.mnuCroppingFrame.Checked = true;
            this.mnuCroppingFrame.CheckOnClick = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
        #endregion

    }
}
