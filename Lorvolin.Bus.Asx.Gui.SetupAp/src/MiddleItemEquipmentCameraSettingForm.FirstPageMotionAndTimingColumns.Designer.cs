namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目　設備--カメラ設定（　カメラ一覧・表示カタログ名・撮像名称・表示有無・画像取得先・機種の一覧　）
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm : System.Windows.Forms.Form
    {
        #region コンポーネントの初期化

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentCameraSettingForm));
            this.tblMain1.Controls.Add(this.lblTab1ColumnPCMORTitle, 15, 0);
            this.tblMain1.Controls.Add(this.panel718, 14, 16);
            this.tblMain1.Controls.Add(this.lblLinkageCamera16, 13, 16);
            this.tblMain1.Controls.Add(this.panel717, 14, 15);
            this.tblMain1.Controls.Add(this.lblLinkageCamera15, 13, 15);
            this.tblMain1.Controls.Add(this.panel716, 14, 14);
            this.tblMain1.Controls.Add(this.lblLinkageCamera14, 13, 14);
            this.tblMain1.Controls.Add(this.panel715, 14, 13);
            this.tblMain1.Controls.Add(this.lblLinkageCamera13, 13, 13);
            this.tblMain1.Controls.Add(this.panel714, 14, 12);
            this.tblMain1.Controls.Add(this.lblLinkageCamera12, 13, 12);
            this.tblMain1.Controls.Add(this.panel713, 14, 11);
            this.tblMain1.Controls.Add(this.lblLinkageCamera11, 13, 11);
            this.tblMain1.Controls.Add(this.panel712, 14, 10);
            this.tblMain1.Controls.Add(this.lblLinkageCamera10, 13, 10);
            this.tblMain1.Controls.Add(this.panel711, 14, 9);
            this.tblMain1.Controls.Add(this.lblLinkageCamera9, 13, 9);
            this.tblMain1.Controls.Add(this.panel710, 14, 8);
            this.tblMain1.Controls.Add(this.lblLinkageCamera8, 13, 8);
            this.tblMain1.Controls.Add(this.panel709, 14, 7);
            this.tblMain1.Controls.Add(this.lblLinkageCamera7, 13, 7);
            this.tblMain1.Controls.Add(this.panel708, 14, 6);
            this.tblMain1.Controls.Add(this.lblLinkageCamera6, 13, 6);
            this.tblMain1.Controls.Add(this.panel707, 14, 5);
            this.tblMain1.Controls.Add(this.lblLinkageCamera5, 13, 5);
            this.tblMain1.Controls.Add(this.panel706, 14, 4);
            this.tblMain1.Controls.Add(this.lblLinkageCamera4, 13, 4);
            this.tblMain1.Controls.Add(this.panel705, 14, 3);
            this.tblMain1.Controls.Add(this.lblLinkageCamera3, 13, 3);
            this.tblMain1.Controls.Add(this.panel704, 14, 2);
            this.tblMain1.Controls.Add(this.lblLinkageCamera2, 13, 2);
            this.tblMain1.Controls.Add(this.panel703, 14, 1);
            this.tblMain1.Controls.Add(this.lblLinkageCamera1, 13, 1);
            this.tblMain1.Controls.Add(this.label2, 14, 0);
            this.tblMain1.Controls.Add(this.label1, 13, 0);
            this.tblMain1.Controls.Add(this.panel639, 11, 1);
            this.tblMain1.Controls.Add(this.panel640, 11, 2);
            this.tblMain1.Controls.Add(this.panel641, 11, 3);
            this.tblMain1.Controls.Add(this.panel642, 11, 4);
            this.tblMain1.Controls.Add(this.panel643, 11, 5);
            this.tblMain1.Controls.Add(this.panel644, 11, 6);
            this.tblMain1.Controls.Add(this.panel645, 11, 7);
            this.tblMain1.Controls.Add(this.panel646, 11, 8);
            this.tblMain1.Controls.Add(this.panel647, 11, 9);
            this.tblMain1.Controls.Add(this.panel648, 11, 10);
            this.tblMain1.Controls.Add(this.panel649, 11, 11);
            this.tblMain1.Controls.Add(this.panel650, 11, 12);
            this.tblMain1.Controls.Add(this.panel651, 11, 13);
            this.tblMain1.Controls.Add(this.panel652, 11, 14);
            this.tblMain1.Controls.Add(this.panel653, 11, 15);
            this.tblMain1.Controls.Add(this.panel654, 11, 16);
            this.tblMain1.Controls.Add(this.lblTab1ColumnMikami, 11, 0);
            this.tblMain1.Controls.Add(this.panel590, 10, 16);
            this.tblMain1.Controls.Add(this.panel589, 10, 15);
            this.tblMain1.Controls.Add(this.panel588, 10, 14);
            this.tblMain1.Controls.Add(this.panel587, 10, 13);
            this.tblMain1.Controls.Add(this.panel586, 10, 12);
            this.tblMain1.Controls.Add(this.panel585, 10, 11);
            this.tblMain1.Controls.Add(this.panel584, 10, 10);
            this.tblMain1.Controls.Add(this.panel583, 10, 9);
            this.tblMain1.Controls.Add(this.panel582, 10, 8);
            this.tblMain1.Controls.Add(this.panel581, 10, 7);
            this.tblMain1.Controls.Add(this.panel580, 10, 6);
            this.tblMain1.Controls.Add(this.panel579, 10, 5);
            this.tblMain1.Controls.Add(this.panel578, 10, 4);
            this.tblMain1.Controls.Add(this.panel577, 10, 3);
            this.tblMain1.Controls.Add(this.panel576, 10, 2);
            this.tblMain1.Controls.Add(this.panel575, 10, 1);
            this.tblMain1.Controls.Add(this.panel526, 12, 16);
            this.tblMain1.Controls.Add(this.panel525, 12, 15);
            this.tblMain1.Controls.Add(this.panel524, 12, 14);
            this.tblMain1.Controls.Add(this.panel523, 12, 13);
            this.tblMain1.Controls.Add(this.panel522, 12, 12);
            this.tblMain1.Controls.Add(this.panel521, 12, 11);
            this.tblMain1.Controls.Add(this.panel520, 12, 10);
            this.tblMain1.Controls.Add(this.panel519, 12, 9);
            this.tblMain1.Controls.Add(this.panel518, 12, 8);
            this.tblMain1.Controls.Add(this.panel517, 12, 7);
            this.tblMain1.Controls.Add(this.panel516, 12, 6);
            this.tblMain1.Controls.Add(this.panel515, 12, 5);
            this.tblMain1.Controls.Add(this.panel514, 12, 4);
            this.tblMain1.Controls.Add(this.panel513, 12, 3);
            this.tblMain1.Controls.Add(this.panel512, 12, 2);
            this.tblMain1.Controls.Add(this.panel511, 12, 1);
            this.tblMain1.Controls.Add(this.panel462, 9, 16);
            this.tblMain1.Controls.Add(this.panel461, 9, 15);
            this.tblMain1.Controls.Add(this.panel460, 9, 14);
            this.tblMain1.Controls.Add(this.panel459, 9, 13);
            this.tblMain1.Controls.Add(this.panel458, 9, 12);
            this.tblMain1.Controls.Add(this.panel457, 9, 11);
            this.tblMain1.Controls.Add(this.panel456, 9, 10);
            this.tblMain1.Controls.Add(this.panel455, 9, 9);
            this.tblMain1.Controls.Add(this.panel454, 9, 8);
            this.tblMain1.Controls.Add(this.panel453, 9, 7);
            this.tblMain1.Controls.Add(this.panel452, 9, 6);
            this.tblMain1.Controls.Add(this.panel451, 9, 5);
            this.tblMain1.Controls.Add(this.panel450, 9, 4);
            this.tblMain1.Controls.Add(this.panel449, 9, 3);
            this.tblMain1.Controls.Add(this.panel448, 9, 2);
            this.tblMain1.Controls.Add(this.panel383, 8, 1);
            this.tblMain1.Controls.Add(this.panel384, 8, 2);
            this.tblMain1.Controls.Add(this.panel385, 8, 3);
            this.tblMain1.Controls.Add(this.panel386, 8, 4);
            this.tblMain1.Controls.Add(this.panel387, 8, 5);
            this.tblMain1.Controls.Add(this.panel388, 8, 6);
            this.tblMain1.Controls.Add(this.panel389, 8, 7);
            this.tblMain1.Controls.Add(this.panel390, 8, 8);
            this.tblMain1.Controls.Add(this.panel391, 8, 9);
            this.tblMain1.Controls.Add(this.panel392, 8, 10);
            this.tblMain1.Controls.Add(this.panel393, 8, 11);
            this.tblMain1.Controls.Add(this.panel394, 8, 12);
            this.tblMain1.Controls.Add(this.panel395, 8, 13);
            this.tblMain1.Controls.Add(this.panel396, 8, 14);
            this.tblMain1.Controls.Add(this.panel397, 8, 15);
            this.tblMain1.Controls.Add(this.panel398, 8, 16);
            this.tblMain1.Controls.Add(this.lblTab1ColumnStreamType, 8, 0);
            this.tblMain1.Controls.Add(this.panel172, 3, 16);
            this.tblMain1.Controls.Add(this.panel171, 3, 15);
            this.tblMain1.Controls.Add(this.panel170, 3, 14);
            this.tblMain1.Controls.Add(this.panel169, 3, 13);
            this.tblMain1.Controls.Add(this.panel168, 3, 12);
            this.tblMain1.Controls.Add(this.panel167, 3, 11);
            this.tblMain1.Controls.Add(this.panel166, 3, 10);
            this.tblMain1.Controls.Add(this.panel165, 3, 9);
            this.tblMain1.Controls.Add(this.panel164, 3, 8);
            this.tblMain1.Controls.Add(this.panel163, 3, 7);
            this.tblMain1.Controls.Add(this.panel162, 3, 6);
            this.tblMain1.Controls.Add(this.panel161, 3, 5);
            this.tblMain1.Controls.Add(this.panel160, 3, 4);
            this.tblMain1.Controls.Add(this.panel159, 3, 3);
            this.tblMain1.Controls.Add(this.panel158, 3, 2);
            this.tblMain1.Controls.Add(this.panel47, 7, 16);
            this.tblMain1.Controls.Add(this.panel46, 6, 16);
            this.tblMain1.Controls.Add(this.panel44, 7, 15);
            this.tblMain1.Controls.Add(this.panel43, 6, 15);
            this.tblMain1.Controls.Add(this.panel40, 7, 14);
            this.tblMain1.Controls.Add(this.panel39, 6, 14);
            this.tblMain1.Controls.Add(this.panel37, 7, 13);
            this.tblMain1.Controls.Add(this.panel36, 6, 13);
            this.tblMain1.Controls.Add(this.panel33, 7, 12);
            this.tblMain1.Controls.Add(this.panel32, 6, 12);
            this.tblMain1.Controls.Add(this.panel30, 7, 11);
            this.tblMain1.Controls.Add(this.panel29, 6, 11);
            this.tblMain1.Controls.Add(this.panel26, 7, 10);
            this.tblMain1.Controls.Add(this.panel25, 6, 10);
            this.tblMain1.Controls.Add(this.panel23, 7, 9);
            this.tblMain1.Controls.Add(this.panel22, 6, 9);
            this.tblMain1.Controls.Add(this.panel19, 7, 8);
            this.tblMain1.Controls.Add(this.panel18, 6, 8);
            this.tblMain1.Controls.Add(this.panel16, 7, 7);
            this.tblMain1.Controls.Add(this.panel15, 6, 7);
            this.tblMain1.Controls.Add(this.panel14, 7, 6);
            this.tblMain1.Controls.Add(this.panel11, 6, 6);
            this.tblMain1.Controls.Add(this.panel10, 7, 5);
            this.tblMain1.Controls.Add(this.panel9, 6, 5);
            this.tblMain1.Controls.Add(this.panel8, 7, 4);
            this.tblMain1.Controls.Add(this.panel7, 6, 4);
            this.tblMain1.Controls.Add(this.panel6, 7, 3);
            this.tblMain1.Controls.Add(this.panel4, 6, 3);
            this.tblMain1.Controls.Add(this.panel3, 7, 2);
            this.tblMain1.Controls.Add(this.panel2, 6, 2);
            this.tblMain1.Controls.Add(this.panel5, 7, 1);
            this.tblMain1.Controls.Add(this.panel1, 6, 1);
            this.tblMain1.Controls.Add(this.lblDispCatalogName16, 2, 16);
            this.tblMain1.Controls.Add(this.lblDispCatalogName15, 2, 15);
            this.tblMain1.Controls.Add(this.lblDispCatalogName14, 2, 14);
            this.tblMain1.Controls.Add(this.lblDispCatalogName13, 2, 13);
            this.tblMain1.Controls.Add(this.lblDispCatalogName12, 2, 12);
            this.tblMain1.Controls.Add(this.lblDispCatalogName11, 2, 11);
            this.tblMain1.Controls.Add(this.lblDispCatalogName10, 2, 10);
            this.tblMain1.Controls.Add(this.lblDispCatalogName09, 2, 9);
            this.tblMain1.Controls.Add(this.lblDispCatalogName08, 2, 8);
            this.tblMain1.Controls.Add(this.lblDispCatalogName07, 2, 7);
            this.tblMain1.Controls.Add(this.lblDispCatalogName06, 2, 6);
            this.tblMain1.Controls.Add(this.lblDispCatalogName05, 2, 5);
            this.tblMain1.Controls.Add(this.lblDispCatalogName04, 2, 4);
            this.tblMain1.Controls.Add(this.lblDispCatalogName03, 2, 3);
            this.tblMain1.Controls.Add(this.lblDispCatalogName02, 2, 2);
            this.tblMain1.Controls.Add(this.lblTab1ColumnCh, 0, 0);
            this.tblMain1.Controls.Add(this.lblDispCatalogName01, 2, 1);
            this.tblMain1.Controls.Add(this.lblCh16, 0, 16);
            this.tblMain1.Controls.Add(this.lblCh15, 0, 15);
            this.tblMain1.Controls.Add(this.lblCh14, 0, 14);
            this.tblMain1.Controls.Add(this.lblCh13, 0, 13);
            this.tblMain1.Controls.Add(this.lblCh12, 0, 12);
            this.tblMain1.Controls.Add(this.lblCh11, 0, 11);
            this.tblMain1.Controls.Add(this.lblCh10, 0, 10);
            this.tblMain1.Controls.Add(this.lblCh09, 0, 9);
            this.tblMain1.Controls.Add(this.lblCh08, 0, 8);
            this.tblMain1.Controls.Add(this.lblCh07, 0, 7);
            this.tblMain1.Controls.Add(this.lblCh06, 0, 6);
            this.tblMain1.Controls.Add(this.lblCh05, 0, 5);
            this.tblMain1.Controls.Add(this.lblCh04, 0, 4);
            this.tblMain1.Controls.Add(this.lblCh03, 0, 3);
            this.tblMain1.Controls.Add(this.lblCh02, 0, 2);
            this.tblMain1.Controls.Add(this.lblCh01, 0, 1);
            this.tblMain1.Controls.Add(this.lblTab1ColumnIpAddress, 12, 0);
            this.tblMain1.Controls.Add(this.lblTab1ColumnCompressType, 5, 0);
            this.tblMain1.Controls.Add(this.lblTab1ColumnGetTarget, 4, 0);
            this.tblMain1.Controls.Add(this.lblTab1ColumnCameraName, 1, 0);
            this.tblMain1.Controls.Add(this.lblTab1ColumnDispCatalogName, 2, 0);
            this.tblMain1.Controls.Add(this.panel121, 5, 16);
            this.tblMain1.Controls.Add(this.panel120, 4, 16);
            this.tblMain1.Controls.Add(this.panel117, 1, 16);
            this.tblMain1.Controls.Add(this.panel114, 5, 15);
            this.tblMain1.Controls.Add(this.panel113, 4, 15);
            this.tblMain1.Controls.Add(this.panel110, 1, 15);
            this.tblMain1.Controls.Add(this.panel107, 5, 14);
            this.tblMain1.Controls.Add(this.panel106, 4, 14);
            this.tblMain1.Controls.Add(this.panel103, 1, 14);
            this.tblMain1.Controls.Add(this.panel100, 5, 13);
            this.tblMain1.Controls.Add(this.panel99, 4, 13);
            this.tblMain1.Controls.Add(this.panel96, 1, 13);
            this.tblMain1.Controls.Add(this.panel93, 5, 12);
            this.tblMain1.Controls.Add(this.panel92, 4, 12);
            this.tblMain1.Controls.Add(this.panel89, 1, 12);
            this.tblMain1.Controls.Add(this.panel86, 5, 11);
            this.tblMain1.Controls.Add(this.panel85, 4, 11);
            this.tblMain1.Controls.Add(this.panel82, 1, 11);
            this.tblMain1.Controls.Add(this.panel79, 5, 10);
            this.tblMain1.Controls.Add(this.panel78, 4, 10);
            this.tblMain1.Controls.Add(this.panel75, 1, 10);
            this.tblMain1.Controls.Add(this.panel72, 5, 9);
            this.tblMain1.Controls.Add(this.panel71, 4, 9);
            this.tblMain1.Controls.Add(this.panel68, 1, 9);
            this.tblMain1.Controls.Add(this.panel65, 5, 8);
            this.tblMain1.Controls.Add(this.panel64, 4, 8);
            this.tblMain1.Controls.Add(this.panel61, 1, 8);
            this.tblMain1.Controls.Add(this.panel58, 5, 7);
            this.tblMain1.Controls.Add(this.panel57, 4, 7);
            this.tblMain1.Controls.Add(this.panel54, 1, 7);
            this.tblMain1.Controls.Add(this.panel49, 5, 6);
            this.tblMain1.Controls.Add(this.panel48, 4, 6);
            this.tblMain1.Controls.Add(this.panel45, 1, 6);
            this.tblMain1.Controls.Add(this.panel42, 5, 5);
            this.tblMain1.Controls.Add(this.panel41, 4, 5);
            this.tblMain1.Controls.Add(this.panel38, 1, 5);
            this.tblMain1.Controls.Add(this.panel35, 5, 4);
            this.tblMain1.Controls.Add(this.panel34, 4, 4);
            this.tblMain1.Controls.Add(this.pnlTitle04, 1, 4);
            this.tblMain1.Controls.Add(this.panel28, 5, 3);
            this.tblMain1.Controls.Add(this.panel27, 4, 3);
            this.tblMain1.Controls.Add(this.pnlTitle03, 1, 3);
            this.tblMain1.Controls.Add(this.panel21, 5, 2);
            this.tblMain1.Controls.Add(this.panel20, 4, 2);
            this.tblMain1.Controls.Add(this.pnlTitle02, 1, 2);
            this.tblMain1.Controls.Add(this.panel13, 5, 1);
            this.tblMain1.Controls.Add(this.panel12, 4, 1);
            this.tblMain1.Controls.Add(this.pnlTitle01, 1, 1);
            this.tblMain1.Controls.Add(this.lblTab1ColumnResolutionType, 6, 0);
            this.tblMain1.Controls.Add(this.lblTab1ColumnFrameRate, 7, 0);
            this.tblMain1.Controls.Add(this.lblTab1ColumnPanTiltType, 3, 0);
            this.tblMain1.Controls.Add(this.panel157, 3, 1);
            this.tblMain1.Controls.Add(this.lblTab1ColumnInternetMode, 9, 0);
            this.tblMain1.Controls.Add(this.panel447, 9, 1);
            this.tblMain1.Controls.Add(this.lblTab1ColumnAutoTracking, 10, 0);
            this.tblMain1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain1.Name = "tblMain1";
            // 
            // panel798
            // 
            this.panel798.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel798.Controls.Add(this.btnPCMORSetting16);
            resources.ApplyResources(this.panel798, "panel798");
            this.panel798.Name = "panel798";
            // 
            // btnPCMORSetting16
            // 
            resources.ApplyResources(this.btnPCMORSetting16, "btnPCMORSetting16");
            this.btnPCMORSetting16.Name = "btnPCMORSetting16";
            this.btnPCMORSetting16.UseVisualStyleBackColor = true;
            // 
            // panel796
            // 
            this.panel796.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel796.Controls.Add(this.btnPCMORSetting15);
            resources.ApplyResources(this.panel796, "panel796");
            this.panel796.Name = "panel796";
            // 
            // btnPCMORSetting15
            // 
            resources.ApplyResources(this.btnPCMORSetting15, "btnPCMORSetting15");
            this.btnPCMORSetting15.Name = "btnPCMORSetting15";
            this.btnPCMORSetting15.UseVisualStyleBackColor = true;
            // 
            // panel797
            // 
            this.panel797.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel797.Controls.Add(this.cboPCMOR16);
            resources.ApplyResources(this.panel797, "panel797");
            this.panel797.Name = "panel797";
            // 
            // cboPCMOR16
            // 
            this.cboPCMOR16.DisplayMember = "ItemName";
            this.cboPCMOR16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR16, "cboPCMOR16");
            this.cboPCMOR16.FormattingEnabled = true;
            this.cboPCMOR16.Name = "cboPCMOR16";
            this.cboPCMOR16.ValueMember = "ItemValue";
            // 
            // panel794
            // 
            this.panel794.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel794.Controls.Add(this.btnPCMORSetting14);
            resources.ApplyResources(this.panel794, "panel794");
            this.panel794.Name = "panel794";
            // 
            // btnPCMORSetting14
            // 
            resources.ApplyResources(this.btnPCMORSetting14, "btnPCMORSetting14");
            this.btnPCMORSetting14.Name = "btnPCMORSetting14";
            this.btnPCMORSetting14.UseVisualStyleBackColor = true;
            // 
            // panel795
            // 
            this.panel795.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel795.Controls.Add(this.cboPCMOR15);
            resources.ApplyResources(this.panel795, "panel795");
            this.panel795.Name = "panel795";
            // 
            // cboPCMOR15
            // 
            this.cboPCMOR15.DisplayMember = "ItemName";
            this.cboPCMOR15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR15, "cboPCMOR15");
            this.cboPCMOR15.FormattingEnabled = true;
            this.cboPCMOR15.Name = "cboPCMOR15";
            this.cboPCMOR15.ValueMember = "ItemValue";
            // 
            // panel792
            // 
            this.panel792.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel792.Controls.Add(this.btnPCMORSetting13);
            resources.ApplyResources(this.panel792, "panel792");
            this.panel792.Name = "panel792";
            // 
            // btnPCMORSetting13
            // 
            resources.ApplyResources(this.btnPCMORSetting13, "btnPCMORSetting13");
            this.btnPCMORSetting13.Name = "btnPCMORSetting13";
            this.btnPCMORSetting13.UseVisualStyleBackColor = true;
            // 
            // panel793
            // 
            this.panel793.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel793.Controls.Add(this.cboPCMOR14);
            resources.ApplyResources(this.panel793, "panel793");
            this.panel793.Name = "panel793";
            // 
            // cboPCMOR14
            // 
            this.cboPCMOR14.DisplayMember = "ItemName";
            this.cboPCMOR14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR14, "cboPCMOR14");
            this.cboPCMOR14.FormattingEnabled = true;
            this.cboPCMOR14.Name = "cboPCMOR14";
            this.cboPCMOR14.ValueMember = "ItemValue";
            // 
            // panel790
            // 
            this.panel790.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel790.Controls.Add(this.btnPCMORSetting12);
            resources.ApplyResources(this.panel790, "panel790");
            this.panel790.Name = "panel790";
            // 
            // btnPCMORSetting12
            // 
            resources.ApplyResources(this.btnPCMORSetting12, "btnPCMORSetting12");
            this.btnPCMORSetting12.Name = "btnPCMORSetting12";
            this.btnPCMORSetting12.UseVisualStyleBackColor = true;
            // 
            // panel791
            // 
            this.panel791.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel791.Controls.Add(this.cboPCMOR13);
            resources.ApplyResources(this.panel791, "panel791");
            this.panel791.Name = "panel791";
            // 
            // cboPCMOR13
            // 
            this.cboPCMOR13.DisplayMember = "ItemName";
            this.cboPCMOR13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR13, "cboPCMOR13");
            this.cboPCMOR13.FormattingEnabled = true;
            this.cboPCMOR13.Name = "cboPCMOR13";
            this.cboPCMOR13.ValueMember = "ItemValue";
            // 
            // panel788
            // 
            this.panel788.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel788.Controls.Add(this.btnPCMORSetting11);
            resources.ApplyResources(this.panel788, "panel788");
            this.panel788.Name = "panel788";
            // 
            // btnPCMORSetting11
            // 
            resources.ApplyResources(this.btnPCMORSetting11, "btnPCMORSetting11");
            this.btnPCMORSetting11.Name = "btnPCMORSetting11";
            this.btnPCMORSetting11.UseVisualStyleBackColor = true;
            // 
            // panel789
            // 
            this.panel789.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel789.Controls.Add(this.cboPCMOR12);
            resources.ApplyResources(this.panel789, "panel789");
            this.panel789.Name = "panel789";
            // 
            // cboPCMOR12
            // 
            this.cboPCMOR12.DisplayMember = "ItemName";
            this.cboPCMOR12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR12, "cboPCMOR12");
            this.cboPCMOR12.FormattingEnabled = true;
            this.cboPCMOR12.Name = "cboPCMOR12";
            this.cboPCMOR12.ValueMember = "ItemValue";
            // 
            // panel786
            // 
            this.panel786.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel786.Controls.Add(this.btnPCMORSetting10);
            resources.ApplyResources(this.panel786, "panel786");
            this.panel786.Name = "panel786";
            // 
            // btnPCMORSetting10
            // 
            resources.ApplyResources(this.btnPCMORSetting10, "btnPCMORSetting10");
            this.btnPCMORSetting10.Name = "btnPCMORSetting10";
            this.btnPCMORSetting10.UseVisualStyleBackColor = true;
            // 
            // panel787
            // 
            this.panel787.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel787.Controls.Add(this.cboPCMOR11);
            resources.ApplyResources(this.panel787, "panel787");
            this.panel787.Name = "panel787";
            // 
            // cboPCMOR11
            // 
            this.cboPCMOR11.DisplayMember = "ItemName";
            this.cboPCMOR11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR11, "cboPCMOR11");
            this.cboPCMOR11.FormattingEnabled = true;
            this.cboPCMOR11.Name = "cboPCMOR11";
            this.cboPCMOR11.ValueMember = "ItemValue";
            // 
            // panel784
            // 
            this.panel784.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel784.Controls.Add(this.btnPCMORSetting9);
            resources.ApplyResources(this.panel784, "panel784");
            this.panel784.Name = "panel784";
            // 
            // btnPCMORSetting9
            // 
            resources.ApplyResources(this.btnPCMORSetting9, "btnPCMORSetting9");
            this.btnPCMORSetting9.Name = "btnPCMORSetting9";
            this.btnPCMORSetting9.UseVisualStyleBackColor = true;
            // 
            // panel785
            // 
            this.panel785.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel785.Controls.Add(this.cboPCMOR10);
            resources.ApplyResources(this.panel785, "panel785");
            this.panel785.Name = "panel785";
            // 
            // cboPCMOR10
            // 
            this.cboPCMOR10.DisplayMember = "ItemName";
            this.cboPCMOR10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR10, "cboPCMOR10");
            this.cboPCMOR10.FormattingEnabled = true;
            this.cboPCMOR10.Name = "cboPCMOR10";
            this.cboPCMOR10.ValueMember = "ItemValue";
            // 
            // panel782
            // 
            this.panel782.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel782.Controls.Add(this.btnPCMORSetting8);
            resources.ApplyResources(this.panel782, "panel782");
            this.panel782.Name = "panel782";
            // 
            // btnPCMORSetting8
            // 
            resources.ApplyResources(this.btnPCMORSetting8, "btnPCMORSetting8");
            this.btnPCMORSetting8.Name = "btnPCMORSetting8";
            this.btnPCMORSetting8.UseVisualStyleBackColor = true;
            // 
            // panel783
            // 
            this.panel783.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel783.Controls.Add(this.cboPCMOR9);
            resources.ApplyResources(this.panel783, "panel783");
            this.panel783.Name = "panel783";
            // 
            // cboPCMOR9
            // 
            this.cboPCMOR9.DisplayMember = "ItemName";
            this.cboPCMOR9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR9, "cboPCMOR9");
            this.cboPCMOR9.FormattingEnabled = true;
            this.cboPCMOR9.Name = "cboPCMOR9";
            this.cboPCMOR9.ValueMember = "ItemValue";
            // 
            // panel780
            // 
            this.panel780.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel780.Controls.Add(this.btnPCMORSetting7);
            resources.ApplyResources(this.panel780, "panel780");
            this.panel780.Name = "panel780";
            // 
            // btnPCMORSetting7
            // 
            resources.ApplyResources(this.btnPCMORSetting7, "btnPCMORSetting7");
            this.btnPCMORSetting7.Name = "btnPCMORSetting7";
            this.btnPCMORSetting7.UseVisualStyleBackColor = true;
            // 
            // panel781
            // 
            this.panel781.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel781.Controls.Add(this.cboPCMOR8);
            resources.ApplyResources(this.panel781, "panel781");
            this.panel781.Name = "panel781";
            // 
            // cboPCMOR8
            // 
            this.cboPCMOR8.DisplayMember = "ItemName";
            this.cboPCMOR8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR8, "cboPCMOR8");
            this.cboPCMOR8.FormattingEnabled = true;
            this.cboPCMOR8.Name = "cboPCMOR8";
            this.cboPCMOR8.ValueMember = "ItemValue";
            // 
            // panel778
            // 
            this.panel778.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel778.Controls.Add(this.btnPCMORSetting6);
            resources.ApplyResources(this.panel778, "panel778");
            this.panel778.Name = "panel778";
            // 
            // btnPCMORSetting6
            // 
            resources.ApplyResources(this.btnPCMORSetting6, "btnPCMORSetting6");
            this.btnPCMORSetting6.Name = "btnPCMORSetting6";
            this.btnPCMORSetting6.UseVisualStyleBackColor = true;
            // 
            // panel779
            // 
            this.panel779.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel779.Controls.Add(this.cboPCMOR7);
            resources.ApplyResources(this.panel779, "panel779");
            this.panel779.Name = "panel779";
            // 
            // cboPCMOR7
            // 
            this.cboPCMOR7.DisplayMember = "ItemName";
            this.cboPCMOR7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR7, "cboPCMOR7");
            this.cboPCMOR7.FormattingEnabled = true;
            this.cboPCMOR7.Name = "cboPCMOR7";
            this.cboPCMOR7.ValueMember = "ItemValue";
            // 
            // panel776
            // 
            this.panel776.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel776.Controls.Add(this.btnPCMORSetting5);
            resources.ApplyResources(this.panel776, "panel776");
            this.panel776.Name = "panel776";
            // 
            // btnPCMORSetting5
            // 
            resources.ApplyResources(this.btnPCMORSetting5, "btnPCMORSetting5");
            this.btnPCMORSetting5.Name = "btnPCMORSetting5";
            this.btnPCMORSetting5.UseVisualStyleBackColor = true;
            // 
            // panel777
            // 
            this.panel777.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel777.Controls.Add(this.cboPCMOR6);
            resources.ApplyResources(this.panel777, "panel777");
            this.panel777.Name = "panel777";
            // 
            // cboPCMOR6
            // 
            this.cboPCMOR6.DisplayMember = "ItemName";
            this.cboPCMOR6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR6, "cboPCMOR6");
            this.cboPCMOR6.FormattingEnabled = true;
            this.cboPCMOR6.Name = "cboPCMOR6";
            this.cboPCMOR6.ValueMember = "ItemValue";
            // 
            // panel773
            // 
            this.panel773.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel773.Controls.Add(this.cboPCMOR4);
            resources.ApplyResources(this.panel773, "panel773");
            this.panel773.Name = "panel773";
            // 
            // cboPCMOR4
            // 
            this.cboPCMOR4.DisplayMember = "ItemName";
            this.cboPCMOR4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR4, "cboPCMOR4");
            this.cboPCMOR4.FormattingEnabled = true;
            this.cboPCMOR4.Name = "cboPCMOR4";
            this.cboPCMOR4.ValueMember = "ItemValue";
            // 
            // panel774
            // 
            this.panel774.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel774.Controls.Add(this.btnPCMORSetting4);
            resources.ApplyResources(this.panel774, "panel774");
            this.panel774.Name = "panel774";
            // 
            // btnPCMORSetting4
            // 
            resources.ApplyResources(this.btnPCMORSetting4, "btnPCMORSetting4");
            this.btnPCMORSetting4.Name = "btnPCMORSetting4";
            this.btnPCMORSetting4.UseVisualStyleBackColor = true;
            // 
            // panel775
            // 
            this.panel775.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel775.Controls.Add(this.cboPCMOR5);
            resources.ApplyResources(this.panel775, "panel775");
            this.panel775.Name = "panel775";
            // 
            // cboPCMOR5
            // 
            this.cboPCMOR5.DisplayMember = "ItemName";
            this.cboPCMOR5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR5, "cboPCMOR5");
            this.cboPCMOR5.FormattingEnabled = true;
            this.cboPCMOR5.Name = "cboPCMOR5";
            this.cboPCMOR5.ValueMember = "ItemValue";
            // 
            // panel772
            // 
            this.panel772.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel772.Controls.Add(this.btnPCMORSetting3);
            resources.ApplyResources(this.panel772, "panel772");
            this.panel772.Name = "panel772";
            // 
            // btnPCMORSetting3
            // 
            resources.ApplyResources(this.btnPCMORSetting3, "btnPCMORSetting3");
            this.btnPCMORSetting3.Name = "btnPCMORSetting3";
            this.btnPCMORSetting3.UseVisualStyleBackColor = true;
            // 
            // panel771
            // 
            this.panel771.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel771.Controls.Add(this.cboPCMOR3);
            resources.ApplyResources(this.panel771, "panel771");
            this.panel771.Name = "panel771";
            // 
            // cboPCMOR3
            // 
            this.cboPCMOR3.DisplayMember = "ItemName";
            this.cboPCMOR3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR3, "cboPCMOR3");
            this.cboPCMOR3.FormattingEnabled = true;
            this.cboPCMOR3.Name = "cboPCMOR3";
            this.cboPCMOR3.ValueMember = "ItemValue";
            // 
            // panel770
            // 
            this.panel770.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel770.Controls.Add(this.btnPCMORSetting2);
            resources.ApplyResources(this.panel770, "panel770");
            this.panel770.Name = "panel770";
            // 
            // btnPCMORSetting2
            // 
            resources.ApplyResources(this.btnPCMORSetting2, "btnPCMORSetting2");
            this.btnPCMORSetting2.Name = "btnPCMORSetting2";
            this.btnPCMORSetting2.UseVisualStyleBackColor = true;
            // 
            // panel769
            // 
            this.panel769.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel769.Controls.Add(this.cboPCMOR2);
            resources.ApplyResources(this.panel769, "panel769");
            this.panel769.Name = "panel769";
            // 
            // cboPCMOR2
            // 
            this.cboPCMOR2.DisplayMember = "ItemName";
            this.cboPCMOR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR2, "cboPCMOR2");
            this.cboPCMOR2.FormattingEnabled = true;
            this.cboPCMOR2.Name = "cboPCMOR2";
            this.cboPCMOR2.ValueMember = "ItemValue";
            // 
            // panel768
            // 
            this.panel768.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel768.Controls.Add(this.btnPCMORSetting1);
            resources.ApplyResources(this.panel768, "panel768");
            this.panel768.Name = "panel768";
            // 
            // btnPCMORSetting1
            // 
            resources.ApplyResources(this.btnPCMORSetting1, "btnPCMORSetting1");
            this.btnPCMORSetting1.Name = "btnPCMORSetting1";
            this.btnPCMORSetting1.UseVisualStyleBackColor = true;
            // 
            // panel767
            // 
            this.panel767.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel767.Controls.Add(this.cboPCMOR1);
            resources.ApplyResources(this.panel767, "panel767");
            this.panel767.Name = "panel767";
            // 
            // cboPCMOR1
            // 
            this.cboPCMOR1.DisplayMember = "ItemName";
            this.cboPCMOR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPCMOR1, "cboPCMOR1");
            this.cboPCMOR1.FormattingEnabled = true;
            this.cboPCMOR1.Name = "cboPCMOR1";
            this.cboPCMOR1.ValueMember = "ItemValue";
            // 
            // lblTab1ColumnPCMORSetting
            // 
            this.lblTab1ColumnPCMORSetting.AutoEllipsis = true;
            this.lblTab1ColumnPCMORSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab1ColumnPCMORSetting, "lblTab1ColumnPCMORSetting");
            this.lblTab1ColumnPCMORSetting.ForeColor = System.Drawing.Color.White;
            this.lblTab1ColumnPCMORSetting.Name = "lblTab1ColumnPCMORSetting";
            // 
            // lblTab1ColumnPCMORTitle
            // 
            this.lblTab1ColumnPCMORTitle.AutoEllipsis = true;
            this.lblTab1ColumnPCMORTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTab1ColumnPCMORTitle, "lblTab1ColumnPCMORTitle");
            this.lblTab1ColumnPCMORTitle.ForeColor = System.Drawing.Color.White;
            this.lblTab1ColumnPCMORTitle.Name = "lblTab1ColumnPCMORTitle";
            // 
            // panel718
            // 
            this.panel718.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel718.Controls.Add(this.cboAvRevisionTiming16);
            resources.ApplyResources(this.panel718, "panel718");
            this.panel718.Name = "panel718";
            // 
            // cboAvRevisionTiming16
            // 
            this.cboAvRevisionTiming16.DisplayMember = "ItemName";
            this.cboAvRevisionTiming16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming16, "cboAvRevisionTiming16");
            this.cboAvRevisionTiming16.FormattingEnabled = true;
            this.cboAvRevisionTiming16.Name = "cboAvRevisionTiming16";
            this.cboAvRevisionTiming16.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera16
            // 
            this.lblLinkageCamera16.AutoEllipsis = true;
            this.lblLinkageCamera16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera16, "lblLinkageCamera16");
            this.lblLinkageCamera16.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera16.Name = "lblLinkageCamera16";
            // 
            // panel717
            // 
            this.panel717.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel717.Controls.Add(this.cboAvRevisionTiming15);
            resources.ApplyResources(this.panel717, "panel717");
            this.panel717.Name = "panel717";
            // 
            // cboAvRevisionTiming15
            // 
            this.cboAvRevisionTiming15.DisplayMember = "ItemName";
            this.cboAvRevisionTiming15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming15, "cboAvRevisionTiming15");
            this.cboAvRevisionTiming15.FormattingEnabled = true;
            this.cboAvRevisionTiming15.Name = "cboAvRevisionTiming15";
            this.cboAvRevisionTiming15.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera15
            // 
            this.lblLinkageCamera15.AutoEllipsis = true;
            this.lblLinkageCamera15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera15, "lblLinkageCamera15");
            this.lblLinkageCamera15.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera15.Name = "lblLinkageCamera15";
            // 
            // panel716
            // 
            this.panel716.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel716.Controls.Add(this.cboAvRevisionTiming14);
            resources.ApplyResources(this.panel716, "panel716");
            this.panel716.Name = "panel716";
            // 
            // cboAvRevisionTiming14
            // 
            this.cboAvRevisionTiming14.DisplayMember = "ItemName";
            this.cboAvRevisionTiming14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming14, "cboAvRevisionTiming14");
            this.cboAvRevisionTiming14.FormattingEnabled = true;
            this.cboAvRevisionTiming14.Name = "cboAvRevisionTiming14";
            this.cboAvRevisionTiming14.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera14
            // 
            this.lblLinkageCamera14.AutoEllipsis = true;
            this.lblLinkageCamera14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera14, "lblLinkageCamera14");
            this.lblLinkageCamera14.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera14.Name = "lblLinkageCamera14";
            // 
            // panel715
            // 
            this.panel715.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel715.Controls.Add(this.cboAvRevisionTiming13);
            resources.ApplyResources(this.panel715, "panel715");
            this.panel715.Name = "panel715";
            // 
            // cboAvRevisionTiming13
            // 
            this.cboAvRevisionTiming13.DisplayMember = "ItemName";
            this.cboAvRevisionTiming13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming13, "cboAvRevisionTiming13");
            this.cboAvRevisionTiming13.FormattingEnabled = true;
            this.cboAvRevisionTiming13.Name = "cboAvRevisionTiming13";
            this.cboAvRevisionTiming13.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera13
            // 
            this.lblLinkageCamera13.AutoEllipsis = true;
            this.lblLinkageCamera13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera13, "lblLinkageCamera13");
            this.lblLinkageCamera13.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera13.Name = "lblLinkageCamera13";
            // 
            // panel714
            // 
            this.panel714.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel714.Controls.Add(this.cboAvRevisionTiming12);
            resources.ApplyResources(this.panel714, "panel714");
            this.panel714.Name = "panel714";
            // 
            // cboAvRevisionTiming12
            // 
            this.cboAvRevisionTiming12.DisplayMember = "ItemName";
            this.cboAvRevisionTiming12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming12, "cboAvRevisionTiming12");
            this.cboAvRevisionTiming12.FormattingEnabled = true;
            this.cboAvRevisionTiming12.Name = "cboAvRevisionTiming12";
            this.cboAvRevisionTiming12.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera12
            // 
            this.lblLinkageCamera12.AutoEllipsis = true;
            this.lblLinkageCamera12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera12, "lblLinkageCamera12");
            this.lblLinkageCamera12.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera12.Name = "lblLinkageCamera12";
            // 
            // panel713
            // 
            this.panel713.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel713.Controls.Add(this.cboAvRevisionTiming11);
            resources.ApplyResources(this.panel713, "panel713");
            this.panel713.Name = "panel713";
            // 
            // cboAvRevisionTiming11
            // 
            this.cboAvRevisionTiming11.DisplayMember = "ItemName";
            this.cboAvRevisionTiming11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming11, "cboAvRevisionTiming11");
            this.cboAvRevisionTiming11.FormattingEnabled = true;
            this.cboAvRevisionTiming11.Name = "cboAvRevisionTiming11";
            this.cboAvRevisionTiming11.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera11
            // 
            this.lblLinkageCamera11.AutoEllipsis = true;
            this.lblLinkageCamera11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera11, "lblLinkageCamera11");
            this.lblLinkageCamera11.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera11.Name = "lblLinkageCamera11";
            // 
            // panel712
            // 
            this.panel712.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel712.Controls.Add(this.cboAvRevisionTiming10);
            resources.ApplyResources(this.panel712, "panel712");
            this.panel712.Name = "panel712";
            // 
            // cboAvRevisionTiming10
            // 
            this.cboAvRevisionTiming10.DisplayMember = "ItemName";
            this.cboAvRevisionTiming10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming10, "cboAvRevisionTiming10");
            this.cboAvRevisionTiming10.FormattingEnabled = true;
            this.cboAvRevisionTiming10.Name = "cboAvRevisionTiming10";
            this.cboAvRevisionTiming10.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera10
            // 
            this.lblLinkageCamera10.AutoEllipsis = true;
            this.lblLinkageCamera10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera10, "lblLinkageCamera10");
            this.lblLinkageCamera10.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera10.Name = "lblLinkageCamera10";
            // 
            // panel711
            // 
            this.panel711.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel711.Controls.Add(this.cboAvRevisionTiming9);
            resources.ApplyResources(this.panel711, "panel711");
            this.panel711.Name = "panel711";
            // 
            // cboAvRevisionTiming9
            // 
            this.cboAvRevisionTiming9.DisplayMember = "ItemName";
            this.cboAvRevisionTiming9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming9, "cboAvRevisionTiming9");
            this.cboAvRevisionTiming9.FormattingEnabled = true;
            this.cboAvRevisionTiming9.Name = "cboAvRevisionTiming9";
            this.cboAvRevisionTiming9.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera9
            // 
            this.lblLinkageCamera9.AutoEllipsis = true;
            this.lblLinkageCamera9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera9, "lblLinkageCamera9");
            this.lblLinkageCamera9.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera9.Name = "lblLinkageCamera9";
            // 
            // panel710
            // 
            this.panel710.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel710.Controls.Add(this.cboAvRevisionTiming8);
            resources.ApplyResources(this.panel710, "panel710");
            this.panel710.Name = "panel710";
            // 
            // cboAvRevisionTiming8
            // 
            this.cboAvRevisionTiming8.DisplayMember = "ItemName";
            this.cboAvRevisionTiming8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming8, "cboAvRevisionTiming8");
            this.cboAvRevisionTiming8.FormattingEnabled = true;
            this.cboAvRevisionTiming8.Name = "cboAvRevisionTiming8";
            this.cboAvRevisionTiming8.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera8
            // 
            this.lblLinkageCamera8.AutoEllipsis = true;
            this.lblLinkageCamera8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera8, "lblLinkageCamera8");
            this.lblLinkageCamera8.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera8.Name = "lblLinkageCamera8";
            // 
            // panel709
            // 
            this.panel709.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel709.Controls.Add(this.cboAvRevisionTiming7);
            resources.ApplyResources(this.panel709, "panel709");
            this.panel709.Name = "panel709";
            // 
            // cboAvRevisionTiming7
            // 
            this.cboAvRevisionTiming7.DisplayMember = "ItemName";
            this.cboAvRevisionTiming7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming7, "cboAvRevisionTiming7");
            this.cboAvRevisionTiming7.FormattingEnabled = true;
            this.cboAvRevisionTiming7.Name = "cboAvRevisionTiming7";
            this.cboAvRevisionTiming7.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera7
            // 
            this.lblLinkageCamera7.AutoEllipsis = true;
            this.lblLinkageCamera7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera7, "lblLinkageCamera7");
            this.lblLinkageCamera7.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera7.Name = "lblLinkageCamera7";
            // 
            // panel708
            // 
            this.panel708.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel708.Controls.Add(this.cboAvRevisionTiming6);
            resources.ApplyResources(this.panel708, "panel708");
            this.panel708.Name = "panel708";
            // 
            // cboAvRevisionTiming6
            // 
            this.cboAvRevisionTiming6.DisplayMember = "ItemName";
            this.cboAvRevisionTiming6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming6, "cboAvRevisionTiming6");
            this.cboAvRevisionTiming6.FormattingEnabled = true;
            this.cboAvRevisionTiming6.Name = "cboAvRevisionTiming6";
            this.cboAvRevisionTiming6.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera6
            // 
            this.lblLinkageCamera6.AutoEllipsis = true;
            this.lblLinkageCamera6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera6, "lblLinkageCamera6");
            this.lblLinkageCamera6.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera6.Name = "lblLinkageCamera6";
            // 
            // panel707
            // 
            this.panel707.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel707.Controls.Add(this.cboAvRevisionTiming5);
            resources.ApplyResources(this.panel707, "panel707");
            this.panel707.Name = "panel707";
            // 
            // cboAvRevisionTiming5
            // 
            this.cboAvRevisionTiming5.DisplayMember = "ItemName";
            this.cboAvRevisionTiming5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming5, "cboAvRevisionTiming5");
            this.cboAvRevisionTiming5.FormattingEnabled = true;
            this.cboAvRevisionTiming5.Name = "cboAvRevisionTiming5";
            this.cboAvRevisionTiming5.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera5
            // 
            this.lblLinkageCamera5.AutoEllipsis = true;
            this.lblLinkageCamera5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera5, "lblLinkageCamera5");
            this.lblLinkageCamera5.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera5.Name = "lblLinkageCamera5";
            // 
            // panel706
            // 
            this.panel706.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel706.Controls.Add(this.cboAvRevisionTiming4);
            resources.ApplyResources(this.panel706, "panel706");
            this.panel706.Name = "panel706";
            // 
            // cboAvRevisionTiming4
            // 
            this.cboAvRevisionTiming4.DisplayMember = "ItemName";
            this.cboAvRevisionTiming4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming4, "cboAvRevisionTiming4");
            this.cboAvRevisionTiming4.FormattingEnabled = true;
            this.cboAvRevisionTiming4.Name = "cboAvRevisionTiming4";
            this.cboAvRevisionTiming4.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera4
            // 
            this.lblLinkageCamera4.AutoEllipsis = true;
            this.lblLinkageCamera4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera4, "lblLinkageCamera4");
            this.lblLinkageCamera4.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera4.Name = "lblLinkageCamera4";
            // 
            // panel705
            // 
            this.panel705.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel705.Controls.Add(this.cboAvRevisionTiming3);
            resources.ApplyResources(this.panel705, "panel705");
            this.panel705.Name = "panel705";
            // 
            // cboAvRevisionTiming3
            // 
            this.cboAvRevisionTiming3.DisplayMember = "ItemName";
            this.cboAvRevisionTiming3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming3, "cboAvRevisionTiming3");
            this.cboAvRevisionTiming3.FormattingEnabled = true;
            this.cboAvRevisionTiming3.Name = "cboAvRevisionTiming3";
            this.cboAvRevisionTiming3.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera3
            // 
            this.lblLinkageCamera3.AutoEllipsis = true;
            this.lblLinkageCamera3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera3, "lblLinkageCamera3");
            this.lblLinkageCamera3.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera3.Name = "lblLinkageCamera3";
            // 
            // panel704
            // 
            this.panel704.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel704.Controls.Add(this.cboAvRevisionTiming2);
            resources.ApplyResources(this.panel704, "panel704");
            this.panel704.Name = "panel704";
            // 
            // cboAvRevisionTiming2
            // 
            this.cboAvRevisionTiming2.DisplayMember = "ItemName";
            this.cboAvRevisionTiming2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming2, "cboAvRevisionTiming2");
            this.cboAvRevisionTiming2.FormattingEnabled = true;
            this.cboAvRevisionTiming2.Name = "cboAvRevisionTiming2";
            this.cboAvRevisionTiming2.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera2
            // 
            this.lblLinkageCamera2.AutoEllipsis = true;
            this.lblLinkageCamera2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera2, "lblLinkageCamera2");
            this.lblLinkageCamera2.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera2.Name = "lblLinkageCamera2";
            // 
            // panel703
            // 
            this.panel703.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel703.Controls.Add(this.cboAvRevisionTiming1);
            resources.ApplyResources(this.panel703, "panel703");
            this.panel703.Name = "panel703";
            // 
            // cboAvRevisionTiming1
            // 
            this.cboAvRevisionTiming1.DisplayMember = "ItemName";
            this.cboAvRevisionTiming1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAvRevisionTiming1, "cboAvRevisionTiming1");
            this.cboAvRevisionTiming1.FormattingEnabled = true;
            this.cboAvRevisionTiming1.Name = "cboAvRevisionTiming1";
            this.cboAvRevisionTiming1.ValueMember = "ItemValue";
            // 
            // lblLinkageCamera1
            // 
            this.lblLinkageCamera1.AutoEllipsis = true;
            this.lblLinkageCamera1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            resources.ApplyResources(this.lblLinkageCamera1, "lblLinkageCamera1");
            this.lblLinkageCamera1.ForeColor = System.Drawing.Color.Black;
            this.lblLinkageCamera1.Name = "lblLinkageCamera1";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // panel639
            // 
            this.panel639.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel639.Controls.Add(this.cboMikami01);
            resources.ApplyResources(this.panel639, "panel639");
            this.panel639.Name = "panel639";
            // 
            // cboMikami01
            // 
            this.cboMikami01.DisplayMember = "ItemName";
            this.cboMikami01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami01, "cboMikami01");
            this.cboMikami01.FormattingEnabled = true;
            this.cboMikami01.Name = "cboMikami01";
            this.cboMikami01.ValueMember = "ItemValue";
            // 
            // panel640
            // 
            this.panel640.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel640.Controls.Add(this.cboMikami02);
            resources.ApplyResources(this.panel640, "panel640");
            this.panel640.Name = "panel640";
            // 
            // cboMikami02
            // 
            this.cboMikami02.DisplayMember = "ItemName";
            this.cboMikami02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami02, "cboMikami02");
            this.cboMikami02.FormattingEnabled = true;
            this.cboMikami02.Name = "cboMikami02";
            this.cboMikami02.ValueMember = "ItemValue";
            // 
            // panel641
            // 
            this.panel641.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel641.Controls.Add(this.cboMikami03);
            resources.ApplyResources(this.panel641, "panel641");
            this.panel641.Name = "panel641";
            // 
            // cboMikami03
            // 
            this.cboMikami03.DisplayMember = "ItemName";
            this.cboMikami03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami03, "cboMikami03");
            this.cboMikami03.FormattingEnabled = true;
            this.cboMikami03.Name = "cboMikami03";
            this.cboMikami03.ValueMember = "ItemValue";
            // 
            // panel642
            // 
            this.panel642.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel642.Controls.Add(this.cboMikami04);
            resources.ApplyResources(this.panel642, "panel642");
            this.panel642.Name = "panel642";
            // 
            // cboMikami04
            // 
            this.cboMikami04.DisplayMember = "ItemName";
            this.cboMikami04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami04, "cboMikami04");
            this.cboMikami04.FormattingEnabled = true;
            this.cboMikami04.Name = "cboMikami04";
            this.cboMikami04.ValueMember = "ItemValue";
            // 
            // panel643
            // 
            this.panel643.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel643.Controls.Add(this.cboMikami05);
            resources.ApplyResources(this.panel643, "panel643");
            this.panel643.Name = "panel643";
            // 
            // cboMikami05
            // 
            this.cboMikami05.DisplayMember = "ItemName";
            this.cboMikami05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami05, "cboMikami05");
            this.cboMikami05.FormattingEnabled = true;
            this.cboMikami05.Name = "cboMikami05";
            this.cboMikami05.ValueMember = "ItemValue";
            // 
            // panel644
            // 
            this.panel644.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel644.Controls.Add(this.cboMikami06);
            resources.ApplyResources(this.panel644, "panel644");
            this.panel644.Name = "panel644";
            // 
            // cboMikami06
            // 
            this.cboMikami06.DisplayMember = "ItemName";
            this.cboMikami06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami06, "cboMikami06");
            this.cboMikami06.FormattingEnabled = true;
            this.cboMikami06.Name = "cboMikami06";
            this.cboMikami06.ValueMember = "ItemValue";
            // 
            // panel645
            // 
            this.panel645.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel645.Controls.Add(this.cboMikami07);
            resources.ApplyResources(this.panel645, "panel645");
            this.panel645.Name = "panel645";
            // 
            // cboMikami07
            // 
            this.cboMikami07.DisplayMember = "ItemName";
            this.cboMikami07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami07, "cboMikami07");
            this.cboMikami07.FormattingEnabled = true;
            this.cboMikami07.Name = "cboMikami07";
            this.cboMikami07.ValueMember = "ItemValue";
            // 
            // panel646
            // 
            this.panel646.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel646.Controls.Add(this.cboMikami08);
            resources.ApplyResources(this.panel646, "panel646");
            this.panel646.Name = "panel646";
            // 
            // cboMikami08
            // 
            this.cboMikami08.DisplayMember = "ItemName";
            this.cboMikami08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami08, "cboMikami08");
            this.cboMikami08.FormattingEnabled = true;
            this.cboMikami08.Name = "cboMikami08";
            this.cboMikami08.ValueMember = "ItemValue";
            // 
            // panel647
            // 
            this.panel647.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel647.Controls.Add(this.cboMikami09);
            resources.ApplyResources(this.panel647, "panel647");
            this.panel647.Name = "panel647";
            // 
            // cboMikami09
            // 
            this.cboMikami09.DisplayMember = "ItemName";
            this.cboMikami09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami09, "cboMikami09");
            this.cboMikami09.FormattingEnabled = true;
            this.cboMikami09.Name = "cboMikami09";
            this.cboMikami09.ValueMember = "ItemValue";
            // 
            // panel648
            // 
            this.panel648.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel648.Controls.Add(this.cboMikami10);
            resources.ApplyResources(this.panel648, "panel648");
            this.panel648.Name = "panel648";
            // 
            // cboMikami10
            // 
            this.cboMikami10.DisplayMember = "ItemName";
            this.cboMikami10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami10, "cboMikami10");
            this.cboMikami10.FormattingEnabled = true;
            this.cboMikami10.Name = "cboMikami10";
            this.cboMikami10.ValueMember = "ItemValue";
            // 
            // panel649
            // 
            this.panel649.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel649.Controls.Add(this.cboMikami11);
            resources.ApplyResources(this.panel649, "panel649");
            this.panel649.Name = "panel649";
            // 
            // cboMikami11
            // 
            this.cboMikami11.DisplayMember = "ItemName";
            this.cboMikami11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami11, "cboMikami11");
            this.cboMikami11.FormattingEnabled = true;
            this.cboMikami11.Name = "cboMikami11";
            this.cboMikami11.ValueMember = "ItemValue";
            // 
            // panel650
            // 
            this.panel650.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel650.Controls.Add(this.cboMikami12);
            resources.ApplyResources(this.panel650, "panel650");
            this.panel650.Name = "panel650";
            // 
            // cboMikami12
            // 
            this.cboMikami12.DisplayMember = "ItemName";
            this.cboMikami12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami12, "cboMikami12");
            this.cboMikami12.FormattingEnabled = true;
            this.cboMikami12.Name = "cboMikami12";
            this.cboMikami12.ValueMember = "ItemValue";
            // 
            // panel651
            // 
            this.panel651.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel651.Controls.Add(this.cboMikami13);
            resources.ApplyResources(this.panel651, "panel651");
            this.panel651.Name = "panel651";
            // 
            // cboMikami13
            // 
            this.cboMikami13.DisplayMember = "ItemName";
            this.cboMikami13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMikami13, "cboMikami13");
            this.cboMikami13.FormattingEnabled = true;
            this.cboMikami13.Name = "cboMikami13";
            this.cboMikami13.ValueMember = "ItemValue";
            // 
            // panel652
            // 
            this.panel652.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel652.Controls.Add(this.cboMikami14);
            resources.ApplyResources(this.panel652, "panel652");
            this.panel652.Name = "panel652";
            // 
            // cboMikami14
            // 
            this.cboMikami14.DisplayMember = "ItemName";
            this.cboMikami14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }
        #endregion
    }
}
