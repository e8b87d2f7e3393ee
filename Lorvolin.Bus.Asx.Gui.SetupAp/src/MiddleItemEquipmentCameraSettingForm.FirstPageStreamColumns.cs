/*
 * Sets colours, data-binding members and resource-driven layout for rows of settings controls.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        /// <summary>
        /// Combo boxes show each bound item's ItemName and return its ItemValue.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            
            // cboMikami14
            resources.ApplyResources(this.cboMikami14, "cboMikami14");
            this.cboMikami14.FormattingEnabled = true;
            this.cboMikami14.Name = "cboMikami14";
            this.cboMikami14.ValueMember = "ItemValue";

            // panel653
            this.panel653.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel653.Controls.Add(this.cboMikami15);
            resources.ApplyResources(this.panel653, "panel653");
            this.panel653.Name = "panel653";

            // cboMikami15
            this.cboMikami15.DisplayMember = "ItemName";
            this.cboMikami15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami15, "cboMikami15");
            this.cboMikami15.FormattingEnabled = true;
            this.cboMikami15.Name = "cboMikami15";
            this.cboMikami15.ValueMember = "ItemValue";

            // panel654
            this.panel654.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel654.Controls.Add(this.cboMikami16);
            resources.ApplyResources(this.panel654, "panel654");
            this.panel654.Name = "panel654";

            // cboMikami16
            this.cboMikami16.DisplayMember = "ItemName";
            this.cboMikami16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami16, "cboMikami16");
            this.cboMikami16.FormattingEnabled = true;
            this.cboMikami16.Name = "cboMikami16";
            this.cboMikami16.ValueMember = "ItemValue";

            // lblTab1ColumnMikami
            this.lblTab1ColumnMikami.AutoEllipsis = true;
            this.lblTab1ColumnMikami.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))),
                ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab1ColumnMikami, "lblTab1ColumnMikami");
            this.lblTab1ColumnMikami.ForeColor = System.Drawing.Color.White;
            this.lblTab1ColumnMikami.Name = "lblTab1ColumnMikami";

            // panel590
            this.panel590.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel590.Controls.Add(this.cboAutoTracking16);
            resources.ApplyResources(this.panel590, "panel590");
            this.panel590.Name = "panel590";

            // cboAutoTracking16
            this.cboAutoTracking16.DisplayMember = "ItemName";
            this.cboAutoTracking16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking16, "cboAutoTracking16");
            this.cboAutoTracking16.FormattingEnabled = true;
            this.cboAutoTracking16.Name = "cboAutoTracking16";
            this.cboAutoTracking16.ValueMember = "ItemValue";

            // panel589
            this.panel589.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel589.Controls.Add(this.cboAutoTracking15);
            resources.ApplyResources(this.panel589, "panel589");
            this.panel589.Name = "panel589";

            // cboAutoTracking15
            this.cboAutoTracking15.DisplayMember = "ItemName";
            this.cboAutoTracking15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking15, "cboAutoTracking15");
            this.cboAutoTracking15.FormattingEnabled = true;
            this.cboAutoTracking15.Name = "cboAutoTracking15";
            this.cboAutoTracking15.ValueMember = "ItemValue";

            // panel588
            this.panel588.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel588.Controls.Add(this.cboAutoTracking14);
            resources.ApplyResources(this.panel588, "panel588");
            this.panel588.Name = "panel588";

            // cboAutoTracking14
            this.cboAutoTracking14.DisplayMember = "ItemName";
            this.cboAutoTracking14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking14, "cboAutoTracking14");
            this.cboAutoTracking14.FormattingEnabled = true;
            this.cboAutoTracking14.Name = "cboAutoTracking14";
            this.cboAutoTracking14.ValueMember = "ItemValue";

            // panel587
            this.panel587.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel587.Controls.Add(this.cboAutoTracking13);
            resources.ApplyResources(this.panel587, "panel587");
            this.panel587.Name = "panel587";

            // cboAutoTracking13
            this.cboAutoTracking13.DisplayMember = "ItemName";
            this.cboAutoTracking13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking13, "cboAutoTracking13");
            this.cboAutoTracking13.FormattingEnabled = true;
            this.cboAutoTracking13.Name = "cboAutoTracking13";
            this.cboAutoTracking13.ValueMember = "ItemValue";

            // panel586
            this.panel586.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel586.Controls.Add(this.cboAutoTracking12);
            resources.ApplyResources(this.panel586, "panel586");
            this.panel586.Name = "panel586";

            // cboAutoTracking12
            this.cboAutoTracking12.DisplayMember = "ItemName";
            this.cboAutoTracking12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking12, "cboAutoTracking12");
            this.cboAutoTracking12.FormattingEnabled = true;
            this.cboAutoTracking12.Name = "cboAutoTracking12";
            this.cboAutoTracking12.ValueMember = "ItemValue";

            // panel585
            this.panel585.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel585.Controls.Add(this.cboAutoTracking11);
            resources.ApplyResources(this.panel585, "panel585");
            this.panel585.Name = "panel585";

            // cboAutoTracking11
            this.cboAutoTracking11.DisplayMember = "ItemName";
            this.cboAutoTracking11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking11, "cboAutoTracking11");
            this.cboAutoTracking11.FormattingEnabled = true;
            this.cboAutoTracking11.Name = "cboAutoTracking11";
            this.cboAutoTracking11.ValueMember = "ItemValue";

            // panel584
            this.panel584.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel584.Controls.Add(this.cboAutoTracking10);
            resources.ApplyResources(this.panel584, "panel584");
            this.panel584.Name = "panel584";

            // cboAutoTracking10
            this.cboAutoTracking10.DisplayMember = "ItemName";
            this.cboAutoTracking10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking10, "cboAutoTracking10");
            this.cboAutoTracking10.FormattingEnabled = true;
            this.cboAutoTracking10.Name = "cboAutoTracking10";
            this.cboAutoTracking10.ValueMember = "ItemValue";

            // panel583
            this.panel583.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel583.Controls.Add(this.cboAutoTracking09);
            resources.ApplyResources(this.panel583, "panel583");
            this.panel583.Name = "panel583";

            // cboAutoTracking09
            this.cboAutoTracking09.DisplayMember = "ItemName";
            this.cboAutoTracking09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking09, "cboAutoTracking09");
            this.cboAutoTracking09.FormattingEnabled = true;
            this.cboAutoTracking09.Name = "cboAutoTracking09";
            this.cboAutoTracking09.ValueMember = "ItemValue";

            // panel582
            this.panel582.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel582.Controls.Add(this.cboAutoTracking08);
            resources.ApplyResources(this.panel582, "panel582");
            this.panel582.Name = "panel582";

            // cboAutoTracking08
            this.cboAutoTracking08.DisplayMember = "ItemName";
            this.cboAutoTracking08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking08, "cboAutoTracking08");
            this.cboAutoTracking08.FormattingEnabled = true;
            this.cboAutoTracking08.Name = "cboAutoTracking08";
            this.cboAutoTracking08.ValueMember = "ItemValue";

            // panel581
            this.panel581.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel581.Controls.Add(this.cboAutoTracking07);
            resources.ApplyResources(this.panel581, "panel581");
            this.panel581.Name = "panel581";

            // cboAutoTracking07
            this.cboAutoTracking07.DisplayMember = "ItemName";
            this.cboAutoTracking07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking07, "cboAutoTracking07");
            this.cboAutoTracking07.FormattingEnabled = true;
            this.cboAutoTracking07.Name = "cboAutoTracking07";
            this.cboAutoTracking07.ValueMember = "ItemValue";

            // panel580
            this.panel580.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel580.Controls.Add(this.cboAutoTracking06);
            resources.ApplyResources(this.panel580, "panel580");
            this.panel580.Name = "panel580";

            // cboAutoTracking06
            this.cboAutoTracking06.DisplayMember = "ItemName";
            this.cboAutoTracking06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking06, "cboAutoTracking06");
            this.cboAutoTracking06.FormattingEnabled = true;
            this.cboAutoTracking06.Name = "cboAutoTracking06";
            this.cboAutoTracking06.ValueMember = "ItemValue";

            // panel579
            this.panel579.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel579.Controls.Add(this.cboAutoTracking05);
            resources.ApplyResources(this.panel579, "panel579");
            this.panel579.Name = "panel579";

            // cboAutoTracking05
            this.cboAutoTracking05.DisplayMember = "ItemName";
            this.cboAutoTracking05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking05, "cboAutoTracking05");
            this.cboAutoTracking05.FormattingEnabled = true;
            this.cboAutoTracking05.Name = "cboAutoTracking05";
            this.cboAutoTracking05.ValueMember = "ItemValue";

            // panel578
            this.panel578.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel578.Controls.Add(this.cboAutoTracking04);
            resources.ApplyResources(this.panel578, "panel578");
            this.panel578.Name = "panel578";

            // cboAutoTracking04
            this.cboAutoTracking04.DisplayMember = "ItemName";
            this.cboAutoTracking04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking04, "cboAutoTracking04");
            this.cboAutoTracking04.FormattingEnabled = true;
            this.cboAutoTracking04.Name = "cboAutoTracking04";
            this.cboAutoTracking04.ValueMember = "ItemValue";

            // panel577
            this.panel577.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel577.Controls.Add(this.cboAutoTracking03);
            resources.ApplyResources(this.panel577, "panel577");
            this.panel577.Name = "panel577";

            // cboAutoTracking03
            this.cboAutoTracking03.DisplayMember = "ItemName";
            this.cboAutoTracking03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking03, "cboAutoTracking03");
            this.cboAutoTracking03.FormattingEnabled = true;
            this.cboAutoTracking03.Name = "cboAutoTracking03";
            this.cboAutoTracking03.ValueMember = "ItemValue";

            // panel576
            this.panel576.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel576.Controls.Add(this.cboAutoTracking02);
            resources.ApplyResources(this.panel576, "panel576");
            this.panel576.Name = "panel576";

            // cboAutoTracking02
            this.cboAutoTracking02.DisplayMember = "ItemName";
            this.cboAutoTracking02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking02, "cboAutoTracking02");
            this.cboAutoTracking02.FormattingEnabled = true;
            this.cboAutoTracking02.Name = "cboAutoTracking02";
            this.cboAutoTracking02.ValueMember = "ItemValue";

            // panel575
            this.panel575.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel575.Controls.Add(this.cboAutoTracking01);
            resources.ApplyResources(this.panel575, "panel575");
            this.panel575.Name = "panel575";

            // cboAutoTracking01
            this.cboAutoTracking01.DisplayMember = "ItemName";
            this.cboAutoTracking01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAutoTracking01, "cboAutoTracking01");
            this.cboAutoTracking01.FormattingEnabled = true;
            this.cboAutoTracking01.Name = "cboAutoTracking01";
            this.cboAutoTracking01.ValueMember = "ItemValue";

            // panel526
            this.panel526.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel526.Controls.Add(this.txtIpAddress16);
            resources.ApplyResources(this.panel526, "panel526");
            this.panel526.Name = "panel526";

            // txtIpAddress16
            resources.ApplyResources(this.txtIpAddress16, "txtIpAddress16");
            this.txtIpAddress16.Name = "txtIpAddress16";

            // panel525
            this.panel525.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel525.Controls.Add(this.txtIpAddress15);
            resources.ApplyResources(this.panel525, "panel525");
            this.panel525.Name = "panel525";

            // txtIpAddress15
            resources.ApplyResources(this.txtIpAddress15, "txtIpAddress15");
            this.txtIpAddress15.Name = "txtIpAddress15";

            // panel524
            this.panel524.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel524.Controls.Add(this.txtIpAddress14);
            resources.ApplyResources(this.panel524, "panel524");
            this.panel524.Name = "panel524";

            // txtIpAddress14
            resources.ApplyResources(this.txtIpAddress14, "txtIpAddress14");
            this.txtIpAddress14.Name = "txtIpAddress14";

            // panel523
            this.panel523.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel523.Controls.Add(this.txtIpAddress13);
            resources.ApplyResources(this.panel523, "panel523");
            this.panel523.Name = "panel523";

            // txtIpAddress13
            resources.ApplyResources(this.txtIpAddress13, "txtIpAddress13");
            this.txtIpAddress13.Name = "txtIpAddress13";

            // panel522
            this.panel522.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel522.Controls.Add(this.txtIpAddress12);
            resources.ApplyResources(this.panel522, "panel522");
            this.panel522.Name = "panel522";

            // txtIpAddress12
            resources.ApplyResources(this.txtIpAddress12, "txtIpAddress12");
            this.txtIpAddress12.Name = "txtIpAddress12";

            // panel521
            this.panel521.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel521.Controls.Add(this.txtIpAddress11);
            resources.ApplyResources(this.panel521, "panel521");
            this.panel521.Name = "panel521";

            // txtIpAddress11
            resources.ApplyResources(this.txtIpAddress11, "txtIpAddress11");
            this.txtIpAddress11.Name = "txtIpAddress11";

            // panel520
            this.panel520.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel520.Controls.Add(this.txtIpAddress10);
            resources.ApplyResources(this.panel520, "panel520");
            this.panel520.Name = "panel520";

            // txtIpAddress10
            resources.ApplyResources(this.txtIpAddress10, "txtIpAddress10");
            this.txtIpAddress10.Name = "txtIpAddress10";

            // panel519
            this.panel519.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel519.Controls.Add(this.txtIpAddress09);
            resources.ApplyResources(this.panel519, "panel519");
            this.panel519.Name = "panel519";

            // txtIpAddress09
            resources.ApplyResources(this.txtIpAddress09, "txtIpAddress09");
            this.txtIpAddress09.Name = "txtIpAddress09";

            // panel518
            this.panel518.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel518.Controls.Add(this.txtIpAddress08);
            resources.ApplyResources(this.panel518, "panel518");
            this.panel518.Name = "panel518";

            // txtIpAddress08
            resources.ApplyResources(this.txtIpAddress08, "txtIpAddress08");
            this.txtIpAddress08.Name = "txtIpAddress08";

            // panel517
            this.panel517.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel517.Controls.Add(this.txtIpAddress07);
            resources.ApplyResources(this.panel517, "panel517");
            this.panel517.Name = "panel517";

            // txtIpAddress07
            resources.ApplyResources(this.txtIpAddress07, "txtIpAddress07");
            this.txtIpAddress07.Name = "txtIpAddress07";

            // panel516
            this.panel516.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel516.Controls.Add(this.txtIpAddress06);
            resources.ApplyResources(this.panel516, "panel516");
            this.panel516.Name = "panel516";

            // txtIpAddress06
            resources.ApplyResources(this.txtIpAddress06, "txtIpAddress06");
            this.txtIpAddress06.Name = "txtIpAddress06";

            // panel515
            this.panel515.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel515.Controls.Add(this.txtIpAddress05);
            resources.ApplyResources(this.panel515, "panel515");
            this.panel515.Name = "panel515";

            // txtIpAddress05
            resources.ApplyResources(this.txtIpAddress05, "txtIpAddress05");
            this.txtIpAddress05.Name = "txtIpAddress05";

            // panel514
            this.panel514.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel514.Controls.Add(this.txtIpAddress04);
            resources.ApplyResources(this.panel514, "panel514");
            this.panel514.Name = "panel514";

            // txtIpAddress04
            resources.ApplyResources(this.txtIpAddress04, "txtIpAddress04");
            this.txtIpAddress04.Name = "txtIpAddress04";

            // panel513
            this.panel513.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel513.Controls.Add(this.txtIpAddress03);
            resources.ApplyResources(this.panel513, "panel513");
            this.panel513.Name = "panel513";

            // txtIpAddress03
            resources.ApplyResources(this.txtIpAddress03, "txtIpAddress03");
            this.txtIpAddress03.Name = "txtIpAddress03";

            // panel512
            this.panel512.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel512.Controls.Add(this.txtIpAddress02);
            resources.ApplyResources(this.panel512, "panel512");
            this.panel512.Name = "panel512";

            // txtIpAddress02
            resources.ApplyResources(this.txtIpAddress02, "txtIpAddress02");
            this.txtIpAddress02.Name = "txtIpAddress02";

            // panel511
            this.panel511.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel511.Controls.Add(this.txtIpAddress01);
            resources.ApplyResources(this.panel511, "panel511");
            this.panel511.Name = "panel511";

            // txtIpAddress01
            resources.ApplyResources(this.txtIpAddress01, "txtIpAddress01");
            this.txtIpAddress01.Name = "txtIpAddress01";

            // panel462
            this.panel462.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel462.Controls.Add(this.cboInternetMode16);
            resources.ApplyResources(this.panel462, "panel462");
            this.panel462.Name = "panel462";

            // cboInternetMode16
            this.cboInternetMode16.DisplayMember = "ItemName";
            this.cboInternetMode16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode16, "cboInternetMode16");
            this.cboInternetMode16.FormattingEnabled = true;
            this.cboInternetMode16.Name = "cboInternetMode16";
            this.cboInternetMode16.ValueMember = "ItemValue";

            // panel461
            this.panel461.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel461.Controls.Add(this.cboInternetMode15);
            resources.ApplyResources(this.panel461, "panel461");
            this.panel461.Name = "panel461";

            // cboInternetMode15
            this.cboInternetMode15.DisplayMember = "ItemName";
            this.cboInternetMode15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode15, "cboInternetMode15");
            this.cboInternetMode15.FormattingEnabled = true;
            this.cboInternetMode15.Name = "cboInternetMode15";
            this.cboInternetMode15.ValueMember = "ItemValue";

            // panel460
            this.panel460.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel460.Controls.Add(this.cboInternetMode14);
            resources.ApplyResources(this.panel460, "panel460");
            this.panel460.Name = "panel460";

            // cboInternetMode14
            this.cboInternetMode14.DisplayMember = "ItemName";
            this.cboInternetMode14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode14, "cboInternetMode14");
            this.cboInternetMode14.FormattingEnabled = true;
            this.cboInternetMode14.Name = "cboInternetMode14";
            this.cboInternetMode14.ValueMember = "ItemValue";

            // panel459
            this.panel459.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel459.Controls.Add(this.cboInternetMode13);
            resources.ApplyResources(this.panel459, "panel459");
            this.panel459.Name = "panel459";

            // cboInternetMode13
            this.cboInternetMode13.DisplayMember = "ItemName";
            this.cboInternetMode13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode13, "cboInternetMode13");
            this.cboInternetMode13.FormattingEnabled = true;
            this.cboInternetMode13.Name = "cboInternetMode13";
            this.cboInternetMode13.ValueMember = "ItemValue";

            // panel458
            this.panel458.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel458.Controls.Add(this.cboInternetMode12);
            resources.ApplyResources(this.panel458, "panel458");
            this.panel458.Name = "panel458";

            // cboInternetMode12
            this.cboInternetMode12.DisplayMember = "ItemName";
            this.cboInternetMode12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode12, "cboInternetMode12");
            this.cboInternetMode12.FormattingEnabled = true;
            this.cboInternetMode12.Name = "cboInternetMode12";
            this.cboInternetMode12.ValueMember = "ItemValue";

            // panel457
            this.panel457.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel457.Controls.Add(this.cboInternetMode11);
            resources.ApplyResources(this.panel457, "panel457");
            this.panel457.Name = "panel457";

            // cboInternetMode11
            this.cboInternetMode11.DisplayMember = "ItemName";
            this.cboInternetMode11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode11, "cboInternetMode11");
            this.cboInternetMode11.FormattingEnabled = true;
            this.cboInternetMode11.Name = "cboInternetMode11";
            this.cboInternetMode11.ValueMember = "ItemValue";

            // panel456
            this.panel456.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel456.Controls.Add(this.cboInternetMode10);
            resources.ApplyResources(this.panel456, "panel456");
            this.panel456.Name = "panel456";

            // cboInternetMode10
            this.cboInternetMode10.DisplayMember = "ItemName";
            this.cboInternetMode10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode10, "cboInternetMode10");
            this.cboInternetMode10.FormattingEnabled = true;
            this.cboInternetMode10.Name = "cboInternetMode10";
            this.cboInternetMode10.ValueMember = "ItemValue";

            // panel455
            this.panel455.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel455.Controls.Add(this.cboInternetMode09);
            resources.ApplyResources(this.panel455, "panel455");
            this.panel455.Name = "panel455";

            // cboInternetMode09
            this.cboInternetMode09.DisplayMember = "ItemName";
            this.cboInternetMode09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode09, "cboInternetMode09");
            this.cboInternetMode09.FormattingEnabled = true;
            this.cboInternetMode09.Name = "cboInternetMode09";
            this.cboInternetMode09.ValueMember = "ItemValue";

            // panel454
            this.panel454.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel454.Controls.Add(this.cboInternetMode08);
            resources.ApplyResources(this.panel454, "panel454");
            this.panel454.Name = "panel454";

            // cboInternetMode08
            this.cboInternetMode08.DisplayMember = "ItemName";
            this.cboInternetMode08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode08, "cboInternetMode08");
            this.cboInternetMode08.FormattingEnabled = true;
            this.cboInternetMode08.Name = "cboInternetMode08";
            this.cboInternetMode08.ValueMember = "ItemValue";

            // panel453
            this.panel453.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel453.Controls.Add(this.cboInternetMode07);
            resources.ApplyResources(this.panel453, "panel453");
            this.panel453.Name = "panel453";

            // cboInternetMode07
            this.cboInternetMode07.DisplayMember = "ItemName";
            this.cboInternetMode07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode07, "cboInternetMode07");
            this.cboInternetMode07.FormattingEnabled = true;
            this.cboInternetMode07.Name = "cboInternetMode07";
            this.cboInternetMode07.ValueMember = "ItemValue";

            // panel452
            this.panel452.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel452.Controls.Add(this.cboInternetMode06);
            resources.ApplyResources(this.panel452, "panel452");
            this.panel452.Name = "panel452";

            // cboInternetMode06
            this.cboInternetMode06.DisplayMember = "ItemName";
            this.cboInternetMode06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode06, "cboInternetMode06");
            this.cboInternetMode06.FormattingEnabled = true;
            this.cboInternetMode06.Name = "cboInternetMode06";
            this.cboInternetMode06.ValueMember = "ItemValue";

            // panel451
            this.panel451.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel451.Controls.Add(this.cboInternetMode05);
            resources.ApplyResources(this.panel451, "panel451");
            this.panel451.Name = "panel451";

            // cboInternetMode05
            this.cboInternetMode05.DisplayMember = "ItemName";
            this.cboInternetMode05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode05, "cboInternetMode05");
            this.cboInternetMode05.FormattingEnabled = true;
            this.cboInternetMode05.Name = "cboInternetMode05";
            this.cboInternetMode05.ValueMember = "ItemValue";

            // panel450
            this.panel450.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel450.Controls.Add(this.cboInternetMode04);
            resources.ApplyResources(this.panel450, "panel450");
            this.panel450.Name = "panel450";

            // cboInternetMode04
            this.cboInternetMode04.DisplayMember = "ItemName";
            this.cboInternetMode04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode04, "cboInternetMode04");
            this.cboInternetMode04.FormattingEnabled = true;
            this.cboInternetMode04.Name = "cboInternetMode04";
            this.cboInternetMode04.ValueMember = "ItemValue";

            // panel449
            this.panel449.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel449.Controls.Add(this.cboInternetMode03);
            resources.ApplyResources(this.panel449, "panel449");
            this.panel449.Name = "panel449";

            // cboInternetMode03
            this.cboInternetMode03.DisplayMember = "ItemName";
            this.cboInternetMode03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode03, "cboInternetMode03");
            this.cboInternetMode03.FormattingEnabled = true;
            this.cboInternetMode03.Name = "cboInternetMode03";
            this.cboInternetMode03.ValueMember = "ItemValue";

            // panel448
            this.panel448.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel448.Controls.Add(this.cboInternetMode02);
            resources.ApplyResources(this.panel448, "panel448");
            this.panel448.Name = "panel448";

            // cboInternetMode02
            this.cboInternetMode02.DisplayMember = "ItemName";
            this.cboInternetMode02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInternetMode02, "cboInternetMode02");
            this.cboInternetMode02.FormattingEnabled = true;
            this.cboInternetMode02.Name = "cboInternetMode02";
            this.cboInternetMode02.ValueMember = "ItemValue";

            // panel383
            this.panel383.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel383.Controls.Add(this.cboStreamType01);
            resources.ApplyResources(this.panel383, "panel383");
            this.panel383.Name = "panel383";

            // cboStreamType01
            this.cboStreamType01.DisplayMember = "ItemName";
            this.cboStreamType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType01, "cboStreamType01");
            this.cboStreamType01.FormattingEnabled = true;
            this.cboStreamType01.Name = "cboStreamType01";
            this.cboStreamType01.ValueMember = "ItemValue";

            // panel384
            this.panel384.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel384.Controls.Add(this.cboStreamType02);
            resources.ApplyResources(this.panel384, "panel384");
            this.panel384.Name = "panel384";

            // cboStreamType02
            this.cboStreamType02.DisplayMember = "ItemName";
            this.cboStreamType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType02, "cboStreamType02");
            this.cboStreamType02.FormattingEnabled = true;
            this.cboStreamType02.Name = "cboStreamType02";
            this.cboStreamType02.ValueMember = "ItemValue";

            // panel385
            this.panel385.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel385.Controls.Add(this.cboStreamType03);
            resources.ApplyResources(this.panel385, "panel385");
            this.panel385.Name = "panel385";

            // cboStreamType03
            this.cboStreamType03.DisplayMember = "ItemName";
            this.cboStreamType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType03, "cboStreamType03");
            this.cboStreamType03.FormattingEnabled = true;
            this.cboStreamType03.Name = "cboStreamType03";
            this.cboStreamType03.ValueMember = "ItemValue";

            // panel386
            this.panel386.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel386.Controls.Add(this.cboStreamType04);
            resources.ApplyResources(this.panel386, "panel386");
            this.panel386.Name = "panel386";

            // cboStreamType04
            this.cboStreamType04.DisplayMember = "ItemName";
            this.cboStreamType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType04, "cboStreamType04");
            this.cboStreamType04.FormattingEnabled = true;
            this.cboStreamType04.Name = "cboStreamType04";
            this.cboStreamType04.ValueMember = "ItemValue";

            // panel387
            this.panel387.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel387.Controls.Add(this.cboStreamType05);
            resources.ApplyResources(this.panel387, "panel387");
            this.panel387.Name = "panel387";

            // cboStreamType05
            this.cboStreamType05.DisplayMember = "ItemName";
            this.cboStreamType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType05, "cboStreamType05");
            this.cboStreamType05.FormattingEnabled = true;
            this.cboStreamType05.Name = "cboStreamType05";
            this.cboStreamType05.ValueMember = "ItemValue";

            // panel388
            this.panel388.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel388.Controls.Add(this.cboStreamType06);
            resources.ApplyResources(this.panel388, "panel388");
            this.panel388.Name = "panel388";

            // cboStreamType06
            this.cboStreamType06.DisplayMember = "ItemName";
            this.cboStreamType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType06, "cboStreamType06");
            this.cboStreamType06.FormattingEnabled = true;
            this.cboStreamType06.Name = "cboStreamType06";
            this.cboStreamType06.ValueMember = "ItemValue";

            // panel389
            this.panel389.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel389.Controls.Add(this.cboStreamType07);
            resources.ApplyResources(this.panel389, "panel389");
            this.panel389.Name = "panel389";

            // cboStreamType07
            this.cboStreamType07.DisplayMember = "ItemName";
            this.cboStreamType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType07, "cboStreamType07");
            this.cboStreamType07.FormattingEnabled = true;
            this.cboStreamType07.Name = "cboStreamType07";
            this.cboStreamType07.ValueMember = "ItemValue";

            // panel390
            this.panel390.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel390.Controls.Add(this.cboStreamType08);
            resources.ApplyResources(this.panel390, "panel390");
            this.panel390.Name = "panel390";

            // cboStreamType08
            this.cboStreamType08.DisplayMember = "ItemName";
            this.cboStreamType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType08, "cboStreamType08");
            this.cboStreamType08.FormattingEnabled = true;
            this.cboStreamType08.Name = "cboStreamType08";
            this.cboStreamType08.ValueMember = "ItemValue";

            // panel391
            this.panel391.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel391.Controls.Add(this.cboStreamType09);
            resources.ApplyResources(this.panel391, "panel391");
            this.panel391.Name = "panel391";

            // cboStreamType09
            this.cboStreamType09.DisplayMember = "ItemName";
            this.cboStreamType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType09, "cboStreamType09");
            this.cboStreamType09.FormattingEnabled = true;
            this.cboStreamType09.Name = "cboStreamType09";
            this.cboStreamType09.ValueMember = "ItemValue";

            // panel392
            this.panel392.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel392.Controls.Add(this.cboStreamType10);
            resources.ApplyResources(this.panel392, "panel392");
            this.panel392.Name = "panel392";

            // cboStreamType10
            this.cboStreamType10.DisplayMember = "ItemName";
            this.cboStreamType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType10, "cboStreamType10");
            this.cboStreamType10.FormattingEnabled = true;
            this.cboStreamType10.Name = "cboStreamType10";
            this.cboStreamType10.ValueMember = "ItemValue";

            // panel393
            this.panel393.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel393.Controls.Add(this.cboStreamType11);
            resources.ApplyResources(this.panel393, "panel393");
            this.panel393.Name = "panel393";

            // cboStreamType11
            this.cboStreamType11.DisplayMember = "ItemName";
            this.cboStreamType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType11, "cboStreamType11");
            this.cboStreamType11.FormattingEnabled = true;
            this.cboStreamType11.Name = "cboStreamType11";
            this.cboStreamType11.ValueMember = "ItemValue";

            // panel394
            this.panel394.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel394.Controls.Add(this.cboStreamType12);
            resources.ApplyResources(this.panel394, "panel394");
            this.panel394.Name = "panel394";

            // cboStreamType12
            this.cboStreamType12.DisplayMember = "ItemName";
            this.cboStreamType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType12, "cboStreamType12");
            this.cboStreamType12.FormattingEnabled = true;
            this.cboStreamType12.Name = "cboStreamType12";
            this.cboStreamType12.ValueMember = "ItemValue";

            // panel395
            this.panel395.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel395.Controls.Add(this.cboStreamType13);
            resources.ApplyResources(this.panel395, "panel395");
            this.panel395.Name = "panel395";

            // cboStreamType13
            this.cboStreamType13.DisplayMember = "ItemName";
            this.cboStreamType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType13, "cboStreamType13");
            this.cboStreamType13.FormattingEnabled = true;
            this.cboStreamType13.Name = "cboStreamType13";
            this.cboStreamType13.ValueMember = "ItemValue";

            // panel396
            this.panel396.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel396.Controls.Add(this.cboStreamType14);
            resources.ApplyResources(this.panel396, "panel396");
            this.panel396.Name = "panel396";

            // cboStreamType14
            this.cboStreamType14.DisplayMember = "ItemName";
            this.cboStreamType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType14, "cboStreamType14");
            this.cboStreamType14.FormattingEnabled = true;
            this.cboStreamType14.Name = "cboStreamType14";
            this.cboStreamType14.ValueMember = "ItemValue";

            // panel397
            this.panel397.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel397.Controls.Add(this.cboStreamType15);
            resources.ApplyResources(this.panel397, "panel397");
            this.panel397.Name = "panel397";

            // cboStreamType15
            this.cboStreamType15.DisplayMember = "ItemName";
            this.cboStreamType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType15, "cboStreamType15");
            this.cboStreamType15.FormattingEnabled = true;
            this.cboStreamType15.Name = "cboStreamType15";
            this.cboStreamType15.ValueMember = "ItemValue";

            // panel398
            this.panel398.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel398.Controls.Add(this.cboStreamType16);
            resources.ApplyResources(this.panel398, "panel398");
            this.panel398.Name = "panel398";

            // cboStreamType16
            this.cboStreamType16.DisplayMember = "ItemName";
            this.cboStreamType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStreamType16, "cboStreamType16");
            this.cboStreamType16.FormattingEnabled = true;
            this.cboStreamType16.Name = "cboStreamType16";
            this.cboStreamType16.ValueMember = "ItemValue";

            // lblTab1ColumnStreamType
            this.lblTab1ColumnStreamType.AutoEllipsis = true;
            this.lblTab1ColumnStreamType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))),
                ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab1ColumnStreamType, "lblTab1ColumnStreamType");
            this.lblTab1ColumnStreamType.ForeColor = System.Drawing.Color.White;
            this.lblTab1ColumnStreamType.Name = "lblTab1ColumnStreamType";

            // panel172
            this.panel172.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel172.Controls.Add(this.cboPanTiltType16);
            resources.ApplyResources(this.panel172, "panel172");
            this.panel172.Name = "panel172";

            // cboPanTiltType16
            this.cboPanTiltType16.DisplayMember = "ItemName";
            this.cboPanTiltType16.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType16, "cboPanTiltType16");
            this.cboPanTiltType16.FormattingEnabled = true;
            this.cboPanTiltType16.Name = "cboPanTiltType16";
            this.cboPanTiltType16.ValueMember = "ItemValue";

            // panel171
            this.panel171.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel171.Controls.Add(this.cboPanTiltType15);
            resources.ApplyResources(this.panel171, "panel171");
            this.panel171.Name = "panel171";

            // cboPanTiltType15
            this.cboPanTiltType15.DisplayMember = "ItemName";
            this.cboPanTiltType15.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType15, "cboPanTiltType15");
            this.cboPanTiltType15.FormattingEnabled = true;
            this.cboPanTiltType15.Name = "cboPanTiltType15";
            this.cboPanTiltType15.ValueMember = "ItemValue";

            // panel170
            this.panel170.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel170.Controls.Add(this.cboPanTiltType14);
            resources.ApplyResources(this.panel170, "panel170");
            this.panel170.Name = "panel170";

            // cboPanTiltType14
            this.cboPanTiltType14.DisplayMember = "ItemName";
            this.cboPanTiltType14.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType14, "cboPanTiltType14");
            this.cboPanTiltType14.FormattingEnabled = true;
            this.cboPanTiltType14.Name = "cboPanTiltType14";
            this.cboPanTiltType14.ValueMember = "ItemValue";

            // panel169
            this.panel169.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel169.Controls.Add(this.cboPanTiltType13);
            resources.ApplyResources(this.panel169, "panel169");
            this.panel169.Name = "panel169";

            // cboPanTiltType13
            this.cboPanTiltType13.DisplayMember = "ItemName";
            this.cboPanTiltType13.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType13, "cboPanTiltType13");
            this.cboPanTiltType13.FormattingEnabled = true;
            this.cboPanTiltType13.Name = "cboPanTiltType13";
            this.cboPanTiltType13.ValueMember = "ItemValue";

            // panel168
            this.panel168.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel168.Controls.Add(this.cboPanTiltType12);
            resources.ApplyResources(this.panel168, "panel168");
            this.panel168.Name = "panel168";

            // cboPanTiltType12
            this.cboPanTiltType12.DisplayMember = "ItemName";
            this.cboPanTiltType12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType12, "cboPanTiltType12");
            this.cboPanTiltType12.FormattingEnabled = true;
            this.cboPanTiltType12.Name = "cboPanTiltType12";
            this.cboPanTiltType12.ValueMember = "ItemValue";

            // panel167
            this.panel167.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel167.Controls.Add(this.cboPanTiltType11);
            resources.ApplyResources(this.panel167, "panel167");
            this.panel167.Name = "panel167";

            // cboPanTiltType11
            this.cboPanTiltType11.DisplayMember = "ItemName";
            this.cboPanTiltType11.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType11, "cboPanTiltType11");
            this.cboPanTiltType11.FormattingEnabled = true;
            this.cboPanTiltType11.Name = "cboPanTiltType11";
            this.cboPanTiltType11.ValueMember = "ItemValue";

            // panel166
            this.panel166.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel166.Controls.Add(this.cboPanTiltType10);
            resources.ApplyResources(this.panel166, "panel166");
            this.panel166.Name = "panel166";

            // cboPanTiltType10
            this.cboPanTiltType10.DisplayMember = "ItemName";
            this.cboPanTiltType10.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType10, "cboPanTiltType10");
            this.cboPanTiltType10.FormattingEnabled = true;
            this.cboPanTiltType10.Name = "cboPanTiltType10";
            this.cboPanTiltType10.ValueMember = "ItemValue";

            // panel165
            this.panel165.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel165.Controls.Add(this.cboPanTiltType09);
            resources.ApplyResources(this.panel165, "panel165");
            this.panel165.Name = "panel165";

            // cboPanTiltType09
            this.cboPanTiltType09.DisplayMember = "ItemName";
            this.cboPanTiltType09.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType09, "cboPanTiltType09");
            this.cboPanTiltType09.FormattingEnabled = true;
            this.cboPanTiltType09.Name = "cboPanTiltType09";
            this.cboPanTiltType09.ValueMember = "ItemValue";

            // panel164
            this.panel164.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel164.Controls.Add(this.cboPanTiltType08);
            resources.ApplyResources(this.panel164, "panel164");
            this.panel164.Name = "panel164";

            // cboPanTiltType08
            this.cboPanTiltType08.DisplayMember = "ItemName";
            this.cboPanTiltType08.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType08, "cboPanTiltType08");
            this.cboPanTiltType08.FormattingEnabled = true;
            this.cboPanTiltType08.Name = "cboPanTiltType08";
            this.cboPanTiltType08.ValueMember = "ItemValue";

            // panel163
            this.panel163.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel163.Controls.Add(this.cboPanTiltType07);
            resources.ApplyResources(this.panel163, "panel163");
            this.panel163.Name = "panel163";

            // cboPanTiltType07
            this.cboPanTiltType07.DisplayMember = "ItemName";
            this.cboPanTiltType07.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType07, "cboPanTiltType07");
            this.cboPanTiltType07.FormattingEnabled = true;
            this.cboPanTiltType07.Name = "cboPanTiltType07";
            this.cboPanTiltType07.ValueMember = "ItemValue";

            // panel162
            this.panel162.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel162.Controls.Add(this.cboPanTiltType06);
            resources.ApplyResources(this.panel162, "panel162");
            this.panel162.Name = "panel162";

            // cboPanTiltType06
            this.cboPanTiltType06.DisplayMember = "ItemName";
            this.cboPanTiltType06.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType06, "cboPanTiltType06");
            this.cboPanTiltType06.FormattingEnabled = true;
            this.cboPanTiltType06.Name = "cboPanTiltType06";
            this.cboPanTiltType06.ValueMember = "ItemValue";

            // panel161
            this.panel161.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel161.Controls.Add(this.cboPanTiltType05);
            resources.ApplyResources(this.panel161, "panel161");
            this.panel161.Name = "panel161";

            // cboPanTiltType05
            this.cboPanTiltType05.DisplayMember = "ItemName";
            this.cboPanTiltType05.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType05, "cboPanTiltType05");
            this.cboPanTiltType05.FormattingEnabled = true;
            this.cboPanTiltType05.Name = "cboPanTiltType05";
            this.cboPanTiltType05.ValueMember = "ItemValue";

            // panel160
            this.panel160.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel160.Controls.Add(this.cboPanTiltType04);
            resources.ApplyResources(this.panel160, "panel160");
            this.panel160.Name = "panel160";

            // cboPanTiltType04
            this.cboPanTiltType04.DisplayMember = "ItemName";
            this.cboPanTiltType04.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType04, "cboPanTiltType04");
            this.cboPanTiltType04.FormattingEnabled = true;
            this.cboPanTiltType04.Name = "cboPanTiltType04";
            this.cboPanTiltType04.ValueMember = "ItemValue";

            // panel159
            this.panel159.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel159.Controls.Add(this.cboPanTiltType03);
            resources.ApplyResources(this.panel159, "panel159");
            this.panel159.Name = "panel159";

            // cboPanTiltType03
            this.cboPanTiltType03.DisplayMember = "ItemName";
            this.cboPanTiltType03.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType03, "cboPanTiltType03");
            this.cboPanTiltType03.FormattingEnabled = true;
            this.cboPanTiltType03.Name = "cboPanTiltType03";
            this.cboPanTiltType03.ValueMember = "ItemValue";

            // panel158
            this.panel158.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel158.Controls.Add(this.cboPanTiltType02);
            resources.ApplyResources(this.panel158, "panel158");
            this.panel158.Name = "panel158";

            // cboPanTiltType02
            this.cboPanTiltType02.DisplayMember = "ItemName";
            this.cboPanTiltType02.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPanTiltType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPanTiltType02, "cboPanTiltType02");
            this.cboPanTiltType02.FormattingEnabled = true;
            this.cboPanTiltType02.Name = "cboPanTiltType02";
            this.cboPanTiltType02.ValueMember = "ItemValue";

            // panel47
            this.panel47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel47.Controls.Add(this.cboFrameRate16);
            resources.ApplyResources(this.panel47, "panel47");
            this.panel47.Name = "panel47";

            // cboFrameRate16
            this.cboFrameRate16.DisplayMember = "ItemName";
            this.cboFrameRate16.DropDownHeight = 500;
            this.cboFrameRate16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate16, "cboFrameRate16");
            this.cboFrameRate16.FormattingEnabled = true;
            this.cboFrameRate16.Name = "cboFrameRate16";
            this.cboFrameRate16.ValueMember = "ItemValue";

            // panel46
            this.panel46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel46.Controls.Add(this.cboResolutionType16);
            resources.ApplyResources(this.panel46, "panel46");
            this.panel46.Name = "panel46";

            // cboResolutionType16
            this.cboResolutionType16.DisplayMember = "ItemName";
            this.cboResolutionType16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType16, "cboResolutionType16");
            this.cboResolutionType16.FormattingEnabled = true;
            this.cboResolutionType16.Name = "cboResolutionType16";
            this.cboResolutionType16.ValueMember = "ItemValue";

            // panel44
            this.panel44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel44.Controls.Add(this.cboFrameRate15);
            resources.ApplyResources(this.panel44, "panel44");
            this.panel44.Name = "panel44";

            // cboFrameRate15
            this.cboFrameRate15.DisplayMember = "ItemName";
            this.cboFrameRate15.DropDownHeight = 500;
            this.cboFrameRate15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate15, "cboFrameRate15");
            this.cboFrameRate15.FormattingEnabled = true;
            this.cboFrameRate15.Name = "cboFrameRate15";
            this.cboFrameRate15.ValueMember = "ItemValue";

            // panel43
            this.panel43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel43.Controls.Add(this.cboResolutionType15);
            resources.ApplyResources(this.panel43, "panel43");
            this.panel43.Name = "panel43";

            // cboResolutionType15
            this.cboResolutionType15.DisplayMember = "ItemName";
            this.cboResolutionType15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType15, "cboResolutionType15");
            this.cboResolutionType15.FormattingEnabled = true;
            this.cboResolutionType15.Name = "cboResolutionType15";
            this.cboResolutionType15.ValueMember = "ItemValue";

            // panel40
            this.panel40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel40.Controls.Add(this.cboFrameRate14);
            resources.ApplyResources(this.panel40, "panel40");
            this.panel40.Name = "panel40";

            // cboFrameRate14
            this.cboFrameRate14.DisplayMember = "ItemName";
            this.cboFrameRate14.DropDownHeight = 500;
            this.cboFrameRate14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate14, "cboFrameRate14");
            this.cboFrameRate14.FormattingEnabled = true;
            this.cboFrameRate14.Name = "cboFrameRate14";
            this.cboFrameRate14.ValueMember = "ItemValue";

            // panel39
            this.panel39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel39.Controls.Add(this.cboResolutionType14);
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.Name = "panel39";

            // cboResolutionType14
            this.cboResolutionType14.DisplayMember = "ItemName";
            this.cboResolutionType14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType14, "cboResolutionType14");
            this.cboResolutionType14.FormattingEnabled = true;
            this.cboResolutionType14.Name = "cboResolutionType14";
            this.cboResolutionType14.ValueMember = "ItemValue";

            // panel37
            this.panel37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel37.Controls.Add(this.cboFrameRate13);
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.Name = "panel37";

            // cboFrameRate13
            this.cboFrameRate13.DisplayMember = "ItemName";
            this.cboFrameRate13.DropDownHeight = 500;
            this.cboFrameRate13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate13, "cboFrameRate13");
            this.cboFrameRate13.FormattingEnabled = true;
            this.cboFrameRate13.Name = "cboFrameRate13";
            this.cboFrameRate13.ValueMember = "ItemValue";

            // panel36
            this.panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel36.Controls.Add(this.cboResolutionType13);
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.Name = "panel36";

            // cboResolutionType13
            this.cboResolutionType13.DisplayMember = "ItemName";
            this.cboResolutionType13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType13, "cboResolutionType13");
            this.cboResolutionType13.FormattingEnabled = true;
            this.cboResolutionType13.Name = "cboResolutionType13";
            this.cboResolutionType13.ValueMember = "ItemValue";

            // panel33
            this.panel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel33.Controls.Add(this.cboFrameRate12);
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.Name = "panel33";

            // cboFrameRate12
            this.cboFrameRate12.DisplayMember = "ItemName";
            this.cboFrameRate12.DropDownHeight = 500;
            this.cboFrameRate12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate12, "cboFrameRate12");
            this.cboFrameRate12.FormattingEnabled = true;
            this.cboFrameRate12.Name = "cboFrameRate12";
            this.cboFrameRate12.ValueMember = "ItemValue";

            // panel32
            this.panel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel32.Controls.Add(this.cboResolutionType12);
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.Name = "panel32";

            // cboResolutionType12
            this.cboResolutionType12.DisplayMember = "ItemName";
            this.cboResolutionType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType12, "cboResolutionType12");
            this.cboResolutionType12.FormattingEnabled = true;
            this.cboResolutionType12.Name = "cboResolutionType12";
            this.cboResolutionType12.ValueMember = "ItemValue";

            // panel30
            this.panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel30.Controls.Add(this.cboFrameRate11);
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.Name = "panel30";

            // cboFrameRate11
            this.cboFrameRate11.DisplayMember = "ItemName";
            this.cboFrameRate11.DropDownHeight = 500;
            this.cboFrameRate11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate11, "cboFrameRate11");
            this.cboFrameRate11.FormattingEnabled = true;
            this.cboFrameRate11.Name = "cboFrameRate11";
            this.cboFrameRate11.ValueMember = "ItemValue";

            // panel29
            this.panel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel29.Controls.Add(this.cboResolutionType11);
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Name = "panel29";

            // cboResolutionType11
            this.cboResolutionType11.DisplayMember = "ItemName";
            this.cboResolutionType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType11, "cboResolutionType11");
            this.cboResolutionType11.FormattingEnabled = true;
            this.cboResolutionType11.Name = "cboResolutionType11";
            this.cboResolutionType11.ValueMember = "ItemValue";

            // panel26
            this.panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel26.Controls.Add(this.cboFrameRate10);
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.Name = "panel26";

            // cboFrameRate10
            this.cboFrameRate10.DisplayMember = "ItemName";
            this.cboFrameRate10.DropDownHeight = 500;
            this.cboFrameRate10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate10, "cboFrameRate10");
            this.cboFrameRate10.FormattingEnabled = true;
            this.cboFrameRate10.Name = "cboFrameRate10";
            this.cboFrameRate10.ValueMember = "ItemValue";

            // panel25
            this.panel25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel25.Controls.Add(this.cboResolutionType10);
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.Name = "panel25";

            // cboResolutionType10
            this.cboResolutionType10.DisplayMember = "ItemName";
            this.cboResolutionType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType10, "cboResolutionType10");
            this.cboResolutionType10.FormattingEnabled = true;
            this.cboResolutionType10.Name = "cboResolutionType10";
            this.cboResolutionType10.ValueMember = "ItemValue";

            // panel23
            this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel23.Controls.Add(this.cboFrameRate09);
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";

            // cboFrameRate09
            this.cboFrameRate09.DisplayMember = "ItemName";
            this.cboFrameRate09.DropDownHeight = 500;
            this.cboFrameRate09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate09, "cboFrameRate09");
            this.cboFrameRate09.FormattingEnabled = true;
            this.cboFrameRate09.Name = "cboFrameRate09";
            this.cboFrameRate09.ValueMember = "ItemValue";

            // panel22
            this.panel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel22.Controls.Add(this.cboResolutionType09);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";

            // cboResolutionType09
            this.cboResolutionType09.DisplayMember = "ItemName";
            this.cboResolutionType09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType09, "cboResolutionType09");
            this.cboResolutionType09.FormattingEnabled = true;
            this.cboResolutionType09.Name = "cboResolutionType09";
            this.cboResolutionType09.ValueMember = "ItemValue";

            // panel19
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel19.Controls.Add(this.cboFrameRate08);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";

            // cboFrameRate08
            this.cboFrameRate08.DisplayMember = "ItemName";
            this.cboFrameRate08.DropDownHeight = 500;
            this.cboFrameRate08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate08, "cboFrameRate08");
            this.cboFrameRate08.FormattingEnabled = true;
            this.cboFrameRate08.Name = "cboFrameRate08";
            this.cboFrameRate08.ValueMember = "ItemValue";

            // panel18
            this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel18.Controls.Add(this.cboResolutionType08);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";

            // cboResolutionType08
            this.cboResolutionType08.DisplayMember = "ItemName";
            this.cboResolutionType08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType08, "cboResolutionType08");
            this.cboResolutionType08.FormattingEnabled = true;
            this.cboResolutionType08.Name = "cboResolutionType08";
            this.cboResolutionType08.ValueMember = "ItemValue";

            // panel16
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel16.Controls.Add(this.cboFrameRate07);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";

            // cboFrameRate07
            this.cboFrameRate07.DisplayMember = "ItemName";
            this.cboFrameRate07.DropDownHeight = 500;
            this.cboFrameRate07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate07, "cboFrameRate07");
            this.cboFrameRate07.FormattingEnabled = true;
            this.cboFrameRate07.Name = "cboFrameRate07";
            this.cboFrameRate07.ValueMember = "ItemValue";

            // panel15
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel15.Controls.Add(this.cboResolutionType07);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";

            // cboResolutionType07
            this.cboResolutionType07.DisplayMember = "ItemName";
            this.cboResolutionType07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboResolutionType07, "cboResolutionType07");
            this.cboResolutionType07.FormattingEnabled = true;
            this.cboResolutionType07.Name = "cboResolutionType07";
            this.cboResolutionType07.ValueMember = "ItemValue";

            // panel14
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
            this.panel14.Controls.Add(this.cboFrameRate06);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";

            // cboFrameRate06
            this.cboFrameRate06.DisplayMember = "ItemName";
            this.cboFrameRate06.DropDownHeight = 500;
            this.cboFrameRate06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFrameRate06, "cboFrameRate06");
            this.cboFrameRate06.FormattingEnabled = true;
            this.cboFrameRate06.Name = "cboFrameRate06";
            this.cboFrameRate06.ValueMember = "ItemValue";

            // panel11
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))),
                ((int)(((byte)(235)))));
        }
    }
}
