namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class VisibilityEnhancementSelectForm
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisibilityEnhancementSelectForm));
            this.grpiSelectVisibilityEnhancement = new System.Windows.Forms.GroupBox();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnCustom = new System.Windows.Forms.Button();
            this.lblEnhancementMax = new System.Windows.Forms.Label();
            this.lblEnhancementMin = new System.Windows.Forms.Label();
            this.lblGuide = new System.Windows.Forms.Label();
            this.lblEnhancement = new System.Windows.Forms.Label();
            this.trkbEnhancement = new System.Windows.Forms.TrackBar();
            this.lblEnhancementDefault = new System.Windows.Forms.Label();
            this.grModeSelect = new System.Windows.Forms.GroupBox();
            this.lblBar = new System.Windows.Forms.Label();
            this.rbtnNoProcessing = new System.Windows.Forms.RadioButton();
            this.rbtnEnhancementUser4 = new System.Windows.Forms.RadioButton();
            this.rbtnEnhancementUser3 = new System.Windows.Forms.RadioButton();
            this.rbtnEnhancementUser2 = new System.Windows.Forms.RadioButton();
            this.rbtnEnhancementUser1 = new System.Windows.Forms.RadioButton();
            this.rbtnDarkness = new System.Windows.Forms.RadioButton();
            this.rbtnBacklight = new System.Windows.Forms.RadioButton();
            this.rbtnMist = new System.Windows.Forms.RadioButton();
            this.rbtnSnowAndRain = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.grpiSelectVisibilityEnhancement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbEnhancement)).BeginInit();
            this.grModeSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpiSelectVisibilityEnhancement
            // 
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.btnInit);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.btnCustom);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancementMax);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancementMin);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblGuide);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancement);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.trkbEnhancement);
            this.grpiSelectVisibilityEnhancement.Controls.Add(this.lblEnhancementDefault);
            resources.ApplyResources(this.grpiSelectVisibilityEnhancement, "grpiSelectVisibilityEnhancement");
            this.grpiSelectVisibilityEnhancement.ForeColor = System.Drawing.Color.White;
            this.grpiSelectVisibilityEnhancement.Name = "grpiSelectVisibilityEnhancement";
            this.grpiSelectVisibilityEnhancement.TabStop = false;
            // 
            // btnInit
            // 
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.ForeColor = System.Drawing.Color.Black;
            this.btnInit.Name = "btnInit";
            this.btnInit.UseMnemonic = false;
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnCustom
            // 
            resources.ApplyResources(this.btnCustom, "btnCustom");
            this.btnCustom.ForeColor = System.Drawing.Color.Black;
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.UseMnemonic = false;
            this.btnCustom.UseVisualStyleBackColor = true;
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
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
            // lblGuide
            // 
            this.lblGuide.AutoEllipsis = true;
            resources.ApplyResources(this.lblGuide, "lblGuide");
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.UseMnemonic = false;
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
            this.trkbEnhancement.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkbEnhancement.Value = 4;
            this.trkbEnhancement.ValueChanged += new System.EventHandler(this.trkbEnhancement_ValueChanged);
            // 
            // lblEnhancementDefault
            // 
            resources.ApplyResources(this.lblEnhancementDefault, "lblEnhancementDefault");
            this.lblEnhancementDefault.Name = "lblEnhancementDefault";
            this.lblEnhancementDefault.UseMnemonic = false;
            // 
            // grModeSelect
            // 
            this.grModeSelect.Controls.Add(this.lblBar);
            this.grModeSelect.Controls.Add(this.rbtnNoProcessing);
            this.grModeSelect.Controls.Add(this.rbtnEnhancementUser4);
            this.grModeSelect.Controls.Add(this.rbtnEnhancementUser3);
            this.grModeSelect.Controls.Add(this.rbtnEnhancementUser2);
            this.grModeSelect.Controls.Add(this.rbtnEnhancementUser1);
            this.grModeSelect.Controls.Add(this.rbtnDarkness);
            this.grModeSelect.Controls.Add(this.rbtnBacklight);
            this.grModeSelect.Controls.Add(this.rbtnMist);
            this.grModeSelect.Controls.Add(this.rbtnSnowAndRain);
            resources.ApplyResources(this.grModeSelect, "grModeSelect");
            this.grModeSelect.ForeColor = System.Drawing.Color.White;
            this.grModeSelect.Name = "grModeSelect";
            this.grModeSelect.TabStop = false;
            // 
            // lblBar
            // 
            this.lblBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBar, "lblBar");
            this.lblBar.Name = "lblBar";
            this.lblBar.UseMnemonic = false;
            // 
            // rbtnNoProcessing
            // 
            this.rbtnNoProcessing.Checked = true;
            resources.ApplyResources(this.rbtnNoProcessing, "rbtnNoProcessing");
            this.rbtnNoProcessing.Name = "rbtnNoProcessing";
            this.rbtnNoProcessing.TabStop = true;
            this.rbtnNoProcessing.UseMnemonic = false;
            this.rbtnNoProcessing.UseVisualStyleBackColor = true;
            this.rbtnNoProcessing.CheckedChanged += new System.EventHandler(this.rbtnNoProcessing_CheckedChanged);
            // 
            // rbtnEnhancementUser4
            // 
            resources.ApplyResources(this.rbtnEnhancementUser4, "rbtnEnhancementUser4");
            this.rbtnEnhancementUser4.Name = "rbtnEnhancementUser4";
            this.rbtnEnhancementUser4.UseMnemonic = false;
            this.rbtnEnhancementUser4.UseVisualStyleBackColor = true;
            this.rbtnEnhancementUser4.CheckedChanged += new System.EventHandler(this.RadioButtonUser_CheckedChanged);
            // 
            // rbtnEnhancementUser3
            // 
            resources.ApplyResources(this.rbtnEnhancementUser3, "rbtnEnhancementUser3");
            this.rbtnEnhancementUser3.Name = "rbtnEnhancementUser3";
            this.rbtnEnhancementUser3.UseMnemonic = false;
            this.rbtnEnhancementUser3.UseVisualStyleBackColor = true;
            this.rbtnEnhancementUser3.CheckedChanged += new System.EventHandler(this.RadioButtonUser_CheckedChanged);
            // 
            // rbtnEnhancementUser2
            // 
            resources.ApplyResources(this.rbtnEnhancementUser2, "rbtnEnhancementUser2");
            this.rbtnEnhancementUser2.Name = "rbtnEnhancementUser2";
            this.rbtnEnhancementUser2.UseMnemonic = false;
            this.rbtnEnhancementUser2.UseVisualStyleBackColor = true;
            this.rbtnEnhancementUser2.CheckedChanged += new System.EventHandler(this.RadioButtonUser_CheckedChanged);
            // 
            // rbtnEnhancementUser1
            // 
            resources.ApplyResources(this.rbtnEnhancementUser1, "rbtnEnhancementUser1");
            this.rbtnEnhancementUser1.Name = "rbtnEnhancementUser1";
            this.rbtnEnhancementUser1.UseMnemonic = false;
            this.rbtnEnhancementUser1.UseVisualStyleBackColor = true;
            this.rbtnEnhancementUser1.CheckedChanged += new System.EventHandler(this.RadioButtonUser_CheckedChanged);
            // 
            // rbtnDarkness
            // 
            resources.ApplyResources(this.rbtnDarkness, "rbtnDarkness");
            this.rbtnDarkness.Name = "rbtnDarkness";
            this.rbtnDarkness.UseMnemonic = false;
            this.rbtnDarkness.UseVisualStyleBackColor = true;
            this.rbtnDarkness.CheckedChanged += new System.EventHandler(this.RadioButtonTemplate_CheckedChanged);
            // 
            // rbtnBacklight
            // 
            resources.ApplyResources(this.rbtnBacklight, "rbtnBacklight");
            this.rbtnBacklight.Name = "rbtnBacklight";
            this.rbtnBacklight.UseMnemonic = false;
            this.rbtnBacklight.UseVisualStyleBackColor = true;
            this.rbtnBacklight.CheckedChanged += new System.EventHandler(this.RadioButtonTemplate_CheckedChanged);
            // 
            // rbtnMist
            // 
            resources.ApplyResources(this.rbtnMist, "rbtnMist");
            this.rbtnMist.Name = "rbtnMist";
            this.rbtnMist.UseMnemonic = false;
            this.rbtnMist.UseVisualStyleBackColor = true;
            this.rbtnMist.CheckedChanged += new System.EventHandler(this.RadioButtonTemplate_CheckedChanged);
            // 
            // rbtnSnowAndRain
            // 
            resources.ApplyResources(this.rbtnSnowAndRain, "rbtnSnowAndRain");
            this.rbtnSnowAndRain.Name = "rbtnSnowAndRain";
            this.rbtnSnowAndRain.UseMnemonic = false;
            this.rbtnSnowAndRain.UseVisualStyleBackColor = true;
            this.rbtnSnowAndRain.CheckedChanged += new System.EventHandler(this.RadioButtonTemplate_CheckedChanged);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseMnemonic = false;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // VisibilityEnhancementSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grModeSelect);
            this.Controls.Add(this.grpiSelectVisibilityEnhancement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "VisibilityEnhancementSelectForm";
            this.Load += new System.EventHandler(this.VisibilityEnhancementSelectForm_Load);
            this.Shown += new System.EventHandler(this.VisibilityEnhancementSelectForm_Shown);
            this.grpiSelectVisibilityEnhancement.ResumeLayout(false);
            this.grpiSelectVisibilityEnhancement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkbEnhancement)).EndInit();
            this.grModeSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpiSelectVisibilityEnhancement;
        private System.Windows.Forms.Label lblEnhancementMax;
        private System.Windows.Forms.Label lblEnhancementDefault;
        private System.Windows.Forms.Label lblEnhancementMin;
        private System.Windows.Forms.Label lblEnhancement;
        private System.Windows.Forms.TrackBar trkbEnhancement;
        private System.Windows.Forms.GroupBox grModeSelect;
        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.RadioButton rbtnNoProcessing;
        private System.Windows.Forms.RadioButton rbtnEnhancementUser4;
        private System.Windows.Forms.RadioButton rbtnEnhancementUser3;
        private System.Windows.Forms.RadioButton rbtnEnhancementUser2;
        private System.Windows.Forms.RadioButton rbtnEnhancementUser1;
        private System.Windows.Forms.RadioButton rbtnDarkness;
        private System.Windows.Forms.RadioButton rbtnBacklight;
        private System.Windows.Forms.RadioButton rbtnMist;
        private System.Windows.Forms.RadioButton rbtnSnowAndRain;
        private System.Windows.Forms.Label lblBar;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnCustom;
        private System.Windows.Forms.Button btnOk;
    }
}
