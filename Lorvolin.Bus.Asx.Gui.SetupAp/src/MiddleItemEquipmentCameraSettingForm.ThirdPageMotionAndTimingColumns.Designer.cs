using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        private void InitializeComponentPart10()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            this.tblMain3.Controls.Add(this.lblCh34, 0, 2);
            this.tblMain3.Controls.Add(this.lblCh33, 0, 1);
            this.tblMain3.Controls.Add(this.lblTab3ColumnIpAddress, 12, 0);
            this.tblMain3.Controls.Add(this.lblTab3ColumnCompressType, 5, 0);
            this.tblMain3.Controls.Add(this.lblTab3ColumnGetTarget, 4, 0);
            this.tblMain3.Controls.Add(this.lblTab3ColumnCameraName, 1, 0);
            this.tblMain3.Controls.Add(this.lblTab3ColumnDispCatalogName, 2, 0);
            this.tblMain3.Controls.Add(this.panel237, 5, 16);
            this.tblMain3.Controls.Add(this.panel238, 4, 16);
            this.tblMain3.Controls.Add(this.panel239, 1, 16);
            this.tblMain3.Controls.Add(this.panel240, 5, 15);
            this.tblMain3.Controls.Add(this.panel241, 4, 15);
            this.tblMain3.Controls.Add(this.panel242, 1, 15);
            this.tblMain3.Controls.Add(this.panel243, 5, 14);
            this.tblMain3.Controls.Add(this.panel244, 4, 14);
            this.tblMain3.Controls.Add(this.panel245, 1, 14);
            this.tblMain3.Controls.Add(this.panel246, 5, 13);
            this.tblMain3.Controls.Add(this.panel247, 4, 13);
            this.tblMain3.Controls.Add(this.panel248, 1, 13);
            this.tblMain3.Controls.Add(this.panel249, 5, 12);
            this.tblMain3.Controls.Add(this.panel250, 4, 12);
            this.tblMain3.Controls.Add(this.panel251, 1, 12);
            this.tblMain3.Controls.Add(this.panel252, 5, 11);
            this.tblMain3.Controls.Add(this.panel253, 4, 11);
            this.tblMain3.Controls.Add(this.panel254, 1, 11);
            this.tblMain3.Controls.Add(this.panel255, 5, 10);
            this.tblMain3.Controls.Add(this.panel256, 4, 10);
            this.tblMain3.Controls.Add(this.panel257, 1, 10);
            this.tblMain3.Controls.Add(this.panel258, 5, 9);
            this.tblMain3.Controls.Add(this.panel259, 4, 9);
            this.tblMain3.Controls.Add(this.panel260, 1, 9);
            this.tblMain3.Controls.Add(this.panel261, 5, 8);
            this.tblMain3.Controls.Add(this.panel262, 4, 8);
            this.tblMain3.Controls.Add(this.panel263, 1, 8);
            this.tblMain3.Controls.Add(this.panel264, 5, 7);
            this.tblMain3.Controls.Add(this.panel265, 4, 7);
            this.tblMain3.Controls.Add(this.panel266, 1, 7);
            this.tblMain3.Controls.Add(this.panel267, 5, 6);
            this.tblMain3.Controls.Add(this.panel268, 4, 6);
            this.tblMain3.Controls.Add(this.panel269, 1, 6);
            this.tblMain3.Controls.Add(this.panel270, 5, 5);
            this.tblMain3.Controls.Add(this.panel271, 4, 5);
            this.tblMain3.Controls.Add(this.panel272, 1, 5);
            this.tblMain3.Controls.Add(this.panel273, 5, 4);
            this.tblMain3.Controls.Add(this.panel274, 4, 4);
            this.tblMain3.Controls.Add(this.panel275, 1, 4);
            this.tblMain3.Controls.Add(this.panel276, 5, 3);
            this.tblMain3.Controls.Add(this.panel277, 4, 3);
            this.tblMain3.Controls.Add(this.panel278, 1, 3);
            this.tblMain3.Controls.Add(this.panel279, 5, 2);
            this.tblMain3.Controls.Add(this.panel280, 4, 2);
            this.tblMain3.Controls.Add(this.panel281, 1, 2);
            this.tblMain3.Controls.Add(this.panel282, 5, 1);
            this.tblMain3.Controls.Add(this.panel283, 4, 1);
            this.tblMain3.Controls.Add(this.panel284, 1, 1);
            this.tblMain3.Controls.Add(this.lblTab3ColumnResolutionType, 6, 0);
            this.tblMain3.Controls.Add(this.lblTab3ColumnFrameRate, 7, 0);
            this.tblMain3.Controls.Add(this.lblTab3ColumnPanTiltType, 3, 0);
            this.tblMain3.Controls.Add(this.panel285, 3, 1);
            this.tblMain3.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain3.Name = "tblMain3";
            // 
            // panel862
            // 
            this.panel862.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel862.Controls.Add(this.btnPCMORSetting48);
            resources.ApplyResources(this.panel862, "panel862");
            this.panel862.Name = "panel862";
            // 
            // btnPCMORSetting48
            // 
            resources.ApplyResources(this.btnPCMORSetting48, "btnPCMORSetting48");
            this.btnPCMORSetting48.Name = "btnPCMORSetting48";
            this.btnPCMORSetting48.UseVisualStyleBackColor = true;
            // 
            // panel856
            // 
            this.panel856.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel856.Controls.Add(this.btnPCMORSetting45);
            resources.ApplyResources(this.panel856, "panel856");
            this.panel856.Name = "panel856";
            // 
            // btnPCMORSetting45
            // 
            resources.ApplyResources(this.btnPCMORSetting45, "btnPCMORSetting45");
            this.btnPCMORSetting45.Name = "btnPCMORSetting45";
            this.btnPCMORSetting45.UseVisualStyleBackColor = true;
            // 
            // panel857
            // 
            this.panel857.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel857.Controls.Add(this.cboPCMOR46);
            resources.ApplyResources(this.panel857, "panel857");
            this.panel857.Name = "panel857";
            // 
            // cboPCMOR46
            // 
            this.cboPCMOR46.DisplayMember = "ItemName";
            this.cboPCMOR46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR46, "cboPCMOR46");
            this.cboPCMOR46.FormattingEnabled = true;
            this.cboPCMOR46.Name = "cboPCMOR46";
            this.cboPCMOR46.ValueMember = "ItemValue";
            // 
            // panel858
            // 
            this.panel858.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel858.Controls.Add(this.btnPCMORSetting46);
            resources.ApplyResources(this.panel858, "panel858");
            this.panel858.Name = "panel858";
            // 
            // btnPCMORSetting46
            // 
            resources.ApplyResources(this.btnPCMORSetting46, "btnPCMORSetting46");
            this.btnPCMORSetting46.Name = "btnPCMORSetting46";
            this.btnPCMORSetting46.UseVisualStyleBackColor = true;
            // 
            // panel859
            // 
            this.panel859.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel859.Controls.Add(this.cboPCMOR47);
            resources.ApplyResources(this.panel859, "panel859");
            this.panel859.Name = "panel859";
            // 
            // cboPCMOR47
            // 
            this.cboPCMOR47.DisplayMember = "ItemName";
            this.cboPCMOR47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR47, "cboPCMOR47");
            this.cboPCMOR47.FormattingEnabled = true;
            this.cboPCMOR47.Name = "cboPCMOR47";
            this.cboPCMOR47.ValueMember = "ItemValue";
            // 
            // panel860
            // 
            this.panel860.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel860.Controls.Add(this.btnPCMORSetting47);
            resources.ApplyResources(this.panel860, "panel860");
            this.panel860.Name = "panel860";
            // 
            // btnPCMORSetting47
            // 
            resources.ApplyResources(this.btnPCMORSetting47, "btnPCMORSetting47");
            this.btnPCMORSetting47.Name = "btnPCMORSetting47";
            this.btnPCMORSetting47.UseVisualStyleBackColor = true;
            // 
            // panel861
            // 
            this.panel861.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel861.Controls.Add(this.cboPCMOR48);
            resources.ApplyResources(this.panel861, "panel861");
            this.panel861.Name = "panel861";
            // 
            // cboPCMOR48
            // 
            this.cboPCMOR48.DisplayMember = "ItemName";
            this.cboPCMOR48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR48, "cboPCMOR48");
            this.cboPCMOR48.FormattingEnabled = true;
            this.cboPCMOR48.Name = "cboPCMOR48";
            this.cboPCMOR48.ValueMember = "ItemValue";
            // 
            // panel850
            // 
            this.panel850.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel850.Controls.Add(this.btnPCMORSetting42);
            resources.ApplyResources(this.panel850, "panel850");
            this.panel850.Name = "panel850";
            // 
            // btnPCMORSetting42
            // 
            resources.ApplyResources(this.btnPCMORSetting42, "btnPCMORSetting42");
            this.btnPCMORSetting42.Name = "btnPCMORSetting42";
            this.btnPCMORSetting42.UseVisualStyleBackColor = true;
            // 
            // panel851
            // 
            this.panel851.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel851.Controls.Add(this.cboPCMOR43);
            resources.ApplyResources(this.panel851, "panel851");
            this.panel851.Name = "panel851";
            // 
            // cboPCMOR43
            // 
            this.cboPCMOR43.DisplayMember = "ItemName";
            this.cboPCMOR43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR43, "cboPCMOR43");
            this.cboPCMOR43.FormattingEnabled = true;
            this.cboPCMOR43.Name = "cboPCMOR43";
            this.cboPCMOR43.ValueMember = "ItemValue";
            // 
            // panel852
            // 
            this.panel852.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel852.Controls.Add(this.btnPCMORSetting43);
            resources.ApplyResources(this.panel852, "panel852");
            this.panel852.Name = "panel852";
            // 
            // btnPCMORSetting43
            // 
            resources.ApplyResources(this.btnPCMORSetting43, "btnPCMORSetting43");
            this.btnPCMORSetting43.Name = "btnPCMORSetting43";
            this.btnPCMORSetting43.UseVisualStyleBackColor = true;
            // 
            // panel853
            // 
            this.panel853.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel853.Controls.Add(this.cboPCMOR44);
            resources.ApplyResources(this.panel853, "panel853");
            this.panel853.Name = "panel853";
            // 
            // cboPCMOR44
            // 
            this.cboPCMOR44.DisplayMember = "ItemName";
            this.cboPCMOR44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR44, "cboPCMOR44");
            this.cboPCMOR44.FormattingEnabled = true;
            this.cboPCMOR44.Name = "cboPCMOR44";
            this.cboPCMOR44.ValueMember = "ItemValue";
            // 
            // panel854
            // 
            this.panel854.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel854.Controls.Add(this.btnPCMORSetting44);
            resources.ApplyResources(this.panel854, "panel854");
            this.panel854.Name = "panel854";
            // 
            // btnPCMORSetting44
            // 
            resources.ApplyResources(this.btnPCMORSetting44, "btnPCMORSetting44");
            this.btnPCMORSetting44.Name = "btnPCMORSetting44";
            this.btnPCMORSetting44.UseVisualStyleBackColor = true;
            // 
            // panel855
            // 
            this.panel855.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel855.Controls.Add(this.cboPCMOR45);
            resources.ApplyResources(this.panel855, "panel855");
            this.panel855.Name = "panel855";
            // 
            // cboPCMOR45
            // 
            this.cboPCMOR45.DisplayMember = "ItemName";
            this.cboPCMOR45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR45, "cboPCMOR45");
            this.cboPCMOR45.FormattingEnabled = true;
            this.cboPCMOR45.Name = "cboPCMOR45";
            this.cboPCMOR45.ValueMember = "ItemValue";
            // 
            // panel844
            // 
            this.panel844.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel844.Controls.Add(this.btnPCMORSetting39);
            resources.ApplyResources(this.panel844, "panel844");
            this.panel844.Name = "panel844";
            // 
            // btnPCMORSetting39
            // 
            resources.ApplyResources(this.btnPCMORSetting39, "btnPCMORSetting39");
            this.btnPCMORSetting39.Name = "btnPCMORSetting39";
            this.btnPCMORSetting39.UseVisualStyleBackColor = true;
            // 
            // panel845
            // 
            this.panel845.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel845.Controls.Add(this.cboPCMOR40);
            resources.ApplyResources(this.panel845, "panel845");
            this.panel845.Name = "panel845";
            // 
            // cboPCMOR40
            // 
            this.cboPCMOR40.DisplayMember = "ItemName";
            this.cboPCMOR40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR40, "cboPCMOR40");
            this.cboPCMOR40.FormattingEnabled = true;
            this.cboPCMOR40.Name = "cboPCMOR40";
            this.cboPCMOR40.ValueMember = "ItemValue";
            // 
            // panel846
            // 
            this.panel846.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel846.Controls.Add(this.btnPCMORSetting40);
            resources.ApplyResources(this.panel846, "panel846");
            this.panel846.Name = "panel846";
            // 
            // btnPCMORSetting40
            // 
            resources.ApplyResources(this.btnPCMORSetting40, "btnPCMORSetting40");
            this.btnPCMORSetting40.Name = "btnPCMORSetting40";
            this.btnPCMORSetting40.UseVisualStyleBackColor = true;
            // 
            // panel847
            // 
            this.panel847.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel847.Controls.Add(this.cboPCMOR41);
            resources.ApplyResources(this.panel847, "panel847");
            this.panel847.Name = "panel847";
            // 
            // cboPCMOR41
            // 
            this.cboPCMOR41.DisplayMember = "ItemName";
            this.cboPCMOR41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR41, "cboPCMOR41");
            this.cboPCMOR41.FormattingEnabled = true;
            this.cboPCMOR41.Name = "cboPCMOR41";
            this.cboPCMOR41.ValueMember = "ItemValue";
            // 
            // panel848
            // 
            this.panel848.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel848.Controls.Add(this.btnPCMORSetting41);
            resources.ApplyResources(this.panel848, "panel848");
            this.panel848.Name = "panel848";
            // 
            // btnPCMORSetting41
            // 
            resources.ApplyResources(this.btnPCMORSetting41, "btnPCMORSetting41");
            this.btnPCMORSetting41.Name = "btnPCMORSetting41";
            this.btnPCMORSetting41.UseVisualStyleBackColor = true;
            // 
            // panel849
            // 
            this.panel849.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel849.Controls.Add(this.cboPCMOR42);
            resources.ApplyResources(this.panel849, "panel849");
            this.panel849.Name = "panel849";
            // 
            // cboPCMOR42
            // 
            this.cboPCMOR42.DisplayMember = "ItemName";
            this.cboPCMOR42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR42, "cboPCMOR42");
            this.cboPCMOR42.FormattingEnabled = true;
            this.cboPCMOR42.Name = "cboPCMOR42";
            this.cboPCMOR42.ValueMember = "ItemValue";
            // 
            // panel838
            // 
            this.panel838.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel838.Controls.Add(this.btnPCMORSetting36);
            resources.ApplyResources(this.panel838, "panel838");
            this.panel838.Name = "panel838";
            // 
            // btnPCMORSetting36
            // 
            resources.ApplyResources(this.btnPCMORSetting36, "btnPCMORSetting36");
            this.btnPCMORSetting36.Name = "btnPCMORSetting36";
            this.btnPCMORSetting36.UseVisualStyleBackColor = true;
            // 
            // panel839
            // 
            this.panel839.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel839.Controls.Add(this.cboPCMOR37);
            resources.ApplyResources(this.panel839, "panel839");
            this.panel839.Name = "panel839";
            // 
            // cboPCMOR37
            // 
            this.cboPCMOR37.DisplayMember = "ItemName";
            this.cboPCMOR37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR37, "cboPCMOR37");
            this.cboPCMOR37.FormattingEnabled = true;
            this.cboPCMOR37.Name = "cboPCMOR37";
            this.cboPCMOR37.ValueMember = "ItemValue";
            // 
            // panel840
            // 
            this.panel840.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel840.Controls.Add(this.btnPCMORSetting37);
            resources.ApplyResources(this.panel840, "panel840");
            this.panel840.Name = "panel840";
            // 
            // btnPCMORSetting37
            // 
            resources.ApplyResources(this.btnPCMORSetting37, "btnPCMORSetting37");
            this.btnPCMORSetting37.Name = "btnPCMORSetting37";
            this.btnPCMORSetting37.UseVisualStyleBackColor = true;
            // 
            // panel841
            // 
            this.panel841.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel841.Controls.Add(this.cboPCMOR38);
            resources.ApplyResources(this.panel841, "panel841");
            this.panel841.Name = "panel841";
            // 
            // cboPCMOR38
            // 
            this.cboPCMOR38.DisplayMember = "ItemName";
            this.cboPCMOR38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR38, "cboPCMOR38");
            this.cboPCMOR38.FormattingEnabled = true;
            this.cboPCMOR38.Name = "cboPCMOR38";
            this.cboPCMOR38.ValueMember = "ItemValue";
            // 
            // panel842
            // 
            this.panel842.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel842.Controls.Add(this.btnPCMORSetting38);
            resources.ApplyResources(this.panel842, "panel842");
            this.panel842.Name = "panel842";
            // 
            // btnPCMORSetting38
            // 
            resources.ApplyResources(this.btnPCMORSetting38, "btnPCMORSetting38");
            this.btnPCMORSetting38.Name = "btnPCMORSetting38";
            this.btnPCMORSetting38.UseVisualStyleBackColor = true;
            // 
            // panel843
            // 
            this.panel843.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel843.Controls.Add(this.cboPCMOR39);
            resources.ApplyResources(this.panel843, "panel843");
            this.panel843.Name = "panel843";
            // 
            // cboPCMOR39
            // 
            this.cboPCMOR39.DisplayMember = "ItemName";
            this.cboPCMOR39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR39, "cboPCMOR39");
            this.cboPCMOR39.FormattingEnabled = true;
            this.cboPCMOR39.Name = "cboPCMOR39";
            this.cboPCMOR39.ValueMember = "ItemValue";
            // 
            // panel831
            // 
            this.panel831.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel831.Controls.Add(this.cboPCMOR33);
            resources.ApplyResources(this.panel831, "panel831");
            this.panel831.Name = "panel831";
            // 
            // cboPCMOR33
            // 
            this.cboPCMOR33.DisplayMember = "ItemName";
            this.cboPCMOR33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR33, "cboPCMOR33");
            this.cboPCMOR33.FormattingEnabled = true;
            this.cboPCMOR33.Name = "cboPCMOR33";
            this.cboPCMOR33.ValueMember = "ItemValue";
            // 
            // panel832
            // 
            this.panel832.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel832.Controls.Add(this.btnPCMORSetting33);
            resources.ApplyResources(this.panel832, "panel832");
            this.panel832.Name = "panel832";
            // 
            // btnPCMORSetting33
            // 
            resources.ApplyResources(this.btnPCMORSetting33, "btnPCMORSetting33");
            this.btnPCMORSetting33.Name = "btnPCMORSetting33";
            this.btnPCMORSetting33.UseVisualStyleBackColor = true;
            // 
            // panel833
            // 
            this.panel833.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel833.Controls.Add(this.cboPCMOR34);
            resources.ApplyResources(this.panel833, "panel833");
            this.panel833.Name = "panel833";
            // 
            // cboPCMOR34
            // 
            this.cboPCMOR34.DisplayMember = "ItemName";
            this.cboPCMOR34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR34, "cboPCMOR34");
            this.cboPCMOR34.FormattingEnabled = true;
            this.cboPCMOR34.Name = "cboPCMOR34";
            this.cboPCMOR34.ValueMember = "ItemValue";
            // 
            // panel834
            // 
            this.panel834.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel834.Controls.Add(this.btnPCMORSetting34);
            resources.ApplyResources(this.panel834, "panel834");
            this.panel834.Name = "panel834";
            // 
            // btnPCMORSetting34
            // 
            resources.ApplyResources(this.btnPCMORSetting34, "btnPCMORSetting34");
            this.btnPCMORSetting34.Name = "btnPCMORSetting34";
            this.btnPCMORSetting34.UseVisualStyleBackColor = true;
            // 
            // panel835
            // 
            this.panel835.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel835.Controls.Add(this.cboPCMOR35);
            resources.ApplyResources(this.panel835, "panel835");
            this.panel835.Name = "panel835";
            // 
            // cboPCMOR35
            // 
            this.cboPCMOR35.DisplayMember = "ItemName";
            this.cboPCMOR35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR35, "cboPCMOR35");
            this.cboPCMOR35.FormattingEnabled = true;
            this.cboPCMOR35.Name = "cboPCMOR35";
            this.cboPCMOR35.ValueMember = "ItemValue";
            // 
            // panel836
            // 
            this.panel836.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel836.Controls.Add(this.btnPCMORSetting35);
            resources.ApplyResources(this.panel836, "panel836");
            this.panel836.Name = "panel836";
            // 
            // btnPCMORSetting35
            // 
            resources.ApplyResources(this.btnPCMORSetting35, "btnPCMORSetting35");
            this.btnPCMORSetting35.Name = "btnPCMORSetting35";
            this.btnPCMORSetting35.UseVisualStyleBackColor = true;
            // 
            // panel837
            // 
            this.panel837.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel837.Controls.Add(this.cboPCMOR36);
            resources.ApplyResources(this.panel837, "panel837");
            this.panel837.Name = "panel837";
            // 
            // cboPCMOR36
            // 
            this.cboPCMOR36.DisplayMember = "ItemName";
            this.cboPCMOR36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR36, "cboPCMOR36");
            this.cboPCMOR36.FormattingEnabled = true;
            this.cboPCMOR36.Name = "cboPCMOR36";
            this.cboPCMOR36.ValueMember = "ItemValue";
            // 
            // lblTab3ColumnPCMORSetting
            // 
            this.lblTab3ColumnPCMORSetting.AutoEllipsis = true;
            this.lblTab3ColumnPCMORSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab3ColumnPCMORSetting, "lblTab3ColumnPCMORSetting");
            this.lblTab3ColumnPCMORSetting.ForeColor = System.Drawing.Color.White;
            this.lblTab3ColumnPCMORSetting.Name = "lblTab3ColumnPCMORSetting";
            // 
            // lblTab3ColumnPCMORTitle
            // 
            this.lblTab3ColumnPCMORTitle.AutoEllipsis = true;
            this.lblTab3ColumnPCMORTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab3ColumnPCMORTitle, "lblTab3ColumnPCMORTitle");
            this.lblTab3ColumnPCMORTitle.ForeColor = System.Drawing.Color.White;
            this.lblTab3ColumnPCMORTitle.Name = "lblTab3ColumnPCMORTitle";
            // 
            // panel750
            // 
            this.panel750.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel750.Controls.Add(this.cboAvRevisionTiming48);
            resources.ApplyResources(this.panel750, "panel750");
            this.panel750.Name = "panel750";
            // 
            // cboAvRevisionTiming48
            // 
            this.cboAvRevisionTiming48.DisplayMember = "ItemName";
            this.cboAvRevisionTiming48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming48, "cboAvRevisionTiming48");
            this.cboAvRevisionTiming48.FormattingEnabled = true;
            this.cboAvRevisionTiming48.Name = "cboAvRevisionTiming48";
            this.cboAvRevisionTiming48.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera48
            // 
            this.lblLinkageCamera48.AutoEllipsis = true;
            this.lblLinkageCamera48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera48, "lblLinkageCamera48");
            this.lblLinkageCamera48.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera48.Name = "lblLinkageCamera48";
            // 
            // panel749
            // 
            this.panel749.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel749.Controls.Add(this.cboAvRevisionTiming47);
            resources.ApplyResources(this.panel749, "panel749");
            this.panel749.Name = "panel749";
            // 
            // cboAvRevisionTiming47
            // 
            this.cboAvRevisionTiming47.DisplayMember = "ItemName";
            this.cboAvRevisionTiming47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming47, "cboAvRevisionTiming47");
            this.cboAvRevisionTiming47.FormattingEnabled = true;
            this.cboAvRevisionTiming47.Name = "cboAvRevisionTiming47";
            this.cboAvRevisionTiming47.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera47
            // 
            this.lblLinkageCamera47.AutoEllipsis = true;
            this.lblLinkageCamera47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera47, "lblLinkageCamera47");
            this.lblLinkageCamera47.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera47.Name = "lblLinkageCamera47";
            // 
            // panel748
            // 
            this.panel748.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel748.Controls.Add(this.cboAvRevisionTiming46);
            resources.ApplyResources(this.panel748, "panel748");
            this.panel748.Name = "panel748";
            // 
            // cboAvRevisionTiming46
            // 
            this.cboAvRevisionTiming46.DisplayMember = "ItemName";
            this.cboAvRevisionTiming46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming46, "cboAvRevisionTiming46");
            this.cboAvRevisionTiming46.FormattingEnabled = true;
            this.cboAvRevisionTiming46.Name = "cboAvRevisionTiming46";
            this.cboAvRevisionTiming46.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera46
            // 
            this.lblLinkageCamera46.AutoEllipsis = true;
            this.lblLinkageCamera46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera46, "lblLinkageCamera46");
            this.lblLinkageCamera46.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera46.Name = "lblLinkageCamera46";
            // 
            // panel747
            // 
            this.panel747.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel747.Controls.Add(this.cboAvRevisionTiming45);
            resources.ApplyResources(this.panel747, "panel747");
            this.panel747.Name = "panel747";
            // 
            // cboAvRevisionTiming45
            // 
            this.cboAvRevisionTiming45.DisplayMember = "ItemName";
            this.cboAvRevisionTiming45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming45, "cboAvRevisionTiming45");
            this.cboAvRevisionTiming45.FormattingEnabled = true;
            this.cboAvRevisionTiming45.Name = "cboAvRevisionTiming45";
            this.cboAvRevisionTiming45.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera45
            // 
            this.lblLinkageCamera45.AutoEllipsis = true;
            this.lblLinkageCamera45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera45, "lblLinkageCamera45");
            this.lblLinkageCamera45.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera45.Name = "lblLinkageCamera45";
            // 
            // panel746
            // 
            this.panel746.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel746.Controls.Add(this.cboAvRevisionTiming44);
            resources.ApplyResources(this.panel746, "panel746");
            this.panel746.Name = "panel746";
            // 
            // cboAvRevisionTiming44
            // 
            this.cboAvRevisionTiming44.DisplayMember = "ItemName";
            this.cboAvRevisionTiming44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming44, "cboAvRevisionTiming44");
            this.cboAvRevisionTiming44.FormattingEnabled = true;
            this.cboAvRevisionTiming44.Name = "cboAvRevisionTiming44";
            this.cboAvRevisionTiming44.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera44
            // 
            this.lblLinkageCamera44.AutoEllipsis = true;
            this.lblLinkageCamera44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera44, "lblLinkageCamera44");
            this.lblLinkageCamera44.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera44.Name = "lblLinkageCamera44";
            // 
            // panel745
            // 
            this.panel745.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel745.Controls.Add(this.cboAvRevisionTiming43);
            resources.ApplyResources(this.panel745, "panel745");
            this.panel745.Name = "panel745";
            // 
            // cboAvRevisionTiming43
            // 
            this.cboAvRevisionTiming43.DisplayMember = "ItemName";
            this.cboAvRevisionTiming43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming43, "cboAvRevisionTiming43");
            this.cboAvRevisionTiming43.FormattingEnabled = true;
            this.cboAvRevisionTiming43.Name = "cboAvRevisionTiming43";
            this.cboAvRevisionTiming43.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera43
            // 
            this.lblLinkageCamera43.AutoEllipsis = true;
            this.lblLinkageCamera43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera43, "lblLinkageCamera43");
            this.lblLinkageCamera43.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera43.Name = "lblLinkageCamera43";
            // 
            // panel744
            // 
            this.panel744.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel744.Controls.Add(this.cboAvRevisionTiming42);
            resources.ApplyResources(this.panel744, "panel744");
            this.panel744.Name = "panel744";
            // 
            // cboAvRevisionTiming42
            // 
            this.cboAvRevisionTiming42.DisplayMember = "ItemName";
            this.cboAvRevisionTiming42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming42, "cboAvRevisionTiming42");
            this.cboAvRevisionTiming42.FormattingEnabled = true;
            this.cboAvRevisionTiming42.Name = "cboAvRevisionTiming42";
            this.cboAvRevisionTiming42.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera42
            // 
            this.lblLinkageCamera42.AutoEllipsis = true;
            this.lblLinkageCamera42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera42, "lblLinkageCamera42");
            this.lblLinkageCamera42.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera42.Name = "lblLinkageCamera42";
            // 
            // panel743
            // 
            this.panel743.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel743.Controls.Add(this.cboAvRevisionTiming41);
            resources.ApplyResources(this.panel743, "panel743");
            this.panel743.Name = "panel743";
            // 
            // cboAvRevisionTiming41
            // 
            this.cboAvRevisionTiming41.DisplayMember = "ItemName";
            this.cboAvRevisionTiming41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming41, "cboAvRevisionTiming41");
            this.cboAvRevisionTiming41.FormattingEnabled = true;
            this.cboAvRevisionTiming41.Name = "cboAvRevisionTiming41";
            this.cboAvRevisionTiming41.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera41
            // 
            this.lblLinkageCamera41.AutoEllipsis = true;
            this.lblLinkageCamera41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera41, "lblLinkageCamera41");
            this.lblLinkageCamera41.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera41.Name = "lblLinkageCamera41";
            // 
            // panel742
            // 
            this.panel742.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel742.Controls.Add(this.cboAvRevisionTiming40);
            resources.ApplyResources(this.panel742, "panel742");
            this.panel742.Name = "panel742";
            // 
            // cboAvRevisionTiming40
            // 
            this.cboAvRevisionTiming40.DisplayMember = "ItemName";
            this.cboAvRevisionTiming40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming40, "cboAvRevisionTiming40");
            this.cboAvRevisionTiming40.FormattingEnabled = true;
            this.cboAvRevisionTiming40.Name = "cboAvRevisionTiming40";
            this.cboAvRevisionTiming40.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera40
            // 
            this.lblLinkageCamera40.AutoEllipsis = true;
            this.lblLinkageCamera40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera40, "lblLinkageCamera40");
            this.lblLinkageCamera40.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera40.Name = "lblLinkageCamera40";
            // 
            // panel741
            // 
            this.panel741.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel741.Controls.Add(this.cboAvRevisionTiming39);
            resources.ApplyResources(this.panel741, "panel741");
            this.panel741.Name = "panel741";
            // 
            // cboAvRevisionTiming39
            // 
            this.cboAvRevisionTiming39.DisplayMember = "ItemName";
            this.cboAvRevisionTiming39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming39, "cboAvRevisionTiming39");
            this.cboAvRevisionTiming39.FormattingEnabled = true;
            this.cboAvRevisionTiming39.Name = "cboAvRevisionTiming39";
            this.cboAvRevisionTiming39.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera39
            // 
            this.lblLinkageCamera39.AutoEllipsis = true;
            this.lblLinkageCamera39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera39, "lblLinkageCamera39");
            this.lblLinkageCamera39.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera39.Name = "lblLinkageCamera39";
            // 
            // panel740
            // 
            this.panel740.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel740.Controls.Add(this.cboAvRevisionTiming38);
            resources.ApplyResources(this.panel740, "panel740");
            this.panel740.Name = "panel740";
            // 
            // cboAvRevisionTiming38
            // 
            this.cboAvRevisionTiming38.DisplayMember = "ItemName";
            this.cboAvRevisionTiming38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming38, "cboAvRevisionTiming38");
            this.cboAvRevisionTiming38.FormattingEnabled = true;
            this.cboAvRevisionTiming38.Name = "cboAvRevisionTiming38";
            this.cboAvRevisionTiming38.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera38
            // 
            this.lblLinkageCamera38.AutoEllipsis = true;
            this.lblLinkageCamera38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera38, "lblLinkageCamera38");
            this.lblLinkageCamera38.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera38.Name = "lblLinkageCamera38";
            // 
            // panel739
            // 
            this.panel739.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel739.Controls.Add(this.cboAvRevisionTiming37);
            resources.ApplyResources(this.panel739, "panel739");
            this.panel739.Name = "panel739";
            // 
            // cboAvRevisionTiming37
            // 
            this.cboAvRevisionTiming37.DisplayMember = "ItemName";
            this.cboAvRevisionTiming37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming37, "cboAvRevisionTiming37");
            this.cboAvRevisionTiming37.FormattingEnabled = true;
            this.cboAvRevisionTiming37.Name = "cboAvRevisionTiming37";
            this.cboAvRevisionTiming37.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera37
            // 
            this.lblLinkageCamera37.AutoEllipsis = true;
            this.lblLinkageCamera37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera37, "lblLinkageCamera37");
            this.lblLinkageCamera37.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera37.Name = "lblLinkageCamera37";
            // 
            // panel738
            // 
            this.panel738.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel738.Controls.Add(this.cboAvRevisionTiming36);
            resources.ApplyResources(this.panel738, "panel738");
            this.panel738.Name = "panel738";
            // 
            // cboAvRevisionTiming36
            // 
            this.cboAvRevisionTiming36.DisplayMember = "ItemName";
            this.cboAvRevisionTiming36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming36, "cboAvRevisionTiming36");
            this.cboAvRevisionTiming36.FormattingEnabled = true;
            this.cboAvRevisionTiming36.Name = "cboAvRevisionTiming36";
            this.cboAvRevisionTiming36.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera36
            // 
            this.lblLinkageCamera36.AutoEllipsis = true;
            this.lblLinkageCamera36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera36, "lblLinkageCamera36");
            this.lblLinkageCamera36.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera36.Name = "lblLinkageCamera36";
            // 
            // panel737
            // 
            this.panel737.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel737.Controls.Add(this.cboAvRevisionTiming35);
            resources.ApplyResources(this.panel737, "panel737");
            this.panel737.Name = "panel737";
            // 
            // cboAvRevisionTiming35
            // 
            this.cboAvRevisionTiming35.DisplayMember = "ItemName";
            this.cboAvRevisionTiming35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming35, "cboAvRevisionTiming35");
            this.cboAvRevisionTiming35.FormattingEnabled = true;
            this.cboAvRevisionTiming35.Name = "cboAvRevisionTiming35";
            this.cboAvRevisionTiming35.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera35
            // 
            this.lblLinkageCamera35.AutoEllipsis = true;
            this.lblLinkageCamera35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera35, "lblLinkageCamera35");
            this.lblLinkageCamera35.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera35.Name = "lblLinkageCamera35";
            // 
            // panel736
            // 
            this.panel736.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel736.Controls.Add(this.cboAvRevisionTiming34);
            resources.ApplyResources(this.panel736, "panel736");
            this.panel736.Name = "panel736";
            // 
            // cboAvRevisionTiming34
            // 
            this.cboAvRevisionTiming34.DisplayMember = "ItemName";
            this.cboAvRevisionTiming34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming34, "cboAvRevisionTiming34");
            this.cboAvRevisionTiming34.FormattingEnabled = true;
            this.cboAvRevisionTiming34.Name = "cboAvRevisionTiming34";
            this.cboAvRevisionTiming34.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera34
            // 
            this.lblLinkageCamera34.AutoEllipsis = true;
            this.lblLinkageCamera34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera34, "lblLinkageCamera34");
            this.lblLinkageCamera34.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera34.Name = "lblLinkageCamera34";
            // 
            // panel735
            // 
            this.panel735.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel735.Controls.Add(this.cboAvRevisionTiming33);
            resources.ApplyResources(this.panel735, "panel735");
            this.panel735.Name = "panel735";
            // 
            // cboAvRevisionTiming33
            // 
            this.cboAvRevisionTiming33.DisplayMember = "ItemName";
            this.cboAvRevisionTiming33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming33, "cboAvRevisionTiming33");
            this.cboAvRevisionTiming33.FormattingEnabled = true;
            this.cboAvRevisionTiming33.Name = "cboAvRevisionTiming33";
            this.cboAvRevisionTiming33.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera33
            // 
            this.lblLinkageCamera33.AutoEllipsis = true;
            this.lblLinkageCamera33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera33, "lblLinkageCamera33");
            this.lblLinkageCamera33.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera33.Name = "lblLinkageCamera33";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // panel671
            // 
            this.panel671.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel671.Controls.Add(this.cboMikami33);
            resources.ApplyResources(this.panel671, "panel671");
            this.panel671.Name = "panel671";
            // 
            // cboMikami33
            // 
            this.cboMikami33.DisplayMember = "ItemName";
            this.cboMikami33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami33, "cboMikami33");
            this.cboMikami33.FormattingEnabled = true;
            this.cboMikami33.Name = "cboMikami33";
            this.cboMikami33.ValueMember = "ItemValue";
            // 
            // panel672
            // 
            this.panel672.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel672.Controls.Add(this.cboMikami34);
            resources.ApplyResources(this.panel672, "panel672");
            this.panel672.Name = "panel672";
            // 
            // cboMikami34
            // 
            this.cboMikami34.DisplayMember = "ItemName";
            this.cboMikami34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami34, "cboMikami34");
            this.cboMikami34.FormattingEnabled = true;
            this.cboMikami34.Name = "cboMikami34";
            this.cboMikami34.ValueMember = "ItemValue";
            // 
            // panel673
            // 
            this.panel673.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel673.Controls.Add(this.cboMikami35);
            resources.ApplyResources(this.panel673, "panel673");
            this.panel673.Name = "panel673";
            // 
            // cboMikami35
            // 
            this.cboMikami35.DisplayMember = "ItemName";
            this.cboMikami35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami35, "cboMikami35");
            this.cboMikami35.FormattingEnabled = true;
            this.cboMikami35.Name = "cboMikami35";
            this.cboMikami35.ValueMember = "ItemValue";
            // 
            // panel674
            // 
            this.panel674.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel674.Controls.Add(this.cboMikami36);
            resources.ApplyResources(this.panel674, "panel674");
            this.panel674.Name = "panel674";
            // 
            // cboMikami36
            // 
            this.cboMikami36.DisplayMember = "ItemName";
            this.cboMikami36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami36, "cboMikami36");
            this.cboMikami36.FormattingEnabled = true;
            this.cboMikami36.Name = "cboMikami36";
            this.cboMikami36.ValueMember = "ItemValue";
            // 
            // panel675
            // 
            this.panel675.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel675.Controls.Add(this.cboMikami37);
            resources.ApplyResources(this.panel675, "panel675");
            this.panel675.Name = "panel675";
            // 
            // cboMikami37
            // 
            this.cboMikami37.DisplayMember = "ItemName";
            this.cboMikami37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami37, "cboMikami37");
            this.cboMikami37.FormattingEnabled = true;
            this.cboMikami37.Name = "cboMikami37";
            this.cboMikami37.ValueMember = "ItemValue";
            // 
            // panel676
            // 
            this.panel676.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel676.Controls.Add(this.cboMikami38);
            resources.ApplyResources(this.panel676, "panel676");
            this.panel676.Name = "panel676";
            // 
            // cboMikami38
            // 
            this.cboMikami38.DisplayMember = "ItemName";
            this.cboMikami38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami38, "cboMikami38");
            this.cboMikami38.FormattingEnabled = true;
            this.cboMikami38.Name = "cboMikami38";
            this.cboMikami38.ValueMember = "ItemValue";
            // 
            // panel677
            // 
            this.panel677.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel677.Controls.Add(this.cboMikami39);
            resources.ApplyResources(this.panel677, "panel677");
            this.panel677.Name = "panel677";
            // 
            // cboMikami39
            // 
            this.cboMikami39.DisplayMember = "ItemName";
            this.cboMikami39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami39, "cboMikami39");
            this.cboMikami39.FormattingEnabled = true;
            this.cboMikami39.Name = "cboMikami39";
            this.cboMikami39.ValueMember = "ItemValue";
            // 
            // panel678
            // 
            this.panel678.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel678.Controls.Add(this.cboMikami40);
            resources.ApplyResources(this.panel678, "panel678");
            this.panel678.Name = "panel678";
            // 
            // cboMikami40
            // 
            this.cboMikami40.DisplayMember = "ItemName";
            this.cboMikami40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami40, "cboMikami40");
            this.cboMikami40.FormattingEnabled = true;
            this.cboMikami40.Name = "cboMikami40";
            this.cboMikami40.ValueMember = "ItemValue";
            // 
            // panel679
            // 
            this.panel679.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel679.Controls.Add(this.cboMikami41);
            resources.ApplyResources(this.panel679, "panel679");
            this.panel679.Name = "panel679";
            // 
            // cboMikami41
            // 
            this.cboMikami41.DisplayMember = "ItemName";
            this.cboMikami41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami41, "cboMikami41");
            this.cboMikami41.FormattingEnabled = true;
            this.cboMikami41.Name = "cboMikami41";
            this.cboMikami41.ValueMember = "ItemValue";
            // 
            // panel680
            // 
            this.panel680.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel680.Controls.Add(this.cboMikami42);
            resources.ApplyResources(this.panel680, "panel680");
            this.panel680.Name = "panel680";
            // 
            // cboMikami42
            // 
            this.cboMikami42.DisplayMember = "ItemName";
            this.cboMikami42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami42, "cboMikami42");
            this.cboMikami42.FormattingEnabled = true;
            this.cboMikami42.Name = "cboMikami42";
            this.cboMikami42.ValueMember = "ItemValue";
            // 
            // panel681
            // 
            this.panel681.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel681.Controls.Add(this.cboMikami43);
            resources.ApplyResources(this.panel681, "panel681");
            this.panel681.Name = "panel681";
            // 
            // cboMikami43
            // 
            this.cboMikami43.DisplayMember = "ItemName";
            this.cboMikami43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami43, "cboMikami43");
            this.cboMikami43.FormattingEnabled = true;
            this.cboMikami43.Name = "cboMikami43";
            this.cboMikami43.ValueMember = "ItemValue";
            // 
            // panel682
            // 
            this.panel682.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel682.Controls.Add(this.cboMikami44);
            resources.ApplyResources(this.panel682, "panel682");
            this.panel682.Name = "panel682";
            // 
            // cboMikami44
            // 
            this.cboMikami44.DisplayMember = "ItemName";
            this.cboMikami44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami44, "cboMikami44");
            this.cboMikami44.FormattingEnabled = true;
            this.cboMikami44.Name = "cboMikami44";
            this.cboMikami44.ValueMember = "ItemValue";
            // 
            // panel683
            // 
            this.panel683.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel683.Controls.Add(this.cboMikami45);
            resources.ApplyResources(this.panel683, "panel683");
            this.panel683.Name = "panel683";
            // 
            // cboMikami45
            // 
            this.cboMikami45.DisplayMember = "ItemName";
            this.cboMikami45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami45, "cboMikami45");
            this.cboMikami45.FormattingEnabled = true;
            this.cboMikami45.Name = "cboMikami45";
            this.cboMikami45.ValueMember = "ItemValue";
            // 
            // panel684
            // 
            this.panel684.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel684.Controls.Add(this.cboMikami46);
            resources.ApplyResources(this.panel684, "panel684");
            this.panel684.Name = "panel684";
            // 
            // cboMikami46
            // 
            this.cboMikami46.DisplayMember = "ItemName";
            this.cboMikami46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami46, "cboMikami46");
            this.cboMikami46.FormattingEnabled = true;
            this.cboMikami46.Name = "cboMikami46";
            this.cboMikami46.ValueMember = "ItemValue";
            // 
            // panel685
            // 
            this.panel685.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel685.Controls.Add(this.cboMikami47);
            resources.ApplyResources(this.panel685, "panel685");
            this.panel685.Name = "panel685";
            // 
            // cboMikami47
            // 
            this.cboMikami47.DisplayMember = "ItemName";
            this.cboMikami47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami47, "cboMikami47");
            this.cboMikami47.FormattingEnabled = true;
            this.cboMikami47.Name = "cboMikami47";
            this.cboMikami47.ValueMember = "ItemValue";
            // 
            // panel686
            // 
            this.panel686.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel686.Controls.Add(this.cboMikami48);
            resources.ApplyResources(this.panel686, "panel686");
            this.panel686.Name = "panel686";
            // 
            // cboMikami48
            // 
            this.cboMikami48.DisplayMember = "ItemName";
            this.cboMikami48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami48, "cboMikami48");
            this.cboMikami48.FormattingEnabled = true;
            this.cboMikami48.Name = "cboMikami48";
            this.cboMikami48.ValueMember = "ItemValue";
            // 
            // lblTab3ColumnMikami
            // 
            this.lblTab3ColumnMikami.AutoEllipsis = true;
            this.lblTab3ColumnMikami.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab3ColumnMikami, "lblTab3ColumnMikami");
            this.lblTab3ColumnMikami.ForeColor = System.Drawing.Color.White;
            this.lblTab3ColumnMikami.Name = "lblTab3ColumnMikami";
            // 
            // panel622
            // 
            this.panel622.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel622.Controls.Add(this.cboAutoTracking48);
            resources.ApplyResources(this.panel622, "panel622");
            this.panel622.Name = "panel622";
            // 
            // cboAutoTracking48
            // 
            this.cboAutoTracking48.DisplayMember = "ItemName";
            this.cboAutoTracking48.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking48, "cboAutoTracking48");
            this.cboAutoTracking48.FormattingEnabled = true;
            this.cboAutoTracking48.Name = "cboAutoTracking48";
            this.cboAutoTracking48.ValueMember = "ItemValue";
            // 
            // panel621
            // 
            this.panel621.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel621.Controls.Add(this.cboAutoTracking47);
            resources.ApplyResources(this.panel621, "panel621");
            this.panel621.Name = "panel621";
            // 
            // cboAutoTracking47
            // 
            this.cboAutoTracking47.DisplayMember = "ItemName";
            this.cboAutoTracking47.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking47, "cboAutoTracking47");
            this.cboAutoTracking47.FormattingEnabled = true;
            this.cboAutoTracking47.Name = "cboAutoTracking47";
            this.cboAutoTracking47.ValueMember = "ItemValue";
            // 
            // panel620
            // 
            this.panel620.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel620.Controls.Add(this.cboAutoTracking46);
            resources.ApplyResources(this.panel620, "panel620");
            this.panel620.Name = "panel620";
            // 
            // cboAutoTracking46
            // 
            this.cboAutoTracking46.DisplayMember = "ItemName";
            this.cboAutoTracking46.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking46, "cboAutoTracking46");
            this.cboAutoTracking46.FormattingEnabled = true;
            this.cboAutoTracking46.Name = "cboAutoTracking46";
            this.cboAutoTracking46.ValueMember = "ItemValue";
            // 
            // panel619
            // 
            this.panel619.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel619.Controls.Add(this.cboAutoTracking45);
            resources.ApplyResources(this.panel619, "panel619");
            this.panel619.Name = "panel619";
            // 
            // cboAutoTracking45
            // 
            this.cboAutoTracking45.DisplayMember = "ItemName";
            this.cboAutoTracking45.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking45, "cboAutoTracking45");
            this.cboAutoTracking45.FormattingEnabled = true;
            this.cboAutoTracking45.Name = "cboAutoTracking45";
            this.cboAutoTracking45.ValueMember = "ItemValue";
            // 
            // panel618
            // 
            this.panel618.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel618.Controls.Add(this.cboAutoTracking44);
            resources.ApplyResources(this.panel618, "panel618");
            this.panel618.Name = "panel618";
            // 
            // cboAutoTracking44
            // 
            this.cboAutoTracking44.DisplayMember = "ItemName";
            this.cboAutoTracking44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking44, "cboAutoTracking44");
            this.cboAutoTracking44.FormattingEnabled = true;
            this.cboAutoTracking44.Name = "cboAutoTracking44";
            this.cboAutoTracking44.ValueMember = "ItemValue";
            // 
            // panel617
            // 
            this.panel617.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel617.Controls.Add(this.cboAutoTracking43);
            resources.ApplyResources(this.panel617, "panel617");
            this.panel617.Name = "panel617";
            // 
            // cboAutoTracking43
            // 
            this.cboAutoTracking43.DisplayMember = "ItemName";
            this.cboAutoTracking43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking43, "cboAutoTracking43");
            this.cboAutoTracking43.FormattingEnabled = true;
            this.cboAutoTracking43.Name = "cboAutoTracking43";
            this.cboAutoTracking43.ValueMember = "ItemValue";
            // 
            // panel616
            // 
            this.panel616.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel616.Controls.Add(this.cboAutoTracking42);
            resources.ApplyResources(this.panel616, "panel616");
            this.panel616.Name = "panel616";
            // 
            // cboAutoTracking42
            // 
            this.cboAutoTracking42.DisplayMember = "ItemName";
            this.cboAutoTracking42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking42, "cboAutoTracking42");
            this.cboAutoTracking42.FormattingEnabled = true;
            this.cboAutoTracking42.Name = "cboAutoTracking42";
            this.cboAutoTracking42.ValueMember = "ItemValue";
            // 
            // panel615
            // 
            this.panel615.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel615.Controls.Add(this.cboAutoTracking41);
            resources.ApplyResources(this.panel615, "panel615");
            this.panel615.Name = "panel615";
            // 
            // cboAutoTracking41
            // 
            this.cboAutoTracking41.DisplayMember = "ItemName";
            this.cboAutoTracking41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking41, "cboAutoTracking41");
            this.cboAutoTracking41.FormattingEnabled = true;
            this.cboAutoTracking41.Name = "cboAutoTracking41";
            this.cboAutoTracking41.ValueMember = "ItemValue";
            // 
            // panel614
            // 
            this.panel614.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel614.Controls.Add(this.cboAutoTracking40);
            resources.ApplyResources(this.panel614, "panel614");
            this.panel614.Name = "panel614";
            // 
            // cboAutoTracking40
            // 
            this.cboAutoTracking40.DisplayMember = "ItemName";
            this.cboAutoTracking40.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking40, "cboAutoTracking40");
            this.cboAutoTracking40.FormattingEnabled = true;
            this.cboAutoTracking40.Name = "cboAutoTracking40";
            this.cboAutoTracking40.ValueMember = "ItemValue";
            // 
            // panel613
            // 
            this.panel613.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel613.Controls.Add(this.cboAutoTracking39);
            resources.ApplyResources(this.panel613, "panel613");
            this.panel613.Name = "panel613";
            // 
            // cboAutoTracking39
            // 
            this.cboAutoTracking39.DisplayMember = "ItemName";
            this.cboAutoTracking39.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking39, "cboAutoTracking39");
            this.cboAutoTracking39.FormattingEnabled = true;
            this.cboAutoTracking39.Name = "cboAutoTracking39";
            this.cboAutoTracking39.ValueMember = "ItemValue";
            // 
            // panel612
            // 
            this.panel612.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel612.Controls.Add(this.cboAutoTracking38);
            resources.ApplyResources(this.panel612, "panel612");
            this.panel612.Name = "panel612";
            // 
            // cboAutoTracking38
            // 
            this.cboAutoTracking38.DisplayMember = "ItemName";
            this.cboAutoTracking38.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking38, "cboAutoTracking38");
            this.cboAutoTracking38.FormattingEnabled = true;
            this.cboAutoTracking38.Name = "cboAutoTracking38";
            this.cboAutoTracking38.ValueMember = "ItemValue";
            // 
            // panel611
            // 
            this.panel611.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel611.Controls.Add(this.cboAutoTracking37);
            resources.ApplyResources(this.panel611, "panel611");
            this.panel611.Name = "panel611";
            // 
            // cboAutoTracking37
            // 
            this.cboAutoTracking37.DisplayMember = "ItemName";
            this.cboAutoTracking37.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking37, "cboAutoTracking37");
            this.cboAutoTracking37.FormattingEnabled = true;
            this.cboAutoTracking37.Name = "cboAutoTracking37";
            this.cboAutoTracking37.ValueMember = "ItemValue";
            // 
            // panel610
            // 
            this.panel610.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel610.Controls.Add(this.cboAutoTracking36);
            resources.ApplyResources(this.panel610, "panel610");
            this.panel610.Name = "panel610";
            // 
            // cboAutoTracking36
            // 
            this.cboAutoTracking36.DisplayMember = "ItemName";
            this.cboAutoTracking36.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking36, "cboAutoTracking36");
            this.cboAutoTracking36.FormattingEnabled = true;
            this.cboAutoTracking36.Name = "cboAutoTracking36";
            this.cboAutoTracking36.ValueMember = "ItemValue";
            // 
            // panel609
            // 
            this.panel609.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel609.Controls.Add(this.cboAutoTracking35);
            resources.ApplyResources(this.panel609, "panel609");
            this.panel609.Name = "panel609";
            // 
            // cboAutoTracking35
            // 
            this.cboAutoTracking35.DisplayMember = "ItemName";
            this.cboAutoTracking35.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking35, "cboAutoTracking35");
            this.cboAutoTracking35.FormattingEnabled = true;
            this.cboAutoTracking35.Name = "cboAutoTracking35";
            this.cboAutoTracking35.ValueMember = "ItemValue";
            // 
            // panel608
            // 
            this.panel608.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel608.Controls.Add(this.cboAutoTracking34);
            resources.ApplyResources(this.panel608, "panel608");
            this.panel608.Name = "panel608";
            // 
            // cboAutoTracking34
            // 
            this.cboAutoTracking34.DisplayMember = "ItemName";
            this.cboAutoTracking34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking34, "cboAutoTracking34");
            this.cboAutoTracking34.FormattingEnabled = true;
            this.cboAutoTracking34.Name = "cboAutoTracking34";
            this.cboAutoTracking34.ValueMember = "ItemValue";
            // 
            // panel607
            // 
            this.panel607.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel607.Controls.Add(this.cboAutoTracking33);
            resources.ApplyResources(this.panel607, "panel607");
            this.panel607.Name = "panel607";
            // 
            // cboAutoTracking33
            // 
            this.cboAutoTracking33.DisplayMember = "ItemName";
            this.cboAutoTracking33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking33, "cboAutoTracking33");
            this.cboAutoTracking33.FormattingEnabled = true;
            this.cboAutoTracking33.Name = "cboAutoTracking33";
            this.cboAutoTracking33.ValueMember = "ItemValue";
            // 
            // lblTab3ColumnAutoTracking
            // 
            this.lblTab3ColumnAutoTracking.AutoEllipsis = true;
            this.lblTab3ColumnAutoTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab3ColumnAutoTracking, "lblTab3ColumnAutoTracking");
            this.lblTab3ColumnAutoTracking.ForeColor = System.Drawing.Color.White;
            this.lblTab3ColumnAutoTracking.Name = "lblTab3ColumnAutoTracking";
            // 
            // panel558
            // 
            this.panel558.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel558.Controls.Add(this.txtIpAddress48);
            resources.ApplyResources(this.panel558, "panel558");
            this.panel558.Name = "panel558";
            // 
            // txtIpAddress48
            // 
            resources.ApplyResources(this.txtIpAddress48, "txtIpAddress48");
            this.txtIpAddress48.Name = "txtIpAddress48";
            // 
            // panel557
            // 
            this.panel557.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel557.Controls.Add(this.txtIpAddress47);
            resources.ApplyResources(this.panel557, "panel557");
            this.panel557.Name = "panel557";
            // 
            // txtIpAddress47
            // 
            resources.ApplyResources(this.txtIpAddress47, "txtIpAddress47");
            this.txtIpAddress47.Name = "txtIpAddress47";
            // 
            // panel556
            // 
            this.panel556.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel556.Controls.Add(this.txtIpAddress46);
            resources.ApplyResources(this.panel556, "panel556");
            this.panel556.Name = "panel556";
            // 
            // txtIpAddress46
            // 
            resources.ApplyResources(this.txtIpAddress46, "txtIpAddress46");
            this.txtIpAddress46.Name = "txtIpAddress46";
            // 
            // panel555
            // 
            this.panel555.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel555.Controls.Add(this.txtIpAddress45);
            resources.ApplyResources(this.panel555, "panel555");
            this.panel555.Name = "panel555";
            // 
            // txtIpAddress45
            // 
            resources.ApplyResources(this.txtIpAddress45, "txtIpAddress45");
            this.txtIpAddress45.Name = "txtIpAddress45";
            // 
            // panel554
            // 
            this.panel554.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel554.Controls.Add(this.txtIpAddress44);
            resources.ApplyResources(this.panel554, "panel554");
            this.panel554.Name = "panel554";
            // 
            // txtIpAddress44
            // 
            resources.ApplyResources(this.txtIpAddress44, "txtIpAddress44");
            this.txtIpAddress44.Name = "txtIpAddress44";
            // 
            // panel553
            // 
            this.panel553.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel553.Controls.Add(this.txtIpAddress43);
            resources.ApplyResources(this.panel553, "panel553");
            this.panel553.Name = "panel553";
            // 
            // txtIpAddress43
            // 
            resources.ApplyResources(this.txtIpAddress43, "txtIpAddress43");
            this.txtIpAddress43.Name = "txtIpAddress43";
            // 
            // panel552
            // 
            this.panel552.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel552.Controls.Add(this.txtIpAddress42);
            resources.ApplyResources(this.panel552, "panel552");
            this.panel552.Name = "panel552";
            // 
            // txtIpAddress42
            // 
            resources.ApplyResources(this.txtIpAddress42, "txtIpAddress42");
            this.txtIpAddress42.Name = "txtIpAddress42";
            // 
            // panel551
            // 
            this.panel551.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel551.Controls.Add(this.txtIpAddress41);
            resources.ApplyResources(this.panel551, "panel551");
            this.panel551.Name = "panel551";
            // 
            // txtIpAddress41
            // 
            resources.ApplyResources(this.txtIpAddress41, "txtIpAddress41");
            this.txtIpAddress41.Name = "txtIpAddress41";
            // 
            // panel550
            // 
            this.panel550.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel550.Controls.Add(this.txtIpAddress40);
            resources.ApplyResources(this.panel550, "panel550");
            this.panel550.Name = "panel550";
            // 
            // txtIpAddress40
            // 
            resources.ApplyResources(this.txtIpAddress40, "txtIpAddress40");
        }
    }
}
