/*
 * Lets the user pick a visibility enhancement mode (none, four templates with a 1 to 7 level, or
 * four user settings) and passes each choice to the owner through the six delegates given to the
 * constructor. The last mode and the level of each template are read from and written back to
 * MaintenanceData.Instance, while parameter sets and masks come from
 * VisibilityEnhancementDataManager.Instance. The constructor loads the saved state, Load puts it
 * on the controls with the change handlers detached, and Shown lays out the adjustment panel and
 * reattaches them, so opening the form calls none of the delegates. Each later mode change, level
 * change or reset goes through SetSelectEnhancementInfo, which chooses between setting and
 * clearing the enhancement and its exclusion area. Closing through Custom or OK records which
 * button was used in CusumbtnClick.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Account;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>Form for visibility Enhancement.</summary>
    public partial class VisibilityEnhancementSelectForm : Form
    {
        /// <summary>Category type for visibility Enhancement</summary>
        private const string CATEGORY_TYPE_VISIBILITYENHANCEMENT = "visibilityEnhancement";
        /// <summary>Default value of Visibility Enhancement level</summary>
        private const int TRACKBAR_DEFAULT_LEVEL = 4;
        /// <summary>Maximum size of User Name in bytes.</summary>
        private const int TXTBOX_USERNAME_MAXBYTE = 32;
        /// <summary>resource manager instance.</summary>
        private ResourceManager _mainRM = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString",
            typeof(LogOnForm).Assembly);

        /// <summary>Control clickable.</summary>
        private bool _enableFlg = true;

        /// <summary>Enhancement level selected.</summary>
        private int _EnhancementLevel;

        /// <summary>Button click flag</summary>
        private bool _custumbtnClick;

        /// <summary>Enhancement mode selected</summary>
        private VisibilityEnhancementDataManager.EnhancementSelectMode _EnhancementMode;

        /// <summary>StructureControl.SelectStructureForm _eventDiffValue.</summary>
        private int _eventDiffValue;
        #region Callback Method Delegates
        /// <summary>Delegate to call SetVisibilityEnhancement method.</summary>
        public SetVisibilityEnhancementDelegate SetVisibilityEnhancement;
        /// <summary>Clear visibility Enhancement Method delegate.</summary>
        public ClearVisibilityEnhancementDelegate ClearVisibilityEnhancement;
        /// <summary>Set Enhancement info Method delegate.</summary>
        public SetEnhancementInfoDelegate SetEnhancementInfo;
        /// <summary>Set Enhancement info Method delegate.</summary>
        public SetEnhancementExclusionAreaDelegate SetEnhancementExclusionArea;
        /// <summary>clear Enhancement exclusion Area Method delegate.</summary>
        public ClearEnhancementExclusionAreaDelegate ClearEnhancementExclusionArea;
        /// <summary>Writes image enhancement log Method delegate.</summary>
        public WriteImgaeEnhancementLogDelegate WriteImgaeEnhancementLog;

        /// <summary>set visibility Enhancement Delegate.</summary>
        /// <param name="ei">set visibility Enhancement</param>
        /// <param name="set">visibility enhancement flag</param>
        public delegate void SetVisibilityEnhancementDelegate(EnhancementInfo ei, bool set);

        /// <summary>clear Enhancement Method</summary>
        public delegate void ClearVisibilityEnhancementDelegate();

        /// <summary>Delegate to call SetEnhancementInfo method.</summary>
        /// <param name="ei">EnhancementInfo instance</param>
        public delegate void SetEnhancementInfoDelegate(EnhancementInfo ei);

        /// <summary>Set Enhancement info Method args.</summary>
        /// <param name="startPoint">calculation area start position</param>
        /// <param name="endPoint">calculation area end position</param>
        public delegate void SetEnhancementExclusionAreaDelegate(Point startPoint, Point endPoint);

        /// <summary>clear Enhancement exclusion Area Method args.</summary>
        public delegate void ClearEnhancementExclusionAreaDelegate();

        /// <summary>write image enhancement log</summary>
        /// <param name="selectMode">Enhancement Mode</param>
        public delegate void WriteImgaeEnhancementLogDelegate(VisibilityEnhancementDataManager.EnhancementSelectMode selectMode);
        #endregion
        #region Public Method
        /// <summary>Gets value of _custumbtnClick property.</summary>
        public bool CusumbtnClick
        {
            // True after the Custom button closed the form and false after OK; any other way of
            // closing leaves the last value, which is false on a new form.
            get { return _custumbtnClick; }
            set { _custumbtnClick = value; }
        }

        /// <summary>Gets or sets value of _EnhancementLevel property.</summary>
        public int EnhancementLevel
        {
            // Follows the bar in template modes, and keeps the last template level while a user
            // mode or NoProcessing is selected, since neither of those handlers touches it.
            get { return _EnhancementLevel; }
            set { _EnhancementLevel = value; }
        }

        /// <summary>Gets or sets value of _EnhancementMode property.</summary>
        public VisibilityEnhancementDataManager.EnhancementSelectMode EnhancementMode
        {
            // Load displays whatever this holds, so a value set after construction and before the
            // form loads replaces the saved selection for the initial radio check; the initial bar
            // position comes from EnhancementLevel in the same way.
            get { return _EnhancementMode; }
            set { _EnhancementMode = value; }
        }

        /// <summary>Gets value of ControlEnableFlg.</summary>
        public bool ControlEnableFlg
        {
            // Mirrors the last argument given to ControlEnable; it is true until ControlEnable is
            // first called.
            get { return this._enableFlg; }
        }
        #endregion

        #region Initialization
        /// <summary>Initializes a new instance of the VisibilityEnhancementSelectForm class.</summary>
        public VisibilityEnhancementSelectForm(
            SetVisibilityEnhancementDelegate ei,
            ClearVisibilityEnhancementDelegate cei,
            SetEnhancementInfoDelegate sei,
            SetEnhancementExclusionAreaDelegate seea,
            ClearEnhancementExclusionAreaDelegate ceea,
            WriteImgaeEnhancementLogDelegate wiel)
        {
            // Builds the controls and attaches their change handlers; rbtnNoProcessing.Checked and
            // the bar's Value of 4 are set before the handlers are attached, so construction
            // itself raises none of them.
            this.InitializeComponent();

            // Set delegate
            this.SetVisibilityEnhancement = ei;
            // The handlers call these delegates directly with no null check, so each one must be
            // non-null before the path that uses it runs.
            this.ClearVisibilityEnhancement = cei;
            this.SetEnhancementInfo = sei;
            this.SetEnhancementExclusionArea = seea;
            this.ClearEnhancementExclusionArea = ceea;
            this.WriteImgaeEnhancementLog = wiel;

            // The saved selection is kept as an int; a value matching none of the template cases
            // below starts at level 4, and SetDispEnhancementMode later checks a user radio for
            // User1 to User4 or rbtnNoProcessing for anything it does not list.
            _EnhancementMode = (VisibilityEnhancementDataManager.EnhancementSelectMode)MaintenanceData.Instance.VisibilityEnhancementPrevSelect;

            // For example, a saved Mist selection with a stored Mist level of 6 starts the bar at
            // 6, while a saved User2 selection starts it at 4, because user settings have no
            // level.
            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    _EnhancementLevel = MaintenanceData.Instance.VisibilityEnhancementSnowAndRainPrevLevel;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:
                    _EnhancementLevel = MaintenanceData.Instance.VisibilityEnhancementMistPrevLevel;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    _EnhancementLevel = MaintenanceData.Instance.VisibilityEnhancementBacklightPrevLevel;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    _EnhancementLevel = MaintenanceData.Instance.VisibilityEnhancementDarknessPrevLevel;
                    break;
                // NoProcessing, the four user modes and any unknown value have no saved level of
                // their own.
                default:
                    _EnhancementLevel = TRACKBAR_DEFAULT_LEVEL;
                    break;
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>Load event handling</summary>
        private void VisibilityEnhancementSelectForm_Load(object sender, EventArgs e)
        {
            // Event handler OFF
            this.ChangeControlEventState(false);

            // lblGuide and btnCustom are stacked on lblEnhancement and btnInit; SetRevisionEffect
            // makes only one control of each pair visible, so they share the same spots in the
            // group.
            this.lblGuide.Location = this.lblEnhancement.Location;
            this.btnCustom.Location = this.btnInit.Location;

            // User1
            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName != null)
            {
                // A stored name takes precedence over the text from the form's resources.
                this.rbtnEnhancementUser1.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName;
            }
            else
            {
                // With no stored name, the resource text is registered as this setting's name and
                // then read back, so the label shows whatever SetEnhancementInfoSettingName
                // stored.
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User1, this.rbtnEnhancementUser1.Text);
                this.rbtnEnhancementUser1.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamName;
            }

            // User2
            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName != null)
            {
                this.rbtnEnhancementUser2.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName;
            }
            else
            {
                // Same fallback as User1: the resource text becomes the stored name, which is then
                // shown.
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User2, this.rbtnEnhancementUser2.Text);
                this.rbtnEnhancementUser2.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamName;
            }

            // User3
            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName != null)
            {
                this.rbtnEnhancementUser3.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName;
            }
            else
            {
                // Same fallback for User3.
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User3, this.rbtnEnhancementUser3.Text);
                this.rbtnEnhancementUser3.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamName;
            }

            // User4
            if (VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName != null)
            {
                this.rbtnEnhancementUser4.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName;
            }
            else
            {
                // Same fallback for User4.
                VisibilityEnhancementDataManager.Instance.SetEnhancementInfoSettingName((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User4, this.rbtnEnhancementUser4.Text);
                this.rbtnEnhancementUser4.Text = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamName;
            }

            // Display Effect Mode
            this.SetDispEnhancementMode(_EnhancementMode, _EnhancementLevel);
        }

        /// <summary>shown event handling</summary>
        private void VisibilityEnhancementSelectForm_Shown(object sender, EventArgs e)
        {
            // display
            this.SetRevisionEffect();

            // Event handler ON
            this.ChangeControlEventState(true);
        }

        /// <summary>trkbEnhancement_ValueChanged event handling</summary>
        private void trkbEnhancement_ValueChanged(object sender, EventArgs e)
        {
            // Runs only when the user moves the bar: every place in this class that sets Value
            // detaches this handler first, and during Load it is detached entirely.
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.trkbEnhancement_ValueChanged()" + ((TrackBar)sender).Name + " = " + ((TrackBar)sender).Value.ToString() + " _eventDiffValue = " + _eventDiffValue.ToString());

            // setting
            this.SetSelectEnhancementInfo(false);

            // GetSelectEnhancementInfo reads trkbEnhancement.Value itself, so pushing the setting
            // with set false before this field is updated still uses the new level.
            this._EnhancementLevel = ((TrackBar)sender).Value;

            // Only the checked template gets its level saved; with a user mode checked the bar is
            // hidden, and with NoProcessing the whole group is hidden, so nothing is stored for
            // them.
            if (rbtnSnowAndRain.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementSnowAndRainPrevLevel = this._EnhancementLevel;
            }
            else if (rbtnMist.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementMistPrevLevel = this._EnhancementLevel;
            }
            else if (rbtnBacklight.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementBacklightPrevLevel = this._EnhancementLevel;
            }
            else if (rbtnDarkness.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementDarknessPrevLevel = this._EnhancementLevel;
            }
        }

        /// <summary>RadioButtonTemplate_CheckedChanged event handling</summary>
        private void RadioButtonTemplate_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio that loses the check and for the one that
            // gains it; only the newly checked one goes on, so each switch is handled once.
            if (((RadioButton)sender).Checked == true)
            {
                APLog.Print(
                    "MainForm",
                    APLog.LogLevel.Sequence,
                    "VisibilityEnhancementSelectForm.rbtnSnowAndRain_CheckedChanged()");

                // Starting value; the branch below that matches the checked template replaces it
                // with that template's saved level.
                int level = TRACKBAR_DEFAULT_LEVEL;
                // Effect
                if (rbtnSnowAndRain.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain;
                    // The saved level is kept up to date by trkbEnhancement_ValueChanged and
                    // btnInit_Click, so returning to a template restores the level it was left at.
                    level = MaintenanceData.Instance.VisibilityEnhancementSnowAndRainPrevLevel;
                }
                else if (rbtnMist.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.Mist;
                    level = MaintenanceData.Instance.VisibilityEnhancementMistPrevLevel;
                }
                else if (rbtnBacklight.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight;
                    level = MaintenanceData.Instance.VisibilityEnhancementBacklightPrevLevel;
                }
                else if (rbtnDarkness.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness;
                    level = MaintenanceData.Instance.VisibilityEnhancementDarknessPrevLevel;
                }

                // Saving the selection here makes the next instance of the form open on this
                // template with its level.
                MaintenanceData.Instance.VisibilityEnhancementPrevSelect = (int)this._EnhancementMode;

                // ValueChanged -
                this.trkbEnhancement.ValueChanged -= new EventHandler(this.trkbEnhancement_ValueChanged);

                // With ValueChanged detached, moving the bar to the saved level neither pushes a
                // set-false update nor writes the level back; the level must lie in 1 to 7, as
                // TrackBar rejects a Value outside Minimum and Maximum.
                this.trkbEnhancement.Value = level;
                // After the handler is reattached, the layout is refreshed first, then one update
                // with set true goes to the owner, and finally the log delegate receives the new
                // mode.
                this._EnhancementLevel = level;
                
                // ValueChanged +
                this.trkbEnhancement.ValueChanged += new EventHandler(this.trkbEnhancement_ValueChanged);

                // display
                this.SetRevisionEffect();
                // setting
                this.SetSelectEnhancementInfo(true);

                // Write image FaceIdentification Log
                WriteImgaeEnhancementLog.Invoke(_EnhancementMode);
            }
        }

        /// <summary>RadioButtonUser_CheckedChanged event handling</summary>
        private void RadioButtonUser_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the template handler: only the newly checked radio proceeds, and user
            // modes leave the bar and _EnhancementLevel unchanged.
            if (((RadioButton)sender).Checked == true)
            {
                APLog.Print(
                    "MainForm",
                    APLog.LogLevel.Sequence,
                    "VisibilityEnhancementSelectForm.rbtnEnhancementUser1_CheckedChanged()");

                // The mode is taken from whichever user radio is checked, which is the sender
                // here.
                if (rbtnEnhancementUser1.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.User1;
                }
                else if (rbtnEnhancementUser2.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.User2;
                }
                else if (rbtnEnhancementUser3.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.User3;
                }
                else if (rbtnEnhancementUser4.Checked == true)
                {
                    this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.User4;
                }

                // Saved so the form reopens on this user setting; the update that follows also
                // sets or clears this setting's exclusion area through GetMaskArea.
                MaintenanceData.Instance.VisibilityEnhancementPrevSelect = (int)this._EnhancementMode;
                // display
                this.SetRevisionEffect();
                // setting
                this.SetSelectEnhancementInfo(true);

                // Write image FaceIdentification Log
                WriteImgaeEnhancementLog.Invoke(_EnhancementMode);
            }
        }

        /// <summary>rbtnNoProcessing_CheckedChanged event handling</summary>
        private void rbtnNoProcessing_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is not in ChangeControlEventState, so it stays attached during Load; it
            // acts only when rbtnNoProcessing becomes checked, which Load does not cause, because
            // that radio starts checked.
            if (((RadioButton)sender).Checked == true)
            {
                APLog.Print(
                    "MainForm",
                    APLog.LogLevel.Sequence,
                    "VisibilityEnhancementSelectForm.rbtnNoProcessing_CheckedChanged()");

                // ClearVisibilityEnhancement is called directly rather than through
                // SetSelectEnhancementInfo, which would reach the same call, since
                // GetSelectEnhancementInfo returns false for NoProcessing.
                this._EnhancementMode = VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcessing;

                // display
                this.SetRevisionEffect();
                // setting
                this.ClearVisibilityEnhancement();
                // Saving NoProcessing makes the next instance open with no enhancement and the bar
                // at the default level 4.
                MaintenanceData.Instance.VisibilityEnhancementPrevSelect = (int)this._EnhancementMode;

                // Write image FaceIdentification Log
                WriteImgaeEnhancementLog.Invoke(_EnhancementMode);
            }
        }

        /// <summary>btnCustom click event handling</summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            // The flag set below is read through CusumbtnClick by code holding the form, so it can
            // tell a Custom close from an OK close.
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.btnCustom_Click()");

            // Custom Button click
            _custumbtnClick = true;

            this.Close();
        }

        /// <summary>btnInit event handling</summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Resets the bar to the default, sends a single update with set true, then stores the
            // default as the checked template's saved level.
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.btnInit_Click()");

            // Detached so that the reset does not itself send a set-false update or store the
            // level; both happen explicitly after it.
            this.trkbEnhancement.ValueChanged -= new EventHandler(this.trkbEnhancement_ValueChanged);
            this.trkbEnhancement.Value = TRACKBAR_DEFAULT_LEVEL;
            this._EnhancementLevel = TRACKBAR_DEFAULT_LEVEL;
            this.trkbEnhancement.ValueChanged += new EventHandler(this.trkbEnhancement_ValueChanged);

            // setting
            this.SetSelectEnhancementInfo(true);
            // btnInit is shown only in template modes, so the checked template gets the default of
            // 4 stored as its level.
            if (rbtnSnowAndRain.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementSnowAndRainPrevLevel = this._EnhancementLevel;
            }
            else if (rbtnMist.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementMistPrevLevel = this._EnhancementLevel;
            }
            else if (rbtnBacklight.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementBacklightPrevLevel = this._EnhancementLevel;
            }
            else if (rbtnDarkness.Checked == true)
            {
                MaintenanceData.Instance.VisibilityEnhancementDarknessPrevLevel = this._EnhancementLevel;
            }
        }

        /// <summary>.btnOk event handling</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Marks the close as an OK close, which CusumbtnClick reports as false.
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.btnOk_Click()");

            // Custom Button Click flag  not click
            _custumbtnClick = false;

            // close
            this.Close();
        }

        /// <summary>
        /// Change All Control enable property
        /// </summary>
        /// <param name="enable">enable flag</param>
        public void ControlEnable(bool enable)
        {
            // controlをenable
            this.grModeSelect.Enabled = enable;
            // btnInit and btnCustom sit inside the adjustment group, so disabling the two groups
            // and OK covers every control on the form.
            this.grpiSelectVisibilityEnhancement.Enabled = enable;
            // _enableFlg records the last state so ControlEnableFlg can report it.
            this.btnOk.Enabled = enable;

            // control 制御flag
            this._enableFlg = enable;
        }
        #endregion

        #region control common
        /// <summary>
        /// Display of Enhancement mode and level
        /// </summary>
        /// <param name="eSelectMode">Enhancement mode</param>
        /// <param name="level">Enhancement level</param>
        private void SetDispEnhancementMode(
            VisibilityEnhancementDataManager.EnhancementSelectMode eSelectMode,
            int level)
        {
            // Called from Load while the change handlers are detached, so checking a radio here
            // only updates the display; rbtnNoProcessing's handler, still attached, runs only when
            // it loses its check and ignores that.
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.SetDispEnhancementMode() eSelectMode=" + eSelectMode.ToString() + " level=" + level.ToString());

            // Each mode, including values with no case of their own, checks exactly one radio;
            // radio buttons in grModeSelect uncheck each other, so the previous check is cleared.
            switch (eSelectMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:
                    this.rbtnSnowAndRain.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:
                    this.rbtnMist.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:
                    this.rbtnBacklight.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:
                    this.rbtnDarkness.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:
                    this.rbtnEnhancementUser1.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:
                    this.rbtnEnhancementUser2.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:
                    this.rbtnEnhancementUser3.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:
                    this.rbtnEnhancementUser4.Checked = true;
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcessing:
                default:
                    this.rbtnNoProcessing.Checked = true;
                    break;
            }

            // The level is applied even for user modes and NoProcessing, where the bar is hidden;
            // it must lie in 1 to 7, or TrackBar throws ArgumentOutOfRangeException.
            this.trkbEnhancement.Value = level;
        }

        /// <summary>
        /// Display method
        /// </summary>
        private void SetRevisionEffect()
        {
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.SetRevisionEffect() _EnhancementMode=" + _EnhancementMode.ToString());

            // Without permission for this category the adjustment group stays hidden whatever the
            // mode, and only the mode radios and OK remain on the form.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_VISIBILITYENHANCEMENT) == false)
            {
                // The Visible check keeps the move and shrink from repeating when this runs again
                // while the group is already hidden.
                if (this.grpiSelectVisibilityEnhancement.Visible == true)
                {
                    // Control non visible
                    this.grpiSelectVisibilityEnhancement.Visible = false;

                    // For example, with a 120-pixel group and OK at Y 400, OK moves up to 280 and
                    // the form loses 120 pixels of height; the show branches reverse both.
                    this.btnOk.Location = new Point(this.btnOk.Location.X, this.btnOk.Location.Y - grpiSelectVisibilityEnhancement.Size.Height);
                    this.Height = this.Height - grpiSelectVisibilityEnhancement.Size.Height;
                }
            }
            else
            {
                // Template modes show the level controls, and user modes show the guide label and
                // Custom button in the same spots, as arranged in Load.
                switch (_EnhancementMode)
                {
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:                          //Snow And Rain
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:                                 //Mist
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:                            //Backlight
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:                             //Darkness
                        // Lowers OK and grows the form by the group height only when the group was
                        // hidden, so the layout changes match the hide branches.
                        if (this.grpiSelectVisibilityEnhancement.Visible == false)
                        {
                            this.grpiSelectVisibilityEnhancement.Visible = true;

                            this.btnOk.Location = new Point(this.btnOk.Location.X, this.btnOk.Location.Y + grpiSelectVisibilityEnhancement.Size.Height);
                            this.Height = this.Height + grpiSelectVisibilityEnhancement.Size.Height;
                        }

                        this.lblEnhancement.Visible = true;
                        this.lblEnhancementMin.Visible = true;
                        this.lblEnhancementDefault.Visible = true;
                        this.lblEnhancementMax.Visible = true;
                        this.trkbEnhancement.Visible = true;
                        this.btnInit.Visible = true;
                        this.lblGuide.Visible = false;
                        this.btnCustom.Visible = false;
                        break;
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:                                //User1
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:                                //User2
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:                                //User3
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:                                //User4
                        // Same growth rule as for templates, before swapping the level controls
                        // for the guide and Custom button.
                        if (this.grpiSelectVisibilityEnhancement.Visible == false)
                        {
                            this.grpiSelectVisibilityEnhancement.Visible = true;

                            this.btnOk.Location = new Point(this.btnOk.Location.X, this.btnOk.Location.Y + grpiSelectVisibilityEnhancement.Size.Height);
                            this.Height = this.Height + grpiSelectVisibilityEnhancement.Size.Height;
                        }

                        this.lblEnhancement.Visible = false;
                        this.lblEnhancementMin.Visible = false;
                        this.lblEnhancementDefault.Visible = false;
                        this.lblEnhancementMax.Visible = false;
                        this.trkbEnhancement.Visible = false;
                        this.btnInit.Visible = false;
                        this.lblGuide.Visible = true;
                        this.btnCustom.Visible = true;
                        break;
                    case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcessing:                         //No Processing
                    default:
                        // Control non visible
                        this.grpiSelectVisibilityEnhancement.Visible = false;

                        this.btnOk.Location = new Point(this.btnOk.Location.X, this.btnOk.Location.Y - grpiSelectVisibilityEnhancement.Size.Height);
                        this.Height = this.Height - grpiSelectVisibilityEnhancement.Size.Height;
                        break;
                }
            }
        }

        /// <summary>
        /// Get setting information
        /// </summary>
        /// <param name="ei">Enhancement Info</param>
        /// <returns>result</returns>
        private bool GetSelectEnhancementInfo(ref EnhancementInfo ei)
        {
            // result is false only for NoProcessing and modes with no case below;
            // SetSelectEnhancementInfo then clears the enhancement instead of setting one.
            bool result = true;
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.GetSelectEnhancementInfo()");

            // Template modes look up the parameter set keyed by the current bar value, so Mist at
            // level 6 reads the Mist list entry for 6; user modes read the stored user setting and
            // ignore the bar.
            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.SnowAndRain:                          //Snow And Rain
                    // If the level has no entry, TryGetValue sets ei to its type's default value
                    // and result still stays true.
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoSnowAndRainTemplateList.TryGetValue(this.trkbEnhancement.Value, out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Mist:                                 //Mist
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoMistTemplateList.TryGetValue(this.trkbEnhancement.Value, out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Backlight:                            //Backlight
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoBacklightTemplateList.TryGetValue(this.trkbEnhancement.Value, out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.Darkness:                             //Darkness
                    VisibilityEnhancementDataManager.Instance.EnhancementInfoDarknessTemplateList.TryGetValue(this.trkbEnhancement.Value, out ei);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:                                //User1
                    // The user setting is fetched by its EnhancementInfoUserType number, replacing
                    // the ei passed in.
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User1);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:                                //User2
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User2);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:                                //User3
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User3);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:                                //User4
                    ei = VisibilityEnhancementDataManager.Instance.GetEnhancementInfoUser((int)VisibilityEnhancementDataManager.EnhancementInfoUserType.User4);
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.NoProcessing:                         //No Processing
                default:                                                                           // else
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Set setting information
        /// </summary>
        /// <param name="set">Enhancement setting</param>
        private void SetSelectEnhancementInfo(bool set)
        {
            // set is false for bar moves and true for mode selection and the reset button; it is
            // passed to SetVisibilityEnhancement unchanged.
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.SetSelectEnhancementInfo() set=" + set.ToString());

            bool retEnhancementInfo, retMaskArea;
            // ei starts with new sub-parameter objects; GetSelectEnhancementInfo replaces it in
            // every mode except NoProcessing and unlisted ones.
            EnhancementInfo ei = new EnhancementInfo();
            ei.ParamSnow = new EnhancementInfoSnow();
            ei.ParamDtcc = new EnhancementInfoDtcc();
            ei.ParamFrmsyn = new EnhancementInfoFrmsyn();

            // Get Select Info
            retEnhancementInfo = GetSelectEnhancementInfo(ref ei);
            // Both corners start at (0,0) and are overwritten only when a user setting has its
            // mask turned on.
            Point startPos = new Point();
            Point endPos = new Point();
            retMaskArea = GetMaskArea(ref startPos, ref endPos);

            // A mode with parameters sets them and then either sets or clears the exclusion area,
            // while a mode without parameters only clears the enhancement; template modes never
            // have a mask, so their exclusion area is always cleared.
            if (retEnhancementInfo == true)
            {
                SetVisibilityEnhancement(ei, set);

                if (retMaskArea == true)
                {
                    SetEnhancementExclusionArea(startPos, endPos);
                }
                else
                {
                    ClearEnhancementExclusionArea();
                }
            }
            else
            {
                ClearVisibilityEnhancement();
            }
        }

        /// <summary>
        /// Get Mask Area
        /// </summary>
        /// <param name="sPos">start position</param>
        /// <param name="ePos">end position</param>
        /// <returns>result</returns>
        private bool GetMaskArea(ref Point sPos, ref Point ePos)
        {
            APLog.Print(
                "MainForm",
                APLog.LogLevel.Sequence,
                "VisibilityEnhancementSelectForm.GetMaskArea()");

            // Only the four user modes can yield a mask; every other mode returns false.
            bool result = false;

            switch (_EnhancementMode)
            {
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User1:                                //User1
                    {
                        EnhancementInfoMask mask = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamMask;
                        // IsUse is compared with 1, so any other value leaves the mask off and the
                        // corners untouched.
                        if (mask.IsUse == 1)
                        {
                            // StartPosRatio and EndPosRatio are handed on unchanged as the corners
                            // of the exclusion area.
                            sPos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamMask.StartPosRatio;
                            ePos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser1.ParamMask.EndPosRatio;
                            result = true;
                        }
                    }
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User2:                                //User2
                    {
                        EnhancementInfoMask mask = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamMask;
                        // Same rule for User2: the mask applies only when IsUse is 1.
                        if (mask.IsUse == 1)
                        {
                            sPos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamMask.StartPosRatio;
                            ePos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser2.ParamMask.EndPosRatio;
                            result = true;
                        }
                    }
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User3:                                //User3
                    {
                        EnhancementInfoMask mask = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamMask;
                        // Same rule for User3.
                        if (mask.IsUse == 1)
                        {
                            sPos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamMask.StartPosRatio;
                            ePos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser3.ParamMask.EndPosRatio;
                            result = true;
                        }
                    }
                    break;
                case VisibilityEnhancementDataManager.EnhancementSelectMode.User4:                                //User4
                    {
                        EnhancementInfoMask mask = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamMask;
                        // Same rule for User4.
                        if (mask.IsUse == 1)
                        {
                            sPos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamMask.StartPosRatio;
                            ePos = VisibilityEnhancementDataManager.Instance.EnhancementInfoUser4.ParamMask.EndPosRatio;
                            result = true;
                        }
                    }
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Event handler Control
        /// </summary>
        /// <param name="enable">enable</param>
        private void ChangeControlEventState(bool enable)
        {
            // Each call adds or removes one subscription per control, so calls with true and false
            // must alternate; two true calls in a row would run each handler twice per change.
            // Load removes the subscriptions made at construction and Shown adds them back,
            // leaving one of each.
            if (enable == true)
            {
                // Enhancement + Process
                this.rbtnSnowAndRain.CheckedChanged += new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                // rbtnNoProcessing is in neither list, so its handler stays attached the whole
                // time.
                this.rbtnMist.CheckedChanged += new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                this.rbtnBacklight.CheckedChanged += new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                this.rbtnDarkness.CheckedChanged += new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                this.rbtnEnhancementUser1.CheckedChanged += new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.rbtnEnhancementUser2.CheckedChanged += new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.rbtnEnhancementUser3.CheckedChanged += new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.rbtnEnhancementUser4.CheckedChanged += new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.trkbEnhancement.ValueChanged += new EventHandler(this.trkbEnhancement_ValueChanged);
            }
            else
            {
                // Enhancement + Process
                this.rbtnSnowAndRain.CheckedChanged -= new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                // Removing a handler that is not attached does nothing, so a false call without an
                // earlier true one does no harm.
                this.rbtnMist.CheckedChanged -= new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                this.rbtnBacklight.CheckedChanged -= new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                this.rbtnDarkness.CheckedChanged -= new EventHandler(this.RadioButtonTemplate_CheckedChanged);
                this.rbtnEnhancementUser1.CheckedChanged -= new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.rbtnEnhancementUser2.CheckedChanged -= new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.rbtnEnhancementUser3.CheckedChanged -= new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.rbtnEnhancementUser4.CheckedChanged -= new EventHandler(this.RadioButtonUser_CheckedChanged);
                this.trkbEnhancement.ValueChanged -= new EventHandler(this.trkbEnhancement_ValueChanged);
            }
        }
        #endregion
    }
}
