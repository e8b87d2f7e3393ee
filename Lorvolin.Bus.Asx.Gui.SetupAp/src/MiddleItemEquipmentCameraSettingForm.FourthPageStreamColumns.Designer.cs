namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm
    {
        private void InitializeComponentPart14()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            // 
            // cboInternetMode56
            // 
            resources.ApplyResources(this.cboInternetMode56, "cboInternetMode56");
            this.cboInternetMode56.FormattingEnabled = true;
            this.cboInternetMode56.Name = "cboInternetMode56";
            this.cboInternetMode56.ValueMember = "ItemValue";
            // 
            // panel503
            // 
            this.panel503.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel503.Controls.Add(this.cboInternetMode57);
            resources.ApplyResources(this.panel503, "panel503");
            this.panel503.Name = "panel503";
            // 
            // cboInternetMode57
            // 
            this.cboInternetMode57.DisplayMember = "ItemName";
            this.cboInternetMode57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode57, "cboInternetMode57");
            this.cboInternetMode57.FormattingEnabled = true;
            this.cboInternetMode57.Name = "cboInternetMode57";
            this.cboInternetMode57.ValueMember = "ItemValue";
            // 
            // panel504
            // 
            this.panel504.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel504.Controls.Add(this.cboInternetMode58);
            resources.ApplyResources(this.panel504, "panel504");
            this.panel504.Name = "panel504";
            // 
            // cboInternetMode58
            // 
            this.cboInternetMode58.DisplayMember = "ItemName";
            this.cboInternetMode58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode58, "cboInternetMode58");
            this.cboInternetMode58.FormattingEnabled = true;
            this.cboInternetMode58.Name = "cboInternetMode58";
            this.cboInternetMode58.ValueMember = "ItemValue";
            // 
            // panel505
            // 
            this.panel505.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel505.Controls.Add(this.cboInternetMode59);
            resources.ApplyResources(this.panel505, "panel505");
            this.panel505.Name = "panel505";
            // 
            // cboInternetMode59
            // 
            this.cboInternetMode59.DisplayMember = "ItemName";
            this.cboInternetMode59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode59, "cboInternetMode59");
            this.cboInternetMode59.FormattingEnabled = true;
            this.cboInternetMode59.Name = "cboInternetMode59";
            this.cboInternetMode59.ValueMember = "ItemValue";
            // 
            // panel506
            // 
            this.panel506.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel506.Controls.Add(this.cboInternetMode60);
            resources.ApplyResources(this.panel506, "panel506");
            this.panel506.Name = "panel506";
            // 
            // cboInternetMode60
            // 
            this.cboInternetMode60.DisplayMember = "ItemName";
            this.cboInternetMode60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode60, "cboInternetMode60");
            this.cboInternetMode60.FormattingEnabled = true;
            this.cboInternetMode60.Name = "cboInternetMode60";
            this.cboInternetMode60.ValueMember = "ItemValue";
            // 
            // panel507
            // 
            this.panel507.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel507.Controls.Add(this.cboInternetMode61);
            resources.ApplyResources(this.panel507, "panel507");
            this.panel507.Name = "panel507";
            // 
            // cboInternetMode61
            // 
            this.cboInternetMode61.DisplayMember = "ItemName";
            this.cboInternetMode61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode61, "cboInternetMode61");
            this.cboInternetMode61.FormattingEnabled = true;
            this.cboInternetMode61.Name = "cboInternetMode61";
            this.cboInternetMode61.ValueMember = "ItemValue";
            // 
            // panel508
            // 
            this.panel508.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel508.Controls.Add(this.cboInternetMode62);
            resources.ApplyResources(this.panel508, "panel508");
            this.panel508.Name = "panel508";
            // 
            // cboInternetMode62
            // 
            this.cboInternetMode62.DisplayMember = "ItemName";
            this.cboInternetMode62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode62, "cboInternetMode62");
            this.cboInternetMode62.FormattingEnabled = true;
            this.cboInternetMode62.Name = "cboInternetMode62";
            this.cboInternetMode62.ValueMember = "ItemValue";
            // 
            // panel509
            // 
            this.panel509.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel509.Controls.Add(this.cboInternetMode63);
            resources.ApplyResources(this.panel509, "panel509");
            this.panel509.Name = "panel509";
            // 
            // cboInternetMode63
            // 
            this.cboInternetMode63.DisplayMember = "ItemName";
            this.cboInternetMode63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode63, "cboInternetMode63");
            this.cboInternetMode63.FormattingEnabled = true;
            this.cboInternetMode63.Name = "cboInternetMode63";
            this.cboInternetMode63.ValueMember = "ItemValue";
            // 
            // panel510
            // 
            this.panel510.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel510.Controls.Add(this.cboInternetMode64);
            resources.ApplyResources(this.panel510, "panel510");
            this.panel510.Name = "panel510";
            // 
            // cboInternetMode64
            // 
            this.cboInternetMode64.DisplayMember = "ItemName";
            this.cboInternetMode64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode64, "cboInternetMode64");
            this.cboInternetMode64.FormattingEnabled = true;
            this.cboInternetMode64.Name = "cboInternetMode64";
            this.cboInternetMode64.ValueMember = "ItemValue";
            // 
            // lblTab4ColumnInternetMode
            // 
            this.lblTab4ColumnInternetMode.AutoEllipsis = true;
            this.lblTab4ColumnInternetMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnInternetMode, "lblTab4ColumnInternetMode");
            this.lblTab4ColumnInternetMode.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnInternetMode.Name = "lblTab4ColumnInternetMode";
            // 
            // panel431
            // 
            this.panel431.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel431.Controls.Add(this.cboStreamType49);
            resources.ApplyResources(this.panel431, "panel431");
            this.panel431.Name = "panel431";
            // 
            // cboStreamType49
            // 
            this.cboStreamType49.DisplayMember = "ItemName";
            this.cboStreamType49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType49, "cboStreamType49");
            this.cboStreamType49.FormattingEnabled = true;
            this.cboStreamType49.Name = "cboStreamType49";
            this.cboStreamType49.ValueMember = "ItemValue";
            // 
            // panel432
            // 
            this.panel432.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel432.Controls.Add(this.cboStreamType50);
            resources.ApplyResources(this.panel432, "panel432");
            this.panel432.Name = "panel432";
            // 
            // cboStreamType50
            // 
            this.cboStreamType50.DisplayMember = "ItemName";
            this.cboStreamType50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType50, "cboStreamType50");
            this.cboStreamType50.FormattingEnabled = true;
            this.cboStreamType50.Name = "cboStreamType50";
            this.cboStreamType50.ValueMember = "ItemValue";
            // 
            // panel433
            // 
            this.panel433.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel433.Controls.Add(this.cboStreamType51);
            resources.ApplyResources(this.panel433, "panel433");
            this.panel433.Name = "panel433";
            // 
            // cboStreamType51
            // 
            this.cboStreamType51.DisplayMember = "ItemName";
            this.cboStreamType51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType51, "cboStreamType51");
            this.cboStreamType51.FormattingEnabled = true;
            this.cboStreamType51.Name = "cboStreamType51";
            this.cboStreamType51.ValueMember = "ItemValue";
            // 
            // panel434
            // 
            this.panel434.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel434.Controls.Add(this.cboStreamType52);
            resources.ApplyResources(this.panel434, "panel434");
            this.panel434.Name = "panel434";
            // 
            // cboStreamType52
            // 
            this.cboStreamType52.DisplayMember = "ItemName";
            this.cboStreamType52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType52, "cboStreamType52");
            this.cboStreamType52.FormattingEnabled = true;
            this.cboStreamType52.Name = "cboStreamType52";
            this.cboStreamType52.ValueMember = "ItemValue";
            // 
            // panel435
            // 
            this.panel435.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel435.Controls.Add(this.cboStreamType53);
            resources.ApplyResources(this.panel435, "panel435");
            this.panel435.Name = "panel435";
            // 
            // cboStreamType53
            // 
            this.cboStreamType53.DisplayMember = "ItemName";
            this.cboStreamType53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType53, "cboStreamType53");
            this.cboStreamType53.FormattingEnabled = true;
            this.cboStreamType53.Name = "cboStreamType53";
            this.cboStreamType53.ValueMember = "ItemValue";
            // 
            // panel436
            // 
            this.panel436.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel436.Controls.Add(this.cboStreamType54);
            resources.ApplyResources(this.panel436, "panel436");
            this.panel436.Name = "panel436";
            // 
            // cboStreamType54
            // 
            this.cboStreamType54.DisplayMember = "ItemName";
            this.cboStreamType54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType54, "cboStreamType54");
            this.cboStreamType54.FormattingEnabled = true;
            this.cboStreamType54.Name = "cboStreamType54";
            this.cboStreamType54.ValueMember = "ItemValue";
            // 
            // panel437
            // 
            this.panel437.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel437.Controls.Add(this.cboStreamType55);
            resources.ApplyResources(this.panel437, "panel437");
            this.panel437.Name = "panel437";
            // 
            // cboStreamType55
            // 
            this.cboStreamType55.DisplayMember = "ItemName";
            this.cboStreamType55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType55, "cboStreamType55");
            this.cboStreamType55.FormattingEnabled = true;
            this.cboStreamType55.Name = "cboStreamType55";
            this.cboStreamType55.ValueMember = "ItemValue";
            // 
            // panel438
            // 
            this.panel438.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel438.Controls.Add(this.cboStreamType56);
            resources.ApplyResources(this.panel438, "panel438");
            this.panel438.Name = "panel438";
            // 
            // cboStreamType56
            // 
            this.cboStreamType56.DisplayMember = "ItemName";
            this.cboStreamType56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType56, "cboStreamType56");
            this.cboStreamType56.FormattingEnabled = true;
            this.cboStreamType56.Name = "cboStreamType56";
            this.cboStreamType56.ValueMember = "ItemValue";
            // 
            // panel439
            // 
            this.panel439.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel439.Controls.Add(this.cboStreamType57);
            resources.ApplyResources(this.panel439, "panel439");
            this.panel439.Name = "panel439";
            // 
            // cboStreamType57
            // 
            this.cboStreamType57.DisplayMember = "ItemName";
            this.cboStreamType57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType57, "cboStreamType57");
            this.cboStreamType57.FormattingEnabled = true;
            this.cboStreamType57.Name = "cboStreamType57";
            this.cboStreamType57.ValueMember = "ItemValue";
            // 
            // panel440
            // 
            this.panel440.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel440.Controls.Add(this.cboStreamType58);
            resources.ApplyResources(this.panel440, "panel440");
            this.panel440.Name = "panel440";
            // 
            // cboStreamType58
            // 
            this.cboStreamType58.DisplayMember = "ItemName";
            this.cboStreamType58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType58, "cboStreamType58");
            this.cboStreamType58.FormattingEnabled = true;
            this.cboStreamType58.Name = "cboStreamType58";
            this.cboStreamType58.ValueMember = "ItemValue";
            // 
            // panel441
            // 
            this.panel441.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel441.Controls.Add(this.cboStreamType59);
            resources.ApplyResources(this.panel441, "panel441");
            this.panel441.Name = "panel441";
            // 
            // cboStreamType59
            // 
            this.cboStreamType59.DisplayMember = "ItemName";
            this.cboStreamType59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType59, "cboStreamType59");
            this.cboStreamType59.FormattingEnabled = true;
            this.cboStreamType59.Name = "cboStreamType59";
            this.cboStreamType59.ValueMember = "ItemValue";
            // 
            // panel442
            // 
            this.panel442.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel442.Controls.Add(this.cboStreamType60);
            resources.ApplyResources(this.panel442, "panel442");
            this.panel442.Name = "panel442";
            // 
            // cboStreamType60
            // 
            this.cboStreamType60.DisplayMember = "ItemName";
            this.cboStreamType60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType60, "cboStreamType60");
            this.cboStreamType60.FormattingEnabled = true;
            this.cboStreamType60.Name = "cboStreamType60";
            this.cboStreamType60.ValueMember = "ItemValue";
            // 
            // panel443
            // 
            this.panel443.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel443.Controls.Add(this.cboStreamType61);
            resources.ApplyResources(this.panel443, "panel443");
            this.panel443.Name = "panel443";
            // 
            // cboStreamType61
            // 
            this.cboStreamType61.DisplayMember = "ItemName";
            this.cboStreamType61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType61, "cboStreamType61");
            this.cboStreamType61.FormattingEnabled = true;
            this.cboStreamType61.Name = "cboStreamType61";
            this.cboStreamType61.ValueMember = "ItemValue";
            // 
            // panel444
            // 
            this.panel444.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel444.Controls.Add(this.cboStreamType62);
            resources.ApplyResources(this.panel444, "panel444");
            this.panel444.Name = "panel444";
            // 
            // cboStreamType62
            // 
            this.cboStreamType62.DisplayMember = "ItemName";
            this.cboStreamType62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType62, "cboStreamType62");
            this.cboStreamType62.FormattingEnabled = true;
            this.cboStreamType62.Name = "cboStreamType62";
            this.cboStreamType62.ValueMember = "ItemValue";
            // 
            // panel445
            // 
            this.panel445.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel445.Controls.Add(this.cboStreamType63);
            resources.ApplyResources(this.panel445, "panel445");
            this.panel445.Name = "panel445";
            // 
            // cboStreamType63
            // 
            this.cboStreamType63.DisplayMember = "ItemName";
            this.cboStreamType63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType63, "cboStreamType63");
            this.cboStreamType63.FormattingEnabled = true;
            this.cboStreamType63.Name = "cboStreamType63";
            this.cboStreamType63.ValueMember = "ItemValue";
            // 
            // panel446
            // 
            this.panel446.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel446.Controls.Add(this.cboStreamType64);
            resources.ApplyResources(this.panel446, "panel446");
            this.panel446.Name = "panel446";
            // 
            // cboStreamType64
            // 
            this.cboStreamType64.DisplayMember = "ItemName";
            this.cboStreamType64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType64, "cboStreamType64");
            this.cboStreamType64.FormattingEnabled = true;
            this.cboStreamType64.Name = "cboStreamType64";
            this.cboStreamType64.ValueMember = "ItemValue";
            // 
            // lblTab4ColumnStreamType
            // 
            this.lblTab4ColumnStreamType.AutoEllipsis = true;
            this.lblTab4ColumnStreamType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnStreamType, "lblTab4ColumnStreamType");
            this.lblTab4ColumnStreamType.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnStreamType.Name = "lblTab4ColumnStreamType";
            // 
            // panel287
            // 
            this.panel287.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel287.Controls.Add(this.cboPanTiltType64);
            resources.ApplyResources(this.panel287, "panel287");
            this.panel287.Name = "panel287";
            // 
            // cboPanTiltType64
            // 
            this.cboPanTiltType64.DisplayMember = "ItemName";
            this.cboPanTiltType64.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType64, "cboPanTiltType64");
            this.cboPanTiltType64.FormattingEnabled = true;
            this.cboPanTiltType64.Name = "cboPanTiltType64";
            this.cboPanTiltType64.ValueMember = "ItemValue";
            // 
            // panel288
            // 
            this.panel288.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel288.Controls.Add(this.cboPanTiltType63);
            resources.ApplyResources(this.panel288, "panel288");
            this.panel288.Name = "panel288";
            // 
            // cboPanTiltType63
            // 
            this.cboPanTiltType63.DisplayMember = "ItemName";
            this.cboPanTiltType63.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType63, "cboPanTiltType63");
            this.cboPanTiltType63.FormattingEnabled = true;
            this.cboPanTiltType63.Name = "cboPanTiltType63";
            this.cboPanTiltType63.ValueMember = "ItemValue";
            // 
            // panel289
            // 
            this.panel289.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel289.Controls.Add(this.cboPanTiltType62);
            resources.ApplyResources(this.panel289, "panel289");
            this.panel289.Name = "panel289";
            // 
            // cboPanTiltType62
            // 
            this.cboPanTiltType62.DisplayMember = "ItemName";
            this.cboPanTiltType62.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType62, "cboPanTiltType62");
            this.cboPanTiltType62.FormattingEnabled = true;
            this.cboPanTiltType62.Name = "cboPanTiltType62";
            this.cboPanTiltType62.ValueMember = "ItemValue";
            // 
            // panel290
            // 
            this.panel290.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel290.Controls.Add(this.cboPanTiltType61);
            resources.ApplyResources(this.panel290, "panel290");
            this.panel290.Name = "panel290";
            // 
            // cboPanTiltType61
            // 
            this.cboPanTiltType61.DisplayMember = "ItemName";
            this.cboPanTiltType61.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType61, "cboPanTiltType61");
            this.cboPanTiltType61.FormattingEnabled = true;
            this.cboPanTiltType61.Name = "cboPanTiltType61";
            this.cboPanTiltType61.ValueMember = "ItemValue";
            // 
            // panel291
            // 
            this.panel291.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel291.Controls.Add(this.cboPanTiltType60);
            resources.ApplyResources(this.panel291, "panel291");
            this.panel291.Name = "panel291";
            // 
            // cboPanTiltType60
            // 
            this.cboPanTiltType60.DisplayMember = "ItemName";
            this.cboPanTiltType60.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType60, "cboPanTiltType60");
            this.cboPanTiltType60.FormattingEnabled = true;
            this.cboPanTiltType60.Name = "cboPanTiltType60";
            this.cboPanTiltType60.ValueMember = "ItemValue";
            // 
            // panel292
            // 
            this.panel292.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel292.Controls.Add(this.cboPanTiltType59);
            resources.ApplyResources(this.panel292, "panel292");
            this.panel292.Name = "panel292";
            // 
            // cboPanTiltType59
            // 
            this.cboPanTiltType59.DisplayMember = "ItemName";
            this.cboPanTiltType59.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType59, "cboPanTiltType59");
            this.cboPanTiltType59.FormattingEnabled = true;
            this.cboPanTiltType59.Name = "cboPanTiltType59";
            this.cboPanTiltType59.ValueMember = "ItemValue";
            // 
            // panel293
            // 
            this.panel293.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel293.Controls.Add(this.cboPanTiltType58);
            resources.ApplyResources(this.panel293, "panel293");
            this.panel293.Name = "panel293";
            // 
            // cboPanTiltType58
            // 
            this.cboPanTiltType58.DisplayMember = "ItemName";
            this.cboPanTiltType58.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType58, "cboPanTiltType58");
            this.cboPanTiltType58.FormattingEnabled = true;
            this.cboPanTiltType58.Name = "cboPanTiltType58";
            this.cboPanTiltType58.ValueMember = "ItemValue";
            // 
            // panel294
            // 
            this.panel294.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel294.Controls.Add(this.cboPanTiltType57);
            resources.ApplyResources(this.panel294, "panel294");
            this.panel294.Name = "panel294";
            // 
            // cboPanTiltType57
            // 
            this.cboPanTiltType57.DisplayMember = "ItemName";
            this.cboPanTiltType57.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType57, "cboPanTiltType57");
            this.cboPanTiltType57.FormattingEnabled = true;
            this.cboPanTiltType57.Name = "cboPanTiltType57";
            this.cboPanTiltType57.ValueMember = "ItemValue";
            // 
            // panel295
            // 
            this.panel295.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel295.Controls.Add(this.cboPanTiltType56);
            resources.ApplyResources(this.panel295, "panel295");
            this.panel295.Name = "panel295";
            // 
            // cboPanTiltType56
            // 
            this.cboPanTiltType56.DisplayMember = "ItemName";
            this.cboPanTiltType56.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType56, "cboPanTiltType56");
            this.cboPanTiltType56.FormattingEnabled = true;
            this.cboPanTiltType56.Name = "cboPanTiltType56";
            this.cboPanTiltType56.ValueMember = "ItemValue";
            // 
            // panel296
            // 
            this.panel296.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel296.Controls.Add(this.cboPanTiltType55);
            resources.ApplyResources(this.panel296, "panel296");
            this.panel296.Name = "panel296";
            // 
            // cboPanTiltType55
            // 
            this.cboPanTiltType55.DisplayMember = "ItemName";
            this.cboPanTiltType55.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType55, "cboPanTiltType55");
            this.cboPanTiltType55.FormattingEnabled = true;
            this.cboPanTiltType55.Name = "cboPanTiltType55";
            this.cboPanTiltType55.ValueMember = "ItemValue";
            // 
            // panel297
            // 
            this.panel297.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel297.Controls.Add(this.cboPanTiltType54);
            resources.ApplyResources(this.panel297, "panel297");
            this.panel297.Name = "panel297";
            // 
            // cboPanTiltType54
            // 
            this.cboPanTiltType54.DisplayMember = "ItemName";
            this.cboPanTiltType54.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType54, "cboPanTiltType54");
            this.cboPanTiltType54.FormattingEnabled = true;
            this.cboPanTiltType54.Name = "cboPanTiltType54";
            this.cboPanTiltType54.ValueMember = "ItemValue";
            // 
            // panel298
            // 
            this.panel298.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel298.Controls.Add(this.cboPanTiltType53);
            resources.ApplyResources(this.panel298, "panel298");
            this.panel298.Name = "panel298";
            // 
            // cboPanTiltType53
            // 
            this.cboPanTiltType53.DisplayMember = "ItemName";
            this.cboPanTiltType53.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType53, "cboPanTiltType53");
            this.cboPanTiltType53.FormattingEnabled = true;
            this.cboPanTiltType53.Name = "cboPanTiltType53";
            this.cboPanTiltType53.ValueMember = "ItemValue";
            // 
            // panel299
            // 
            this.panel299.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel299.Controls.Add(this.cboPanTiltType52);
            resources.ApplyResources(this.panel299, "panel299");
            this.panel299.Name = "panel299";
            // 
            // cboPanTiltType52
            // 
            this.cboPanTiltType52.DisplayMember = "ItemName";
            this.cboPanTiltType52.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType52, "cboPanTiltType52");
            this.cboPanTiltType52.FormattingEnabled = true;
            this.cboPanTiltType52.Name = "cboPanTiltType52";
            this.cboPanTiltType52.ValueMember = "ItemValue";
            // 
            // panel300
            // 
            this.panel300.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel300.Controls.Add(this.cboPanTiltType51);
            resources.ApplyResources(this.panel300, "panel300");
            this.panel300.Name = "panel300";
            // 
            // cboPanTiltType51
            // 
            this.cboPanTiltType51.DisplayMember = "ItemName";
            this.cboPanTiltType51.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType51, "cboPanTiltType51");
            this.cboPanTiltType51.FormattingEnabled = true;
            this.cboPanTiltType51.Name = "cboPanTiltType51";
            this.cboPanTiltType51.ValueMember = "ItemValue";
            // 
            // panel301
            // 
            this.panel301.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel301.Controls.Add(this.cboPanTiltType50);
            resources.ApplyResources(this.panel301, "panel301");
            this.panel301.Name = "panel301";
            // 
            // cboPanTiltType50
            // 
            this.cboPanTiltType50.DisplayMember = "ItemName";
            this.cboPanTiltType50.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType50, "cboPanTiltType50");
            this.cboPanTiltType50.FormattingEnabled = true;
            this.cboPanTiltType50.Name = "cboPanTiltType50";
            this.cboPanTiltType50.ValueMember = "ItemValue";
            // 
            // panel302
            // 
            this.panel302.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel302.Controls.Add(this.cboFrameRate64);
            resources.ApplyResources(this.panel302, "panel302");
            this.panel302.Name = "panel302";
            // 
            // cboFrameRate64
            // 
            this.cboFrameRate64.DisplayMember = "ItemName";
            this.cboFrameRate64.DropDownHeight = 500;
            this.cboFrameRate64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate64, "cboFrameRate64");
            this.cboFrameRate64.FormattingEnabled = true;
            this.cboFrameRate64.Name = "cboFrameRate64";
            this.cboFrameRate64.ValueMember = "ItemValue";
            // 
            // panel303
            // 
            this.panel303.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel303.Controls.Add(this.cboResolutionType64);
            resources.ApplyResources(this.panel303, "panel303");
            this.panel303.Name = "panel303";
            // 
            // cboResolutionType64
            // 
            this.cboResolutionType64.DisplayMember = "ItemName";
            this.cboResolutionType64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType64, "cboResolutionType64");
            this.cboResolutionType64.FormattingEnabled = true;
            this.cboResolutionType64.Name = "cboResolutionType64";
            this.cboResolutionType64.ValueMember = "ItemValue";
            // 
            // panel304
            // 
            this.panel304.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel304.Controls.Add(this.cboFrameRate63);
            resources.ApplyResources(this.panel304, "panel304");
            this.panel304.Name = "panel304";
            // 
            // cboFrameRate63
            // 
            this.cboFrameRate63.DisplayMember = "ItemName";
            this.cboFrameRate63.DropDownHeight = 500;
            this.cboFrameRate63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate63, "cboFrameRate63");
            this.cboFrameRate63.FormattingEnabled = true;
            this.cboFrameRate63.Name = "cboFrameRate63";
            this.cboFrameRate63.ValueMember = "ItemValue";
            // 
            // panel305
            // 
            this.panel305.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel305.Controls.Add(this.cboResolutionType63);
            resources.ApplyResources(this.panel305, "panel305");
            this.panel305.Name = "panel305";
            // 
            // cboResolutionType63
            // 
            this.cboResolutionType63.DisplayMember = "ItemName";
            this.cboResolutionType63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType63, "cboResolutionType63");
            this.cboResolutionType63.FormattingEnabled = true;
            this.cboResolutionType63.Name = "cboResolutionType63";
            this.cboResolutionType63.ValueMember = "ItemValue";
            // 
            // panel306
            // 
            this.panel306.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel306.Controls.Add(this.cboFrameRate62);
            resources.ApplyResources(this.panel306, "panel306");
            this.panel306.Name = "panel306";
            // 
            // cboFrameRate62
            // 
            this.cboFrameRate62.DisplayMember = "ItemName";
            this.cboFrameRate62.DropDownHeight = 500;
            this.cboFrameRate62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate62, "cboFrameRate62");
            this.cboFrameRate62.FormattingEnabled = true;
            this.cboFrameRate62.Name = "cboFrameRate62";
            this.cboFrameRate62.ValueMember = "ItemValue";
            // 
            // panel307
            // 
            this.panel307.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel307.Controls.Add(this.cboResolutionType62);
            resources.ApplyResources(this.panel307, "panel307");
            this.panel307.Name = "panel307";
            // 
            // cboResolutionType62
            // 
            this.cboResolutionType62.DisplayMember = "ItemName";
            this.cboResolutionType62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType62, "cboResolutionType62");
            this.cboResolutionType62.FormattingEnabled = true;
            this.cboResolutionType62.Name = "cboResolutionType62";
            this.cboResolutionType62.ValueMember = "ItemValue";
            // 
            // panel308
            // 
            this.panel308.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel308.Controls.Add(this.cboFrameRate61);
            resources.ApplyResources(this.panel308, "panel308");
            this.panel308.Name = "panel308";
            // 
            // cboFrameRate61
            // 
            this.cboFrameRate61.DisplayMember = "ItemName";
            this.cboFrameRate61.DropDownHeight = 500;
            this.cboFrameRate61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate61, "cboFrameRate61");
            this.cboFrameRate61.FormattingEnabled = true;
            this.cboFrameRate61.Name = "cboFrameRate61";
            this.cboFrameRate61.ValueMember = "ItemValue";
            // 
            // panel309
            // 
            this.panel309.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel309.Controls.Add(this.cboResolutionType61);
            resources.ApplyResources(this.panel309, "panel309");
            this.panel309.Name = "panel309";
            // 
            // cboResolutionType61
            // 
            this.cboResolutionType61.DisplayMember = "ItemName";
            this.cboResolutionType61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType61, "cboResolutionType61");
            this.cboResolutionType61.FormattingEnabled = true;
            this.cboResolutionType61.Name = "cboResolutionType61";
            this.cboResolutionType61.ValueMember = "ItemValue";
            // 
            // panel310
            // 
            this.panel310.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel310.Controls.Add(this.cboFrameRate60);
            resources.ApplyResources(this.panel310, "panel310");
            this.panel310.Name = "panel310";
            // 
            // cboFrameRate60
            // 
            this.cboFrameRate60.DisplayMember = "ItemName";
            this.cboFrameRate60.DropDownHeight = 500;
            this.cboFrameRate60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate60, "cboFrameRate60");
            this.cboFrameRate60.FormattingEnabled = true;
            this.cboFrameRate60.Name = "cboFrameRate60";
            this.cboFrameRate60.ValueMember = "ItemValue";
            // 
            // panel311
            // 
            this.panel311.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel311.Controls.Add(this.cboResolutionType60);
            resources.ApplyResources(this.panel311, "panel311");
            this.panel311.Name = "panel311";
            // 
            // cboResolutionType60
            // 
            this.cboResolutionType60.DisplayMember = "ItemName";
            this.cboResolutionType60.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType60, "cboResolutionType60");
            this.cboResolutionType60.FormattingEnabled = true;
            this.cboResolutionType60.Name = "cboResolutionType60";
            this.cboResolutionType60.ValueMember = "ItemValue";
            // 
            // panel312
            // 
            this.panel312.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel312.Controls.Add(this.cboFrameRate59);
            resources.ApplyResources(this.panel312, "panel312");
            this.panel312.Name = "panel312";
            // 
            // cboFrameRate59
            // 
            this.cboFrameRate59.DisplayMember = "ItemName";
            this.cboFrameRate59.DropDownHeight = 500;
            this.cboFrameRate59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate59, "cboFrameRate59");
            this.cboFrameRate59.FormattingEnabled = true;
            this.cboFrameRate59.Name = "cboFrameRate59";
            this.cboFrameRate59.ValueMember = "ItemValue";
            // 
            // panel313
            // 
            this.panel313.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel313.Controls.Add(this.cboResolutionType59);
            resources.ApplyResources(this.panel313, "panel313");
            this.panel313.Name = "panel313";
            // 
            // cboResolutionType59
            // 
            this.cboResolutionType59.DisplayMember = "ItemName";
            this.cboResolutionType59.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType59, "cboResolutionType59");
            this.cboResolutionType59.FormattingEnabled = true;
            this.cboResolutionType59.Name = "cboResolutionType59";
            this.cboResolutionType59.ValueMember = "ItemValue";
            // 
            // panel314
            // 
            this.panel314.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel314.Controls.Add(this.cboFrameRate58);
            resources.ApplyResources(this.panel314, "panel314");
            this.panel314.Name = "panel314";
            // 
            // cboFrameRate58
            // 
            this.cboFrameRate58.DisplayMember = "ItemName";
            this.cboFrameRate58.DropDownHeight = 500;
            this.cboFrameRate58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate58, "cboFrameRate58");
            this.cboFrameRate58.FormattingEnabled = true;
            this.cboFrameRate58.Name = "cboFrameRate58";
            this.cboFrameRate58.ValueMember = "ItemValue";
            // 
            // panel315
            // 
            this.panel315.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel315.Controls.Add(this.cboResolutionType58);
            resources.ApplyResources(this.panel315, "panel315");
            this.panel315.Name = "panel315";
            // 
            // cboResolutionType58
            // 
            this.cboResolutionType58.DisplayMember = "ItemName";
            this.cboResolutionType58.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType58, "cboResolutionType58");
            this.cboResolutionType58.FormattingEnabled = true;
            this.cboResolutionType58.Name = "cboResolutionType58";
            this.cboResolutionType58.ValueMember = "ItemValue";
            // 
            // panel316
            // 
            this.panel316.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel316.Controls.Add(this.cboFrameRate57);
            resources.ApplyResources(this.panel316, "panel316");
            this.panel316.Name = "panel316";
            // 
            // cboFrameRate57
            // 
            this.cboFrameRate57.DisplayMember = "ItemName";
            this.cboFrameRate57.DropDownHeight = 500;
            this.cboFrameRate57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate57, "cboFrameRate57");
            this.cboFrameRate57.FormattingEnabled = true;
            this.cboFrameRate57.Name = "cboFrameRate57";
            this.cboFrameRate57.ValueMember = "ItemValue";
            // 
            // panel317
            // 
            this.panel317.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel317.Controls.Add(this.cboResolutionType57);
            resources.ApplyResources(this.panel317, "panel317");
            this.panel317.Name = "panel317";
            // 
            // cboResolutionType57
            // 
            this.cboResolutionType57.DisplayMember = "ItemName";
            this.cboResolutionType57.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType57, "cboResolutionType57");
            this.cboResolutionType57.FormattingEnabled = true;
            this.cboResolutionType57.Name = "cboResolutionType57";
            this.cboResolutionType57.ValueMember = "ItemValue";
            // 
            // panel318
            // 
            this.panel318.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel318.Controls.Add(this.cboFrameRate56);
            resources.ApplyResources(this.panel318, "panel318");
            this.panel318.Name = "panel318";
            // 
            // cboFrameRate56
            // 
            this.cboFrameRate56.DisplayMember = "ItemName";
            this.cboFrameRate56.DropDownHeight = 500;
            this.cboFrameRate56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate56, "cboFrameRate56");
            this.cboFrameRate56.FormattingEnabled = true;
            this.cboFrameRate56.Name = "cboFrameRate56";
            this.cboFrameRate56.ValueMember = "ItemValue";
            // 
            // panel319
            // 
            this.panel319.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel319.Controls.Add(this.cboResolutionType56);
            resources.ApplyResources(this.panel319, "panel319");
            this.panel319.Name = "panel319";
            // 
            // cboResolutionType56
            // 
            this.cboResolutionType56.DisplayMember = "ItemName";
            this.cboResolutionType56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType56, "cboResolutionType56");
            this.cboResolutionType56.FormattingEnabled = true;
            this.cboResolutionType56.Name = "cboResolutionType56";
            this.cboResolutionType56.ValueMember = "ItemValue";
            // 
            // panel320
            // 
            this.panel320.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel320.Controls.Add(this.cboFrameRate55);
            resources.ApplyResources(this.panel320, "panel320");
            this.panel320.Name = "panel320";
            // 
            // cboFrameRate55
            // 
            this.cboFrameRate55.DisplayMember = "ItemName";
            this.cboFrameRate55.DropDownHeight = 500;
            this.cboFrameRate55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate55, "cboFrameRate55");
            this.cboFrameRate55.FormattingEnabled = true;
            this.cboFrameRate55.Name = "cboFrameRate55";
            this.cboFrameRate55.ValueMember = "ItemValue";
            // 
            // panel321
            // 
            this.panel321.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel321.Controls.Add(this.cboResolutionType55);
            resources.ApplyResources(this.panel321, "panel321");
            this.panel321.Name = "panel321";
            // 
            // cboResolutionType55
            // 
            this.cboResolutionType55.DisplayMember = "ItemName";
            this.cboResolutionType55.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType55, "cboResolutionType55");
            this.cboResolutionType55.FormattingEnabled = true;
            this.cboResolutionType55.Name = "cboResolutionType55";
            this.cboResolutionType55.ValueMember = "ItemValue";
            // 
            // panel322
            // 
            this.panel322.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel322.Controls.Add(this.cboFrameRate54);
            resources.ApplyResources(this.panel322, "panel322");
            this.panel322.Name = "panel322";
            // 
            // cboFrameRate54
            // 
            this.cboFrameRate54.DisplayMember = "ItemName";
            this.cboFrameRate54.DropDownHeight = 500;
            this.cboFrameRate54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate54, "cboFrameRate54");
            this.cboFrameRate54.FormattingEnabled = true;
            this.cboFrameRate54.Name = "cboFrameRate54";
            this.cboFrameRate54.ValueMember = "ItemValue";
            // 
            // panel323
            // 
            this.panel323.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel323.Controls.Add(this.cboResolutionType54);
            resources.ApplyResources(this.panel323, "panel323");
            this.panel323.Name = "panel323";
            // 
            // cboResolutionType54
            // 
            this.cboResolutionType54.DisplayMember = "ItemName";
            this.cboResolutionType54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType54, "cboResolutionType54");
            this.cboResolutionType54.FormattingEnabled = true;
            this.cboResolutionType54.Name = "cboResolutionType54";
            this.cboResolutionType54.ValueMember = "ItemValue";
            // 
            // panel324
            // 
            this.panel324.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel324.Controls.Add(this.cboFrameRate53);
            resources.ApplyResources(this.panel324, "panel324");
            this.panel324.Name = "panel324";
            // 
            // cboFrameRate53
            // 
            this.cboFrameRate53.DisplayMember = "ItemName";
            this.cboFrameRate53.DropDownHeight = 500;
            this.cboFrameRate53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate53, "cboFrameRate53");
            this.cboFrameRate53.FormattingEnabled = true;
            this.cboFrameRate53.Name = "cboFrameRate53";
            this.cboFrameRate53.ValueMember = "ItemValue";
            // 
            // panel325
            // 
            this.panel325.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel325.Controls.Add(this.cboResolutionType53);
            resources.ApplyResources(this.panel325, "panel325");
            this.panel325.Name = "panel325";
            // 
            // cboResolutionType53
            // 
            this.cboResolutionType53.DisplayMember = "ItemName";
            this.cboResolutionType53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType53, "cboResolutionType53");
            this.cboResolutionType53.FormattingEnabled = true;
            this.cboResolutionType53.Name = "cboResolutionType53";
            this.cboResolutionType53.ValueMember = "ItemValue";
            // 
            // panel326
            // 
            this.panel326.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel326.Controls.Add(this.cboFrameRate52);
            resources.ApplyResources(this.panel326, "panel326");
            this.panel326.Name = "panel326";
            // 
            // cboFrameRate52
            // 
            this.cboFrameRate52.DisplayMember = "ItemName";
            this.cboFrameRate52.DropDownHeight = 500;
            this.cboFrameRate52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate52, "cboFrameRate52");
            this.cboFrameRate52.FormattingEnabled = true;
            this.cboFrameRate52.Name = "cboFrameRate52";
            this.cboFrameRate52.ValueMember = "ItemValue";
            // 
            // panel327
            // 
            this.panel327.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel327.Controls.Add(this.cboResolutionType52);
            resources.ApplyResources(this.panel327, "panel327");
            this.panel327.Name = "panel327";
            // 
            // cboResolutionType52
            // 
            this.cboResolutionType52.DisplayMember = "ItemName";
            this.cboResolutionType52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType52, "cboResolutionType52");
            this.cboResolutionType52.FormattingEnabled = true;
            this.cboResolutionType52.Name = "cboResolutionType52";
            this.cboResolutionType52.ValueMember = "ItemValue";
            // 
            // panel328
            // 
            this.panel328.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel328.Controls.Add(this.cboFrameRate51);
            resources.ApplyResources(this.panel328, "panel328");
            this.panel328.Name = "panel328";
            // 
            // cboFrameRate51
            // 
            this.cboFrameRate51.DisplayMember = "ItemName";
            this.cboFrameRate51.DropDownHeight = 500;
            this.cboFrameRate51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate51, "cboFrameRate51");
            this.cboFrameRate51.FormattingEnabled = true;
            this.cboFrameRate51.Name = "cboFrameRate51";
            this.cboFrameRate51.ValueMember = "ItemValue";
            // 
            // panel329
            // 
            this.panel329.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel329.Controls.Add(this.cboResolutionType51);
            resources.ApplyResources(this.panel329, "panel329");
            this.panel329.Name = "panel329";
            // 
            // cboResolutionType51
            // 
            this.cboResolutionType51.DisplayMember = "ItemName";
            this.cboResolutionType51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType51, "cboResolutionType51");
            this.cboResolutionType51.FormattingEnabled = true;
            this.cboResolutionType51.Name = "cboResolutionType51";
            this.cboResolutionType51.ValueMember = "ItemValue";
            // 
            // panel330
            // 
            this.panel330.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel330.Controls.Add(this.cboFrameRate50);
            resources.ApplyResources(this.panel330, "panel330");
            this.panel330.Name = "panel330";
            // 
            // cboFrameRate50
            // 
            this.cboFrameRate50.DisplayMember = "ItemName";
            this.cboFrameRate50.DropDownHeight = 500;
            this.cboFrameRate50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate50, "cboFrameRate50");
            this.cboFrameRate50.FormattingEnabled = true;
            this.cboFrameRate50.Name = "cboFrameRate50";
            this.cboFrameRate50.ValueMember = "ItemValue";
            // 
            // panel331
            // 
            this.panel331.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel331.Controls.Add(this.cboResolutionType50);
            resources.ApplyResources(this.panel331, "panel331");
            this.panel331.Name = "panel331";
            // 
            // cboResolutionType50
            // 
            this.cboResolutionType50.DisplayMember = "ItemName";
            this.cboResolutionType50.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType50, "cboResolutionType50");
            this.cboResolutionType50.FormattingEnabled = true;
            this.cboResolutionType50.Name = "cboResolutionType50";
            this.cboResolutionType50.ValueMember = "ItemValue";
            // 
            // panel332
            // 
            this.panel332.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel332.Controls.Add(this.cboFrameRate49);
            resources.ApplyResources(this.panel332, "panel332");
            this.panel332.Name = "panel332";
            // 
            // cboFrameRate49
            // 
            this.cboFrameRate49.DisplayMember = "ItemName";
            this.cboFrameRate49.DropDownHeight = 500;
            this.cboFrameRate49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate49, "cboFrameRate49");
            this.cboFrameRate49.FormattingEnabled = true;
            this.cboFrameRate49.Name = "cboFrameRate49";
            this.cboFrameRate49.ValueMember = "ItemValue";
            // 
            // panel333
            // 
            this.panel333.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel333.Controls.Add(this.cboResolutionType49);
            resources.ApplyResources(this.panel333, "panel333");
            this.panel333.Name = "panel333";
            // 
            // cboResolutionType49
            // 
            this.cboResolutionType49.DisplayMember = "ItemName";
            this.cboResolutionType49.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType49, "cboResolutionType49");
            this.cboResolutionType49.FormattingEnabled = true;
            this.cboResolutionType49.Name = "cboResolutionType49";
            this.cboResolutionType49.ValueMember = "ItemValue";
            // 
            // lblDispCatalogName64
            // 
            this.lblDispCatalogName64.AutoEllipsis = true;
            this.lblDispCatalogName64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName64, "lblDispCatalogName64");
            this.lblDispCatalogName64.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName64.Name = "lblDispCatalogName64";
            // 
            // lblDispCatalogName63
            // 
            this.lblDispCatalogName63.AutoEllipsis = true;
            this.lblDispCatalogName63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName63, "lblDispCatalogName63");
            this.lblDispCatalogName63.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName63.Name = "lblDispCatalogName63";
            // 
            // lblDispCatalogName62
            // 
            this.lblDispCatalogName62.AutoEllipsis = true;
            this.lblDispCatalogName62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName62, "lblDispCatalogName62");
            this.lblDispCatalogName62.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName62.Name = "lblDispCatalogName62";
            // 
            // lblDispCatalogName61
            // 
            this.lblDispCatalogName61.AutoEllipsis = true;
            this.lblDispCatalogName61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName61, "lblDispCatalogName61");
            this.lblDispCatalogName61.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName61.Name = "lblDispCatalogName61";
            // 
            // lblDispCatalogName60
            // 
            this.lblDispCatalogName60.AutoEllipsis = true;
            this.lblDispCatalogName60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName60, "lblDispCatalogName60");
            this.lblDispCatalogName60.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName60.Name = "lblDispCatalogName60";
            // 
            // lblDispCatalogName59
            // 
            this.lblDispCatalogName59.AutoEllipsis = true;
            this.lblDispCatalogName59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName59, "lblDispCatalogName59");
            this.lblDispCatalogName59.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName59.Name = "lblDispCatalogName59";
            // 
            // lblDispCatalogName58
            // 
            this.lblDispCatalogName58.AutoEllipsis = true;
            this.lblDispCatalogName58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName58, "lblDispCatalogName58");
            this.lblDispCatalogName58.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName58.Name = "lblDispCatalogName58";
            // 
            // lblDispCatalogName57
            // 
            this.lblDispCatalogName57.AutoEllipsis = true;
            this.lblDispCatalogName57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName57, "lblDispCatalogName57");
            this.lblDispCatalogName57.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName57.Name = "lblDispCatalogName57";
            // 
            // lblDispCatalogName56
            // 
            this.lblDispCatalogName56.AutoEllipsis = true;
            this.lblDispCatalogName56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName56, "lblDispCatalogName56");
            this.lblDispCatalogName56.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName56.Name = "lblDispCatalogName56";
            // 
            // lblDispCatalogName55
            // 
            this.lblDispCatalogName55.AutoEllipsis = true;
            this.lblDispCatalogName55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName55, "lblDispCatalogName55");
            this.lblDispCatalogName55.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName55.Name = "lblDispCatalogName55";
            // 
            // lblDispCatalogName54
            // 
            this.lblDispCatalogName54.AutoEllipsis = true;
            this.lblDispCatalogName54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName54, "lblDispCatalogName54");
            this.lblDispCatalogName54.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName54.Name = "lblDispCatalogName54";
            // 
            // lblDispCatalogName53
            // 
            this.lblDispCatalogName53.AutoEllipsis = true;
            this.lblDispCatalogName53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName53, "lblDispCatalogName53");
            this.lblDispCatalogName53.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName53.Name = "lblDispCatalogName53";
            // 
            // lblDispCatalogName52
            // 
            this.lblDispCatalogName52.AutoEllipsis = true;
            this.lblDispCatalogName52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName52, "lblDispCatalogName52");
            this.lblDispCatalogName52.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName52.Name = "lblDispCatalogName52";
            // 
            // lblDispCatalogName51
            // 
            this.lblDispCatalogName51.AutoEllipsis = true;
            this.lblDispCatalogName51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName51, "lblDispCatalogName51");
            this.lblDispCatalogName51.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName51.Name = "lblDispCatalogName51";
            // 
            // lblDispCatalogName50
            // 
            this.lblDispCatalogName50.AutoEllipsis = true;
            this.lblDispCatalogName50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName50, "lblDispCatalogName50");
            this.lblDispCatalogName50.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName50.Name = "lblDispCatalogName50";
            // 
            // lblTab4ColumnCh
            // 
            this.lblTab4ColumnCh.AutoEllipsis = true;
            this.lblTab4ColumnCh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnCh, "lblTab4ColumnCh");
            this.lblTab4ColumnCh.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnCh.Name = "lblTab4ColumnCh";
            // 
            // lblDispCatalogName49
            // 
            this.lblDispCatalogName49.AutoEllipsis = true;
            this.lblDispCatalogName49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblDispCatalogName49, "lblDispCatalogName49");
            this.lblDispCatalogName49.ForeColor = System.Drawing.Color.Black;
            this.lblDispCatalogName49.Name = "lblDispCatalogName49";
            // 
            // lblCh64
            // 
            this.lblCh64.AutoEllipsis = true;
            this.lblCh64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh64, "lblCh64");
            this.lblCh64.ForeColor = System.Drawing.Color.White;
            this.lblCh64.Name = "lblCh64";
            // 
            // lblCh63
            // 
            this.lblCh63.AutoEllipsis = true;
            this.lblCh63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh63, "lblCh63");
            this.lblCh63.ForeColor = System.Drawing.Color.White;
            this.lblCh63.Name = "lblCh63";
            // 
            // lblCh62
            // 
            this.lblCh62.AutoEllipsis = true;
            this.lblCh62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh62, "lblCh62");
            this.lblCh62.ForeColor = System.Drawing.Color.White;
            this.lblCh62.Name = "lblCh62";
            // 
            // lblCh61
            // 
            this.lblCh61.AutoEllipsis = true;
            this.lblCh61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh61, "lblCh61");
            this.lblCh61.ForeColor = System.Drawing.Color.White;
            this.lblCh61.Name = "lblCh61";
            // 
            // lblCh60
            // 
            this.lblCh60.AutoEllipsis = true;
            this.lblCh60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh60, "lblCh60");
            this.lblCh60.ForeColor = System.Drawing.Color.White;
            this.lblCh60.Name = "lblCh60";
            // 
            // lblCh59
            // 
            this.lblCh59.AutoEllipsis = true;
            this.lblCh59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh59, "lblCh59");
            this.lblCh59.ForeColor = System.Drawing.Color.White;
            this.lblCh59.Name = "lblCh59";
            // 
            // lblCh58
            // 
            this.lblCh58.AutoEllipsis = true;
            this.lblCh58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh58, "lblCh58");
            this.lblCh58.ForeColor = System.Drawing.Color.White;
            this.lblCh58.Name = "lblCh58";
            // 
            // lblCh57
            // 
            this.lblCh57.AutoEllipsis = true;
            this.lblCh57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh57, "lblCh57");
            this.lblCh57.ForeColor = System.Drawing.Color.White;
            this.lblCh57.Name = "lblCh57";
            // 
            // lblCh56
            // 
            this.lblCh56.AutoEllipsis = true;
            this.lblCh56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh56, "lblCh56");
            this.lblCh56.ForeColor = System.Drawing.Color.White;
            this.lblCh56.Name = "lblCh56";
            // 
            // lblCh55
            // 
            this.lblCh55.AutoEllipsis = true;
            this.lblCh55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh55, "lblCh55");
            this.lblCh55.ForeColor = System.Drawing.Color.White;
            this.lblCh55.Name = "lblCh55";
            // 
            // lblCh54
            // 
            this.lblCh54.AutoEllipsis = true;
            this.lblCh54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh54, "lblCh54");
            this.lblCh54.ForeColor = System.Drawing.Color.White;
            this.lblCh54.Name = "lblCh54";
            // 
            // lblCh53
            // 
            this.lblCh53.AutoEllipsis = true;
            this.lblCh53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh53, "lblCh53");
            this.lblCh53.ForeColor = System.Drawing.Color.White;
            this.lblCh53.Name = "lblCh53";
            // 
            // lblCh52
            // 
            this.lblCh52.AutoEllipsis = true;
            this.lblCh52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh52, "lblCh52");
            this.lblCh52.ForeColor = System.Drawing.Color.White;
            this.lblCh52.Name = "lblCh52";
            // 
            // lblCh51
            // 
            this.lblCh51.AutoEllipsis = true;
            this.lblCh51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh51, "lblCh51");
            this.lblCh51.ForeColor = System.Drawing.Color.White;
            this.lblCh51.Name = "lblCh51";
            // 
            // lblCh50
            // 
            this.lblCh50.AutoEllipsis = true;
            this.lblCh50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh50, "lblCh50");
            this.lblCh50.ForeColor = System.Drawing.Color.White;
            this.lblCh50.Name = "lblCh50";
            // 
            // lblCh49
            // 
            this.lblCh49.AutoEllipsis = true;
            this.lblCh49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCh49, "lblCh49");
            this.lblCh49.ForeColor = System.Drawing.Color.White;
            this.lblCh49.Name = "lblCh49";
            // 
            // lblTab4ColumnIpAddress
            // 
            this.lblTab4ColumnIpAddress.AutoEllipsis = true;
            this.lblTab4ColumnIpAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnIpAddress, "lblTab4ColumnIpAddress");
            this.lblTab4ColumnIpAddress.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnIpAddress.Name = "lblTab4ColumnIpAddress";
            // 
            // lblTab4ColumnCompressType
            // 
            this.lblTab4ColumnCompressType.AutoEllipsis = true;
            this.lblTab4ColumnCompressType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnCompressType, "lblTab4ColumnCompressType");
            this.lblTab4ColumnCompressType.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnCompressType.Name = "lblTab4ColumnCompressType";
            // 
            // lblTab4ColumnGetTarget
            // 
            this.lblTab4ColumnGetTarget.AutoEllipsis = true;
            this.lblTab4ColumnGetTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnGetTarget, "lblTab4ColumnGetTarget");
            this.lblTab4ColumnGetTarget.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnGetTarget.Name = "lblTab4ColumnGetTarget";
            // 
            // lblTab4ColumnCameraName
            // 
            this.lblTab4ColumnCameraName.AutoEllipsis = true;
            this.lblTab4ColumnCameraName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnCameraName, "lblTab4ColumnCameraName");
            this.lblTab4ColumnCameraName.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnCameraName.Name = "lblTab4ColumnCameraName";
            // 
            // lblTab4ColumnDispCatalogName
            // 
            this.lblTab4ColumnDispCatalogName.AutoEllipsis = true;
            this.lblTab4ColumnDispCatalogName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab4ColumnDispCatalogName, "lblTab4ColumnDispCatalogName");
            this.lblTab4ColumnDispCatalogName.ForeColor = System.Drawing.Color.White;
            this.lblTab4ColumnDispCatalogName.Name = "lblTab4ColumnDispCatalogName";
            // 
            // panel334
            // 
            this.panel334.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel334.Controls.Add(this.cboCompressType64);
            resources.ApplyResources(this.panel334, "panel334");
            this.panel334.Name = "panel334";
            // 
            // cboCompressType64
            // 
            this.cboCompressType64.DisplayMember = "ItemName";
            this.cboCompressType64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType64, "cboCompressType64");
            this.cboCompressType64.FormattingEnabled = true;
            this.cboCompressType64.Name = "cboCompressType64";
            this.cboCompressType64.ValueMember = "ItemValue";
            // 
            // panel335
            // 
            this.panel335.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel335.Controls.Add(this.cboGetTarget64);
            resources.ApplyResources(this.panel335, "panel335");
            this.panel335.Name = "panel335";
            // 
            // cboGetTarget64
            // 
            this.cboGetTarget64.DisplayMember = "ItemName";
            this.cboGetTarget64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGetTarget64, "cboGetTarget64");
            this.cboGetTarget64.FormattingEnabled = true;
            this.cboGetTarget64.Name = "cboGetTarget64";
            this.cboGetTarget64.ValueMember = "ItemValue";
            // 
            // panel336
            // 
            this.panel336.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel336.Controls.Add(this.txtCameraName64);
            resources.ApplyResources(this.panel336, "panel336");
            this.panel336.Name = "panel336";
            // 
            // txtCameraName64
            // 
            resources.ApplyResources(this.txtCameraName64, "txtCameraName64");
            this.txtCameraName64.Name = "txtCameraName64";
            // 
            // panel337
            // 
            this.panel337.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel337.Controls.Add(this.cboCompressType63);
            resources.ApplyResources(this.panel337, "panel337");
            this.panel337.Name = "panel337";
            // 
            // cboCompressType63
            // 
            this.cboCompressType63.DisplayMember = "ItemName";
            this.cboCompressType63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompressType63, "cboCompressType63");
            this.cboCompressType63.FormattingEnabled = true;
            this.cboCompressType63.Name = "cboCompressType63";
            this.cboCompressType63.ValueMember = "ItemValue";
            // 
            // panel338
            // 
            this.panel338.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel338.Controls.Add(this.cboGetTarget63);
        }
    }
}
