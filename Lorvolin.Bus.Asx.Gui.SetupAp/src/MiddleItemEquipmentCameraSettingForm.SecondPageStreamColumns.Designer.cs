namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    /// <summary>
    /// 設定>中項目>機器設定>カメラ登録画面
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm : System.Windows.Forms.Form {
        #region Component Designer generated code
        private void InitializeComponentPart8() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemEquipmentCameraSettingForm));
            resources.ApplyResources(this.cboAutoTracking23, "cboAutoTracking23");
            this.cboAutoTracking23.FormattingEnabled = true;
            this.cboAutoTracking23.Name = "cboAutoTracking23";
            this.cboAutoTracking23.ValueMember = "ItemValue";
            //
            // panel596
            //
            this.panel596.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel596.Controls.Add(this.cboAutoTracking22);
            resources.ApplyResources(this.panel596, "panel596");
            this.panel596.Name = "panel596";
            //
            // cboAutoTracking22
            //
            this.cboAutoTracking22.DisplayMember = "ItemName";
            this.cboAutoTracking22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking22, "cboAutoTracking22");
            this.cboAutoTracking22.FormattingEnabled = true;
            this.cboAutoTracking22.Name = "cboAutoTracking22";
            this.cboAutoTracking22.ValueMember = "ItemValue";
            //
            // panel595
            //
            this.panel595.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel595.Controls.Add(this.cboAutoTracking21);
            resources.ApplyResources(this.panel595, "panel595");
            this.panel595.Name = "panel595";
            //
            // cboAutoTracking21
            //
            this.cboAutoTracking21.DisplayMember = "ItemName";
            this.cboAutoTracking21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking21, "cboAutoTracking21");
            this.cboAutoTracking21.FormattingEnabled = true;
            this.cboAutoTracking21.Name = "cboAutoTracking21";
            this.cboAutoTracking21.ValueMember = "ItemValue";
            //
            // panel594
            //
            this.panel594.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel594.Controls.Add(this.cboAutoTracking20);
            resources.ApplyResources(this.panel594, "panel594");
            this.panel594.Name = "panel594";
            //
            // cboAutoTracking20
            //
            this.cboAutoTracking20.DisplayMember = "ItemName";
            this.cboAutoTracking20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking20, "cboAutoTracking20");
            this.cboAutoTracking20.FormattingEnabled = true;
            this.cboAutoTracking20.Name = "cboAutoTracking20";
            this.cboAutoTracking20.ValueMember = "ItemValue";
            //
            // panel593
            //
            this.panel593.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel593.Controls.Add(this.cboAutoTracking19);
            resources.ApplyResources(this.panel593, "panel593");
            this.panel593.Name = "panel593";
            //
            // cboAutoTracking19
            //
            this.cboAutoTracking19.DisplayMember = "ItemName";
            this.cboAutoTracking19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking19, "cboAutoTracking19");
            this.cboAutoTracking19.FormattingEnabled = true;
            this.cboAutoTracking19.Name = "cboAutoTracking19";
            this.cboAutoTracking19.ValueMember = "ItemValue";
            //
            // panel592
            //
            this.panel592.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel592.Controls.Add(this.cboAutoTracking18);
            resources.ApplyResources(this.panel592, "panel592");
            this.panel592.Name = "panel592";
            //
            // cboAutoTracking18
            //
            this.cboAutoTracking18.DisplayMember = "ItemName";
            this.cboAutoTracking18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking18, "cboAutoTracking18");
            this.cboAutoTracking18.FormattingEnabled = true;
            this.cboAutoTracking18.Name = "cboAutoTracking18";
            this.cboAutoTracking18.ValueMember = "ItemValue";
            //
            // panel591
            //
            this.panel591.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel591.Controls.Add(this.cboAutoTracking17);
            resources.ApplyResources(this.panel591, "panel591");
            this.panel591.Name = "panel591";
            //
            // cboAutoTracking17
            //
            this.cboAutoTracking17.DisplayMember = "ItemName";
            this.cboAutoTracking17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking17, "cboAutoTracking17");
            this.cboAutoTracking17.FormattingEnabled = true;
            this.cboAutoTracking17.Name = "cboAutoTracking17";
            this.cboAutoTracking17.ValueMember = "ItemValue";
            //
            // lblTab2ColumnAutoTracking
            //
            this.lblTab2ColumnAutoTracking.AutoEllipsis = true;
            this.lblTab2ColumnAutoTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab2ColumnAutoTracking, "lblTab2ColumnAutoTracking");
            this.lblTab2ColumnAutoTracking.ForeColor = System.Drawing.Color.White;
            this.lblTab2ColumnAutoTracking.Name = "lblTab2ColumnAutoTracking";
            //
            // panel542
            //
            this.panel542.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel542.Controls.Add(this.txtIpAddress32);
            resources.ApplyResources(this.panel542, "panel542");
            this.panel542.Name = "panel542";
            //
            // txtIpAddress32
            //
            resources.ApplyResources(this.txtIpAddress32, "txtIpAddress32");
            this.txtIpAddress32.Name = "txtIpAddress32";
            //
            // panel541
            //
            this.panel541.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel541.Controls.Add(this.txtIpAddress31);
            resources.ApplyResources(this.panel541, "panel541");
            this.panel541.Name = "panel541";
            //
            // txtIpAddress31
            //
            resources.ApplyResources(this.txtIpAddress31, "txtIpAddress31");
            this.txtIpAddress31.Name = "txtIpAddress31";
            //
            // panel540
            //
            this.panel540.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel540.Controls.Add(this.txtIpAddress30);
            resources.ApplyResources(this.panel540, "panel540");
            this.panel540.Name = "panel540";
            //
            // txtIpAddress30
            //
            resources.ApplyResources(this.txtIpAddress30, "txtIpAddress30");
            this.txtIpAddress30.Name = "txtIpAddress30";
            //
            // panel539
            //
            this.panel539.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel539.Controls.Add(this.txtIpAddress29);
            resources.ApplyResources(this.panel539, "panel539");
            this.panel539.Name = "panel539";
            //
            // txtIpAddress29
            //
            resources.ApplyResources(this.txtIpAddress29, "txtIpAddress29");
            this.txtIpAddress29.Name = "txtIpAddress29";
            //
            // panel538
            //
            this.panel538.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel538.Controls.Add(this.txtIpAddress28);
            resources.ApplyResources(this.panel538, "panel538");
            this.panel538.Name = "panel538";
            //
            // txtIpAddress28
            //
            resources.ApplyResources(this.txtIpAddress28, "txtIpAddress28");
            this.txtIpAddress28.Name = "txtIpAddress28";
            //
            // panel537
            //
            this.panel537.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel537.Controls.Add(this.txtIpAddress27);
            resources.ApplyResources(this.panel537, "panel537");
            this.panel537.Name = "panel537";
            //
            // txtIpAddress27
            //
            resources.ApplyResources(this.txtIpAddress27, "txtIpAddress27");
            this.txtIpAddress27.Name = "txtIpAddress27";
            //
            // panel536
            //
            this.panel536.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel536.Controls.Add(this.txtIpAddress26);
            resources.ApplyResources(this.panel536, "panel536");
            this.panel536.Name = "panel536";
            //
            // txtIpAddress26
            //
            resources.ApplyResources(this.txtIpAddress26, "txtIpAddress26");
            this.txtIpAddress26.Name = "txtIpAddress26";
            //
            // panel535
            //
            this.panel535.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel535.Controls.Add(this.txtIpAddress25);
            resources.ApplyResources(this.panel535, "panel535");
            this.panel535.Name = "panel535";
            //
            // txtIpAddress25
            //
            resources.ApplyResources(this.txtIpAddress25, "txtIpAddress25");
            this.txtIpAddress25.Name = "txtIpAddress25";
            //
            // panel534
            //
            this.panel534.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel534.Controls.Add(this.txtIpAddress24);
            resources.ApplyResources(this.panel534, "panel534");
            this.panel534.Name = "panel534";
            //
            // txtIpAddress24
            //
            resources.ApplyResources(this.txtIpAddress24, "txtIpAddress24");
            this.txtIpAddress24.Name = "txtIpAddress24";
            //
            // panel533
            //
            this.panel533.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel533.Controls.Add(this.txtIpAddress23);
            resources.ApplyResources(this.panel533, "panel533");
            this.panel533.Name = "panel533";
            //
            // txtIpAddress23
            //
            resources.ApplyResources(this.txtIpAddress23, "txtIpAddress23");
            this.txtIpAddress23.Name = "txtIpAddress23";
            //
            // panel532
            //
            this.panel532.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel532.Controls.Add(this.txtIpAddress22);
            resources.ApplyResources(this.panel532, "panel532");
            this.panel532.Name = "panel532";
            //
            // txtIpAddress22
            //
            resources.ApplyResources(this.txtIpAddress22, "txtIpAddress22");
            this.txtIpAddress22.Name = "txtIpAddress22";
            //
            // panel531
            //
            this.panel531.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel531.Controls.Add(this.txtIpAddress21);
            resources.ApplyResources(this.panel531, "panel531");
            this.panel531.Name = "panel531";
            //
            // txtIpAddress21
            //
            resources.ApplyResources(this.txtIpAddress21, "txtIpAddress21");
            this.txtIpAddress21.Name = "txtIpAddress21";
            //
            // panel530
            //
            this.panel530.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel530.Controls.Add(this.txtIpAddress20);
            resources.ApplyResources(this.panel530, "panel530");
            this.panel530.Name = "panel530";
            //
            // txtIpAddress20
            //
            resources.ApplyResources(this.txtIpAddress20, "txtIpAddress20");
            this.txtIpAddress20.Name = "txtIpAddress20";
            //
            // panel529
            //
            this.panel529.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel529.Controls.Add(this.txtIpAddress19);
            resources.ApplyResources(this.panel529, "panel529");
            this.panel529.Name = "panel529";
            //
            // txtIpAddress19
            //
            resources.ApplyResources(this.txtIpAddress19, "txtIpAddress19");
            this.txtIpAddress19.Name = "txtIpAddress19";
            //
            // panel528
            //
            this.panel528.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel528.Controls.Add(this.txtIpAddress18);
            resources.ApplyResources(this.panel528, "panel528");
            this.panel528.Name = "panel528";
            //
            // txtIpAddress18
            //
            resources.ApplyResources(this.txtIpAddress18, "txtIpAddress18");
            this.txtIpAddress18.Name = "txtIpAddress18";
            //
            // panel527
            //
            this.panel527.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel527.Controls.Add(this.txtIpAddress17);
            resources.ApplyResources(this.panel527, "panel527");
            this.panel527.Name = "panel527";
            //
            // txtIpAddress17
            //
            resources.ApplyResources(this.txtIpAddress17, "txtIpAddress17");
            this.txtIpAddress17.Name = "txtIpAddress17";
            //
            // panel463
            //
            this.panel463.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel463.Controls.Add(this.cboInternetMode17);
            resources.ApplyResources(this.panel463, "panel463");
            this.panel463.Name = "panel463";
            //
            // cboInternetMode17
            //
            this.cboInternetMode17.DisplayMember = "ItemName";
            this.cboInternetMode17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode17, "cboInternetMode17");
            this.cboInternetMode17.FormattingEnabled = true;
            this.cboInternetMode17.Name = "cboInternetMode17";
            this.cboInternetMode17.ValueMember = "ItemValue";
            //
            // panel464
            //
            this.panel464.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel464.Controls.Add(this.cboInternetMode18);
            resources.ApplyResources(this.panel464, "panel464");
            this.panel464.Name = "panel464";
            //
            // cboInternetMode18
            //
            this.cboInternetMode18.DisplayMember = "ItemName";
            this.cboInternetMode18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode18, "cboInternetMode18");
            this.cboInternetMode18.FormattingEnabled = true;
            this.cboInternetMode18.Name = "cboInternetMode18";
            this.cboInternetMode18.ValueMember = "ItemValue";
            //
            // panel465
            //
            this.panel465.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel465.Controls.Add(this.cboInternetMode19);
            resources.ApplyResources(this.panel465, "panel465");
            this.panel465.Name = "panel465";
            //
            // cboInternetMode19
            //
            this.cboInternetMode19.DisplayMember = "ItemName";
            this.cboInternetMode19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode19, "cboInternetMode19");
            this.cboInternetMode19.FormattingEnabled = true;
            this.cboInternetMode19.Name = "cboInternetMode19";
            this.cboInternetMode19.ValueMember = "ItemValue";
            //
            // panel466
            //
            this.panel466.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel466.Controls.Add(this.cboInternetMode20);
            resources.ApplyResources(this.panel466, "panel466");
            this.panel466.Name = "panel466";
            //
            // cboInternetMode20
            //
            this.cboInternetMode20.DisplayMember = "ItemName";
            this.cboInternetMode20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode20, "cboInternetMode20");
            this.cboInternetMode20.FormattingEnabled = true;
            this.cboInternetMode20.Name = "cboInternetMode20";
            this.cboInternetMode20.ValueMember = "ItemValue";
            //
            // panel467
            //
            this.panel467.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel467.Controls.Add(this.cboInternetMode21);
            resources.ApplyResources(this.panel467, "panel467");
            this.panel467.Name = "panel467";
            //
            // cboInternetMode21
            //
            this.cboInternetMode21.DisplayMember = "ItemName";
            this.cboInternetMode21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode21, "cboInternetMode21");
            this.cboInternetMode21.FormattingEnabled = true;
            this.cboInternetMode21.Name = "cboInternetMode21";
            this.cboInternetMode21.ValueMember = "ItemValue";
            //
            // panel468
            //
            this.panel468.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel468.Controls.Add(this.cboInternetMode22);
            resources.ApplyResources(this.panel468, "panel468");
            this.panel468.Name = "panel468";
            //
            // cboInternetMode22
            //
            this.cboInternetMode22.DisplayMember = "ItemName";
            this.cboInternetMode22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode22, "cboInternetMode22");
            this.cboInternetMode22.FormattingEnabled = true;
            this.cboInternetMode22.Name = "cboInternetMode22";
            this.cboInternetMode22.ValueMember = "ItemValue";
            //
            // panel469
            //
            this.panel469.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel469.Controls.Add(this.cboInternetMode23);
            resources.ApplyResources(this.panel469, "panel469");
            this.panel469.Name = "panel469";
            //
            // cboInternetMode23
            //
            this.cboInternetMode23.DisplayMember = "ItemName";
            this.cboInternetMode23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode23, "cboInternetMode23");
            this.cboInternetMode23.FormattingEnabled = true;
            this.cboInternetMode23.Name = "cboInternetMode23";
            this.cboInternetMode23.ValueMember = "ItemValue";
            //
            // panel470
            //
            this.panel470.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel470.Controls.Add(this.cboInternetMode24);
            resources.ApplyResources(this.panel470, "panel470");
            this.panel470.Name = "panel470";
            //
            // cboInternetMode24
            //
            this.cboInternetMode24.DisplayMember = "ItemName";
            this.cboInternetMode24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode24, "cboInternetMode24");
            this.cboInternetMode24.FormattingEnabled = true;
            this.cboInternetMode24.Name = "cboInternetMode24";
            this.cboInternetMode24.ValueMember = "ItemValue";
            //
            // panel471
            //
            this.panel471.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel471.Controls.Add(this.cboInternetMode25);
            resources.ApplyResources(this.panel471, "panel471");
            this.panel471.Name = "panel471";
            //
            // cboInternetMode25
            //
            this.cboInternetMode25.DisplayMember = "ItemName";
            this.cboInternetMode25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode25, "cboInternetMode25");
            this.cboInternetMode25.FormattingEnabled = true;
            this.cboInternetMode25.Name = "cboInternetMode25";
            this.cboInternetMode25.ValueMember = "ItemValue";
            //
            // panel472
            //
            this.panel472.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel472.Controls.Add(this.cboInternetMode26);
            resources.ApplyResources(this.panel472, "panel472");
            this.panel472.Name = "panel472";
            //
            // cboInternetMode26
            //
            this.cboInternetMode26.DisplayMember = "ItemName";
            this.cboInternetMode26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode26, "cboInternetMode26");
            this.cboInternetMode26.FormattingEnabled = true;
            this.cboInternetMode26.Name = "cboInternetMode26";
            this.cboInternetMode26.ValueMember = "ItemValue";
            //
            // panel473
            //
            this.panel473.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel473.Controls.Add(this.cboInternetMode27);
            resources.ApplyResources(this.panel473, "panel473");
            this.panel473.Name = "panel473";
            //
            // cboInternetMode27
            //
            this.cboInternetMode27.DisplayMember = "ItemName";
            this.cboInternetMode27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode27, "cboInternetMode27");
            this.cboInternetMode27.FormattingEnabled = true;
            this.cboInternetMode27.Name = "cboInternetMode27";
            this.cboInternetMode27.ValueMember = "ItemValue";
            //
            // panel474
            //
            this.panel474.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel474.Controls.Add(this.cboInternetMode28);
            resources.ApplyResources(this.panel474, "panel474");
            this.panel474.Name = "panel474";
            //
            // cboInternetMode28
            //
            this.cboInternetMode28.DisplayMember = "ItemName";
            this.cboInternetMode28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode28, "cboInternetMode28");
            this.cboInternetMode28.FormattingEnabled = true;
            this.cboInternetMode28.Name = "cboInternetMode28";
            this.cboInternetMode28.ValueMember = "ItemValue";
            //
            // panel475
            //
            this.panel475.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel475.Controls.Add(this.cboInternetMode29);
            resources.ApplyResources(this.panel475, "panel475");
            this.panel475.Name = "panel475";
            //
            // cboInternetMode29
            //
            this.cboInternetMode29.DisplayMember = "ItemName";
            this.cboInternetMode29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode29, "cboInternetMode29");
            this.cboInternetMode29.FormattingEnabled = true;
            this.cboInternetMode29.Name = "cboInternetMode29";
            this.cboInternetMode29.ValueMember = "ItemValue";
            //
            // panel476
            //
            this.panel476.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel476.Controls.Add(this.cboInternetMode30);
            resources.ApplyResources(this.panel476, "panel476");
            this.panel476.Name = "panel476";
            //
            // cboInternetMode30
            //
            this.cboInternetMode30.DisplayMember = "ItemName";
            this.cboInternetMode30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode30, "cboInternetMode30");
            this.cboInternetMode30.FormattingEnabled = true;
            this.cboInternetMode30.Name = "cboInternetMode30";
            this.cboInternetMode30.ValueMember = "ItemValue";
            //
            // panel477
            //
            this.panel477.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel477.Controls.Add(this.cboInternetMode31);
            resources.ApplyResources(this.panel477, "panel477");
            this.panel477.Name = "panel477";
            //
            // cboInternetMode31
            //
            this.cboInternetMode31.DisplayMember = "ItemName";
            this.cboInternetMode31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode31, "cboInternetMode31");
            this.cboInternetMode31.FormattingEnabled = true;
            this.cboInternetMode31.Name = "cboInternetMode31";
            this.cboInternetMode31.ValueMember = "ItemValue";
            //
            // panel478
            //
            this.panel478.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel478.Controls.Add(this.cboInternetMode32);
            resources.ApplyResources(this.panel478, "panel478");
            this.panel478.Name = "panel478";
            //
            // cboInternetMode32
            //
            this.cboInternetMode32.DisplayMember = "ItemName";
            this.cboInternetMode32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode32, "cboInternetMode32");
            this.cboInternetMode32.FormattingEnabled = true;
            this.cboInternetMode32.Name = "cboInternetMode32";
            this.cboInternetMode32.ValueMember = "ItemValue";
            //
            // lblTab2ColumnInternetMode
            //
            this.lblTab2ColumnInternetMode.AutoEllipsis = true;
            this.lblTab2ColumnInternetMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab2ColumnInternetMode, "lblTab2ColumnInternetMode");
            this.lblTab2ColumnInternetMode.ForeColor = System.Drawing.Color.White;
            this.lblTab2ColumnInternetMode.Name = "lblTab2ColumnInternetMode";
            //
            // panel399
            //
            this.panel399.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel399.Controls.Add(this.cboStreamType17);
            resources.ApplyResources(this.panel399, "panel399");
            this.panel399.Name = "panel399";
            //
            // cboStreamType17
            //
            this.cboStreamType17.DisplayMember = "ItemName";
            this.cboStreamType17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType17, "cboStreamType17");
            this.cboStreamType17.FormattingEnabled = true;
            this.cboStreamType17.Name = "cboStreamType17";
            this.cboStreamType17.ValueMember = "ItemValue";
            //
            // panel400
            //
            this.panel400.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel400.Controls.Add(this.cboStreamType18);
            resources.ApplyResources(this.panel400, "panel400");
            this.panel400.Name = "panel400";
            //
            // cboStreamType18
            //
            this.cboStreamType18.DisplayMember = "ItemName";
            this.cboStreamType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType18, "cboStreamType18");
            this.cboStreamType18.FormattingEnabled = true;
            this.cboStreamType18.Name = "cboStreamType18";
            this.cboStreamType18.ValueMember = "ItemValue";
            //
            // panel401
            //
            this.panel401.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel401.Controls.Add(this.cboStreamType19);
            resources.ApplyResources(this.panel401, "panel401");
            this.panel401.Name = "panel401";
            //
            // cboStreamType19
            //
            this.cboStreamType19.DisplayMember = "ItemName";
            this.cboStreamType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType19, "cboStreamType19");
            this.cboStreamType19.FormattingEnabled = true;
            this.cboStreamType19.Name = "cboStreamType19";
            this.cboStreamType19.ValueMember = "ItemValue";
            //
            // panel402
            //
            this.panel402.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel402.Controls.Add(this.cboStreamType20);
            resources.ApplyResources(this.panel402, "panel402");
            this.panel402.Name = "panel402";
            //
            // cboStreamType20
            //
            this.cboStreamType20.DisplayMember = "ItemName";
            this.cboStreamType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType20, "cboStreamType20");
            this.cboStreamType20.FormattingEnabled = true;
            this.cboStreamType20.Name = "cboStreamType20";
            this.cboStreamType20.ValueMember = "ItemValue";
            //
            // panel403
            //
            this.panel403.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel403.Controls.Add(this.cboStreamType21);
            resources.ApplyResources(this.panel403, "panel403");
            this.panel403.Name = "panel403";
            //
            // cboStreamType21
            //
            this.cboStreamType21.DisplayMember = "ItemName";
            this.cboStreamType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType21, "cboStreamType21");
            this.cboStreamType21.FormattingEnabled = true;
            this.cboStreamType21.Name = "cboStreamType21";
            this.cboStreamType21.ValueMember = "ItemValue";
            //
            // panel404
            //
            this.panel404.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel404.Controls.Add(this.cboStreamType22);
            resources.ApplyResources(this.panel404, "panel404");
            this.panel404.Name = "panel404";
            //
            // cboStreamType22
            //
            this.cboStreamType22.DisplayMember = "ItemName";
            this.cboStreamType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType22, "cboStreamType22");
            this.cboStreamType22.FormattingEnabled = true;
            this.cboStreamType22.Name = "cboStreamType22";
            this.cboStreamType22.ValueMember = "ItemValue";
            //
            // panel405
            //
            this.panel405.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel405.Controls.Add(this.cboStreamType23);
            resources.ApplyResources(this.panel405, "panel405");
            this.panel405.Name = "panel405";
            //
            // cboStreamType23
            //
            this.cboStreamType23.DisplayMember = "ItemName";
            this.cboStreamType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType23, "cboStreamType23");
            this.cboStreamType23.FormattingEnabled = true;
            this.cboStreamType23.Name = "cboStreamType23";
            this.cboStreamType23.ValueMember = "ItemValue";
            //
            // panel406
            //
            this.panel406.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel406.Controls.Add(this.cboStreamType24);
            resources.ApplyResources(this.panel406, "panel406");
            this.panel406.Name = "panel406";
            //
            // cboStreamType24
            //
            this.cboStreamType24.DisplayMember = "ItemName";
            this.cboStreamType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType24, "cboStreamType24");
            this.cboStreamType24.FormattingEnabled = true;
            this.cboStreamType24.Name = "cboStreamType24";
            this.cboStreamType24.ValueMember = "ItemValue";
            //
            // panel407
            //
            this.panel407.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel407.Controls.Add(this.cboStreamType25);
            resources.ApplyResources(this.panel407, "panel407");
            this.panel407.Name = "panel407";
            //
            // cboStreamType25
            //
            this.cboStreamType25.DisplayMember = "ItemName";
            this.cboStreamType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType25, "cboStreamType25");
            this.cboStreamType25.FormattingEnabled = true;
            this.cboStreamType25.Name = "cboStreamType25";
            this.cboStreamType25.ValueMember = "ItemValue";
            //
            // panel408
            //
            this.panel408.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel408.Controls.Add(this.cboStreamType26);
            resources.ApplyResources(this.panel408, "panel408");
            this.panel408.Name = "panel408";
            //
            // cboStreamType26
            //
            this.cboStreamType26.DisplayMember = "ItemName";
            this.cboStreamType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType26, "cboStreamType26");
            this.cboStreamType26.FormattingEnabled = true;
            this.cboStreamType26.Name = "cboStreamType26";
            this.cboStreamType26.ValueMember = "ItemValue";
            //
            // panel409
            //
            this.panel409.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel409.Controls.Add(this.cboStreamType27);
            resources.ApplyResources(this.panel409, "panel409");
            this.panel409.Name = "panel409";
            //
            // cboStreamType27
            //
            this.cboStreamType27.DisplayMember = "ItemName";
            this.cboStreamType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType27, "cboStreamType27");
            this.cboStreamType27.FormattingEnabled = true;
            this.cboStreamType27.Name = "cboStreamType27";
            this.cboStreamType27.ValueMember = "ItemValue";
            //
            // panel410
            //
            this.panel410.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel410.Controls.Add(this.cboStreamType28);
            resources.ApplyResources(this.panel410, "panel410");
            this.panel410.Name = "panel410";
            //
            // cboStreamType28
            //
            this.cboStreamType28.DisplayMember = "ItemName";
            this.cboStreamType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType28, "cboStreamType28");
            this.cboStreamType28.FormattingEnabled = true;
            this.cboStreamType28.Name = "cboStreamType28";
            this.cboStreamType28.ValueMember = "ItemValue";
            //
            // panel411
            //
            this.panel411.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel411.Controls.Add(this.cboStreamType29);
            resources.ApplyResources(this.panel411, "panel411");
            this.panel411.Name = "panel411";
            //
            // cboStreamType29
            //
            this.cboStreamType29.DisplayMember = "ItemName";
            this.cboStreamType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType29, "cboStreamType29");
            this.cboStreamType29.FormattingEnabled = true;
            this.cboStreamType29.Name = "cboStreamType29";
            this.cboStreamType29.ValueMember = "ItemValue";
            //
            // panel412
            //
            this.panel412.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel412.Controls.Add(this.cboStreamType30);
            resources.ApplyResources(this.panel412, "panel412");
            this.panel412.Name = "panel412";
            //
            // cboStreamType30
            //
            this.cboStreamType30.DisplayMember = "ItemName";
            this.cboStreamType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType30, "cboStreamType30");
            this.cboStreamType30.FormattingEnabled = true;
            this.cboStreamType30.Name = "cboStreamType30";
            this.cboStreamType30.ValueMember = "ItemValue";
            //
            // panel413
            //
            this.panel413.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel413.Controls.Add(this.cboStreamType31);
            resources.ApplyResources(this.panel413, "panel413");
            this.panel413.Name = "panel413";
            //
            // cboStreamType31
            //
            this.cboStreamType31.DisplayMember = "ItemName";
            this.cboStreamType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType31, "cboStreamType31");
            this.cboStreamType31.FormattingEnabled = true;
            this.cboStreamType31.Name = "cboStreamType31";
            this.cboStreamType31.ValueMember = "ItemValue";
            //
            // panel414
            //
            this.panel414.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel414.Controls.Add(this.cboStreamType32);
            resources.ApplyResources(this.panel414, "panel414");
            this.panel414.Name = "panel414";
            //
            // cboStreamType32
            //
            this.cboStreamType32.DisplayMember = "ItemName";
            this.cboStreamType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType32, "cboStreamType32");
            this.cboStreamType32.FormattingEnabled = true;
            this.cboStreamType32.Name = "cboStreamType32";
            this.cboStreamType32.ValueMember = "ItemValue";
            //
            // lblTab2ColumnStreamType
            //
            this.lblTab2ColumnStreamType.AutoEllipsis = true;
            this.lblTab2ColumnStreamType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab2ColumnStreamType, "lblTab2ColumnStreamType");
            this.lblTab2ColumnStreamType.ForeColor = System.Drawing.Color.White;
            this.lblTab2ColumnStreamType.Name = "lblTab2ColumnStreamType";
            //
            // panel17
            //
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel17.Controls.Add(this.cboPanTiltType32);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            //
            // cboPanTiltType32
            //
            this.cboPanTiltType32.DisplayMember = "ItemName";
            this.cboPanTiltType32.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType32, "cboPanTiltType32");
            this.cboPanTiltType32.FormattingEnabled = true;
            this.cboPanTiltType32.Name = "cboPanTiltType32";
            this.cboPanTiltType32.ValueMember = "ItemValue";
            //
            // panel24
            //
            this.panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel24.Controls.Add(this.cboPanTiltType31);
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            //
            // cboPanTiltType31
            //
            this.cboPanTiltType31.DisplayMember = "ItemName";
            this.cboPanTiltType31.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType31, "cboPanTiltType31");
            this.cboPanTiltType31.FormattingEnabled = true;
            this.cboPanTiltType31.Name = "cboPanTiltType31";
            this.cboPanTiltType31.ValueMember = "ItemValue";
            //
            // panel31
            //
            this.panel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel31.Controls.Add(this.cboPanTiltType30);
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.Name = "panel31";
            //
            // cboPanTiltType30
            //
            this.cboPanTiltType30.DisplayMember = "ItemName";
            this.cboPanTiltType30.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType30, "cboPanTiltType30");
            this.cboPanTiltType30.FormattingEnabled = true;
            this.cboPanTiltType30.Name = "cboPanTiltType30";
            this.cboPanTiltType30.ValueMember = "ItemValue";
            //
            // panel50
            //
            this.panel50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel50.Controls.Add(this.cboPanTiltType29);
            resources.ApplyResources(this.panel50, "panel50");
            this.panel50.Name = "panel50";
            //
            // cboPanTiltType29
            //
            this.cboPanTiltType29.DisplayMember = "ItemName";
            this.cboPanTiltType29.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType29, "cboPanTiltType29");
            this.cboPanTiltType29.FormattingEnabled = true;
            this.cboPanTiltType29.Name = "cboPanTiltType29";
            this.cboPanTiltType29.ValueMember = "ItemValue";
            //
            // panel51
            //
            this.panel51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel51.Controls.Add(this.cboPanTiltType28);
            resources.ApplyResources(this.panel51, "panel51");
            this.panel51.Name = "panel51";
            //
            // cboPanTiltType28
            //
            this.cboPanTiltType28.DisplayMember = "ItemName";
            this.cboPanTiltType28.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType28, "cboPanTiltType28");
            this.cboPanTiltType28.FormattingEnabled = true;
            this.cboPanTiltType28.Name = "cboPanTiltType28";
            this.cboPanTiltType28.ValueMember = "ItemValue";
            //
            // panel52
            //
            this.panel52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel52.Controls.Add(this.cboPanTiltType27);
            resources.ApplyResources(this.panel52, "panel52");
            this.panel52.Name = "panel52";
            //
            // cboPanTiltType27
            //
            this.cboPanTiltType27.DisplayMember = "ItemName";
            this.cboPanTiltType27.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType27, "cboPanTiltType27");
            this.cboPanTiltType27.FormattingEnabled = true;
            this.cboPanTiltType27.Name = "cboPanTiltType27";
            this.cboPanTiltType27.ValueMember = "ItemValue";
            //
            // panel53
            //
            this.panel53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel53.Controls.Add(this.cboPanTiltType26);
            resources.ApplyResources(this.panel53, "panel53");
            this.panel53.Name = "panel53";
            //
            // cboPanTiltType26
            //
            this.cboPanTiltType26.DisplayMember = "ItemName";
            this.cboPanTiltType26.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType26, "cboPanTiltType26");
            this.cboPanTiltType26.FormattingEnabled = true;
            this.cboPanTiltType26.Name = "cboPanTiltType26";
            this.cboPanTiltType26.ValueMember = "ItemValue";
            //
            // panel55
            //
            this.panel55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel55.Controls.Add(this.cboPanTiltType25);
            resources.ApplyResources(this.panel55, "panel55");
            this.panel55.Name = "panel55";
            //
            // cboPanTiltType25
            //
            this.cboPanTiltType25.DisplayMember = "ItemName";
            this.cboPanTiltType25.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType25, "cboPanTiltType25");
            this.cboPanTiltType25.FormattingEnabled = true;
            this.cboPanTiltType25.Name = "cboPanTiltType25";
            this.cboPanTiltType25.ValueMember = "ItemValue";
            //
            // panel56
            //
            this.panel56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel56.Controls.Add(this.cboPanTiltType24);
            resources.ApplyResources(this.panel56, "panel56");
            this.panel56.Name = "panel56";
            //
            // cboPanTiltType24
            //
            this.cboPanTiltType24.DisplayMember = "ItemName";
            this.cboPanTiltType24.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType24, "cboPanTiltType24");
            this.cboPanTiltType24.FormattingEnabled = true;
            this.cboPanTiltType24.Name = "cboPanTiltType24";
            this.cboPanTiltType24.ValueMember = "ItemValue";
            //
            // panel59
            //
            this.panel59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel59.Controls.Add(this.cboPanTiltType23);
            resources.ApplyResources(this.panel59, "panel59");
            this.panel59.Name = "panel59";
            //
            // cboPanTiltType23
            //
            this.cboPanTiltType23.DisplayMember = "ItemName";
            this.cboPanTiltType23.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType23, "cboPanTiltType23");
            this.cboPanTiltType23.FormattingEnabled = true;
            this.cboPanTiltType23.Name = "cboPanTiltType23";
            this.cboPanTiltType23.ValueMember = "ItemValue";
            //
            // panel60
            //
            this.panel60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel60.Controls.Add(this.cboPanTiltType22);
            resources.ApplyResources(this.panel60, "panel60");
            this.panel60.Name = "panel60";
            //
            // cboPanTiltType22
            //
            this.cboPanTiltType22.DisplayMember = "ItemName";
            this.cboPanTiltType22.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType22, "cboPanTiltType22");
            this.cboPanTiltType22.FormattingEnabled = true;
            this.cboPanTiltType22.Name = "cboPanTiltType22";
            this.cboPanTiltType22.ValueMember = "ItemValue";
            //
            // panel62
            //
            this.panel62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel62.Controls.Add(this.cboPanTiltType21);
            resources.ApplyResources(this.panel62, "panel62");
            this.panel62.Name = "panel62";
            //
            // cboPanTiltType21
            //
            this.cboPanTiltType21.DisplayMember = "ItemName";
            this.cboPanTiltType21.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType21, "cboPanTiltType21");
            this.cboPanTiltType21.FormattingEnabled = true;
            this.cboPanTiltType21.Name = "cboPanTiltType21";
            this.cboPanTiltType21.ValueMember = "ItemValue";
            //
            // panel63
            //
            this.panel63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel63.Controls.Add(this.cboPanTiltType20);
            resources.ApplyResources(this.panel63, "panel63");
            this.panel63.Name = "panel63";
            //
            // cboPanTiltType20
            //
            this.cboPanTiltType20.DisplayMember = "ItemName";
            this.cboPanTiltType20.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType20, "cboPanTiltType20");
            this.cboPanTiltType20.FormattingEnabled = true;
            this.cboPanTiltType20.Name = "cboPanTiltType20";
            this.cboPanTiltType20.ValueMember = "ItemValue";
            //
            // panel66
            //
            this.panel66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel66.Controls.Add(this.cboPanTiltType19);
            resources.ApplyResources(this.panel66, "panel66");
            this.panel66.Name = "panel66";
            //
            // cboPanTiltType19
            //
            this.cboPanTiltType19.DisplayMember = "ItemName";
            this.cboPanTiltType19.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType19, "cboPanTiltType19");
            this.cboPanTiltType19.FormattingEnabled = true;
            this.cboPanTiltType19.Name = "cboPanTiltType19";
            this.cboPanTiltType19.ValueMember = "ItemValue";
            //
            // panel67
            //
            this.panel67.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel67.Controls.Add(this.cboPanTiltType18);
            resources.ApplyResources(this.panel67, "panel67");
            this.panel67.Name = "panel67";
            //
            // cboPanTiltType18
            //
            this.cboPanTiltType18.DisplayMember = "ItemName";
            this.cboPanTiltType18.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType18, "cboPanTiltType18");
            this.cboPanTiltType18.FormattingEnabled = true;
            this.cboPanTiltType18.Name = "cboPanTiltType18";
            this.cboPanTiltType18.ValueMember = "ItemValue";
            //
            // panel69
            //
            this.panel69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel69.Controls.Add(this.cboFrameRate32);
            resources.ApplyResources(this.panel69, "panel69");
            this.panel69.Name = "panel69";
            //
            // cboFrameRate32
            //
            this.cboFrameRate32.DisplayMember = "ItemName";
            this.cboFrameRate32.DropDownHeight = 500;
            this.cboFrameRate32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate32, "cboFrameRate32");
            this.cboFrameRate32.FormattingEnabled = true;
            this.cboFrameRate32.Name = "cboFrameRate32";
            this.cboFrameRate32.ValueMember = "ItemValue";
            //
            // panel70
            //
            this.panel70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel70.Controls.Add(this.cboResolutionType32);
            resources.ApplyResources(this.panel70, "panel70");
            this.panel70.Name = "panel70";
            //
            // cboResolutionType32
            //
            this.cboResolutionType32.DisplayMember = "ItemName";
            this.cboResolutionType32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType32, "cboResolutionType32");
            this.cboResolutionType32.FormattingEnabled = true;
            this.cboResolutionType32.Name = "cboResolutionType32";
            this.cboResolutionType32.ValueMember = "ItemValue";
            //
            // panel73
            //
            this.panel73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel73.Controls.Add(this.cboFrameRate31);
            resources.ApplyResources(this.panel73, "panel73");
            this.panel73.Name = "panel73";
            //
            // cboFrameRate31
            //
            this.cboFrameRate31.DisplayMember = "ItemName";
            this.cboFrameRate31.DropDownHeight = 500;
            this.cboFrameRate31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate31, "cboFrameRate31");
            this.cboFrameRate31.FormattingEnabled = true;
            this.cboFrameRate31.Name = "cboFrameRate31";
            this.cboFrameRate31.ValueMember = "ItemValue";
            //
            // panel74
            //
            this.panel74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel74.Controls.Add(this.cboResolutionType31);
            resources.ApplyResources(this.panel74, "panel74");
            this.panel74.Name = "panel74";
            //
            // cboResolutionType31
            //
            this.cboResolutionType31.DisplayMember = "ItemName";
            this.cboResolutionType31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType31, "cboResolutionType31");
            this.cboResolutionType31.FormattingEnabled = true;
            this.cboResolutionType31.Name = "cboResolutionType31";
            this.cboResolutionType31.ValueMember = "ItemValue";
            //
            // panel76
            //
            this.panel76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel76.Controls.Add(this.cboFrameRate30);
            resources.ApplyResources(this.panel76, "panel76");
            this.panel76.Name = "panel76";
            //
            // cboFrameRate30
            //
            this.cboFrameRate30.DisplayMember = "ItemName";
            this.cboFrameRate30.DropDownHeight = 500;
            this.cboFrameRate30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate30, "cboFrameRate30");
            this.cboFrameRate30.FormattingEnabled = true;
            this.cboFrameRate30.Name = "cboFrameRate30";
            this.cboFrameRate30.ValueMember = "ItemValue";
            //
            // panel77
            //
            this.panel77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel77.Controls.Add(this.cboResolutionType30);
            resources.ApplyResources(this.panel77, "panel77");
            this.panel77.Name = "panel77";
            //
            // cboResolutionType30
            //
            this.cboResolutionType30.DisplayMember = "ItemName";
            this.cboResolutionType30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType30, "cboResolutionType30");
            this.cboResolutionType30.FormattingEnabled = true;
            this.cboResolutionType30.Name = "cboResolutionType30";
            this.cboResolutionType30.ValueMember = "ItemValue";
            //
            // panel80
            //
            this.panel80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel80.Controls.Add(this.cboFrameRate29);
            resources.ApplyResources(this.panel80, "panel80");
            this.panel80.Name = "panel80";
            //
            // cboFrameRate29
            //
            this.cboFrameRate29.DisplayMember = "ItemName";
            this.cboFrameRate29.DropDownHeight = 500;
            this.cboFrameRate29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate29, "cboFrameRate29");
            this.cboFrameRate29.FormattingEnabled = true;
            this.cboFrameRate29.Name = "cboFrameRate29";
            this.cboFrameRate29.ValueMember = "ItemValue";
            //
            // panel81
            //
            this.panel81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel81.Controls.Add(this.cboResolutionType29);
            resources.ApplyResources(this.panel81, "panel81");
            this.panel81.Name = "panel81";
            //
            // cboResolutionType29
            //
            this.cboResolutionType29.DisplayMember = "ItemName";
            this.cboResolutionType29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType29, "cboResolutionType29");
            this.cboResolutionType29.FormattingEnabled = true;
            this.cboResolutionType29.Name = "cboResolutionType29";
            this.cboResolutionType29.ValueMember = "ItemValue";
            //
            // panel83
            //
            this.panel83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel83.Controls.Add(this.cboFrameRate28);
            resources.ApplyResources(this.panel83, "panel83");
            this.panel83.Name = "panel83";
            //
            // cboFrameRate28
            //
            this.cboFrameRate28.DisplayMember = "ItemName";
            this.cboFrameRate28.DropDownHeight = 500;
            this.cboFrameRate28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate28, "cboFrameRate28");
            this.cboFrameRate28.FormattingEnabled = true;
            this.cboFrameRate28.Name = "cboFrameRate28";
            this.cboFrameRate28.ValueMember = "ItemValue";
            //
            // panel84
            //
            this.panel84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel84.Controls.Add(this.cboResolutionType28);
            resources.ApplyResources(this.panel84, "panel84");
            this.panel84.Name = "panel84";
            //
            // cboResolutionType28
            //
            this.cboResolutionType28.DisplayMember = "ItemName";
            this.cboResolutionType28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType28, "cboResolutionType28");
            this.cboResolutionType28.FormattingEnabled = true;
            this.cboResolutionType28.Name = "cboResolutionType28";
            this.cboResolutionType28.ValueMember = "ItemValue";
            //
            // panel87
            //
            this.panel87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel87.Controls.Add(this.cboFrameRate27);
            resources.ApplyResources(this.panel87, "panel87");
            this.panel87.Name = "panel87";
            //
            // cboFrameRate27
            //
            this.cboFrameRate27.DisplayMember = "ItemName";
            this.cboFrameRate27.DropDownHeight = 500;
            this.cboFrameRate27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate27, "cboFrameRate27");
            this.cboFrameRate27.FormattingEnabled = true;
            this.cboFrameRate27.Name = "cboFrameRate27";
            this.cboFrameRate27.ValueMember = "ItemValue";
            //
            // panel88
            //
            this.panel88.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel88.Controls.Add(this.cboResolutionType27);
            resources.ApplyResources(this.panel88, "panel88");
            this.panel88.Name = "panel88";
            //
            // cboResolutionType27
            //
            this.cboResolutionType27.DisplayMember = "ItemName";
            this.cboResolutionType27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType27, "cboResolutionType27");
            this.cboResolutionType27.FormattingEnabled = true;
            this.cboResolutionType27.Name = "cboResolutionType27";
            this.cboResolutionType27.ValueMember = "ItemValue";
            //
            // panel90
            //
            this.panel90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel90.Controls.Add(this.cboFrameRate26);
            resources.ApplyResources(this.panel90, "panel90");
            this.panel90.Name = "panel90";
            //
            // cboFrameRate26
            //
            this.cboFrameRate26.DisplayMember = "ItemName";
            this.cboFrameRate26.DropDownHeight = 500;
            this.cboFrameRate26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate26, "cboFrameRate26");
            this.cboFrameRate26.FormattingEnabled = true;
            this.cboFrameRate26.Name = "cboFrameRate26";
            this.cboFrameRate26.ValueMember = "ItemValue";
            //
            // panel91
            //
            this.panel91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel91.Controls.Add(this.cboResolutionType26);
            resources.ApplyResources(this.panel91, "panel91");
            this.panel91.Name = "panel91";
            //
            // cboResolutionType26
            //
            this.cboResolutionType26.DisplayMember = "ItemName";
            this.cboResolutionType26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType26, "cboResolutionType26");
            this.cboResolutionType26.FormattingEnabled = true;
            this.cboResolutionType26.Name = "cboResolutionType26";
            this.cboResolutionType26.ValueMember = "ItemValue";
            //
            // panel94
            //
            this.panel94.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel94.Controls.Add(this.cboFrameRate25);
            resources.ApplyResources(this.panel94, "panel94");
            this.panel94.Name = "panel94";
            //
            // cboFrameRate25
            //
            this.cboFrameRate25.DisplayMember = "ItemName";
            this.cboFrameRate25.DropDownHeight = 500;
            this.cboFrameRate25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate25, "cboFrameRate25");
            this.cboFrameRate25.FormattingEnabled = true;
            this.cboFrameRate25.Name = "cboFrameRate25";
            this.cboFrameRate25.ValueMember = "ItemValue";
            //
            // panel95
            //
            this.panel95.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel95.Controls.Add(this.cboResolutionType25);
            resources.ApplyResources(this.panel95, "panel95");
            this.panel95.Name = "panel95";
            //
            // cboResolutionType25
            //
            this.cboResolutionType25.DisplayMember = "ItemName";
            this.cboResolutionType25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType25, "cboResolutionType25");
            this.cboResolutionType25.FormattingEnabled = true;
            this.cboResolutionType25.Name = "cboResolutionType25";
            this.cboResolutionType25.ValueMember = "ItemValue";
            //
            // panel97
            //
            this.panel97.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel97.Controls.Add(this.cboFrameRate24);
            resources.ApplyResources(this.panel97, "panel97");
            this.panel97.Name = "panel97";
            //
            // cboFrameRate24
            //
            this.cboFrameRate24.DisplayMember = "ItemName";
            this.cboFrameRate24.DropDownHeight = 500;
            this.cboFrameRate24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate24, "cboFrameRate24");
            this.cboFrameRate24.FormattingEnabled = true;
            this.cboFrameRate24.Name = "cboFrameRate24";
            this.cboFrameRate24.ValueMember = "ItemValue";
            //
            // panel98
            //
            this.panel98.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel98.Controls.Add(this.cboResolutionType24);
            resources.ApplyResources(this.panel98, "panel98");
            this.panel98.Name = "panel98";
            //
            // cboResolutionType24
            //
            this.cboResolutionType24.DisplayMember = "ItemName";
            this.cboResolutionType24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType24, "cboResolutionType24");
            this.cboResolutionType24.FormattingEnabled = true;
            this.cboResolutionType24.Name = "cboResolutionType24";
            this.cboResolutionType24.ValueMember = "ItemValue";
            //
            // panel101
            //
            this.panel101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel101.Controls.Add(this.cboFrameRate23);
            resources.ApplyResources(this.panel101, "panel101");
            this.panel101.Name = "panel101";
            //
            // cboFrameRate23
            //
            this.cboFrameRate23.DisplayMember = "ItemName";
            this.cboFrameRate23.DropDownHeight = 500;
            this.cboFrameRate23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate23, "cboFrameRate23");
            this.cboFrameRate23.FormattingEnabled = true;
            this.cboFrameRate23.Name = "cboFrameRate23";
            this.cboFrameRate23.ValueMember = "ItemValue";
            //
            // panel102
            //
            this.panel102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel102.Controls.Add(this.cboResolutionType23);
            resources.ApplyResources(this.panel102, "panel102");
            this.panel102.Name = "panel102";
            //
            // cboResolutionType23
            //
            this.cboResolutionType23.DisplayMember = "ItemName";
            this.cboResolutionType23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType23, "cboResolutionType23");
            this.cboResolutionType23.FormattingEnabled = true;
            this.cboResolutionType23.Name = "cboResolutionType23";
            this.cboResolutionType23.ValueMember = "ItemValue";
            //
            // panel104
            //
            this.panel104.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel104.Controls.Add(this.cboFrameRate22);
            resources.ApplyResources(this.panel104, "panel104");
            this.panel104.Name = "panel104";
            //
            // cboFrameRate22
            //
            this.cboFrameRate22.DisplayMember = "ItemName";
            this.cboFrameRate22.DropDownHeight = 500;
            this.cboFrameRate22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate22, "cboFrameRate22");
            this.cboFrameRate22.FormattingEnabled = true;
            this.cboFrameRate22.Name = "cboFrameRate22";
            this.cboFrameRate22.ValueMember = "ItemValue";
            //
            // panel105
            //
            this.panel105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel105.Controls.Add(this.cboResolutionType22);
            resources.ApplyResources(this.panel105, "panel105");
            this.panel105.Name = "panel105";
            //
            // cboResolutionType22
            //
            this.cboResolutionType22.DisplayMember = "ItemName";
            this.cboResolutionType22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType22, "cboResolutionType22");
            this.cboResolutionType22.FormattingEnabled = true;
            this.cboResolutionType22.Name = "cboResolutionType22";
            this.cboResolutionType22.ValueMember = "ItemValue";
            //
            // panel108
            //
            this.panel108.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel108.Controls.Add(this.cboFrameRate21);
            resources.ApplyResources(this.panel108, "panel108");
            this.panel108.Name = "panel108";
            //
            // cboFrameRate21
            //
            this.cboFrameRate21.DisplayMember = "ItemName";
            this.cboFrameRate21.DropDownHeight = 500;
            this.cboFrameRate21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate21, "cboFrameRate21");
            this.cboFrameRate21.FormattingEnabled = true;
            this.cboFrameRate21.Name = "cboFrameRate21";
            this.cboFrameRate21.ValueMember = "ItemValue";
            //
            // panel109
            //
            this.panel109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel109.Controls.Add(this.cboResolutionType21);
            resources.ApplyResources(this.panel109, "panel109");
            this.panel109.Name = "panel109";
            //
            // cboResolutionType21
            //
            this.cboResolutionType21.DisplayMember = "ItemName";
            this.cboResolutionType21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType21, "cboResolutionType21");
            this.cboResolutionType21.FormattingEnabled = true;
            this.cboResolutionType21.Name = "cboResolutionType21";
            this.cboResolutionType21.ValueMember = "ItemValue";
            //
            // panel111
            //
            this.panel111.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel111.Controls.Add(this.cboFrameRate20);
            resources.ApplyResources(this.panel111, "panel111");
            this.panel111.Name = "panel111";
            //
            // cboFrameRate20
            //
            this.cboFrameRate20.DisplayMember = "ItemName";
            this.cboFrameRate20.DropDownHeight = 500;
            this.cboFrameRate20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate20, "cboFrameRate20");
            this.cboFrameRate20.FormattingEnabled = true;
            this.cboFrameRate20.Name = "cboFrameRate20";
            this.cboFrameRate20.ValueMember = "ItemValue";
            //
            // panel112
            //
            this.panel112.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel112.Controls.Add(this.cboResolutionType20);
            resources.ApplyResources(this.panel112, "panel112");
            this.panel112.Name = "panel112";
            //
            // cboResolutionType20
            //
            this.cboResolutionType20.DisplayMember = "ItemName";
            this.cboResolutionType20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType20, "cboResolutionType20");
            this.cboResolutionType20.FormattingEnabled = true;
            this.cboResolutionType20.Name = "cboResolutionType20";
            this.cboResolutionType20.ValueMember = "ItemValue";
            //
            // panel115
            //
            this.panel115.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel115.Controls.Add(this.cboFrameRate19);
            resources.ApplyResources(this.panel115, "panel115");
            this.panel115.Name = "panel115";
            //
            // cboFrameRate19
            //
            this.cboFrameRate19.DisplayMember = "ItemName";
            this.cboFrameRate19.DropDownHeight = 500;
            this.cboFrameRate19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate19, "cboFrameRate19");
            this.cboFrameRate19.FormattingEnabled = true;
            this.cboFrameRate19.Name = "cboFrameRate19";
            this.cboFrameRate19.ValueMember = "ItemValue";
            //
            // panel116
            //
            this.panel116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel116.Controls.Add(this.cboResolutionType19);
            resources.ApplyResources(this.panel116, "panel116");
            this.panel116.Name = "panel116";
            //
            // cboResolutionType19
            //
            this.cboResolutionType19.DisplayMember = "ItemName";
            this.cboResolutionType19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType19, "cboResolutionType19");
            this.cboResolutionType19.FormattingEnabled = true;
            this.cboResolutionType19.Name = "cboResolutionType19";
            this.cboResolutionType19.ValueMember = "ItemValue";
            //
            // panel118
            //
            this.panel118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel118.Controls.Add(this.cboFrameRate18);
            resources.ApplyResources(this.panel118, "panel118");
            this.panel118.Name = "panel118";
            //
            // cboFrameRate18
            //
            this.cboFrameRate18.DisplayMember = "ItemName";
            this.cboFrameRate18.DropDownHeight = 500;
            this.cboFrameRate18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate18, "cboFrameRate18");
            this.cboFrameRate18.FormattingEnabled = true;
            this.cboFrameRate18.Name = "cboFrameRate18";
            this.cboFrameRate18.ValueMember = "ItemValue";
            //
            // panel119
            //
            this.panel119.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel119.Controls.Add(this.cboResolutionType18);
            resources.ApplyResources(this.panel119, "panel119");
            this.panel119.Name = "panel119";
            //
            // cboResolutionType18
            //
            this.cboResolutionType18.DisplayMember = "ItemName";
            this.cboResolutionType18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType18, "cboResolutionType18");
            this.cboResolutionType18.FormattingEnabled = true;
            this.cboResolutionType18.Name = "cboResolutionType18";
            this.cboResolutionType18.ValueMember = "ItemValue";
            //
            // panel122
            //
            this.panel122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel122.Controls.Add(this.cboFrameRate17);
            resources.ApplyResources(this.panel122, "panel122");
            this.panel122.Name = "panel122";
            //
            // cboFrameRate17
            //
            this.cboFrameRate17.DisplayMember = "ItemName";
            this.cboFrameRate17.DropDownHeight = 500;
            this.cboFrameRate17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate17, "cboFrameRate17");
            this.cboFrameRate17.FormattingEnabled = true;
            this.cboFrameRate17.Name = "cboFrameRate17";
            this.cboFrameRate17.ValueMember = "ItemValue";
            //
            // panel123
            //
            this.panel123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
        }
        #endregion
    }
}
