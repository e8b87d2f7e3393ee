namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class VisibilityEnhancementForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisibilityEnhancementForm));
            this.grpiSelectVisibilityEnhancement = new System.Windows.Forms.GroupBox();
            this.lblEnhancementMax = new System.Windows.Forms.Label();
            this.lblEnhancementMin = new System.Windows.Forms.Label();
            this.lblTemplateMode = new System.Windows.Forms.Label();
            this.lblEnhancement = new System.Windows.Forms.Label();
            this.trkbEnhancement = new System.Windows.Forms.TrackBar();
            this.rbtnDarkness = new System.Windows.Forms.RadioButton();
            this.rbtnBacklight = new System.Windows.Forms.RadioButton();
            this.rbtnMist = new System.Windows.Forms.RadioButton();
            this.rbtnSnowAndRain = new System.Windows.Forms.RadioButton();
            this.lblEnhancementDefault = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpiSetting = new System.Windows.Forms.GroupBox();
            this.btnMaskDelete = new System.Windows.Forms.Button();
            this.rbtnMaskEnable = new System.Windows.Forms.RadioButton();
            this.rbtnMaskDisable = new System.Windows.Forms.RadioButton();
            this.lblMaskRemark = new System.Windows.Forms.Label();
            this.tabEnhancement = new System.Windows.Forms.TabControl();
            this.tbpSnow = new System.Windows.Forms.TabPage();
            this.pnlSnowEnhancement = new System.Windows.Forms.Panel();
            this.lblSnowMax = new System.Windows.Forms.Label();
            this.lblSnowMin = new System.Windows.Forms.Label();
            this.trkbSnowEnhancement = new System.Windows.Forms.TrackBar();
            this.lblSnowEnhancement = new System.Windows.Forms.Label();
            this.lblSnowDefault = new System.Windows.Forms.Label();
            this.pnlSnowMode = new System.Windows.Forms.Panel();
            this.rbtnSnowNormalMode = new System.Windows.Forms.RadioButton();
            this.rbtnSnowBlizzardMode = new System.Windows.Forms.RadioButton();
            this.lblSnowMode = new System.Windows.Forms.Label();
            this.pnlSnow = new System.Windows.Forms.Panel();
            this.rbtnSnowEnable = new System.Windows.Forms.RadioButton();
            this.rbtnSnowDisable = new System.Windows.Forms.RadioButton();
            this.lblSnow = new System.Windows.Forms.Label();
            this.tbpDtcc = new System.Windows.Forms.TabPage();
            this.pnlDtccSize = new System.Windows.Forms.Panel();
            this.lblDtccSizeMax = new System.Windows.Forms.Label();
            this.trkbDtccSize = new System.Windows.Forms.TrackBar();
            this.lblDtccSizeMin = new System.Windows.Forms.Label();
            this.lblDtccSize = new System.Windows.Forms.Label();
            this.pnlColorLevel = new System.Windows.Forms.Panel();
            this.lblDtccColorMin = new System.Windows.Forms.Label();
            this.lblDtccColorMax = new System.Windows.Forms.Label();
            this.trkbDtccColor = new System.Windows.Forms.TrackBar();
            this.lblDtccColor = new System.Windows.Forms.Label();
            this.pnlDtccBrightness = new System.Windows.Forms.Panel();
            this.lblDtccBrightnessMin = new System.Windows.Forms.Label();
            this.trkbDtccBrightness = new System.Windows.Forms.TrackBar();
            this.lblDtccBrightnessMax = new System.Windows.Forms.Label();
            this.lblDtccBrightness = new System.Windows.Forms.Label();
            this.pnlDtccEnhancement = new System.Windows.Forms.Panel();
            this.lblDtccLevelMin = new System.Windows.Forms.Label();
            this.trkbDtccLevel = new System.Windows.Forms.TrackBar();
            this.lblDtccLevelMax = new System.Windows.Forms.Label();
            this.lblDtccLevel = new System.Windows.Forms.Label();
            this.pnlDtccMode = new System.Windows.Forms.Panel();
            this.cboDtccMode = new System.Windows.Forms.ComboBox();
            this.lblDtccMode = new System.Windows.Forms.Label();
            this.pnlDtcc = new System.Windows.Forms.Panel();
            this.rbtnDtccEnable = new System.Windows.Forms.RadioButton();
            this.rbtnDtccDisable = new System.Windows.Forms.RadioButton();
            this.lblDtcc = new System.Windows.Forms.Label();
            this.tbpFrmsyn = new System.Windows.Forms.TabPage();
            this.grpiFrmsynMovingObject = new System.Windows.Forms.GroupBox();
            this.pnlFrmsynDetectLevel = new System.Windows.Forms.Panel();
            this.trkbFrmsynDetectLevel = new System.Windows.Forms.TrackBar();
            this.lblFrmsynDetectLevelMax = new System.Windows.Forms.Label();
            this.lblFrmsynDetectLevelMin = new System.Windows.Forms.Label();
            this.lblFrmsynDetectLevel = new System.Windows.Forms.Label();
            this.pnlFrmsynDetectMode = new System.Windows.Forms.Panel();
            this.rbtnFrmsynSubjectEnable = new System.Windows.Forms.RadioButton();
            this.rbtnFrmsynSubjectDiseble = new System.Windows.Forms.RadioButton();
            this.lblFrmsynDetectMode = new System.Windows.Forms.Label();
            this.grpiFrmsynFrameMotion = new System.Windows.Forms.GroupBox();
            this.pnlFrmsynRange = new System.Windows.Forms.Panel();
            this.trkbFrmsynRange = new System.Windows.Forms.TrackBar();
            this.lblFrmsynRangeMax = new System.Windows.Forms.Label();
            this.lblFrmsynRangeMin = new System.Windows.Forms.Label();
            this.lblFrmsynRange = new System.Windows.Forms.Label();
            this.pnlFrmsynPrecision = new System.Windows.Forms.Panel();
            this.trkblblFrmsynPrecision = new System.Windows.Forms.TrackBar();
            this.lblFrmsynPrecisionMax = new System.Windows.Forms.Label();
            this.lblFrmsynPrecisionMin = new System.Windows.Forms.Label();
            this.lblFrmsynPrecision = new System.Windows.Forms.Label();
            this.pnlFrmsynType = new System.Windows.Forms.Panel();
            this.cboFrmsynType = new System.Windows.Forms.ComboBox();
            this.lblFrmsynType = new System.Windows.Forms.Label();
            this.pnlFrmsynNoiseLevel = new System.Windows.Forms.Panel();
            this.trkbFrmsynNoiseLevel = new System.Windows.Forms.TrackBar();
            this.lblFrmsynNoiseLevelMax = new System.Windows.Forms.Label();
            this.lblFrmsynNoiseLevelMin = new System.Windows.Forms.Label();
            this.lblFrmsynNoiseLevel = new System.Windows.Forms.Label();
            this.pnlFrmsyn = new System.Windows.Forms.Panel();
            this.rbtnFrmsynEnable = new System.Windows.Forms.RadioButton();
            this.rbtnFrmsynDiseble = new System.Windows.Forms.RadioButton();
            this.lblFrmsyn = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAfter = new System.Windows.Forms.Label();
            this.lblBefore = new System.Windows.Forms.Label();
            this.picAfterImage = new System.Windows.Forms.PictureBox();
            this.picBeforeImage = new System.Windows.Forms.PictureBox();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.grpiSelectVisibilityEnhancement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbEnhancement)).BeginInit();
            this.grpiSetting.SuspendLayout();
            this.tabEnhancement.SuspendLayout();
            this.tbpSnow.SuspendLayout();
            this.pnlSnowEnhancement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbSnowEnhancement)).BeginInit();
            this.pnlSnowMode.SuspendLayout();
            this.pnlSnow.SuspendLayout();
            this.tbpDtcc.SuspendLayout();
            this.pnlDtccSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccSize)).BeginInit();
            this.pnlColorLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccColor)).BeginInit();
            this.pnlDtccBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccBrightness)).BeginInit();
            this.pnlDtccEnhancement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccLevel)).BeginInit();
            this.pnlDtccMode.SuspendLayout();
            this.pnlDtcc.SuspendLayout();
            this.tbpFrmsyn.SuspendLayout();
            this.grpiFrmsynMovingObject.SuspendLayout();
            this.pnlFrmsynDetectLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbFrmsynDetectLevel)).BeginInit();
            this.pnlFrmsynDetectMode.SuspendLayout();
            this.grpiFrmsynFrameMotion.SuspendLayout();
            this.pnlFrmsynRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbFrmsynRange)).BeginInit();
            this.pnlFrmsynPrecision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkblblFrmsynPrecision)).BeginInit();
            this.pnlFrmsynType.SuspendLayout();
            this.pnlFrmsynNoiseLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbFrmsynNoiseLevel)).BeginInit();
            this.pnlFrmsyn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAfterImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBeforeImage)).BeginInit();
            this.grpName.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpiSelectVisibilityEnhancement
            // 
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancementMax);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancementMin);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblTemplateMode);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancement);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.trkbEnhancement);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.rbtnDarkness);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.rbtnBacklight);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.rbtnMist);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.rbtnSnowAndRain);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancementDefault);
            resources.ApplyResources(this.grpiSelectVisibilityEnhancement, "grpiSelectVisibilityEnhancement");
            this.grpiSelectVisibilityEnhancement.ForeColor = System.Drawing.Color.White;
            this.grpiSelectVisibilityEnhancement.Name = "grpiSelectVisibilityEnhancement";
            this.grpiSelectVisibilityEnhancement.TabStop = false;
            // 
            // lblEnhancementMax
            // 
            resources.ApplyResources(this.lblEnhancementMax, "lblEnhancementMax");
            this.lblEnhancementMax.Name = "lblEnhancementMax";
            this.lblEnhancementMax.UseMnemonic = false;
            // 
            // lblEnhancementMin
            // 
            resources.ApplyResources(this.lblEnhancementMin, "lblEnhancementMin");
            this.lblEnhancementMin.Name = "lblEnhancementMin";
            this.lblEnhancementMin.UseMnemonic = false;
            // 
            // lblTemplateMode
            // 
            resources.ApplyResources(this.lblTemplateMode, "lblTemplateMode");
            this.lblTemplateMode.Name = "lblTemplateMode";
            this.lblTemplateMode.UseMnemonic = false;
            // 
            // lblEnhancement
            // 
            resources.ApplyResources(this.lblEnhancement, "lblEnhancement");
            this.lblEnhancement.Name = "lblEnhancement";
            this.lblEnhancement.UseMnemonic = false;
            // 
            // trkbEnhancement
            // 
            resources.ApplyResources(this.trkbEnhancement, "trkbEnhancement");
            this.trkbEnhancement.LargeChange = 1;
            this.trkbEnhancement.Maximum = 7;
            this.trkbEnhancement.Minimum = 1;
            this.trkbEnhancement.Name = "trkbEnhancement";
            this.trkbEnhancement.SmallChange = 0;
            this.trkbEnhancement.TickFrequency = 0;
            this.trkbEnhancement.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbEnhancement.Value = 4;
            this.trkbEnhancement.ValueChanged += new System.EventHandler(this.trkbEnhancement_ValueChanged);
            // 
            // rbtnDarkness
            // 
            resources.ApplyResources(this.rbtnDarkness, "rbtnDarkness");
            this.rbtnDarkness.Name = "rbtnDarkness";
            this.rbtnDarkness.Tag = "3";
            this.rbtnDarkness.UseMnemonic = false;
            this.rbtnDarkness.UseVisualStyleBackColor = true;
            this.rbtnDarkness.CheckedChanged += new System.EventHandler(this.rbtnDarkness_CheckedChanged);
            // 
            // rbtnBacklight
            // 
            resources.ApplyResources(this.rbtnBacklight, "rbtnBacklight");
            this.rbtnBacklight.Name = "rbtnBacklight";
            this.rbtnBacklight.Tag = "2";
            this.rbtnBacklight.UseMnemonic = false;
            this.rbtnBacklight.UseVisualStyleBackColor = true;
            this.rbtnBacklight.CheckedChanged += new System.EventHandler(this.rbtnBacklight_CheckedChanged);
            // 
            // rbtnMist
            // 
            resources.ApplyResources(this.rbtnMist, "rbtnMist");
            this.rbtnMist.Name = "rbtnMist";
            this.rbtnMist.Tag = "1";
            this.rbtnMist.UseMnemonic = false;
            this.rbtnMist.UseVisualStyleBackColor = true;
            this.rbtnMist.CheckedChanged += new System.EventHandler(this.rbtnMist_CheckedChanged);
            // 
            // rbtnSnowAndRain
            // 
            resources.ApplyResources(this.rbtnSnowAndRain, "rbtnSnowAndRain");
            this.rbtnSnowAndRain.Checked = true;
            this.rbtnSnowAndRain.Name = "rbtnSnowAndRain";
            this.rbtnSnowAndRain.TabStop = true;
            this.rbtnSnowAndRain.Tag = "0";
            this.rbtnSnowAndRain.UseMnemonic = false;
            this.rbtnSnowAndRain.UseVisualStyleBackColor = true;
            this.rbtnSnowAndRain.CheckedChanged += new System.EventHandler(this.rbtnSnowAndRain_CheckedChanged);
            // 
            // lblEnhancementDefault
            // 
            resources.ApplyResources(this.lblEnhancementDefault, "lblEnhancementDefault");
            this.lblEnhancementDefault.Name = "lblEnhancementDefault";
            this.lblEnhancementDefault.UseMnemonic = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseMnemonic = false;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseMnemonic = false;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpiSetting
            // 
            this.grpiSetting.Controls.Add(this.btnMaskDelete);
            this.grpiSetting.Controls.Add(this.rbtnMaskEnable);
            this.grpiSetting.Controls.Add(this.rbtnMaskDisable);
            this.grpiSetting.Controls.Add(this.lblMaskRemark);
            resources.ApplyResources(this.grpiSetting, "grpiSetting");
            this.grpiSetting.ForeColor = System.Drawing.Color.White;
            this.grpiSetting.Name = "grpiSetting";
            this.grpiSetting.TabStop = false;
            // 
            // btnMaskDelete
            // 
            resources.ApplyResources(this.btnMaskDelete, "btnMaskDelete");
            this.btnMaskDelete.ForeColor = System.Drawing.Color.Black;
            this.btnMaskDelete.Name = "btnMaskDelete";
            this.btnMaskDelete.UseMnemonic = false;
            this.btnMaskDelete.UseVisualStyleBackColor = true;
            this.btnMaskDelete.Click += new System.EventHandler(this.btnMaskDelete_Click);
            // 
            // rbtnMaskEnable
            // 
            resources.ApplyResources(this.rbtnMaskEnable, "rbtnMaskEnable");
            this.rbtnMaskEnable.Name = "rbtnMaskEnable";
            this.rbtnMaskEnable.UseMnemonic = false;
            this.rbtnMaskEnable.UseVisualStyleBackColor = true;
            this.rbtnMaskEnable.CheckedChanged += new System.EventHandler(this.rbtnMaskEnable_CheckedChanged);
            // 
            // rbtnMaskDisable
            // 
            resources.ApplyResources(this.rbtnMaskDisable, "rbtnMaskDisable");
            this.rbtnMaskDisable.Checked = true;
            this.rbtnMaskDisable.Name = "rbtnMaskDisable";
            this.rbtnMaskDisable.TabStop = true;
            this.rbtnMaskDisable.UseMnemonic = false;
            this.rbtnMaskDisable.UseVisualStyleBackColor = true;
            this.rbtnMaskDisable.CheckedChanged += new System.EventHandler(this.rbtnMaskDisable_CheckedChanged);
            // 
            // lblMaskRemark
            // 
            this.lblMaskRemark.AutoEllipsis = true;
            resources.ApplyResources(this.lblMaskRemark, "lblMaskRemark");
            this.lblMaskRemark.Name = "lblMaskRemark";
            this.lblMaskRemark.UseMnemonic = false;
            // 
            // tabEnhancement
            // 
            this.tabEnhancement.Controls.Add(this.tbpSnow);
            this.tabEnhancement.Controls.Add(this.tbpDtcc);
            this.tabEnhancement.Controls.Add(this.tbpFrmsyn);
            resources.ApplyResources(this.tabEnhancement, "tabEnhancement");
            this.tabEnhancement.Name = "tabEnhancement";
            this.tabEnhancement.SelectedIndex = 0;
            // 
            // tbpSnow
            // 
            this.tbpSnow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbpSnow.Controls.Add(this.pnlSnowEnhancement);
            this.tbpSnow.Controls.Add(this.pnlSnowMode);
            this.tbpSnow.Controls.Add(this.pnlSnow);
            resources.ApplyResources(this.tbpSnow, "tbpSnow");
            this.tbpSnow.Name = "tbpSnow";
            // 
            // pnlSnowEnhancement
            // 
            this.pnlSnowEnhancement.Controls.Add(this.lblSnowMax);
            this.pnlSnowEnhancement.Controls.Add(this.lblSnowMin);
            this.pnlSnowEnhancement.Controls.Add(this.trkbSnowEnhancement);
            this.pnlSnowEnhancement.Controls.Add(this.lblSnowEnhancement);
            this.pnlSnowEnhancement.Controls.Add(this.lblSnowDefault);
            resources.ApplyResources(this.pnlSnowEnhancement, "pnlSnowEnhancement");
            this.pnlSnowEnhancement.Name = "pnlSnowEnhancement";
            // 
            // lblSnowMax
            // 
            resources.ApplyResources(this.lblSnowMax, "lblSnowMax");
            this.lblSnowMax.ForeColor = System.Drawing.Color.White;
            this.lblSnowMax.Name = "lblSnowMax";
            this.lblSnowMax.UseMnemonic = false;
            // 
            // lblSnowMin
            // 
            resources.ApplyResources(this.lblSnowMin, "lblSnowMin");
            this.lblSnowMin.ForeColor = System.Drawing.Color.White;
            this.lblSnowMin.Name = "lblSnowMin";
            this.lblSnowMin.UseMnemonic = false;
            // 
            // trkbSnowEnhancement
            // 
            resources.ApplyResources(this.trkbSnowEnhancement, "trkbSnowEnhancement");
            this.trkbSnowEnhancement.LargeChange = 1;
            this.trkbSnowEnhancement.Maximum = 32;
            this.trkbSnowEnhancement.Minimum = 1;
            this.trkbSnowEnhancement.Name = "trkbSnowEnhancement";
            this.trkbSnowEnhancement.SmallChange = 0;
            this.trkbSnowEnhancement.TickFrequency = 0;
            this.trkbSnowEnhancement.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbSnowEnhancement.Value = 16;
            this.trkbSnowEnhancement.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblSnowEnhancement
            // 
            resources.ApplyResources(this.lblSnowEnhancement, "lblSnowEnhancement");
            this.lblSnowEnhancement.ForeColor = System.Drawing.Color.White;
            this.lblSnowEnhancement.Name = "lblSnowEnhancement";
            this.lblSnowEnhancement.UseMnemonic = false;
            // 
            // lblSnowDefault
            // 
            resources.ApplyResources(this.lblSnowDefault, "lblSnowDefault");
            this.lblSnowDefault.ForeColor = System.Drawing.Color.White;
            this.lblSnowDefault.Name = "lblSnowDefault";
            this.lblSnowDefault.UseMnemonic = false;
            // 
            // pnlSnowMode
            // 
            this.pnlSnowMode.Controls.Add(this.rbtnSnowNormalMode);
            this.pnlSnowMode.Controls.Add(this.rbtnSnowBlizzardMode);
            this.pnlSnowMode.Controls.Add(this.lblSnowMode);
            resources.ApplyResources(this.pnlSnowMode, "pnlSnowMode");
            this.pnlSnowMode.Name = "pnlSnowMode";
            // 
            // rbtnSnowNormalMode
            // 
            resources.ApplyResources(this.rbtnSnowNormalMode, "rbtnSnowNormalMode");
            this.rbtnSnowNormalMode.ForeColor = System.Drawing.Color.White;
            this.rbtnSnowNormalMode.Name = "rbtnSnowNormalMode";
            this.rbtnSnowNormalMode.TabStop = true;
            this.rbtnSnowNormalMode.UseMnemonic = false;
            this.rbtnSnowNormalMode.UseVisualStyleBackColor = true;
            this.rbtnSnowNormalMode.CheckedChanged += new System.EventHandler(this.RadioButtonSetOnly_CheckedChanged);
            // 
            // rbtnSnowBlizzardMode
            // 
            resources.ApplyResources(this.rbtnSnowBlizzardMode, "rbtnSnowBlizzardMode");
            this.rbtnSnowBlizzardMode.Checked = true;
            this.rbtnSnowBlizzardMode.ForeColor = System.Drawing.Color.White;
            this.rbtnSnowBlizzardMode.Name = "rbtnSnowBlizzardMode";
            this.rbtnSnowBlizzardMode.TabStop = true;
            this.rbtnSnowBlizzardMode.UseMnemonic = false;
            this.rbtnSnowBlizzardMode.UseVisualStyleBackColor = true;
            this.rbtnSnowBlizzardMode.CheckedChanged += new System.EventHandler(this.RadioButtonSetOnly_CheckedChanged);
            // 
            // lblSnowMode
            // 
            resources.ApplyResources(this.lblSnowMode, "lblSnowMode");
            this.lblSnowMode.ForeColor = System.Drawing.Color.White;
            this.lblSnowMode.Name = "lblSnowMode";
            this.lblSnowMode.UseMnemonic = false;
            // 
            // pnlSnow
            // 
            this.pnlSnow.Controls.Add(this.rbtnSnowEnable);
            this.pnlSnow.Controls.Add(this.rbtnSnowDisable);
            this.pnlSnow.Controls.Add(this.lblSnow);
            resources.ApplyResources(this.pnlSnow, "pnlSnow");
            this.pnlSnow.Name = "pnlSnow";
            // 
            // rbtnSnowEnable
            // 
            resources.ApplyResources(this.rbtnSnowEnable, "rbtnSnowEnable");
            this.rbtnSnowEnable.ForeColor = System.Drawing.Color.White;
            this.rbtnSnowEnable.Name = "rbtnSnowEnable";
            this.rbtnSnowEnable.UseMnemonic = false;
            this.rbtnSnowEnable.UseVisualStyleBackColor = true;
            this.rbtnSnowEnable.CheckedChanged += new System.EventHandler(this.RadioButtonRestart_CheckedChanged);
            // 
            // rbtnSnowDisable
            // 
            resources.ApplyResources(this.rbtnSnowDisable, "rbtnSnowDisable");
            this.rbtnSnowDisable.Checked = true;
            this.rbtnSnowDisable.ForeColor = System.Drawing.Color.White;
            this.rbtnSnowDisable.Name = "rbtnSnowDisable";
            this.rbtnSnowDisable.TabStop = true;
            this.rbtnSnowDisable.UseMnemonic = false;
            this.rbtnSnowDisable.UseVisualStyleBackColor = true;
            this.rbtnSnowDisable.CheckedChanged += new System.EventHandler(this.RadioButtonRestart_CheckedChanged);
            // 
            // lblSnow
            // 
            resources.ApplyResources(this.lblSnow, "lblSnow");
            this.lblSnow.ForeColor = System.Drawing.Color.White;
            this.lblSnow.Name = "lblSnow";
            this.lblSnow.UseMnemonic = false;
            // 
            // tbpDtcc
            // 
            this.tbpDtcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbpDtcc.Controls.Add(this.pnlDtccSize);
            this.tbpDtcc.Controls.Add(this.pnlColorLevel);
            this.tbpDtcc.Controls.Add(this.pnlDtccBrightness);
            this.tbpDtcc.Controls.Add(this.pnlDtccEnhancement);
            this.tbpDtcc.Controls.Add(this.pnlDtccMode);
            this.tbpDtcc.Controls.Add(this.pnlDtcc);
            this.tbpDtcc.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.tbpDtcc, "tbpDtcc");
            this.tbpDtcc.Name = "tbpDtcc";
            // 
            // pnlDtccSize
            // 
            this.pnlDtccSize.Controls.Add(this.lblDtccSizeMax);
            this.pnlDtccSize.Controls.Add(this.trkbDtccSize);
            this.pnlDtccSize.Controls.Add(this.lblDtccSizeMin);
            this.pnlDtccSize.Controls.Add(this.lblDtccSize);
            resources.ApplyResources(this.pnlDtccSize, "pnlDtccSize");
            this.pnlDtccSize.Name = "pnlDtccSize";
            // 
            // lblDtccSizeMax
            // 
            resources.ApplyResources(this.lblDtccSizeMax, "lblDtccSizeMax");
            this.lblDtccSizeMax.ForeColor = System.Drawing.Color.White;
            this.lblDtccSizeMax.Name = "lblDtccSizeMax";
            this.lblDtccSizeMax.UseMnemonic = false;
            // 
            // trkbDtccSize
            // 
            resources.ApplyResources(this.trkbDtccSize, "trkbDtccSize");
            this.trkbDtccSize.LargeChange = 1;
            this.trkbDtccSize.Maximum = 255;
            this.trkbDtccSize.Name = "trkbDtccSize";
            this.trkbDtccSize.SmallChange = 0;
            this.trkbDtccSize.TickFrequency = 0;
            this.trkbDtccSize.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbDtccSize.Value = 128;
            this.trkbDtccSize.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblDtccSizeMin
            // 
            resources.ApplyResources(this.lblDtccSizeMin, "lblDtccSizeMin");
            this.lblDtccSizeMin.ForeColor = System.Drawing.Color.White;
            this.lblDtccSizeMin.Name = "lblDtccSizeMin";
            this.lblDtccSizeMin.UseMnemonic = false;
            // 
            // lblDtccSize
            // 
            resources.ApplyResources(this.lblDtccSize, "lblDtccSize");
            this.lblDtccSize.ForeColor = System.Drawing.Color.White;
            this.lblDtccSize.Name = "lblDtccSize";
            this.lblDtccSize.UseMnemonic = false;
            // 
            // pnlColorLevel
            // 
            this.pnlColorLevel.Controls.Add(this.lblDtccColorMin);
            this.pnlColorLevel.Controls.Add(this.lblDtccColorMax);
            this.pnlColorLevel.Controls.Add(this.trkbDtccColor);
            this.pnlColorLevel.Controls.Add(this.lblDtccColor);
            resources.ApplyResources(this.pnlColorLevel, "pnlColorLevel");
            this.pnlColorLevel.Name = "pnlColorLevel";
            // 
            // lblDtccColorMin
            // 
            resources.ApplyResources(this.lblDtccColorMin, "lblDtccColorMin");
            this.lblDtccColorMin.ForeColor = System.Drawing.Color.White;
            this.lblDtccColorMin.Name = "lblDtccColorMin";
            this.lblDtccColorMin.UseMnemonic = false;
            // 
            // lblDtccColorMax
            // 
            resources.ApplyResources(this.lblDtccColorMax, "lblDtccColorMax");
            this.lblDtccColorMax.ForeColor = System.Drawing.Color.White;
            this.lblDtccColorMax.Name = "lblDtccColorMax";
            this.lblDtccColorMax.UseMnemonic = false;
            // 
            // trkbDtccColor
            // 
            resources.ApplyResources(this.trkbDtccColor, "trkbDtccColor");
            this.trkbDtccColor.LargeChange = 1;
            this.trkbDtccColor.Maximum = 255;
            this.trkbDtccColor.Name = "trkbDtccColor";
            this.trkbDtccColor.SmallChange = 0;
            this.trkbDtccColor.TickFrequency = 0;
            this.trkbDtccColor.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbDtccColor.Value = 128;
            this.trkbDtccColor.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblDtccColor
            // 
            resources.ApplyResources(this.lblDtccColor, "lblDtccColor");
            this.lblDtccColor.ForeColor = System.Drawing.Color.White;
            this.lblDtccColor.Name = "lblDtccColor";
            this.lblDtccColor.UseMnemonic = false;
            // 
            // pnlDtccBrightness
            // 
            this.pnlDtccBrightness.Controls.Add(this.lblDtccBrightnessMin);
            this.pnlDtccBrightness.Controls.Add(this.trkbDtccBrightness);
            this.pnlDtccBrightness.Controls.Add(this.lblDtccBrightnessMax);
            this.pnlDtccBrightness.Controls.Add(this.lblDtccBrightness);
            resources.ApplyResources(this.pnlDtccBrightness, "pnlDtccBrightness");
            this.pnlDtccBrightness.Name = "pnlDtccBrightness";
            // 
            // lblDtccBrightnessMin
            // 
            resources.ApplyResources(this.lblDtccBrightnessMin, "lblDtccBrightnessMin");
            this.lblDtccBrightnessMin.ForeColor = System.Drawing.Color.White;
            this.lblDtccBrightnessMin.Name = "lblDtccBrightnessMin";
            this.lblDtccBrightnessMin.UseMnemonic = false;
            // 
            // trkbDtccBrightness
            // 
            resources.ApplyResources(this.trkbDtccBrightness, "trkbDtccBrightness");
            this.trkbDtccBrightness.LargeChange = 1;
            this.trkbDtccBrightness.Maximum = 255;
            this.trkbDtccBrightness.Name = "trkbDtccBrightness";
            this.trkbDtccBrightness.SmallChange = 0;
            this.trkbDtccBrightness.TickFrequency = 0;
            this.trkbDtccBrightness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbDtccBrightness.Value = 128;
            this.trkbDtccBrightness.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblDtccBrightnessMax
            // 
            resources.ApplyResources(this.lblDtccBrightnessMax, "lblDtccBrightnessMax");
            this.lblDtccBrightnessMax.ForeColor = System.Drawing.Color.White;
            this.lblDtccBrightnessMax.Name = "lblDtccBrightnessMax";
            this.lblDtccBrightnessMax.UseMnemonic = false;
            // 
            // lblDtccBrightness
            // 
            resources.ApplyResources(this.lblDtccBrightness, "lblDtccBrightness");
            this.lblDtccBrightness.ForeColor = System.Drawing.Color.White;
            this.lblDtccBrightness.Name = "lblDtccBrightness";
            this.lblDtccBrightness.UseMnemonic = false;
            // 
            // pnlDtccEnhancement
            // 
            this.pnlDtccEnhancement.Controls.Add(this.lblDtccLevelMin);
            this.pnlDtccEnhancement.Controls.Add(this.trkbDtccLevel);
            this.pnlDtccEnhancement.Controls.Add(this.lblDtccLevelMax);
            this.pnlDtccEnhancement.Controls.Add(this.lblDtccLevel);
            resources.ApplyResources(this.pnlDtccEnhancement, "pnlDtccEnhancement");
            this.pnlDtccEnhancement.Name = "pnlDtccEnhancement";
            // 
            // lblDtccLevelMin
            // 
            resources.ApplyResources(this.lblDtccLevelMin, "lblDtccLevelMin");
            this.lblDtccLevelMin.ForeColor = System.Drawing.Color.White;
            this.lblDtccLevelMin.Name = "lblDtccLevelMin";
            this.lblDtccLevelMin.UseMnemonic = false;
            // 
            // trkbDtccLevel
            // 
            resources.ApplyResources(this.trkbDtccLevel, "trkbDtccLevel");
            this.trkbDtccLevel.LargeChange = 1;
            this.trkbDtccLevel.Maximum = 255;
            this.trkbDtccLevel.Name = "trkbDtccLevel";
            this.trkbDtccLevel.SmallChange = 0;
            this.trkbDtccLevel.TickFrequency = 0;
            this.trkbDtccLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbDtccLevel.Value = 128;
            this.trkbDtccLevel.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblDtccLevelMax
            // 
            resources.ApplyResources(this.lblDtccLevelMax, "lblDtccLevelMax");
            this.lblDtccLevelMax.ForeColor = System.Drawing.Color.White;
            this.lblDtccLevelMax.Name = "lblDtccLevelMax";
            this.lblDtccLevelMax.UseMnemonic = false;
            // 
            // lblDtccLevel
            // 
            resources.ApplyResources(this.lblDtccLevel, "lblDtccLevel");
            this.lblDtccLevel.ForeColor = System.Drawing.Color.White;
            this.lblDtccLevel.Name = "lblDtccLevel";
            this.lblDtccLevel.UseMnemonic = false;
            // 
            // pnlDtccMode
            // 
            this.pnlDtccMode.Controls.Add(this.cboDtccMode);
            this.pnlDtccMode.Controls.Add(this.lblDtccMode);
            resources.ApplyResources(this.pnlDtccMode, "pnlDtccMode");
            this.pnlDtccMode.Name = "pnlDtccMode";
            // 
            // cboDtccMode
            // 
            this.cboDtccMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDtccMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboDtccMode, "cboDtccMode");
            this.cboDtccMode.Name = "cboDtccMode";
            this.cboDtccMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lblDtccMode
            // 
            resources.ApplyResources(this.lblDtccMode, "lblDtccMode");
            this.lblDtccMode.ForeColor = System.Drawing.Color.White;
            this.lblDtccMode.Name = "lblDtccMode";
            this.lblDtccMode.UseMnemonic = false;
            // 
            // pnlDtcc
            // 
            this.pnlDtcc.Controls.Add(this.rbtnDtccEnable);
            this.pnlDtcc.Controls.Add(this.rbtnDtccDisable);
            this.pnlDtcc.Controls.Add(this.lblDtcc);
            resources.ApplyResources(this.pnlDtcc, "pnlDtcc");
            this.pnlDtcc.Name = "pnlDtcc";
            // 
            // rbtnDtccEnable
            // 
            resources.ApplyResources(this.rbtnDtccEnable, "rbtnDtccEnable");
            this.rbtnDtccEnable.ForeColor = System.Drawing.Color.White;
            this.rbtnDtccEnable.Name = "rbtnDtccEnable";
            this.rbtnDtccEnable.UseMnemonic = false;
            this.rbtnDtccEnable.UseVisualStyleBackColor = true;
            this.rbtnDtccEnable.CheckedChanged += new System.EventHandler(this.RadioButtonRestart_CheckedChanged);
            // 
            // rbtnDtccDisable
            // 
            resources.ApplyResources(this.rbtnDtccDisable, "rbtnDtccDisable");
            this.rbtnDtccDisable.Checked = true;
            this.rbtnDtccDisable.ForeColor = System.Drawing.Color.White;
            this.rbtnDtccDisable.Name = "rbtnDtccDisable";
            this.rbtnDtccDisable.TabStop = true;
            this.rbtnDtccDisable.UseMnemonic = false;
            this.rbtnDtccDisable.UseVisualStyleBackColor = true;
            this.rbtnDtccDisable.CheckedChanged += new System.EventHandler(this.RadioButtonRestart_CheckedChanged);
            // 
            // lblDtcc
            // 
            resources.ApplyResources(this.lblDtcc, "lblDtcc");
            this.lblDtcc.ForeColor = System.Drawing.Color.White;
            this.lblDtcc.Name = "lblDtcc";
            this.lblDtcc.UseMnemonic = false;
            // 
            // tbpFrmsyn
            // 
            this.tbpFrmsyn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tbpFrmsyn.Controls.Add(this.grpiFrmsynMovingObject);
            this.tbpFrmsyn.Controls.Add(this.grpiFrmsynFrameMotion);
            this.tbpFrmsyn.Controls.Add(this.pnlFrmsynNoiseLevel);
            this.tbpFrmsyn.Controls.Add(this.pnlFrmsyn);
            resources.ApplyResources(this.tbpFrmsyn, "tbpFrmsyn");
            this.tbpFrmsyn.Name = "tbpFrmsyn";
            // 
            // grpiFrmsynMovingObject
            // 
            this.grpiFrmsynMovingObject.Controls.Add(this.pnlFrmsynDetectLevel);
            this.grpiFrmsynMovingObject.Controls.Add(this.pnlFrmsynDetectMode);
            resources.ApplyResources(this.grpiFrmsynMovingObject, "grpiFrmsynMovingObject");
            this.grpiFrmsynMovingObject.ForeColor = System.Drawing.Color.White;
            this.grpiFrmsynMovingObject.Name = "grpiFrmsynMovingObject";
            this.grpiFrmsynMovingObject.TabStop = false;
            // 
            // pnlFrmsynDetectLevel
            // 
            this.pnlFrmsynDetectLevel.Controls.Add(this.trkbFrmsynDetectLevel);
            this.pnlFrmsynDetectLevel.Controls.Add(this.lblFrmsynDetectLevelMax);
            this.pnlFrmsynDetectLevel.Controls.Add(this.lblFrmsynDetectLevelMin);
            this.pnlFrmsynDetectLevel.Controls.Add(this.lblFrmsynDetectLevel);
            resources.ApplyResources(this.pnlFrmsynDetectLevel, "pnlFrmsynDetectLevel");
            this.pnlFrmsynDetectLevel.Name = "pnlFrmsynDetectLevel";
            // 
            // trkbFrmsynDetectLevel
            // 
            resources.ApplyResources(this.trkbFrmsynDetectLevel, "trkbFrmsynDetectLevel");
            this.trkbFrmsynDetectLevel.LargeChange = 1;
            this.trkbFrmsynDetectLevel.Maximum = 15;
            this.trkbFrmsynDetectLevel.Name = "trkbFrmsynDetectLevel";
            this.trkbFrmsynDetectLevel.SmallChange = 0;
            this.trkbFrmsynDetectLevel.TickFrequency = 0;
            this.trkbFrmsynDetectLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbFrmsynDetectLevel.Value = 7;
            this.trkbFrmsynDetectLevel.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblFrmsynDetectLevelMax
            // 
            resources.ApplyResources(this.lblFrmsynDetectLevelMax, "lblFrmsynDetectLevelMax");
            this.lblFrmsynDetectLevelMax.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynDetectLevelMax.Name = "lblFrmsynDetectLevelMax";
            this.lblFrmsynDetectLevelMax.UseMnemonic = false;
            // 
            // lblFrmsynDetectLevelMin
            // 
            resources.ApplyResources(this.lblFrmsynDetectLevelMin, "lblFrmsynDetectLevelMin");
            this.lblFrmsynDetectLevelMin.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynDetectLevelMin.Name = "lblFrmsynDetectLevelMin";
            this.lblFrmsynDetectLevelMin.UseMnemonic = false;
            // 
            // lblFrmsynDetectLevel
            // 
            resources.ApplyResources(this.lblFrmsynDetectLevel, "lblFrmsynDetectLevel");
            this.lblFrmsynDetectLevel.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynDetectLevel.Name = "lblFrmsynDetectLevel";
            this.lblFrmsynDetectLevel.UseMnemonic = false;
            // 
            // pnlFrmsynDetectMode
            // 
            this.pnlFrmsynDetectMode.Controls.Add(this.rbtnFrmsynSubjectEnable);
            this.pnlFrmsynDetectMode.Controls.Add(this.rbtnFrmsynSubjectDiseble);
            this.pnlFrmsynDetectMode.Controls.Add(this.lblFrmsynDetectMode);
            resources.ApplyResources(this.pnlFrmsynDetectMode, "pnlFrmsynDetectMode");
            this.pnlFrmsynDetectMode.Name = "pnlFrmsynDetectMode";
            // 
            // rbtnFrmsynSubjectEnable
            // 
            resources.ApplyResources(this.rbtnFrmsynSubjectEnable, "rbtnFrmsynSubjectEnable");
            this.rbtnFrmsynSubjectEnable.ForeColor = System.Drawing.Color.White;
            this.rbtnFrmsynSubjectEnable.Name = "rbtnFrmsynSubjectEnable";
            this.rbtnFrmsynSubjectEnable.TabStop = true;
            this.rbtnFrmsynSubjectEnable.UseMnemonic = false;
            this.rbtnFrmsynSubjectEnable.UseVisualStyleBackColor = true;
            this.rbtnFrmsynSubjectEnable.CheckedChanged += new System.EventHandler(this.RadioButtonSetOnly_CheckedChanged);
            // 
            // rbtnFrmsynSubjectDiseble
            // 
            resources.ApplyResources(this.rbtnFrmsynSubjectDiseble, "rbtnFrmsynSubjectDiseble");
            this.rbtnFrmsynSubjectDiseble.Checked = true;
            this.rbtnFrmsynSubjectDiseble.ForeColor = System.Drawing.Color.White;
            this.rbtnFrmsynSubjectDiseble.Name = "rbtnFrmsynSubjectDiseble";
            this.rbtnFrmsynSubjectDiseble.TabStop = true;
            this.rbtnFrmsynSubjectDiseble.UseMnemonic = false;
            this.rbtnFrmsynSubjectDiseble.UseVisualStyleBackColor = true;
            this.rbtnFrmsynSubjectDiseble.CheckedChanged += new System.EventHandler(this.RadioButtonSetOnly_CheckedChanged);
            // 
            // lblFrmsynDetectMode
            // 
            resources.ApplyResources(this.lblFrmsynDetectMode, "lblFrmsynDetectMode");
            this.lblFrmsynDetectMode.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynDetectMode.Name = "lblFrmsynDetectMode";
            this.lblFrmsynDetectMode.UseMnemonic = false;
            // 
            // grpiFrmsynFrameMotion
            // 
            this.grpiFrmsynFrameMotion.Controls.Add(this.pnlFrmsynRange);
            this.grpiFrmsynFrameMotion.Controls.Add(this.pnlFrmsynPrecision);
            this.grpiFrmsynFrameMotion.Controls.Add(this.pnlFrmsynType);
            resources.ApplyResources(this.grpiFrmsynFrameMotion, "grpiFrmsynFrameMotion");
            this.grpiFrmsynFrameMotion.ForeColor = System.Drawing.Color.White;
            this.grpiFrmsynFrameMotion.Name = "grpiFrmsynFrameMotion";
            this.grpiFrmsynFrameMotion.TabStop = false;
            // 
            // pnlFrmsynRange
            // 
            this.pnlFrmsynRange.Controls.Add(this.trkbFrmsynRange);
            this.pnlFrmsynRange.Controls.Add(this.lblFrmsynRangeMax);
            this.pnlFrmsynRange.Controls.Add(this.lblFrmsynRangeMin);
            this.pnlFrmsynRange.Controls.Add(this.lblFrmsynRange);
            resources.ApplyResources(this.pnlFrmsynRange, "pnlFrmsynRange");
            this.pnlFrmsynRange.Name = "pnlFrmsynRange";
            // 
            // trkbFrmsynRange
            // 
            resources.ApplyResources(this.trkbFrmsynRange, "trkbFrmsynRange");
            this.trkbFrmsynRange.LargeChange = 1;
            this.trkbFrmsynRange.Maximum = 16;
            this.trkbFrmsynRange.Minimum = 1;
            this.trkbFrmsynRange.Name = "trkbFrmsynRange";
            this.trkbFrmsynRange.SmallChange = 0;
            this.trkbFrmsynRange.TickFrequency = 0;
            this.trkbFrmsynRange.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbFrmsynRange.Value = 8;
            this.trkbFrmsynRange.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblFrmsynRangeMax
            // 
            resources.ApplyResources(this.lblFrmsynRangeMax, "lblFrmsynRangeMax");
            this.lblFrmsynRangeMax.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynRangeMax.Name = "lblFrmsynRangeMax";
            this.lblFrmsynRangeMax.UseMnemonic = false;
            // 
            // lblFrmsynRangeMin
            // 
            resources.ApplyResources(this.lblFrmsynRangeMin, "lblFrmsynRangeMin");
            this.lblFrmsynRangeMin.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynRangeMin.Name = "lblFrmsynRangeMin";
            this.lblFrmsynRangeMin.UseMnemonic = false;
            // 
            // lblFrmsynRange
            // 
            resources.ApplyResources(this.lblFrmsynRange, "lblFrmsynRange");
            this.lblFrmsynRange.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynRange.Name = "lblFrmsynRange";
            this.lblFrmsynRange.UseMnemonic = false;
            // 
            // pnlFrmsynPrecision
            // 
            this.pnlFrmsynPrecision.Controls.Add(this.trkblblFrmsynPrecision);
            this.pnlFrmsynPrecision.Controls.Add(this.lblFrmsynPrecisionMax);
            this.pnlFrmsynPrecision.Controls.Add(this.lblFrmsynPrecisionMin);
            this.pnlFrmsynPrecision.Controls.Add(this.lblFrmsynPrecision);
            resources.ApplyResources(this.pnlFrmsynPrecision, "pnlFrmsynPrecision");
            this.pnlFrmsynPrecision.Name = "pnlFrmsynPrecision";
            // 
            // trkblblFrmsynPrecision
            // 
            resources.ApplyResources(this.trkblblFrmsynPrecision, "trkblblFrmsynPrecision");
            this.trkblblFrmsynPrecision.LargeChange = 1;
            this.trkblblFrmsynPrecision.Maximum = 16;
            this.trkblblFrmsynPrecision.Minimum = 1;
            this.trkblblFrmsynPrecision.Name = "trkblblFrmsynPrecision";
            this.trkblblFrmsynPrecision.SmallChange = 0;
            this.trkblblFrmsynPrecision.TickFrequency = 0;
            this.trkblblFrmsynPrecision.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkblblFrmsynPrecision.Value = 8;
            this.trkblblFrmsynPrecision.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblFrmsynPrecisionMax
            // 
            resources.ApplyResources(this.lblFrmsynPrecisionMax, "lblFrmsynPrecisionMax");
            this.lblFrmsynPrecisionMax.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynPrecisionMax.Name = "lblFrmsynPrecisionMax";
            this.lblFrmsynPrecisionMax.UseMnemonic = false;
            // 
            // lblFrmsynPrecisionMin
            // 
            resources.ApplyResources(this.lblFrmsynPrecisionMin, "lblFrmsynPrecisionMin");
            this.lblFrmsynPrecisionMin.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynPrecisionMin.Name = "lblFrmsynPrecisionMin";
            this.lblFrmsynPrecisionMin.UseMnemonic = false;
            // 
            // lblFrmsynPrecision
            // 
            resources.ApplyResources(this.lblFrmsynPrecision, "lblFrmsynPrecision");
            this.lblFrmsynPrecision.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynPrecision.Name = "lblFrmsynPrecision";
            this.lblFrmsynPrecision.UseMnemonic = false;
            // 
            // pnlFrmsynType
            // 
            this.pnlFrmsynType.Controls.Add(this.cboFrmsynType);
            this.pnlFrmsynType.Controls.Add(this.lblFrmsynType);
            resources.ApplyResources(this.pnlFrmsynType, "pnlFrmsynType");
            this.pnlFrmsynType.Name = "pnlFrmsynType";
            // 
            // cboFrmsynType
            // 
            this.cboFrmsynType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrmsynType.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrmsynType, "cboFrmsynType");
            this.cboFrmsynType.Name = "cboFrmsynType";
            // 
            // lblFrmsynType
            // 
            resources.ApplyResources(this.lblFrmsynType, "lblFrmsynType");
            this.lblFrmsynType.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynType.Name = "lblFrmsynType";
            this.lblFrmsynType.UseMnemonic = false;
            // 
            // pnlFrmsynNoiseLevel
            // 
            this.pnlFrmsynNoiseLevel.Controls.Add(this.trkbFrmsynNoiseLevel);
            this.pnlFrmsynNoiseLevel.Controls.Add(this.lblFrmsynNoiseLevelMax);
            this.pnlFrmsynNoiseLevel.Controls.Add(this.lblFrmsynNoiseLevelMin);
            this.pnlFrmsynNoiseLevel.Controls.Add(this.lblFrmsynNoiseLevel);
            resources.ApplyResources(this.pnlFrmsynNoiseLevel, "pnlFrmsynNoiseLevel");
            this.pnlFrmsynNoiseLevel.Name = "pnlFrmsynNoiseLevel";
            // 
            // trkbFrmsynNoiseLevel
            // 
            resources.ApplyResources(this.trkbFrmsynNoiseLevel, "trkbFrmsynNoiseLevel");
            this.trkbFrmsynNoiseLevel.LargeChange = 1;
            this.trkbFrmsynNoiseLevel.Maximum = 36;
            this.trkbFrmsynNoiseLevel.Name = "trkbFrmsynNoiseLevel";
            this.trkbFrmsynNoiseLevel.SmallChange = 0;
            this.trkbFrmsynNoiseLevel.TickFrequency = 0;
            this.trkbFrmsynNoiseLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbFrmsynNoiseLevel.Value = 18;
            this.trkbFrmsynNoiseLevel.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // lblFrmsynNoiseLevelMax
            // 
            resources.ApplyResources(this.lblFrmsynNoiseLevelMax, "lblFrmsynNoiseLevelMax");
            this.lblFrmsynNoiseLevelMax.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynNoiseLevelMax.Name = "lblFrmsynNoiseLevelMax";
            this.lblFrmsynNoiseLevelMax.UseMnemonic = false;
            // 
            // lblFrmsynNoiseLevelMin
            // 
            resources.ApplyResources(this.lblFrmsynNoiseLevelMin, "lblFrmsynNoiseLevelMin");
            this.lblFrmsynNoiseLevelMin.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynNoiseLevelMin.Name = "lblFrmsynNoiseLevelMin";
            this.lblFrmsynNoiseLevelMin.UseMnemonic = false;
            // 
            // lblFrmsynNoiseLevel
            // 
            resources.ApplyResources(this.lblFrmsynNoiseLevel, "lblFrmsynNoiseLevel");
            this.lblFrmsynNoiseLevel.ForeColor = System.Drawing.Color.White;
            this.lblFrmsynNoiseLevel.Name = "lblFrmsynNoiseLevel";
            this.lblFrmsynNoiseLevel.UseMnemonic = false;
            // 
            // pnlFrmsyn
            // 
            this.pnlFrmsyn.Controls.Add(this.rbtnFrmsynEnable);
            this.pnlFrmsyn.Controls.Add(this.rbtnFrmsynDiseble);
            this.pnlFrmsyn.Controls.Add(this.lblFrmsyn);
            resources.ApplyResources(this.pnlFrmsyn, "pnlFrmsyn");
            this.pnlFrmsyn.Name = "pnlFrmsyn";
            // 
            // rbtnFrmsynEnable
            // 
            resources.ApplyResources(this.rbtnFrmsynEnable, "rbtnFrmsynEnable");
            this.rbtnFrmsynEnable.ForeColor = System.Drawing.Color.White;
            this.rbtnFrmsynEnable.Name = "rbtnFrmsynEnable";
            this.rbtnFrmsynEnable.TabStop = true;
            this.rbtnFrmsynEnable.UseMnemonic = false;
            this.rbtnFrmsynEnable.UseVisualStyleBackColor = true;
            this.rbtnFrmsynEnable.CheckedChanged += new System.EventHandler(this.RadioButtonRestart_CheckedChanged);
            // 
            // rbtnFrmsynDiseble
            // 
            resources.ApplyResources(this.rbtnFrmsynDiseble, "rbtnFrmsynDiseble");
            this.rbtnFrmsynDiseble.Checked = true;
            this.rbtnFrmsynDiseble.ForeColor = System.Drawing.Color.White;
            this.rbtnFrmsynDiseble.Name = "rbtnFrmsynDiseble";
            this.rbtnFrmsynDiseble.TabStop = true;
            this.rbtnFrmsynDiseble.UseMnemonic = false;
            this.rbtnFrmsynDiseble.UseVisualStyleBackColor = true;
            this.rbtnFrmsynDiseble.CheckedChanged += new System.EventHandler(this.RadioButtonRestart_CheckedChanged);
            // 
            // lblFrmsyn
            // 
            resources.ApplyResources(this.lblFrmsyn, "lblFrmsyn");
            this.lblFrmsyn.ForeColor = System.Drawing.Color.White;
            this.lblFrmsyn.Name = "lblFrmsyn";
            this.lblFrmsyn.UseMnemonic = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAfter);
            this.groupBox1.Controls.Add(this.lblBefore);
            this.groupBox1.Controls.Add(this.picAfterImage);
            this.groupBox1.Controls.Add(this.picBeforeImage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblAfter
            // 
            resources.ApplyResources(this.lblAfter, "lblAfter");
            this.lblAfter.Name = "lblAfter";
            this.lblAfter.UseMnemonic = false;
            // 
            // lblBefore
            // 
            resources.ApplyResources(this.lblBefore, "lblBefore");
            this.lblBefore.Name = "lblBefore";
            this.lblBefore.UseMnemonic = false;
            // 
            // picAfterImage
            // 
            this.picAfterImage.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picAfterImage, "picAfterImage");
            this.picAfterImage.Name = "picAfterImage";
            this.picAfterImage.TabStop = false;
            // 
            // picBeforeImage
            // 
            this.picBeforeImage.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picBeforeImage, "picBeforeImage");
            this.picBeforeImage.Name = "picBeforeImage";
            this.picBeforeImage.TabStop = false;
            this.picBeforeImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBeforeImage_MouseDown);
            this.picBeforeImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBeforeImage_MouseMove);
            this.picBeforeImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBeforeImage_MouseUp);
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.txtUserName);
            resources.ApplyResources(this.grpName, "grpName");
            this.grpName.ForeColor = System.Drawing.Color.White;
            this.grpName.Name = "grpName";
            this.grpName.TabStop = false;
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // VisibilityEnhancementForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabEnhancement);
            this.Controls.Add(this.grpName);
            this.Controls.Add(this.grpiSetting);
            this.Controls.Add(this.grpiSelectVisibilityEnhancement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "VisibilityEnhancementForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VisibilityEnhancementForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VisibilityEnhancementForm_FormClosed);
            this.Load += new System.EventHandler(this.VisibilityEnhancementForm_Load);
            this.grpiSelectVisibilityEnhancement.ResumeLayout(false);
            this.grpiSelectVisibilityEnhancement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbEnhancement)).EndInit();
            this.grpiSetting.ResumeLayout(false);
            this.grpiSetting.PerformLayout();
            this.tabEnhancement.ResumeLayout(false);
            this.tbpSnow.ResumeLayout(false);
            this.pnlSnowEnhancement.ResumeLayout(false);
            this.pnlSnowEnhancement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbSnowEnhancement)).EndInit();
            this.pnlSnowMode.ResumeLayout(false);
            this.pnlSnowMode.PerformLayout();
            this.pnlSnow.ResumeLayout(false);
            this.pnlSnow.PerformLayout();
            this.tbpDtcc.ResumeLayout(false);
            this.pnlDtccSize.ResumeLayout(false);
            this.pnlDtccSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccSize)).EndInit();
            this.pnlColorLevel.ResumeLayout(false);
            this.pnlColorLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccColor)).EndInit();
            this.pnlDtccBrightness.ResumeLayout(false);
            this.pnlDtccBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccBrightness)).EndInit();
            this.pnlDtccEnhancement.ResumeLayout(false);
            this.pnlDtccEnhancement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbDtccLevel)).EndInit();
            this.pnlDtccMode.ResumeLayout(false);
            this.pnlDtccMode.PerformLayout();
            this.pnlDtcc.ResumeLayout(false);
            this.pnlDtcc.PerformLayout();
            this.tbpFrmsyn.ResumeLayout(false);
            this.grpiFrmsynMovingObject.ResumeLayout(false);
            this.pnlFrmsynDetectLevel.ResumeLayout(false);
            this.pnlFrmsynDetectLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbFrmsynDetectLevel)).EndInit();
            this.pnlFrmsynDetectMode.ResumeLayout(false);
            this.pnlFrmsynDetectMode.PerformLayout();
            this.grpiFrmsynFrameMotion.ResumeLayout(false);
            this.pnlFrmsynRange.ResumeLayout(false);
            this.pnlFrmsynRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbFrmsynRange)).EndInit();
            this.pnlFrmsynPrecision.ResumeLayout(false);
            this.pnlFrmsynPrecision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkblblFrmsynPrecision)).EndInit();
            this.pnlFrmsynType.ResumeLayout(false);
            this.pnlFrmsynType.PerformLayout();
            this.pnlFrmsynNoiseLevel.ResumeLayout(false);
            this.pnlFrmsynNoiseLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbFrmsynNoiseLevel)).EndInit();
            this.pnlFrmsyn.ResumeLayout(false);
            this.pnlFrmsyn.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAfterImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBeforeImage)).EndInit();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpiSelectVisibilityEnhancement;
        private System.Windows.Forms.RadioButton rbtnDarkness;
        private System.Windows.Forms.RadioButton rbtnBacklight;
        private System.Windows.Forms.RadioButton rbtnMist;
        private System.Windows.Forms.RadioButton rbtnSnowAndRain;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblEnhancementMax;
        private System.Windows.Forms.Label lblEnhancementDefault;
        private System.Windows.Forms.Label lblEnhancementMin;
        private System.Windows.Forms.Label lblEnhancement;
        private System.Windows.Forms.TrackBar trkbEnhancement;
        private System.Windows.Forms.GroupBox grpiSetting;
        private System.Windows.Forms.TabControl tabEnhancement;
        private System.Windows.Forms.TabPage tbpDtcc;
        private System.Windows.Forms.TabPage tbpFrmsyn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox picAfterImage;
        private System.Windows.Forms.PictureBox picBeforeImage;
        private System.Windows.Forms.Label lblAfter;
        private System.Windows.Forms.Label lblBefore;
        private System.Windows.Forms.TabPage tbpSnow;
        private System.Windows.Forms.Panel pnlSnowMode;
        private System.Windows.Forms.RadioButton rbtnSnowNormalMode;
        private System.Windows.Forms.RadioButton rbtnSnowBlizzardMode;
        private System.Windows.Forms.Label lblSnowMode;
        private System.Windows.Forms.Panel pnlSnow;
        private System.Windows.Forms.RadioButton rbtnSnowEnable;
        private System.Windows.Forms.RadioButton rbtnSnowDisable;
        private System.Windows.Forms.Label lblSnow;
        private System.Windows.Forms.Panel pnlSnowEnhancement;
        private System.Windows.Forms.Label lblSnowMax;
        private System.Windows.Forms.Label lblSnowDefault;
        private System.Windows.Forms.Label lblSnowMin;
        private System.Windows.Forms.TrackBar trkbSnowEnhancement;
        private System.Windows.Forms.Label lblSnowEnhancement;
        private System.Windows.Forms.Panel pnlFrmsynNoiseLevel;
        private System.Windows.Forms.TrackBar trkbFrmsynNoiseLevel;
        private System.Windows.Forms.Label lblFrmsynNoiseLevelMax;
        private System.Windows.Forms.Label lblFrmsynNoiseLevelMin;
        private System.Windows.Forms.Label lblFrmsynNoiseLevel;
        private System.Windows.Forms.Panel pnlFrmsyn;
        private System.Windows.Forms.RadioButton rbtnFrmsynEnable;
        private System.Windows.Forms.RadioButton rbtnFrmsynDiseble;
        private System.Windows.Forms.Label lblFrmsyn;
        private System.Windows.Forms.Panel pnlDtccSize;
        private System.Windows.Forms.TrackBar trkbDtccSize;
        private System.Windows.Forms.Label lblDtccSizeMin;
        private System.Windows.Forms.Label lblDtccSize;
        private System.Windows.Forms.Panel pnlColorLevel;
        private System.Windows.Forms.TrackBar trkbDtccColor;
        private System.Windows.Forms.Label lblDtccColor;
        private System.Windows.Forms.Panel pnlDtccBrightness;
        private System.Windows.Forms.TrackBar trkbDtccBrightness;
        private System.Windows.Forms.Label lblDtccBrightnessMax;
        private System.Windows.Forms.Label lblDtccBrightness;
        private System.Windows.Forms.Panel pnlDtccEnhancement;
        private System.Windows.Forms.TrackBar trkbDtccLevel;
        private System.Windows.Forms.Label lblDtccLevelMax;
        private System.Windows.Forms.Label lblDtccLevel;
        private System.Windows.Forms.Panel pnlDtccMode;
        private System.Windows.Forms.Label lblDtccMode;
        private System.Windows.Forms.Panel pnlDtcc;
        private System.Windows.Forms.RadioButton rbtnDtccEnable;
        private System.Windows.Forms.RadioButton rbtnDtccDisable;
        private System.Windows.Forms.Label lblDtcc;
        private System.Windows.Forms.Label lblDtccSizeMax;
        private System.Windows.Forms.Label lblDtccColorMax;
        private System.Windows.Forms.Label lblDtccColorMin;
        private System.Windows.Forms.Label lblDtccBrightnessMin;
        private System.Windows.Forms.Label lblDtccLevelMin;
        private System.Windows.Forms.Label lblTemplateMode;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.RadioButton rbtnMaskEnable;
        private System.Windows.Forms.RadioButton rbtnMaskDisable;
        private System.Windows.Forms.Label lblMaskRemark;
        private System.Windows.Forms.Button btnMaskDelete;
        private System.Windows.Forms.ComboBox cboDtccMode;
        private System.Windows.Forms.GroupBox grpiFrmsynMovingObject;
        private System.Windows.Forms.Panel pnlFrmsynDetectLevel;
        private System.Windows.Forms.TrackBar trkbFrmsynDetectLevel;
        private System.Windows.Forms.Label lblFrmsynDetectLevelMax;
        private System.Windows.Forms.Label lblFrmsynDetectLevelMin;
        private System.Windows.Forms.Label lblFrmsynDetectLevel;
        private System.Windows.Forms.Panel pnlFrmsynDetectMode;
        private System.Windows.Forms.RadioButton rbtnFrmsynSubjectEnable;
        private System.Windows.Forms.RadioButton rbtnFrmsynSubjectDiseble;
        private System.Windows.Forms.Label lblFrmsynDetectMode;
        private System.Windows.Forms.GroupBox grpiFrmsynFrameMotion;
        private System.Windows.Forms.Panel pnlFrmsynRange;
        private System.Windows.Forms.TrackBar trkbFrmsynRange;
        private System.Windows.Forms.Label lblFrmsynRangeMax;
        private System.Windows.Forms.Label lblFrmsynRangeMin;
        private System.Windows.Forms.Label lblFrmsynRange;
        private System.Windows.Forms.Panel pnlFrmsynPrecision;
        private System.Windows.Forms.TrackBar trkblblFrmsynPrecision;
        private System.Windows.Forms.Label lblFrmsynPrecisionMax;
        private System.Windows.Forms.Label lblFrmsynPrecisionMin;
        private System.Windows.Forms.Label lblFrmsynPrecision;
        private System.Windows.Forms.Panel pnlFrmsynType;
        private System.Windows.Forms.ComboBox cboFrmsynType;
        private System.Windows.Forms.Label lblFrmsynType;
        private System.Windows.Forms.Panel pnlButtons;
    }
}
