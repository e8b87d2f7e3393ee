/*
 * Batch-converts recorded .n3r files into movie files through the UserPsapi control, and plays
 * them in a preview whose mic icons can be dragged to set pickup directions, all in one Windows
 * Forms window. The constructor sets up logging, then loads the XML config and a word file from
 * conf/; if conf/, the config or the word file is unusable it exits the process, and only after
 * that does it enable the control's events. The file list lives in N3rListOperator's table, which
 * is bound to the grid. Start passes one file, or all files when coupling is on, to ConvertFile,
 * and the control's progress, save and error events then advance the run. The finished count, kept
 * in lblFileComp as "done/total", is the run's shared state, and nextTimer and retryTimer move
 * each next start out of the control's callbacks onto the message loop. opeChgEnable and
 * opeChgEnablePreview switch the form between editing and running, and releasing a mic icon in the
 * preview sets that mic's extraction angle.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Runtime.InteropServices;


using System.Security.Principal;
using System.Security.AccessControl;


using System.Threading;
using System.Globalization;


using n3rConverter.Common;
using n3rConverter.ipropsapi;


namespace n3rConverter
{
	/// <summary>
	/// All session state lives in the fields below and is shared by the UI handlers and the
	/// control's event handlers. Several of those handlers check InvokeRequired and marshal through
	/// Invoke before they touch controls, because they do not assume they are on the UI thread.
	/// </summary>
	public class n3rconverter : System.Windows.Forms.Form
	{
        //Normal Form Height
        private const int NORMALHEIGHT = 653;

        //Normal Form Width
        private const int NORMALWIDTH = 612;

        //Preview Form Height
        private const int PREVIEWHEIGHT = 797;

        //Preview Form Width
        private const int PREVIEWWIDTH = 1274;

        //Save config folder
		private const string N3RCONFDIR = "conf/";
		//Save config file
		private const string N3RCONFFILE = "ndimageconverter.conf";

        //Save log message file
        private const string LOGMESSAGE = "logMessage.xml";

        //Save log folder
        private const string N3RLOGDIR = "log";
        //Save log file name
        private const string N3RLOGFILEPRE = "NDImageConverterLog_";
        //Save log file Extension
        private const string N3RLOGEXT = ".log";

        // LogWriter output categories
        private const int FUNCTIONSTART = 1;
        /// <summary>
        /// FUNCTIONSTART and FUNCTIONEND bracket each traced method in the log. The text that goes
        /// with them is the method name, sometimes followed by its arguments or its result in
        /// brackets.
        /// </summary>
        private const int FUNCTIONEND = 2;
        /// <summary>
        /// Category 3 marks log entries that record a ConvertFile call or an event from userPsapi1,
        /// written with all arguments and the returned result so a run can be followed step by
        /// step.
        /// </summary>
        private const int LOGMESSAGE_CATEGORY_IPROPS = 3;

        /// <summary>
        /// Compared case-sensitively with config values.
        /// </summary>
        private const string strOff = "Off";
        /// <summary>
        /// Selects the High level for noise reduction and voice clear. Any other non-empty text
        /// apart from "Off" selects Low, so a typo such as "high" ends up as Low rather than High.
        /// </summary>
        private const string strHigh = "High";

        //Default refresh interval
		private const int DEFAULT_REFRESHINTERVAL = 10000;
        //Minimum refresh interval
        private const int MIN_REFRESHINTERVAL = 200;
        //Default video quality
        private const int DEFAULT_VIDEOQUALITY = 5;
        //Maximum video quality
        private const int MAX_VIDEOQUALITY = 10;
        //Minimum video quality
        private const int MIN_VIDEOQUALITY = 0;

        //Select use language
        private int lngValue = -1;
        /// <summary>
        /// Language files in conf/, chosen by lngValue.
        /// </summary>
        private const string LANG_CUSTOM = "guiwords_custom.xml";
        private const string LANG_EN = "guiwords_en.xml";
        private const string LANG_JP = "guiwords_jp.xml";
		private const string LANG_FR = "guiwords_fr.xml";
		private const string LANG_DE = "guiwords_de.xml";
		private const string LANG_ES = "guiwords_es.xml";
		private const string LANG_IT = "guiwords_it.xml";
        private const string LANG_RU = "guiwords_ru.xml";
        private const string LANG_CH = "guiwords_cn.xml";
        private const string LANG_TH = "guiwords_th.xml";

        // LogWriter instance
        private LogWriter n3rMainLogWriter;
		/// <summary>
		/// Owns the file table shown in the grid (N3rFileOnDataGrid) and builds the file lists
		/// passed to ConvertFile. It is created in the constructor only when conf/ exists, and
		/// before opeReadConfig, which hands it the configured folder.
		/// </summary>
		private N3rListOperator listOp;

		/// <summary>
		/// Process priority 1..6 from the config; 5 maps to BelowNormal.
		/// </summary>
		private int Priority = 5;

        /// <summary>
        /// Longest output folder path getFolderInfo accepts.
        /// </summary>
        private const int MAX_PATH_LENGTH = 233;
        /// <summary>
        /// Limit on the full output path, checked at Start and before renaming outputs.
        /// </summary>
        private const int MAX_FILENAME_LENGTH = 255;        
        /// <summary>
        /// Cap used by opeAddMes when trimming the message history in msgList.
        /// </summary>
        private const int MAX_LIST_ITEM_COUNT = 255;
        /// <summary>
        /// Interval of nextTimer, so a save with coupling off is handled about 100 ms after the
        /// control reports it.
        /// </summary>
        private const int TIMER_SPAN = 100; //100ms
        /// <summary>
        /// retryTimer interval in milliseconds.
        /// </summary>
        private const int RETRY_TIME_SPAN = 1;

        /// <summary>
        /// Size parsed from the image size combo at Start. opeNextFile and Stop reuse these values,
        /// so every later file in the run gets the size chosen at Start while the combo is locked.
        /// </summary>
        private int imageHeight = 0;
        private int imageWidth = 0;

        private const string strEngHelpFileName = "NDImageConverter.chm";
        private const string strCHHelpFileName = "NDImageConverterch.chm";

        /// <summary>
        /// Filter of the save dialog that opeRename opens when the user declines to overwrite an
        /// existing output.
        /// </summary>
        private const string SAVE_FILE_FILTER = "movie|*.mp4";

        /// <summary>
        /// 1 when Audio On was checked at Start, otherwise 0. It is passed unchanged on every
        /// ConvertFile call of the run, including the files opeNextFile starts and the stop
        /// command.
        /// </summary>
        private int setAudio;

        /// <summary>
        /// Split parts saved in the current run; a nonzero value adds "_n" to renamed outputs.
        /// </summary>
        private int separateCounter = 0;

        /// <summary>
        /// Set when the control reports an error during a run, and cleared on each successful
        /// start.
        /// </summary>
        private bool errFlg = false;
        /// <summary>
        /// When true, the outputs of failed jobs are deleted instead of renamed.
        /// </summary>
        private bool delFlg = false;

        // Message file key name Dictionary
        private Dictionary<int, string> messageDictionary;

        /// <summary>
        /// Finished count written to lblFileComp at Start; the label's "done/total" text drives
        /// opeNextFile.
        /// </summary>
        private const string FINISH = "0";

        /// <summary>
        /// A file is retried while m_RetryCount is at most 4, i.e. up to five times, before it is
        /// skipped.
        /// </summary>
        private const int MAX_RETRY_COUNT = 4;
        private const int MAX_FILEERR_RETRY_COUNT = 2;
        /// <summary>
        /// Created in the constructor. Its Tag carries the OnSaveFileEventArgs of the save that
        /// started it until the tick handles that save; a second save before the tick replaces the
        /// Tag.
        /// </summary>
        private System.Windows.Forms.Timer nextTimer;
        /// <summary>
        /// Started by UserPsapi_OnError after a file error when coupling is off, so that
        /// opeNextFile restarts the same file, or the next one, from the message loop.
        /// </summary>
        private System.Windows.Forms.Timer retryTimer;
        /// <summary>
        /// Retries already spent on the current file. Each save resets it, and so does a skip after
        /// the limit, so every file gets its own retries.
        /// </summary>
        private int m_RetryCount = 0;
        private int fileErrRetryCount = 0;


        //A list to store ChangeExt file information
        private ArrayList changeExtFiles = new ArrayList();


        // control mode value: 0 is normal mode, 1 is preview mode
        private int previewmode = 0;


        // control mic setting mode value: 0 is disable, 1 is enable
        private int micsettingmode = 0;

        /// <summary>
        /// Mic volume level 1..16; level 6 maps to a gain of 0.
        /// </summary>
        private int micVolume = 6;

        /// <summary>
        /// True from the control's play-start callback (status 2) until preview playback stops. It
        /// lets the form close during playback and decides whether a mode-change error may toggle
        /// the mic panel.
        /// </summary>
        private bool playbackmode = false;

        /// <summary>
        /// Offset from an icon's top-left to its center; stored drag positions are centers.
        /// </summary>
        private const int CENTERX = 16;
        private const int CENTERY = 16;
        /// <summary>
        /// Mic icon bitmaps are read from the application folder as ExtractionAudioIcon_ plus the
        /// mic id plus .bmp, so mic 2 uses ExtractionAudioIcon_2.bmp.
        /// </summary>
        private const string MICFILE = "ExtractionAudioIcon_";
        private const string FFORMAT = "bmp";

        /// <summary>
        /// Bounds and defaults for the filter levels read by opeReadConfig. High and Low are
        /// checked on their own, so one bad value falls back without affecting the other.
        /// </summary>
        private const int MAX_NOISEREDUCTION = 12;
        private const int MIN_NOISEREDUCTION = 1;
        private const int DEF_NOISEREDUCTIONHIGH = 12;
        private const int DEF_NOISEREDUCTIONLOW = 6;
        private const int MAX_VOICECLEAR = 7000;
        private const int MIN_VOICECLEAR = 100;
        private const int DEF_VOICECLEARHIGH = 500;
        private const int DEF_VOICECLEARLOW = 400;

        /// <summary>
        /// Value compared against OnMouseEventArgs.MouseButton to accept a drag.
        /// </summary>
        private const short WindowButtonLeft = 1;

        /// <summary>
        /// Button recorded at mouse down. Mouse up checks this stored value rather than the release
        /// event's button, and clears it after a drag ends.
        /// </summary>
        private short draggingButton = 0;
        /// <summary>
        /// Levels sent to the control for the High and Low choices. opeReadConfig fills them, and
        /// they remain 0 if the config read stops with an exception before reaching them.
        /// </summary>
        private int noiseReductionHigh = 0;
        private int noiseReductionLow = 0;
        private int voiceClearHigh = 0;
        private int voiceClearLow = 0;
        /// <summary>
        /// Result of isNetworkMicSoundFile for the previewed recording's .n3a file; -1 when there
        /// is none.
        /// </summary>
        private int audioMode;

        /// <summary>
        /// True between a left-button press accepted on mic 1's icon and the next mouse up. While
        /// set, mouse moves redraw mic 1's icon.
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// Center of mic 1's icon in preview coordinates; isDragging marks an active drag.
        /// </summary>
        private int draggingOldX = 0;
        private int draggingOldY = 0;
        /// <summary>
        /// Last angle applied for mic 1, reapplied when the mic is turned on again.
        /// </summary>
        private int setVertical = 0;
        private int setHorizontal = 0;


        /// <summary>
        /// The same drag state, stored center and cached angle, kept separately for mic 2.
        /// </summary>
        private bool isDragging2 = false;
        private int draggingOldX2 = 0;
        private int draggingOldY2 = 0;
        private int setVertical2 = 0;
        private int setHorizontal2 = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblImageSize;
		private System.Windows.Forms.ComboBox CmbImageSize;
		private System.Windows.Forms.GroupBox gpAudio;
		private System.Windows.Forms.RadioButton AudioOff;
		private System.Windows.Forms.RadioButton AudioOn;
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.ComboBox CmbFormat;
		private System.Windows.Forms.GroupBox gpFileChain;
		private System.Windows.Forms.RadioButton CouplingOn;
		private System.Windows.Forms.RadioButton CouplingOff;
		/// <summary>
		/// The conversion and playback control. Every ConvertFile, PlayFile, angle and bitmap call
		/// goes through it, and its events drive both the conversion run and the preview.
		/// </summary>
		private n3rConverter.ipropsapi.UserPsapi userPsapi1;
		/// <summary>
		/// Shows listOp's table. Its row indices are view indices, and they are passed back to
		/// listOp to look up files and to tag the selection.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Label lblOutput;
		private System.Windows.Forms.TextBox txtOutput;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnStart;
		/// <summary>
		/// Its "done/total" text is read back and parsed as the run's progress state by several
		/// handlers, not only displayed.
		/// </summary>
		private System.Windows.Forms.Label lblFileComp;
		private System.Windows.Forms.ProgressBar pgbFile;
        private System.Windows.Forms.Label lbl1;
		/// <summary>
		/// The btn* buttons here are hidden in InitializeComponent. The visible controls are the
		/// lbl* labels laid over the pic* images, with handlers that repeat the same steps.
		/// </summary>
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel txtTmp;
        private System.Windows.Forms.ToolStripStatusLabel txtVer;
        /// <summary>
        /// Message history with the newest entry first, filled by opeAddMes.
        /// </summary>
        private System.Windows.Forms.ListBox msgList;
        private System.Windows.Forms.Label lblCompleted;
        private System.Windows.Forms.Label lblProgress;
        /// <summary>
        /// These picture boxes supply the button images. KeepTransparentBackgroundColor moves each
        /// caption label inside its box.
        /// </summary>
        private PictureBox picSelect;
        private Label lblSelect;
        private PictureBox picAdd;
        private Label lblAdd;
        private PictureBox picDelete;
        private PictureBox picUp;
        private PictureBox picDown;
        private PictureBox picStart;
        private PictureBox picStop;
        private Label lblDelete;
        private Label lblUp;
        private Label lblDown;
        private Label lblStart;
        private Label lblStop;
        private GroupBox grpPreview;
        private GroupBox grpMicSetting;
        private Label lblMicVolume;
        private Panel pnlMicVolume;
        private PictureBox picMicIcon;
        private PictureBox picDecMicVol;
        private Label lblDecMicVol;
        private PictureBox picAddMicVol;
        private Label lblAddMicVol;
        private Button btnPreviewPlay;
        private Button btnPreviewStop;
        private Label lblExtention;
        private Label lblPreview;
        private PictureBox picPreview;
        private Button button1;
        private Panel pnlNRVC;
        private Label lblNR;
        private Panel pnlNR;
        private RadioButton nrOff;
        private RadioButton nrHigh;
        private RadioButton nrLow;
        private Panel pnlVC;
        private RadioButton vcOff;
        private RadioButton vcHigh;
        private RadioButton vcLow;
        private Label lblVC;
        private Panel pnlMic;
        private Label lblMic1;
        private Panel pnlMic1;
        private RadioButton mic1On;
        private RadioButton mic1Off;
        private Label lblMic2;
        private Panel pnlMic2;
        private RadioButton mic2On;
        private RadioButton mic2Off;

		/// <summary>
		/// Builds the form, reads config and language, and wires the control's events and timers.
		/// Any missing file or unreadable language ends the process before the form is shown.
		/// </summary>
		public n3rconverter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The form starts compact; the preview and mic panels stay hidden until
            // lblPreview_Click and playback.
            this.Width = NORMALWIDTH;
            this.Height = NORMALHEIGHT;
            grpPreview.Visible = false;
            grpMicSetting.Visible = false;

            // Reparents the caption labels into their picture boxes. Later enable, font and text
            // changes then act on labels drawn inside the images.
            KeepTransparentBackgroundColor();

            // The icon matches the default volume level 6.
            picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_06;

            Version Ver = Assembly.GetExecutingAssembly().GetName().Version;
            txtVer.Text = "V" + Ver.Major + "." + Ver.Minor + "." + Ver.Build;

            // Index 0 is MP4. Index 1 (WMV) is sent to the control as format 6, as Start and
            // opeNextFile compute.
            CmbFormat.SelectedIndex = 0;

            // The handlers are attached now, but the control raises nothing until the Enable flags
            // are set further down, after startup has succeeded.
            userPsapi1.OnConvertFile += new EventHandler<OnConvertFileEventArgs>(this.UserPsapi_OnConvertFile);
            userPsapi1.OnSaveFile += new EventHandler<OnSaveFileEventArgs>(this.UserPsapi_OnSaveFile);
			userPsapi1.OnError += new EventHandler<OnErrorArgs>(this.UserPsapi_OnError);
            userPsapi1.OnMouseDown += new EventHandler<OnMouseEventArgs>(this.UserPsapi_OnMouseDown);
            userPsapi1.OnMouseMove += new EventHandler<OnMouseEventArgs>(this.UserPsapi_OnMouseMove);
            userPsapi1.OnMouseUp += new EventHandler<OnMouseEventArgs>(this.UserPsapi_OnMouseUp);
            userPsapi1.OnPlayStatus += new EventHandler<OnPlayStatusEventArgs>(this.UserPsapi_OnPlayStatus);
            userPsapi1.OnPlayStatusCB += new EventHandler<OnPlayStatusEventArgs>(this.UserPsapi_OnPlayStatusCB);

			string strMsg = null;

            bool isErr = false;

			// "conf/" is relative, so it resolves against the process's current directory, which
			// need not be the executable's folder. Every failure below sets strMsg, and any strMsg
			// ends the process.
			if (Directory.Exists( N3RCONFDIR ))
            {
                //check log
                opecheckLog();

                // The writer is null only if creating it threw inside opecheckLog, so every log
                // call in this class checks for null.
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter Window1");
                }
 
				// Created before the config is read, because opeReadConfig passes the configured
				// folder to listOp.setFileList.
				listOp = new N3rListOperator();
                // set LogWriter instance 
                listOp.n3rLogWriterInListOp = n3rMainLogWriter;

				// Columns 0 and 1 show the file list; column 2 is hidden.
				dataGridView1.DataSource = listOp.N3rFileOnDataGrid.DefaultView;
				// The two visible columns get fixed widths of 250 each.
				dataGridView1.Columns[0].Width = 250;
				dataGridView1.Columns[1].Width = 250;

				// The grid shows whole rows with no row header. Edits happen only through listOp
				// and the Add, Delete, Up and Down handlers, never in the cells.
				dataGridView1.RowHeadersVisible = false;
				dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				dataGridView1.CurrentCell = null;
                dataGridView1.AllowUserToAddRows = false;
				dataGridView1.AllowUserToDeleteRows = false;
				dataGridView1.AllowUserToResizeRows = false;
				dataGridView1.ReadOnly = true;
                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[2].Visible = false;

                // Sets Delete, Up, Down and preview Play from the grid's current selection before
                // the user has done anything.
                buttonConverter();

                // Without the config file, lngValue stays -1 and startup ends in the default case
                // below, so the file is required. The ranged settings (refresh interval, quality,
                // filter levels) also get their defaults only inside opeReadConfig.
                if (File.Exists(N3RCONFDIR + N3RCONFFILE))
                {
                    // The config is read before the language is chosen, so a valid lang value
                    // there takes priority and the registry is asked only when none was set.
                    opeReadConfig();

                    //get language setting from registry
                    if (lngValue == -1)
                    {
                        opeChkASMLangReg();
                    }
                }

                // lngValue picks the word file: 0 custom, 1 JP, 2 EN, 3 FR, 4 DE, 5 ES, 6 IT, 7
                // RU, 8 TH, 9 CH. Any other value aborts startup.
                switch (lngValue)
				{
                    case 0:
                        if (File.Exists(N3RCONFDIR + LANG_CUSTOM))
                        {
                            // opeReadLanguageFile also fills messageDictionary. A false return
                            // leaves it unusable, so startup stops.
                            if (!opeReadLanguageFile(N3RCONFDIR + LANG_CUSTOM))
                            {
                                strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                            }
                        }
                        else
                        {
                            strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                        }
						break;
					// Cases 1 to 9 repeat case 0, each for its own word file, with the same
					// message for a missing or rejected file.
					case 1:
                        if (File.Exists(N3RCONFDIR + LANG_JP))
                        {
                            if (!opeReadLanguageFile(N3RCONFDIR + LANG_JP))
                            {
                                strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                            }
                        }
                        else
                        {
                            strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                        }
						break;
					case 2:
                        if (File.Exists(N3RCONFDIR + LANG_EN))
                        {
                            if (!opeReadLanguageFile(N3RCONFDIR + LANG_EN))
                            {
                                strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                            }
                        }
                        else
                        {
                            strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                        }
                        break;
					case 3:
						if (File.Exists(N3RCONFDIR + LANG_FR))
						{
							if (!opeReadLanguageFile(N3RCONFDIR + LANG_FR))
							{
								strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
							}
						}
						else
						{
							strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
						}
						break;
					case 4:
						if (File.Exists(N3RCONFDIR + LANG_DE))
						{
							if (!opeReadLanguageFile(N3RCONFDIR + LANG_DE))
							{
								strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
							}
						}
						else
						{
							strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
						}
						break;
					case 5:
						if (File.Exists(N3RCONFDIR + LANG_ES))
						{
							if (!opeReadLanguageFile(N3RCONFDIR + LANG_ES))
							{
								strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
							}
						}
						else
						{
							strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
						}
						break;
					case 6:
						if (File.Exists(N3RCONFDIR + LANG_IT))
						{
							if (!opeReadLanguageFile(N3RCONFDIR + LANG_IT))
							{
								strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
							}
						}
						else
						{
							strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
						}
						break;
                    case 7:
                        if (File.Exists(N3RCONFDIR + LANG_RU))
                        {
                            if (!opeReadLanguageFile(N3RCONFDIR + LANG_RU))
                            {
                                strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                            }
                        }
                        else
                        {
                            strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                        }
                        break;
                    // Chinese is 9 and Thai is 8, the numbering also used by opeReadLanguageFile
                    // and n3rconverter_Shown.
                    case 9:
                        if (File.Exists(N3RCONFDIR + LANG_CH))
                        {
                            if (!opeReadLanguageFile(N3RCONFDIR + LANG_CH))
                            {
                                strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                            }
                        }
                        else
                        {
                            strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                        }
                        break;
                    case 8:
                        if (File.Exists(N3RCONFDIR + LANG_TH))
                        {
                            if (!opeReadLanguageFile(N3RCONFDIR + LANG_TH))
                            {
                                strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                            }
                        }
                        else
                        {
                            strMsg = "There is no file necessary to start n3rConverter. Please download n3rConverter again.";
                        }
                        break;
					default:
						// Reached for lngValue -1 (no usable config or registry value) and for any
						// number outside 0..9.
						strMsg = "It is impossible to start n3rConverter.";
						break;
				}
			}
			else
			{
				// Without conf/, neither the log message file, the config nor a word file is read,
				// so the dialog below gets lngValue -1.
				strMsg = "There is no folder necessary to start n3rConverter.Please download n3rConverter again.";
			}

			// Any message at this point is fatal: the dialog is shown, the constructor's end is
			// logged, and the process exits with -1 before the constructor returns.
			if (!string.IsNullOrEmpty(strMsg))
			{
                if (isErr)
                {
                    isErr = false;
                }

				// The dialog receives lngValue, which on this path may still be -1 or a number
				// with no word file.
				msgDialog dialog = new msgDialog(iconSelect.Error, null, "OK", null, strMsg, lngValue);
				dialog.ShowDialog();

                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter Window1");
                }
                // The exit ends the whole process inside the constructor, so the form is never
                // shown and no handler of it runs.
                Environment.Exit(-1);
			}
			else
			{
                // Attached only on success. List errors then reach the history through
                // listOp_ErrorEvent, which needs messageDictionary to be loaded.
                listOp.ErrorEvent += new EventHandler<clsMyEventArgs>(listOp_ErrorEvent);

				// The control's handlers were attached above, but their enable flags, left at 0 in
				// InitializeComponent, are switched on only here, after startup has succeeded.
				// ProgressInterval 10 replaces the value 3 set in InitializeComponent.
				userPsapi1.OnErrorEnable = 1;
				userPsapi1.ProgressInterval = 10;
				userPsapi1.OnConvertFileEnable = 1;
                userPsapi1.OnSaveFileEnable = 1;
                userPsapi1.MouseDownEnable = 1;
                userPsapi1.MouseMoveEnable = 1;
                userPsapi1.MouseUpEnable = 1;
				userPsapi1.OnPlayStatusEnable = 1;
				userPsapi1.OnPlayStatusCBEnable = 1;

				try
				{
					Process currentProcess = Process.GetCurrentProcess();
					// Priority is 1..6 from the config, defaulting to 5 (BelowNormal). A failure
					// to change the class is only traced.
					switch (Priority)
					{
						case 1:
							currentProcess.PriorityClass = ProcessPriorityClass.RealTime;
							break;
						case 2:
							currentProcess.PriorityClass = ProcessPriorityClass.High;
							break;
						case 3:
							currentProcess.PriorityClass = ProcessPriorityClass.AboveNormal;
							break;
						case 4:
							currentProcess.PriorityClass = ProcessPriorityClass.Normal;
							break;
						case 5:
							currentProcess.PriorityClass = ProcessPriorityClass.BelowNormal;
							break;
						case 6:
							currentProcess.PriorityClass = ProcessPriorityClass.Idle;
							break;
					}
					// Closing this Process object releases only the handle; the priority set on
					// the running process stays.
					currentProcess.Close();
					currentProcess.Dispose();
				}
				catch (Exception ex)
				{
					Trace.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " Exception:" + ex.ToString());
				}

				// Defers handling of a save by 100 ms when files are converted one by one; see
				// UserPsapi_OnSaveFile.
				nextTimer = new System.Windows.Forms.Timer();
				// 100 ms, the delay between the control's save callback and the handling in
				// nextTimer_Tick.
				nextTimer.Interval = TIMER_SPAN;
				nextTimer.Tick += new System.EventHandler(nextTimer_Tick);

				retryTimer = new System.Windows.Forms.Timer();
                // The 1 ms interval is not meant as a wait; it moves the restart out of the error
                // callback.
                retryTimer.Interval = RETRY_TIME_SPAN;
                retryTimer.Tick += new System.EventHandler(retryTimer_Tick);
			}

            // Reached only on the success path, since every failure above exits. listOp holds this
            // same changeExtFiles list object.
            listOp.changeExtFiles = changeExtFiles;

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter Window1");
            }

            // Written with Trace rather than the LogWriter, so this line appears even when log
            // setup failed.
            Trace.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " out:n3rConverter()");
		}

        /// <summary>
        /// Creates the LogWriter, loads its message file from conf/, prepares the log folder and
        /// prunes old logs. A missing or bad message file only raises a warning; setup continues
        /// and the LogWriter is kept.
        /// </summary>
        private void opecheckLog()
        {
            string strMsg = null;
            try
            {
                // The writer is kept even when its message file is missing or rejected below. Only
                // an exception from this constructor leaves the field null.
                n3rMainLogWriter = new LogWriter();

                // set log Message file
                if (!File.Exists(N3RCONFDIR + LOGMESSAGE))
                {
                    strMsg = "There is no file necessary to output the log.Please download n3rConverter again.";
                    // lngValue is still -1 here, because logging is set up before the config and
                    // registry are read.
                    msgDialog dialog = new msgDialog(iconSelect.Stop, null, "OK", null, strMsg, lngValue);
                    dialog.ShowDialog();
                }
                else if ((n3rMainLogWriter != null) && (!n3rMainLogWriter.setLogMessage(N3RCONFDIR + LOGMESSAGE)))
                {
                    strMsg = "A file necessary to output the log is wrong.Please download n3rConverter again.";
                    msgDialog dialog = new msgDialog(iconSelect.Stop, null, "OK", null, strMsg, lngValue);
                    dialog.ShowDialog();
                }


                // The log folder comes from the N3RLOGDIR environment variable, not from the
                // N3RLOGDIR constant. If the variable is unset, CreateDirectory receives null and
                // throws; the catch below only traces it, and the LogWriter created above is kept.
                string strLogPath = Environment.GetEnvironmentVariable("N3RLOGDIR");
                // Only an existing folder is pruned; a folder created now has nothing to delete.
                if (!Directory.Exists(strLogPath))
                {
                    Directory.CreateDirectory(strLogPath);
                }
                else
                {
                    string[] omittedFiles = Directory.GetFiles(strLogPath, "*" + N3RLOGEXT, SearchOption.AllDirectories);


                    // A file is deleted when its name ends with today's day of month plus ".log"
                    // but not with today's full yyyyMMdd plus ".log", i.e. the log from the same
                    // day of an earlier month. On the 24th, an older "...24.log" goes and today's
                    // stays, so about one month of daily logs remains. The search covers every
                    // .log file in the folder tree, not only NDImageConverterLog_ files.
                    string strCurrentDay = DateTime.Now.Date.ToString("dd", CultureInfo.InvariantCulture) + N3RLOGEXT;
                    string strCurrentDate = DateTime.Now.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + N3RLOGEXT; // ex:20130824.log

                    for (int i = 0; i < omittedFiles.Length; i++)
                    {
                        string file = omittedFiles[i];

                        if (file.EndsWith(strCurrentDay))
                        {
                            if (!file.EndsWith(strCurrentDate))
                            {
                                // A file that cannot be deleted throws into the catch, which ends
                                // the pruning loop and skips the hidden-attribute step too.
                                File.Delete(file);
                            }
                        }

                    }
                }

                FileAttributes attributes = File.GetAttributes(strLogPath);
                // The equality holds only when Directory is the folder's sole attribute, so a
                // folder carrying any other flag is left unchanged.
                if ((attributes == FileAttributes.Directory)
                    && ((attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
                {
                    // A freshly created folder normally has only the Directory attribute, so it is
                    // hidden on first use.
                    File.SetAttributes(strLogPath, (attributes | FileAttributes.Hidden));
                }
            }
            catch (Exception e)
            {
                DateTime dt = DateTime.Now;
                // Failures here are only traced, and startup continues with whatever was set up
                // before the exception.
                Trace.WriteLine(dt.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [Error]ExceptionMessage" + e.Message);
            }
        }

		/// <summary>
		/// Takes the language number from RegAccessASM as is, including values the constructor's
		/// switch rejects.
		/// </summary>
		private void opeChkASMLangReg()
		{
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeChkASMLangReg");
            }

			// RegAccessASM logs through the same writer when one exists, so its registry access
			// shows up in this log.
			RegAccessASM reg = new RegAccessASM();
            if (n3rMainLogWriter != null)
            {
                reg.regLogWriter = n3rMainLogWriter;
            }
			lngValue = reg.Language;

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeChkASMLangReg");
            }
		}

        /// <summary>
        /// Reads conf/ndimageconverter.conf. Every setting has a fallback: a missing, non-numeric
        /// or out-of-range value takes the default. Any exception (bad XML, an invalid dir path, a
        /// default size id past the list) is logged and skips every setting not yet applied.
        /// </summary>
        private void opeReadConfig()
		{
			try
			{
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeReadConfig");
                }

				XmlDocument xmldoc = new XmlDocument();
				// With a null resolver, loading does not fetch external DTDs or entities the file
				// refers to.
				xmldoc.XmlResolver = null;
				// A relative path, resolved against the current directory like conf/ in the
				// constructor.
				xmldoc.Load(N3RCONFDIR + N3RCONFFILE);
				XmlNodeList listField;
				listField = xmldoc.GetElementsByTagName("size");
                // The size list is replaced only when the config has at least one size element.
                if (listField.Count > 0)
                {
                    // At least one size element is needed: the combo has no designer items, so
                    // with none it stays empty and SelectedIndex 0 below throws, and the catch
                    // skips every later setting.
                    CmbImageSize.Items.Clear();
                }
                
                int defaultSizeId = 0;
                for (int i = 0; i < listField.Count; i++)
                {
					XmlElement ele = (XmlElement)listField.Item(i);

                    // The text is added as is. Start later needs it in W*H form, such as
                    // "640*480", and otherwise does nothing.
                    CmbImageSize.Items.Add(ele.InnerText);

                    // Only the exact text "true" marks the default. If several sizes are marked,
                    // the last one wins.
                    string strDefault = ele.GetAttribute("default");
                    if (!string.IsNullOrEmpty(strDefault) && strDefault.Equals("true"))
                    {
                        string strSizeId = ele.GetAttribute("id");
                        if (!string.IsNullOrEmpty(strSizeId))
                        {
                            // On failure TryParse sets defaultSizeId to 0, so a non-numeric id on
                            // a later default element clears an earlier valid one.
                            int.TryParse(strSizeId, out defaultSizeId);
                        }
                    }
                }

                if (defaultSizeId > 0)
                {
                    // Size ids are 1-based: id="2" selects the second entry (index 1). With no
                    // default, the first entry is selected.
                    CmbImageSize.SelectedIndex = defaultSizeId - 1;
                }
                else
                {
                    CmbImageSize.SelectedIndex = 0;
                }

                // Each param is captured as text first and applied after the loop, so the order of
                // param elements does not matter; a repeated name keeps its last value.
                string dir = null;
                string audio = null;
                string coupling = null;
                string refreshInterval = null;
                string videoQuality = null;
                string lang = null;
                string priority = null;
                string strMic1 = null;
                string strMic2 = null;
				string strNoiseReduction = null;
				string strVoiceClear = null;
				string strNoiseReductionHigh = null;
				string strNoiseReductionLow = null;
				string strVoiceClearHigh = null;
				string strVoiceClearLow = null;

				listField = xmldoc.GetElementsByTagName("param");
                for (int i = 0; i < listField.Count; i++)
                {
					XmlElement ele = (XmlElement)listField.Item(i);
					// Elements without a name attribute, and names not listed below, are ignored
					// without any message.
					string strName = ele.GetAttribute("name");
					if (!string.IsNullOrEmpty(strName))
					{
						switch (strName)
						{
							case "dir":
								// GetFullPath resolves a relative dir against the current
								// directory. An invalid path throws here and ends the read.
								dir = Path.GetFullPath(ele.InnerText);
								break;
							case "audio":
								audio = ele.InnerText;
								break;
							case "coupling":
								coupling = ele.InnerText;
								break;
							case "refreshInterval":
								refreshInterval = ele.InnerText;
								break;
							case "videoQuality":
								videoQuality = ele.InnerText;
								break;
							case "lang":
								lang = ele.InnerText;
								break;
							case "priority":
								priority = ele.InnerText;
								break;
							case "mic1":
								strMic1 = ele.InnerText;
								break;
							case "mic2":
								strMic2 = ele.InnerText;
								break;
							case "noiseReduction":
								strNoiseReduction = ele.InnerText;
								break;
							case "voiceClear":
								strVoiceClear = ele.InnerText;
								break;
							case "noiseReductionHigh":
								strNoiseReductionHigh = ele.InnerText;
								break;
							case "noiseReductionLow":
								strNoiseReductionLow = ele.InnerText;
								break;
							case "voiceClearHigh":
								strVoiceClearHigh = ele.InnerText;
								break;
							case "voiceClearLow":
								strVoiceClearLow = ele.InnerText;
								break;
						}
					}
                }

                if (!string.IsNullOrEmpty(dir))
                {
                    // The list operator receives the absolute folder path and loads from it at
                    // startup; the grid then shows whatever it added.
                    listOp.setFileList(dir);
                }

                if (!string.IsNullOrEmpty(audio))
                {
                    // Matching is exact and case-sensitive: only "Off" turns audio off, and any
                    // other text or a missing value means On. Coupling follows the same rule.
                    if (audio.Equals(strOff))
                    {
                        AudioOff.Checked = true;
                    }
                    else
                    {
                        AudioOn.Checked = true;
                    }
                }
                else
                {
                    AudioOn.Checked = true;
                }

                if (!string.IsNullOrEmpty(coupling))
                {
                    if (coupling.Equals(strOff))
                    {
                        CouplingOff.Checked = true;
                    }
                    else
                    {
                        CouplingOn.Checked = true;
                    }
                }
                else
                {
                    CouplingOn.Checked = true;
                }
                
                if (!string.IsNullOrEmpty(refreshInterval))
                {
                    int iRefreshInterval = 0;
					if (int.TryParse(refreshInterval, out iRefreshInterval))
					{
						// Accepted range is 200..10000 ms. The default is also the upper bound, so
						// anything outside the range or unparsable becomes 10000.
						if ((MIN_REFRESHINTERVAL <= iRefreshInterval) && (iRefreshInterval <= DEFAULT_REFRESHINTERVAL))
						{
							// For example 5000 is kept, while 150, 20000 or "abc" all become
							// 10000.
							userPsapi1.refreshInterval = iRefreshInterval;
						}
						else
						{
							userPsapi1.refreshInterval = DEFAULT_REFRESHINTERVAL;
						}
					}
					else
					{
						userPsapi1.refreshInterval = DEFAULT_REFRESHINTERVAL;
					}
                }
                else
                {
                    userPsapi1.refreshInterval = DEFAULT_REFRESHINTERVAL;
                }

                if (!string.IsNullOrEmpty(videoQuality))
                {
					int iVideoQuality = 0;
					if (int.TryParse(videoQuality, out iVideoQuality))
					{
						// Quality is accepted in 0..10; otherwise 5 is used.
						if (MIN_VIDEOQUALITY <= iVideoQuality && iVideoQuality <= MAX_VIDEOQUALITY)
						{
							// For example 7 is kept, while 11 or -1 become 5.
							userPsapi1.videoQuality = iVideoQuality;
						}
						else
						{
							userPsapi1.videoQuality = DEFAULT_VIDEOQUALITY;
						}
					}
					else
					{
						userPsapi1.videoQuality = DEFAULT_VIDEOQUALITY;
					}
                }
                else
                {
                    userPsapi1.videoQuality = DEFAULT_VIDEOQUALITY;
                }

                if (!string.IsNullOrEmpty(lang))
                {
                    int iLang = -1;
                    if (int.TryParse(lang, out iLang))
                    {
                        // Values outside 0..9 leave lngValue at -1, so the registry is consulted
                        // instead.
                        if (0 <= iLang && iLang <= 9)
                        {
                            // This wins over the registry, because the constructor calls
                            // opeChkASMLangReg only while lngValue is still -1.
                            lngValue = iLang;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(priority))
                {
                    int ipriority = -1;
                    if (int.TryParse(priority, out ipriority))
                    {
                        // Values outside 1..6 keep the built-in 5.
                        if (1 <= ipriority && ipriority <= 6)
                        {
                            // Applied to the running process later in the constructor's priority
                            // switch, after the word file has loaded.
                            Priority = ipriority;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(strMic1))
                {
                    // Unlike audio, a missing mic setting means Off.
                    if (strMic1.Equals(strOff))
                    {
                        mic1Off.Checked = true;
                    }
                    else
                    {
                        // Checking mic1On here raises mic1On_CheckedChanged during the config
                        // read, so the control already gets angle and icon calls. Checking mic1Off
                        // from the unchecked start raises nothing, since that button has no
                        // handler.
                        mic1On.Checked = true;
                    }
                }
                else
                {
                    mic1Off.Checked = true;
                }

                if (!string.IsNullOrEmpty(strMic2))
                {
                    if (strMic2.Equals(strOff))
                    {
                        mic2Off.Checked = true;
                    }
                    else
                    {
                        mic2On.Checked = true;
                    }
                }
                else
                {
                    mic2Off.Checked = true;
                }

				if (!string.IsNullOrEmpty(strNoiseReduction))
				{
					// "Off" and "High" are exact matches. Any other text selects Low, while a
					// missing value means Off.
					if (strNoiseReduction.Equals(strOff))
					{
						// Checking one of the three buttons raises its CheckedChanged handler,
						// which calls setNoiseReduction straight away.
						nrOff.Checked = true;
					}
					else if (strNoiseReduction.Equals(strHigh))
					{
						nrHigh.Checked = true;
					}
                    else
                    {
                        nrLow.Checked = true;
                    }
				}
				else
				{
					nrOff.Checked = true;
				}

				if (!string.IsNullOrEmpty(strVoiceClear))
				{
					if (strVoiceClear.Equals(strOff))
					{
						// As with noise reduction, checking a button here calls setVoiceClear
						// through its handler.
						vcOff.Checked = true;
					}
					else if (strVoiceClear.Equals(strHigh))
					{
						vcHigh.Checked = true;
					}
                    else
                    {
                        vcLow.Checked = true;
                    }
				}
				else
				{
					vcOff.Checked = true;
				}

				if (!string.IsNullOrEmpty(strNoiseReductionHigh))
				{
					int inoiseReductionHigh = 0;
					if (int.TryParse(strNoiseReductionHigh, out inoiseReductionHigh))
					{
						// Levels must stay within 1..12 for noise reduction and 100..7000 for
						// voice clear. Anything else falls back to 12/6 (High/Low) and 500/400
						// (High/Low).
						if ((MIN_NOISEREDUCTION <= inoiseReductionHigh) && (inoiseReductionHigh <= MAX_NOISEREDUCTION))
						{
							// For example a High of 15 is out of range and becomes 12, and a Low
							// of 0 becomes 6.
							noiseReductionHigh = inoiseReductionHigh;
						}
						else
						{
							noiseReductionHigh = DEF_NOISEREDUCTIONHIGH;
						}
					}
					else
					{
						noiseReductionHigh = DEF_NOISEREDUCTIONHIGH;
					}
				}
				else
				{
					noiseReductionHigh = DEF_NOISEREDUCTIONHIGH;
				}

				if (!string.IsNullOrEmpty(strNoiseReductionLow))
				{
					int inoiseReductionLow = 0;
					if (int.TryParse(strNoiseReductionLow, out inoiseReductionLow))
					{
						if ((MIN_NOISEREDUCTION <= inoiseReductionLow) && (inoiseReductionLow <= MAX_NOISEREDUCTION))
						{
							noiseReductionLow = inoiseReductionLow;
						}
						else
						{
							noiseReductionLow = DEF_NOISEREDUCTIONLOW;
						}
					}
					else
					{
						noiseReductionLow = DEF_NOISEREDUCTIONLOW;
					}
				}
				else
				{
					noiseReductionLow = DEF_NOISEREDUCTIONLOW;
				}

				if (!string.IsNullOrEmpty(strVoiceClearHigh))
				{
					int ivoiceClearHigh = 0;
					if (int.TryParse(strVoiceClearHigh, out ivoiceClearHigh))
					{
						if ((MIN_VOICECLEAR <= ivoiceClearHigh) && (ivoiceClearHigh <= MAX_VOICECLEAR))
						{
							// For example a High of 50 becomes 500, while 7000 is still inside the
							// range and is kept.
							voiceClearHigh = ivoiceClearHigh;
						}
						else
						{
							voiceClearHigh = DEF_VOICECLEARHIGH;
						}
					}
					else
					{
						voiceClearHigh = DEF_VOICECLEARHIGH;
					}
				}
				else
				{
					voiceClearHigh = DEF_VOICECLEARHIGH;
				}

				if (!string.IsNullOrEmpty(strVoiceClearLow))
				{
					int ivoiceClearLow = 0;
					if (int.TryParse(strVoiceClearLow, out ivoiceClearLow))
					{
						if ((MIN_VOICECLEAR <= ivoiceClearLow) && (ivoiceClearLow <= MAX_VOICECLEAR))
						{
							voiceClearLow = ivoiceClearLow;
						}
						else
						{
							voiceClearLow = DEF_VOICECLEARLOW;
						}
					}
					else
					{
						voiceClearLow = DEF_VOICECLEARLOW;
					}
				}
				else
				{
					voiceClearLow = DEF_VOICECLEARLOW;
				}
			}
			catch (Exception e)
			{
                if (n3rMainLogWriter != null)
                {
                    // Only the message and stack go to the log. The user sees no dialog, and
                    // startup goes on with whatever was applied before the exception.
                    n3rMainLogWriter.output(e.Message, e.StackTrace);
                }
			}
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeReadConfig");
            }
		}

        /// <summary>
        /// Adds dropped files to the list, re-sorts by file name and keeps the previously selected
        /// entry selected. A drop that carries no FileDrop array adds nothing.
        /// </summary>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter dataGrid1_Drop");
            }

            string[] FileName = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (FileName != null)
            {
                // With an empty grid there is no selection to keep, so the first row ends up
                // selected.
                bool isFirst = false;
                if (0 == dataGridView1.Rows.Count)
                {
                    isFirst = true;
                }

                foreach (string file in FileName)
                {
                    // Each dropped path is passed to listOp.DragDrop in drop order; the sort below
                    // then places the new rows by name.
                    listOp.DragDrop(file);
                }

                int nowSelectRow = 0;

                if (!isFirst)
                {
                    // With several rows selected, the last one enumerated is kept.
                    foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
                    {
                        nowSelectRow = _rc.Index;
                    }
                }

                // Tags the selected row with 1 before opeSortAsc reorders the table. The loop
                // below finds the tag at the row's new index and selects it there, then the tag is
                // cleared so no row keeps it.
                listOp.SetSelectStatus(nowSelectRow, 1);

                // Reorders the table and rebinds the grid, which can move or reset the grid's
                // selection.
                opeSortAsc();

                int perSelectRow = 0;
                for (int i = 0; i < listOp.N3rFileOnDataGrid.Rows.Count; i++)
                {
                    try
                    {
                        if (listOp.GetSelectStatus(i) == 1)
                        {
                            perSelectRow = i;
                            // The grid may select row 0 when opeSortAsc rebinds it, so row 0 is
                            // cleared before the tagged row is selected; otherwise two rows could
                            // end up highlighted.
                            dataGridView1.Rows[0].Selected = false;
                            dataGridView1.Rows[i].Selected = true;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // If the grid has fewer rows than the table, row 0 is kept as the
                        // fallback.
                        perSelectRow = 0;
                    }
                }

                listOp.SetSelectStatus(perSelectRow, 0);

                // At the list limit, Add is disabled; deleting a row re-enables it.
                if (listOp.N3rFileOnDataGrid.Rows.Count == N3rListOperator.N3rFileMaxCount)
                {
                    lblAdd.Enabled = false;
                }
            }

            // Runs even for a drop without files, so the row-action buttons always match the
            // current selection afterwards.
            buttonConverter();

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter dataGrid1_Drop");
            }
        }

        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted whatever it carries; only FileDrop data is read on drop.
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Orders the list by FileName and rebinds the grid. Every add, drop and delete goes
        /// through here, so a manual Up/Down order is lost on those actions.
        /// </summary>
        private void opeSortAsc()
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeSortAsc");
            }
            // 昇順に並び替え
            DataView dv = listOp.N3rFileOnDataGrid.DefaultView;
            // Only the view is sorted here. listOp.sort receives it, and the later loops use the
            // same index for table rows and grid rows, so they rely on the two lining up after it.
            dv.Sort = "FileName ASC";
            listOp.sort(dv);
            // Rebinding to the same view refreshes the grid. Callers reselect rows afterwards
            // because the grid's selection may change.
            dataGridView1.DataSource = listOp.N3rFileOnDataGrid.DefaultView;

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeSortAsc");
            }
        }

        /// <summary>
        /// Lets the user pick an output folder. Returns null when the dialog is cancelled or the
        /// folder is rejected: UNC root, network drive, missing folder, a Deny rule on WriteData
        /// for the folder's owner, a path over 233 characters, or any exception. Each rejection
        /// shows messages 3 and 11 when both exist.
        /// </summary>
        private string getFolderInfo()
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter getFolderInfo");
            }

            string selectfolder = null;
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            // Message 14 is the dialog's prompt. Without it, the dialog keeps its default
            // description.
            if (messageDictionary.ContainsKey(14))
            {
                folderBrowserDialog.Description = messageDictionary[14];
            }
            // Only an existing folder can be chosen.
            folderBrowserDialog.ShowNewFolderButton = false;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A drive root comes back as "D:\". Removing the trailing backslash keeps
                    // later paths built as folder + "\\" + name from doubling it.
                    if (folderBrowserDialog.SelectedPath.EndsWith("\\"))
                    {
                        selectfolder = folderBrowserDialog.SelectedPath.Remove(folderBrowserDialog.SelectedPath.Length - 1);
                    }
                    else
                    {
                        selectfolder = folderBrowserDialog.SelectedPath;
                    }

                    // GetPathRoot gives "D:\" for a local folder and "\\server\share" for a UNC
                    // path, which the next check catches.
                    string root = Path.GetPathRoot(selectfolder);
                    string strMsg = null;
                    string strCaption = null;

                    // A root starting with "\\" is a UNC share, rejected like a mapped network
                    // drive below.
                    if (root.StartsWith("\\"))
                    {
                        if (messageDictionary.ContainsKey(3))
                        {
                            strMsg = messageDictionary[3];
                        }
                        if (messageDictionary.ContainsKey(11))
                        {
                            strCaption = messageDictionary[11];
                        }

                        if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                        {
                            Form dialog = new msgDialog(iconSelect.Error, null, strCaption, null, strMsg, lngValue);
                            dialog.Owner = this;
                            dialog.ShowDialog();
                        }

                        selectfolder = null;

                        if (n3rMainLogWriter != null)
                        {
                            n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter getFolderInfo result[" + selectfolder + "]");
                        }
                        return selectfolder;
                    }

                    // DriveInfo needs a drive-letter root, which is always the case here because
                    // UNC roots have already returned.
                    DriveInfo di = new DriveInfo(root);
                    if (di.DriveType == DriveType.Network)
                    {
                        if (messageDictionary.ContainsKey(3))
                        {
                            strMsg = messageDictionary[3];
                        }
                        if (messageDictionary.ContainsKey(11))
                        {
                            strCaption = messageDictionary[11];
                        }

                        if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                        {
                            Form dialog = new msgDialog(iconSelect.Error, null, strCaption, null, strMsg, lngValue);
                            dialog.Owner = this;
                            dialog.ShowDialog();
                        }

                        selectfolder = null;

                        if (n3rMainLogWriter != null)
                        {
                            n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter getFolderInfo result[" + selectfolder + "]");
                        }

                        return selectfolder;
                    }

                    DirectoryInfo dir = new DirectoryInfo(selectfolder);

                    if (dir.Exists)
                    {
                        // Reading the ACL can throw for a folder whose permissions cannot be read;
                        // the catch then rejects the folder with the same messages.
                        DirectorySecurity ds = dir.GetAccessControl();
                        // The owner is read as an account name; a SID that cannot be translated to
                        // a name throws into the catch.
                        NTAccount owner = (NTAccount)ds.GetOwner(typeof(NTAccount));
                        // Covers both explicit and inherited rules. Only rules for the folder's
                        // owner count; the first such rule decides, and the loop stops there.
                        AuthorizationRuleCollection rules = ds.GetAccessRules(true, true, typeof(NTAccount));
                        foreach (FileSystemAccessRule rule in rules)
                        {
                            // The first rule whose identity equals the owner decides. A Deny that
                            // includes WriteData rejects the folder, and any other owner rule ends
                            // the scan with the folder accepted. A folder with no rule for its
                            // owner is also accepted.
                            if (owner.Equals(rule.IdentityReference))
                            {
                                if (AccessControlType.Deny == rule.AccessControlType)
                                {
                                    if ((FileSystemRights.WriteData == (rule.FileSystemRights & FileSystemRights.WriteData)))
                                    {
                                        if (messageDictionary.ContainsKey(3))
                                        {
                                            strMsg = messageDictionary[3];
                                        }
                                        if (messageDictionary.ContainsKey(11))
                                        {
                                            strCaption = messageDictionary[11];
                                        }

                                        if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                                        {
                                            Form dialog = new msgDialog(iconSelect.Error, null, strCaption, null, strMsg, lngValue);
                                            dialog.Owner = this;
                                            dialog.ShowDialog();
                                        }

                                        selectfolder = null;

                                        if (n3rMainLogWriter != null)
                                        {
                                            n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter getFolderInfo result[" + selectfolder + "]");
                                        }

                                        return selectfolder;
                                    }
                                }

                                break;
                            }
                        }

                    }
                    else
                    {

                        if (messageDictionary.ContainsKey(3))
                        {
                            strMsg = messageDictionary[3];
                        }
                        if (messageDictionary.ContainsKey(11))
                        {
                            strCaption = messageDictionary[11];
                        }

                        if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                        {
                            Form dialog = new msgDialog(iconSelect.Error, null, strCaption, null, strMsg, lngValue);
                            dialog.Owner = this;
                            dialog.ShowDialog();
                        }

                        selectfolder = null;

                        if (n3rMainLogWriter != null)
                        {
                            n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter getFolderInfo result[" + selectfolder + "]");
                        }

                        return selectfolder;
                    }

                    // This limits the folder alone; the full output file name is checked against
                    // 255 at Start.
                    if (selectfolder.Length > MAX_PATH_LENGTH)
                    {

                        if (messageDictionary.ContainsKey(3))
                        {
                            strMsg = messageDictionary[3];
                        }
                        if (messageDictionary.ContainsKey(11))
                        {
                            strCaption = messageDictionary[11];
                        }

                        if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                        {
                            Form dialog = new msgDialog(iconSelect.Error, null, strCaption, null, strMsg, lngValue);
                            dialog.Owner = this;
                            dialog.ShowDialog();
                        }

                        selectfolder = null;

                        if (n3rMainLogWriter != null)
                        {
                            n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter getFolderInfo result[" + selectfolder + "]");
                        }

                        return selectfolder;
                    }
                }
                catch (Exception e)
                {
                    string strMsg = null;
                    string strCaption = null;

                    // if an error occurs, will be null
                    if (!string.IsNullOrEmpty(selectfolder))
                    {
                        // Clearing makes the method return null after showing the messages, as
                        // every other rejection does.
                        selectfolder = null;
                    }

                    if (messageDictionary.ContainsKey(3))
                    {
                        strMsg = messageDictionary[3];
                    }
                    if (messageDictionary.ContainsKey(11))
                    {
                        strCaption = messageDictionary[11];
                    }

                    if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                    {
                        Form dialog = new msgDialog(iconSelect.Error, null, strCaption, null, strMsg, lngValue);
                        dialog.Owner = this;
                        dialog.ShowDialog();
                    }

                    if (n3rMainLogWriter != null)
                    {
                        n3rMainLogWriter.output(e.Message, e.StackTrace);
                    }
                }
            }
            folderBrowserDialog.Dispose();
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter getFolderInfo result[" + selectfolder + "]");
            }

            return selectfolder;
        }


		/// <summary>
		/// Hidden twin of lblSelect_MouseClick. A null result leaves the previously chosen output
		/// folder in txtOutput.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter btnSelect_Click");
            }

            string folderPath = getFolderInfo();

            if (!string.IsNullOrEmpty(folderPath))
            {
                txtOutput.Text = folderPath;
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter btnSelect_Click");
            }
        }

		/// <summary>
		/// The visible Start control is lblStart; this button is hidden in InitializeComponent.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Hidden button; lblAdd_MouseClick is the visible counterpart with the same steps.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter btnAdd_Click");
            }

            listOp.Add();

            // 追加されていない場合
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }

            int nowSelectRow = 0;
            foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
            {
                nowSelectRow = _rc.Index;
            }
            listOp.SetSelectStatus(nowSelectRow, 1);

            opeSortAsc();

            int perSelectRow = 0;
            for (int i = 0; i < listOp.N3rFileOnDataGrid.Rows.Count; i++)
            {
                if (listOp.GetSelectStatus(i) == 1)
                {
                    perSelectRow = i;
                    dataGridView1.Rows[0].Selected = false;
                    dataGridView1.Rows[i].Selected = true;
                    break;
                }
            }
            listOp.SetSelectStatus(perSelectRow, 0);

            if (listOp.N3rFileOnDataGrid.Rows.Count == N3rListOperator.N3rFileMaxCount)
            {
                btnAdd.Enabled = false;
            }

            buttonConverter();

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter btnAdd_Click");
            }

        }

		/// <summary>
		/// Hidden twin of lblDelete_MouseClick. Here rows are deleted in the grid's SelectedRows
		/// order, not highest index first.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
        {
            int row = 0;
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter btnDelete_Click");
            }

            foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
            {
                row = _rc.Index;
                DataRowView drv = dataGridView1.Rows[_rc.Index].DataBoundItem as DataRowView;
                if (drv != null)
                {
                    // row keeps the last deleted index, which is used below to select the row that
                    // moved into its place.
                    listOp.Delete(drv.Row, row);
                }
                else
                {
                    break;
                }
            }

            opeSortAsc();
            // When the deleted row was the last one, the index is past the end and nothing is
            // reselected.
            if (row < listOp.N3rFileOnDataGrid.Rows.Count)
            {
                dataGridView1.Rows[0].Selected = false;
                dataGridView1.Rows[row].Selected = true;
            }
            if ((listOp.N3rFileOnDataGrid.Rows.Count < N3rListOperator.N3rFileMaxCount) && (btnAdd.Enabled == false))
            {
                btnAdd.Enabled = true;
            }

            buttonConverter();

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter btnDelete_Click");
            }
        }

		/// <summary>
		/// Hidden twin of lblUp_MouseClick, with the same steps.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter btnUp_Click");
            }

            if (dataGridView1.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
                {
                    if (_rc.Index > 0)
                    {
                        int row = _rc.Index;
                        listOp.Up(row);
                        listOp.N3rFileOnDataGrid.DefaultView.Sort = null;
                        dataGridView1.Rows[row].Selected = false;
                        dataGridView1.Rows[row - 1].Selected = true;
                    }
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter btnUp_Click");
            }
        }

		/// <summary>
		/// Hidden twin of lblDown_MouseClick, with the same steps.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter btnDown_Click");
            }

            if (dataGridView1.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
                {
                    if (_rc.Index < listOp.N3rFileOnDataGrid.Rows.Count - 1)
                    {
                        int row = _rc.Index;
                        listOp.Down(row);
                        listOp.N3rFileOnDataGrid.DefaultView.Sort = null;
                        dataGridView1.Rows[row].Selected = false;
                        dataGridView1.Rows[row + 1].Selected = true;
                    }
                }
            }
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter btnDown_Click");
            }
        }

		/// <summary>
		/// Hidden button with no action; lblStop_MouseClick stops a run.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Switches between editing (true) and running (false): the list and the settings follow
		/// isEnable, and Stop does the opposite. Delete, Up, Down and the Start picture change only
		/// while a row is selected; Add stays disabled at the list limit.
		/// </summary>
		private void opeChgEnable(bool isEnable)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeChgEnable isEnable[" + isEnable.ToString() + "]");
            }

            // set File change extention
            if (isEnable)
            {
                // Runs on every re-enable, including after preview and on each grid click, not
                // only at the end of a conversion.
                listOp.restoreNetworkMicSoundFilesExt();
            }

            // Disabling the grid during a run also blocks row clicks, so
            // dataGridView1_CellMouseClick cannot switch the form back to editing mid-run.
            dataGridView1.Enabled = isEnable;

            if (listOp.N3rFileOnDataGrid.Rows.Count != N3rListOperator.N3rFileMaxCount)
            {
                lblAdd.Enabled = isEnable;
            }

            if (dataGridView1.SelectedRows.Count > 0)
            {
                lblDelete.Enabled = isEnable;
                lblUp.Enabled = isEnable;
                lblDown.Enabled = isEnable;
                // picStart follows only the selection. The clickable Start control is lblStart,
                // set below whatever the selection.
                picStart.Enabled = isEnable;
            }

            lblSelect.Enabled = isEnable;
            lblStart.Enabled = isEnable;
            lblStop.Enabled = !isEnable;

            // Format, size, audio and coupling are locked during a run, because opeNextFile and
            // UserPsapi_OnConvertFile read the format and coupling controls again for each file.
            CmbFormat.Enabled = isEnable;
            CmbImageSize.Enabled = isEnable;            
            AudioOn.Enabled = isEnable;
            AudioOff.Enabled = isEnable;
            CouplingOn.Enabled = isEnable;
            CouplingOff.Enabled = isEnable;

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeChgEnable isEnable[" + isEnable.ToString() + "]");
            }
        }


		/// <summary>
		/// On re-enable, the mic icons removed at conversion start are redrawn from their stored
		/// centers; center minus 16 gives the top-left.
		/// </summary>
		private void opeChgEnablePreview(bool isEnable)
        {
            if (isEnable)
            {
                // The group's text turns gray while conversion runs and white again afterwards,
                // since the mic settings apply to every file.
                grpMicSetting.ForeColor = Color.White;
                if (grpMicSetting.Visible && mic1On.Checked)
                {
                    setMicIcon(1, 1, draggingOldX - CENTERX, draggingOldY - CENTERY);
                }
                if (grpMicSetting.Visible && mic2On.Checked)
                {
                    setMicIcon(1, 2, draggingOldX2 - CENTERX, draggingOldY2 - CENTERY);
                }
            }
            else {
                grpMicSetting.ForeColor = Color.Gray;
            }
            grpPreview.Enabled = isEnable;
            pnlMicVolume.Enabled = isEnable;
            pnlMic.Enabled = isEnable;
            pnlNRVC.Enabled = isEnable;
        }

        // receipt eventargs from listoperator
        void listOp_ErrorEvent(object sender, clsMyEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter listOp_ErrorEvent");
            }

            string errorMes = null;

            // Read message file
            if (messageDictionary.ContainsKey(e.ErrMesNo))
            {
                // The text is the operator's own part followed by the word file's message for
                // ErrMesNo. A number missing from the word file shows nothing.
                errorMes = e.ErrMes + messageDictionary[e.ErrMesNo];
            }

            if (!string.IsNullOrEmpty(errorMes))
            {
                // opeAddMes marshals to the UI thread on its own; the Invoke here only moves that
                // call there.
                if (this.InvokeRequired == false)
                {
                    opeAddMes(errorMes);
                }
                else
                {
                    this.Invoke(
                            (MethodInvoker)delegate()
                            {
                                opeAddMes(errorMes);
                            }
                    );
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter listOp_ErrorEvent");
            }
        }



        /// <summary>
        /// Handles a save deferred by UserPsapi_OnSaveFile when files are converted one by one.
        /// Status 0 renames the output and starts the next file, and status 2 mirrors the coupled
        /// handling. Other statuses change nothing.
        /// </summary>
        private void nextTimer_Tick(object sender, EventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter nextTimer_Tick");
            }


            bool isEnChg = false;

            // The timer has elapsed
            System.Windows.Forms.Timer t = sender as System.Windows.Forms.Timer;
            if (t != null)
            {
                // stop
                t.Stop();

                // The args of the save that started the timer. A second save before the tick would
                // already have replaced the Tag.
                OnSaveFileEventArgs arg = t.Tag as OnSaveFileEventArgs;
                if (arg != null)
                {

                    switch (arg.status)
                    {
                        case 0: //Next
                            // opeNextFile renames this output after its source and starts the next
                            // file. True means the finished count reached the total.
                            isEnChg = opeNextFile(arg.fileName);
                            break;

                        case 2:
                            if (errFlg)
                            {
                                // The split counter moves only once it is already nonzero, so an
                                // unsplit job keeps the plain name.
                                if (separateCounter > 0)
                                {
                                    separateCounter++;
                                }
                                if (delFlg)
                                {
                                    File.Delete(arg.fileName);
                                    pgbFile.Value = 0;
                                }
                                else
                                {
                                    // Row 0 in view order names the output here, the same as in
                                    // the coupled case.
                                    opeFileRename(0, arg.fileName);
                                }
                            }
                            else
                            {
                                File.Delete(arg.fileName);
                                pgbFile.Value = 0;

                                string strMsg = null;

                                // Read message file
                                if (messageDictionary.ContainsKey(19))
                                {
                                    strMsg = messageDictionary[19];
                                }

                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    opeAddMes(strMsg);
                                }
                            }

                            // Status 2 always returns the form to editing, even when files remain
                            // in the list.
                            isEnChg = true;
                            break;
                    }

                    if (isEnChg)
                    {
                        // nextTimer is a Windows Forms timer, so this tick already runs on the UI
                        // thread and the first branch is the one taken.
                        if (this.InvokeRequired == false)
                        {

                            // end convert
                            if (lblStart.Enabled == false)
                            {
                                opeChgEnable(true);
                                opeChgEnablePreview(true);
                            }
                        }
                        else
                        {
                            this.Invoke(
                                    (MethodInvoker)delegate()
                                    {
                                        // end convert
                                        if (lblStart.Enabled == false)
                                        {
                                            opeChgEnable(true);
                                            opeChgEnablePreview(true);
                                        }

                                    }
                                    );
                        }
                    }
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter nextTimer_Tick");
            }
        }

        /// <summary>
        /// Row actions and preview play are enabled only while a row is selected.
        /// </summary>
        private void buttonConverter() {

            // Start is not handled here; opeChgEnable decides it for editing and running.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                lblDelete.Enabled = true;
                lblUp.Enabled = true;
                lblDown.Enabled = true;
                btnPreviewPlay.Enabled = true;
            }
            else
            {
                lblDelete.Enabled = false;
                lblUp.Enabled = false;
                lblDown.Enabled = false;
                btnPreviewPlay.Enabled = false;
            }
        }

        /// <summary>
        /// The newest message goes on top with an HH:mm:ss stamp. Beyond 255 entries the one at
        /// index 255 is dropped before inserting, so the list holds at most 256. The call is
        /// marshalled to the UI thread when needed.
        /// </summary>
        private void opeAddMes(string message)
        {
            if (this.InvokeRequired == false)
            {
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeAddMes message[" + message + "]");
                }
            
                if (!string.IsNullOrEmpty(message))
                {
                    if (msgList.Items.Count > MAX_LIST_ITEM_COUNT)
                    {
                        msgList.Items.RemoveAt(MAX_LIST_ITEM_COUNT);
                    }

                    string strMsg = null;
                    strMsg = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + " " + message;
                    // For example, "Done" added at 14:05:09 becomes "14:05:09 Done" at index 0,
                    // pushing older entries down.
                    msgList.Items.Insert(0, strMsg);

                    strMsg = null;
                }
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeAddMes message");
                }
            }
            else
            {
                // Invoke waits until the UI thread has added the message, so messages keep their
                // order.
                this.Invoke(
                        (MethodInvoker)delegate()
                        {
                            opeAddMes(message);
                        }
                        );
            }
        }

        /// <summary>
        /// Renames a finished output after the source in view row num. If the target exists, the
        /// user is asked whether to overwrite; otherwise the user picks another name. An exception
        /// is only logged, and the output keeps the converter's name.
        /// </summary>
        private void opeFileRename(int num, string fileName) { 
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeFileRename num[" + num.ToString() + "] fileName[" + fileName + "]");
            }

            try
            {
                // n3r file name
                string strN3RFileName = listOp.N3rFileOnDataGrid.DefaultView[num]["FileName"] as string;

                if (!string.IsNullOrEmpty(strN3RFileName))
                {
                    // add count
                    if (separateCounter > 0)
                    {
                        // A split output gets the counter as a suffix: source "cam01.n3r" with
                        // separateCounter 2 gives base name "cam01_2". A counter of 0 means no
                        // split happened, and the plain base name is used.
                        strN3RFileName = Path.GetFileNameWithoutExtension(strN3RFileName) + "_" + separateCounter.ToString();
                    }
                    else
                    {
                        strN3RFileName = Path.GetFileNameWithoutExtension(strN3RFileName);
                    }

                    // The base name that the converter gave the output, which the source's base
                    // name replaces.
                    string strMovFileName = Path.GetFileNameWithoutExtension(fileName);
                    // Puts the source's base name in place of the converter's inside the full
                    // output path, keeping folder and extension, e.g. "out\tmp123.mp4" becomes
                    // "out\cam01.mp4".
                    string strFileReName = fileName.Replace(strMovFileName, strN3RFileName);
                    // A name longer than 255 characters is not applied; the file keeps the
                    // converter's name.
                    if (strFileReName.Length <= MAX_FILENAME_LENGTH)
                    {

                        if (File.Exists(strFileReName))
                        {
                            string strMsg = null;
                            string strCaption = null;
                            string strBtnText = null;

                            if (messageDictionary.ContainsKey(11))
                            {
                                strCaption = messageDictionary[11];
                            }
                            if (messageDictionary.ContainsKey(12))
                            {
                                // Russian (7) appends message 17 to the overwrite prompt.
                                if (lngValue == 7)
                                {
                                    strMsg = messageDictionary[12] + Environment.NewLine + messageDictionary[17];
                                }
                                else
                                {
                                    strMsg = messageDictionary[12];
                                }
                            }
                            if (messageDictionary.ContainsKey(4))
                            {
                                // The button text is the target file name followed by message 4.
                                strBtnText = Path.GetFileName(strFileReName) + messageDictionary[4];
                            }

                            if (!string.IsNullOrEmpty(strCaption) && !string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strBtnText))
                            {
                                msgDialog dialog = new msgDialog(iconSelect.Asterisk, strCaption, null, strMsg, strBtnText, lngValue);
                                dialog.Owner = this;
                                // ShowDialog blocks until the user answers. isPushButton then
                                // holds the pressed button's text, and only the caption's text
                                // (message 11) counts as overwrite.
                                dialog.ShowDialog();

                                // if same file exist select overwrite
                                if (dialog.isPushButton.Equals(strCaption))
                                {
                                    // Delete comes first because File.Move does not replace an
                                    // existing file.
                                    File.Delete(strFileReName);
                                    File.Move(fileName, strFileReName);
                                }
                                else
                                {
                                    opeRename(fileName, strFileReName);
                                }
                            }
                        }
                        else
                        {
                            File.Move(fileName, strFileReName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(e.Message, e.StackTrace);
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeFileRename");
            }
        }

        /// <summary>
        /// Offers a save dialog for a new name. OK replaces any file already at the chosen name;
        /// Cancel deletes the converted output rather than keeping it.
        /// </summary>
        private void opeRename(string fileName, string strFileReName)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeRename fileName[" + fileName + "] strFileReName[" + strFileReName + "]");
            }

            SaveFileDialog dialog = new SaveFileDialog();
            // The dialog opens in the output folder with the proposed name already filled in.
            dialog.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
            dialog.FileName = Path.GetFileName(strFileReName);
            dialog.DefaultExt = Path.GetExtension(fileName);
            dialog.Filter = SAVE_FILE_FILTER;
            // if OK file name change
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string newFileName = dialog.FileName;
                
                // same file name remove
                if(File.Exists(newFileName))
                {
                    // SaveFileDialog asks before replacing by default, so an existing file here
                    // has already been confirmed by the user.
                    File.Delete(newFileName);
                }
                
                File.Move(fileName, newFileName);
            }
            // if cancel
            else
            {
                File.Delete(fileName);
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeRename");
            }
        }

        /// <summary>
        /// Loads a word file: sets the thread culture, applies the "word" texts and fonts to
        /// controls, then loads the "message" texts into messageDictionary. Returns true only when
        /// every word and message id is numeric, the message ids are unique, and at least one
        /// message exists. Code elsewhere reads messageDictionary without null checks and relies on
        /// startup exiting when this returns false.
        /// </summary>
        private bool opeReadLanguageFile(string fileName)
        {
            bool isSuccess = false;
            try
            {
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeReadLangugeFile FileName[" + fileName + "]");
                }

                XmlDocument xmldoc = new XmlDocument();
                // External DTDs and entities are not fetched, as in opeReadConfig.
                xmldoc.XmlResolver = null;
                xmldoc.Load(fileName);

                string lang = "en-US";

                // Custom (0), English (2) and 8 all run under en-US. The culture affects later
                // number and date formatting on this thread; timestamps built with
                // InvariantCulture are unaffected.
                switch (lngValue)
                {
                    case 7:
                        lang = "ru-RU";
                        break;
                    case 1:
                        lang = "ja-JP";
                        break;
                    case 4:
                        lang = "de-DE";
                        break;
                    case 6:
                        lang = "it-IT";
                        break;
                    case 5:
                        lang = "es-ES";
                        break;
                    case 9:
                        lang = "zh-CN";
                        break;
                    case 3:
                        lang = "fr-FR";
                        break;
                    case 8:
                        lang = "en-US";
                        break;
                }

                if (!string.IsNullOrEmpty(lang))
                {
                    // CreateSpecificCulture builds a full culture such as "ja-JP" and applies it
                    // to the thread that calls this, which is the UI thread during the
                    // constructor.
                    Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(lang);
                    Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                }

                XmlNodeList listField;
                listField = xmldoc.GetElementsByTagName("word");
                Dictionary<int, string> dictionaryWord = new Dictionary<int, string>();
                int count = 0;
                for (int i = 0; i < listField.Count; i++)
                {
                    XmlElement ele = (XmlElement)listField.Item(i);

                    int iKey = 0;
                    string strKey = ele.GetAttribute("id");
                    string strVal = ele.InnerText;
                    
                    // A non-numeric id stops the loop early; the count check below then rejects
                    // the whole file.
                    if (!int.TryParse(strKey, out iKey))
                    {
                        break;
                    }

                    // A repeated id overwrites the earlier text but still counts, so duplicate
                    // words pass the count check.
                    dictionaryWord[iKey] = strVal;
                    count++;
                }

                // For example, 49 word elements with numeric ids give a count of 49 and pass. A
                // bad id at the tenth element stops the count at 9, and the whole file is
                // rejected.
                if (count == listField.Count)
                {
                    // Sized to the word count, which also sets the highest id accepted by the
                    // index below.
                    int[] langWordCounter = new int[count];

                    for (int i = 0; i < count; i++)
                    {
                        langWordCounter[i] = 0;
                    }

                    // Every language from 0 to 9 has a case; they differ only in the fonts and the
                    // X positions of the mic panel labels.
                    Font perFont = null;
                    Font altFont = null;
                    int normalX = 0;
                    int perX = 0;
                    int altX = 0;
                    int volX = 0;
                    // perFont is used on the main form; altFont and the X values place the mic
                    // panel labels. Case 0 sets no altX, so the noise reduction label sits at X 0.
                    switch (lngValue)
                    {
                        case 0:
                            perFont = new Font("Arial", 12, FontStyle.Bold);
                            altFont = new Font("Arial", 11, FontStyle.Bold);
                            perX = 4;
                            volX = 61;
                            normalX = 46;
                            break;

                        case 1:
                            perFont = new Font("MS UI Gothic", 12, FontStyle.Bold);
                            altFont = new Font("MS UI Gothic", 11, FontStyle.Bold);
                            perX = 65;
                            altX = 58;
                            volX = 72;
                            normalX = 51;
                            break;

                        case 2:
                            perFont = new Font("Arial", 12, FontStyle.Bold);
                            altFont = new Font("Arial", 11, FontStyle.Bold);
                            perX = 4;
                            altX = 58;
                            volX = 61;
                            normalX = 41;
                            break;

                        case 3:
                            perFont = new Font("Times New Roman", 8, FontStyle.Bold);
                            altFont = new Font("Times New Roman", 8, FontStyle.Bold);
                            perX = 40;
                            altX = 58;
                            volX = 72;
                            normalX = 37;
                            break;

                        case 4:
                            perFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            altFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            perX = 40;
                            altX = 65;
                            volX = 60;
                            normalX = 30;
                            break;

                        case 6:
                            perFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            altFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            perX = 40;
                            altX = 60;
                            volX = 72;
                            normalX = 25;
                            break;

                        case 5:
                            perFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            altFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            perX = 40;
                            altX = 60;
                            volX = 63;
                            normalX = 20;
                            break;

                        case 9:
                            perFont = new Font("SimSun", 12, FontStyle.Bold);
                            altFont = new Font("SimSun", 11, FontStyle.Bold);
                            perX = 65;
                            altX = 88;
                            volX = 72;
                            normalX = 41;
                            break;

                        case 7:
                            perFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            altFont = new Font("Times New Roman", 9, FontStyle.Bold);
                            perX = 40;
                            altX = 60;
                            volX = 65;
                            normalX = 20;
                            break;

                        case 8:
                            perFont = new Font("Tahoma", 9, FontStyle.Bold);
                            altFont = new Font("Tahoma", 9, FontStyle.Bold);
                            perX = 40;
                            altX = 60;
                            volX = 55;
                            normalX = 40;
                            break;
                    }

                    // replace language resource message  
                    foreach (int iKey in dictionaryWord.Keys)
                    {
                        // Word ids must lie between 1 and the number of words. Any other id throws
                        // here, and the catch rejects the file.
                        langWordCounter[iKey - 1]++;
                        string strVal = null;

                        switch (iKey)
                        {
                            case 1:
                                strVal = dictionaryWord[iKey];
                                // Word 1 sets the window title.
                                this.Text = strVal;
                                break;
                            case 10:
                                strVal = dictionaryWord[iKey];
                                // Main form labels take perFont; the mic panel controls (words 34
                                // to 48) take altFont instead.
                                lbl1.Font = perFont;
                                lbl1.Text = strVal;
                                break;
                            case 11:
                                strVal = dictionaryWord[iKey];
                                // Header texts of the grid's two visible columns.
                                dataGridView1.Columns[0].HeaderText = strVal;
                                break;
                            case 12:
                                strVal = dictionaryWord[iKey];
                                dataGridView1.Columns[1].HeaderText = strVal;
                                break;
                            case 13:
                                strVal = dictionaryWord[iKey];
                                lblOutput.Font = perFont;
                                lblOutput.Text = strVal;
                                break;
                            case 14:
                                strVal = dictionaryWord[iKey];
                                lblFormat.Font = perFont;
                                lblFormat.Text = strVal;
                                break;
                            case 15:
                                strVal = dictionaryWord[iKey];
                                lblImageSize.Font = perFont;
                                lblImageSize.Text = strVal;
                                break;
                            case 16:
                                strVal = dictionaryWord[iKey];
                                gpAudio.Font = perFont;
                                gpAudio.Text = strVal;
                                break;
                            case 17:
                                strVal = dictionaryWord[iKey];
                                AudioOn.Font = perFont;
                                AudioOn.Text = strVal;
                                break;
                            case 18:
                                strVal = dictionaryWord[iKey];
                                AudioOff.Font = perFont;
                                AudioOff.Text = strVal;
                                break;
                            case 19:
                                strVal = dictionaryWord[iKey];
                                gpFileChain.Font = perFont;
                                gpFileChain.Text = strVal;
                                break;
                            case 20:
                                strVal = dictionaryWord[iKey];
                                CouplingOn.Font = perFont;
                                CouplingOn.Text = strVal;
                                break;
                            case 21:
                                strVal = dictionaryWord[iKey];
                                CouplingOff.Font = perFont;
                                CouplingOff.Text = strVal;
                                break;
                            case 22:
                                strVal = dictionaryWord[iKey];
                                lblProgress.Font = perFont;
                                lblProgress.Text = strVal;
                                break;
                            case 23:
                                strVal = dictionaryWord[iKey];
                                lblAdd.Font = perFont;
                                lblAdd.Text = strVal;
                                break;
                            case 24:
                                strVal = dictionaryWord[iKey];
                                lblDelete.Font = perFont;
                                lblDelete.Text = strVal;
                                break;
                            case 25:
                                strVal = dictionaryWord[iKey];
                                lblUp.Font = perFont;
                                lblUp.Text = strVal;
                                break;
                            case 26:
                                strVal = dictionaryWord[iKey];
                                lblDown.Font = perFont;
                                lblDown.Text = strVal;
                                break;
                            case 27:
                                strVal = dictionaryWord[iKey];
                                lblSelect.Font = perFont;
                                lblSelect.Text = strVal;
                                break;
                            case 28:
                                strVal = dictionaryWord[iKey];
                                lblStart.Font = perFont;
                                lblStart.Text = strVal;
                                break;
                            case 29:
                                strVal = dictionaryWord[iKey];
                                lblStop.Font = perFont;
                                lblStop.Text = strVal;
                                break;
                            case 30:
                                strVal = dictionaryWord[iKey];
                                lblCompleted.Font = perFont;
                                lblCompleted.Text = strVal;
                                break;
                            case 31:
                                strVal = dictionaryWord[iKey];
                                lblPreview.Font = perFont;
                                lblPreview.Text = strVal;
                                break;
                            case 32:
                                strVal = dictionaryWord[iKey];
                                grpPreview.Font = perFont;
                                grpPreview.Text = strVal;
                                break;
                            case 33:
                                strVal = dictionaryWord[iKey];
                                grpMicSetting.Font = perFont;
                                grpMicSetting.Text = strVal;
                                break;
                            case 34:
                                strVal = dictionaryWord[iKey];
                                lblMicVolume.Font = altFont;
                                lblMicVolume.Text = strVal;
                                // For the mic panel labels, the X position depends on the language
                                // while the Y position is fixed.
                                lblMicVolume.Location = new Point(normalX, 19);
                                break;
                            case 35:
                                strVal = dictionaryWord[iKey];
                                lblMic1.Font = altFont;
                                lblMic1.Text = strVal;
                                lblMic1.Location = new Point(perX, 5);
                                break;
                            case 36:
                                strVal = dictionaryWord[iKey];
                                mic1On.Font = altFont;
                                mic1On.Text = strVal;
                                break;
                            case 37:
                                strVal = dictionaryWord[iKey];
                                mic1Off.Font = altFont;
                                mic1Off.Text = strVal;
                                break;
                            case 38:
                                strVal = dictionaryWord[iKey];
                                lblMic2.Font = altFont;
                                lblMic2.Text = strVal;
                                lblMic2.Location = new Point(perX, 55);
                                break;
                            case 39:
                                strVal = dictionaryWord[iKey];
                                mic2On.Font = altFont;
                                mic2On.Text = strVal;
                                break;
                            case 40:
                                strVal = dictionaryWord[iKey];
                                mic2Off.Font = altFont;
                                mic2Off.Text = strVal;
                                break;
                            case 41:
                                strVal = dictionaryWord[iKey];
                                lblNR.Font = altFont;
                                lblNR.Text = strVal;
                                lblNR.Location = new Point(altX, 5);
                                break;
                            case 42:
                                strVal = dictionaryWord[iKey];
                                nrHigh.Font = altFont;
                                nrHigh.Text = strVal;
                                break;
                            case 43:
                                strVal = dictionaryWord[iKey];
                                nrLow.Font = altFont;
                                nrLow.Text = strVal;
                                break;
                            case 44:
                                strVal = dictionaryWord[iKey];
                                nrOff.Font = altFont;
                                nrOff.Text = strVal;
                                break;
                            case 45:
                                strVal = dictionaryWord[iKey];
                                lblVC.Font = altFont;
                                lblVC.Text = strVal;
                                lblVC.Location = new Point(volX, 55);
                                break;
                            case 46:
                                strVal = dictionaryWord[iKey];
                                vcHigh.Font = altFont;
                                vcHigh.Text = strVal;
                                break;
                            case 47:
                                strVal = dictionaryWord[iKey];
                                vcLow.Font = altFont;
                                vcLow.Text = strVal;
                                break;
                            case 48:
                                strVal = dictionaryWord[iKey];
                                vcOff.Font = altFont;
                                vcOff.Text = strVal;
                                break;
                            case 49:
                                strVal = dictionaryWord[iKey];
                                lblExtention.Font = perFont;
                                lblExtention.Text = strVal;
                                break;
                        }

                        // Set inside the loop, so it runs once per word with the same result each
                        // time.
                        lblFileComp.Font = perFont;
                    }

                    XmlNodeList messageNodes;
                    // Messages are read only when every word id parsed. The ids used elsewhere in
                    // this form are 3, 4, 5, 6, 7, 11, 12, 14, 15, 16, 17 and 19.
                    messageNodes = xmldoc.GetElementsByTagName("message");

                    // Read message file
                    if (messageNodes.Count > 0)
                    {
                        // Unlike word ids, message ids must be unique: a duplicate shrinks
                        // Keys.Count below the element count and the file fails.
                        messageDictionary = new Dictionary<int, string>();

                        for (int i = 0; i < messageNodes.Count; i++)
                        {
                            XmlElement ele = (XmlElement)messageNodes.Item(i);

                            int iKey = 0;
                            string strKey = ele.GetAttribute("id");
                            string strVal = ele.InnerText;

                            // A non-numeric id stops the loop, leaving fewer keys than elements,
                            // so the check below fails.
                            if (!int.TryParse(strKey, out iKey))
                            {
                                break;
                            }

                            // messageDictionary is assigned even when the check fails; startup
                            // then exits from the constructor.
                            messageDictionary[iKey] = strVal;
                        }

                        if (messageDictionary.Keys.Count == messageNodes.Count)
                        {
                            isSuccess = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (n3rMainLogWriter != null)
                {
                    n3rMainLogWriter.output(e.Message, e.StackTrace);
                }
                isSuccess = false;
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter opeReadLangugeFile retuen[" + isSuccess.ToString() + "]");
            }

            return isSuccess;
        }

        /// <summary>
        /// Called after a file's output is saved, or after a file is skipped, when coupling is off.
        /// Renames that output, then starts the next file or reports the end. Returns true only
        /// when done equals total; a null fileName means there is nothing to rename.
        /// </summary>
        private bool opeNextFile(string fileName)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeNextFile fileName[" + fileName + "]");
            }

            bool isFinish = false;

            // The label text "done/total" is the conversion state itself. The number before the
            // slash counts finished files and is also the index of the next file to start. For
            // "2/5", the output just saved is renamed after row 1 and row 2 is started; "5/5" ends
            // the run.
            string[] strArr = lblFileComp.Text.ToString().Split(new char[] { '/' });
            if (strArr.Length == 2)
            {
                int iFileCount = -1;
                if (int.TryParse(strArr[0], out iFileCount))
                {

                    if (!string.IsNullOrEmpty(fileName))
                    {
                        // file rename
                        opeFileRename(iFileCount - 1, fileName);
                    }

                    if (strArr[0].Equals(strArr[1]))
                    {
                        // last file end
                        isFinish = true;
                    }
                    else
                    {
                        // next file start
                        string strFileList = listOp.getFileList(iFileCount);

                        // Format index 0 (MP4) is sent as 1 and index 1 (WMV) as 6, not 2.
                        int iFormat = CmbFormat.SelectedIndex + 1;
                        if (iFormat == 2)
                        {
                            iFormat = 6;
                        }

                        if (!string.IsNullOrEmpty(strFileList))
                        {
                            // Command 1 starts a conversion into the output folder, passed with a
                            // trailing backslash.
                            int rst = userPsapi1.ConvertFile(1, txtOutput.Text + "\\", strFileList, iFormat, imageWidth, imageHeight, setAudio);
                            if (n3rMainLogWriter != null)
                            {
                                n3rMainLogWriter.output(LOGMESSAGE_CATEGORY_IPROPS, "ConvertFile Command[" + "1" + "] fileName[" + txtOutput.Text + "\\" + "] fileList[" + strFileList + "] format[" + iFormat.ToString() + "] width[" + imageWidth.ToString() + "] height[" + imageHeight.ToString() + "] Audio[" + setAudio.ToString() + "] splitInterval[0] refreshInterval[" + userPsapi1.refreshInterval.ToString() + "] videoQuality[" + userPsapi1.videoQuality.ToString() + "] result[" + rst.ToString() + "]");
                            }
                            if (rst == 0)
                            {
                                // start convert
                                errFlg = false;
                                pgbFile.Value = 0;
                            }
                        }
                    }
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter opeNextFile result[" + isFinish.ToString() + "]");
            }

            return isFinish;
        }

        /// <summary>
        /// Progress runs 0..100 per file. At 100 with coupling off, the finished count in
        /// lblFileComp is advanced here, and opeNextFile later reads it. With coupling on, the
        /// label shows the control's file number.
        /// </summary>
        private void UserPsapi_OnConvertFile(object sender, OnConvertFileEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter UserPsapi_OnConvertFile");
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(LOGMESSAGE_CATEGORY_IPROPS, "OnConvertFile  FileNo[" + e.fileNo.ToString() + "] progress[" + e.progress.ToString() + "%]");
            }

            // When InvokeRequired is true, the same steps run through Invoke, which waits for the
            // UI thread.
            if (this.InvokeRequired == false)
            {
                // Change progress bar value
                pgbFile.Value = e.progress;

                // Convert File Finish ?
                if (e.progress == 100)
                {
                    if (CouplingOff.Checked)
                    {

                        string[] strArr = lblFileComp.Text.ToString().Split(new char[] { '/' });
                        if (strArr.Length == 2)
                        {
                            int iFileCount = -1;
                            if (int.TryParse(strArr[0], out iFileCount))
                            {
                                // For example, "0/3" becomes "1/3" when the first file reaches
                                // 100. The save that follows then renames the output after row 0
                                // and starts row 1.
                                lblFileComp.Text = (iFileCount + 1).ToString() + "/" + strArr[1];
                            }
                            else
                            {
                                // An unreadable counter hides the label and returns the form to
                                // editing.
                                lblFileComp.Visible = false;

                                // end convert
                                if (lblStart.Enabled == false)
                                {
                                    opeChgEnable(true);
                                    opeChgEnablePreview(true);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With coupling on, the control's file number is shown against the list
                        // size, so "2/5" means the second file of the coupled job.
                        lblFileComp.Text = e.fileNo.ToString() + "/" + listOp.N3rFileOnDataGrid.Rows.Count.ToString();
                    }
                }
            }
            else
            {
                this.Invoke(
                        (MethodInvoker)delegate()
                        {
                            // Change progress bar value
                            pgbFile.Value = e.progress;

                            // Convert File Finish ?
                            if (e.progress == 100)
                            {

                                if (CouplingOff.Checked)
                                {
                                    string[] strArr = lblFileComp.Text.ToString().Split(new char[] { '/' });
                                    if (strArr.Length == 2)
                                    {
                                        int iFileCount = -1;
                                        if (int.TryParse(strArr[0], out iFileCount))
                                        {
                                            lblFileComp.Text = (iFileCount + 1).ToString() + "/" + strArr[1];
                                        }
                                        else
                                        {
                                            lblFileComp.Visible = false;

                                            // end convert
                                            if (lblStart.Enabled == false)
                                            {
                                                opeChgEnable(true);
                                                opeChgEnablePreview(true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        );
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter UserPsapi_OnConvertFile");
            }
        }


        /// <summary>
        /// With coupling on, the save status is handled here; with coupling off, it is deferred to
        /// nextTimer. Every save resets m_RetryCount, so file-error retries count from zero again.
        /// </summary>
        private void UserPsapi_OnSaveFile(object sender, OnSaveFileEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter UserPsapi_OnSaveFile");
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(LOGMESSAGE_CATEGORY_IPROPS, "OnSaveFile FileName[" + e.fileName + "] status[" +  e.status + "]");
            }

            m_RetryCount = 0;

            bool isEnChg = false;

            // if use n3r file coupling
            if (CouplingOn.Checked)
            {
                switch (e.status)
                {
                    case 0: //Saving finished

                        // Split numbering: each status 1 save bumps the counter before renaming,
                        // so the parts become base_1, base_2 and so on, and the closing status 0
                        // bumps it once more (base_3). A job that never split keeps the counter at
                        // 0 and gets the plain name.
                        if (separateCounter > 0)
                        {
                            separateCounter++;
                        }

                        opeFileRename(0, e.fileName);
                        // A finished coupled job ends the run, because all files went into that
                        // one job.
                        isEnChg = true;
                        break;

                    // A coupled job always names its outputs after row 0 in view order, whichever
                    // source the part came from.
                    case 1:
                        separateCounter++;
                        opeFileRename(0, e.fileName);
                        // A split part does not end the run; more parts or the closing save
                        // follow.
                        break;

                    // Status 2 with errFlg set keeps the partial output under the source name,
                    // unless delFlg asks for deletion. Without errFlg, the output is deleted and
                    // message 19 is shown. Either way the form returns to editing.
                    case 2:
                        if (errFlg)
                        {
                            if (separateCounter > 0)
                            {
                                separateCounter++;
                            }
                            // user setting no savefile?
                            if (delFlg)
                            {
                                File.Delete(e.fileName);

                                // progress bar default value
                                pgbFile.Value = 0;
                            }
                            else
                            {
                                opeFileRename(0, e.fileName);
                            }
                        }
                        else
                        {
                            File.Delete(e.fileName);

                            // progress bar default value
                            pgbFile.Value = 0;


                            string strMsg = null;

                            // Read message file
                            if (messageDictionary.ContainsKey(19))
                            {
                                strMsg = messageDictionary[19];
                            }

                            if (!string.IsNullOrEmpty(strMsg))
                            {
                                opeAddMes(strMsg);
                            }
                        }
                        isEnChg = true;
                        break;
                }
            }
            else
            {
                // start nextTimer
                nextTimer.Tag = e;
                // Starting the timer defers renaming and the next file's start to nextTimer_Tick
                // on the UI thread, after this callback returns. The tick stops the timer first,
                // so each save is handled once.
                nextTimer.Start();
            }

            // Only the coupled statuses set isEnChg. With coupling off, nextTimer_Tick decides
            // when the run ends.
            if (isEnChg)
            {
                if (this.InvokeRequired == false)
                {
                    // end convert
                    if (lblStart.Enabled == false)
                    {
                        opeChgEnable(true);
                        opeChgEnablePreview(true);
                    }
                }
                else
                {
                    this.Invoke(
                            (MethodInvoker)delegate()
                            {
                                // end convert
                                if (lblStart.Enabled == false)
                                {
                                    opeChgEnable(true);
                                }
                            }
                            );
                }

            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter UserPsapi_OnSaveFile");
            }
        }

        /// <summary>
        /// Error codes fall into groups: the coupling error (skip to the next file), ignored codes,
        /// file errors retried up to five times, a mode change that shows or hides the mic panel,
        /// and everything else, which sets errFlg and returns the form to editing. A message is
        /// added to the history only when a source name was found.
        /// </summary>
        private void UserPsapi_OnError(object sender, OnErrorArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter UserPsapi_OnError");
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(LOGMESSAGE_CATEGORY_IPROPS, "OnError errorCode[" + e.errorCode.ToString() + "] errorDiscription[" + e.description + "]");
            }

            // Folds the control's error code into a short key: the part above ten million times
            // 1000, plus the last three digits; the four digits in between are dropped. C#
            // division truncates toward zero and % keeps the dividend's sign, so for a negative
            // code both parts stay negative, e.g. -20000603 gives -2000 + -603 = -2603.
            int iErrVal = (e.errorCode / 10000000) * 1000 + e.errorCode % 1000;

            // Read before any branch, because the finished count in lblFileComp tells which source
            // the error belongs to.
            string[] strArr = lblFileComp.Text.ToString().Split(new char[] { '/' });

            string strN3RFileName = null;
            string strMsg = null;
            string strMsgHistory = null;

            // ATVC CouplingError
            if (iErrVal == -2603)
            {
                // With errFlg set, a later status-2 save keeps the partial output (or deletes it
                // under delFlg) instead of showing message 19.
                errFlg = true;

                if (strArr.Length == 2)
                {
                    int fileCount = -1;
                    if (int.TryParse(strArr[0], out fileCount))
                    {
                        // The name comes from the view row at the finished count. The count is
                        // then advanced, so the next start moves past this file.
                        strN3RFileName = listOp.N3rFileOnDataGrid.DefaultView[fileCount]["FileName"] as string;

                        // file count update
                        fileCount++;
                        lblFileComp.Text = fileCount.ToString() + "/" + strArr[1];
                    }

                }

                // With coupling off, opeNextFile(null) starts the file after the skipped one
                // without renaming anything, or reports the end when the count reached the total.
                if (CouplingOff.Checked)
                {
                    // if converting file num is final file num convert end
                    if (opeNextFile(null))
                    {
                        // end convert
                        if (lblStart.Enabled == false)
                        {
                            opeChgEnable(true);
                            opeChgEnablePreview(true);
                        }
                    }
                }
            }
            // retry error (no retry)
            else if ((iErrVal == -2339)
                || (iErrVal == -1003)
                || (iErrVal == -2406)
                || (iErrVal == -2373))
            {
            }
            // file error (retry)
            else if ((iErrVal == -2332)
                    || (iErrVal == -2334))
            {
                if (strArr.Length == 2)
                {
                    int iFileCount = -1;
                    // The finished count advances only once MAX_RETRY_COUNT is exceeded. Over five
                    // errors m_RetryCount goes from 0 to 5, and each error retries the same file;
                    // the sixth error (count 5) skips to the next file. OnSaveFile resets the
                    // count, so a save between errors starts the retries over.
                    if ((m_RetryCount > MAX_RETRY_COUNT) && int.TryParse(strArr[0], out iFileCount))
                    {
                        iFileCount++;
                        lblFileComp.Text = iFileCount.ToString() + "/" + strArr[1];
                    }
                }

                if (CouplingOff.Checked)
                {
                    // After a skip the count goes back to 0, so the next file gets its own five
                    // retries. With coupling on, nothing is restarted here.
                    if (m_RetryCount > MAX_RETRY_COUNT)
                    {
                        m_RetryCount = 0;
                    }
                    else
                    {
                        m_RetryCount++;
                    }
                    // The 1 ms timer makes opeNextFile run from the message loop after this
                    // handler has returned, not inside the error callback. opeNextFile(null)
                    // starts the file at the finished-count index: the same file again, unless the
                    // count was advanced above.
                    retryTimer.Start();
                }
			}
			// none capture file (no retry)
			else if (iErrVal == -2350)
			{
			}
			// recode mode changed to audio mode
			else if (iErrVal == -2239)
			{
                // The mic panel shows only when GetFishEyeImageStyle returns 0 and audioMode is 1,
                // the same rule applied at playback start.
                if (playbackmode)
                {
                    if ((userPsapi1.GetFishEyeImageStyle() == 0)
                        && (audioMode == 1))
                    {
                        grpMicSetting.Visible = true;
                        this.Height = PREVIEWHEIGHT;
                        micsettingmode = 1;
                    }
                    else
                    {
                        grpMicSetting.Visible = false;
                        this.Height = NORMALHEIGHT;
                        micsettingmode = 0;
                    }
                }
            }
            else if ((iErrVal == -2201)
					|| (iErrVal == -2260)
					|| (iErrVal == -2518)
					|| (iErrVal == -2371)
					|| (iErrVal == -2374)
					|| (iErrVal == -2504)
					|| (iErrVal == -2202)
					|| (iErrVal == -2305)
					|| (iErrVal == -2752)
					|| (iErrVal == -2356))
            {
            }
            else
            {
                 // Any other code ends this job: its source is named in the history, the count
                 // advances, and the form returns to editing.
                 errFlg = true;

                 if (strArr.Length == 2)
                 {
                     int fileCount = -1;
                     if (int.TryParse(strArr[0], out fileCount))
                     {
                         // A count past the end falls back to row 0, keeping the lookup in range.
                         if (fileCount >= listOp.N3rFileOnDataGrid.Rows.Count)
                         {
                             fileCount = 0;
                         }

                         // Unlike the coupling error, the name here comes from table order (Rows)
                         // rather than view order.
                         strN3RFileName = listOp.N3rFileOnDataGrid.Rows[fileCount]["FileName"] as string;

                         // file count update
                         fileCount++;
                         lblFileComp.Text = fileCount.ToString() + "/" + strArr[1];
                     }
                 }

                 // end convert
                 if (lblStart.Enabled == false)
                 {
                     opeChgEnable(true);
                     opeChgEnablePreview(true);
                 }
            }

            if (messageDictionary.ContainsKey(5))
            {
                strMsg = messageDictionary[5];
            }
            if (messageDictionary.ContainsKey(6))
            {
                strMsgHistory = messageDictionary[6];
            }
            // Ignored codes leave strN3RFileName null, so they add nothing to the list.
            if (!string.IsNullOrEmpty(strN3RFileName) && !string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strMsgHistory))
            {
                // The text is message 5, the file name, then in parentheses message 6, "=", the
                // raw error code, ":" and the control's description.
                string messageHistory = strMsg + strN3RFileName + " (" + strMsgHistory + "=" + e.errorCode.ToString() + ":" + e.description + ")";
                opeAddMes(messageHistory);
            }


            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter UserPsapi_OnError");
            }

            fileErrRetryCount = 0;
        }

        /// <summary>
        /// Runs the retry or skip set up by UserPsapi_OnError. It stops the timer first so each
        /// start fires once, then calls opeNextFile(null), which starts the file at the finished
        /// count and renames nothing.
        /// </summary>
        private void retryTimer_Tick(object sender, EventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter retryTimer_Tick");
            }

            retryTimer.Stop();

            // if converting file num is final file num convert end
            if (opeNextFile(null))
            {
                // end convert
                if (lblStart.Enabled == false)
                {
                    opeChgEnable(true);
                    opeChgEnablePreview(true);
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter retryTimer_Tick");
            }
        }

        /// <summary>
        /// Decides which mic icon a press grabs. With both mics on, the icon whose center is nearer
        /// wins. The press must then fall within 16 px of that center on both axes, e.g. a center
        /// at 196,196 accepts 180..212. Only the left button starts a drag.
        /// </summary>
        private void UserPsapi_OnMouseDown(object sender, OnMouseEventArgs e)
        {
            int mic = 0;
            if (mic1On.Checked && mic2On.Checked)
            {
                // The nearer stored center picks the mic. A press at 200,200 is about 5.7 px from
                // 196,196 and 22.6 px from 216,216, so mic 1 is chosen.
                double p1 = (Math.Pow(((double)e.MouseX - draggingOldX), 2) + Math.Pow(((double)e.MouseY - draggingOldY), 2));
                double p2 = (Math.Pow(((double)e.MouseX - draggingOldX2), 2) + Math.Pow(((double)e.MouseY - draggingOldY2), 2));
                double d1 = Math.Sqrt(p1);
                double d2 = Math.Sqrt(p2);

                // A tie goes to mic 2.
                if (d1 < d2)
                {
                    if (e.MouseX < (draggingOldX - 16)
                            || ((draggingOldX + 16) < e.MouseX))
                    {
                        return;
                    }
                    if (e.MouseY < (draggingOldY - 16)
                            || ((draggingOldY + 16) < e.MouseY))
                    {
                        return;
                    }
                    // The stored center moves to the press point, so moves are measured from where
                    // the drag began.
                    draggingOldX = e.MouseX;
                    draggingOldY = e.MouseY;
                    mic = 1;
                }
                else
                {
                    if (e.MouseX < (draggingOldX2 - 16)
                            || ((draggingOldX2 + 16) < e.MouseX))
                    {
                        return;
                    }
                    if (e.MouseY < (draggingOldY2 - 16)
                            || ((draggingOldY2 + 16) < e.MouseY))
                    {
                        return;
                    }
                    draggingOldX2 = e.MouseX;
                    draggingOldY2 = e.MouseY;
                    mic = 2;
                }
            }
            else if (mic1On.Checked)
            {
                if (e.MouseX < (draggingOldX - 16)
                        || ((draggingOldX + 16) < e.MouseX))
                {
                    return;
                }
                if (e.MouseY < (draggingOldY - 16)
                        || ((draggingOldY + 16) < e.MouseY))
                {
                    return;
                }
                draggingOldX = e.MouseX;
                draggingOldY = e.MouseY;
                mic = 1;
            }
            else if (mic2On.Checked)
            {
                if (e.MouseX < (draggingOldX2 - 16)
                        || ((draggingOldX2 + 16) < e.MouseX))
                {
                    return;
                }
                if (e.MouseY < (draggingOldY2 - 16)
                        || ((draggingOldY2 + 16) < e.MouseY))
                {
                    return;
                }
                draggingOldX2 = e.MouseX;
                draggingOldY2 = e.MouseY;
                mic = 2;
            }

            // The button is recorded even when neither mic is on. mic then stays 0 and no drag
            // starts.
            draggingButton = e.MouseButton;
            if (draggingButton == WindowButtonLeft)
            {
                if (mic == 1)
                {
                    isDragging = true;
                }
                else if (mic == 2)
                {
                    isDragging2 = true;
                }
            }
        }

        /// <summary>
        /// Redraws the dragged icon only after it has moved at least 5 px on an axis since the last
        /// redraw, and only where GetAngleFromPos accepts the point. Elsewhere the icon stays at
        /// its last accepted spot.
        /// </summary>
        private void UserPsapi_OnMouseMove(object sender, OnMouseEventArgs e)
        {
            int dragOrg = 0;
            int x = 0;
            int y = 0;

            if (isDragging)
            {
                if (e.MouseButton == WindowButtonLeft)
                {
                    // Offset from the last drawn center. A center of 196,196 and a pointer at
                    // 199,203 give 3,7, which is enough on Y to redraw.
                    x = e.MouseX - draggingOldX;
                    y = e.MouseY - draggingOldY;
                    dragOrg = 1;
                }
            }

            if (isDragging2)
            {
                if (e.MouseButton == WindowButtonLeft)
                {
                    x = e.MouseX - draggingOldX2;
                    y = e.MouseY - draggingOldY2;
                    dragOrg = 2;
                }
            }

            // Without an active left-button drag, x and y stay 0, so this test fails and nothing
            // is drawn.
            if (Math.Abs(x) >= 5 || Math.Abs(y) >= 5)
            {
                // A nonzero result from GetImageResoultion skips the redraw for this move; the
                // next move tries again.
                if (userPsapi1.GetImageResoultion() == 0)
                {
                    int w = userPsapi1.ImageResolutionWidth;
                    int h = userPsapi1.ImageResolutionHeight;
                    // Mode 4 is passed for a square image and 1 otherwise; mouse up makes the same
                    // choice.
                    int mode = 1;
                    if (w == h)
                    {
                        mode = 4;
                    }

                    if (userPsapi1.GetAngleFromPos(e.MouseX, e.MouseY, mode) == 0)
                    {
                        string strFile = Application.StartupPath + "\\" + MICFILE + dragOrg + "." + FFORMAT;
                        // Draws ExtractionAudioIcon_<n>.bmp from the application folder with its
                        // top-left 16 px up and left of the pointer.
                        userPsapi1.BitmapOperationEx(dragOrg, 1, strFile, e.MouseX - CENTERX, e.MouseY - CENTERY, 0, 255);
                        if (dragOrg == 1)
                        {
                            // The new center becomes the reference for the next 5 px test and for
                            // hit tests at the next press.
                            draggingOldX = e.MouseX;
                            draggingOldY = e.MouseY;
                        }
                        else {
                            draggingOldX2 = e.MouseX;
                            draggingOldY2 = e.MouseY;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends the drag and applies the release point as that mic's pickup angle, caching it so
        /// turning the mic back on restores it. If the point maps to no angle, the drag still ends
        /// and the previous angle stays.
        /// </summary>
        private void UserPsapi_OnMouseUp(object sender, OnMouseEventArgs e)
        {
            int dragOrg = 0;

            if (isDragging)
            {
                // The button recorded at mouse down decides here; the release event's own button
                // is not read.
                if (draggingButton == WindowButtonLeft)
                {
                    isDragging = false;
                    dragOrg = 1;
                }
            }
            if (isDragging2)
            {
                if (draggingButton == WindowButtonLeft)
                {
                    isDragging2 = false;
                    dragOrg = 2;
                }
            }

            if (dragOrg == 0)
            {
                return;
            }

            // Cleared before the resolution check, so a release that sets no angle still ends the
            // drag.
            draggingButton = 0;
            if (userPsapi1.GetImageResoultion() != 0)
            {
                return;
            }
            int w = userPsapi1.ImageResolutionWidth;
            int h = userPsapi1.ImageResolutionHeight;
            int mode = 1;
            if (w == h)
            {
                mode = 4;
            }

            if (userPsapi1.GetAngleFromPos(e.MouseX, e.MouseY, mode) == 0)
            {
                int vertical = userPsapi1.AngleFromPosVertical;
                int horizontal = userPsapi1.AngleFromPosHorizontal;

                // The angle pair goes to the control under this mic's id and is cached below, so
                // mic1On_CheckedChanged and mic2On_CheckedChanged can send it again.
                userPsapi1.SetAudioExtractionAngle(dragOrg, horizontal, vertical);

                if (dragOrg == 1)
                {
                    setVertical = vertical;
                    setHorizontal = horizontal;
                }
                else {
                    setVertical2 = vertical;
                    setHorizontal2 = horizontal;
                }
            }
        }

        /// <summary>
        /// Status 1 ends playback the same way the preview Stop button does.
        /// </summary>
        private void UserPsapi_OnPlayStatus(object sender, OnPlayStatusEventArgs e)
        {
            // stop playback
            if (e.Status == 1)
            {
                userPsapi1.PlayControl(2, 0, 0);

                btnPreviewPlay.Enabled = true;
                btnPreviewStop.Enabled = false;
                // Preview playback changed only opeChgEnable, so switching back needs no
                // opeChgEnablePreview call.
                opeChgEnable(true);
                playbackmode = false;
            }
        }

        /// <summary>
        /// On status 2 (playback started), the mic panel shows only for GetFishEyeImageStyle 0 with
        /// audioMode 1. Icons start with their top-left at 180,180 (mic 1) and 200,200 (mic 2),
        /// i.e. centers 196,196 and 216,216. Centers are stored even for a mic that is off, so
        /// switching it on later draws it there. Otherwise both icons are removed.
        /// </summary>
        private void UserPsapi_OnPlayStatusCB(object sender, OnPlayStatusEventArgs e)
        {
            // start playback
            if (e.Status == 2)
            {
                if ((userPsapi1.GetFishEyeImageStyle()==0)
                    && (audioMode == 1))
                {
                    grpMicSetting.Visible = true;
                    this.Height = PREVIEWHEIGHT;
                    micsettingmode = 1;

                    string strFile = Application.StartupPath;

                    if (mic1On.Checked)
                    {
                        string icon1 = strFile + "\\" + MICFILE + "1" + "." + FFORMAT;
                        userPsapi1.BitmapOperationEx(1, 1, icon1, 180, 180, 0, 255);
                    }

                    // Mic 1's center is reset to 196,196 on every playback start, so a position
                    // dragged during an earlier play is not kept.
                    draggingOldX = 180 + CENTERX;
                    draggingOldY = 180 + CENTERY;

                    if (mic2On.Checked)
                    {
                        string icon2 = strFile + "\\" + MICFILE + "2" + "." + FFORMAT;
                        userPsapi1.BitmapOperationEx(2, 1, icon2, 200, 200, 0, 255);
                    }

                    draggingOldX2 = 200 + CENTERX;
                    draggingOldY2 = 200 + CENTERY;
                }
                else
                {
                    grpMicSetting.Visible = false;
                    this.Height = NORMALHEIGHT;
                    micsettingmode = 0;
                    // Mode 0 removes icons 1 and 2, as setMicIcon does with mode 0.
                    userPsapi1.BitmapOperationEx(1, 0, "", 0, 0, 0, 0);
                    userPsapi1.BitmapOperationEx(2, 0, "", 0, 0, 0, 0);
                }
                btnPreviewPlay.Enabled = false;
                btnPreviewStop.Enabled = true;
                playbackmode = true;
            }
        }

        /// <summary>
        /// Closing is refused while lblStart is disabled by a conversion. Preview also disables
        /// lblStart, so playbackmode lets the form close during playback.
        /// </summary>
        private void n3rconverter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter Window_Closing");
            }

            if ((lblStart.Enabled == false) && (playbackmode == false))
            {
                string strMsg = null;
                string strCaption = null;

                // Read message file
                if (messageDictionary.ContainsKey(7))
                {
                    strMsg = messageDictionary[7];
                }
                if (messageDictionary.ContainsKey(11))
                {
                    strCaption = messageDictionary[11];
                }

                if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                {
                    Form dialog = new msgDialog(iconSelect.Stop, null, strCaption, null, strMsg, lngValue);
                    dialog.Owner = this;
                    dialog.ShowDialog();
                }
                // Cancelling keeps the form open; the user has to stop the run or wait for it to
                // end.
                e.Cancel = true;
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter Window_Closing");
            }
        }

        private void n3rconverter_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter Window_Closed");
            }

            Dispose();

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter Window_Closed");
            }
        }

        /// <summary>
        /// Sets the Noto Sans font per language. Japanese falls through to English's size 10, and
        /// Italian to Russian's size 8. Chinese uses type 7 at size 10, Thai type 8 at size 9, and
        /// all others type 0 at size 9.
        /// </summary>
        private void n3rconverter_Shown(object sender, EventArgs e)
        {
            int fontSize = 9;
            int iCase = 0; // notosans type

            switch (lngValue)
            {
                case 9: iCase = 7; fontSize = 10; break; // chinese
                case 8: iCase = 8; break; // thai
                case 1: // japanese
                case 2: fontSize = 10; break; // english
                case 6: // italian
                case 7: fontSize = 8; break; // russian
                default: iCase = 0; break; // other langage
            }

            // Runs after the constructor has applied the word file's fonts, so this call comes
            // last.
            NotoSans.SetNotoSans(this, fontSize, iCase);
        }

        /// <summary>
        /// A Transparent label shows its parent's background, so each caption label moves into its
        /// picture box to show the button image behind it. Subtracting the box position turns form
        /// coordinates into box coordinates, e.g. lblAdd at 479,152 over picAdd at 479,147 ends at
        /// 0,5. A second call would shift the labels again.
        /// </summary>
        private void KeepTransparentBackgroundColor()
        {
            picSelect.Controls.Add(lblSelect);
            lblSelect.Top = lblSelect.Top - picSelect.Top;
            lblSelect.Left = lblSelect.Left - picSelect.Left;

            picAdd.Controls.Add(lblAdd);
            lblAdd.Top = lblAdd.Top - picAdd.Top;
            lblAdd.Left = lblAdd.Left - picAdd.Left;

            picDelete.Controls.Add(lblDelete);
            lblDelete.Top = lblDelete.Top - picDelete.Top;
            lblDelete.Left = lblDelete.Left - picDelete.Left;

            picUp.Controls.Add(lblUp);
            lblUp.Top = lblUp.Top - picUp.Top;
            lblUp.Left = lblUp.Left - picUp.Left;

            picDown.Controls.Add(lblDown);
            lblDown.Top = lblDown.Top - picDown.Top;
            lblDown.Left = lblDown.Left - picDown.Left;

            picStart.Controls.Add(lblStart);
            lblStart.Top = lblStart.Top - picStart.Top;
            lblStart.Left = lblStart.Left - picStart.Left;

            picStop.Controls.Add(lblStop);
            lblStop.Top = lblStop.Top - picStop.Top;
            lblStop.Left = lblStop.Left - picStop.Left;

            picPreview.Controls.Add(lblPreview);
            lblPreview.Top = lblPreview.Top - picPreview.Top;
            lblPreview.Left = lblPreview.Left - picPreview.Left;

            // The volume labels and their boxes both sit in pnlMicVolume, so the positions are
            // panel coordinates: lblAddMicVol at 132,43 over picAddMicVol at 132,39 ends at 0,4.
            picAddMicVol.Controls.Add(lblAddMicVol);
            lblAddMicVol.Top = lblAddMicVol.Top - picAddMicVol.Top;
            lblAddMicVol.Left = lblAddMicVol.Left - picAddMicVol.Left;


            picDecMicVol.Controls.Add(lblDecMicVol);
            lblDecMicVol.Top = lblDecMicVol.Top - picDecMicVol.Top;
            lblDecMicVol.Left = lblDecMicVol.Left - picDecMicVol.Left;
        }

        /// <summary>
        /// The grid is disabled during a run, so this fires only while editing. It enables Delete,
        /// Up, Down and picStart for the selection, and opeChgEnable(true) also calls
        /// restoreNetworkMicSoundFilesExt.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            opeChgEnable(true);
            opeChgEnablePreview(true);
        }

        /// <summary>
        /// The visible Select control, with the same steps as btnSelect_Click.
        /// </summary>
        private void lblSelect_MouseClick(object sender, MouseEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblSelect_Click");
            }

            string folderPath = getFolderInfo();

            if (!string.IsNullOrEmpty(folderPath))
            {
                txtOutput.Text = folderPath;
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblSelect_Click");
            }
        }

        private void lblAdd_MouseClick(object sender, MouseEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblAdd_Click");
            }

            // listOp.Add adds rows on its own. The steps below re-sort the list and keep the
            // selection, as dataGridView1_DragDrop does.
            listOp.Add();

            // 追加されていない場合
            if (dataGridView1.SelectedRows.Count == 0)
            {
                // With nothing selected the method returns here, skipping the sort, the Add limit
                // check and buttonConverter.
                return;
            }

            int nowSelectRow = 0;
            foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
            {
                nowSelectRow = _rc.Index;
            }
            listOp.SetSelectStatus(nowSelectRow, 1);

            opeSortAsc();

            int perSelectRow = 0;
            for (int i = 0; i < listOp.N3rFileOnDataGrid.Rows.Count; i++)
            {
                if (listOp.GetSelectStatus(i) == 1)
                {
                    perSelectRow = i;
                    dataGridView1.Rows[0].Selected = false;
                    dataGridView1.Rows[i].Selected = true;
                    break;
                }
            }
            listOp.SetSelectStatus(perSelectRow, 0);

            if (listOp.N3rFileOnDataGrid.Rows.Count == N3rListOperator.N3rFileMaxCount)
            {
                lblAdd.Enabled = false;
            }

            buttonConverter();

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblAdd_Click");
            }
        }

        private void lblDelete_MouseClick(object sender, MouseEventArgs e)
        {
            int row = 0;
            List<int> deleteRow = new List<int>();
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblDelete_Click");
            }

            foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
            {
                // Indices are collected first, so they stay fixed while rows are removed below.
                deleteRow.Add(_rc.Index);
            }

            // delete ordered by reverse
            deleteRow.Sort(
                 delegate(int x, int y)
                 {
                     // Sorts in descending order: rows 1, 4 and 2 are deleted as 4, 2, 1, so each
                     // remaining index still points at its own row.
                     return y - x;
                 });

            for (int i = 0; i < deleteRow.Count; i++)
            {
                // After the loop, row holds the lowest deleted index, and the row now at that
                // index is selected.
                row = deleteRow[i];
                DataRowView drv = dataGridView1.Rows[row].DataBoundItem as DataRowView;
                if (drv != null)
                {
                    listOp.Delete(drv.Row, row);
                }
                else
                {
                    break;
                }
            }

            opeSortAsc();
            if (row < listOp.N3rFileOnDataGrid.Rows.Count)
            {
                dataGridView1.Rows[0].Selected = false;
                dataGridView1.Rows[row].Selected = true;
            }
            // Dropping below the limit re-enables Add.
            if ((listOp.N3rFileOnDataGrid.Rows.Count < N3rListOperator.N3rFileMaxCount) && (lblAdd.Enabled == false))
            {
                lblAdd.Enabled = true;
            }

            buttonConverter();

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblDelete_Click");
            }

            deleteRow = null;
        }

        private void lblUp_MouseClick(object sender, MouseEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblUp_Click");
            }

            if (dataGridView1.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
                {
                    if (_rc.Index > 0)
                    {
                        int row = _rc.Index;
                        listOp.Up(row);
                        // Clearing the sort lets the view follow table order, so the move made by
                        // listOp.Up stays visible.
                        listOp.N3rFileOnDataGrid.DefaultView.Sort = null;
                        dataGridView1.Rows[row].Selected = false;
                        dataGridView1.Rows[row - 1].Selected = true;
                    }
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblUp_Click");
            }
        }

        private void lblDown_MouseClick(object sender, MouseEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblDown_Click");
            }

            if (dataGridView1.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
                {
                    if (_rc.Index < listOp.N3rFileOnDataGrid.Rows.Count - 1)
                    {
                        int row = _rc.Index;
                        listOp.Down(row);
                        // Same as for Up: without clearing the sort, the view would keep FileName
                        // order.
                        listOp.N3rFileOnDataGrid.DefaultView.Sort = null;
                        dataGridView1.Rows[row].Selected = false;
                        dataGridView1.Rows[row + 1].Selected = true;
                    }
                }
            }
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblDown_Click");
            }
        }

        /// <summary>
        /// Reads the size as "W*H", checks the list, the output folder and the name length, then
        /// starts the first job. Coupling on joins all files into one job; otherwise file 0 starts
        /// and opeNextFile starts the rest.
        /// </summary>
        private void lblStart_MouseClick(object sender, MouseEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblStart_Click");
            }

            // With delFlg false, partial outputs of failed jobs are renamed after their source
            // rather than deleted.
            delFlg = false;
            fileErrRetryCount = 0;

            // error message
            string strMsg = null;
            string strCaption = null;

            // number of convert files
            int fileCount = 0;

            // get image size 
            int iIndex = CmbImageSize.SelectedIndex;
            object obj = CmbImageSize.Items[iIndex];

            if (obj != null)
            {
                // A size like "640*480" gives width 640 and height 480. Any other form makes Start
                // do nothing, with no message.
                string[] stArr = obj.ToString().Split(new char[] { '*' });
                if (stArr.Length == 2)
                {
                    int iLWidth = 0;
                    int iLHeight = 0;

                    if (int.TryParse(stArr[0], out iLWidth))
                    {
                        // The width is stored before the height is checked, so a bad height leaves
                        // the new width paired with the old height.
                        imageWidth = iLWidth;

                        if (int.TryParse(stArr[1], out iLHeight))
                        {
                            imageHeight = iLHeight;

                            // isn't selected convert n3r file?
                            if (listOp.N3rFileOnDataGrid.Rows.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(txtOutput.Text))
                                {

                                    // output path length check
                                    if ((txtOutput.Text + "\\" + listOp.N3rFileOnDataGrid.Rows[0]["FileName"].ToString()).Length <= MAX_FILENAME_LENGTH)
                                    {
                                        // convert coupling format
                                        string strFileList;
                                        if (CouplingOn.Checked)
                                        {
                                            strFileList = listOp.getFileList();
                                        }
                                        else
                                        {
                                            strFileList = listOp.getFileList(fileCount);
                                        }

                                        int iFormat = CmbFormat.SelectedIndex + 1;
                                        if (iFormat == 2)
                                        {
                                            iFormat = 6;
                                        }

                                        setAudio = 0;
                                        if (AudioOn.Checked)
                                        {
                                            setAudio = 1;
                                            // These audio settings are written only when audio is
                                            // on; with audio off, the previous values remain.
                                            userPsapi1.RcvAudioDec = 0;
                                            // The same values btnPreviewPlay_Click sets before
                                            // playing.
                                            userPsapi1.DeviceType = 5;
                                        }

                                        if (!string.IsNullOrEmpty(strFileList))
                                        {

                                            if (mic1On.Checked)
                                            {
                                                // Mic icons are removed from the preview during
                                                // conversion; opeChgEnablePreview(true) redraws
                                                // them.
                                                setMicIcon(0, 1, 0, 0);
                                            }
                                            if (mic2On.Checked)
                                            {
                                                setMicIcon(0, 2, 0, 0);
                                            }


                                            // The parsed size goes to the control, and the same
                                            // values stay in imageWidth and imageHeight for the
                                            // files opeNextFile starts later.
                                            int rst = userPsapi1.ConvertFile(1, txtOutput.Text + "\\", strFileList, iFormat, iLWidth, iLHeight, setAudio);
                                            if (n3rMainLogWriter != null)
                                            {
                                                n3rMainLogWriter.output(LOGMESSAGE_CATEGORY_IPROPS, "ConvertFile Command[" + "1" + "] fileName[" + txtOutput.Text + "\\" + "] fileList[" + strFileList + "] format[" + iFormat.ToString() + "] lwidth[" + iLWidth.ToString() + "] lheight[" + iLHeight.ToString() + "] Audio[" + setAudio.ToString() + "] splitInterval[0] refreshInterval[" + userPsapi1.refreshInterval.ToString() + "] videoQuality[" + userPsapi1.videoQuality.ToString() + "] result[" + rst.ToString() + "]");
                                            }

                                            // Written before the result check, so a failed start
                                            // also shows 0/N.
                                            lblFileComp.Text = FINISH + "/" + listOp.N3rFileOnDataGrid.Rows.Count.ToString();

                                            // start convert
                                            if (rst == 0)
                                            {
                                                // progress bar default value
                                                pgbFile.Value = 0;

                                                // file couplin counter default value
                                                separateCounter = 0;
                                                errFlg = false;

                                                lblFileComp.Visible = true;
                                                opeChgEnable(false);
                                                opeChgEnablePreview(false);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // notset output path
                                    if (messageDictionary.ContainsKey(15))
                                    {
                                        strMsg = messageDictionary[15];
                                    }
                                    if (messageDictionary.ContainsKey(11))
                                    {
                                        strCaption = messageDictionary[11];
                                    }

                                    if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                                    {
                                        Form dialog = new msgDialog(iconSelect.Stop, null, strCaption, null, strMsg, lngValue);
                                        dialog.Owner = this;
                                        dialog.ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // notset n3r file
                                if (messageDictionary.ContainsKey(16))
                                {
                                    strMsg = messageDictionary[16];
                                }

                                if (messageDictionary.ContainsKey(11))
                                {
                                    strCaption = messageDictionary[11];
                                }

                                if (!string.IsNullOrEmpty(strMsg) && !string.IsNullOrEmpty(strCaption))
                                {
                                    Form dialog = new msgDialog(iconSelect.Stop, null, strCaption, null, strMsg, lngValue);
                                    dialog.Owner = this;
                                    dialog.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblStart_Click");
            }
        }

        /// <summary>
        /// Command 0 ends the run; the form returns to editing only when the control returns 0.
        /// </summary>
        private void lblStop_MouseClick(object sender, MouseEventArgs e)
        {
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONSTART, "n3rConverter lblStop_Click");
            }

            // stop convert
            int iFormat = CmbFormat.SelectedIndex + 1;
            // Command 0 with a null list. The other arguments repeat the run's settings.
            int rst = userPsapi1.ConvertFile(0, txtOutput.Text + "\\", null, iFormat, imageWidth, imageHeight, setAudio);
            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(LOGMESSAGE_CATEGORY_IPROPS, "ConvertFile Command[" + "0" + "] fileName[" + txtOutput.Text + "\\" + "] fileList[null] format[" + iFormat.ToString() + "] width[" + imageWidth.ToString() + "] height[" + imageHeight.ToString() + "] Audio[" + setAudio.ToString() + "] splitInterval[0] refreshInterval[" + userPsapi1.refreshInterval.ToString() + "] videoQuality[" + userPsapi1.videoQuality.ToString() + "] result[" + rst.ToString() + "]");
            }
            
            // On a nonzero result the form stays in running state, and Stop can be pressed again.
            if (rst == 0)
            {
                // end convert
                opeChgEnable(true);
                opeChgEnablePreview(true);
            }

            if (n3rMainLogWriter != null)
            {
                n3rMainLogWriter.output(FUNCTIONEND, "n3rConverter lblStop_Click");
            }
        }

        /// <summary>
        /// Mode 0 clears the extraction angle with id 0; otherwise the angle is set for id. Id 3
        /// changes the angle only and draws no icon. Returns the icon call's result, or the angle
        /// call's result for id 3.
        /// </summary>
        private int setMicMode(int mode, int id, int x, int y, int h, int v)
        {
            int ret;
            if (mode == 0)
            {
                // Mode 0 always sends id 0, whatever id was passed.
                ret = userPsapi1.SetAudioExtractionAngle(0, 0, 0);
            }
            else {
                ret = userPsapi1.SetAudioExtractionAngle(id, h, v);
            }
            if (id != 3)
            {
                ret = setMicIcon(mode, id, x, y);
            }
            return ret;
        }

        /// <summary>
        /// Mode 0 removes icon id; otherwise the icon is drawn with its top-left at x,y.
        /// </summary>
        private int setMicIcon(int mode, int id, int x, int y)
        {
            int ret = 0;
            if (mode == 0)
            {
                ret = userPsapi1.BitmapOperationEx(id, 0, "", 0, 0, 0, 0);
            }
            else if (id != 3)
            {
                // For id 2 this gives the startup folder plus "\ExtractionAudioIcon_2.bmp".
                string strFile = Application.StartupPath + "\\" + MICFILE + id + "." + FFORMAT;
                ret = userPsapi1.BitmapOperationEx(id, 1, strFile, x, y, 0, 255);
            }
            return ret;
        }

        /// <summary>
        /// Fires when mic 1 turns on or off, since its On and Off buttons share a panel. Turning it
        /// off while mic 2 is on reapplies mic 2's cached angle under id 3 and removes icon 1.
        /// Turning it on restores mic 1's cached angle and icon.
        /// </summary>
        private void mic1On_CheckedChanged(object sender, EventArgs e)
        {
            // With both mics off, mode 0 clears the angle and removes icon 1.
            if (!mic1On.Checked && !mic2On.Checked)
            {
                setMicMode(0, 1, 0, 0, 0, 0);
            }
            if (!mic1On.Checked && mic2On.Checked)
            {
                setMicMode(1, 3, draggingOldX2 - CENTERX, draggingOldY2 - CENTERY, setHorizontal2, setVertical2);
                userPsapi1.BitmapOperationEx(1, 0, "", 0, 0, 0, 0);
            }
            if (mic1On.Checked)
            {
                setMicMode(1, 1, draggingOldX - CENTERX, draggingOldY - CENTERY, setHorizontal, setVertical);
            }
        }

        /// <summary>
        /// Mirror of mic1On_CheckedChanged with the roles of mic 1 and mic 2 swapped.
        /// </summary>
        private void mic2On_CheckedChanged(object sender, EventArgs e)
        {
            if (!mic1On.Checked && !mic2On.Checked)
            {
                setMicMode(0, 2, 0, 0, 0, 0);
            }
            if (!mic2On.Checked && mic1On.Checked)
            {
                setMicMode(1, 3, draggingOldX - CENTERX, draggingOldY - CENTERY, setHorizontal, setVertical);
                userPsapi1.BitmapOperationEx(2, 0, "", 0, 0, 0, 0);
            }
            if (mic2On.Checked)
            {
                setMicMode(1, 2, draggingOldX2 - CENTERX, draggingOldY2 - CENTERY, setHorizontal2, setVertical2);
            }
        }

        /// <summary>
        /// Level 1..16 picks the icon and sets the gain in steps of 20 around level 6: 1 gives
        /// -100, 6 gives 0, 16 gives 200.
        /// </summary>
        private void setMicVolume(int vol)
        {
            switch (vol)
            {
                case 1:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_01; 
                    break;
                case 2:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_02;
                    break;
                case 3:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_03;
                    break;
                case 4:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_04;
                    break;
                case 5:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_05;
                    break;
                case 6:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_06;
                    break;
                case 7:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_07;
                    break;
                case 8:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_08;
                    break;
                case 9:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_09;
                    break;
                case 10:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_10;
                    break;
                case 11:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_11;
                    break;
                case 12:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_12;
                    break;
                case 13:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_13;
                    break;
                case 14:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_14;
                    break;
                case 15:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_15;
                    break;
                case 16:
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_16;
                    break;
                default:
                    // A level outside 1..16 shows the level-1 icon, but the gain below is still
                    // computed from vol.
                    picMicIcon.Image = global::n3rconverter.Properties.Resources.micVolume_01;
                    break;

            }

            int out_gain;
            if (vol < 6)
            {
                // For example, level 3 gives (6-3)*-20 = -60 and level 10 gives (10-6)*20 = 80.
                out_gain = (6-vol) * -20;
            }
            else if (vol == 6)
            {
                out_gain = 0;
            }
            else {
                out_gain = (vol - 6) * 20;
            }
            userPsapi1.OutputGainCoef = out_gain;
        }

        private void lblDecMicVol_Click(object sender, EventArgs e)
        {
            // The volume buttons keep the level within 1..16.
            if (micVolume > 1) {
                micVolume--;
            }
            setMicVolume(micVolume);
        }

        private void lblAddMicVol_Click(object sender, EventArgs e)
        {
            if (micVolume < 16)
            {
                micVolume++;
            }
            setMicVolume(micVolume);
        }

        /// <summary>
        /// Off sends 0, and High and Low send the configured levels (1..12). A radio change raises
        /// CheckedChanged on both the old and the new button, so this runs twice per change with
        /// the same result.
        /// </summary>
        private void setNoiseReduction()
        {
            if (nrHigh.Checked)
            {
                userPsapi1.NoiseReductionMode = noiseReductionHigh;
            }
            else if (nrLow.Checked) {
                userPsapi1.NoiseReductionMode = noiseReductionLow;
            }
            else {
                userPsapi1.NoiseReductionMode = 0;
            }
        }

        private void nrHigh_CheckedChanged(object sender, EventArgs e)
        {
            setNoiseReduction();
        }

        private void nrLow_CheckedChanged(object sender, EventArgs e)
        {
            setNoiseReduction();
        }

        private void nrOff_CheckedChanged(object sender, EventArgs e)
        {
            setNoiseReduction();
        }

        /// <summary>
        /// Modes 2, 1 and 0 go with the configured High/Low frequency; Off sends a fixed 300.
        /// </summary>
        private void setVoiceClear()
        {
            if (vcHigh.Checked)
            {
                userPsapi1.VoiceClearMode = 2;
                userPsapi1.VoiceClearFrequency = voiceClearHigh;
            }
            else if (vcLow.Checked)
            {
                userPsapi1.VoiceClearMode = 1;
                userPsapi1.VoiceClearFrequency = voiceClearLow;
            }
            else
            {
                userPsapi1.VoiceClearMode = 0;
                userPsapi1.VoiceClearFrequency = 300;
            }
        }

        private void vcOff_CheckedChanged(object sender, EventArgs e)
        {
            setVoiceClear();
        }

        private void vcLow_CheckedChanged(object sender, EventArgs e)
        {
            setVoiceClear();
        }

        private void vcHigh_CheckedChanged(object sender, EventArgs e)
        {
            setVoiceClear(); 
        }

        /// <summary>
        /// Plays the first file of the last selected row. An .n3a file with the same base name sets
        /// audioMode; without one it is -1 and the mic panel stays hidden.
        /// </summary>
        private void btnPreviewPlay_Click(object sender, EventArgs e)
        {
            int row = -1;
            // When several rows are selected, the last one enumerated is played.
            foreach (DataGridViewRow _rc in dataGridView1.SelectedRows)
            {
                row = _rc.Index;
            }
            if (row == -1)
            {
                return;
            }
            string fileList = listOp.getFileList(row);
            // The list can hold several entries separated by "\r"; only the first is played.
            int len = fileList.IndexOf("\r");
            string playFile;
            if (len != 0) {
                playFile = fileList.Substring(0, len);
            }
            else {
                playFile = fileList;
            }
            
            // The .n3a name replaces everything after the last dot, so "cam01.n3r" gives
            // "cam01.n3a".
            int dot = playFile.LastIndexOf(".");
            string n3aFile = playFile.Substring(0, dot) + ".n3a";
            audioMode = -1;
            if (File.Exists(n3aFile))
            {
                audioMode = listOp.isNetworkMicSoundFile(n3aFile);
            }
            userPsapi1.RcvAudioDec = 0;
            userPsapi1.DeviceType = 5;
            userPsapi1.AudioRcvEnable = 1;
            userPsapi1.AudioRcvVolume = 50;
            userPsapi1.PictureFitMode = 0;
            // The play-start callback (status 2) later decides whether the mic panel shows and
            // draws the icons.
            userPsapi1.PlayFile(playFile, 1);
            // Editing and Start are disabled while playing. playbackmode is set by the callback,
            // not here.
            opeChgEnable(false);
            // opeChgEnable(false) enables Stop for conversions; during preview it stays disabled.
            lblStop.Enabled = false;
        }

        private void btnPreviewStop_Click(object sender, EventArgs e)
        {
            // The same steps as UserPsapi_OnPlayStatus takes for status 1.
            userPsapi1.PlayControl(2, 0, 0);

            btnPreviewPlay.Enabled = true;
            btnPreviewStop.Enabled = false;
            opeChgEnable(true);
            playbackmode = false;
        }

        /// <summary>
        /// Toggles between the 612-wide normal layout and the 1274-wide preview layout. The taller
        /// height is used only when playback has already enabled the mic panel (micsettingmode 1).
        /// </summary>
        private void lblPreview_Click(object sender, EventArgs e)
        {
            if (previewmode == 0)
            {
                this.Width = PREVIEWWIDTH;
                grpPreview.Visible = true;
                userPsapi1.Visible = true;
                if(micsettingmode == 1)
                {
                    grpMicSetting.Visible = true;
                    this.Height = PREVIEWHEIGHT;
                }
                previewmode = 1;

                // The play and stop images are set on the first switch into preview, not at
                // startup.
                btnPreviewPlay.Image = global::n3rconverter.Properties.Resources.StatusAnnotations_Play_32xLG;
                btnPreviewStop.Image = global::n3rconverter.Properties.Resources.StatusAnnotations_Stop_32xLG;
            }
            else {
                // Leaving preview hides the mic panel but keeps micsettingmode, so returning to
                // preview shows the panel again.
                this.Width = NORMALWIDTH;
                this.Height = NORMALHEIGHT;
                grpPreview.Visible = false;
                grpMicSetting.Visible = false;
                userPsapi1.Visible = false;
                previewmode = 0;
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// base.Dispose also disposes the child controls, including userPsapi1 and the grid.
			if( disposing )
			{
                if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(n3rconverter));
            this.lblImageSize = new System.Windows.Forms.Label();
            this.CmbImageSize = new System.Windows.Forms.ComboBox();
            this.gpAudio = new System.Windows.Forms.GroupBox();
            this.AudioOff = new System.Windows.Forms.RadioButton();
            this.AudioOn = new System.Windows.Forms.RadioButton();
            this.lblFormat = new System.Windows.Forms.Label();
            this.CmbFormat = new System.Windows.Forms.ComboBox();
            this.gpFileChain = new System.Windows.Forms.GroupBox();
            this.CouplingOff = new System.Windows.Forms.RadioButton();
            this.CouplingOn = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblFileComp = new System.Windows.Forms.Label();
            this.pgbFile = new System.Windows.Forms.ProgressBar();
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtTmp = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.msgList = new System.Windows.Forms.ListBox();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.btnPreviewStop = new System.Windows.Forms.Button();
            this.btnPreviewPlay = new System.Windows.Forms.Button();
            this.userPsapi1 = new n3rConverter.ipropsapi.UserPsapi();
            this.grpMicSetting = new System.Windows.Forms.GroupBox();
            this.pnlNRVC = new System.Windows.Forms.Panel();
            this.lblNR = new System.Windows.Forms.Label();
            this.pnlNR = new System.Windows.Forms.Panel();
            this.nrOff = new System.Windows.Forms.RadioButton();
            this.nrHigh = new System.Windows.Forms.RadioButton();
            this.nrLow = new System.Windows.Forms.RadioButton();
            this.pnlVC = new System.Windows.Forms.Panel();
            this.vcOff = new System.Windows.Forms.RadioButton();
            this.vcHigh = new System.Windows.Forms.RadioButton();
            this.vcLow = new System.Windows.Forms.RadioButton();
            this.lblVC = new System.Windows.Forms.Label();
            this.pnlMicVolume = new System.Windows.Forms.Panel();
            this.lblAddMicVol = new System.Windows.Forms.Label();
            this.lblDecMicVol = new System.Windows.Forms.Label();
            this.picAddMicVol = new System.Windows.Forms.PictureBox();
            this.picDecMicVol = new System.Windows.Forms.PictureBox();
            this.picMicIcon = new System.Windows.Forms.PictureBox();
            this.lblMicVolume = new System.Windows.Forms.Label();
            this.lblExtention = new System.Windows.Forms.Label();
            this.pnlMic = new System.Windows.Forms.Panel();
            this.lblMic1 = new System.Windows.Forms.Label();
            this.pnlMic1 = new System.Windows.Forms.Panel();
            this.mic1On = new System.Windows.Forms.RadioButton();
            this.mic1Off = new System.Windows.Forms.RadioButton();
            this.lblMic2 = new System.Windows.Forms.Label();
            this.pnlMic2 = new System.Windows.Forms.Panel();
            this.mic2On = new System.Windows.Forms.RadioButton();
            this.mic2Off = new System.Windows.Forms.RadioButton();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picStart = new System.Windows.Forms.PictureBox();
            this.picDown = new System.Windows.Forms.PictureBox();
            this.picUp = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.picSelect = new System.Windows.Forms.PictureBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.gpAudio.SuspendLayout();
            this.gpFileChain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.grpMicSetting.SuspendLayout();
            this.pnlNRVC.SuspendLayout();
            this.pnlNR.SuspendLayout();
            this.pnlVC.SuspendLayout();
            this.pnlMicVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddMicVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDecMicVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicIcon)).BeginInit();
            this.pnlMic.SuspendLayout();
            this.pnlMic1.SuspendLayout();
            this.pnlMic2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImageSize
            // 
            this.lblImageSize.AutoSize = true;
            this.lblImageSize.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblImageSize.ForeColor = System.Drawing.Color.White;
            this.lblImageSize.Location = new System.Drawing.Point(232, 346);
            this.lblImageSize.Name = "lblImageSize";
            this.lblImageSize.Size = new System.Drawing.Size(90, 16);
            this.lblImageSize.TabIndex = 0;
            this.lblImageSize.Text = "Image Size";
            // 
            // CmbImageSize
            // 
            this.CmbImageSize.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.CmbImageSize.FormattingEnabled = true;
            this.CmbImageSize.Location = new System.Drawing.Point(360, 346);
            this.CmbImageSize.Name = "CmbImageSize";
            this.CmbImageSize.Size = new System.Drawing.Size(110, 24);
            this.CmbImageSize.TabIndex = 1;
            // 
            // gpAudio
            // 
            this.gpAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.gpAudio.Controls.Add(this.AudioOff);
            this.gpAudio.Controls.Add(this.AudioOn);
            this.gpAudio.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.gpAudio.ForeColor = System.Drawing.Color.White;
            this.gpAudio.Location = new System.Drawing.Point(15, 381);
            this.gpAudio.Name = "gpAudio";
            this.gpAudio.Size = new System.Drawing.Size(157, 50);
            this.gpAudio.TabIndex = 3;
            this.gpAudio.TabStop = false;
            this.gpAudio.Text = "Audio";
            // 
            // AudioOff
            // 
            this.AudioOff.AutoSize = true;
            this.AudioOff.BackColor = System.Drawing.Color.Transparent;
            this.AudioOff.Location = new System.Drawing.Point(93, 20);
            this.AudioOff.Name = "AudioOff";
            this.AudioOff.Size = new System.Drawing.Size(50, 20);
            this.AudioOff.TabIndex = 1;
            this.AudioOff.TabStop = true;
            this.AudioOff.Text = "Off";
            this.AudioOff.UseVisualStyleBackColor = false;
            // 
            // AudioOn
            // 
            this.AudioOn.AutoSize = true;
            this.AudioOn.BackColor = System.Drawing.Color.Transparent;
            this.AudioOn.ForeColor = System.Drawing.Color.White;
            this.AudioOn.Location = new System.Drawing.Point(8, 20);
            this.AudioOn.Name = "AudioOn";
            this.AudioOn.Size = new System.Drawing.Size(47, 20);
            this.AudioOn.TabIndex = 0;
            this.AudioOn.TabStop = true;
            this.AudioOn.Text = "On";
            this.AudioOn.UseVisualStyleBackColor = false;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblFormat.ForeColor = System.Drawing.Color.White;
            this.lblFormat.Location = new System.Drawing.Point(12, 345);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(63, 16);
            this.lblFormat.TabIndex = 4;
            this.lblFormat.Text = "Format";
            // 
            // CmbFormat
            // 
            this.CmbFormat.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.CmbFormat.FormattingEnabled = true;
            this.CmbFormat.Items.AddRange(new object[] {
            "MP4",
            "WMV"});
            this.CmbFormat.Location = new System.Drawing.Point(107, 345);
            this.CmbFormat.Name = "CmbFormat";
            this.CmbFormat.Size = new System.Drawing.Size(101, 24);
            this.CmbFormat.TabIndex = 5;
            // 
            // gpFileChain
            // 
            this.gpFileChain.Controls.Add(this.CouplingOff);
            this.gpFileChain.Controls.Add(this.CouplingOn);
            this.gpFileChain.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.gpFileChain.ForeColor = System.Drawing.Color.White;
            this.gpFileChain.Location = new System.Drawing.Point(234, 381);
            this.gpFileChain.Name = "gpFileChain";
            this.gpFileChain.Size = new System.Drawing.Size(157, 50);
            this.gpFileChain.TabIndex = 6;
            this.gpFileChain.TabStop = false;
            this.gpFileChain.Text = "File Chain";
            // 
            // CouplingOff
            // 
            this.CouplingOff.AutoSize = true;
            this.CouplingOff.BackColor = System.Drawing.Color.Transparent;
            this.CouplingOff.Location = new System.Drawing.Point(93, 20);
            this.CouplingOff.Name = "CouplingOff";
            this.CouplingOff.Size = new System.Drawing.Size(50, 20);
            this.CouplingOff.TabIndex = 1;
            this.CouplingOff.TabStop = true;
            this.CouplingOff.Text = "Off";
            this.CouplingOff.UseVisualStyleBackColor = false;
            // 
            // CouplingOn
            // 
            this.CouplingOn.AutoSize = true;
            this.CouplingOn.BackColor = System.Drawing.Color.Transparent;
            this.CouplingOn.Location = new System.Drawing.Point(8, 20);
            this.CouplingOn.Name = "CouplingOn";
            this.CouplingOn.Size = new System.Drawing.Size(47, 20);
            this.CouplingOn.TabIndex = 0;
            this.CouplingOn.TabStop = true;
            this.CouplingOn.Text = "On";
            this.CouplingOn.UseVisualStyleBackColor = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = System.Drawing.Color.Black;
            this.dataGridView1.Location = new System.Drawing.Point(15, 29);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(455, 268);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            this.dataGridView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblOutput.ForeColor = System.Drawing.Color.White;
            this.lblOutput.Location = new System.Drawing.Point(12, 304);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(61, 16);
            this.lblOutput.TabIndex = 9;
            this.lblOutput.Text = "Output";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(137, 304);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(226, 19);
            this.txtOutput.TabIndex = 10;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnSelect.Location = new System.Drawing.Point(370, 304);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 25);
            this.btnSelect.TabIndex = 11;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnStart.Location = new System.Drawing.Point(478, 361);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 25);
            this.btnStart.TabIndex = 12;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Visible = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblFileComp
            // 
            this.lblFileComp.AutoSize = true;
            this.lblFileComp.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblFileComp.ForeColor = System.Drawing.Color.White;
            this.lblFileComp.Location = new System.Drawing.Point(414, 445);
            this.lblFileComp.Name = "lblFileComp";
            this.lblFileComp.Size = new System.Drawing.Size(35, 16);
            this.lblFileComp.TabIndex = 13;
            this.lblFileComp.Text = "0/0";
            // 
            // pgbFile
            // 
            this.pgbFile.Location = new System.Drawing.Point(107, 442);
            this.pgbFile.Name = "pgbFile";
            this.pgbFile.Size = new System.Drawing.Size(284, 23);
            this.pgbFile.TabIndex = 14;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lbl1.ForeColor = System.Drawing.Color.White;
            this.lbl1.Location = new System.Drawing.Point(10, 10);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(474, 16);
            this.lbl1.TabIndex = 16;
            this.lbl1.Text = "File list : Drag and drop n3r files to the following area (Up to 256 files)";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(478, 147);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 25);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Location = new System.Drawing.Point(478, 189);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 25);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnUp.Location = new System.Drawing.Point(478, 227);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(100, 25);
            this.btnUp.TabIndex = 19;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Visible = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnDown.Location = new System.Drawing.Point(478, 263);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(100, 25);
            this.btnDown.TabIndex = 20;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.btnStop.Location = new System.Drawing.Point(478, 398);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 25);
            this.btnStop.TabIndex = 21;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtTmp,
            this.txtVer});
            this.statusStrip1.Location = new System.Drawing.Point(0, 728);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1254, 27);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 22;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtTmp
            // 
            this.txtTmp.BackColor = System.Drawing.Color.Transparent;
            this.txtTmp.Name = "txtTmp";
            this.txtTmp.Size = new System.Drawing.Size(1070, 22);
            this.txtTmp.Spring = true;
            // 
            // txtVer
            // 
            this.txtVer.BackColor = System.Drawing.Color.Transparent;
            this.txtVer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.txtVer.Name = "txtVer";
            this.txtVer.Size = new System.Drawing.Size(138, 22);
            this.txtVer.Text = "toolStripStatusLabel1";
            // 
            // msgList
            // 
            this.msgList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.msgList.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.msgList.ForeColor = System.Drawing.Color.Black;
            this.msgList.FormattingEnabled = true;
            this.msgList.HorizontalScrollbar = true;
            this.msgList.ItemHeight = 16;
            this.msgList.Location = new System.Drawing.Point(12, 473);
            this.msgList.Name = "msgList";
            this.msgList.Size = new System.Drawing.Size(563, 100);
            this.msgList.TabIndex = 23;
            // 
            // lblCompleted
            // 
            this.lblCompleted.AutoSize = true;
            this.lblCompleted.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblCompleted.ForeColor = System.Drawing.Color.White;
            this.lblCompleted.Location = new System.Drawing.Point(490, 445);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(89, 16);
            this.lblCompleted.TabIndex = 24;
            this.lblCompleted.Text = "Completed";
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblProgress.ForeColor = System.Drawing.Color.White;
            this.lblProgress.Location = new System.Drawing.Point(12, 448);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(75, 16);
            this.lblProgress.TabIndex = 25;
            this.lblProgress.Text = "Progress";
            // 
            // lblSelect
            // 
            this.lblSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblSelect.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblSelect.ForeColor = System.Drawing.Color.White;
            this.lblSelect.Location = new System.Drawing.Point(370, 308);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(100, 15);
            this.lblSelect.TabIndex = 27;
            this.lblSelect.Text = "Select...";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSelect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblSelect_MouseClick);
            // 
            // lblAdd
            // 
            this.lblAdd.BackColor = System.Drawing.Color.Transparent;
            this.lblAdd.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblAdd.ForeColor = System.Drawing.Color.White;
            this.lblAdd.Location = new System.Drawing.Point(479, 152);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(100, 15);
            this.lblAdd.TabIndex = 29;
            this.lblAdd.Text = "Add";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAdd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAdd_MouseClick);
            // 
            // lblDelete
            // 
            this.lblDelete.BackColor = System.Drawing.Color.Transparent;
            this.lblDelete.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblDelete.ForeColor = System.Drawing.Color.White;
            this.lblDelete.Location = new System.Drawing.Point(479, 194);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(100, 15);
            this.lblDelete.TabIndex = 35;
            this.lblDelete.Text = "Delete";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDelete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblDelete_MouseClick);
            // 
            // lblUp
            // 
            this.lblUp.BackColor = System.Drawing.Color.Transparent;
            this.lblUp.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblUp.ForeColor = System.Drawing.Color.White;
            this.lblUp.Location = new System.Drawing.Point(479, 232);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(100, 15);
            this.lblUp.TabIndex = 36;
            this.lblUp.Text = "Up";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblUp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblUp_MouseClick);
            // 
            // lblDown
            // 
            this.lblDown.BackColor = System.Drawing.Color.Transparent;
            this.lblDown.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblDown.ForeColor = System.Drawing.Color.White;
            this.lblDown.Location = new System.Drawing.Point(479, 268);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(100, 15);
            this.lblDown.TabIndex = 37;
            this.lblDown.Text = "Down";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblDown_MouseClick);
            // 
            // lblStart
            // 
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            this.lblStart.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblStart.ForeColor = System.Drawing.Color.White;
            this.lblStart.Location = new System.Drawing.Point(479, 366);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(100, 15);
            this.lblStart.TabIndex = 38;
            this.lblStart.Text = "Start";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblStart_MouseClick);
            // 
            // lblStop
            // 
            this.lblStop.BackColor = System.Drawing.Color.Transparent;
            this.lblStop.Enabled = false;
            this.lblStop.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblStop.ForeColor = System.Drawing.Color.White;
            this.lblStop.Location = new System.Drawing.Point(479, 403);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(100, 15);
            this.lblStop.TabIndex = 39;
            this.lblStop.Text = "Stop";
            this.lblStop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblStop_MouseClick);
            // 
            // grpPreview
            // 
            this.grpPreview.BackColor = System.Drawing.Color.Transparent;
            this.grpPreview.Controls.Add(this.btnPreviewStop);
            this.grpPreview.Controls.Add(this.btnPreviewPlay);
            this.grpPreview.Controls.Add(this.userPsapi1);
            this.grpPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpPreview.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.grpPreview.ForeColor = System.Drawing.Color.White;
            this.grpPreview.Location = new System.Drawing.Point(585, 10);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(660, 563);
            this.grpPreview.TabIndex = 45;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // btnPreviewStop
            // 
            this.btnPreviewStop.Enabled = false;
            this.btnPreviewStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnPreviewStop.Location = new System.Drawing.Point(294, 511);
            this.btnPreviewStop.Name = "btnPreviewStop";
            this.btnPreviewStop.Size = new System.Drawing.Size(36, 36);
            this.btnPreviewStop.TabIndex = 44;
            this.btnPreviewStop.UseVisualStyleBackColor = true;
            this.btnPreviewStop.Click += new System.EventHandler(this.btnPreviewStop_Click);
            // 
            // btnPreviewPlay
            // 
            this.btnPreviewPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviewPlay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnPreviewPlay.Location = new System.Drawing.Point(336, 511);
            this.btnPreviewPlay.Name = "btnPreviewPlay";
            this.btnPreviewPlay.Size = new System.Drawing.Size(36, 36);
            this.btnPreviewPlay.TabIndex = 43;
            this.btnPreviewPlay.UseVisualStyleBackColor = true;
            this.btnPreviewPlay.Click += new System.EventHandler(this.btnPreviewPlay_Click);
            // 
            // userPsapi1
            // 
            this.userPsapi1.AudioExtractGainCoef = 0;
            this.userPsapi1.AudioRcvEnable = 0;
            this.userPsapi1.AudioRcvMute = 0;
            this.userPsapi1.AudioRcvVolume = 10;
            this.userPsapi1.DeviceType = 2;
            this.userPsapi1.Location = new System.Drawing.Point(11, 19);
            this.userPsapi1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.userPsapi1.MouseDownEnable = 0;
            this.userPsapi1.MouseMoveEnable = 0;
            this.userPsapi1.MouseUpEnable = 0;
            this.userPsapi1.Name = "userPsapi1";
            this.userPsapi1.NoiseReductionMode = 0;
            this.userPsapi1.OnConvertFileEnable = 0;
            this.userPsapi1.OnErrorEnable = 0;
            this.userPsapi1.OnPlayStatusCBEnable = 0;
            this.userPsapi1.OnPlayStatusEnable = 0;
            this.userPsapi1.OnSaveFileEnable = 0;
            this.userPsapi1.OutputGainCoef = 0;
            this.userPsapi1.PictureFitMode = 0;
            this.userPsapi1.ProgressInterval = 3;
            this.userPsapi1.RcvAudioDec = 1;
            this.userPsapi1.refreshInterval = 0;
            this.userPsapi1.Size = new System.Drawing.Size(640, 480);
            this.userPsapi1.TabIndex = 7;
            this.userPsapi1.videoQuality = 0;
            this.userPsapi1.Visible = false;
            this.userPsapi1.VoiceClearFrequency = 0;
            this.userPsapi1.VoiceClearMode = 0;
            // 
            // grpMicSetting
            // 
            this.grpMicSetting.BackColor = System.Drawing.Color.Black;
            this.grpMicSetting.Controls.Add(this.pnlNRVC);
            this.grpMicSetting.Controls.Add(this.pnlMicVolume);
            this.grpMicSetting.Controls.Add(this.lblExtention);
            this.grpMicSetting.Controls.Add(this.pnlMic);
            this.grpMicSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.grpMicSetting.ForeColor = System.Drawing.Color.White;
            this.grpMicSetting.Location = new System.Drawing.Point(585, 579);
            this.grpMicSetting.Name = "grpMicSetting";
            this.grpMicSetting.Size = new System.Drawing.Size(660, 146);
            this.grpMicSetting.TabIndex = 46;
            this.grpMicSetting.TabStop = false;
            this.grpMicSetting.Text = "Mic setting";
            // 
            // pnlNRVC
            // 
            this.pnlNRVC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlNRVC.Controls.Add(this.lblNR);
            this.pnlNRVC.Controls.Add(this.pnlNR);
            this.pnlNRVC.Controls.Add(this.pnlVC);
            this.pnlNRVC.Controls.Add(this.lblVC);
            this.pnlNRVC.Location = new System.Drawing.Point(411, 22);
            this.pnlNRVC.Name = "pnlNRVC";
            this.pnlNRVC.Size = new System.Drawing.Size(240, 99);
            this.pnlNRVC.TabIndex = 7;
            // 
            // lblNR
            // 
            this.lblNR.AutoSize = true;
            this.lblNR.BackColor = System.Drawing.Color.Transparent;
            this.lblNR.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblNR.Location = new System.Drawing.Point(58, 5);
            this.lblNR.Name = "lblNR";
            this.lblNR.Size = new System.Drawing.Size(123, 15);
            this.lblNR.TabIndex = 7;
            this.lblNR.Text = "Noise reduction";
            // 
            // pnlNR
            // 
            this.pnlNR.Controls.Add(this.nrOff);
            this.pnlNR.Controls.Add(this.nrHigh);
            this.pnlNR.Controls.Add(this.nrLow);
            this.pnlNR.Location = new System.Drawing.Point(11, 23);
            this.pnlNR.Name = "pnlNR";
            this.pnlNR.Size = new System.Drawing.Size(216, 32);
            this.pnlNR.TabIndex = 8;
            // 
            // nrOff
            // 
            this.nrOff.AutoSize = true;
            this.nrOff.BackColor = System.Drawing.Color.Transparent;
            this.nrOff.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.nrOff.Location = new System.Drawing.Point(154, 3);
            this.nrOff.Name = "nrOff";
            this.nrOff.Size = new System.Drawing.Size(49, 19);
            this.nrOff.TabIndex = 9;
            this.nrOff.Text = "Off";
            this.nrOff.UseVisualStyleBackColor = false;
            this.nrOff.CheckedChanged += new System.EventHandler(this.nrOff_CheckedChanged);
            // 
            // nrHigh
            // 
            this.nrHigh.AutoSize = true;
            this.nrHigh.BackColor = System.Drawing.Color.Transparent;
            this.nrHigh.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.nrHigh.Location = new System.Drawing.Point(10, 3);
            this.nrHigh.Name = "nrHigh";
            this.nrHigh.Size = new System.Drawing.Size(57, 19);
            this.nrHigh.TabIndex = 2;
            this.nrHigh.Text = "High";
            this.nrHigh.UseVisualStyleBackColor = false;
            this.nrHigh.CheckedChanged += new System.EventHandler(this.nrHigh_CheckedChanged);
            // 
            // nrLow
            // 
            this.nrLow.AutoSize = true;
            this.nrLow.BackColor = System.Drawing.Color.Transparent;
            this.nrLow.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.nrLow.Location = new System.Drawing.Point(84, 3);
            this.nrLow.Name = "nrLow";
            this.nrLow.Size = new System.Drawing.Size(54, 19);
            this.nrLow.TabIndex = 3;
            this.nrLow.Text = "Low";
            this.nrLow.UseVisualStyleBackColor = false;
            this.nrLow.CheckedChanged += new System.EventHandler(this.nrLow_CheckedChanged);
            // 
            // pnlVC
            // 
            this.pnlVC.Controls.Add(this.vcOff);
            this.pnlVC.Controls.Add(this.vcHigh);
            this.pnlVC.Controls.Add(this.vcLow);
            this.pnlVC.Location = new System.Drawing.Point(11, 70);
            this.pnlVC.Name = "pnlVC";
            this.pnlVC.Size = new System.Drawing.Size(216, 29);
            this.pnlVC.TabIndex = 10;
            // 
            // vcOff
            // 
            this.vcOff.AutoSize = true;
            this.vcOff.BackColor = System.Drawing.Color.Transparent;
            this.vcOff.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.vcOff.Location = new System.Drawing.Point(154, 3);
            this.vcOff.Name = "vcOff";
            this.vcOff.Size = new System.Drawing.Size(49, 19);
            this.vcOff.TabIndex = 9;
            this.vcOff.TabStop = true;
            this.vcOff.Text = "Off";
            this.vcOff.UseVisualStyleBackColor = false;
            this.vcOff.CheckedChanged += new System.EventHandler(this.vcOff_CheckedChanged);
            // 
            // vcHigh
            // 
            this.vcHigh.AutoSize = true;
            this.vcHigh.BackColor = System.Drawing.Color.Transparent;
            this.vcHigh.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.vcHigh.Location = new System.Drawing.Point(10, 3);
            this.vcHigh.Name = "vcHigh";
            this.vcHigh.Size = new System.Drawing.Size(57, 19);
            this.vcHigh.TabIndex = 2;
            this.vcHigh.TabStop = true;
            this.vcHigh.Text = "High";
            this.vcHigh.UseVisualStyleBackColor = false;
            this.vcHigh.CheckedChanged += new System.EventHandler(this.vcHigh_CheckedChanged);
            // 
            // vcLow
            // 
            this.vcLow.AutoSize = true;
            this.vcLow.BackColor = System.Drawing.Color.Transparent;
            this.vcLow.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.vcLow.Location = new System.Drawing.Point(84, 3);
            this.vcLow.Name = "vcLow";
            this.vcLow.Size = new System.Drawing.Size(54, 19);
            this.vcLow.TabIndex = 3;
            this.vcLow.TabStop = true;
            this.vcLow.Text = "Low";
            this.vcLow.UseVisualStyleBackColor = false;
            this.vcLow.CheckedChanged += new System.EventHandler(this.vcLow_CheckedChanged);
            // 
            // lblVC
            // 
            this.lblVC.AutoSize = true;
            this.lblVC.BackColor = System.Drawing.Color.Transparent;
            this.lblVC.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblVC.Location = new System.Drawing.Point(72, 55);
            this.lblVC.Name = "lblVC";
            this.lblVC.Size = new System.Drawing.Size(90, 15);
            this.lblVC.TabIndex = 9;
            this.lblVC.Text = "Voice clear";
            // 
            // pnlMicVolume
            // 
            this.pnlMicVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlMicVolume.Controls.Add(this.lblAddMicVol);
            this.pnlMicVolume.Controls.Add(this.lblDecMicVol);
            this.pnlMicVolume.Controls.Add(this.picAddMicVol);
            this.pnlMicVolume.Controls.Add(this.picDecMicVol);
            this.pnlMicVolume.Controls.Add(this.picMicIcon);
            this.pnlMicVolume.Controls.Add(this.lblMicVolume);
            this.pnlMicVolume.Location = new System.Drawing.Point(11, 22);
            this.pnlMicVolume.Name = "pnlMicVolume";
            this.pnlMicVolume.Size = new System.Drawing.Size(175, 99);
            this.pnlMicVolume.TabIndex = 13;
            // 
            // lblAddMicVol
            // 
            this.lblAddMicVol.BackColor = System.Drawing.Color.Transparent;
            this.lblAddMicVol.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblAddMicVol.Location = new System.Drawing.Point(132, 43);
            this.lblAddMicVol.Name = "lblAddMicVol";
            this.lblAddMicVol.Size = new System.Drawing.Size(30, 17);
            this.lblAddMicVol.TabIndex = 16;
            this.lblAddMicVol.Text = "+";
            this.lblAddMicVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAddMicVol.Click += new System.EventHandler(this.lblAddMicVol_Click);
            // 
            // lblDecMicVol
            // 
            this.lblDecMicVol.BackColor = System.Drawing.Color.Transparent;
            this.lblDecMicVol.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblDecMicVol.Location = new System.Drawing.Point(10, 43);
            this.lblDecMicVol.Name = "lblDecMicVol";
            this.lblDecMicVol.Size = new System.Drawing.Size(30, 17);
            this.lblDecMicVol.TabIndex = 15;
            this.lblDecMicVol.Text = "-";
            this.lblDecMicVol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDecMicVol.Click += new System.EventHandler(this.lblDecMicVol_Click);
            // 
            // picAddMicVol
            // 
            this.picAddMicVol.Image = global::n3rconverter.Properties.Resources.bk_b_set;
            this.picAddMicVol.Location = new System.Drawing.Point(132, 39);
            this.picAddMicVol.Name = "picAddMicVol";
            this.picAddMicVol.Size = new System.Drawing.Size(30, 25);
            this.picAddMicVol.TabIndex = 14;
            this.picAddMicVol.TabStop = false;
            // 
            // picDecMicVol
            // 
            this.picDecMicVol.Image = global::n3rconverter.Properties.Resources.bk_b_set;
            this.picDecMicVol.Location = new System.Drawing.Point(10, 39);
            this.picDecMicVol.Name = "picDecMicVol";
            this.picDecMicVol.Size = new System.Drawing.Size(30, 25);
            this.picDecMicVol.TabIndex = 13;
            this.picDecMicVol.TabStop = false;
            // 
            // picMicIcon
            // 
            this.picMicIcon.Location = new System.Drawing.Point(45, 39);
            this.picMicIcon.Name = "picMicIcon";
            this.picMicIcon.Size = new System.Drawing.Size(81, 28);
            this.picMicIcon.TabIndex = 12;
            this.picMicIcon.TabStop = false;
            // 
            // lblMicVolume
            // 
            this.lblMicVolume.AutoSize = true;
            this.lblMicVolume.BackColor = System.Drawing.Color.Transparent;
            this.lblMicVolume.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblMicVolume.Location = new System.Drawing.Point(46, 19);
            this.lblMicVolume.Name = "lblMicVolume";
            this.lblMicVolume.Size = new System.Drawing.Size(89, 15);
            this.lblMicVolume.TabIndex = 11;
            this.lblMicVolume.Text = "Mic volume";
            // 
            // lblExtention
            // 
            this.lblExtention.AutoSize = true;
            this.lblExtention.Location = new System.Drawing.Point(8, 124);
            this.lblExtention.Name = "lblExtention";
            this.lblExtention.Size = new System.Drawing.Size(331, 16);
            this.lblExtention.TabIndex = 14;
            this.lblExtention.Text = "本項目は全てのファイルに共通で設定されます。";
            // 
            // pnlMic
            // 
            this.pnlMic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlMic.Controls.Add(this.lblMic1);
            this.pnlMic.Controls.Add(this.pnlMic1);
            this.pnlMic.Controls.Add(this.lblMic2);
            this.pnlMic.Controls.Add(this.pnlMic2);
            this.pnlMic.Location = new System.Drawing.Point(192, 22);
            this.pnlMic.Name = "pnlMic";
            this.pnlMic.Size = new System.Drawing.Size(213, 99);
            this.pnlMic.TabIndex = 12;
            // 
            // lblMic1
            // 
            this.lblMic1.AutoSize = true;
            this.lblMic1.BackColor = System.Drawing.Color.Transparent;
            this.lblMic1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblMic1.Location = new System.Drawing.Point(4, 5);
            this.lblMic1.Name = "lblMic1";
            this.lblMic1.Size = new System.Drawing.Size(208, 15);
            this.lblMic1.TabIndex = 1;
            this.lblMic1.Text = "Sound collection position 1";
            this.lblMic1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlMic1
            // 
            this.pnlMic1.Controls.Add(this.mic1On);
            this.pnlMic1.Controls.Add(this.mic1Off);
            this.pnlMic1.Location = new System.Drawing.Point(37, 23);
            this.pnlMic1.Name = "pnlMic1";
            this.pnlMic1.Size = new System.Drawing.Size(127, 29);
            this.pnlMic1.TabIndex = 4;
            // 
            // mic1On
            // 
            this.mic1On.AutoSize = true;
            this.mic1On.BackColor = System.Drawing.Color.Transparent;
            this.mic1On.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.mic1On.Location = new System.Drawing.Point(14, 3);
            this.mic1On.Name = "mic1On";
            this.mic1On.Size = new System.Drawing.Size(46, 19);
            this.mic1On.TabIndex = 2;
            this.mic1On.TabStop = true;
            this.mic1On.Text = "On";
            this.mic1On.UseVisualStyleBackColor = false;
            this.mic1On.CheckedChanged += new System.EventHandler(this.mic1On_CheckedChanged);
            // 
            // mic1Off
            // 
            this.mic1Off.AutoSize = true;
            this.mic1Off.BackColor = System.Drawing.Color.Transparent;
            this.mic1Off.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.mic1Off.Location = new System.Drawing.Point(69, 3);
            this.mic1Off.Name = "mic1Off";
            this.mic1Off.Size = new System.Drawing.Size(49, 19);
            this.mic1Off.TabIndex = 3;
            this.mic1Off.TabStop = true;
            this.mic1Off.Text = "Off";
            this.mic1Off.UseVisualStyleBackColor = false;
            // 
            // lblMic2
            // 
            this.lblMic2.AutoSize = true;
            this.lblMic2.BackColor = System.Drawing.Color.Transparent;
            this.lblMic2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblMic2.Location = new System.Drawing.Point(4, 55);
            this.lblMic2.Name = "lblMic2";
            this.lblMic2.Size = new System.Drawing.Size(208, 15);
            this.lblMic2.TabIndex = 5;
            this.lblMic2.Text = "Sound collection position 2";
            this.lblMic2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlMic2
            // 
            this.pnlMic2.Controls.Add(this.mic2On);
            this.pnlMic2.Controls.Add(this.mic2Off);
            this.pnlMic2.Location = new System.Drawing.Point(37, 70);
            this.pnlMic2.Name = "pnlMic2";
            this.pnlMic2.Size = new System.Drawing.Size(127, 29);
            this.pnlMic2.TabIndex = 6;
            // 
            // mic2On
            // 
            this.mic2On.AutoSize = true;
            this.mic2On.BackColor = System.Drawing.Color.Transparent;
            this.mic2On.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.mic2On.Location = new System.Drawing.Point(14, 3);
            this.mic2On.Name = "mic2On";
            this.mic2On.Size = new System.Drawing.Size(46, 19);
            this.mic2On.TabIndex = 2;
            this.mic2On.TabStop = true;
            this.mic2On.Text = "On";
            this.mic2On.UseVisualStyleBackColor = false;
            this.mic2On.CheckedChanged += new System.EventHandler(this.mic2On_CheckedChanged);
            // 
            // mic2Off
            // 
            this.mic2Off.AutoSize = true;
            this.mic2Off.BackColor = System.Drawing.Color.Transparent;
            this.mic2Off.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.mic2Off.Location = new System.Drawing.Point(69, 3);
            this.mic2Off.Name = "mic2Off";
            this.mic2Off.Size = new System.Drawing.Size(49, 19);
            this.mic2Off.TabIndex = 3;
            this.mic2Off.TabStop = true;
            this.mic2Off.Text = "Off";
            this.mic2Off.UseVisualStyleBackColor = false;
            // 
            // picStop
            // 
            this.picStop.ErrorImage = null;
            this.picStop.Image = ((System.Drawing.Image)(resources.GetObject("picStop.Image")));
            this.picStop.Location = new System.Drawing.Point(479, 398);
            this.picStop.Name = "picStop";
            this.picStop.Size = new System.Drawing.Size(100, 25);
            this.picStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStop.TabIndex = 34;
            this.picStop.TabStop = false;
            // 
            // picStart
            // 
            this.picStart.ErrorImage = null;
            this.picStart.Image = ((System.Drawing.Image)(resources.GetObject("picStart.Image")));
            this.picStart.Location = new System.Drawing.Point(479, 361);
            this.picStart.Name = "picStart";
            this.picStart.Size = new System.Drawing.Size(100, 25);
            this.picStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStart.TabIndex = 33;
            this.picStart.TabStop = false;
            // 
            // picDown
            // 
            this.picDown.ErrorImage = null;
            this.picDown.Image = ((System.Drawing.Image)(resources.GetObject("picDown.Image")));
            this.picDown.Location = new System.Drawing.Point(479, 263);
            this.picDown.Name = "picDown";
            this.picDown.Size = new System.Drawing.Size(100, 25);
            this.picDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDown.TabIndex = 32;
            this.picDown.TabStop = false;
            // 
            // picUp
            // 
            this.picUp.ErrorImage = null;
            this.picUp.Image = ((System.Drawing.Image)(resources.GetObject("picUp.Image")));
            this.picUp.Location = new System.Drawing.Point(479, 227);
            this.picUp.Name = "picUp";
            this.picUp.Size = new System.Drawing.Size(100, 25);
            this.picUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picUp.TabIndex = 31;
            this.picUp.TabStop = false;
            // 
            // picDelete
            // 
            this.picDelete.ErrorImage = null;
            this.picDelete.Image = ((System.Drawing.Image)(resources.GetObject("picDelete.Image")));
            this.picDelete.Location = new System.Drawing.Point(479, 189);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(100, 25);
            this.picDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDelete.TabIndex = 30;
            this.picDelete.TabStop = false;
            // 
            // picAdd
            // 
            this.picAdd.ErrorImage = null;
            this.picAdd.Image = ((System.Drawing.Image)(resources.GetObject("picAdd.Image")));
            this.picAdd.Location = new System.Drawing.Point(479, 147);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(100, 25);
            this.picAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAdd.TabIndex = 28;
            this.picAdd.TabStop = false;
            // 
            // picSelect
            // 
            this.picSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.picSelect.ErrorImage = null;
            this.picSelect.Image = ((System.Drawing.Image)(resources.GetObject("picSelect.Image")));
            this.picSelect.Location = new System.Drawing.Point(370, 303);
            this.picSelect.Name = "picSelect";
            this.picSelect.Size = new System.Drawing.Size(100, 25);
            this.picSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelect.TabIndex = 26;
            this.picSelect.TabStop = false;
            // 
            // lblPreview
            // 
            this.lblPreview.BackColor = System.Drawing.Color.Transparent;
            this.lblPreview.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblPreview.ForeColor = System.Drawing.Color.White;
            this.lblPreview.Location = new System.Drawing.Point(479, 38);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(100, 15);
            this.lblPreview.TabIndex = 49;
            this.lblPreview.Text = "Preview";
            this.lblPreview.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPreview.Click += new System.EventHandler(this.lblPreview_Click);
            // 
            // picPreview
            // 
            this.picPreview.ErrorImage = null;
            this.picPreview.Image = ((System.Drawing.Image)(resources.GetObject("picPreview.Image")));
            this.picPreview.Location = new System.Drawing.Point(479, 33);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(100, 25);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPreview.TabIndex = 48;
            this.picPreview.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(478, 33);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.TabIndex = 47;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // n3rconverter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ClientSize = new System.Drawing.Size(1254, 755);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.grpMicSetting);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblDown);
            this.Controls.Add(this.lblUp);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.picStop);
            this.Controls.Add(this.picStart);
            this.Controls.Add(this.picDown);
            this.Controls.Add(this.picUp);
            this.Controls.Add(this.picDelete);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.picAdd);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.picSelect);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblCompleted);
            this.Controls.Add(this.msgList);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.pgbFile);
            this.Controls.Add(this.lblFileComp);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.gpFileChain);
            this.Controls.Add(this.CmbFormat);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.gpAudio);
            this.Controls.Add(this.CmbImageSize);
            this.Controls.Add(this.lblImageSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "n3rconverter";
            this.Text = "NDImage Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.n3rconverter_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.n3rconverter_FormClosed);
            this.Shown += new System.EventHandler(this.n3rconverter_Shown);
            this.gpAudio.ResumeLayout(false);
            this.gpAudio.PerformLayout();
            this.gpFileChain.ResumeLayout(false);
            this.gpFileChain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            this.grpMicSetting.ResumeLayout(false);
            this.grpMicSetting.PerformLayout();
            this.pnlNRVC.ResumeLayout(false);
            this.pnlNRVC.PerformLayout();
            this.pnlNR.ResumeLayout(false);
            this.pnlNR.PerformLayout();
            this.pnlVC.ResumeLayout(false);
            this.pnlVC.PerformLayout();
            this.pnlMicVolume.ResumeLayout(false);
            this.pnlMicVolume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddMicVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDecMicVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicIcon)).EndInit();
            this.pnlMic.ResumeLayout(false);
            this.pnlMic.PerformLayout();
            this.pnlMic1.ResumeLayout(false);
            this.pnlMic1.PerformLayout();
            this.pnlMic2.ResumeLayout(false);
            this.pnlMic2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
    }
}
