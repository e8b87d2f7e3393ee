namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    #region Using Directives

    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    using System.Diagnostics.CodeAnalysis;
    using System.IO.Ports;

    #endregion Using Directives

    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            this.tblMain2.Controls.Add(this.lblTab2ColumnInternetMode, 9, 0);
            this.tblMain2.Controls.Add(this.panel399, 8, 1);
            this.tblMain2.Controls.Add(this.panel400, 8, 2);
            this.tblMain2.Controls.Add(this.panel401, 8, 3);
            this.tblMain2.Controls.Add(this.panel402, 8, 4);
            this.tblMain2.Controls.Add(this.panel403, 8, 5);
            this.tblMain2.Controls.Add(this.panel404, 8, 6);
            this.tblMain2.Controls.Add(this.panel405, 8, 7);
            this.tblMain2.Controls.Add(this.panel406, 8, 8);
            this.tblMain2.Controls.Add(this.panel407, 8, 9);
            this.tblMain2.Controls.Add(this.panel408, 8, 10);
            this.tblMain2.Controls.Add(this.panel409, 8, 11);
            this.tblMain2.Controls.Add(this.panel410, 8, 12);
            this.tblMain2.Controls.Add(this.panel411, 8, 13);
            this.tblMain2.Controls.Add(this.panel412, 8, 14);
            this.tblMain2.Controls.Add(this.panel413, 8, 15);
            this.tblMain2.Controls.Add(this.panel414, 8, 16);
            this.tblMain2.Controls.Add(this.lblTab2ColumnStreamType, 8, 0);
            this.tblMain2.Controls.Add(this.panel17, 3, 16);
            this.tblMain2.Controls.Add(this.panel24, 3, 15);
            this.tblMain2.Controls.Add(this.panel31, 3, 14);
            this.tblMain2.Controls.Add(this.panel50, 3, 13);
            this.tblMain2.Controls.Add(this.panel51, 3, 12);
            this.tblMain2.Controls.Add(this.panel52, 3, 11);
            this.tblMain2.Controls.Add(this.panel53, 3, 10);
            this.tblMain2.Controls.Add(this.panel55, 3, 9);
            this.tblMain2.Controls.Add(this.panel56, 3, 8);
            this.tblMain2.Controls.Add(this.panel59, 3, 7);
            this.tblMain2.Controls.Add(this.panel60, 3, 6);
            this.tblMain2.Controls.Add(this.panel62, 3, 5);
            this.tblMain2.Controls.Add(this.panel63, 3, 4);
            this.tblMain2.Controls.Add(this.panel66, 3, 3);
            this.tblMain2.Controls.Add(this.panel67, 3, 2);
            this.tblMain2.Controls.Add(this.panel69, 7, 16);
            this.tblMain2.Controls.Add(this.panel70, 6, 16);
            this.tblMain2.Controls.Add(this.panel73, 7, 15);
            this.tblMain2.Controls.Add(this.panel74, 6, 15);
            this.tblMain2.Controls.Add(this.panel76, 7, 14);
            this.tblMain2.Controls.Add(this.panel77, 6, 14);
            this.tblMain2.Controls.Add(this.panel80, 7, 13);
            this.tblMain2.Controls.Add(this.panel81, 6, 13);
            this.tblMain2.Controls.Add(this.panel83, 7, 12);
            this.tblMain2.Controls.Add(this.panel84, 6, 12);
            this.tblMain2.Controls.Add(this.panel87, 7, 11);
            this.tblMain2.Controls.Add(this.panel88, 6, 11);
            this.tblMain2.Controls.Add(this.panel90, 7, 10);
            this.tblMain2.Controls.Add(this.panel91, 6, 10);
            this.tblMain2.Controls.Add(this.panel94, 7, 9);
            this.tblMain2.Controls.Add(this.panel95, 6, 9);
            this.tblMain2.Controls.Add(this.panel97, 7, 8);
            this.tblMain2.Controls.Add(this.panel98, 6, 8);
            this.tblMain2.Controls.Add(this.panel101, 7, 7);
            this.tblMain2.Controls.Add(this.panel102, 6, 7);
            this.tblMain2.Controls.Add(this.panel104, 7, 6);
            this.tblMain2.Controls.Add(this.panel105, 6, 6);
            this.tblMain2.Controls.Add(this.panel108, 7, 5);
            this.tblMain2.Controls.Add(this.panel109, 6, 5);
            this.tblMain2.Controls.Add(this.panel111, 7, 4);
            this.tblMain2.Controls.Add(this.panel112, 6, 4);
            this.tblMain2.Controls.Add(this.panel115, 7, 3);
            this.tblMain2.Controls.Add(this.panel116, 6, 3);
            this.tblMain2.Controls.Add(this.panel118, 7, 2);
            this.tblMain2.Controls.Add(this.panel119, 6, 2);
            this.tblMain2.Controls.Add(this.panel122, 7, 1);
            this.tblMain2.Controls.Add(this.panel123, 6, 1);
            this.tblMain2.Controls.Add(this.lblDispCatalogName32, 2, 16);
            this.tblMain2.Controls.Add(this.lblDispCatalogName31, 2, 15);
            this.tblMain2.Controls.Add(this.lblDispCatalogName30, 2, 14);
            this.tblMain2.Controls.Add(this.lblDispCatalogName29, 2, 13);
            this.tblMain2.Controls.Add(this.lblDispCatalogName28, 2, 12);
            this.tblMain2.Controls.Add(this.lblDispCatalogName27, 2, 11);
            this.tblMain2.Controls.Add(this.lblDispCatalogName26, 2, 10);
            this.tblMain2.Controls.Add(this.lblDispCatalogName25, 2, 9);
            this.tblMain2.Controls.Add(this.lblDispCatalogName24, 2, 8);
            this.tblMain2.Controls.Add(this.lblDispCatalogName23, 2, 7);
            this.tblMain2.Controls.Add(this.lblDispCatalogName22, 2, 6);
            this.tblMain2.Controls.Add(this.lblDispCatalogName21, 2, 5);
            this.tblMain2.Controls.Add(this.lblDispCatalogName20, 2, 4);
            this.tblMain2.Controls.Add(this.lblDispCatalogName19, 2, 3);
            this.tblMain2.Controls.Add(this.lblDispCatalogName18, 2, 2);
            this.tblMain2.Controls.Add(this.lblTab2ColumnCh, 0, 0);
            this.tblMain2.Controls.Add(this.lblDispCatalogName17, 2, 1);
            this.tblMain2.Controls.Add(this.lblCh32, 0, 16);
            this.tblMain2.Controls.Add(this.lblCh31, 0, 15);
            this.tblMain2.Controls.Add(this.lblCh30, 0, 14);
            this.tblMain2.Controls.Add(this.lblCh29, 0, 13);
            this.tblMain2.Controls.Add(this.lblCh28, 0, 12);
            this.tblMain2.Controls.Add(this.lblCh27, 0, 11);
            this.tblMain2.Controls.Add(this.lblCh26, 0, 10);
            this.tblMain2.Controls.Add(this.lblCh25, 0, 9);
            this.tblMain2.Controls.Add(this.lblCh24, 0, 8);
            this.tblMain2.Controls.Add(this.lblCh23, 0, 7);
            this.tblMain2.Controls.Add(this.lblCh22, 0, 6);
            this.tblMain2.Controls.Add(this.lblCh21, 0, 5);
            this.tblMain2.Controls.Add(this.lblCh20, 0, 4);
            this.tblMain2.Controls.Add(this.lblCh19, 0, 3);
            this.tblMain2.Controls.Add(this.lblCh18, 0, 2);
            this.tblMain2.Controls.Add(this.lblCh17, 0, 1);
            this.tblMain2.Controls.Add(this.lblTab2ColumnIpAddress, 12, 0);
            this.tblMain2.Controls.Add(this.lblTab2ColumnCompressType, 5, 0);
            this.tblMain2.Controls.Add(this.lblTab2ColumnGetTarget, 4, 0);
            this.tblMain2.Controls.Add(this.lblTab2ColumnCameraName, 1, 0);
            this.tblMain2.Controls.Add(this.lblTab2ColumnDispCatalogName, 2, 0);
            this.tblMain2.Controls.Add(this.panel124, 5, 16);
            this.tblMain2.Controls.Add(this.panel125, 4, 16);
            this.tblMain2.Controls.Add(this.panel126, 1, 16);
            this.tblMain2.Controls.Add(this.panel127, 5, 15);
            this.tblMain2.Controls.Add(this.panel128, 4, 15);
            this.tblMain2.Controls.Add(this.panel129, 1, 15);
            this.tblMain2.Controls.Add(this.panel130, 5, 14);
            this.tblMain2.Controls.Add(this.panel131, 4, 14);
            this.tblMain2.Controls.Add(this.panel132, 1, 14);
            this.tblMain2.Controls.Add(this.panel133, 5, 13);
            this.tblMain2.Controls.Add(this.panel134, 4, 13);
            this.tblMain2.Controls.Add(this.panel135, 1, 13);
            this.tblMain2.Controls.Add(this.panel136, 5, 12);
            this.tblMain2.Controls.Add(this.panel137, 4, 12);
            this.tblMain2.Controls.Add(this.panel138, 1, 12);
            this.tblMain2.Controls.Add(this.panel139, 5, 11);
            this.tblMain2.Controls.Add(this.panel140, 4, 11);
            this.tblMain2.Controls.Add(this.panel141, 1, 11);
            this.tblMain2.Controls.Add(this.panel142, 5, 10);
            this.tblMain2.Controls.Add(this.panel143, 4, 10);
            this.tblMain2.Controls.Add(this.panel144, 1, 10);
            this.tblMain2.Controls.Add(this.panel145, 5, 9);
            this.tblMain2.Controls.Add(this.panel146, 4, 9);
            this.tblMain2.Controls.Add(this.panel147, 1, 9);
            this.tblMain2.Controls.Add(this.panel148, 5, 8);
            this.tblMain2.Controls.Add(this.panel149, 4, 8);
            this.tblMain2.Controls.Add(this.panel150, 1, 8);
            this.tblMain2.Controls.Add(this.panel151, 5, 7);
            this.tblMain2.Controls.Add(this.panel152, 4, 7);
            this.tblMain2.Controls.Add(this.panel153, 1, 7);
            this.tblMain2.Controls.Add(this.panel154, 5, 6);
            this.tblMain2.Controls.Add(this.panel155, 4, 6);
            this.tblMain2.Controls.Add(this.panel156, 1, 6);
            this.tblMain2.Controls.Add(this.panel173, 5, 5);
            this.tblMain2.Controls.Add(this.panel174, 4, 5);
            this.tblMain2.Controls.Add(this.panel175, 1, 5);
            this.tblMain2.Controls.Add(this.panel176, 5, 4);
            this.tblMain2.Controls.Add(this.panel177, 4, 4);
            this.tblMain2.Controls.Add(this.panel178, 1, 4);
            this.tblMain2.Controls.Add(this.panel179, 5, 3);
            this.tblMain2.Controls.Add(this.panel180, 4, 3);
            this.tblMain2.Controls.Add(this.panel181, 1, 3);
            this.tblMain2.Controls.Add(this.panel182, 5, 2);
            this.tblMain2.Controls.Add(this.panel183, 4, 2);
            this.tblMain2.Controls.Add(this.panel184, 1, 2);
            this.tblMain2.Controls.Add(this.panel185, 5, 1);
            this.tblMain2.Controls.Add(this.panel186, 4, 1);
            this.tblMain2.Controls.Add(this.panel187, 1, 1);
            this.tblMain2.Controls.Add(this.lblTab2ColumnResolutionType, 6, 0);
            this.tblMain2.Controls.Add(this.lblTab2ColumnFrameRate, 7, 0);
            this.tblMain2.Controls.Add(this.lblTab2ColumnPanTiltType, 3, 0);
            this.tblMain2.Controls.Add(this.panel188, 3, 1);
            this.tblMain2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain2.Name = "tblMain2";
            //
            // panel828
            //
            this.panel828.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel828.Controls.Add(this.btnPCMORSetting31);
            resources.ApplyResources(this.panel828, "panel828");
            this.panel828.Name = "panel828";
            //
            // btnPCMORSetting31
            //
            resources.ApplyResources(this.btnPCMORSetting31, "btnPCMORSetting31");
            this.btnPCMORSetting31.Name = "btnPCMORSetting31";
            this.btnPCMORSetting31.UseVisualStyleBackColor = true;
            //
            // panel829
            //
            this.panel829.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel829.Controls.Add(this.cboPCMOR32);
            resources.ApplyResources(this.panel829, "panel829");
            this.panel829.Name = "panel829";
            //
            // cboPCMOR32
            //
            this.cboPCMOR32.DisplayMember = "ItemName";
            this.cboPCMOR32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR32, "cboPCMOR32");
            this.cboPCMOR32.FormattingEnabled = true;
            this.cboPCMOR32.Name = "cboPCMOR32";
            this.cboPCMOR32.ValueMember = "ItemValue";
            //
            // panel830
            //
            this.panel830.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel830.Controls.Add(this.btnPCMORSetting32);
            resources.ApplyResources(this.panel830, "panel830");
            this.panel830.Name = "panel830";
            //
            // btnPCMORSetting32
            //
            resources.ApplyResources(this.btnPCMORSetting32, "btnPCMORSetting32");
            this.btnPCMORSetting32.Name = "btnPCMORSetting32";
            this.btnPCMORSetting32.UseVisualStyleBackColor = true;
            //
            // panel824
            //
            this.panel824.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel824.Controls.Add(this.btnPCMORSetting29);
            resources.ApplyResources(this.panel824, "panel824");
            this.panel824.Name = "panel824";
            //
            // btnPCMORSetting29
            //
            resources.ApplyResources(this.btnPCMORSetting29, "btnPCMORSetting29");
            this.btnPCMORSetting29.Name = "btnPCMORSetting29";
            this.btnPCMORSetting29.UseVisualStyleBackColor = true;
            //
            // panel825
            //
            this.panel825.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel825.Controls.Add(this.cboPCMOR30);
            resources.ApplyResources(this.panel825, "panel825");
            this.panel825.Name = "panel825";
            //
            // cboPCMOR30
            //
            this.cboPCMOR30.DisplayMember = "ItemName";
            this.cboPCMOR30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR30, "cboPCMOR30");
            this.cboPCMOR30.FormattingEnabled = true;
            this.cboPCMOR30.Name = "cboPCMOR30";
            this.cboPCMOR30.ValueMember = "ItemValue";
            //
            // panel826
            //
            this.panel826.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel826.Controls.Add(this.btnPCMORSetting30);
            resources.ApplyResources(this.panel826, "panel826");
            this.panel826.Name = "panel826";
            //
            // btnPCMORSetting30
            //
            resources.ApplyResources(this.btnPCMORSetting30, "btnPCMORSetting30");
            this.btnPCMORSetting30.Name = "btnPCMORSetting30";
            this.btnPCMORSetting30.UseVisualStyleBackColor = true;
            //
            // panel827
            //
            this.panel827.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel827.Controls.Add(this.cboPCMOR31);
            resources.ApplyResources(this.panel827, "panel827");
            this.panel827.Name = "panel827";
            //
            // cboPCMOR31
            //
            this.cboPCMOR31.DisplayMember = "ItemName";
            this.cboPCMOR31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR31, "cboPCMOR31");
            this.cboPCMOR31.FormattingEnabled = true;
            this.cboPCMOR31.Name = "cboPCMOR31";
            this.cboPCMOR31.ValueMember = "ItemValue";
            //
            // panel820
            //
            this.panel820.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel820.Controls.Add(this.btnPCMORSetting27);
            resources.ApplyResources(this.panel820, "panel820");
            this.panel820.Name = "panel820";
            //
            // btnPCMORSetting27
            //
            resources.ApplyResources(this.btnPCMORSetting27, "btnPCMORSetting27");
            this.btnPCMORSetting27.Name = "btnPCMORSetting27";
            this.btnPCMORSetting27.UseVisualStyleBackColor = true;
            //
            // panel821
            //
            this.panel821.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel821.Controls.Add(this.cboPCMOR28);
            resources.ApplyResources(this.panel821, "panel821");
            this.panel821.Name = "panel821";
            //
            // cboPCMOR28
            //
            this.cboPCMOR28.DisplayMember = "ItemName";
            this.cboPCMOR28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR28, "cboPCMOR28");
            this.cboPCMOR28.FormattingEnabled = true;
            this.cboPCMOR28.Name = "cboPCMOR28";
            this.cboPCMOR28.ValueMember = "ItemValue";
            //
            // panel822
            //
            this.panel822.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel822.Controls.Add(this.btnPCMORSetting28);
            resources.ApplyResources(this.panel822, "panel822");
            this.panel822.Name = "panel822";
            //
            // btnPCMORSetting28
            //
            resources.ApplyResources(this.btnPCMORSetting28, "btnPCMORSetting28");
            this.btnPCMORSetting28.Name = "btnPCMORSetting28";
            this.btnPCMORSetting28.UseVisualStyleBackColor = true;
            //
            // panel823
            //
            this.panel823.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel823.Controls.Add(this.cboPCMOR29);
            resources.ApplyResources(this.panel823, "panel823");
            this.panel823.Name = "panel823";
            //
            // cboPCMOR29
            //
            this.cboPCMOR29.DisplayMember = "ItemName";
            this.cboPCMOR29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR29, "cboPCMOR29");
            this.cboPCMOR29.FormattingEnabled = true;
            this.cboPCMOR29.Name = "cboPCMOR29";
            this.cboPCMOR29.ValueMember = "ItemValue";
            //
            // panel816
            //
            this.panel816.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel816.Controls.Add(this.btnPCMORSetting25);
            resources.ApplyResources(this.panel816, "panel816");
            this.panel816.Name = "panel816";
            //
            // btnPCMORSetting25
            //
            resources.ApplyResources(this.btnPCMORSetting25, "btnPCMORSetting25");
            this.btnPCMORSetting25.Name = "btnPCMORSetting25";
            this.btnPCMORSetting25.UseVisualStyleBackColor = true;
            //
            // panel817
            //
            this.panel817.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel817.Controls.Add(this.cboPCMOR26);
            resources.ApplyResources(this.panel817, "panel817");
            this.panel817.Name = "panel817";
            //
            // cboPCMOR26
            //
            this.cboPCMOR26.DisplayMember = "ItemName";
            this.cboPCMOR26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR26, "cboPCMOR26");
            this.cboPCMOR26.FormattingEnabled = true;
            this.cboPCMOR26.Name = "cboPCMOR26";
            this.cboPCMOR26.ValueMember = "ItemValue";
            //
            // panel818
            //
            this.panel818.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel818.Controls.Add(this.btnPCMORSetting26);
            resources.ApplyResources(this.panel818, "panel818");
            this.panel818.Name = "panel818";
            //
            // btnPCMORSetting26
            //
            resources.ApplyResources(this.btnPCMORSetting26, "btnPCMORSetting26");
            this.btnPCMORSetting26.Name = "btnPCMORSetting26";
            this.btnPCMORSetting26.UseVisualStyleBackColor = true;
            //
            // panel819
            //
            this.panel819.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel819.Controls.Add(this.cboPCMOR27);
            resources.ApplyResources(this.panel819, "panel819");
            this.panel819.Name = "panel819";
            //
            // cboPCMOR27
            //
            this.cboPCMOR27.DisplayMember = "ItemName";
            this.cboPCMOR27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR27, "cboPCMOR27");
            this.cboPCMOR27.FormattingEnabled = true;
            this.cboPCMOR27.Name = "cboPCMOR27";
            this.cboPCMOR27.ValueMember = "ItemValue";
            //
            // panel812
            //
            this.panel812.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel812.Controls.Add(this.btnPCMORSetting23);
            resources.ApplyResources(this.panel812, "panel812");
            this.panel812.Name = "panel812";
            //
            // btnPCMORSetting23
            //
            resources.ApplyResources(this.btnPCMORSetting23, "btnPCMORSetting23");
            this.btnPCMORSetting23.Name = "btnPCMORSetting23";
            this.btnPCMORSetting23.UseVisualStyleBackColor = true;
            //
            // panel813
            //
            this.panel813.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel813.Controls.Add(this.cboPCMOR24);
            resources.ApplyResources(this.panel813, "panel813");
            this.panel813.Name = "panel813";
            //
            // cboPCMOR24
            //
            this.cboPCMOR24.DisplayMember = "ItemName";
            this.cboPCMOR24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR24, "cboPCMOR24");
            this.cboPCMOR24.FormattingEnabled = true;
            this.cboPCMOR24.Name = "cboPCMOR24";
            this.cboPCMOR24.ValueMember = "ItemValue";
            //
            // panel814
            //
            this.panel814.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel814.Controls.Add(this.btnPCMORSetting24);
            resources.ApplyResources(this.panel814, "panel814");
            this.panel814.Name = "panel814";
            //
            // btnPCMORSetting24
            //
            resources.ApplyResources(this.btnPCMORSetting24, "btnPCMORSetting24");
            this.btnPCMORSetting24.Name = "btnPCMORSetting24";
            this.btnPCMORSetting24.UseVisualStyleBackColor = true;
            //
            // panel815
            //
            this.panel815.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel815.Controls.Add(this.cboPCMOR25);
            resources.ApplyResources(this.panel815, "panel815");
            this.panel815.Name = "panel815";
            //
            // cboPCMOR25
            //
            this.cboPCMOR25.DisplayMember = "ItemName";
            this.cboPCMOR25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR25, "cboPCMOR25");
            this.cboPCMOR25.FormattingEnabled = true;
            this.cboPCMOR25.Name = "cboPCMOR25";
            this.cboPCMOR25.ValueMember = "ItemValue";
            //
            // panel808
            //
            this.panel808.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel808.Controls.Add(this.btnPCMORSetting21);
            resources.ApplyResources(this.panel808, "panel808");
            this.panel808.Name = "panel808";
            //
            // btnPCMORSetting21
            //
            resources.ApplyResources(this.btnPCMORSetting21, "btnPCMORSetting21");
            this.btnPCMORSetting21.Name = "btnPCMORSetting21";
            this.btnPCMORSetting21.UseVisualStyleBackColor = true;
            //
            // panel809
            //
            this.panel809.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel809.Controls.Add(this.cboPCMOR22);
            resources.ApplyResources(this.panel809, "panel809");
            this.panel809.Name = "panel809";
            //
            // cboPCMOR22
            //
            this.cboPCMOR22.DisplayMember = "ItemName";
            this.cboPCMOR22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR22, "cboPCMOR22");
            this.cboPCMOR22.FormattingEnabled = true;
            this.cboPCMOR22.Name = "cboPCMOR22";
            this.cboPCMOR22.ValueMember = "ItemValue";
            //
            // panel810
            //
            this.panel810.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel810.Controls.Add(this.btnPCMORSetting22);
            resources.ApplyResources(this.panel810, "panel810");
            this.panel810.Name = "panel810";
            //
            // btnPCMORSetting22
            //
            resources.ApplyResources(this.btnPCMORSetting22, "btnPCMORSetting22");
            this.btnPCMORSetting22.Name = "btnPCMORSetting22";
            this.btnPCMORSetting22.UseVisualStyleBackColor = true;
            //
            // panel811
            //
            this.panel811.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel811.Controls.Add(this.cboPCMOR23);
            resources.ApplyResources(this.panel811, "panel811");
            this.panel811.Name = "panel811";
            //
            // cboPCMOR23
            //
            this.cboPCMOR23.DisplayMember = "ItemName";
            this.cboPCMOR23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR23, "cboPCMOR23");
            this.cboPCMOR23.FormattingEnabled = true;
            this.cboPCMOR23.Name = "cboPCMOR23";
            this.cboPCMOR23.ValueMember = "ItemValue";
            //
            // panel799
            //
            this.panel799.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel799.Controls.Add(this.cboPCMOR17);
            resources.ApplyResources(this.panel799, "panel799");
            this.panel799.Name = "panel799";
            //
            // cboPCMOR17
            //
            this.cboPCMOR17.DisplayMember = "ItemName";
            this.cboPCMOR17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR17, "cboPCMOR17");
            this.cboPCMOR17.FormattingEnabled = true;
            this.cboPCMOR17.Name = "cboPCMOR17";
            this.cboPCMOR17.ValueMember = "ItemValue";
            //
            // panel800
            //
            this.panel800.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel800.Controls.Add(this.btnPCMORSetting17);
            resources.ApplyResources(this.panel800, "panel800");
            this.panel800.Name = "panel800";
            //
            // btnPCMORSetting17
            //
            resources.ApplyResources(this.btnPCMORSetting17, "btnPCMORSetting17");
            this.btnPCMORSetting17.Name = "btnPCMORSetting17";
            this.btnPCMORSetting17.UseVisualStyleBackColor = true;
            //
            // panel801
            //
            this.panel801.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel801.Controls.Add(this.cboPCMOR18);
            resources.ApplyResources(this.panel801, "panel801");
            this.panel801.Name = "panel801";
            //
            // cboPCMOR18
            //
            this.cboPCMOR18.DisplayMember = "ItemName";
            this.cboPCMOR18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR18, "cboPCMOR18");
            this.cboPCMOR18.FormattingEnabled = true;
            this.cboPCMOR18.Name = "cboPCMOR18";
            this.cboPCMOR18.ValueMember = "ItemValue";
            //
            // panel802
            //
            this.panel802.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel802.Controls.Add(this.btnPCMORSetting18);
            resources.ApplyResources(this.panel802, "panel802");
            this.panel802.Name = "panel802";
            //
            // btnPCMORSetting18
            //
            resources.ApplyResources(this.btnPCMORSetting18, "btnPCMORSetting18");
            this.btnPCMORSetting18.Name = "btnPCMORSetting18";
            this.btnPCMORSetting18.UseVisualStyleBackColor = true;
            //
            // panel803
            //
            this.panel803.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel803.Controls.Add(this.cboPCMOR19);
            resources.ApplyResources(this.panel803, "panel803");
            this.panel803.Name = "panel803";
            //
            // cboPCMOR19
            //
            this.cboPCMOR19.DisplayMember = "ItemName";
            this.cboPCMOR19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR19, "cboPCMOR19");
            this.cboPCMOR19.FormattingEnabled = true;
            this.cboPCMOR19.Name = "cboPCMOR19";
            this.cboPCMOR19.ValueMember = "ItemValue";
            //
            // panel804
            //
            this.panel804.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel804.Controls.Add(this.btnPCMORSetting19);
            resources.ApplyResources(this.panel804, "panel804");
            this.panel804.Name = "panel804";
            //
            // btnPCMORSetting19
            //
            resources.ApplyResources(this.btnPCMORSetting19, "btnPCMORSetting19");
            this.btnPCMORSetting19.Name = "btnPCMORSetting19";
            this.btnPCMORSetting19.UseVisualStyleBackColor = true;
            //
            // panel805
            //
            this.panel805.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel805.Controls.Add(this.cboPCMOR20);
            resources.ApplyResources(this.panel805, "panel805");
            this.panel805.Name = "panel805";
            //
            // cboPCMOR20
            //
            this.cboPCMOR20.DisplayMember = "ItemName";
            this.cboPCMOR20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR20, "cboPCMOR20");
            this.cboPCMOR20.FormattingEnabled = true;
            this.cboPCMOR20.Name = "cboPCMOR20";
            this.cboPCMOR20.ValueMember = "ItemValue";
            //
            // panel806
            //
            this.panel806.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel806.Controls.Add(this.btnPCMORSetting20);
            resources.ApplyResources(this.panel806, "panel806");
            this.panel806.Name = "panel806";
            //
            // btnPCMORSetting20
            //
            resources.ApplyResources(this.btnPCMORSetting20, "btnPCMORSetting20");
            this.btnPCMORSetting20.Name = "btnPCMORSetting20";
            this.btnPCMORSetting20.UseVisualStyleBackColor = true;
            //
            // panel807
            //
            this.panel807.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel807.Controls.Add(this.cboPCMOR21);
            resources.ApplyResources(this.panel807, "panel807");
            this.panel807.Name = "panel807";
            //
            // cboPCMOR21
            //
            this.cboPCMOR21.DisplayMember = "ItemName";
            this.cboPCMOR21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR21, "cboPCMOR21");
            this.cboPCMOR21.FormattingEnabled = true;
            this.cboPCMOR21.Name = "cboPCMOR21";
            this.cboPCMOR21.ValueMember = "ItemValue";
            //
            // lblTab2ColumnPCMORSetting
            //
            this.lblTab2ColumnPCMORSetting.AutoEllipsis = true;
            this.lblTab2ColumnPCMORSetting.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTab2ColumnPCMORSetting, "lblTab2ColumnPCMORSetting");
            this.lblTab2ColumnPCMORSetting.ForeColor = System.Drawing.Color.White;
            this.lblTab2ColumnPCMORSetting.Name = "lblTab2ColumnPCMORSetting";
            //
            // lblTab2ColumnPCMORTitle
            //
            this.lblTab2ColumnPCMORTitle.AutoEllipsis = true;
            this.lblTab2ColumnPCMORTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTab2ColumnPCMORTitle, "lblTab2ColumnPCMORTitle");
            this.lblTab2ColumnPCMORTitle.ForeColor = System.Drawing.Color.White;
            this.lblTab2ColumnPCMORTitle.Name = "lblTab2ColumnPCMORTitle";
            //
            // panel734
            //
            this.panel734.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel734.Controls.Add(this.cboAvRevisionTiming32);
            resources.ApplyResources(this.panel734, "panel734");
            this.panel734.Name = "panel734";
            //
            // cboAvRevisionTiming32
            //
            this.cboAvRevisionTiming32.DisplayMember = "ItemName";
            this.cboAvRevisionTiming32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming32, "cboAvRevisionTiming32");
            this.cboAvRevisionTiming32.FormattingEnabled = true;
            this.cboAvRevisionTiming32.Name = "cboAvRevisionTiming32";
            this.cboAvRevisionTiming32.ValueMember = "ItemValue";
            //
            // lblLinkageCamera32
            //
            this.lblLinkageCamera32.AutoEllipsis = true;
            this.lblLinkageCamera32.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera32, "lblLinkageCamera32");
            this.lblLinkageCamera32.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera32.Name = "lblLinkageCamera32";
            //
            // panel733
            //
            this.panel733.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel733.Controls.Add(this.cboAvRevisionTiming31);
            resources.ApplyResources(this.panel733, "panel733");
            this.panel733.Name = "panel733";
            //
            // cboAvRevisionTiming31
            //
            this.cboAvRevisionTiming31.DisplayMember = "ItemName";
            this.cboAvRevisionTiming31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming31, "cboAvRevisionTiming31");
            this.cboAvRevisionTiming31.FormattingEnabled = true;
            this.cboAvRevisionTiming31.Name = "cboAvRevisionTiming31";
            this.cboAvRevisionTiming31.ValueMember = "ItemValue";
            //
            // lblLinkageCamera31
            //
            this.lblLinkageCamera31.AutoEllipsis = true;
            this.lblLinkageCamera31.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera31, "lblLinkageCamera31");
            this.lblLinkageCamera31.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera31.Name = "lblLinkageCamera31";
            //
            // panel732
            //
            this.panel732.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel732.Controls.Add(this.cboAvRevisionTiming30);
            resources.ApplyResources(this.panel732, "panel732");
            this.panel732.Name = "panel732";
            //
            // cboAvRevisionTiming30
            //
            this.cboAvRevisionTiming30.DisplayMember = "ItemName";
            this.cboAvRevisionTiming30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming30, "cboAvRevisionTiming30");
            this.cboAvRevisionTiming30.FormattingEnabled = true;
            this.cboAvRevisionTiming30.Name = "cboAvRevisionTiming30";
            this.cboAvRevisionTiming30.ValueMember = "ItemValue";
            //
            // lblLinkageCamera30
            //
            this.lblLinkageCamera30.AutoEllipsis = true;
            this.lblLinkageCamera30.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera30, "lblLinkageCamera30");
            this.lblLinkageCamera30.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera30.Name = "lblLinkageCamera30";
            //
            // panel731
            //
            this.panel731.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel731.Controls.Add(this.cboAvRevisionTiming29);
            resources.ApplyResources(this.panel731, "panel731");
            this.panel731.Name = "panel731";
            //
            // cboAvRevisionTiming29
            //
            this.cboAvRevisionTiming29.DisplayMember = "ItemName";
            this.cboAvRevisionTiming29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming29, "cboAvRevisionTiming29");
            this.cboAvRevisionTiming29.FormattingEnabled = true;
            this.cboAvRevisionTiming29.Name = "cboAvRevisionTiming29";
            this.cboAvRevisionTiming29.ValueMember = "ItemValue";
            //
            // lblLinkageCamera29
            //
            this.lblLinkageCamera29.AutoEllipsis = true;
            this.lblLinkageCamera29.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera29, "lblLinkageCamera29");
            this.lblLinkageCamera29.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera29.Name = "lblLinkageCamera29";
            //
            // panel730
            //
            this.panel730.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel730.Controls.Add(this.cboAvRevisionTiming28);
            resources.ApplyResources(this.panel730, "panel730");
            this.panel730.Name = "panel730";
            //
            // cboAvRevisionTiming28
            //
            this.cboAvRevisionTiming28.DisplayMember = "ItemName";
            this.cboAvRevisionTiming28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming28, "cboAvRevisionTiming28");
            this.cboAvRevisionTiming28.FormattingEnabled = true;
            this.cboAvRevisionTiming28.Name = "cboAvRevisionTiming28";
            this.cboAvRevisionTiming28.ValueMember = "ItemValue";
            //
            // lblLinkageCamera28
            //
            this.lblLinkageCamera28.AutoEllipsis = true;
            this.lblLinkageCamera28.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera28, "lblLinkageCamera28");
            this.lblLinkageCamera28.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera28.Name = "lblLinkageCamera28";
            //
            // panel729
            //
            this.panel729.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel729.Controls.Add(this.cboAvRevisionTiming27);
            resources.ApplyResources(this.panel729, "panel729");
            this.panel729.Name = "panel729";
            //
            // cboAvRevisionTiming27
            //
            this.cboAvRevisionTiming27.DisplayMember = "ItemName";
            this.cboAvRevisionTiming27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming27, "cboAvRevisionTiming27");
            this.cboAvRevisionTiming27.FormattingEnabled = true;
            this.cboAvRevisionTiming27.Name = "cboAvRevisionTiming27";
            this.cboAvRevisionTiming27.ValueMember = "ItemValue";
            //
            // lblLinkageCamera27
            //
            this.lblLinkageCamera27.AutoEllipsis = true;
            this.lblLinkageCamera27.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera27, "lblLinkageCamera27");
            this.lblLinkageCamera27.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera27.Name = "lblLinkageCamera27";
            //
            // panel728
            //
            this.panel728.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel728.Controls.Add(this.cboAvRevisionTiming26);
            resources.ApplyResources(this.panel728, "panel728");
            this.panel728.Name = "panel728";
            //
            // cboAvRevisionTiming26
            //
            this.cboAvRevisionTiming26.DisplayMember = "ItemName";
            this.cboAvRevisionTiming26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming26, "cboAvRevisionTiming26");
            this.cboAvRevisionTiming26.FormattingEnabled = true;
            this.cboAvRevisionTiming26.Name = "cboAvRevisionTiming26";
            this.cboAvRevisionTiming26.ValueMember = "ItemValue";
            //
            // lblLinkageCamera26
            //
            this.lblLinkageCamera26.AutoEllipsis = true;
            this.lblLinkageCamera26.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera26, "lblLinkageCamera26");
            this.lblLinkageCamera26.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera26.Name = "lblLinkageCamera26";
            //
            // panel727
            //
            this.panel727.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel727.Controls.Add(this.cboAvRevisionTiming25);
            resources.ApplyResources(this.panel727, "panel727");
            this.panel727.Name = "panel727";
            //
            // cboAvRevisionTiming25
            //
            this.cboAvRevisionTiming25.DisplayMember = "ItemName";
            this.cboAvRevisionTiming25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming25, "cboAvRevisionTiming25");
            this.cboAvRevisionTiming25.FormattingEnabled = true;
            this.cboAvRevisionTiming25.Name = "cboAvRevisionTiming25";
            this.cboAvRevisionTiming25.ValueMember = "ItemValue";
            //
            // lblLinkageCamera25
            //
            this.lblLinkageCamera25.AutoEllipsis = true;
            this.lblLinkageCamera25.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera25, "lblLinkageCamera25");
            this.lblLinkageCamera25.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera25.Name = "lblLinkageCamera25";
            //
            // panel726
            //
            this.panel726.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel726.Controls.Add(this.cboAvRevisionTiming24);
            resources.ApplyResources(this.panel726, "panel726");
            this.panel726.Name = "panel726";
            //
            // cboAvRevisionTiming24
            //
            this.cboAvRevisionTiming24.DisplayMember = "ItemName";
            this.cboAvRevisionTiming24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming24, "cboAvRevisionTiming24");
            this.cboAvRevisionTiming24.FormattingEnabled = true;
            this.cboAvRevisionTiming24.Name = "cboAvRevisionTiming24";
            this.cboAvRevisionTiming24.ValueMember = "ItemValue";
            //
            // lblLinkageCamera24
            //
            this.lblLinkageCamera24.AutoEllipsis = true;
            this.lblLinkageCamera24.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera24, "lblLinkageCamera24");
            this.lblLinkageCamera24.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera24.Name = "lblLinkageCamera24";
            //
            // panel725
            //
            this.panel725.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel725.Controls.Add(this.cboAvRevisionTiming23);
            resources.ApplyResources(this.panel725, "panel725");
            this.panel725.Name = "panel725";
            //
            // cboAvRevisionTiming23
            //
            this.cboAvRevisionTiming23.DisplayMember = "ItemName";
            this.cboAvRevisionTiming23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming23, "cboAvRevisionTiming23");
            this.cboAvRevisionTiming23.FormattingEnabled = true;
            this.cboAvRevisionTiming23.Name = "cboAvRevisionTiming23";
            this.cboAvRevisionTiming23.ValueMember = "ItemValue";
            //
            // lblLinkageCamera23
            //
            this.lblLinkageCamera23.AutoEllipsis = true;
            this.lblLinkageCamera23.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera23, "lblLinkageCamera23");
            this.lblLinkageCamera23.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera23.Name = "lblLinkageCamera23";
            //
            // panel724
            //
            this.panel724.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel724.Controls.Add(this.cboAvRevisionTiming22);
            resources.ApplyResources(this.panel724, "panel724");
            this.panel724.Name = "panel724";
            //
            // cboAvRevisionTiming22
            //
            this.cboAvRevisionTiming22.DisplayMember = "ItemName";
            this.cboAvRevisionTiming22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming22, "cboAvRevisionTiming22");
            this.cboAvRevisionTiming22.FormattingEnabled = true;
            this.cboAvRevisionTiming22.Name = "cboAvRevisionTiming22";
            this.cboAvRevisionTiming22.ValueMember = "ItemValue";
            //
            // lblLinkageCamera22
            //
            this.lblLinkageCamera22.AutoEllipsis = true;
            this.lblLinkageCamera22.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera22, "lblLinkageCamera22");
            this.lblLinkageCamera22.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera22.Name = "lblLinkageCamera22";
            //
            // panel723
            //
            this.panel723.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel723.Controls.Add(this.cboAvRevisionTiming21);
            resources.ApplyResources(this.panel723, "panel723");
            this.panel723.Name = "panel723";
            //
            // cboAvRevisionTiming21
            //
            this.cboAvRevisionTiming21.DisplayMember = "ItemName";
            this.cboAvRevisionTiming21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming21, "cboAvRevisionTiming21");
            this.cboAvRevisionTiming21.FormattingEnabled = true;
            this.cboAvRevisionTiming21.Name = "cboAvRevisionTiming21";
            this.cboAvRevisionTiming21.ValueMember = "ItemValue";
            //
            // lblLinkageCamera21
            //
            this.lblLinkageCamera21.AutoEllipsis = true;
            this.lblLinkageCamera21.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera21, "lblLinkageCamera21");
            this.lblLinkageCamera21.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera21.Name = "lblLinkageCamera21";
            //
            // panel722
            //
            this.panel722.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel722.Controls.Add(this.cboAvRevisionTiming20);
            resources.ApplyResources(this.panel722, "panel722");
            this.panel722.Name = "panel722";
            //
            // cboAvRevisionTiming20
            //
            this.cboAvRevisionTiming20.DisplayMember = "ItemName";
            this.cboAvRevisionTiming20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming20, "cboAvRevisionTiming20");
            this.cboAvRevisionTiming20.FormattingEnabled = true;
            this.cboAvRevisionTiming20.Name = "cboAvRevisionTiming20";
            this.cboAvRevisionTiming20.ValueMember = "ItemValue";
            //
            // lblLinkageCamera20
            //
            this.lblLinkageCamera20.AutoEllipsis = true;
            this.lblLinkageCamera20.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera20, "lblLinkageCamera20");
            this.lblLinkageCamera20.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera20.Name = "lblLinkageCamera20";
            //
            // panel721
            //
            this.panel721.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel721.Controls.Add(this.cboAvRevisionTiming19);
            resources.ApplyResources(this.panel721, "panel721");
            this.panel721.Name = "panel721";
            //
            // cboAvRevisionTiming19
            //
            this.cboAvRevisionTiming19.DisplayMember = "ItemName";
            this.cboAvRevisionTiming19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming19, "cboAvRevisionTiming19");
            this.cboAvRevisionTiming19.FormattingEnabled = true;
            this.cboAvRevisionTiming19.Name = "cboAvRevisionTiming19";
            this.cboAvRevisionTiming19.ValueMember = "ItemValue";
            //
            // lblLinkageCamera19
            //
            this.lblLinkageCamera19.AutoEllipsis = true;
            this.lblLinkageCamera19.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera19, "lblLinkageCamera19");
            this.lblLinkageCamera19.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera19.Name = "lblLinkageCamera19";
            //
            // panel720
            //
            this.panel720.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel720.Controls.Add(this.cboAvRevisionTiming18);
            resources.ApplyResources(this.panel720, "panel720");
            this.panel720.Name = "panel720";
            //
            // cboAvRevisionTiming18
            //
            this.cboAvRevisionTiming18.DisplayMember = "ItemName";
            this.cboAvRevisionTiming18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming18, "cboAvRevisionTiming18");
            this.cboAvRevisionTiming18.FormattingEnabled = true;
            this.cboAvRevisionTiming18.Name = "cboAvRevisionTiming18";
            this.cboAvRevisionTiming18.ValueMember = "ItemValue";
            //
            // lblLinkageCamera18
            //
            this.lblLinkageCamera18.AutoEllipsis = true;
            this.lblLinkageCamera18.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera18, "lblLinkageCamera18");
            this.lblLinkageCamera18.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera18.Name = "lblLinkageCamera18";
            //
            // panel719
            //
            this.panel719.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel719.Controls.Add(this.cboAvRevisionTiming17);
            resources.ApplyResources(this.panel719, "panel719");
            this.panel719.Name = "panel719";
            //
            // cboAvRevisionTiming17
            //
            this.cboAvRevisionTiming17.DisplayMember = "ItemName";
            this.cboAvRevisionTiming17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming17, "cboAvRevisionTiming17");
            this.cboAvRevisionTiming17.FormattingEnabled = true;
            this.cboAvRevisionTiming17.Name = "cboAvRevisionTiming17";
            this.cboAvRevisionTiming17.ValueMember = "ItemValue";
            //
            // lblLinkageCamera17
            //
            this.lblLinkageCamera17.AutoEllipsis = true;
            this.lblLinkageCamera17.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            resources.ApplyResources(this.lblLinkageCamera17, "lblLinkageCamera17");
            this.lblLinkageCamera17.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera17.Name = "lblLinkageCamera17";
            //
            // label4
            //
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            //
            // label3
            //
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            //
            // panel655
            //
            this.panel655.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel655.Controls.Add(this.cboMikami17);
            resources.ApplyResources(this.panel655, "panel655");
            this.panel655.Name = "panel655";
            //
            // cboMikami17
            //
            this.cboMikami17.DisplayMember = "ItemName";
            this.cboMikami17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami17, "cboMikami17");
            this.cboMikami17.FormattingEnabled = true;
            this.cboMikami17.Name = "cboMikami17";
            this.cboMikami17.ValueMember = "ItemValue";
            //
            // panel656
            //
            this.panel656.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel656.Controls.Add(this.cboMikami18);
            resources.ApplyResources(this.panel656, "panel656");
            this.panel656.Name = "panel656";
            //
            // cboMikami18
            //
            this.cboMikami18.DisplayMember = "ItemName";
            this.cboMikami18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami18, "cboMikami18");
            this.cboMikami18.FormattingEnabled = true;
            this.cboMikami18.Name = "cboMikami18";
            this.cboMikami18.ValueMember = "ItemValue";
            //
            // panel657
            //
            this.panel657.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel657.Controls.Add(this.cboMikami19);
            resources.ApplyResources(this.panel657, "panel657");
            this.panel657.Name = "panel657";
            //
            // cboMikami19
            //
            this.cboMikami19.DisplayMember = "ItemName";
            this.cboMikami19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami19, "cboMikami19");
            this.cboMikami19.FormattingEnabled = true;
            this.cboMikami19.Name = "cboMikami19";
            this.cboMikami19.ValueMember = "ItemValue";
            //
            // panel658
            //
            this.panel658.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel658.Controls.Add(this.cboMikami20);
            resources.ApplyResources(this.panel658, "panel658");
            this.panel658.Name = "panel658";
            //
            // cboMikami20
            //
            this.cboMikami20.DisplayMember = "ItemName";
            this.cboMikami20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami20, "cboMikami20");
            this.cboMikami20.FormattingEnabled = true;
            this.cboMikami20.Name = "cboMikami20";
            this.cboMikami20.ValueMember = "ItemValue";
            //
            // panel659
            //
            this.panel659.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel659.Controls.Add(this.cboMikami21);
            resources.ApplyResources(this.panel659, "panel659");
            this.panel659.Name = "panel659";
            //
            // cboMikami21
            //
            this.cboMikami21.DisplayMember = "ItemName";
            this.cboMikami21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami21, "cboMikami21");
            this.cboMikami21.FormattingEnabled = true;
            this.cboMikami21.Name = "cboMikami21";
            this.cboMikami21.ValueMember = "ItemValue";
            //
            // panel660
            //
            this.panel660.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel660.Controls.Add(this.cboMikami22);
            resources.ApplyResources(this.panel660, "panel660");
            this.panel660.Name = "panel660";
            //
            // cboMikami22
            //
            this.cboMikami22.DisplayMember = "ItemName";
            this.cboMikami22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami22, "cboMikami22");
            this.cboMikami22.FormattingEnabled = true;
            this.cboMikami22.Name = "cboMikami22";
            this.cboMikami22.ValueMember = "ItemValue";
            //
            // panel661
            //
            this.panel661.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel661.Controls.Add(this.cboMikami23);
            resources.ApplyResources(this.panel661, "panel661");
            this.panel661.Name = "panel661";
            //
            // cboMikami23
            //
            this.cboMikami23.DisplayMember = "ItemName";
            this.cboMikami23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami23, "cboMikami23");
            this.cboMikami23.FormattingEnabled = true;
            this.cboMikami23.Name = "cboMikami23";
            this.cboMikami23.ValueMember = "ItemValue";
            //
            // panel662
            //
            this.panel662.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel662.Controls.Add(this.cboMikami24);
            resources.ApplyResources(this.panel662, "panel662");
            this.panel662.Name = "panel662";
            //
            // cboMikami24
            //
            this.cboMikami24.DisplayMember = "ItemName";
            this.cboMikami24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami24, "cboMikami24");
            this.cboMikami24.FormattingEnabled = true;
            this.cboMikami24.Name = "cboMikami24";
            this.cboMikami24.ValueMember = "ItemValue";
            //
            // panel663
            //
            this.panel663.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel663.Controls.Add(this.cboMikami25);
            resources.ApplyResources(this.panel663, "panel663");
            this.panel663.Name = "panel663";
            //
            // cboMikami25
            //
            this.cboMikami25.DisplayMember = "ItemName";
            this.cboMikami25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami25, "cboMikami25");
            this.cboMikami25.FormattingEnabled = true;
            this.cboMikami25.Name = "cboMikami25";
            this.cboMikami25.ValueMember = "ItemValue";
            //
            // panel664
            //
            this.panel664.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel664.Controls.Add(this.cboMikami26);
            resources.ApplyResources(this.panel664, "panel664");
            this.panel664.Name = "panel664";
            //
            // cboMikami26
            //
            this.cboMikami26.DisplayMember = "ItemName";
            this.cboMikami26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami26, "cboMikami26");
            this.cboMikami26.FormattingEnabled = true;
            this.cboMikami26.Name = "cboMikami26";
            this.cboMikami26.ValueMember = "ItemValue";
            //
            // panel665
            //
            this.panel665.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel665.Controls.Add(this.cboMikami27);
            resources.ApplyResources(this.panel665, "panel665");
            this.panel665.Name = "panel665";
            //
            // cboMikami27
            //
            this.cboMikami27.DisplayMember = "ItemName";
            this.cboMikami27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami27, "cboMikami27");
            this.cboMikami27.FormattingEnabled = true;
            this.cboMikami27.Name = "cboMikami27";
            this.cboMikami27.ValueMember = "ItemValue";
            //
            // panel666
            //
            this.panel666.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel666.Controls.Add(this.cboMikami28);
            resources.ApplyResources(this.panel666, "panel666");
            this.panel666.Name = "panel666";
            //
            // cboMikami28
            //
            this.cboMikami28.DisplayMember = "ItemName";
            this.cboMikami28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami28, "cboMikami28");
            this.cboMikami28.FormattingEnabled = true;
            this.cboMikami28.Name = "cboMikami28";
            this.cboMikami28.ValueMember = "ItemValue";
            //
            // panel667
            //
            this.panel667.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel667.Controls.Add(this.cboMikami29);
            resources.ApplyResources(this.panel667, "panel667");
            this.panel667.Name = "panel667";
            //
            // cboMikami29
            //
            this.cboMikami29.DisplayMember = "ItemName";
            this.cboMikami29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami29, "cboMikami29");
            this.cboMikami29.FormattingEnabled = true;
            this.cboMikami29.Name = "cboMikami29";
            this.cboMikami29.ValueMember = "ItemValue";
            //
            // panel668
            //
            this.panel668.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel668.Controls.Add(this.cboMikami30);
            resources.ApplyResources(this.panel668, "panel668");
            this.panel668.Name = "panel668";
            //
            // cboMikami30
            //
            this.cboMikami30.DisplayMember = "ItemName";
            this.cboMikami30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami30, "cboMikami30");
            this.cboMikami30.FormattingEnabled = true;
            this.cboMikami30.Name = "cboMikami30";
            this.cboMikami30.ValueMember = "ItemValue";
            //
            // panel669
            //
            this.panel669.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel669.Controls.Add(this.cboMikami31);
            resources.ApplyResources(this.panel669, "panel669");
            this.panel669.Name = "panel669";
            //
            // cboMikami31
            //
            this.cboMikami31.DisplayMember = "ItemName";
            this.cboMikami31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami31, "cboMikami31");
            this.cboMikami31.FormattingEnabled = true;
            this.cboMikami31.Name = "cboMikami31";
            this.cboMikami31.ValueMember = "ItemValue";
            //
            // panel670
            //
            this.panel670.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel670.Controls.Add(this.cboMikami32);
            resources.ApplyResources(this.panel670, "panel670");
            this.panel670.Name = "panel670";
            //
            // cboMikami32
            //
            this.cboMikami32.DisplayMember = "ItemName";
            this.cboMikami32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami32, "cboMikami32");
            this.cboMikami32.FormattingEnabled = true;
            this.cboMikami32.Name = "cboMikami32";
            this.cboMikami32.ValueMember = "ItemValue";
            //
            // lblTab2ColumnMikami
            //
            this.lblTab2ColumnMikami.AutoEllipsis = true;
            this.lblTab2ColumnMikami.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTab2ColumnMikami, "lblTab2ColumnMikami");
            this.lblTab2ColumnMikami.ForeColor = System.Drawing.Color.White;
            this.lblTab2ColumnMikami.Name = "lblTab2ColumnMikami";
            //
            // panel606
            //
            this.panel606.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel606.Controls.Add(this.cboAutoTracking32);
            resources.ApplyResources(this.panel606, "panel606");
            this.panel606.Name = "panel606";
            //
            // cboAutoTracking32
            //
            this.cboAutoTracking32.DisplayMember = "ItemName";
            this.cboAutoTracking32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking32, "cboAutoTracking32");
            this.cboAutoTracking32.FormattingEnabled = true;
            this.cboAutoTracking32.Name = "cboAutoTracking32";
            this.cboAutoTracking32.ValueMember = "ItemValue";
            //
            // panel605
            //
            this.panel605.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel605.Controls.Add(this.cboAutoTracking31);
            resources.ApplyResources(this.panel605, "panel605");
            this.panel605.Name = "panel605";
            //
            // cboAutoTracking31
            //
            this.cboAutoTracking31.DisplayMember = "ItemName";
            this.cboAutoTracking31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking31, "cboAutoTracking31");
            this.cboAutoTracking31.FormattingEnabled = true;
            this.cboAutoTracking31.Name = "cboAutoTracking31";
            this.cboAutoTracking31.ValueMember = "ItemValue";
            //
            // panel604
            //
            this.panel604.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel604.Controls.Add(this.cboAutoTracking30);
            resources.ApplyResources(this.panel604, "panel604");
            this.panel604.Name = "panel604";
            //
            // cboAutoTracking30
            //
            this.cboAutoTracking30.DisplayMember = "ItemName";
            this.cboAutoTracking30.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking30, "cboAutoTracking30");
            this.cboAutoTracking30.FormattingEnabled = true;
            this.cboAutoTracking30.Name = "cboAutoTracking30";
            this.cboAutoTracking30.ValueMember = "ItemValue";
            //
            // panel603
            //
            this.panel603.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel603.Controls.Add(this.cboAutoTracking29);
            resources.ApplyResources(this.panel603, "panel603");
            this.panel603.Name = "panel603";
            //
            // cboAutoTracking29
            //
            this.cboAutoTracking29.DisplayMember = "ItemName";
            this.cboAutoTracking29.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking29, "cboAutoTracking29");
            this.cboAutoTracking29.FormattingEnabled = true;
            this.cboAutoTracking29.Name = "cboAutoTracking29";
            this.cboAutoTracking29.ValueMember = "ItemValue";
            //
            // panel602
            //
            this.panel602.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel602.Controls.Add(this.cboAutoTracking28);
            resources.ApplyResources(this.panel602, "panel602");
            this.panel602.Name = "panel602";
            //
            // cboAutoTracking28
            //
            this.cboAutoTracking28.DisplayMember = "ItemName";
            this.cboAutoTracking28.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking28, "cboAutoTracking28");
            this.cboAutoTracking28.FormattingEnabled = true;
            this.cboAutoTracking28.Name = "cboAutoTracking28";
            this.cboAutoTracking28.ValueMember = "ItemValue";
            //
            // panel601
            //
            this.panel601.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel601.Controls.Add(this.cboAutoTracking27);
            resources.ApplyResources(this.panel601, "panel601");
            this.panel601.Name = "panel601";
            //
            // cboAutoTracking27
            //
            this.cboAutoTracking27.DisplayMember = "ItemName";
            this.cboAutoTracking27.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking27, "cboAutoTracking27");
            this.cboAutoTracking27.FormattingEnabled = true;
            this.cboAutoTracking27.Name = "cboAutoTracking27";
            this.cboAutoTracking27.ValueMember = "ItemValue";
            //
            // panel600
            //
            this.panel600.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel600.Controls.Add(this.cboAutoTracking26);
            resources.ApplyResources(this.panel600, "panel600");
            this.panel600.Name = "panel600";
            //
            // cboAutoTracking26
            //
            this.cboAutoTracking26.DisplayMember = "ItemName";
            this.cboAutoTracking26.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking26, "cboAutoTracking26");
            this.cboAutoTracking26.FormattingEnabled = true;
            this.cboAutoTracking26.Name = "cboAutoTracking26";
            this.cboAutoTracking26.ValueMember = "ItemValue";
            //
            // panel599
            //
            this.panel599.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel599.Controls.Add(this.cboAutoTracking25);
            resources.ApplyResources(this.panel599, "panel599");
            this.panel599.Name = "panel599";
            //
            // cboAutoTracking25
            //
            this.cboAutoTracking25.DisplayMember = "ItemName";
            this.cboAutoTracking25.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking25, "cboAutoTracking25");
            this.cboAutoTracking25.FormattingEnabled = true;
            this.cboAutoTracking25.Name = "cboAutoTracking25";
            this.cboAutoTracking25.ValueMember = "ItemValue";
            //
            // panel598
            //
            this.panel598.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel598.Controls.Add(this.cboAutoTracking24);
            resources.ApplyResources(this.panel598, "panel598");
            this.panel598.Name = "panel598";
            //
            // cboAutoTracking24
            //
            this.cboAutoTracking24.DisplayMember = "ItemName";
            this.cboAutoTracking24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking24, "cboAutoTracking24");
            this.cboAutoTracking24.FormattingEnabled = true;
            this.cboAutoTracking24.Name = "cboAutoTracking24";
            this.cboAutoTracking24.ValueMember = "ItemValue";
            //
            // panel597
            //
            this.panel597.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel597.Controls.Add(this.cboAutoTracking23);
            resources.ApplyResources(this.panel597, "panel597");
            this.panel597.Name = "panel597";
            //
            // cboAutoTracking23
            //
            this.cboAutoTracking23.DisplayMember = "ItemName";
            this.cboAutoTracking23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }
    }
}
