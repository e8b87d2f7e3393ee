namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm
    {
        /// <summary>
        /// Resource keys match control names, so renaming a control means renaming its resource
        /// entries.
        /// </summary>
        private void InitializeComponentPart16()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            // 
            // cboPCMORNormalLearn25
            // 
            resources.ApplyResources(this.cboPCMORNormalLearn25, "cboPCMORNormalLearn25");
            this.cboPCMORNormalLearn25.FormattingEnabled = true;
            this.cboPCMORNormalLearn25.Name = "cboPCMORNormalLearn25";
            this.cboPCMORNormalLearn25.ValueMember = "ItemValue";
            // 
            // panel945
            // 
            this.panel945.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel945.Controls.Add(this.cboPCMORInitialLearn26);
            resources.ApplyResources(this.panel945, "panel945");
            this.panel945.Name = "panel945";
            // 
            // cboPCMORInitialLearn26
            // 
            this.cboPCMORInitialLearn26.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn26, "cboPCMORInitialLearn26");
            this.cboPCMORInitialLearn26.FormattingEnabled = true;
            this.cboPCMORInitialLearn26.Name = "cboPCMORInitialLearn26";
            this.cboPCMORInitialLearn26.ValueMember = "ItemValue";
            // 
            // panel946
            // 
            this.panel946.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel946.Controls.Add(this.cboPCMORNormalLearn26);
            resources.ApplyResources(this.panel946, "panel946");
            this.panel946.Name = "panel946";
            // 
            // cboPCMORNormalLearn26
            // 
            this.cboPCMORNormalLearn26.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn26, "cboPCMORNormalLearn26");
            this.cboPCMORNormalLearn26.FormattingEnabled = true;
            this.cboPCMORNormalLearn26.Name = "cboPCMORNormalLearn26";
            this.cboPCMORNormalLearn26.ValueMember = "ItemValue";
            // 
            // panel947
            // 
            this.panel947.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel947.Controls.Add(this.cboPCMORInitialLearn27);
            resources.ApplyResources(this.panel947, "panel947");
            this.panel947.Name = "panel947";
            // 
            // cboPCMORInitialLearn27
            // 
            this.cboPCMORInitialLearn27.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn27, "cboPCMORInitialLearn27");
            this.cboPCMORInitialLearn27.FormattingEnabled = true;
            this.cboPCMORInitialLearn27.Name = "cboPCMORInitialLearn27";
            this.cboPCMORInitialLearn27.ValueMember = "ItemValue";
            // 
            // panel948
            // 
            this.panel948.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel948.Controls.Add(this.cboPCMORNormalLearn27);
            resources.ApplyResources(this.panel948, "panel948");
            this.panel948.Name = "panel948";
            // 
            // cboPCMORNormalLearn27
            // 
            this.cboPCMORNormalLearn27.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn27, "cboPCMORNormalLearn27");
            this.cboPCMORNormalLearn27.FormattingEnabled = true;
            this.cboPCMORNormalLearn27.Name = "cboPCMORNormalLearn27";
            this.cboPCMORNormalLearn27.ValueMember = "ItemValue";
            // 
            // panel949
            // 
            this.panel949.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel949.Controls.Add(this.cboPCMORInitialLearn28);
            resources.ApplyResources(this.panel949, "panel949");
            this.panel949.Name = "panel949";
            // 
            // cboPCMORInitialLearn28
            // 
            this.cboPCMORInitialLearn28.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn28, "cboPCMORInitialLearn28");
            this.cboPCMORInitialLearn28.FormattingEnabled = true;
            this.cboPCMORInitialLearn28.Name = "cboPCMORInitialLearn28";
            this.cboPCMORInitialLearn28.ValueMember = "ItemValue";
            // 
            // panel950
            // 
            this.panel950.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel950.Controls.Add(this.cboPCMORNormalLearn28);
            resources.ApplyResources(this.panel950, "panel950");
            this.panel950.Name = "panel950";
            // 
            // cboPCMORNormalLearn28
            // 
            this.cboPCMORNormalLearn28.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn28, "cboPCMORNormalLearn28");
            this.cboPCMORNormalLearn28.FormattingEnabled = true;
            this.cboPCMORNormalLearn28.Name = "cboPCMORNormalLearn28";
            this.cboPCMORNormalLearn28.ValueMember = "ItemValue";
            // 
            // panel951
            // 
            this.panel951.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel951.Controls.Add(this.cboPCMORInitialLearn29);
            resources.ApplyResources(this.panel951, "panel951");
            this.panel951.Name = "panel951";
            // 
            // cboPCMORInitialLearn29
            // 
            this.cboPCMORInitialLearn29.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn29, "cboPCMORInitialLearn29");
            this.cboPCMORInitialLearn29.FormattingEnabled = true;
            this.cboPCMORInitialLearn29.Name = "cboPCMORInitialLearn29";
            this.cboPCMORInitialLearn29.ValueMember = "ItemValue";
            // 
            // panel952
            // 
            this.panel952.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel952.Controls.Add(this.cboPCMORNormalLearn29);
            resources.ApplyResources(this.panel952, "panel952");
            this.panel952.Name = "panel952";
            // 
            // cboPCMORNormalLearn29
            // 
            this.cboPCMORNormalLearn29.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn29, "cboPCMORNormalLearn29");
            this.cboPCMORNormalLearn29.FormattingEnabled = true;
            this.cboPCMORNormalLearn29.Name = "cboPCMORNormalLearn29";
            this.cboPCMORNormalLearn29.ValueMember = "ItemValue";
            // 
            // panel953
            // 
            this.panel953.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel953.Controls.Add(this.cboPCMORInitialLearn30);
            resources.ApplyResources(this.panel953, "panel953");
            this.panel953.Name = "panel953";
            // 
            // cboPCMORInitialLearn30
            // 
            this.cboPCMORInitialLearn30.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn30, "cboPCMORInitialLearn30");
            this.cboPCMORInitialLearn30.FormattingEnabled = true;
            this.cboPCMORInitialLearn30.Name = "cboPCMORInitialLearn30";
            this.cboPCMORInitialLearn30.ValueMember = "ItemValue";
            // 
            // panel954
            // 
            this.panel954.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel954.Controls.Add(this.cboPCMORNormalLearn30);
            resources.ApplyResources(this.panel954, "panel954");
            this.panel954.Name = "panel954";
            // 
            // cboPCMORNormalLearn30
            // 
            this.cboPCMORNormalLearn30.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn30, "cboPCMORNormalLearn30");
            this.cboPCMORNormalLearn30.FormattingEnabled = true;
            this.cboPCMORNormalLearn30.Name = "cboPCMORNormalLearn30";
            this.cboPCMORNormalLearn30.ValueMember = "ItemValue";
            // 
            // panel955
            // 
            this.panel955.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel955.Controls.Add(this.cboPCMORInitialLearn31);
            resources.ApplyResources(this.panel955, "panel955");
            this.panel955.Name = "panel955";
            // 
            // cboPCMORInitialLearn31
            // 
            this.cboPCMORInitialLearn31.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn31, "cboPCMORInitialLearn31");
            this.cboPCMORInitialLearn31.FormattingEnabled = true;
            this.cboPCMORInitialLearn31.Name = "cboPCMORInitialLearn31";
            this.cboPCMORInitialLearn31.ValueMember = "ItemValue";
            // 
            // panel956
            // 
            this.panel956.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel956.Controls.Add(this.cboPCMORNormalLearn31);
            resources.ApplyResources(this.panel956, "panel956");
            this.panel956.Name = "panel956";
            // 
            // cboPCMORNormalLearn31
            // 
            this.cboPCMORNormalLearn31.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn31, "cboPCMORNormalLearn31");
            this.cboPCMORNormalLearn31.FormattingEnabled = true;
            this.cboPCMORNormalLearn31.Name = "cboPCMORNormalLearn31";
            this.cboPCMORNormalLearn31.ValueMember = "ItemValue";
            // 
            // panel957
            // 
            this.panel957.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel957.Controls.Add(this.cboPCMORInitialLearn32);
            resources.ApplyResources(this.panel957, "panel957");
            this.panel957.Name = "panel957";
            // 
            // cboPCMORInitialLearn32
            // 
            this.cboPCMORInitialLearn32.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn32, "cboPCMORInitialLearn32");
            this.cboPCMORInitialLearn32.FormattingEnabled = true;
            this.cboPCMORInitialLearn32.Name = "cboPCMORInitialLearn32";
            this.cboPCMORInitialLearn32.ValueMember = "ItemValue";
            // 
            // panel958
            // 
            this.panel958.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel958.Controls.Add(this.cboPCMORNormalLearn32);
            resources.ApplyResources(this.panel958, "panel958");
            this.panel958.Name = "panel958";
            // 
            // cboPCMORNormalLearn32
            // 
            this.cboPCMORNormalLearn32.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn32, "cboPCMORNormalLearn32");
            this.cboPCMORNormalLearn32.FormattingEnabled = true;
            this.cboPCMORNormalLearn32.Name = "cboPCMORNormalLearn32";
            this.cboPCMORNormalLearn32.ValueMember = "ItemValue";
            // 
            // lblTab3ColumnPCMORInitialLearn
            // 
            this.lblTab3ColumnPCMORInitialLearn.AutoEllipsis = true;
            this.lblTab3ColumnPCMORInitialLearn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab3ColumnPCMORInitialLearn, "lblTab3ColumnPCMORInitialLearn");
            this.lblTab3ColumnPCMORInitialLearn.ForeColor = System.Drawing.Color.White;
            this.lblTab3ColumnPCMORInitialLearn.Name = "lblTab3ColumnPCMORInitialLearn";
            // 
            // lblTab3ColumnPCMORNormalLearn
            // 
            this.lblTab3ColumnPCMORNormalLearn.AutoEllipsis = true;
            this.lblTab3ColumnPCMORNormalLearn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab3ColumnPCMORNormalLearn, "lblTab3ColumnPCMORNormalLearn");
            this.lblTab3ColumnPCMORNormalLearn.ForeColor = System.Drawing.Color.White;
            this.lblTab3ColumnPCMORNormalLearn.Name = "lblTab3ColumnPCMORNormalLearn";
            // 
            // panel959
            // 
            this.panel959.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel959.Controls.Add(this.cboPCMORInitialLearn33);
            resources.ApplyResources(this.panel959, "panel959");
            this.panel959.Name = "panel959";
            // 
            // cboPCMORInitialLearn33
            // 
            this.cboPCMORInitialLearn33.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn33, "cboPCMORInitialLearn33");
            this.cboPCMORInitialLearn33.FormattingEnabled = true;
            this.cboPCMORInitialLearn33.Name = "cboPCMORInitialLearn33";
            this.cboPCMORInitialLearn33.ValueMember = "ItemValue";
            // 
            // panel960
            // 
            this.panel960.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel960.Controls.Add(this.cboPCMORNormalLearn33);
            resources.ApplyResources(this.panel960, "panel960");
            this.panel960.Name = "panel960";
            // 
            // cboPCMORNormalLearn33
            // 
            this.cboPCMORNormalLearn33.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn33, "cboPCMORNormalLearn33");
            this.cboPCMORNormalLearn33.FormattingEnabled = true;
            this.cboPCMORNormalLearn33.Name = "cboPCMORNormalLearn33";
            this.cboPCMORNormalLearn33.ValueMember = "ItemValue";
            // 
            // panel961
            // 
            this.panel961.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel961.Controls.Add(this.cboPCMORInitialLearn34);
            resources.ApplyResources(this.panel961, "panel961");
            this.panel961.Name = "panel961";
            // 
            // cboPCMORInitialLearn34
            // 
            this.cboPCMORInitialLearn34.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn34, "cboPCMORInitialLearn34");
            this.cboPCMORInitialLearn34.FormattingEnabled = true;
            this.cboPCMORInitialLearn34.Name = "cboPCMORInitialLearn34";
            this.cboPCMORInitialLearn34.ValueMember = "ItemValue";
            // 
            // panel962
            // 
            this.panel962.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel962.Controls.Add(this.cboPCMORNormalLearn34);
            resources.ApplyResources(this.panel962, "panel962");
            this.panel962.Name = "panel962";
            // 
            // cboPCMORNormalLearn34
            // 
            this.cboPCMORNormalLearn34.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn34, "cboPCMORNormalLearn34");
            this.cboPCMORNormalLearn34.FormattingEnabled = true;
            this.cboPCMORNormalLearn34.Name = "cboPCMORNormalLearn34";
            this.cboPCMORNormalLearn34.ValueMember = "ItemValue";
            // 
            // panel963
            // 
            this.panel963.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel963.Controls.Add(this.cboPCMORInitialLearn35);
            resources.ApplyResources(this.panel963, "panel963");
            this.panel963.Name = "panel963";
            // 
            // cboPCMORInitialLearn35
            // 
            this.cboPCMORInitialLearn35.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn35, "cboPCMORInitialLearn35");
            this.cboPCMORInitialLearn35.FormattingEnabled = true;
            this.cboPCMORInitialLearn35.Name = "cboPCMORInitialLearn35";
            this.cboPCMORInitialLearn35.ValueMember = "ItemValue";
            // 
            // panel964
            // 
            this.panel964.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel964.Controls.Add(this.cboPCMORNormalLearn35);
            resources.ApplyResources(this.panel964, "panel964");
            this.panel964.Name = "panel964";
            // 
            // cboPCMORNormalLearn35
            // 
            this.cboPCMORNormalLearn35.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn35, "cboPCMORNormalLearn35");
            this.cboPCMORNormalLearn35.FormattingEnabled = true;
            this.cboPCMORNormalLearn35.Name = "cboPCMORNormalLearn35";
            this.cboPCMORNormalLearn35.ValueMember = "ItemValue";
            // 
            // panel965
            // 
            this.panel965.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel965.Controls.Add(this.cboPCMORInitialLearn36);
            resources.ApplyResources(this.panel965, "panel965");
            this.panel965.Name = "panel965";
            // 
            // cboPCMORInitialLearn36
            // 
            this.cboPCMORInitialLearn36.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn36, "cboPCMORInitialLearn36");
            this.cboPCMORInitialLearn36.FormattingEnabled = true;
            this.cboPCMORInitialLearn36.Name = "cboPCMORInitialLearn36";
            this.cboPCMORInitialLearn36.ValueMember = "ItemValue";
            // 
            // panel966
            // 
            this.panel966.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel966.Controls.Add(this.cboPCMORNormalLearn36);
            resources.ApplyResources(this.panel966, "panel966");
            this.panel966.Name = "panel966";
            // 
            // cboPCMORNormalLearn36
            // 
            this.cboPCMORNormalLearn36.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn36, "cboPCMORNormalLearn36");
            this.cboPCMORNormalLearn36.FormattingEnabled = true;
            this.cboPCMORNormalLearn36.Name = "cboPCMORNormalLearn36";
            this.cboPCMORNormalLearn36.ValueMember = "ItemValue";
            // 
            // panel967
            // 
            this.panel967.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel967.Controls.Add(this.cboPCMORInitialLearn37);
            resources.ApplyResources(this.panel967, "panel967");
            this.panel967.Name = "panel967";
            // 
            // cboPCMORInitialLearn37
            // 
            this.cboPCMORInitialLearn37.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn37, "cboPCMORInitialLearn37");
            this.cboPCMORInitialLearn37.FormattingEnabled = true;
            this.cboPCMORInitialLearn37.Name = "cboPCMORInitialLearn37";
            this.cboPCMORInitialLearn37.ValueMember = "ItemValue";
            // 
            // panel968
            // 
            this.panel968.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel968.Controls.Add(this.cboPCMORNormalLearn37);
            resources.ApplyResources(this.panel968, "panel968");
            this.panel968.Name = "panel968";
            // 
            // cboPCMORNormalLearn37
            // 
            this.cboPCMORNormalLearn37.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn37, "cboPCMORNormalLearn37");
            this.cboPCMORNormalLearn37.FormattingEnabled = true;
            this.cboPCMORNormalLearn37.Name = "cboPCMORNormalLearn37";
            this.cboPCMORNormalLearn37.ValueMember = "ItemValue";
            // 
            // panel969
            // 
            this.panel969.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel969.Controls.Add(this.cboPCMORInitialLearn38);
            resources.ApplyResources(this.panel969, "panel969");
            this.panel969.Name = "panel969";
            // 
            // cboPCMORInitialLearn38
            // 
            this.cboPCMORInitialLearn38.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn38, "cboPCMORInitialLearn38");
            this.cboPCMORInitialLearn38.FormattingEnabled = true;
            this.cboPCMORInitialLearn38.Name = "cboPCMORInitialLearn38";
            this.cboPCMORInitialLearn38.ValueMember = "ItemValue";
            // 
            // panel970
            // 
            this.panel970.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel970.Controls.Add(this.cboPCMORNormalLearn38);
            resources.ApplyResources(this.panel970, "panel970");
            this.panel970.Name = "panel970";
            // 
            // cboPCMORNormalLearn38
            // 
            this.cboPCMORNormalLearn38.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn38, "cboPCMORNormalLearn38");
            this.cboPCMORNormalLearn38.FormattingEnabled = true;
            this.cboPCMORNormalLearn38.Name = "cboPCMORNormalLearn38";
            this.cboPCMORNormalLearn38.ValueMember = "ItemValue";
            // 
            // panel971
            // 
            this.panel971.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel971.Controls.Add(this.cboPCMORInitialLearn39);
            resources.ApplyResources(this.panel971, "panel971");
            this.panel971.Name = "panel971";
            // 
            // cboPCMORInitialLearn39
            // 
            this.cboPCMORInitialLearn39.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn39, "cboPCMORInitialLearn39");
            this.cboPCMORInitialLearn39.FormattingEnabled = true;
            this.cboPCMORInitialLearn39.Name = "cboPCMORInitialLearn39";
            this.cboPCMORInitialLearn39.ValueMember = "ItemValue";
            // 
            // panel972
            // 
            this.panel972.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel972.Controls.Add(this.cboPCMORNormalLearn39);
            resources.ApplyResources(this.panel972, "panel972");
            this.panel972.Name = "panel972";
            // 
            // cboPCMORNormalLearn39
            // 
            this.cboPCMORNormalLearn39.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn39, "cboPCMORNormalLearn39");
            this.cboPCMORNormalLearn39.FormattingEnabled = true;
            this.cboPCMORNormalLearn39.Name = "cboPCMORNormalLearn39";
            this.cboPCMORNormalLearn39.ValueMember = "ItemValue";
            // 
            // panel973
            // 
            this.panel973.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel973.Controls.Add(this.cboPCMORInitialLearn40);
            resources.ApplyResources(this.panel973, "panel973");
            this.panel973.Name = "panel973";
            // 
            // cboPCMORInitialLearn40
            // 
            this.cboPCMORInitialLearn40.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn40, "cboPCMORInitialLearn40");
            this.cboPCMORInitialLearn40.FormattingEnabled = true;
            this.cboPCMORInitialLearn40.Name = "cboPCMORInitialLearn40";
            this.cboPCMORInitialLearn40.ValueMember = "ItemValue";
            // 
            // panel974
            // 
            this.panel974.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel974.Controls.Add(this.cboPCMORNormalLearn40);
            resources.ApplyResources(this.panel974, "panel974");
            this.panel974.Name = "panel974";
            // 
            // cboPCMORNormalLearn40
            // 
            this.cboPCMORNormalLearn40.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn40, "cboPCMORNormalLearn40");
            this.cboPCMORNormalLearn40.FormattingEnabled = true;
            this.cboPCMORNormalLearn40.Name = "cboPCMORNormalLearn40";
            this.cboPCMORNormalLearn40.ValueMember = "ItemValue";
            // 
            // panel975
            // 
            this.panel975.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel975.Controls.Add(this.cboPCMORInitialLearn41);
            resources.ApplyResources(this.panel975, "panel975");
            this.panel975.Name = "panel975";
            // 
            // cboPCMORInitialLearn41
            // 
            this.cboPCMORInitialLearn41.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn41, "cboPCMORInitialLearn41");
            this.cboPCMORInitialLearn41.FormattingEnabled = true;
            this.cboPCMORInitialLearn41.Name = "cboPCMORInitialLearn41";
            this.cboPCMORInitialLearn41.ValueMember = "ItemValue";
            // 
            // panel976
            // 
            this.panel976.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel976.Controls.Add(this.cboPCMORNormalLearn41);
            resources.ApplyResources(this.panel976, "panel976");
            this.panel976.Name = "panel976";
            // 
            // cboPCMORNormalLearn41
            // 
            this.cboPCMORNormalLearn41.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn41, "cboPCMORNormalLearn41");
            this.cboPCMORNormalLearn41.FormattingEnabled = true;
            this.cboPCMORNormalLearn41.Name = "cboPCMORNormalLearn41";
            this.cboPCMORNormalLearn41.ValueMember = "ItemValue";
            // 
            // panel977
            // 
            this.panel977.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel977.Controls.Add(this.cboPCMORInitialLearn42);
            resources.ApplyResources(this.panel977, "panel977");
            this.panel977.Name = "panel977";
            // 
            // cboPCMORInitialLearn42
            // 
            this.cboPCMORInitialLearn42.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn42, "cboPCMORInitialLearn42");
            this.cboPCMORInitialLearn42.FormattingEnabled = true;
            this.cboPCMORInitialLearn42.Name = "cboPCMORInitialLearn42";
            this.cboPCMORInitialLearn42.ValueMember = "ItemValue";
            // 
            // panel978
            // 
            this.panel978.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel978.Controls.Add(this.cboPCMORNormalLearn42);
            resources.ApplyResources(this.panel978, "panel978");
            this.panel978.Name = "panel978";
            // 
            // cboPCMORNormalLearn42
            // 
            this.cboPCMORNormalLearn42.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn42, "cboPCMORNormalLearn42");
            this.cboPCMORNormalLearn42.FormattingEnabled = true;
            this.cboPCMORNormalLearn42.Name = "cboPCMORNormalLearn42";
            this.cboPCMORNormalLearn42.ValueMember = "ItemValue";
            // 
            // panel979
            // 
            this.panel979.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel979.Controls.Add(this.cboPCMORInitialLearn43);
            resources.ApplyResources(this.panel979, "panel979");
            this.panel979.Name = "panel979";
            // 
            // cboPCMORInitialLearn43
            // 
            this.cboPCMORInitialLearn43.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn43, "cboPCMORInitialLearn43");
            this.cboPCMORInitialLearn43.FormattingEnabled = true;
            this.cboPCMORInitialLearn43.Name = "cboPCMORInitialLearn43";
            this.cboPCMORInitialLearn43.ValueMember = "ItemValue";
            // 
            // panel980
            // 
            this.panel980.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel980.Controls.Add(this.cboPCMORNormalLearn43);
            resources.ApplyResources(this.panel980, "panel980");
            this.panel980.Name = "panel980";
            // 
            // cboPCMORNormalLearn43
            // 
            this.cboPCMORNormalLearn43.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn43, "cboPCMORNormalLearn43");
            this.cboPCMORNormalLearn43.FormattingEnabled = true;
            this.cboPCMORNormalLearn43.Name = "cboPCMORNormalLearn43";
            this.cboPCMORNormalLearn43.ValueMember = "ItemValue";
            // 
            // panel981
            // 
            this.panel981.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel981.Controls.Add(this.cboPCMORInitialLearn44);
            resources.ApplyResources(this.panel981, "panel981");
            this.panel981.Name = "panel981";
            // 
            // cboPCMORInitialLearn44
            // 
            this.cboPCMORInitialLearn44.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn44, "cboPCMORInitialLearn44");
            this.cboPCMORInitialLearn44.FormattingEnabled = true;
            this.cboPCMORInitialLearn44.Name = "cboPCMORInitialLearn44";
            this.cboPCMORInitialLearn44.ValueMember = "ItemValue";
            // 
            // panel982
            // 
            this.panel982.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel982.Controls.Add(this.cboPCMORNormalLearn44);
            resources.ApplyResources(this.panel982, "panel982");
            this.panel982.Name = "panel982";
            // 
            // cboPCMORNormalLearn44
            // 
            this.cboPCMORNormalLearn44.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn44, "cboPCMORNormalLearn44");
            this.cboPCMORNormalLearn44.FormattingEnabled = true;
            this.cboPCMORNormalLearn44.Name = "cboPCMORNormalLearn44";
            this.cboPCMORNormalLearn44.ValueMember = "ItemValue";
            // 
            // panel983
            // 
            this.panel983.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel983.Controls.Add(this.cboPCMORInitialLearn45);
            resources.ApplyResources(this.panel983, "panel983");
            this.panel983.Name = "panel983";
            // 
            // cboPCMORInitialLearn45
            // 
            this.cboPCMORInitialLearn45.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn45, "cboPCMORInitialLearn45");
            this.cboPCMORInitialLearn45.FormattingEnabled = true;
            this.cboPCMORInitialLearn45.Name = "cboPCMORInitialLearn45";
            this.cboPCMORInitialLearn45.ValueMember = "ItemValue";
            // 
            // panel984
            // 
            this.panel984.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel984.Controls.Add(this.cboPCMORNormalLearn45);
            resources.ApplyResources(this.panel984, "panel984");
            this.panel984.Name = "panel984";
            // 
            // cboPCMORNormalLearn45
            // 
            this.cboPCMORNormalLearn45.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn45, "cboPCMORNormalLearn45");
            this.cboPCMORNormalLearn45.FormattingEnabled = true;
            this.cboPCMORNormalLearn45.Name = "cboPCMORNormalLearn45";
            this.cboPCMORNormalLearn45.ValueMember = "ItemValue";
            // 
            // panel985
            // 
            this.panel985.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel985.Controls.Add(this.cboPCMORInitialLearn46);
            resources.ApplyResources(this.panel985, "panel985");
            this.panel985.Name = "panel985";
            // 
            // cboPCMORInitialLearn46
            // 
            this.cboPCMORInitialLearn46.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn46, "cboPCMORInitialLearn46");
            this.cboPCMORInitialLearn46.FormattingEnabled = true;
            this.cboPCMORInitialLearn46.Name = "cboPCMORInitialLearn46";
            this.cboPCMORInitialLearn46.ValueMember = "ItemValue";
            // 
            // panel986
            // 
            this.panel986.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel986.Controls.Add(this.cboPCMORNormalLearn46);
            resources.ApplyResources(this.panel986, "panel986");
            this.panel986.Name = "panel986";
            // 
            // cboPCMORNormalLearn46
            // 
            this.cboPCMORNormalLearn46.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn46, "cboPCMORNormalLearn46");
            this.cboPCMORNormalLearn46.FormattingEnabled = true;
            this.cboPCMORNormalLearn46.Name = "cboPCMORNormalLearn46";
            this.cboPCMORNormalLearn46.ValueMember = "ItemValue";
            // 
            // panel987
            // 
            this.panel987.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel987.Controls.Add(this.cboPCMORInitialLearn47);
            resources.ApplyResources(this.panel987, "panel987");
            this.panel987.Name = "panel987";
            // 
            // cboPCMORInitialLearn47
            // 
            this.cboPCMORInitialLearn47.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn47, "cboPCMORInitialLearn47");
            this.cboPCMORInitialLearn47.FormattingEnabled = true;
            this.cboPCMORInitialLearn47.Name = "cboPCMORInitialLearn47";
            this.cboPCMORInitialLearn47.ValueMember = "ItemValue";
            // 
            // panel988
            // 
            this.panel988.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel988.Controls.Add(this.cboPCMORNormalLearn47);
            resources.ApplyResources(this.panel988, "panel988");
            this.panel988.Name = "panel988";
            // 
            // cboPCMORNormalLearn47
            // 
            this.cboPCMORNormalLearn47.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn47, "cboPCMORNormalLearn47");
            this.cboPCMORNormalLearn47.FormattingEnabled = true;
            this.cboPCMORNormalLearn47.Name = "cboPCMORNormalLearn47";
            this.cboPCMORNormalLearn47.ValueMember = "ItemValue";
            // 
            // panel989
            // 
            this.panel989.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel989.Controls.Add(this.cboPCMORInitialLearn48);
            resources.ApplyResources(this.panel989, "panel989");
            this.panel989.Name = "panel989";
            // 
            // cboPCMORInitialLearn48
            // 
            this.cboPCMORInitialLearn48.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn48, "cboPCMORInitialLearn48");
            this.cboPCMORInitialLearn48.FormattingEnabled = true;
            this.cboPCMORInitialLearn48.Name = "cboPCMORInitialLearn48";
            this.cboPCMORInitialLearn48.ValueMember = "ItemValue";
            // 
            // panel990
            // 
            this.panel990.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel990.Controls.Add(this.cboPCMORNormalLearn48);
            resources.ApplyResources(this.panel990, "panel990");
            this.panel990.Name = "panel990";
            // 
            // cboPCMORNormalLearn48
            // 
            this.cboPCMORNormalLearn48.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn48, "cboPCMORNormalLearn48");
            this.cboPCMORNormalLearn48.FormattingEnabled = true;
            this.cboPCMORNormalLearn48.Name = "cboPCMORNormalLearn48";
            this.cboPCMORNormalLearn48.ValueMember = "ItemValue";
            // 
            // lblTab4ColumnPCMORInitialLearn
            // 
            this.lblTab4ColumnPCMORInitialLearn.AutoEllipsis = true;
            this.lblTab4ColumnPCMORInitialLearn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnPCMORInitialLearn, "lblTab4ColumnPCMORInitialLearn");
            this.lblTab4ColumnPCMORInitialLearn.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnPCMORInitialLearn.Name = "lblTab4ColumnPCMORInitialLearn";
            // 
            // lblTab4ColumnPCMORNormalLearn
            // 
            this.lblTab4ColumnPCMORNormalLearn.AutoEllipsis = true;
            this.lblTab4ColumnPCMORNormalLearn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnPCMORNormalLearn, "lblTab4ColumnPCMORNormalLearn");
            this.lblTab4ColumnPCMORNormalLearn.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnPCMORNormalLearn.Name = "lblTab4ColumnPCMORNormalLearn";
            // 
            // panel991
            // 
            this.panel991.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel991.Controls.Add(this.cboPCMORInitialLearn49);
            resources.ApplyResources(this.panel991, "panel991");
            this.panel991.Name = "panel991";
            // 
            // cboPCMORInitialLearn49
            // 
            this.cboPCMORInitialLearn49.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn49, "cboPCMORInitialLearn49");
            this.cboPCMORInitialLearn49.FormattingEnabled = true;
            this.cboPCMORInitialLearn49.Name = "cboPCMORInitialLearn49";
            this.cboPCMORInitialLearn49.ValueMember = "ItemValue";
            // 
            // panel992
            // 
            this.panel992.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel992.Controls.Add(this.cboPCMORNormalLearn49);
            resources.ApplyResources(this.panel992, "panel992");
            this.panel992.Name = "panel992";
            // 
            // cboPCMORNormalLearn49
            // 
            this.cboPCMORNormalLearn49.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn49, "cboPCMORNormalLearn49");
            this.cboPCMORNormalLearn49.FormattingEnabled = true;
            this.cboPCMORNormalLearn49.Name = "cboPCMORNormalLearn49";
            this.cboPCMORNormalLearn49.ValueMember = "ItemValue";
            // 
            // panel993
            // 
            this.panel993.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel993.Controls.Add(this.cboPCMORInitialLearn50);
            resources.ApplyResources(this.panel993, "panel993");
            this.panel993.Name = "panel993";
            // 
            // cboPCMORInitialLearn50
            // 
            this.cboPCMORInitialLearn50.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn50, "cboPCMORInitialLearn50");
            this.cboPCMORInitialLearn50.FormattingEnabled = true;
            this.cboPCMORInitialLearn50.Name = "cboPCMORInitialLearn50";
            this.cboPCMORInitialLearn50.ValueMember = "ItemValue";
            // 
            // panel994
            // 
            this.panel994.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel994.Controls.Add(this.cboPCMORNormalLearn50);
            resources.ApplyResources(this.panel994, "panel994");
            this.panel994.Name = "panel994";
            // 
            // cboPCMORNormalLearn50
            // 
            this.cboPCMORNormalLearn50.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn50, "cboPCMORNormalLearn50");
            this.cboPCMORNormalLearn50.FormattingEnabled = true;
            this.cboPCMORNormalLearn50.Name = "cboPCMORNormalLearn50";
            this.cboPCMORNormalLearn50.ValueMember = "ItemValue";
            // 
            // panel995
            // 
            this.panel995.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel995.Controls.Add(this.cboPCMORInitialLearn51);
            resources.ApplyResources(this.panel995, "panel995");
            this.panel995.Name = "panel995";
            // 
            // cboPCMORInitialLearn51
            // 
            this.cboPCMORInitialLearn51.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn51, "cboPCMORInitialLearn51");
            this.cboPCMORInitialLearn51.FormattingEnabled = true;
            this.cboPCMORInitialLearn51.Name = "cboPCMORInitialLearn51";
            this.cboPCMORInitialLearn51.ValueMember = "ItemValue";
            // 
            // panel996
            // 
            this.panel996.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel996.Controls.Add(this.cboPCMORNormalLearn51);
            resources.ApplyResources(this.panel996, "panel996");
            this.panel996.Name = "panel996";
            // 
            // cboPCMORNormalLearn51
            // 
            this.cboPCMORNormalLearn51.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn51, "cboPCMORNormalLearn51");
            this.cboPCMORNormalLearn51.FormattingEnabled = true;
            this.cboPCMORNormalLearn51.Name = "cboPCMORNormalLearn51";
            this.cboPCMORNormalLearn51.ValueMember = "ItemValue";
            // 
            // panel997
            // 
            this.panel997.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel997.Controls.Add(this.cboPCMORInitialLearn52);
            resources.ApplyResources(this.panel997, "panel997");
            this.panel997.Name = "panel997";
            // 
            // cboPCMORInitialLearn52
            // 
            this.cboPCMORInitialLearn52.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn52, "cboPCMORInitialLearn52");
            this.cboPCMORInitialLearn52.FormattingEnabled = true;
            this.cboPCMORInitialLearn52.Name = "cboPCMORInitialLearn52";
            this.cboPCMORInitialLearn52.ValueMember = "ItemValue";
            // 
            // panel998
            // 
            this.panel998.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel998.Controls.Add(this.cboPCMORNormalLearn52);
            resources.ApplyResources(this.panel998, "panel998");
            this.panel998.Name = "panel998";
            // 
            // cboPCMORNormalLearn52
            // 
            this.cboPCMORNormalLearn52.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn52, "cboPCMORNormalLearn52");
            this.cboPCMORNormalLearn52.FormattingEnabled = true;
            this.cboPCMORNormalLearn52.Name = "cboPCMORNormalLearn52";
            this.cboPCMORNormalLearn52.ValueMember = "ItemValue";
            // 
            // panel999
            // 
            this.panel999.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel999.Controls.Add(this.cboPCMORInitialLearn53);
            resources.ApplyResources(this.panel999, "panel999");
            this.panel999.Name = "panel999";
            // 
            // cboPCMORInitialLearn53
            // 
            this.cboPCMORInitialLearn53.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn53, "cboPCMORInitialLearn53");
            this.cboPCMORInitialLearn53.FormattingEnabled = true;
            this.cboPCMORInitialLearn53.Name = "cboPCMORInitialLearn53";
            this.cboPCMORInitialLearn53.ValueMember = "ItemValue";
            // 
            // panel1000
            // 
            this.panel1000.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1000.Controls.Add(this.cboPCMORNormalLearn53);
            resources.ApplyResources(this.panel1000, "panel1000");
            this.panel1000.Name = "panel1000";
            // 
            // cboPCMORNormalLearn53
            // 
            this.cboPCMORNormalLearn53.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn53, "cboPCMORNormalLearn53");
            this.cboPCMORNormalLearn53.FormattingEnabled = true;
            this.cboPCMORNormalLearn53.Name = "cboPCMORNormalLearn53";
            this.cboPCMORNormalLearn53.ValueMember = "ItemValue";
            // 
            // panel1001
            // 
            this.panel1001.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1001.Controls.Add(this.cboPCMORInitialLearn54);
            resources.ApplyResources(this.panel1001, "panel1001");
            this.panel1001.Name = "panel1001";
            // 
            // cboPCMORInitialLearn54
            // 
            this.cboPCMORInitialLearn54.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn54, "cboPCMORInitialLearn54");
            this.cboPCMORInitialLearn54.FormattingEnabled = true;
            this.cboPCMORInitialLearn54.Name = "cboPCMORInitialLearn54";
            this.cboPCMORInitialLearn54.ValueMember = "ItemValue";
            // 
            // panel1002
            // 
            this.panel1002.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1002.Controls.Add(this.cboPCMORNormalLearn54);
            resources.ApplyResources(this.panel1002, "panel1002");
            this.panel1002.Name = "panel1002";
            // 
            // cboPCMORNormalLearn54
            // 
            this.cboPCMORNormalLearn54.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn54, "cboPCMORNormalLearn54");
            this.cboPCMORNormalLearn54.FormattingEnabled = true;
            this.cboPCMORNormalLearn54.Name = "cboPCMORNormalLearn54";
            this.cboPCMORNormalLearn54.ValueMember = "ItemValue";
            // 
            // panel1003
            // 
            this.panel1003.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1003.Controls.Add(this.cboPCMORInitialLearn55);
            resources.ApplyResources(this.panel1003, "panel1003");
            this.panel1003.Name = "panel1003";
            // 
            // cboPCMORInitialLearn55
            // 
            this.cboPCMORInitialLearn55.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn55, "cboPCMORInitialLearn55");
            this.cboPCMORInitialLearn55.FormattingEnabled = true;
            this.cboPCMORInitialLearn55.Name = "cboPCMORInitialLearn55";
            this.cboPCMORInitialLearn55.ValueMember = "ItemValue";
            // 
            // panel1004
            // 
            this.panel1004.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1004.Controls.Add(this.cboPCMORNormalLearn55);
            resources.ApplyResources(this.panel1004, "panel1004");
            this.panel1004.Name = "panel1004";
            // 
            // cboPCMORNormalLearn55
            // 
            this.cboPCMORNormalLearn55.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn55, "cboPCMORNormalLearn55");
            this.cboPCMORNormalLearn55.FormattingEnabled = true;
            this.cboPCMORNormalLearn55.Name = "cboPCMORNormalLearn55";
            this.cboPCMORNormalLearn55.ValueMember = "ItemValue";
            // 
            // panel1005
            // 
            this.panel1005.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1005.Controls.Add(this.cboPCMORInitialLearn56);
            resources.ApplyResources(this.panel1005, "panel1005");
            this.panel1005.Name = "panel1005";
            // 
            // cboPCMORInitialLearn56
            // 
            this.cboPCMORInitialLearn56.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn56, "cboPCMORInitialLearn56");
            this.cboPCMORInitialLearn56.FormattingEnabled = true;
            this.cboPCMORInitialLearn56.Name = "cboPCMORInitialLearn56";
            this.cboPCMORInitialLearn56.ValueMember = "ItemValue";
            // 
            // panel1006
            // 
            this.panel1006.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1006.Controls.Add(this.cboPCMORNormalLearn56);
            resources.ApplyResources(this.panel1006, "panel1006");
            this.panel1006.Name = "panel1006";
            // 
            // cboPCMORNormalLearn56
            // 
            this.cboPCMORNormalLearn56.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn56, "cboPCMORNormalLearn56");
            this.cboPCMORNormalLearn56.FormattingEnabled = true;
            this.cboPCMORNormalLearn56.Name = "cboPCMORNormalLearn56";
            this.cboPCMORNormalLearn56.ValueMember = "ItemValue";
            // 
            // panel1007
            // 
            this.panel1007.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1007.Controls.Add(this.cboPCMORInitialLearn57);
            resources.ApplyResources(this.panel1007, "panel1007");
            this.panel1007.Name = "panel1007";
            // 
            // cboPCMORInitialLearn57
            // 
            this.cboPCMORInitialLearn57.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn57, "cboPCMORInitialLearn57");
            this.cboPCMORInitialLearn57.FormattingEnabled = true;
            this.cboPCMORInitialLearn57.Name = "cboPCMORInitialLearn57";
            this.cboPCMORInitialLearn57.ValueMember = "ItemValue";
            // 
            // panel1008
            // 
            this.panel1008.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1008.Controls.Add(this.cboPCMORNormalLearn57);
            resources.ApplyResources(this.panel1008, "panel1008");
            this.panel1008.Name = "panel1008";
            // 
            // cboPCMORNormalLearn57
            // 
            this.cboPCMORNormalLearn57.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn57, "cboPCMORNormalLearn57");
            this.cboPCMORNormalLearn57.FormattingEnabled = true;
            this.cboPCMORNormalLearn57.Name = "cboPCMORNormalLearn57";
            this.cboPCMORNormalLearn57.ValueMember = "ItemValue";
            // 
            // panel1009
            // 
            this.panel1009.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1009.Controls.Add(this.cboPCMORInitialLearn58);
            resources.ApplyResources(this.panel1009, "panel1009");
            this.panel1009.Name = "panel1009";
            // 
            // cboPCMORInitialLearn58
            // 
            this.cboPCMORInitialLearn58.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn58, "cboPCMORInitialLearn58");
            this.cboPCMORInitialLearn58.FormattingEnabled = true;
            this.cboPCMORInitialLearn58.Name = "cboPCMORInitialLearn58";
            this.cboPCMORInitialLearn58.ValueMember = "ItemValue";
            // 
            // panel1010
            // 
            this.panel1010.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1010.Controls.Add(this.cboPCMORNormalLearn58);
            resources.ApplyResources(this.panel1010, "panel1010");
            this.panel1010.Name = "panel1010";
            // 
            // cboPCMORNormalLearn58
            // 
            this.cboPCMORNormalLearn58.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn58, "cboPCMORNormalLearn58");
            this.cboPCMORNormalLearn58.FormattingEnabled = true;
            this.cboPCMORNormalLearn58.Name = "cboPCMORNormalLearn58";
            this.cboPCMORNormalLearn58.ValueMember = "ItemValue";
            // 
            // panel1011
            // 
            this.panel1011.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1011.Controls.Add(this.cboPCMORInitialLearn59);
            resources.ApplyResources(this.panel1011, "panel1011");
            this.panel1011.Name = "panel1011";
            // 
            // cboPCMORInitialLearn59
            // 
            this.cboPCMORInitialLearn59.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn59, "cboPCMORInitialLearn59");
            this.cboPCMORInitialLearn59.FormattingEnabled = true;
            this.cboPCMORInitialLearn59.Name = "cboPCMORInitialLearn59";
            this.cboPCMORInitialLearn59.ValueMember = "ItemValue";
            // 
            // panel1012
            // 
            this.panel1012.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1012.Controls.Add(this.cboPCMORNormalLearn59);
            resources.ApplyResources(this.panel1012, "panel1012");
            this.panel1012.Name = "panel1012";
            // 
            // cboPCMORNormalLearn59
            // 
            this.cboPCMORNormalLearn59.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn59, "cboPCMORNormalLearn59");
            this.cboPCMORNormalLearn59.FormattingEnabled = true;
            this.cboPCMORNormalLearn59.Name = "cboPCMORNormalLearn59";
            this.cboPCMORNormalLearn59.ValueMember = "ItemValue";
            // 
            // panel1013
            // 
            this.panel1013.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1013.Controls.Add(this.cboPCMORInitialLearn60);
            resources.ApplyResources(this.panel1013, "panel1013");
            this.panel1013.Name = "panel1013";
            // 
            // cboPCMORInitialLearn60
            // 
            this.cboPCMORInitialLearn60.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn60, "cboPCMORInitialLearn60");
            this.cboPCMORInitialLearn60.FormattingEnabled = true;
            this.cboPCMORInitialLearn60.Name = "cboPCMORInitialLearn60";
            this.cboPCMORInitialLearn60.ValueMember = "ItemValue";
            // 
            // panel1014
            // 
            this.panel1014.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1014.Controls.Add(this.cboPCMORNormalLearn60);
            resources.ApplyResources(this.panel1014, "panel1014");
            this.panel1014.Name = "panel1014";
            // 
            // cboPCMORNormalLearn60
            // 
            this.cboPCMORNormalLearn60.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn60, "cboPCMORNormalLearn60");
            this.cboPCMORNormalLearn60.FormattingEnabled = true;
            this.cboPCMORNormalLearn60.Name = "cboPCMORNormalLearn60";
            this.cboPCMORNormalLearn60.ValueMember = "ItemValue";
            // 
            // panel1015
            // 
            this.panel1015.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1015.Controls.Add(this.cboPCMORInitialLearn61);
            resources.ApplyResources(this.panel1015, "panel1015");
            this.panel1015.Name = "panel1015";
            // 
            // cboPCMORInitialLearn61
            // 
            this.cboPCMORInitialLearn61.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn61, "cboPCMORInitialLearn61");
            this.cboPCMORInitialLearn61.FormattingEnabled = true;
            this.cboPCMORInitialLearn61.Name = "cboPCMORInitialLearn61";
            this.cboPCMORInitialLearn61.ValueMember = "ItemValue";
            // 
            // panel1016
            // 
            this.panel1016.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1016.Controls.Add(this.cboPCMORNormalLearn61);
            resources.ApplyResources(this.panel1016, "panel1016");
            this.panel1016.Name = "panel1016";
            // 
            // cboPCMORNormalLearn61
            // 
            this.cboPCMORNormalLearn61.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn61, "cboPCMORNormalLearn61");
            this.cboPCMORNormalLearn61.FormattingEnabled = true;
            this.cboPCMORNormalLearn61.Name = "cboPCMORNormalLearn61";
            this.cboPCMORNormalLearn61.ValueMember = "ItemValue";
            // 
            // panel1017
            // 
            this.panel1017.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1017.Controls.Add(this.cboPCMORInitialLearn62);
            resources.ApplyResources(this.panel1017, "panel1017");
            this.panel1017.Name = "panel1017";
            // 
            // cboPCMORInitialLearn62
            // 
            this.cboPCMORInitialLearn62.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn62, "cboPCMORInitialLearn62");
            this.cboPCMORInitialLearn62.FormattingEnabled = true;
            this.cboPCMORInitialLearn62.Name = "cboPCMORInitialLearn62";
            this.cboPCMORInitialLearn62.ValueMember = "ItemValue";
            // 
            // panel1018
            // 
            this.panel1018.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1018.Controls.Add(this.cboPCMORNormalLearn62);
            resources.ApplyResources(this.panel1018, "panel1018");
            this.panel1018.Name = "panel1018";
            // 
            // cboPCMORNormalLearn62
            // 
            this.cboPCMORNormalLearn62.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn62, "cboPCMORNormalLearn62");
            this.cboPCMORNormalLearn62.FormattingEnabled = true;
            this.cboPCMORNormalLearn62.Name = "cboPCMORNormalLearn62";
            this.cboPCMORNormalLearn62.ValueMember = "ItemValue";
            // 
            // panel1019
            // 
            this.panel1019.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1019.Controls.Add(this.cboPCMORInitialLearn63);
            resources.ApplyResources(this.panel1019, "panel1019");
            this.panel1019.Name = "panel1019";
            // 
            // cboPCMORInitialLearn63
            // 
            this.cboPCMORInitialLearn63.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn63, "cboPCMORInitialLearn63");
            this.cboPCMORInitialLearn63.FormattingEnabled = true;
            this.cboPCMORInitialLearn63.Name = "cboPCMORInitialLearn63";
            this.cboPCMORInitialLearn63.ValueMember = "ItemValue";
            // 
            // panel1020
            // 
            this.panel1020.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1020.Controls.Add(this.cboPCMORNormalLearn63);
            resources.ApplyResources(this.panel1020, "panel1020");
            this.panel1020.Name = "panel1020";
            // 
            // cboPCMORNormalLearn63
            // 
            this.cboPCMORNormalLearn63.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn63, "cboPCMORNormalLearn63");
            this.cboPCMORNormalLearn63.FormattingEnabled = true;
            this.cboPCMORNormalLearn63.Name = "cboPCMORNormalLearn63";
            this.cboPCMORNormalLearn63.ValueMember = "ItemValue";
            // 
            // panel1021
            // 
            this.panel1021.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1021.Controls.Add(this.cboPCMORInitialLearn64);
            resources.ApplyResources(this.panel1021, "panel1021");
            this.panel1021.Name = "panel1021";
            // 
            // cboPCMORInitialLearn64
            // 
            this.cboPCMORInitialLearn64.DisplayMember = "ItemName";
            this.cboPCMORInitialLearn64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORInitialLearn64, "cboPCMORInitialLearn64");
            this.cboPCMORInitialLearn64.FormattingEnabled = true;
            this.cboPCMORInitialLearn64.Name = "cboPCMORInitialLearn64";
            this.cboPCMORInitialLearn64.ValueMember = "ItemValue";
            // 
            // panel1022
            // 
            this.panel1022.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1022.Controls.Add(this.cboPCMORNormalLearn64);
            resources.ApplyResources(this.panel1022, "panel1022");
            this.panel1022.Name = "panel1022";
            // 
            // cboPCMORNormalLearn64
            // 
            this.cboPCMORNormalLearn64.DisplayMember = "ItemName";
            this.cboPCMORNormalLearn64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMORNormalLearn64, "cboPCMORNormalLearn64");
            this.cboPCMORNormalLearn64.FormattingEnabled = true;
            this.cboPCMORNormalLearn64.Name = "cboPCMORNormalLearn64";
            this.cboPCMORNormalLearn64.ValueMember = "ItemValue";
            // 
            // MiddleItemEquipmentCameraSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentCameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentCameraSettingForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel1.PerformLayout();
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.tabCameraList.ResumeLayout(false);
            this.tpgCameraListPage1.ResumeLayout(false);
            this.pnlMain1.ResumeLayout(false);
            this.pnlMain1.PerformLayout();
            this.tblMain1.ResumeLayout(false);
            this.panel798.ResumeLayout(false);
            this.panel796.ResumeLayout(false);
            this.panel797.ResumeLayout(false);
            this.panel794.ResumeLayout(false);
            this.panel795.ResumeLayout(false);
            this.panel792.ResumeLayout(false);
            this.panel793.ResumeLayout(false);
            this.panel790.ResumeLayout(false);
            this.panel791.ResumeLayout(false);
            this.panel788.ResumeLayout(false);
            this.panel789.ResumeLayout(false);
            this.panel786.ResumeLayout(false);
            this.panel787.ResumeLayout(false);
            this.panel784.ResumeLayout(false);
            this.panel785.ResumeLayout(false);
            this.panel782.ResumeLayout(false);
            this.panel783.ResumeLayout(false);
            this.panel780.ResumeLayout(false);
            this.panel781.ResumeLayout(false);
            this.panel778.ResumeLayout(false);
            this.panel779.ResumeLayout(false);
            this.panel776.ResumeLayout(false);
            this.panel777.ResumeLayout(false);
            this.panel773.ResumeLayout(false);
            this.panel774.ResumeLayout(false);
            this.panel775.ResumeLayout(false);
            this.panel772.ResumeLayout(false);
            this.panel771.ResumeLayout(false);
            this.panel770.ResumeLayout(false);
            this.panel769.ResumeLayout(false);
            this.panel768.ResumeLayout(false);
            this.panel767.ResumeLayout(false);
            this.panel718.ResumeLayout(false);
            this.panel717.ResumeLayout(false);
            this.panel716.ResumeLayout(false);
            this.panel715.ResumeLayout(false);
            this.panel714.ResumeLayout(false);
            this.panel713.ResumeLayout(false);
            this.panel712.ResumeLayout(false);
            this.panel711.ResumeLayout(false);
            this.panel710.ResumeLayout(false);
            this.panel709.ResumeLayout(false);
            this.panel708.ResumeLayout(false);
            this.panel707.ResumeLayout(false);
            this.panel706.ResumeLayout(false);
            this.panel705.ResumeLayout(false);
            this.panel704.ResumeLayout(false);
            this.panel703.ResumeLayout(false);
            this.panel639.ResumeLayout(false);
            this.panel640.ResumeLayout(false);
            this.panel641.ResumeLayout(false);
            this.panel642.ResumeLayout(false);
            this.panel643.ResumeLayout(false);
            this.panel644.ResumeLayout(false);
            this.panel645.ResumeLayout(false);
            this.panel646.ResumeLayout(false);
            this.panel647.ResumeLayout(false);
            this.panel648.ResumeLayout(false);
            this.panel649.ResumeLayout(false);
            this.panel650.ResumeLayout(false);
            this.panel651.ResumeLayout(false);
            this.panel652.ResumeLayout(false);
            this.panel653.ResumeLayout(false);
            this.panel654.ResumeLayout(false);
            this.panel590.ResumeLayout(false);
            this.panel589.ResumeLayout(false);
            this.panel588.ResumeLayout(false);
            this.panel587.ResumeLayout(false);
            this.panel586.ResumeLayout(false);
            this.panel585.ResumeLayout(false);
            this.panel584.ResumeLayout(false);
            this.panel583.ResumeLayout(false);
            this.panel582.ResumeLayout(false);
            this.panel581.ResumeLayout(false);
            this.panel580.ResumeLayout(false);
            this.panel579.ResumeLayout(false);
            this.panel578.ResumeLayout(false);
            this.panel577.ResumeLayout(false);
            this.panel576.ResumeLayout(false);
            this.panel575.ResumeLayout(false);
            this.panel526.ResumeLayout(false);
            this.panel526.PerformLayout();
            this.panel525.ResumeLayout(false);
            this.panel525.PerformLayout();
            this.panel524.ResumeLayout(false);
            this.panel524.PerformLayout();
            this.panel523.ResumeLayout(false);
            this.panel523.PerformLayout();
            this.panel522.ResumeLayout(false);
            this.panel522.PerformLayout();
            this.panel521.ResumeLayout(false);
            this.panel521.PerformLayout();
            this.panel520.ResumeLayout(false);
            this.panel520.PerformLayout();
            this.panel519.ResumeLayout(false);
            this.panel519.PerformLayout();
            this.panel518.ResumeLayout(false);
            this.panel518.PerformLayout();
            this.panel517.ResumeLayout(false);
            this.panel517.PerformLayout();
            this.panel516.ResumeLayout(false);
            this.panel516.PerformLayout();
            this.panel515.ResumeLayout(false);
            this.panel515.PerformLayout();
            this.panel514.ResumeLayout(false);
            this.panel514.PerformLayout();
            this.panel513.ResumeLayout(false);
            this.panel513.PerformLayout();
            this.panel512.ResumeLayout(false);
            this.panel512.PerformLayout();
            this.panel511.ResumeLayout(false);
            this.panel511.PerformLayout();
            this.panel462.ResumeLayout(false);
            this.panel461.ResumeLayout(false);
            this.panel460.ResumeLayout(false);
            this.panel459.ResumeLayout(false);
            this.panel458.ResumeLayout(false);
            this.panel457.ResumeLayout(false);
            this.panel456.ResumeLayout(false);
            this.panel455.ResumeLayout(false);
            this.panel454.ResumeLayout(false);
            this.panel453.ResumeLayout(false);
            this.panel452.ResumeLayout(false);
            this.panel451.ResumeLayout(false);
            this.panel450.ResumeLayout(false);
            this.panel449.ResumeLayout(false);
            this.panel448.ResumeLayout(false);
            this.panel383.ResumeLayout(false);
            this.panel384.ResumeLayout(false);
            this.panel385.ResumeLayout(false);
            this.panel386.ResumeLayout(false);
            this.panel387.ResumeLayout(false);
            this.panel388.ResumeLayout(false);
            this.panel389.ResumeLayout(false);
            this.panel390.ResumeLayout(false);
            this.panel391.ResumeLayout(false);
            this.panel392.ResumeLayout(false);
            this.panel393.ResumeLayout(false);
            this.panel394.ResumeLayout(false);
            this.panel395.ResumeLayout(false);
            this.panel396.ResumeLayout(false);
            this.panel397.ResumeLayout(false);
            this.panel398.ResumeLayout(false);
            this.panel172.ResumeLayout(false);
            this.panel171.ResumeLayout(false);
            this.panel170.ResumeLayout(false);
            this.panel169.ResumeLayout(false);
            this.panel168.ResumeLayout(false);
            this.panel167.ResumeLayout(false);
            this.panel166.ResumeLayout(false);
            this.panel165.ResumeLayout(false);
            this.panel164.ResumeLayout(false);
            this.panel163.ResumeLayout(false);
            this.panel162.ResumeLayout(false);
            this.panel161.ResumeLayout(false);
            this.panel160.ResumeLayout(false);
            this.panel159.ResumeLayout(false);
            this.panel158.ResumeLayout(false);
        }
    }
}
