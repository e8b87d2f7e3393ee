namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : System.Windows.Forms.Form
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponentPart13()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            resources.ApplyResources(this.panel892, "panel892");
            this.panel892.Name = "panel892";
            resources.ApplyResources(this.btnPCMORSetting63, "btnPCMORSetting63");
            this.btnPCMORSetting63.Name = "btnPCMORSetting63";
            this.btnPCMORSetting63.UseVisualStyleBackColor = true;
            // 
            // panel893
            // 
            this.panel893.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel893.Controls.Add(this.cboPCMOR64);
            resources.ApplyResources(this.panel893, "panel893");
            this.panel893.Name = "panel893";
            // 
            // cboPCMOR64
            // 
            this.cboPCMOR64.DisplayMember = "ItemName";
            this.cboPCMOR64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR64, "cboPCMOR64");
            this.cboPCMOR64.FormattingEnabled = true;
            this.cboPCMOR64.Name = "cboPCMOR64";
            this.cboPCMOR64.ValueMember = "ItemValue";
            // 
            // panel882
            // 
            this.panel882.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel882.Controls.Add(this.btnPCMORSetting58);
            resources.ApplyResources(this.panel882, "panel882");
            this.panel882.Name = "panel882";
            resources.ApplyResources(this.btnPCMORSetting58, "btnPCMORSetting58");
            this.btnPCMORSetting58.Name = "btnPCMORSetting58";
            this.btnPCMORSetting58.UseVisualStyleBackColor = true;
            // 
            // panel883
            // 
            this.panel883.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel883.Controls.Add(this.cboPCMOR59);
            resources.ApplyResources(this.panel883, "panel883");
            this.panel883.Name = "panel883";
            // 
            // cboPCMOR59
            // 
            this.cboPCMOR59.DisplayMember = "ItemName";
            this.cboPCMOR59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR59, "cboPCMOR59");
            this.cboPCMOR59.FormattingEnabled = true;
            this.cboPCMOR59.Name = "cboPCMOR59";
            this.cboPCMOR59.ValueMember = "ItemValue";
            // 
            // panel884
            // 
            this.panel884.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel884.Controls.Add(this.btnPCMORSetting59);
            resources.ApplyResources(this.panel884, "panel884");
            this.panel884.Name = "panel884";
            resources.ApplyResources(this.btnPCMORSetting59, "btnPCMORSetting59");
            this.btnPCMORSetting59.Name = "btnPCMORSetting59";
            this.btnPCMORSetting59.UseVisualStyleBackColor = true;
            // 
            // panel885
            // 
            this.panel885.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel885.Controls.Add(this.cboPCMOR60);
            resources.ApplyResources(this.panel885, "panel885");
            this.panel885.Name = "panel885";
            // 
            // cboPCMOR60
            // 
            this.cboPCMOR60.DisplayMember = "ItemName";
            this.cboPCMOR60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR60, "cboPCMOR60");
            this.cboPCMOR60.FormattingEnabled = true;
            this.cboPCMOR60.Name = "cboPCMOR60";
            this.cboPCMOR60.ValueMember = "ItemValue";
            // 
            // panel886
            // 
            this.panel886.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel886.Controls.Add(this.btnPCMORSetting60);
            resources.ApplyResources(this.panel886, "panel886");
            this.panel886.Name = "panel886";
            resources.ApplyResources(this.btnPCMORSetting60, "btnPCMORSetting60");
            this.btnPCMORSetting60.Name = "btnPCMORSetting60";
            this.btnPCMORSetting60.UseVisualStyleBackColor = true;
            // 
            // panel887
            // 
            this.panel887.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel887.Controls.Add(this.cboPCMOR61);
            resources.ApplyResources(this.panel887, "panel887");
            this.panel887.Name = "panel887";
            // 
            // cboPCMOR61
            // 
            this.cboPCMOR61.DisplayMember = "ItemName";
            this.cboPCMOR61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR61, "cboPCMOR61");
            this.cboPCMOR61.FormattingEnabled = true;
            this.cboPCMOR61.Name = "cboPCMOR61";
            this.cboPCMOR61.ValueMember = "ItemValue";
            // 
            // panel876
            // 
            this.panel876.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel876.Controls.Add(this.btnPCMORSetting55);
            resources.ApplyResources(this.panel876, "panel876");
            this.panel876.Name = "panel876";
            resources.ApplyResources(this.btnPCMORSetting55, "btnPCMORSetting55");
            this.btnPCMORSetting55.Name = "btnPCMORSetting55";
            this.btnPCMORSetting55.UseVisualStyleBackColor = true;
            // 
            // panel877
            // 
            this.panel877.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel877.Controls.Add(this.cboPCMOR56);
            resources.ApplyResources(this.panel877, "panel877");
            this.panel877.Name = "panel877";
            // 
            // cboPCMOR56
            // 
            this.cboPCMOR56.DisplayMember = "ItemName";
            this.cboPCMOR56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR56, "cboPCMOR56");
            this.cboPCMOR56.FormattingEnabled = true;
            this.cboPCMOR56.Name = "cboPCMOR56";
            this.cboPCMOR56.ValueMember = "ItemValue";
            // 
            // panel878
            // 
            this.panel878.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel878.Controls.Add(this.btnPCMORSetting56);
            resources.ApplyResources(this.panel878, "panel878");
            this.panel878.Name = "panel878";
            resources.ApplyResources(this.btnPCMORSetting56, "btnPCMORSetting56");
            this.btnPCMORSetting56.Name = "btnPCMORSetting56";
            this.btnPCMORSetting56.UseVisualStyleBackColor = true;
            // 
            // panel879
            // 
            this.panel879.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel879.Controls.Add(this.cboPCMOR57);
            resources.ApplyResources(this.panel879, "panel879");
            this.panel879.Name = "panel879";
            // 
            // cboPCMOR57
            // 
            this.cboPCMOR57.DisplayMember = "ItemName";
            this.cboPCMOR57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR57, "cboPCMOR57");
            this.cboPCMOR57.FormattingEnabled = true;
            this.cboPCMOR57.Name = "cboPCMOR57";
            this.cboPCMOR57.ValueMember = "ItemValue";
            // 
            // panel880
            // 
            this.panel880.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel880.Controls.Add(this.btnPCMORSetting57);
            resources.ApplyResources(this.panel880, "panel880");
            this.panel880.Name = "panel880";
            resources.ApplyResources(this.btnPCMORSetting57, "btnPCMORSetting57");
            this.btnPCMORSetting57.Name = "btnPCMORSetting57";
            this.btnPCMORSetting57.UseVisualStyleBackColor = true;
            // 
            // panel881
            // 
            this.panel881.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel881.Controls.Add(this.cboPCMOR58);
            resources.ApplyResources(this.panel881, "panel881");
            this.panel881.Name = "panel881";
            // 
            // cboPCMOR58
            // 
            this.cboPCMOR58.DisplayMember = "ItemName";
            this.cboPCMOR58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR58, "cboPCMOR58");
            this.cboPCMOR58.FormattingEnabled = true;
            this.cboPCMOR58.Name = "cboPCMOR58";
            this.cboPCMOR58.ValueMember = "ItemValue";
            // 
            // panel870
            // 
            this.panel870.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel870.Controls.Add(this.btnPCMORSetting52);
            resources.ApplyResources(this.panel870, "panel870");
            this.panel870.Name = "panel870";
            resources.ApplyResources(this.btnPCMORSetting52, "btnPCMORSetting52");
            this.btnPCMORSetting52.Name = "btnPCMORSetting52";
            this.btnPCMORSetting52.UseVisualStyleBackColor = true;
            // 
            // panel871
            // 
            this.panel871.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel871.Controls.Add(this.cboPCMOR53);
            resources.ApplyResources(this.panel871, "panel871");
            this.panel871.Name = "panel871";
            // 
            // cboPCMOR53
            // 
            this.cboPCMOR53.DisplayMember = "ItemName";
            this.cboPCMOR53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR53, "cboPCMOR53");
            this.cboPCMOR53.FormattingEnabled = true;
            this.cboPCMOR53.Name = "cboPCMOR53";
            this.cboPCMOR53.ValueMember = "ItemValue";
            // 
            // panel872
            // 
            this.panel872.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel872.Controls.Add(this.btnPCMORSetting53);
            resources.ApplyResources(this.panel872, "panel872");
            this.panel872.Name = "panel872";
            resources.ApplyResources(this.btnPCMORSetting53, "btnPCMORSetting53");
            this.btnPCMORSetting53.Name = "btnPCMORSetting53";
            this.btnPCMORSetting53.UseVisualStyleBackColor = true;
            // 
            // panel873
            // 
            this.panel873.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel873.Controls.Add(this.cboPCMOR54);
            resources.ApplyResources(this.panel873, "panel873");
            this.panel873.Name = "panel873";
            // 
            // cboPCMOR54
            // 
            this.cboPCMOR54.DisplayMember = "ItemName";
            this.cboPCMOR54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR54, "cboPCMOR54");
            this.cboPCMOR54.FormattingEnabled = true;
            this.cboPCMOR54.Name = "cboPCMOR54";
            this.cboPCMOR54.ValueMember = "ItemValue";
            // 
            // panel874
            // 
            this.panel874.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel874.Controls.Add(this.btnPCMORSetting54);
            resources.ApplyResources(this.panel874, "panel874");
            this.panel874.Name = "panel874";
            resources.ApplyResources(this.btnPCMORSetting54, "btnPCMORSetting54");
            this.btnPCMORSetting54.Name = "btnPCMORSetting54";
            this.btnPCMORSetting54.UseVisualStyleBackColor = true;
            // 
            // panel875
            // 
            this.panel875.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel875.Controls.Add(this.cboPCMOR55);
            resources.ApplyResources(this.panel875, "panel875");
            this.panel875.Name = "panel875";
            // 
            // cboPCMOR55
            // 
            this.cboPCMOR55.DisplayMember = "ItemName";
            this.cboPCMOR55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR55, "cboPCMOR55");
            this.cboPCMOR55.FormattingEnabled = true;
            this.cboPCMOR55.Name = "cboPCMOR55";
            this.cboPCMOR55.ValueMember = "ItemValue";
            // 
            // panel863
            // 
            this.panel863.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel863.Controls.Add(this.cboPCMOR49);
            resources.ApplyResources(this.panel863, "panel863");
            this.panel863.Name = "panel863";
            // 
            // cboPCMOR49
            // 
            this.cboPCMOR49.DisplayMember = "ItemName";
            this.cboPCMOR49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR49, "cboPCMOR49");
            this.cboPCMOR49.FormattingEnabled = true;
            this.cboPCMOR49.Name = "cboPCMOR49";
            this.cboPCMOR49.ValueMember = "ItemValue";
            // 
            // panel864
            // 
            this.panel864.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel864.Controls.Add(this.btnPCMORSetting49);
            resources.ApplyResources(this.panel864, "panel864");
            this.panel864.Name = "panel864";
            resources.ApplyResources(this.btnPCMORSetting49, "btnPCMORSetting49");
            this.btnPCMORSetting49.Name = "btnPCMORSetting49";
            this.btnPCMORSetting49.UseVisualStyleBackColor = true;
            // 
            // panel865
            // 
            this.panel865.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel865.Controls.Add(this.cboPCMOR50);
            resources.ApplyResources(this.panel865, "panel865");
            this.panel865.Name = "panel865";
            // 
            // cboPCMOR50
            // 
            this.cboPCMOR50.DisplayMember = "ItemName";
            this.cboPCMOR50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR50, "cboPCMOR50");
            this.cboPCMOR50.FormattingEnabled = true;
            this.cboPCMOR50.Name = "cboPCMOR50";
            this.cboPCMOR50.ValueMember = "ItemValue";
            // 
            // panel866
            // 
            this.panel866.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel866.Controls.Add(this.btnPCMORSetting50);
            resources.ApplyResources(this.panel866, "panel866");
            this.panel866.Name = "panel866";
            resources.ApplyResources(this.btnPCMORSetting50, "btnPCMORSetting50");
            this.btnPCMORSetting50.Name = "btnPCMORSetting50";
            this.btnPCMORSetting50.UseVisualStyleBackColor = true;
            // 
            // panel867
            // 
            this.panel867.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel867.Controls.Add(this.cboPCMOR51);
            resources.ApplyResources(this.panel867, "panel867");
            this.panel867.Name = "panel867";
            // 
            // cboPCMOR51
            // 
            this.cboPCMOR51.DisplayMember = "ItemName";
            this.cboPCMOR51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR51, "cboPCMOR51");
            this.cboPCMOR51.FormattingEnabled = true;
            this.cboPCMOR51.Name = "cboPCMOR51";
            this.cboPCMOR51.ValueMember = "ItemValue";
            // 
            // panel868
            // 
            this.panel868.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel868.Controls.Add(this.btnPCMORSetting51);
            resources.ApplyResources(this.panel868, "panel868");
            this.panel868.Name = "panel868";
            resources.ApplyResources(this.btnPCMORSetting51, "btnPCMORSetting51");
            this.btnPCMORSetting51.Name = "btnPCMORSetting51";
            this.btnPCMORSetting51.UseVisualStyleBackColor = true;
            // 
            // panel869
            // 
            this.panel869.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel869.Controls.Add(this.cboPCMOR52);
            resources.ApplyResources(this.panel869, "panel869");
            this.panel869.Name = "panel869";
            // 
            // cboPCMOR52
            // 
            this.cboPCMOR52.DisplayMember = "ItemName";
            this.cboPCMOR52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR52, "cboPCMOR52");
            this.cboPCMOR52.FormattingEnabled = true;
            this.cboPCMOR52.Name = "cboPCMOR52";
            this.cboPCMOR52.ValueMember = "ItemValue";
            // 
            // lblTab4ColumnPCMORSetting
            // 
            this.lblTab4ColumnPCMORSetting.AutoEllipsis = true;
            this.lblTab4ColumnPCMORSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnPCMORSetting, "lblTab4ColumnPCMORSetting");
            this.lblTab4ColumnPCMORSetting.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnPCMORSetting.Name = "lblTab4ColumnPCMORSetting";
            // 
            // lblTab4ColumnPCMORTitle
            // 
            this.lblTab4ColumnPCMORTitle.AutoEllipsis = true;
            this.lblTab4ColumnPCMORTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnPCMORTitle, "lblTab4ColumnPCMORTitle");
            this.lblTab4ColumnPCMORTitle.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnPCMORTitle.Name = "lblTab4ColumnPCMORTitle";
            // 
            // panel766
            // 
            this.panel766.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel766.Controls.Add(this.cboAvRevisionTiming64);
            resources.ApplyResources(this.panel766, "panel766");
            this.panel766.Name = "panel766";
            // 
            // cboAvRevisionTiming64
            // 
            this.cboAvRevisionTiming64.DisplayMember = "ItemName";
            this.cboAvRevisionTiming64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming64, "cboAvRevisionTiming64");
            this.cboAvRevisionTiming64.FormattingEnabled = true;
            this.cboAvRevisionTiming64.Name = "cboAvRevisionTiming64";
            this.cboAvRevisionTiming64.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera64
            // 
            this.lblLinkageCamera64.AutoEllipsis = true;
            this.lblLinkageCamera64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera64, "lblLinkageCamera64");
            this.lblLinkageCamera64.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera64.Name = "lblLinkageCamera64";
            // 
            // panel765
            // 
            this.panel765.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel765.Controls.Add(this.cboAvRevisionTiming63);
            resources.ApplyResources(this.panel765, "panel765");
            this.panel765.Name = "panel765";
            // 
            // cboAvRevisionTiming63
            // 
            this.cboAvRevisionTiming63.DisplayMember = "ItemName";
            this.cboAvRevisionTiming63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming63, "cboAvRevisionTiming63");
            this.cboAvRevisionTiming63.FormattingEnabled = true;
            this.cboAvRevisionTiming63.Name = "cboAvRevisionTiming63";
            this.cboAvRevisionTiming63.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera63
            // 
            this.lblLinkageCamera63.AutoEllipsis = true;
            this.lblLinkageCamera63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera63, "lblLinkageCamera63");
            this.lblLinkageCamera63.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera63.Name = "lblLinkageCamera63";
            // 
            // panel764
            // 
            this.panel764.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel764.Controls.Add(this.cboAvRevisionTiming62);
            resources.ApplyResources(this.panel764, "panel764");
            this.panel764.Name = "panel764";
            // 
            // cboAvRevisionTiming62
            // 
            this.cboAvRevisionTiming62.DisplayMember = "ItemName";
            this.cboAvRevisionTiming62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming62, "cboAvRevisionTiming62");
            this.cboAvRevisionTiming62.FormattingEnabled = true;
            this.cboAvRevisionTiming62.Name = "cboAvRevisionTiming62";
            this.cboAvRevisionTiming62.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera62
            // 
            this.lblLinkageCamera62.AutoEllipsis = true;
            this.lblLinkageCamera62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera62, "lblLinkageCamera62");
            this.lblLinkageCamera62.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera62.Name = "lblLinkageCamera62";
            // 
            // panel763
            // 
            this.panel763.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel763.Controls.Add(this.cboAvRevisionTiming61);
            resources.ApplyResources(this.panel763, "panel763");
            this.panel763.Name = "panel763";
            // 
            // cboAvRevisionTiming61
            // 
            this.cboAvRevisionTiming61.DisplayMember = "ItemName";
            this.cboAvRevisionTiming61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming61, "cboAvRevisionTiming61");
            this.cboAvRevisionTiming61.FormattingEnabled = true;
            this.cboAvRevisionTiming61.Name = "cboAvRevisionTiming61";
            this.cboAvRevisionTiming61.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera61
            // 
            this.lblLinkageCamera61.AutoEllipsis = true;
            this.lblLinkageCamera61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera61, "lblLinkageCamera61");
            this.lblLinkageCamera61.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera61.Name = "lblLinkageCamera61";
            // 
            // panel762
            // 
            this.panel762.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel762.Controls.Add(this.cboAvRevisionTiming60);
            resources.ApplyResources(this.panel762, "panel762");
            this.panel762.Name = "panel762";
            // 
            // cboAvRevisionTiming60
            // 
            this.cboAvRevisionTiming60.DisplayMember = "ItemName";
            this.cboAvRevisionTiming60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming60, "cboAvRevisionTiming60");
            this.cboAvRevisionTiming60.FormattingEnabled = true;
            this.cboAvRevisionTiming60.Name = "cboAvRevisionTiming60";
            this.cboAvRevisionTiming60.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera60
            // 
            this.lblLinkageCamera60.AutoEllipsis = true;
            this.lblLinkageCamera60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera60, "lblLinkageCamera60");
            this.lblLinkageCamera60.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera60.Name = "lblLinkageCamera60";
            // 
            // panel761
            // 
            this.panel761.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel761.Controls.Add(this.cboAvRevisionTiming59);
            resources.ApplyResources(this.panel761, "panel761");
            this.panel761.Name = "panel761";
            // 
            // cboAvRevisionTiming59
            // 
            this.cboAvRevisionTiming59.DisplayMember = "ItemName";
            this.cboAvRevisionTiming59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming59, "cboAvRevisionTiming59");
            this.cboAvRevisionTiming59.FormattingEnabled = true;
            this.cboAvRevisionTiming59.Name = "cboAvRevisionTiming59";
            this.cboAvRevisionTiming59.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera59
            // 
            this.lblLinkageCamera59.AutoEllipsis = true;
            this.lblLinkageCamera59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera59, "lblLinkageCamera59");
            this.lblLinkageCamera59.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera59.Name = "lblLinkageCamera59";
            // 
            // panel760
            // 
            this.panel760.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel760.Controls.Add(this.cboAvRevisionTiming58);
            resources.ApplyResources(this.panel760, "panel760");
            this.panel760.Name = "panel760";
            // 
            // cboAvRevisionTiming58
            // 
            this.cboAvRevisionTiming58.DisplayMember = "ItemName";
            this.cboAvRevisionTiming58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming58, "cboAvRevisionTiming58");
            this.cboAvRevisionTiming58.FormattingEnabled = true;
            this.cboAvRevisionTiming58.Name = "cboAvRevisionTiming58";
            this.cboAvRevisionTiming58.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera58
            // 
            this.lblLinkageCamera58.AutoEllipsis = true;
            this.lblLinkageCamera58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera58, "lblLinkageCamera58");
            this.lblLinkageCamera58.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera58.Name = "lblLinkageCamera58";
            // 
            // panel759
            // 
            this.panel759.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel759.Controls.Add(this.cboAvRevisionTiming57);
            resources.ApplyResources(this.panel759, "panel759");
            this.panel759.Name = "panel759";
            // 
            // cboAvRevisionTiming57
            // 
            this.cboAvRevisionTiming57.DisplayMember = "ItemName";
            this.cboAvRevisionTiming57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming57, "cboAvRevisionTiming57");
            this.cboAvRevisionTiming57.FormattingEnabled = true;
            this.cboAvRevisionTiming57.Name = "cboAvRevisionTiming57";
            this.cboAvRevisionTiming57.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera57
            // 
            this.lblLinkageCamera57.AutoEllipsis = true;
            this.lblLinkageCamera57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera57, "lblLinkageCamera57");
            this.lblLinkageCamera57.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera57.Name = "lblLinkageCamera57";
            // 
            // panel758
            // 
            this.panel758.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel758.Controls.Add(this.cboAvRevisionTiming56);
            resources.ApplyResources(this.panel758, "panel758");
            this.panel758.Name = "panel758";
            // 
            // cboAvRevisionTiming56
            // 
            this.cboAvRevisionTiming56.DisplayMember = "ItemName";
            this.cboAvRevisionTiming56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming56, "cboAvRevisionTiming56");
            this.cboAvRevisionTiming56.FormattingEnabled = true;
            this.cboAvRevisionTiming56.Name = "cboAvRevisionTiming56";
            this.cboAvRevisionTiming56.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera56
            // 
            this.lblLinkageCamera56.AutoEllipsis = true;
            this.lblLinkageCamera56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera56, "lblLinkageCamera56");
            this.lblLinkageCamera56.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera56.Name = "lblLinkageCamera56";
            // 
            // panel757
            // 
            this.panel757.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel757.Controls.Add(this.cboAvRevisionTiming55);
            resources.ApplyResources(this.panel757, "panel757");
            this.panel757.Name = "panel757";
            // 
            // cboAvRevisionTiming55
            // 
            this.cboAvRevisionTiming55.DisplayMember = "ItemName";
            this.cboAvRevisionTiming55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming55, "cboAvRevisionTiming55");
            this.cboAvRevisionTiming55.FormattingEnabled = true;
            this.cboAvRevisionTiming55.Name = "cboAvRevisionTiming55";
            this.cboAvRevisionTiming55.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera55
            // 
            this.lblLinkageCamera55.AutoEllipsis = true;
            this.lblLinkageCamera55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera55, "lblLinkageCamera55");
            this.lblLinkageCamera55.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera55.Name = "lblLinkageCamera55";
            // 
            // panel756
            // 
            this.panel756.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel756.Controls.Add(this.cboAvRevisionTiming54);
            resources.ApplyResources(this.panel756, "panel756");
            this.panel756.Name = "panel756";
            // 
            // cboAvRevisionTiming54
            // 
            this.cboAvRevisionTiming54.DisplayMember = "ItemName";
            this.cboAvRevisionTiming54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming54, "cboAvRevisionTiming54");
            this.cboAvRevisionTiming54.FormattingEnabled = true;
            this.cboAvRevisionTiming54.Name = "cboAvRevisionTiming54";
            this.cboAvRevisionTiming54.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera54
            // 
            this.lblLinkageCamera54.AutoEllipsis = true;
            this.lblLinkageCamera54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera54, "lblLinkageCamera54");
            this.lblLinkageCamera54.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera54.Name = "lblLinkageCamera54";
            // 
            // panel755
            // 
            this.panel755.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel755.Controls.Add(this.cboAvRevisionTiming53);
            resources.ApplyResources(this.panel755, "panel755");
            this.panel755.Name = "panel755";
            // 
            // cboAvRevisionTiming53
            // 
            this.cboAvRevisionTiming53.DisplayMember = "ItemName";
            this.cboAvRevisionTiming53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming53, "cboAvRevisionTiming53");
            this.cboAvRevisionTiming53.FormattingEnabled = true;
            this.cboAvRevisionTiming53.Name = "cboAvRevisionTiming53";
            this.cboAvRevisionTiming53.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera53
            // 
            this.lblLinkageCamera53.AutoEllipsis = true;
            this.lblLinkageCamera53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera53, "lblLinkageCamera53");
            this.lblLinkageCamera53.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera53.Name = "lblLinkageCamera53";
            // 
            // panel754
            // 
            this.panel754.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel754.Controls.Add(this.cboAvRevisionTiming52);
            resources.ApplyResources(this.panel754, "panel754");
            this.panel754.Name = "panel754";
            // 
            // cboAvRevisionTiming52
            // 
            this.cboAvRevisionTiming52.DisplayMember = "ItemName";
            this.cboAvRevisionTiming52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming52, "cboAvRevisionTiming52");
            this.cboAvRevisionTiming52.FormattingEnabled = true;
            this.cboAvRevisionTiming52.Name = "cboAvRevisionTiming52";
            this.cboAvRevisionTiming52.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera52
            // 
            this.lblLinkageCamera52.AutoEllipsis = true;
            this.lblLinkageCamera52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera52, "lblLinkageCamera52");
            this.lblLinkageCamera52.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera52.Name = "lblLinkageCamera52";
            // 
            // panel753
            // 
            this.panel753.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel753.Controls.Add(this.cboAvRevisionTiming51);
            resources.ApplyResources(this.panel753, "panel753");
            this.panel753.Name = "panel753";
            // 
            // cboAvRevisionTiming51
            // 
            this.cboAvRevisionTiming51.DisplayMember = "ItemName";
            this.cboAvRevisionTiming51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming51, "cboAvRevisionTiming51");
            this.cboAvRevisionTiming51.FormattingEnabled = true;
            this.cboAvRevisionTiming51.Name = "cboAvRevisionTiming51";
            this.cboAvRevisionTiming51.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera51
            // 
            this.lblLinkageCamera51.AutoEllipsis = true;
            this.lblLinkageCamera51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera51, "lblLinkageCamera51");
            this.lblLinkageCamera51.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera51.Name = "lblLinkageCamera51";
            // 
            // panel752
            // 
            this.panel752.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel752.Controls.Add(this.cboAvRevisionTiming50);
            resources.ApplyResources(this.panel752, "panel752");
            this.panel752.Name = "panel752";
            // 
            // cboAvRevisionTiming50
            // 
            this.cboAvRevisionTiming50.DisplayMember = "ItemName";
            this.cboAvRevisionTiming50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming50, "cboAvRevisionTiming50");
            this.cboAvRevisionTiming50.FormattingEnabled = true;
            this.cboAvRevisionTiming50.Name = "cboAvRevisionTiming50";
            this.cboAvRevisionTiming50.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera50
            // 
            this.lblLinkageCamera50.AutoEllipsis = true;
            this.lblLinkageCamera50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera50, "lblLinkageCamera50");
            this.lblLinkageCamera50.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera50.Name = "lblLinkageCamera50";
            // 
            // panel751
            // 
            this.panel751.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel751.Controls.Add(this.cboAvRevisionTiming49);
            resources.ApplyResources(this.panel751, "panel751");
            this.panel751.Name = "panel751";
            // 
            // cboAvRevisionTiming49
            // 
            this.cboAvRevisionTiming49.DisplayMember = "ItemName";
            this.cboAvRevisionTiming49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming49, "cboAvRevisionTiming49");
            this.cboAvRevisionTiming49.FormattingEnabled = true;
            this.cboAvRevisionTiming49.Name = "cboAvRevisionTiming49";
            this.cboAvRevisionTiming49.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera49
            // 
            this.lblLinkageCamera49.AutoEllipsis = true;
            this.lblLinkageCamera49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera49, "lblLinkageCamera49");
            this.lblLinkageCamera49.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera49.Name = "lblLinkageCamera49";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // panel687
            // 
            this.panel687.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel687.Controls.Add(this.cboMikami49);
            resources.ApplyResources(this.panel687, "panel687");
            this.panel687.Name = "panel687";
            // 
            // cboMikami49
            // 
            this.cboMikami49.DisplayMember = "ItemName";
            this.cboMikami49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami49, "cboMikami49");
            this.cboMikami49.FormattingEnabled = true;
            this.cboMikami49.Name = "cboMikami49";
            this.cboMikami49.ValueMember = "ItemValue";
            // 
            // panel688
            // 
            this.panel688.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel688.Controls.Add(this.cboMikami50);
            resources.ApplyResources(this.panel688, "panel688");
            this.panel688.Name = "panel688";
            // 
            // cboMikami50
            // 
            this.cboMikami50.DisplayMember = "ItemName";
            this.cboMikami50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami50, "cboMikami50");
            this.cboMikami50.FormattingEnabled = true;
            this.cboMikami50.Name = "cboMikami50";
            this.cboMikami50.ValueMember = "ItemValue";
            // 
            // panel689
            // 
            this.panel689.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel689.Controls.Add(this.cboMikami51);
            resources.ApplyResources(this.panel689, "panel689");
            this.panel689.Name = "panel689";
            // 
            // cboMikami51
            // 
            this.cboMikami51.DisplayMember = "ItemName";
            this.cboMikami51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami51, "cboMikami51");
            this.cboMikami51.FormattingEnabled = true;
            this.cboMikami51.Name = "cboMikami51";
            this.cboMikami51.ValueMember = "ItemValue";
            // 
            // panel690
            // 
            this.panel690.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel690.Controls.Add(this.cboMikami52);
            resources.ApplyResources(this.panel690, "panel690");
            this.panel690.Name = "panel690";
            // 
            // cboMikami52
            // 
            this.cboMikami52.DisplayMember = "ItemName";
            this.cboMikami52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami52, "cboMikami52");
            this.cboMikami52.FormattingEnabled = true;
            this.cboMikami52.Name = "cboMikami52";
            this.cboMikami52.ValueMember = "ItemValue";
            // 
            // panel691
            // 
            this.panel691.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel691.Controls.Add(this.cboMikami53);
            resources.ApplyResources(this.panel691, "panel691");
            this.panel691.Name = "panel691";
            // 
            // cboMikami53
            // 
            this.cboMikami53.DisplayMember = "ItemName";
            this.cboMikami53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami53, "cboMikami53");
            this.cboMikami53.FormattingEnabled = true;
            this.cboMikami53.Name = "cboMikami53";
            this.cboMikami53.ValueMember = "ItemValue";
            // 
            // panel692
            // 
            this.panel692.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel692.Controls.Add(this.cboMikami54);
            resources.ApplyResources(this.panel692, "panel692");
            this.panel692.Name = "panel692";
            // 
            // cboMikami54
            // 
            this.cboMikami54.DisplayMember = "ItemName";
            this.cboMikami54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami54, "cboMikami54");
            this.cboMikami54.FormattingEnabled = true;
            this.cboMikami54.Name = "cboMikami54";
            this.cboMikami54.ValueMember = "ItemValue";
            // 
            // panel693
            // 
            this.panel693.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel693.Controls.Add(this.cboMikami55);
            resources.ApplyResources(this.panel693, "panel693");
            this.panel693.Name = "panel693";
            // 
            // cboMikami55
            // 
            this.cboMikami55.DisplayMember = "ItemName";
            this.cboMikami55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami55, "cboMikami55");
            this.cboMikami55.FormattingEnabled = true;
            this.cboMikami55.Name = "cboMikami55";
            this.cboMikami55.ValueMember = "ItemValue";
            // 
            // panel694
            // 
            this.panel694.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel694.Controls.Add(this.cboMikami56);
            resources.ApplyResources(this.panel694, "panel694");
            this.panel694.Name = "panel694";
            // 
            // cboMikami56
            // 
            this.cboMikami56.DisplayMember = "ItemName";
            this.cboMikami56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami56, "cboMikami56");
            this.cboMikami56.FormattingEnabled = true;
            this.cboMikami56.Name = "cboMikami56";
            this.cboMikami56.ValueMember = "ItemValue";
            // 
            // panel695
            // 
            this.panel695.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel695.Controls.Add(this.cboMikami57);
            resources.ApplyResources(this.panel695, "panel695");
            this.panel695.Name = "panel695";
            // 
            // cboMikami57
            // 
            this.cboMikami57.DisplayMember = "ItemName";
            this.cboMikami57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami57, "cboMikami57");
            this.cboMikami57.FormattingEnabled = true;
            this.cboMikami57.Name = "cboMikami57";
            this.cboMikami57.ValueMember = "ItemValue";
            // 
            // panel696
            // 
            this.panel696.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel696.Controls.Add(this.cboMikami58);
            resources.ApplyResources(this.panel696, "panel696");
            this.panel696.Name = "panel696";
            // 
            // cboMikami58
            // 
            this.cboMikami58.DisplayMember = "ItemName";
            this.cboMikami58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami58, "cboMikami58");
            this.cboMikami58.FormattingEnabled = true;
            this.cboMikami58.Name = "cboMikami58";
            this.cboMikami58.ValueMember = "ItemValue";
            // 
            // panel697
            // 
            this.panel697.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel697.Controls.Add(this.cboMikami59);
            resources.ApplyResources(this.panel697, "panel697");
            this.panel697.Name = "panel697";
            // 
            // cboMikami59
            // 
            this.cboMikami59.DisplayMember = "ItemName";
            this.cboMikami59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami59, "cboMikami59");
            this.cboMikami59.FormattingEnabled = true;
            this.cboMikami59.Name = "cboMikami59";
            this.cboMikami59.ValueMember = "ItemValue";
            // 
            // panel698
            // 
            this.panel698.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel698.Controls.Add(this.cboMikami60);
            resources.ApplyResources(this.panel698, "panel698");
            this.panel698.Name = "panel698";
            // 
            // cboMikami60
            // 
            this.cboMikami60.DisplayMember = "ItemName";
            this.cboMikami60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami60, "cboMikami60");
            this.cboMikami60.FormattingEnabled = true;
            this.cboMikami60.Name = "cboMikami60";
            this.cboMikami60.ValueMember = "ItemValue";
            // 
            // panel699
            // 
            this.panel699.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel699.Controls.Add(this.cboMikami61);
            resources.ApplyResources(this.panel699, "panel699");
            this.panel699.Name = "panel699";
            // 
            // cboMikami61
            // 
            this.cboMikami61.DisplayMember = "ItemName";
            this.cboMikami61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami61, "cboMikami61");
            this.cboMikami61.FormattingEnabled = true;
            this.cboMikami61.Name = "cboMikami61";
            this.cboMikami61.ValueMember = "ItemValue";
            // 
            // panel700
            // 
            this.panel700.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel700.Controls.Add(this.cboMikami62);
            resources.ApplyResources(this.panel700, "panel700");
            this.panel700.Name = "panel700";
            // 
            // cboMikami62
            // 
            this.cboMikami62.DisplayMember = "ItemName";
            this.cboMikami62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami62, "cboMikami62");
            this.cboMikami62.FormattingEnabled = true;
            this.cboMikami62.Name = "cboMikami62";
            this.cboMikami62.ValueMember = "ItemValue";
            // 
            // panel701
            // 
            this.panel701.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel701.Controls.Add(this.cboMikami63);
            resources.ApplyResources(this.panel701, "panel701");
            this.panel701.Name = "panel701";
            // 
            // cboMikami63
            // 
            this.cboMikami63.DisplayMember = "ItemName";
            this.cboMikami63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami63, "cboMikami63");
            this.cboMikami63.FormattingEnabled = true;
            this.cboMikami63.Name = "cboMikami63";
            this.cboMikami63.ValueMember = "ItemValue";
            // 
            // panel702
            // 
            this.panel702.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel702.Controls.Add(this.cboMikami64);
            resources.ApplyResources(this.panel702, "panel702");
            this.panel702.Name = "panel702";
            // 
            // cboMikami64
            // 
            this.cboMikami64.DisplayMember = "ItemName";
            this.cboMikami64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami64, "cboMikami64");
            this.cboMikami64.FormattingEnabled = true;
            this.cboMikami64.Name = "cboMikami64";
            this.cboMikami64.ValueMember = "ItemValue";
            // 
            // lblTab4ColumnMikami
            // 
            this.lblTab4ColumnMikami.AutoEllipsis = true;
            this.lblTab4ColumnMikami.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnMikami, "lblTab4ColumnMikami");
            this.lblTab4ColumnMikami.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnMikami.Name = "lblTab4ColumnMikami";
            // 
            // panel638
            // 
            this.panel638.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel638.Controls.Add(this.cboAutoTracking64);
            resources.ApplyResources(this.panel638, "panel638");
            this.panel638.Name = "panel638";
            // 
            // cboAutoTracking64
            // 
            this.cboAutoTracking64.DisplayMember = "ItemName";
            this.cboAutoTracking64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking64, "cboAutoTracking64");
            this.cboAutoTracking64.FormattingEnabled = true;
            this.cboAutoTracking64.Name = "cboAutoTracking64";
            this.cboAutoTracking64.ValueMember = "ItemValue";
            // 
            // panel637
            // 
            this.panel637.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel637.Controls.Add(this.cboAutoTracking63);
            resources.ApplyResources(this.panel637, "panel637");
            this.panel637.Name = "panel637";
            // 
            // cboAutoTracking63
            // 
            this.cboAutoTracking63.DisplayMember = "ItemName";
            this.cboAutoTracking63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking63, "cboAutoTracking63");
            this.cboAutoTracking63.FormattingEnabled = true;
            this.cboAutoTracking63.Name = "cboAutoTracking63";
            this.cboAutoTracking63.ValueMember = "ItemValue";
            // 
            // panel636
            // 
            this.panel636.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel636.Controls.Add(this.cboAutoTracking62);
            resources.ApplyResources(this.panel636, "panel636");
            this.panel636.Name = "panel636";
            // 
            // cboAutoTracking62
            // 
            this.cboAutoTracking62.DisplayMember = "ItemName";
            this.cboAutoTracking62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking62, "cboAutoTracking62");
            this.cboAutoTracking62.FormattingEnabled = true;
            this.cboAutoTracking62.Name = "cboAutoTracking62";
            this.cboAutoTracking62.ValueMember = "ItemValue";
            // 
            // panel635
            // 
            this.panel635.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel635.Controls.Add(this.cboAutoTracking61);
            resources.ApplyResources(this.panel635, "panel635");
            this.panel635.Name = "panel635";
            // 
            // cboAutoTracking61
            // 
            this.cboAutoTracking61.DisplayMember = "ItemName";
            this.cboAutoTracking61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking61, "cboAutoTracking61");
            this.cboAutoTracking61.FormattingEnabled = true;
            this.cboAutoTracking61.Name = "cboAutoTracking61";
            this.cboAutoTracking61.ValueMember = "ItemValue";
            // 
            // panel634
            // 
            this.panel634.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel634.Controls.Add(this.cboAutoTracking60);
            resources.ApplyResources(this.panel634, "panel634");
            this.panel634.Name = "panel634";
            // 
            // cboAutoTracking60
            // 
            this.cboAutoTracking60.DisplayMember = "ItemName";
            this.cboAutoTracking60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking60, "cboAutoTracking60");
            this.cboAutoTracking60.FormattingEnabled = true;
            this.cboAutoTracking60.Name = "cboAutoTracking60";
            this.cboAutoTracking60.ValueMember = "ItemValue";
            // 
            // panel633
            // 
            this.panel633.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel633.Controls.Add(this.cboAutoTracking59);
            resources.ApplyResources(this.panel633, "panel633");
            this.panel633.Name = "panel633";
            // 
            // cboAutoTracking59
            // 
            this.cboAutoTracking59.DisplayMember = "ItemName";
            this.cboAutoTracking59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking59, "cboAutoTracking59");
            this.cboAutoTracking59.FormattingEnabled = true;
            this.cboAutoTracking59.Name = "cboAutoTracking59";
            this.cboAutoTracking59.ValueMember = "ItemValue";
            // 
            // panel632
            // 
            this.panel632.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel632.Controls.Add(this.cboAutoTracking58);
            resources.ApplyResources(this.panel632, "panel632");
            this.panel632.Name = "panel632";
            // 
            // cboAutoTracking58
            // 
            this.cboAutoTracking58.DisplayMember = "ItemName";
            this.cboAutoTracking58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking58, "cboAutoTracking58");
            this.cboAutoTracking58.FormattingEnabled = true;
            this.cboAutoTracking58.Name = "cboAutoTracking58";
            this.cboAutoTracking58.ValueMember = "ItemValue";
            // 
            // panel631
            // 
            this.panel631.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel631.Controls.Add(this.cboAutoTracking57);
            resources.ApplyResources(this.panel631, "panel631");
            this.panel631.Name = "panel631";
            // 
            // cboAutoTracking57
            // 
            this.cboAutoTracking57.DisplayMember = "ItemName";
            this.cboAutoTracking57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking57, "cboAutoTracking57");
            this.cboAutoTracking57.FormattingEnabled = true;
            this.cboAutoTracking57.Name = "cboAutoTracking57";
            this.cboAutoTracking57.ValueMember = "ItemValue";
            // 
            // panel630
            // 
            this.panel630.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel630.Controls.Add(this.cboAutoTracking56);
            resources.ApplyResources(this.panel630, "panel630");
            this.panel630.Name = "panel630";
            // 
            // cboAutoTracking56
            // 
            this.cboAutoTracking56.DisplayMember = "ItemName";
            this.cboAutoTracking56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking56, "cboAutoTracking56");
            this.cboAutoTracking56.FormattingEnabled = true;
            this.cboAutoTracking56.Name = "cboAutoTracking56";
            this.cboAutoTracking56.ValueMember = "ItemValue";
            // 
            // panel629
            // 
            this.panel629.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel629.Controls.Add(this.cboAutoTracking55);
            resources.ApplyResources(this.panel629, "panel629");
            this.panel629.Name = "panel629";
            // 
            // cboAutoTracking55
            // 
            this.cboAutoTracking55.DisplayMember = "ItemName";
            this.cboAutoTracking55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking55, "cboAutoTracking55");
            this.cboAutoTracking55.FormattingEnabled = true;
            this.cboAutoTracking55.Name = "cboAutoTracking55";
            this.cboAutoTracking55.ValueMember = "ItemValue";
            // 
            // panel628
            // 
            this.panel628.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel628.Controls.Add(this.cboAutoTracking54);
            resources.ApplyResources(this.panel628, "panel628");
            this.panel628.Name = "panel628";
            // 
            // cboAutoTracking54
            // 
            this.cboAutoTracking54.DisplayMember = "ItemName";
            this.cboAutoTracking54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking54, "cboAutoTracking54");
            this.cboAutoTracking54.FormattingEnabled = true;
            this.cboAutoTracking54.Name = "cboAutoTracking54";
            this.cboAutoTracking54.ValueMember = "ItemValue";
            // 
            // panel627
            // 
            this.panel627.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel627.Controls.Add(this.cboAutoTracking53);
            resources.ApplyResources(this.panel627, "panel627");
            this.panel627.Name = "panel627";
            // 
            // cboAutoTracking53
            // 
            this.cboAutoTracking53.DisplayMember = "ItemName";
            this.cboAutoTracking53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking53, "cboAutoTracking53");
            this.cboAutoTracking53.FormattingEnabled = true;
            this.cboAutoTracking53.Name = "cboAutoTracking53";
            this.cboAutoTracking53.ValueMember = "ItemValue";
            // 
            // panel626
            // 
            this.panel626.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel626.Controls.Add(this.cboAutoTracking52);
            resources.ApplyResources(this.panel626, "panel626");
            this.panel626.Name = "panel626";
            // 
            // cboAutoTracking52
            // 
            this.cboAutoTracking52.DisplayMember = "ItemName";
            this.cboAutoTracking52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking52, "cboAutoTracking52");
            this.cboAutoTracking52.FormattingEnabled = true;
            this.cboAutoTracking52.Name = "cboAutoTracking52";
            this.cboAutoTracking52.ValueMember = "ItemValue";
            // 
            // panel625
            // 
            this.panel625.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel625.Controls.Add(this.cboAutoTracking51);
            resources.ApplyResources(this.panel625, "panel625");
            this.panel625.Name = "panel625";
            // 
            // cboAutoTracking51
            // 
            this.cboAutoTracking51.DisplayMember = "ItemName";
            this.cboAutoTracking51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking51, "cboAutoTracking51");
            this.cboAutoTracking51.FormattingEnabled = true;
            this.cboAutoTracking51.Name = "cboAutoTracking51";
            this.cboAutoTracking51.ValueMember = "ItemValue";
            // 
            // panel624
            // 
            this.panel624.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel624.Controls.Add(this.cboAutoTracking50);
            resources.ApplyResources(this.panel624, "panel624");
            this.panel624.Name = "panel624";
            // 
            // cboAutoTracking50
            // 
            this.cboAutoTracking50.DisplayMember = "ItemName";
            this.cboAutoTracking50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking50, "cboAutoTracking50");
            this.cboAutoTracking50.FormattingEnabled = true;
            this.cboAutoTracking50.Name = "cboAutoTracking50";
            this.cboAutoTracking50.ValueMember = "ItemValue";
            // 
            // panel623
            // 
            this.panel623.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel623.Controls.Add(this.cboAutoTracking49);
            resources.ApplyResources(this.panel623, "panel623");
            this.panel623.Name = "panel623";
            // 
            // cboAutoTracking49
            // 
            this.cboAutoTracking49.DisplayMember = "ItemName";
            this.cboAutoTracking49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking49, "cboAutoTracking49");
            this.cboAutoTracking49.FormattingEnabled = true;
            this.cboAutoTracking49.Name = "cboAutoTracking49";
            this.cboAutoTracking49.ValueMember = "ItemValue";
            // 
            // lblTab4ColumnAutoTracking
            // 
            this.lblTab4ColumnAutoTracking.AutoEllipsis = true;
            this.lblTab4ColumnAutoTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnAutoTracking, "lblTab4ColumnAutoTracking");
            this.lblTab4ColumnAutoTracking.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnAutoTracking.Name = "lblTab4ColumnAutoTracking";
            // 
            // panel574
            // 
            this.panel574.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel574.Controls.Add(this.txtIpAddress64);
            resources.ApplyResources(this.panel574, "panel574");
            this.panel574.Name = "panel574";
            // 
            // txtIpAddress64
            // 
            resources.ApplyResources(this.txtIpAddress64, "txtIpAddress64");
            this.txtIpAddress64.Name = "txtIpAddress64";
            // 
            // panel573
            // 
            this.panel573.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel573.Controls.Add(this.txtIpAddress63);
            resources.ApplyResources(this.panel573, "panel573");
            this.panel573.Name = "panel573";
            // 
            // txtIpAddress63
            // 
            resources.ApplyResources(this.txtIpAddress63, "txtIpAddress63");
            this.txtIpAddress63.Name = "txtIpAddress63";
            // 
            // panel572
            // 
            this.panel572.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel572.Controls.Add(this.txtIpAddress62);
            resources.ApplyResources(this.panel572, "panel572");
            this.panel572.Name = "panel572";
            // 
            // txtIpAddress62
            // 
            resources.ApplyResources(this.txtIpAddress62, "txtIpAddress62");
            this.txtIpAddress62.Name = "txtIpAddress62";
            // 
            // panel571
            // 
            this.panel571.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel571.Controls.Add(this.txtIpAddress61);
            resources.ApplyResources(this.panel571, "panel571");
            this.panel571.Name = "panel571";
            // 
            // txtIpAddress61
            // 
            resources.ApplyResources(this.txtIpAddress61, "txtIpAddress61");
            this.txtIpAddress61.Name = "txtIpAddress61";
            // 
            // panel570
            // 
            this.panel570.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel570.Controls.Add(this.txtIpAddress60);
            resources.ApplyResources(this.panel570, "panel570");
            this.panel570.Name = "panel570";
            // 
            // txtIpAddress60
            // 
            resources.ApplyResources(this.txtIpAddress60, "txtIpAddress60");
            this.txtIpAddress60.Name = "txtIpAddress60";
            // 
            // panel569
            // 
            this.panel569.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel569.Controls.Add(this.txtIpAddress59);
            resources.ApplyResources(this.panel569, "panel569");
            this.panel569.Name = "panel569";
            // 
            // txtIpAddress59
            // 
            resources.ApplyResources(this.txtIpAddress59, "txtIpAddress59");
            this.txtIpAddress59.Name = "txtIpAddress59";
            // 
            // panel568
            // 
            this.panel568.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel568.Controls.Add(this.txtIpAddress58);
            resources.ApplyResources(this.panel568, "panel568");
            this.panel568.Name = "panel568";
            // 
            // txtIpAddress58
            // 
            resources.ApplyResources(this.txtIpAddress58, "txtIpAddress58");
            this.txtIpAddress58.Name = "txtIpAddress58";
            // 
            // panel567
            // 
            this.panel567.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel567.Controls.Add(this.txtIpAddress57);
            resources.ApplyResources(this.panel567, "panel567");
            this.panel567.Name = "panel567";
            // 
            // txtIpAddress57
            // 
            resources.ApplyResources(this.txtIpAddress57, "txtIpAddress57");
            this.txtIpAddress57.Name = "txtIpAddress57";
            // 
            // panel566
            // 
            this.panel566.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel566.Controls.Add(this.txtIpAddress56);
            resources.ApplyResources(this.panel566, "panel566");
            this.panel566.Name = "panel566";
            // 
            // txtIpAddress56
            // 
            resources.ApplyResources(this.txtIpAddress56, "txtIpAddress56");
            this.txtIpAddress56.Name = "txtIpAddress56";
            // 
            // panel565
            // 
            this.panel565.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel565.Controls.Add(this.txtIpAddress55);
            resources.ApplyResources(this.panel565, "panel565");
            this.panel565.Name = "panel565";
            // 
            // txtIpAddress55
            // 
            resources.ApplyResources(this.txtIpAddress55, "txtIpAddress55");
            this.txtIpAddress55.Name = "txtIpAddress55";
            // 
            // panel564
            // 
            this.panel564.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel564.Controls.Add(this.txtIpAddress54);
            resources.ApplyResources(this.panel564, "panel564");
            this.panel564.Name = "panel564";
            // 
            // txtIpAddress54
            // 
            resources.ApplyResources(this.txtIpAddress54, "txtIpAddress54");
            this.txtIpAddress54.Name = "txtIpAddress54";
            // 
            // panel563
            // 
            this.panel563.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel563.Controls.Add(this.txtIpAddress53);
            resources.ApplyResources(this.panel563, "panel563");
            this.panel563.Name = "panel563";
            // 
            // txtIpAddress53
            // 
            resources.ApplyResources(this.txtIpAddress53, "txtIpAddress53");
            this.txtIpAddress53.Name = "txtIpAddress53";
            // 
            // panel562
            // 
            this.panel562.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel562.Controls.Add(this.txtIpAddress52);
            resources.ApplyResources(this.panel562, "panel562");
            this.panel562.Name = "panel562";
            // 
            // txtIpAddress52
            // 
            resources.ApplyResources(this.txtIpAddress52, "txtIpAddress52");
            this.txtIpAddress52.Name = "txtIpAddress52";
            // 
            // panel561
            // 
            this.panel561.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel561.Controls.Add(this.txtIpAddress51);
            resources.ApplyResources(this.panel561, "panel561");
            this.panel561.Name = "panel561";
            // 
            // txtIpAddress51
            // 
            resources.ApplyResources(this.txtIpAddress51, "txtIpAddress51");
            this.txtIpAddress51.Name = "txtIpAddress51";
            // 
            // panel560
            // 
            this.panel560.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel560.Controls.Add(this.txtIpAddress50);
            resources.ApplyResources(this.panel560, "panel560");
            this.panel560.Name = "panel560";
            // 
            // txtIpAddress50
            // 
            resources.ApplyResources(this.txtIpAddress50, "txtIpAddress50");
            this.txtIpAddress50.Name = "txtIpAddress50";
            // 
            // panel559
            // 
            this.panel559.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel559.Controls.Add(this.txtIpAddress49);
            resources.ApplyResources(this.panel559, "panel559");
            this.panel559.Name = "panel559";
            // 
            // txtIpAddress49
            // 
            resources.ApplyResources(this.txtIpAddress49, "txtIpAddress49");
            this.txtIpAddress49.Name = "txtIpAddress49";
            // 
            // panel495
            // 
            this.panel495.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel495.Controls.Add(this.cboInternetMode49);
            resources.ApplyResources(this.panel495, "panel495");
            this.panel495.Name = "panel495";
            // 
            // cboInternetMode49
            // 
            this.cboInternetMode49.DisplayMember = "ItemName";
            this.cboInternetMode49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode49, "cboInternetMode49");
            this.cboInternetMode49.FormattingEnabled = true;
            this.cboInternetMode49.Name = "cboInternetMode49";
            this.cboInternetMode49.ValueMember = "ItemValue";
            // 
            // panel496
            // 
            this.panel496.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel496.Controls.Add(this.cboInternetMode50);
            resources.ApplyResources(this.panel496, "panel496");
            this.panel496.Name = "panel496";
            // 
            // cboInternetMode50
            // 
            this.cboInternetMode50.DisplayMember = "ItemName";
            this.cboInternetMode50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode50, "cboInternetMode50");
            this.cboInternetMode50.FormattingEnabled = true;
            this.cboInternetMode50.Name = "cboInternetMode50";
            this.cboInternetMode50.ValueMember = "ItemValue";
            // 
            // panel497
            // 
            this.panel497.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel497.Controls.Add(this.cboInternetMode51);
            resources.ApplyResources(this.panel497, "panel497");
            this.panel497.Name = "panel497";
            // 
            // cboInternetMode51
            // 
            this.cboInternetMode51.DisplayMember = "ItemName";
            this.cboInternetMode51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode51, "cboInternetMode51");
            this.cboInternetMode51.FormattingEnabled = true;
            this.cboInternetMode51.Name = "cboInternetMode51";
            this.cboInternetMode51.ValueMember = "ItemValue";
            // 
            // panel498
            // 
            this.panel498.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel498.Controls.Add(this.cboInternetMode52);
            resources.ApplyResources(this.panel498, "panel498");
            this.panel498.Name = "panel498";
            // 
            // cboInternetMode52
            // 
            this.cboInternetMode52.DisplayMember = "ItemName";
            this.cboInternetMode52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode52, "cboInternetMode52");
            this.cboInternetMode52.FormattingEnabled = true;
            this.cboInternetMode52.Name = "cboInternetMode52";
            this.cboInternetMode52.ValueMember = "ItemValue";
            // 
            // panel499
            // 
            this.panel499.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel499.Controls.Add(this.cboInternetMode53);
            resources.ApplyResources(this.panel499, "panel499");
            this.panel499.Name = "panel499";
            // 
            // cboInternetMode53
            // 
            this.cboInternetMode53.DisplayMember = "ItemName";
            this.cboInternetMode53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode53, "cboInternetMode53");
            this.cboInternetMode53.FormattingEnabled = true;
            this.cboInternetMode53.Name = "cboInternetMode53";
            this.cboInternetMode53.ValueMember = "ItemValue";
            // 
            // panel500
            // 
            this.panel500.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel500.Controls.Add(this.cboInternetMode54);
            resources.ApplyResources(this.panel500, "panel500");
            this.panel500.Name = "panel500";
            // 
            // cboInternetMode54
            // 
            this.cboInternetMode54.DisplayMember = "ItemName";
            this.cboInternetMode54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode54, "cboInternetMode54");
            this.cboInternetMode54.FormattingEnabled = true;
            this.cboInternetMode54.Name = "cboInternetMode54";
            this.cboInternetMode54.ValueMember = "ItemValue";
            // 
            // panel501
            // 
            this.panel501.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel501.Controls.Add(this.cboInternetMode55);
            resources.ApplyResources(this.panel501, "panel501");
            this.panel501.Name = "panel501";
            // 
            // cboInternetMode55
            // 
            this.cboInternetMode55.DisplayMember = "ItemName";
            this.cboInternetMode55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode55, "cboInternetMode55");
            this.cboInternetMode55.FormattingEnabled = true;
            this.cboInternetMode55.Name = "cboInternetMode55";
            this.cboInternetMode55.ValueMember = "ItemValue";
            // 
            // panel502
            // 
            this.panel502.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel502.Controls.Add(this.cboInternetMode56);
            resources.ApplyResources(this.panel502, "panel502");
            this.panel502.Name = "panel502";
            // 
            // cboInternetMode56
            // 
            this.cboInternetMode56.DisplayMember = "ItemName";
            this.cboInternetMode56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        #endregion
    }
}
