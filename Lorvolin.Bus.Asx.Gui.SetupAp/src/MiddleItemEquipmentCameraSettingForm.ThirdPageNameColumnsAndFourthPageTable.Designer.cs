namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : System.Windows.Forms.Form
    {
        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponentPart12()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemEquipmentCameraSettingForm));
			//
			// lblCh45
			//
			this.lblCh45.Name = "lblCh45";
			//
			// lblCh44
			//
			this.lblCh44.AutoEllipsis = true;
			this.lblCh44.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh44, "lblCh44");
			this.lblCh44.ForeColor = System.Drawing.Color.White;
			this.lblCh44.Name = "lblCh44";
			//
			// lblCh43
			//
			this.lblCh43.AutoEllipsis = true;
			this.lblCh43.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh43, "lblCh43");
			this.lblCh43.ForeColor = System.Drawing.Color.White;
			this.lblCh43.Name = "lblCh43";
			//
			// lblCh42
			//
			this.lblCh42.AutoEllipsis = true;
			this.lblCh42.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh42, "lblCh42");
			this.lblCh42.ForeColor = System.Drawing.Color.White;
			this.lblCh42.Name = "lblCh42";
			//
			// lblCh41
			//
			this.lblCh41.AutoEllipsis = true;
			this.lblCh41.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh41, "lblCh41");
			this.lblCh41.ForeColor = System.Drawing.Color.White;
			this.lblCh41.Name = "lblCh41";
			//
			// lblCh40
			//
			this.lblCh40.AutoEllipsis = true;
			this.lblCh40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh40, "lblCh40");
			this.lblCh40.ForeColor = System.Drawing.Color.White;
			this.lblCh40.Name = "lblCh40";
			//
			// lblCh39
			//
			this.lblCh39.AutoEllipsis = true;
			this.lblCh39.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh39, "lblCh39");
			this.lblCh39.ForeColor = System.Drawing.Color.White;
			this.lblCh39.Name = "lblCh39";
			//
			// lblCh38
			//
			this.lblCh38.AutoEllipsis = true;
			this.lblCh38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh38, "lblCh38");
			this.lblCh38.ForeColor = System.Drawing.Color.White;
			this.lblCh38.Name = "lblCh38";
			//
			// lblCh37
			//
			this.lblCh37.AutoEllipsis = true;
			this.lblCh37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh37, "lblCh37");
			this.lblCh37.ForeColor = System.Drawing.Color.White;
			this.lblCh37.Name = "lblCh37";
			//
			// lblCh36
			//
			this.lblCh36.AutoEllipsis = true;
			this.lblCh36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh36, "lblCh36");
			this.lblCh36.ForeColor = System.Drawing.Color.White;
			this.lblCh36.Name = "lblCh36";
			//
			// lblCh35
			//
			this.lblCh35.AutoEllipsis = true;
			this.lblCh35.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh35, "lblCh35");
			this.lblCh35.ForeColor = System.Drawing.Color.White;
			this.lblCh35.Name = "lblCh35";
			//
			// lblCh34
			//
			this.lblCh34.AutoEllipsis = true;
			this.lblCh34.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh34, "lblCh34");
			this.lblCh34.ForeColor = System.Drawing.Color.White;
			this.lblCh34.Name = "lblCh34";
			//
			// lblCh33
			//
			this.lblCh33.AutoEllipsis = true;
			this.lblCh33.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblCh33, "lblCh33");
			this.lblCh33.ForeColor = System.Drawing.Color.White;
			this.lblCh33.Name = "lblCh33";
			//
			// lblTab3ColumnIpAddress
			//
			this.lblTab3ColumnIpAddress.AutoEllipsis = true;
			this.lblTab3ColumnIpAddress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnIpAddress, "lblTab3ColumnIpAddress");
			this.lblTab3ColumnIpAddress.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnIpAddress.Name = "lblTab3ColumnIpAddress";
			//
			// lblTab3ColumnCompressType
			//
			this.lblTab3ColumnCompressType.AutoEllipsis = true;
			this.lblTab3ColumnCompressType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnCompressType, "lblTab3ColumnCompressType");
			this.lblTab3ColumnCompressType.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnCompressType.Name = "lblTab3ColumnCompressType";
			//
			// lblTab3ColumnGetTarget
			//
			this.lblTab3ColumnGetTarget.AutoEllipsis = true;
			this.lblTab3ColumnGetTarget.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnGetTarget, "lblTab3ColumnGetTarget");
			this.lblTab3ColumnGetTarget.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnGetTarget.Name = "lblTab3ColumnGetTarget";
			//
			// lblTab3ColumnCameraName
			//
			this.lblTab3ColumnCameraName.AutoEllipsis = true;
			this.lblTab3ColumnCameraName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnCameraName, "lblTab3ColumnCameraName");
			this.lblTab3ColumnCameraName.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnCameraName.Name = "lblTab3ColumnCameraName";
			//
			// lblTab3ColumnDispCatalogName
			//
			this.lblTab3ColumnDispCatalogName.AutoEllipsis = true;
			this.lblTab3ColumnDispCatalogName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnDispCatalogName, "lblTab3ColumnDispCatalogName");
			this.lblTab3ColumnDispCatalogName.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnDispCatalogName.Name = "lblTab3ColumnDispCatalogName";
			//
			// panel237
			//
			this.panel237.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel237.Controls.Add(this.cboCompressType48);
			resources.ApplyResources(this.panel237, "panel237");
			this.panel237.Name = "panel237";
			//
			// cboCompressType48
			//
			this.cboCompressType48.DisplayMember = "ItemName";
			this.cboCompressType48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType48, "cboCompressType48");
			this.cboCompressType48.FormattingEnabled = true;
			this.cboCompressType48.Name = "cboCompressType48";
			this.cboCompressType48.ValueMember = "ItemValue";
			//
			// panel238
			//
			this.panel238.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel238.Controls.Add(this.cboGetTarget48);
			resources.ApplyResources(this.panel238, "panel238");
			this.panel238.Name = "panel238";
			//
			// cboGetTarget48
			//
			this.cboGetTarget48.DisplayMember = "ItemName";
			this.cboGetTarget48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget48, "cboGetTarget48");
			this.cboGetTarget48.FormattingEnabled = true;
			this.cboGetTarget48.Name = "cboGetTarget48";
			this.cboGetTarget48.ValueMember = "ItemValue";
			//
			// panel239
			//
			this.panel239.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel239.Controls.Add(this.txtCameraName48);
			resources.ApplyResources(this.panel239, "panel239");
			this.panel239.Name = "panel239";
			//
			// txtCameraName48
			//
			resources.ApplyResources(this.txtCameraName48, "txtCameraName48");
			this.txtCameraName48.Name = "txtCameraName48";
			//
			// panel240
			//
			this.panel240.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel240.Controls.Add(this.cboCompressType47);
			resources.ApplyResources(this.panel240, "panel240");
			this.panel240.Name = "panel240";
			//
			// cboCompressType47
			//
			this.cboCompressType47.DisplayMember = "ItemName";
			this.cboCompressType47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType47, "cboCompressType47");
			this.cboCompressType47.FormattingEnabled = true;
			this.cboCompressType47.Name = "cboCompressType47";
			this.cboCompressType47.ValueMember = "ItemValue";
			//
			// panel241
			//
			this.panel241.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel241.Controls.Add(this.cboGetTarget47);
			resources.ApplyResources(this.panel241, "panel241");
			this.panel241.Name = "panel241";
			//
			// cboGetTarget47
			//
			this.cboGetTarget47.DisplayMember = "ItemName";
			this.cboGetTarget47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget47, "cboGetTarget47");
			this.cboGetTarget47.FormattingEnabled = true;
			this.cboGetTarget47.Name = "cboGetTarget47";
			this.cboGetTarget47.ValueMember = "ItemValue";
			//
			// panel242
			//
			this.panel242.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel242.Controls.Add(this.txtCameraName47);
			resources.ApplyResources(this.panel242, "panel242");
			this.panel242.Name = "panel242";
			//
			// txtCameraName47
			//
			resources.ApplyResources(this.txtCameraName47, "txtCameraName47");
			this.txtCameraName47.Name = "txtCameraName47";
			//
			// panel243
			//
			this.panel243.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel243.Controls.Add(this.cboCompressType46);
			resources.ApplyResources(this.panel243, "panel243");
			this.panel243.Name = "panel243";
			//
			// cboCompressType46
			//
			this.cboCompressType46.DisplayMember = "ItemName";
			this.cboCompressType46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType46, "cboCompressType46");
			this.cboCompressType46.FormattingEnabled = true;
			this.cboCompressType46.Name = "cboCompressType46";
			this.cboCompressType46.ValueMember = "ItemValue";
			//
			// panel244
			//
			this.panel244.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel244.Controls.Add(this.cboGetTarget46);
			resources.ApplyResources(this.panel244, "panel244");
			this.panel244.Name = "panel244";
			//
			// cboGetTarget46
			//
			this.cboGetTarget46.DisplayMember = "ItemName";
			this.cboGetTarget46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget46, "cboGetTarget46");
			this.cboGetTarget46.FormattingEnabled = true;
			this.cboGetTarget46.Name = "cboGetTarget46";
			this.cboGetTarget46.ValueMember = "ItemValue";
			//
			// panel245
			//
			this.panel245.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel245.Controls.Add(this.txtCameraName46);
			resources.ApplyResources(this.panel245, "panel245");
			this.panel245.Name = "panel245";
			//
			// txtCameraName46
			//
			resources.ApplyResources(this.txtCameraName46, "txtCameraName46");
			this.txtCameraName46.Name = "txtCameraName46";
			//
			// panel246
			//
			this.panel246.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel246.Controls.Add(this.cboCompressType45);
			resources.ApplyResources(this.panel246, "panel246");
			this.panel246.Name = "panel246";
			//
			// cboCompressType45
			//
			this.cboCompressType45.DisplayMember = "ItemName";
			this.cboCompressType45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType45, "cboCompressType45");
			this.cboCompressType45.FormattingEnabled = true;
			this.cboCompressType45.Name = "cboCompressType45";
			this.cboCompressType45.ValueMember = "ItemValue";
			//
			// panel247
			//
			this.panel247.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel247.Controls.Add(this.cboGetTarget45);
			resources.ApplyResources(this.panel247, "panel247");
			this.panel247.Name = "panel247";
			//
			// cboGetTarget45
			//
			this.cboGetTarget45.DisplayMember = "ItemName";
			this.cboGetTarget45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget45, "cboGetTarget45");
			this.cboGetTarget45.FormattingEnabled = true;
			this.cboGetTarget45.Name = "cboGetTarget45";
			this.cboGetTarget45.ValueMember = "ItemValue";
			//
			// panel248
			//
			this.panel248.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel248.Controls.Add(this.txtCameraName45);
			resources.ApplyResources(this.panel248, "panel248");
			this.panel248.Name = "panel248";
			//
			// txtCameraName45
			//
			resources.ApplyResources(this.txtCameraName45, "txtCameraName45");
			this.txtCameraName45.Name = "txtCameraName45";
			//
			// panel249
			//
			this.panel249.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel249.Controls.Add(this.cboCompressType44);
			resources.ApplyResources(this.panel249, "panel249");
			this.panel249.Name = "panel249";
			//
			// cboCompressType44
			//
			this.cboCompressType44.DisplayMember = "ItemName";
			this.cboCompressType44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType44, "cboCompressType44");
			this.cboCompressType44.FormattingEnabled = true;
			this.cboCompressType44.Name = "cboCompressType44";
			this.cboCompressType44.ValueMember = "ItemValue";
			//
			// panel250
			//
			this.panel250.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel250.Controls.Add(this.cboGetTarget44);
			resources.ApplyResources(this.panel250, "panel250");
			this.panel250.Name = "panel250";
			//
			// cboGetTarget44
			//
			this.cboGetTarget44.DisplayMember = "ItemName";
			this.cboGetTarget44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget44, "cboGetTarget44");
			this.cboGetTarget44.FormattingEnabled = true;
			this.cboGetTarget44.Name = "cboGetTarget44";
			this.cboGetTarget44.ValueMember = "ItemValue";
			//
			// panel251
			//
			this.panel251.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel251.Controls.Add(this.txtCameraName44);
			resources.ApplyResources(this.panel251, "panel251");
			this.panel251.Name = "panel251";
			//
			// txtCameraName44
			//
			resources.ApplyResources(this.txtCameraName44, "txtCameraName44");
			this.txtCameraName44.Name = "txtCameraName44";
			//
			// panel252
			//
			this.panel252.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel252.Controls.Add(this.cboCompressType43);
			resources.ApplyResources(this.panel252, "panel252");
			this.panel252.Name = "panel252";
			//
			// cboCompressType43
			//
			this.cboCompressType43.DisplayMember = "ItemName";
			this.cboCompressType43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType43, "cboCompressType43");
			this.cboCompressType43.FormattingEnabled = true;
			this.cboCompressType43.Name = "cboCompressType43";
			this.cboCompressType43.ValueMember = "ItemValue";
			//
			// panel253
			//
			this.panel253.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel253.Controls.Add(this.cboGetTarget43);
			resources.ApplyResources(this.panel253, "panel253");
			this.panel253.Name = "panel253";
			//
			// cboGetTarget43
			//
			this.cboGetTarget43.DisplayMember = "ItemName";
			this.cboGetTarget43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget43, "cboGetTarget43");
			this.cboGetTarget43.FormattingEnabled = true;
			this.cboGetTarget43.Name = "cboGetTarget43";
			this.cboGetTarget43.ValueMember = "ItemValue";
			//
			// panel254
			//
			this.panel254.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel254.Controls.Add(this.txtCameraName43);
			resources.ApplyResources(this.panel254, "panel254");
			this.panel254.Name = "panel254";
			//
			// txtCameraName43
			//
			resources.ApplyResources(this.txtCameraName43, "txtCameraName43");
			this.txtCameraName43.Name = "txtCameraName43";
			//
			// panel255
			//
			this.panel255.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel255.Controls.Add(this.cboCompressType42);
			resources.ApplyResources(this.panel255, "panel255");
			this.panel255.Name = "panel255";
			//
			// cboCompressType42
			//
			this.cboCompressType42.DisplayMember = "ItemName";
			this.cboCompressType42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType42, "cboCompressType42");
			this.cboCompressType42.FormattingEnabled = true;
			this.cboCompressType42.Name = "cboCompressType42";
			this.cboCompressType42.ValueMember = "ItemValue";
			//
			// panel256
			//
			this.panel256.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel256.Controls.Add(this.cboGetTarget42);
			resources.ApplyResources(this.panel256, "panel256");
			this.panel256.Name = "panel256";
			//
			// cboGetTarget42
			//
			this.cboGetTarget42.DisplayMember = "ItemName";
			this.cboGetTarget42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget42, "cboGetTarget42");
			this.cboGetTarget42.FormattingEnabled = true;
			this.cboGetTarget42.Name = "cboGetTarget42";
			this.cboGetTarget42.ValueMember = "ItemValue";
			//
			// panel257
			//
			this.panel257.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel257.Controls.Add(this.txtCameraName42);
			resources.ApplyResources(this.panel257, "panel257");
			this.panel257.Name = "panel257";
			//
			// txtCameraName42
			//
			resources.ApplyResources(this.txtCameraName42, "txtCameraName42");
			this.txtCameraName42.Name = "txtCameraName42";
			//
			// panel258
			//
			this.panel258.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel258.Controls.Add(this.cboCompressType41);
			resources.ApplyResources(this.panel258, "panel258");
			this.panel258.Name = "panel258";
			//
			// cboCompressType41
			//
			this.cboCompressType41.DisplayMember = "ItemName";
			this.cboCompressType41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType41, "cboCompressType41");
			this.cboCompressType41.FormattingEnabled = true;
			this.cboCompressType41.Name = "cboCompressType41";
			this.cboCompressType41.ValueMember = "ItemValue";
			//
			// panel259
			//
			this.panel259.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel259.Controls.Add(this.cboGetTarget41);
			resources.ApplyResources(this.panel259, "panel259");
			this.panel259.Name = "panel259";
			//
			// cboGetTarget41
			//
			this.cboGetTarget41.DisplayMember = "ItemName";
			this.cboGetTarget41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget41, "cboGetTarget41");
			this.cboGetTarget41.FormattingEnabled = true;
			this.cboGetTarget41.Name = "cboGetTarget41";
			this.cboGetTarget41.ValueMember = "ItemValue";
			//
			// panel260
			//
			this.panel260.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel260.Controls.Add(this.txtCameraName41);
			resources.ApplyResources(this.panel260, "panel260");
			this.panel260.Name = "panel260";
			//
			// txtCameraName41
			//
			resources.ApplyResources(this.txtCameraName41, "txtCameraName41");
			this.txtCameraName41.Name = "txtCameraName41";
			//
			// panel261
			//
			this.panel261.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel261.Controls.Add(this.cboCompressType40);
			resources.ApplyResources(this.panel261, "panel261");
			this.panel261.Name = "panel261";
			//
			// cboCompressType40
			//
			this.cboCompressType40.DisplayMember = "ItemName";
			this.cboCompressType40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType40, "cboCompressType40");
			this.cboCompressType40.FormattingEnabled = true;
			this.cboCompressType40.Name = "cboCompressType40";
			this.cboCompressType40.ValueMember = "ItemValue";
			//
			// panel262
			//
			this.panel262.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel262.Controls.Add(this.cboGetTarget40);
			resources.ApplyResources(this.panel262, "panel262");
			this.panel262.Name = "panel262";
			//
			// cboGetTarget40
			//
			this.cboGetTarget40.DisplayMember = "ItemName";
			this.cboGetTarget40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget40, "cboGetTarget40");
			this.cboGetTarget40.FormattingEnabled = true;
			this.cboGetTarget40.Name = "cboGetTarget40";
			this.cboGetTarget40.ValueMember = "ItemValue";
			//
			// panel263
			//
			this.panel263.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel263.Controls.Add(this.txtCameraName40);
			resources.ApplyResources(this.panel263, "panel263");
			this.panel263.Name = "panel263";
			//
			// txtCameraName40
			//
			resources.ApplyResources(this.txtCameraName40, "txtCameraName40");
			this.txtCameraName40.Name = "txtCameraName40";
			//
			// panel264
			//
			this.panel264.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel264.Controls.Add(this.cboCompressType39);
			resources.ApplyResources(this.panel264, "panel264");
			this.panel264.Name = "panel264";
			//
			// cboCompressType39
			//
			this.cboCompressType39.DisplayMember = "ItemName";
			this.cboCompressType39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType39, "cboCompressType39");
			this.cboCompressType39.FormattingEnabled = true;
			this.cboCompressType39.Name = "cboCompressType39";
			this.cboCompressType39.ValueMember = "ItemValue";
			//
			// panel265
			//
			this.panel265.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel265.Controls.Add(this.cboGetTarget39);
			resources.ApplyResources(this.panel265, "panel265");
			this.panel265.Name = "panel265";
			//
			// cboGetTarget39
			//
			this.cboGetTarget39.DisplayMember = "ItemName";
			this.cboGetTarget39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGetTarget39.DropDownWidth = 100;
			resources.ApplyResources(this.cboGetTarget39, "cboGetTarget39");
			this.cboGetTarget39.FormattingEnabled = true;
			this.cboGetTarget39.Name = "cboGetTarget39";
			this.cboGetTarget39.ValueMember = "ItemValue";
			//
			// panel266
			//
			this.panel266.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel266.Controls.Add(this.txtCameraName39);
			resources.ApplyResources(this.panel266, "panel266");
			this.panel266.Name = "panel266";
			//
			// txtCameraName39
			//
			resources.ApplyResources(this.txtCameraName39, "txtCameraName39");
			this.txtCameraName39.Name = "txtCameraName39";
			//
			// panel267
			//
			this.panel267.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel267.Controls.Add(this.cboCompressType38);
			resources.ApplyResources(this.panel267, "panel267");
			this.panel267.Name = "panel267";
			//
			// cboCompressType38
			//
			this.cboCompressType38.DisplayMember = "ItemName";
			this.cboCompressType38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType38, "cboCompressType38");
			this.cboCompressType38.FormattingEnabled = true;
			this.cboCompressType38.Name = "cboCompressType38";
			this.cboCompressType38.ValueMember = "ItemValue";
			//
			// panel268
			//
			this.panel268.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel268.Controls.Add(this.cboGetTarget38);
			resources.ApplyResources(this.panel268, "panel268");
			this.panel268.Name = "panel268";
			//
			// cboGetTarget38
			//
			this.cboGetTarget38.DisplayMember = "ItemName";
			this.cboGetTarget38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget38, "cboGetTarget38");
			this.cboGetTarget38.FormattingEnabled = true;
			this.cboGetTarget38.Name = "cboGetTarget38";
			this.cboGetTarget38.ValueMember = "ItemValue";
			//
			// panel269
			//
			this.panel269.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel269.Controls.Add(this.txtCameraName38);
			resources.ApplyResources(this.panel269, "panel269");
			this.panel269.Name = "panel269";
			//
			// txtCameraName38
			//
			resources.ApplyResources(this.txtCameraName38, "txtCameraName38");
			this.txtCameraName38.Name = "txtCameraName38";
			//
			// panel270
			//
			this.panel270.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel270.Controls.Add(this.cboCompressType37);
			resources.ApplyResources(this.panel270, "panel270");
			this.panel270.Name = "panel270";
			//
			// cboCompressType37
			//
			this.cboCompressType37.DisplayMember = "ItemName";
			this.cboCompressType37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType37, "cboCompressType37");
			this.cboCompressType37.FormattingEnabled = true;
			this.cboCompressType37.Name = "cboCompressType37";
			this.cboCompressType37.ValueMember = "ItemValue";
			//
			// panel271
			//
			this.panel271.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel271.Controls.Add(this.cboGetTarget37);
			resources.ApplyResources(this.panel271, "panel271");
			this.panel271.Name = "panel271";
			//
			// cboGetTarget37
			//
			this.cboGetTarget37.DisplayMember = "ItemName";
			this.cboGetTarget37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget37, "cboGetTarget37");
			this.cboGetTarget37.FormattingEnabled = true;
			this.cboGetTarget37.Name = "cboGetTarget37";
			this.cboGetTarget37.ValueMember = "ItemValue";
			//
			// panel272
			//
			this.panel272.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel272.Controls.Add(this.txtCameraName37);
			resources.ApplyResources(this.panel272, "panel272");
			this.panel272.Name = "panel272";
			//
			// txtCameraName37
			//
			resources.ApplyResources(this.txtCameraName37, "txtCameraName37");
			this.txtCameraName37.Name = "txtCameraName37";
			//
			// panel273
			//
			this.panel273.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel273.Controls.Add(this.cboCompressType36);
			resources.ApplyResources(this.panel273, "panel273");
			this.panel273.Name = "panel273";
			//
			// cboCompressType36
			//
			this.cboCompressType36.DisplayMember = "ItemName";
			this.cboCompressType36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType36, "cboCompressType36");
			this.cboCompressType36.FormattingEnabled = true;
			this.cboCompressType36.Name = "cboCompressType36";
			this.cboCompressType36.ValueMember = "ItemValue";
			//
			// panel274
			//
			this.panel274.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel274.Controls.Add(this.cboGetTarget36);
			resources.ApplyResources(this.panel274, "panel274");
			this.panel274.Name = "panel274";
			//
			// cboGetTarget36
			//
			this.cboGetTarget36.DisplayMember = "ItemName";
			this.cboGetTarget36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget36, "cboGetTarget36");
			this.cboGetTarget36.FormattingEnabled = true;
			this.cboGetTarget36.Name = "cboGetTarget36";
			this.cboGetTarget36.ValueMember = "ItemValue";
			//
			// panel275
			//
			this.panel275.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel275.Controls.Add(this.txtCameraName36);
			resources.ApplyResources(this.panel275, "panel275");
			this.panel275.Name = "panel275";
			//
			// txtCameraName36
			//
			resources.ApplyResources(this.txtCameraName36, "txtCameraName36");
			this.txtCameraName36.Name = "txtCameraName36";
			//
			// panel276
			//
			this.panel276.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel276.Controls.Add(this.cboCompressType35);
			resources.ApplyResources(this.panel276, "panel276");
			this.panel276.Name = "panel276";
			//
			// cboCompressType35
			//
			this.cboCompressType35.DisplayMember = "ItemName";
			this.cboCompressType35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType35, "cboCompressType35");
			this.cboCompressType35.FormattingEnabled = true;
			this.cboCompressType35.Name = "cboCompressType35";
			this.cboCompressType35.ValueMember = "ItemValue";
			//
			// panel277
			//
			this.panel277.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel277.Controls.Add(this.cboGetTarget35);
			resources.ApplyResources(this.panel277, "panel277");
			this.panel277.Name = "panel277";
			//
			// cboGetTarget35
			//
			this.cboGetTarget35.DisplayMember = "ItemName";
			this.cboGetTarget35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget35, "cboGetTarget35");
			this.cboGetTarget35.FormattingEnabled = true;
			this.cboGetTarget35.Name = "cboGetTarget35";
			this.cboGetTarget35.ValueMember = "ItemValue";
			//
			// panel278
			//
			this.panel278.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel278.Controls.Add(this.txtCameraName35);
			resources.ApplyResources(this.panel278, "panel278");
			this.panel278.Name = "panel278";
			//
			// txtCameraName35
			//
			resources.ApplyResources(this.txtCameraName35, "txtCameraName35");
			this.txtCameraName35.Name = "txtCameraName35";
			//
			// panel279
			//
			this.panel279.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel279.Controls.Add(this.cboCompressType34);
			resources.ApplyResources(this.panel279, "panel279");
			this.panel279.Name = "panel279";
			//
			// cboCompressType34
			//
			this.cboCompressType34.DisplayMember = "ItemName";
			this.cboCompressType34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType34, "cboCompressType34");
			this.cboCompressType34.FormattingEnabled = true;
			this.cboCompressType34.Name = "cboCompressType34";
			this.cboCompressType34.ValueMember = "ItemValue";
			//
			// panel280
			//
			this.panel280.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel280.Controls.Add(this.cboGetTarget34);
			resources.ApplyResources(this.panel280, "panel280");
			this.panel280.Name = "panel280";
			//
			// cboGetTarget34
			//
			this.cboGetTarget34.DisplayMember = "ItemName";
			this.cboGetTarget34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget34, "cboGetTarget34");
			this.cboGetTarget34.FormattingEnabled = true;
			this.cboGetTarget34.Name = "cboGetTarget34";
			this.cboGetTarget34.ValueMember = "ItemValue";
			//
			// panel281
			//
			this.panel281.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel281.Controls.Add(this.txtCameraName34);
			resources.ApplyResources(this.panel281, "panel281");
			this.panel281.Name = "panel281";
			//
			// txtCameraName34
			//
			resources.ApplyResources(this.txtCameraName34, "txtCameraName34");
			this.txtCameraName34.Name = "txtCameraName34";
			//
			// panel282
			//
			this.panel282.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel282.Controls.Add(this.cboCompressType33);
			resources.ApplyResources(this.panel282, "panel282");
			this.panel282.Name = "panel282";
			//
			// cboCompressType33
			//
			this.cboCompressType33.DisplayMember = "ItemName";
			this.cboCompressType33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCompressType33, "cboCompressType33");
			this.cboCompressType33.FormattingEnabled = true;
			this.cboCompressType33.Name = "cboCompressType33";
			this.cboCompressType33.ValueMember = "ItemValue";
			//
			// panel283
			//
			this.panel283.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel283.Controls.Add(this.cboGetTarget33);
			resources.ApplyResources(this.panel283, "panel283");
			this.panel283.Name = "panel283";
			//
			// cboGetTarget33
			//
			this.cboGetTarget33.DisplayMember = "ItemName";
			this.cboGetTarget33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboGetTarget33, "cboGetTarget33");
			this.cboGetTarget33.FormattingEnabled = true;
			this.cboGetTarget33.Name = "cboGetTarget33";
			this.cboGetTarget33.ValueMember = "ItemValue";
			//
			// panel284
			//
			this.panel284.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel284.Controls.Add(this.txtCameraName33);
			resources.ApplyResources(this.panel284, "panel284");
			this.panel284.Name = "panel284";
			//
			// txtCameraName33
			//
			resources.ApplyResources(this.txtCameraName33, "txtCameraName33");
			this.txtCameraName33.Name = "txtCameraName33";
			//
			// lblTab3ColumnResolutionType
			//
			this.lblTab3ColumnResolutionType.AutoEllipsis = true;
			this.lblTab3ColumnResolutionType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnResolutionType, "lblTab3ColumnResolutionType");
			this.lblTab3ColumnResolutionType.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnResolutionType.Name = "lblTab3ColumnResolutionType";
			//
			// lblTab3ColumnFrameRate
			//
			this.lblTab3ColumnFrameRate.AutoEllipsis = true;
			this.lblTab3ColumnFrameRate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnFrameRate, "lblTab3ColumnFrameRate");
			this.lblTab3ColumnFrameRate.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnFrameRate.Name = "lblTab3ColumnFrameRate";
			//
			// lblTab3ColumnPanTiltType
			//
			this.lblTab3ColumnPanTiltType.AutoEllipsis = true;
			this.lblTab3ColumnPanTiltType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(34)), ((System.Byte)(63)), ((System.Byte)(95)));
			resources.ApplyResources(this.lblTab3ColumnPanTiltType, "lblTab3ColumnPanTiltType");
			this.lblTab3ColumnPanTiltType.ForeColor = System.Drawing.Color.White;
			this.lblTab3ColumnPanTiltType.Name = "lblTab3ColumnPanTiltType";
			//
			// panel285
			//
			this.panel285.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel285.Controls.Add(this.cboPanTiltType33);
			resources.ApplyResources(this.panel285, "panel285");
			this.panel285.Name = "panel285";
			//
			// cboPanTiltType33
			//
			this.cboPanTiltType33.DisplayMember = "ItemName";
			this.cboPanTiltType33.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboPanTiltType33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboPanTiltType33, "cboPanTiltType33");
			this.cboPanTiltType33.FormattingEnabled = true;
			this.cboPanTiltType33.Name = "cboPanTiltType33";
			this.cboPanTiltType33.ValueMember = "ItemValue";
			//
			// tpgCameraListPage4
			//
			this.tpgCameraListPage4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(84)), ((System.Byte)(120)));
			this.tpgCameraListPage4.Controls.Add(this.panel286);
			resources.ApplyResources(this.tpgCameraListPage4, "tpgCameraListPage4");
			this.tpgCameraListPage4.Name = "tpgCameraListPage4";
			//
			// panel286
			//
			resources.ApplyResources(this.panel286, "panel286");
			this.panel286.Controls.Add(this.tblMain4);
			this.panel286.Name = "panel286";
			//
			// tblMain4
			//
			resources.ApplyResources(this.tblMain4, "tblMain4");
			this.tblMain4.Controls.Add(this.panel1022, 18, 16);
			this.tblMain4.Controls.Add(this.panel1021, 17, 16);
			this.tblMain4.Controls.Add(this.panel1020, 18, 15);
			this.tblMain4.Controls.Add(this.panel1019, 17, 15);
			this.tblMain4.Controls.Add(this.panel1018, 18, 14);
			this.tblMain4.Controls.Add(this.panel1017, 17, 14);
			this.tblMain4.Controls.Add(this.panel1016, 18, 13);
			this.tblMain4.Controls.Add(this.panel1015, 17, 13);
			this.tblMain4.Controls.Add(this.panel1014, 18, 12);
			this.tblMain4.Controls.Add(this.panel1013, 17, 12);
			this.tblMain4.Controls.Add(this.panel1012, 18, 11);
			this.tblMain4.Controls.Add(this.panel1011, 17, 11);
			this.tblMain4.Controls.Add(this.panel1010, 18, 10);
			this.tblMain4.Controls.Add(this.panel1009, 17, 10);
			this.tblMain4.Controls.Add(this.panel1008, 18, 9);
			this.tblMain4.Controls.Add(this.panel1007, 17, 9);
			this.tblMain4.Controls.Add(this.panel1006, 18, 8);
			this.tblMain4.Controls.Add(this.panel1005, 17, 8);
			this.tblMain4.Controls.Add(this.panel1004, 18, 7);
			this.tblMain4.Controls.Add(this.panel1003, 17, 7);
			this.tblMain4.Controls.Add(this.panel1002, 18, 6);
			this.tblMain4.Controls.Add(this.panel1001, 17, 6);
			this.tblMain4.Controls.Add(this.panel1000, 18, 5);
			this.tblMain4.Controls.Add(this.panel999, 17, 5);
			this.tblMain4.Controls.Add(this.panel998, 18, 4);
			this.tblMain4.Controls.Add(this.panel997, 17, 4);
			this.tblMain4.Controls.Add(this.panel996, 18, 3);
			this.tblMain4.Controls.Add(this.panel995, 17, 3);
			this.tblMain4.Controls.Add(this.panel994, 18, 2);
			this.tblMain4.Controls.Add(this.panel993, 17, 2);
			this.tblMain4.Controls.Add(this.panel992, 18, 1);
			this.tblMain4.Controls.Add(this.panel991, 17, 1);
			this.tblMain4.Controls.Add(this.lblTab4ColumnPCMORNormalLearn, 18, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnPCMORInitialLearn, 17, 0);
			this.tblMain4.Controls.Add(this.panel894, 16, 16);
			this.tblMain4.Controls.Add(this.panel888, 16, 13);
			this.tblMain4.Controls.Add(this.panel889, 15, 14);
			this.tblMain4.Controls.Add(this.panel890, 16, 14);
			this.tblMain4.Controls.Add(this.panel891, 15, 15);
			this.tblMain4.Controls.Add(this.panel892, 16, 15);
			this.tblMain4.Controls.Add(this.panel893, 15, 16);
			this.tblMain4.Controls.Add(this.panel882, 16, 10);
			this.tblMain4.Controls.Add(this.panel883, 15, 11);
			this.tblMain4.Controls.Add(this.panel884, 16, 11);
			this.tblMain4.Controls.Add(this.panel885, 15, 12);
			this.tblMain4.Controls.Add(this.panel886, 16, 12);
			this.tblMain4.Controls.Add(this.panel887, 15, 13);
			this.tblMain4.Controls.Add(this.panel876, 16, 7);
			this.tblMain4.Controls.Add(this.panel877, 15, 8);
			this.tblMain4.Controls.Add(this.panel878, 16, 8);
			this.tblMain4.Controls.Add(this.panel879, 15, 9);
			this.tblMain4.Controls.Add(this.panel880, 16, 9);
			this.tblMain4.Controls.Add(this.panel881, 15, 10);
			this.tblMain4.Controls.Add(this.panel870, 16, 4);
			this.tblMain4.Controls.Add(this.panel871, 15, 5);
			this.tblMain4.Controls.Add(this.panel872, 16, 5);
			this.tblMain4.Controls.Add(this.panel873, 15, 6);
			this.tblMain4.Controls.Add(this.panel874, 16, 6);
			this.tblMain4.Controls.Add(this.panel875, 15, 7);
			this.tblMain4.Controls.Add(this.panel863, 15, 1);
			this.tblMain4.Controls.Add(this.panel864, 16, 1);
			this.tblMain4.Controls.Add(this.panel865, 15, 2);
			this.tblMain4.Controls.Add(this.panel866, 16, 2);
			this.tblMain4.Controls.Add(this.panel867, 15, 3);
			this.tblMain4.Controls.Add(this.panel868, 16, 3);
			this.tblMain4.Controls.Add(this.panel869, 15, 4);
			this.tblMain4.Controls.Add(this.lblTab4ColumnPCMORSetting, 16, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnPCMORTitle, 15, 0);
			this.tblMain4.Controls.Add(this.panel766, 14, 16);
			this.tblMain4.Controls.Add(this.lblLinkageCamera64, 13, 16);
			this.tblMain4.Controls.Add(this.panel765, 14, 15);
			this.tblMain4.Controls.Add(this.lblLinkageCamera63, 13, 15);
			this.tblMain4.Controls.Add(this.panel764, 14, 14);
			this.tblMain4.Controls.Add(this.lblLinkageCamera62, 13, 14);
			this.tblMain4.Controls.Add(this.panel763, 14, 13);
			this.tblMain4.Controls.Add(this.lblLinkageCamera61, 13, 13);
			this.tblMain4.Controls.Add(this.panel762, 14, 12);
			this.tblMain4.Controls.Add(this.lblLinkageCamera60, 13, 12);
			this.tblMain4.Controls.Add(this.panel761, 14, 11);
			this.tblMain4.Controls.Add(this.lblLinkageCamera59, 13, 11);
			this.tblMain4.Controls.Add(this.panel760, 14, 10);
			this.tblMain4.Controls.Add(this.lblLinkageCamera58, 13, 10);
			this.tblMain4.Controls.Add(this.panel759, 14, 9);
			this.tblMain4.Controls.Add(this.lblLinkageCamera57, 13, 9);
			this.tblMain4.Controls.Add(this.panel758, 14, 8);
			this.tblMain4.Controls.Add(this.lblLinkageCamera56, 13, 8);
			this.tblMain4.Controls.Add(this.panel757, 14, 7);
			this.tblMain4.Controls.Add(this.lblLinkageCamera55, 13, 7);
			this.tblMain4.Controls.Add(this.panel756, 14, 6);
			this.tblMain4.Controls.Add(this.lblLinkageCamera54, 13, 6);
			this.tblMain4.Controls.Add(this.panel755, 14, 5);
			this.tblMain4.Controls.Add(this.lblLinkageCamera53, 13, 5);
			this.tblMain4.Controls.Add(this.panel754, 14, 4);
			this.tblMain4.Controls.Add(this.lblLinkageCamera52, 13, 4);
			this.tblMain4.Controls.Add(this.panel753, 14, 3);
			this.tblMain4.Controls.Add(this.lblLinkageCamera51, 13, 3);
			this.tblMain4.Controls.Add(this.panel752, 14, 2);
			this.tblMain4.Controls.Add(this.lblLinkageCamera50, 13, 2);
			this.tblMain4.Controls.Add(this.panel751, 14, 1);
			this.tblMain4.Controls.Add(this.lblLinkageCamera49, 13, 1);
			this.tblMain4.Controls.Add(this.label8, 14, 0);
			this.tblMain4.Controls.Add(this.label7, 13, 0);
			this.tblMain4.Controls.Add(this.panel687, 11, 1);
			this.tblMain4.Controls.Add(this.panel688, 11, 2);
			this.tblMain4.Controls.Add(this.panel689, 11, 3);
			this.tblMain4.Controls.Add(this.panel690, 11, 4);
			this.tblMain4.Controls.Add(this.panel691, 11, 5);
			this.tblMain4.Controls.Add(this.panel692, 11, 6);
			this.tblMain4.Controls.Add(this.panel693, 11, 7);
			this.tblMain4.Controls.Add(this.panel694, 11, 8);
			this.tblMain4.Controls.Add(this.panel695, 11, 9);
			this.tblMain4.Controls.Add(this.panel696, 11, 10);
			this.tblMain4.Controls.Add(this.panel697, 11, 11);
			this.tblMain4.Controls.Add(this.panel698, 11, 12);
			this.tblMain4.Controls.Add(this.panel699, 11, 13);
			this.tblMain4.Controls.Add(this.panel700, 11, 14);
			this.tblMain4.Controls.Add(this.panel701, 11, 15);
			this.tblMain4.Controls.Add(this.panel702, 11, 16);
			this.tblMain4.Controls.Add(this.lblTab4ColumnMikami, 11, 0);
			this.tblMain4.Controls.Add(this.panel638, 10, 16);
			this.tblMain4.Controls.Add(this.panel637, 10, 15);
			this.tblMain4.Controls.Add(this.panel636, 10, 14);
			this.tblMain4.Controls.Add(this.panel635, 10, 13);
			this.tblMain4.Controls.Add(this.panel634, 10, 12);
			this.tblMain4.Controls.Add(this.panel633, 10, 11);
			this.tblMain4.Controls.Add(this.panel632, 10, 10);
			this.tblMain4.Controls.Add(this.panel631, 10, 9);
			this.tblMain4.Controls.Add(this.panel630, 10, 8);
			this.tblMain4.Controls.Add(this.panel629, 10, 7);
			this.tblMain4.Controls.Add(this.panel628, 10, 6);
			this.tblMain4.Controls.Add(this.panel627, 10, 5);
			this.tblMain4.Controls.Add(this.panel626, 10, 4);
			this.tblMain4.Controls.Add(this.panel625, 10, 3);
			this.tblMain4.Controls.Add(this.panel624, 10, 2);
			this.tblMain4.Controls.Add(this.panel623, 10, 1);
			this.tblMain4.Controls.Add(this.lblTab4ColumnAutoTracking, 10, 0);
			this.tblMain4.Controls.Add(this.panel574, 12, 16);
			this.tblMain4.Controls.Add(this.panel573, 12, 15);
			this.tblMain4.Controls.Add(this.panel572, 12, 14);
			this.tblMain4.Controls.Add(this.panel571, 12, 13);
			this.tblMain4.Controls.Add(this.panel570, 12, 12);
			this.tblMain4.Controls.Add(this.panel569, 12, 11);
			this.tblMain4.Controls.Add(this.panel568, 12, 10);
			this.tblMain4.Controls.Add(this.panel567, 12, 9);
			this.tblMain4.Controls.Add(this.panel566, 12, 8);
			this.tblMain4.Controls.Add(this.panel565, 12, 7);
			this.tblMain4.Controls.Add(this.panel564, 12, 6);
			this.tblMain4.Controls.Add(this.panel563, 12, 5);
			this.tblMain4.Controls.Add(this.panel562, 12, 4);
			this.tblMain4.Controls.Add(this.panel561, 12, 3);
			this.tblMain4.Controls.Add(this.panel560, 12, 2);
			this.tblMain4.Controls.Add(this.panel559, 12, 1);
			this.tblMain4.Controls.Add(this.panel495, 9, 1);
			this.tblMain4.Controls.Add(this.panel496, 9, 2);
			this.tblMain4.Controls.Add(this.panel497, 9, 3);
			this.tblMain4.Controls.Add(this.panel498, 9, 4);
			this.tblMain4.Controls.Add(this.panel499, 9, 5);
			this.tblMain4.Controls.Add(this.panel500, 9, 6);
			this.tblMain4.Controls.Add(this.panel501, 9, 7);
			this.tblMain4.Controls.Add(this.panel502, 9, 8);
			this.tblMain4.Controls.Add(this.panel503, 9, 9);
			this.tblMain4.Controls.Add(this.panel504, 9, 10);
			this.tblMain4.Controls.Add(this.panel505, 9, 11);
			this.tblMain4.Controls.Add(this.panel506, 9, 12);
			this.tblMain4.Controls.Add(this.panel507, 9, 13);
			this.tblMain4.Controls.Add(this.panel508, 9, 14);
			this.tblMain4.Controls.Add(this.panel509, 9, 15);
			this.tblMain4.Controls.Add(this.panel510, 9, 16);
			this.tblMain4.Controls.Add(this.lblTab4ColumnInternetMode, 9, 0);
			this.tblMain4.Controls.Add(this.panel431, 8, 1);
			this.tblMain4.Controls.Add(this.panel432, 8, 2);
			this.tblMain4.Controls.Add(this.panel433, 8, 3);
			this.tblMain4.Controls.Add(this.panel434, 8, 4);
			this.tblMain4.Controls.Add(this.panel435, 8, 5);
			this.tblMain4.Controls.Add(this.panel436, 8, 6);
			this.tblMain4.Controls.Add(this.panel437, 8, 7);
			this.tblMain4.Controls.Add(this.panel438, 8, 8);
			this.tblMain4.Controls.Add(this.panel439, 8, 9);
			this.tblMain4.Controls.Add(this.panel440, 8, 10);
			this.tblMain4.Controls.Add(this.panel441, 8, 11);
			this.tblMain4.Controls.Add(this.panel442, 8, 12);
			this.tblMain4.Controls.Add(this.panel443, 8, 13);
			this.tblMain4.Controls.Add(this.panel444, 8, 14);
			this.tblMain4.Controls.Add(this.panel445, 8, 15);
			this.tblMain4.Controls.Add(this.panel446, 8, 16);
			this.tblMain4.Controls.Add(this.lblTab4ColumnStreamType, 8, 0);
			this.tblMain4.Controls.Add(this.panel287, 3, 16);
			this.tblMain4.Controls.Add(this.panel288, 3, 15);
			this.tblMain4.Controls.Add(this.panel289, 3, 14);
			this.tblMain4.Controls.Add(this.panel290, 3, 13);
			this.tblMain4.Controls.Add(this.panel291, 3, 12);
			this.tblMain4.Controls.Add(this.panel292, 3, 11);
			this.tblMain4.Controls.Add(this.panel293, 3, 10);
			this.tblMain4.Controls.Add(this.panel294, 3, 9);
			this.tblMain4.Controls.Add(this.panel295, 3, 8);
			this.tblMain4.Controls.Add(this.panel296, 3, 7);
			this.tblMain4.Controls.Add(this.panel297, 3, 6);
			this.tblMain4.Controls.Add(this.panel298, 3, 5);
			this.tblMain4.Controls.Add(this.panel299, 3, 4);
			this.tblMain4.Controls.Add(this.panel300, 3, 3);
			this.tblMain4.Controls.Add(this.panel301, 3, 2);
			this.tblMain4.Controls.Add(this.panel302, 7, 16);
			this.tblMain4.Controls.Add(this.panel303, 6, 16);
			this.tblMain4.Controls.Add(this.panel304, 7, 15);
			this.tblMain4.Controls.Add(this.panel305, 6, 15);
			this.tblMain4.Controls.Add(this.panel306, 7, 14);
			this.tblMain4.Controls.Add(this.panel307, 6, 14);
			this.tblMain4.Controls.Add(this.panel308, 7, 13);
			this.tblMain4.Controls.Add(this.panel309, 6, 13);
			this.tblMain4.Controls.Add(this.panel310, 7, 12);
			this.tblMain4.Controls.Add(this.panel311, 6, 12);
			this.tblMain4.Controls.Add(this.panel312, 7, 11);
			this.tblMain4.Controls.Add(this.panel313, 6, 11);
			this.tblMain4.Controls.Add(this.panel314, 7, 10);
			this.tblMain4.Controls.Add(this.panel315, 6, 10);
			this.tblMain4.Controls.Add(this.panel316, 7, 9);
			this.tblMain4.Controls.Add(this.panel317, 6, 9);
			this.tblMain4.Controls.Add(this.panel318, 7, 8);
			this.tblMain4.Controls.Add(this.panel319, 6, 8);
			this.tblMain4.Controls.Add(this.panel320, 7, 7);
			this.tblMain4.Controls.Add(this.panel321, 6, 7);
			this.tblMain4.Controls.Add(this.panel322, 7, 6);
			this.tblMain4.Controls.Add(this.panel323, 6, 6);
			this.tblMain4.Controls.Add(this.panel324, 7, 5);
			this.tblMain4.Controls.Add(this.panel325, 6, 5);
			this.tblMain4.Controls.Add(this.panel326, 7, 4);
			this.tblMain4.Controls.Add(this.panel327, 6, 4);
			this.tblMain4.Controls.Add(this.panel328, 7, 3);
			this.tblMain4.Controls.Add(this.panel329, 6, 3);
			this.tblMain4.Controls.Add(this.panel330, 7, 2);
			this.tblMain4.Controls.Add(this.panel331, 6, 2);
			this.tblMain4.Controls.Add(this.panel332, 7, 1);
			this.tblMain4.Controls.Add(this.panel333, 6, 1);
			this.tblMain4.Controls.Add(this.lblDispCatalogName64, 2, 16);
			this.tblMain4.Controls.Add(this.lblDispCatalogName63, 2, 15);
			this.tblMain4.Controls.Add(this.lblDispCatalogName62, 2, 14);
			this.tblMain4.Controls.Add(this.lblDispCatalogName61, 2, 13);
			this.tblMain4.Controls.Add(this.lblDispCatalogName60, 2, 12);
			this.tblMain4.Controls.Add(this.lblDispCatalogName59, 2, 11);
			this.tblMain4.Controls.Add(this.lblDispCatalogName58, 2, 10);
			this.tblMain4.Controls.Add(this.lblDispCatalogName57, 2, 9);
			this.tblMain4.Controls.Add(this.lblDispCatalogName56, 2, 8);
			this.tblMain4.Controls.Add(this.lblDispCatalogName55, 2, 7);
			this.tblMain4.Controls.Add(this.lblDispCatalogName54, 2, 6);
			this.tblMain4.Controls.Add(this.lblDispCatalogName53, 2, 5);
			this.tblMain4.Controls.Add(this.lblDispCatalogName52, 2, 4);
			this.tblMain4.Controls.Add(this.lblDispCatalogName51, 2, 3);
			this.tblMain4.Controls.Add(this.lblDispCatalogName50, 2, 2);
			this.tblMain4.Controls.Add(this.lblTab4ColumnCh, 0, 0);
			this.tblMain4.Controls.Add(this.lblDispCatalogName49, 2, 1);
			this.tblMain4.Controls.Add(this.lblCh64, 0, 16);
			this.tblMain4.Controls.Add(this.lblCh63, 0, 15);
			this.tblMain4.Controls.Add(this.lblCh62, 0, 14);
			this.tblMain4.Controls.Add(this.lblCh61, 0, 13);
			this.tblMain4.Controls.Add(this.lblCh60, 0, 12);
			this.tblMain4.Controls.Add(this.lblCh59, 0, 11);
			this.tblMain4.Controls.Add(this.lblCh58, 0, 10);
			this.tblMain4.Controls.Add(this.lblCh57, 0, 9);
			this.tblMain4.Controls.Add(this.lblCh56, 0, 8);
			this.tblMain4.Controls.Add(this.lblCh55, 0, 7);
			this.tblMain4.Controls.Add(this.lblCh54, 0, 6);
			this.tblMain4.Controls.Add(this.lblCh53, 0, 5);
			this.tblMain4.Controls.Add(this.lblCh52, 0, 4);
			this.tblMain4.Controls.Add(this.lblCh51, 0, 3);
			this.tblMain4.Controls.Add(this.lblCh50, 0, 2);
			this.tblMain4.Controls.Add(this.lblCh49, 0, 1);
			this.tblMain4.Controls.Add(this.lblTab4ColumnIpAddress, 12, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnCompressType, 5, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnGetTarget, 4, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnCameraName, 1, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnDispCatalogName, 2, 0);
			this.tblMain4.Controls.Add(this.panel334, 5, 16);
			this.tblMain4.Controls.Add(this.panel335, 4, 16);
			this.tblMain4.Controls.Add(this.panel336, 1, 16);
			this.tblMain4.Controls.Add(this.panel337, 5, 15);
			this.tblMain4.Controls.Add(this.panel338, 4, 15);
			this.tblMain4.Controls.Add(this.panel339, 1, 15);
			this.tblMain4.Controls.Add(this.panel340, 5, 14);
			this.tblMain4.Controls.Add(this.panel341, 4, 14);
			this.tblMain4.Controls.Add(this.panel342, 1, 14);
			this.tblMain4.Controls.Add(this.panel343, 5, 13);
			this.tblMain4.Controls.Add(this.panel344, 4, 13);
			this.tblMain4.Controls.Add(this.panel345, 1, 13);
			this.tblMain4.Controls.Add(this.panel346, 5, 12);
			this.tblMain4.Controls.Add(this.panel347, 4, 12);
			this.tblMain4.Controls.Add(this.panel348, 1, 12);
			this.tblMain4.Controls.Add(this.panel349, 5, 11);
			this.tblMain4.Controls.Add(this.panel350, 4, 11);
			this.tblMain4.Controls.Add(this.panel351, 1, 11);
			this.tblMain4.Controls.Add(this.panel352, 5, 10);
			this.tblMain4.Controls.Add(this.panel353, 4, 10);
			this.tblMain4.Controls.Add(this.panel354, 1, 10);
			this.tblMain4.Controls.Add(this.panel355, 5, 9);
			this.tblMain4.Controls.Add(this.panel356, 4, 9);
			this.tblMain4.Controls.Add(this.panel357, 1, 9);
			this.tblMain4.Controls.Add(this.panel358, 5, 8);
			this.tblMain4.Controls.Add(this.panel359, 4, 8);
			this.tblMain4.Controls.Add(this.panel360, 1, 8);
			this.tblMain4.Controls.Add(this.panel361, 5, 7);
			this.tblMain4.Controls.Add(this.panel362, 4, 7);
			this.tblMain4.Controls.Add(this.panel363, 1, 7);
			this.tblMain4.Controls.Add(this.panel364, 5, 6);
			this.tblMain4.Controls.Add(this.panel365, 4, 6);
			this.tblMain4.Controls.Add(this.panel366, 1, 6);
			this.tblMain4.Controls.Add(this.panel367, 5, 5);
			this.tblMain4.Controls.Add(this.panel368, 4, 5);
			this.tblMain4.Controls.Add(this.panel369, 1, 5);
			this.tblMain4.Controls.Add(this.panel370, 5, 4);
			this.tblMain4.Controls.Add(this.panel371, 4, 4);
			this.tblMain4.Controls.Add(this.panel372, 1, 4);
			this.tblMain4.Controls.Add(this.panel373, 5, 3);
			this.tblMain4.Controls.Add(this.panel374, 4, 3);
			this.tblMain4.Controls.Add(this.panel375, 1, 3);
			this.tblMain4.Controls.Add(this.panel376, 5, 2);
			this.tblMain4.Controls.Add(this.panel377, 4, 2);
			this.tblMain4.Controls.Add(this.panel378, 1, 2);
			this.tblMain4.Controls.Add(this.panel379, 5, 1);
			this.tblMain4.Controls.Add(this.panel380, 4, 1);
			this.tblMain4.Controls.Add(this.panel381, 1, 1);
			this.tblMain4.Controls.Add(this.lblTab4ColumnResolutionType, 6, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnFrameRate, 7, 0);
			this.tblMain4.Controls.Add(this.lblTab4ColumnPanTiltType, 3, 0);
			this.tblMain4.Controls.Add(this.panel382, 3, 1);
			this.tblMain4.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.tblMain4.Name = "tblMain4";
			//
			// panel894
			//
			this.panel894.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel894.Controls.Add(this.btnPCMORSetting64);
			resources.ApplyResources(this.panel894, "panel894");
			this.panel894.Name = "panel894";
			//
			// btnPCMORSetting64
			//
			resources.ApplyResources(this.btnPCMORSetting64, "btnPCMORSetting64");
			this.btnPCMORSetting64.Name = "btnPCMORSetting64";
			this.btnPCMORSetting64.UseVisualStyleBackColor = true;
			//
			// panel888
			//
			this.panel888.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel888.Controls.Add(this.btnPCMORSetting61);
			resources.ApplyResources(this.panel888, "panel888");
			this.panel888.Name = "panel888";
			//
			// btnPCMORSetting61
			//
			resources.ApplyResources(this.btnPCMORSetting61, "btnPCMORSetting61");
			this.btnPCMORSetting61.Name = "btnPCMORSetting61";
			this.btnPCMORSetting61.UseVisualStyleBackColor = true;
			//
			// panel889
			//
			this.panel889.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel889.Controls.Add(this.cboPCMOR62);
			resources.ApplyResources(this.panel889, "panel889");
			this.panel889.Name = "panel889";
			//
			// cboPCMOR62
			//
			this.cboPCMOR62.DisplayMember = "ItemName";
			this.cboPCMOR62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboPCMOR62, "cboPCMOR62");
			this.cboPCMOR62.FormattingEnabled = true;
			this.cboPCMOR62.Name = "cboPCMOR62";
			this.cboPCMOR62.ValueMember = "ItemValue";
			//
			// panel890
			//
			this.panel890.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel890.Controls.Add(this.btnPCMORSetting62);
			resources.ApplyResources(this.panel890, "panel890");
			this.panel890.Name = "panel890";
			//
			// btnPCMORSetting62
			//
			resources.ApplyResources(this.btnPCMORSetting62, "btnPCMORSetting62");
			this.btnPCMORSetting62.Name = "btnPCMORSetting62";
			this.btnPCMORSetting62.UseVisualStyleBackColor = true;
			//
			// panel891
			//
			this.panel891.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
			this.panel891.Controls.Add(this.cboPCMOR63);
			resources.ApplyResources(this.panel891, "panel891");
			this.panel891.Name = "panel891";
			//
			// cboPCMOR63
			//
			this.cboPCMOR63.DisplayMember = "ItemName";
			this.cboPCMOR63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboPCMOR63, "cboPCMOR63");
			this.cboPCMOR63.FormattingEnabled = true;
			this.cboPCMOR63.Name = "cboPCMOR63";
			this.cboPCMOR63.ValueMember = "ItemValue";
			//
			// panel892
			//
			this.panel892.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(212)), ((System.Byte)(235)));
            this.panel892.Controls.Add(this.btnPCMORSetting63);
        }

        #endregion
    }
}
