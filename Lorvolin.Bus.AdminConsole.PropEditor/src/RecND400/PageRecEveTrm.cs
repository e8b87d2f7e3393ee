/*
 * Builds a table of terminal alarm settings, two columns of sixteen rows, by cloning one
 * designer-made header panel and one row panel, then loads each row's camera, preset text and
 * output terminal from MainApp.PropRec. The constructor sets the label texts from word IDs and
 * hides the template panels, so only the clones made in the Load handler are shown.
 * m_almTrmSetting holds the 32 cloned rows and is shared by the Load handler and SaveProperties.
 * SaveProperties reads that array, so it relies on Load having run. It validates every row before
 * writing any, then writes back only the values that differ from the stored ones.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public class PageRecEveTrm : CommonPageSetup
    {
        #region Defines

        /// <summary>
        /// RowNum rows per column times ColumnNum columns gives NumOfPage = 16 * 2 = 32. This sizes
        /// m_almTrmSetting and bounds the property index to 0..31.
        /// </summary>
        protected enum NumDefines
        {
            Dummy = 0,
            RowNum = 16,
            ColumnNum = 2,
            NumOfPage = RowNum * ColumnNum,     // Panel1, 2 でRowNum * ColumnNumが表示できる
        }

        /// <summary>
        /// IDs passed to MainApp.WordCtrl.GetWord for the label texts. TrmAlarmTbl and Trm share
        /// the value 2232001, so those two labels get the same word.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            TrmAlarmTbl = 2232001,    /* 端子アラーム設定表 */
            Trm = 2232001,            /* 端子 */
            RecCam = 2232002,         /* 録画カメラ */
            Preset = 2232003,         /* プリセット */
            OutputTrm = 2232004,      /* 出力端子 */
            TrmNo = 2100014,          /* ＮＯ */
        }
        #endregion

        /// <summary>
        /// One entry per table row, at index column * RowNum + row. For example, column 1, row 3 is
        /// entry 19, which is also its property index, and it is labelled "20".
        /// </summary>
        protected AlarmSetInfo[] m_almTrmSetting;
        protected LinkLabel[] m_pageLinks;

        #region Constructor

        public PageRecEveTrm()
        {
            InitializeComponent();

            labelTrmAlarmTbl.Text = MainApp.WordCtrl.GetWord((int)WordIds.TrmAlarmTbl);
            labelTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.Trm);
            labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecCam);
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.Preset);
            labelOutputTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.OutputTrm);
            labelTrmNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.TrmNo);

            // The designer panels serve only as templates for the clones made in Load. They stay
            // hidden so they do not show at the first header and row positions.
            panelTitle.Visible = false;
            panelCmdAlarmLst.Visible = false;
        }
        #endregion
        #region Event Handlers

        private void PageRecEveTrm_Load(object sender, EventArgs e)
        {
            // 表を2個作る。
            for (int indexP = 0; indexP < (int)NumDefines.ColumnNum; indexP++)
            {
                // Each header clone is shifted right by one template width. With X = indexP * 335
                // + 8, the headers sit at X 8 and 343, and both keep the template's Y of 38.
                Panel panelTitle2 = new Panel();
                panelTitle2.Location = new Point(indexP * this.panelTitle.Width + this.panelTitle.Location.X, this.panelTitle.Location.Y);
                panelTitle2.Size = this.panelTitle.Size;
                panelTitle2.BorderStyle = this.panelTitle.BorderStyle;

                LabelExt labelTrm2 = this.labelTrm.Clone();
                LabelExt labelRecCam2 = this.labelRecCam.Clone();
                LabelExt labelPreset2 = this.labelPreset.Clone();
                LabelExt labelOutputTrm2 = this.labelOutputTrm.Clone();

                panelTitle2.Controls.Add(labelTrm2);
                panelTitle2.Controls.Add(labelRecCam2);
                panelTitle2.Controls.Add(labelPreset2);
                panelTitle2.Controls.Add(labelOutputTrm2);
         
                this.panelTrmAlarmTbl.Controls.Add(panelTitle2);
            }
           
            // 各コンボの初期化 リスト群
            m_almTrmSetting = new AlarmSetInfo[(int)NumDefines.NumOfPage];

            // テキストﾎﾞｯｸｽ
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, this.txtPreset);

            // The template combos get their items here, before the row loop below clones them.
            // GetOption fills vals by ref, and each value is added with its display string from
            // GetString for the same id.
            int id = 65;
            int[] vals = null;
            MainApp.PropRec.GetOption(id, ref vals);
            for (int index = 0; index < vals.Length; index++)
            {
                comboRecCam.Add(vals[index], MainApp.PropRec.GetString(id, vals[index]));
            }

            // vals is reused for the output-terminal option list; GetOption replaces it by ref
            // before the loop reads vals.Length.
            id = 69;
            MainApp.PropRec.GetOption(id, ref vals);
            for (int index = 0; index < vals.Length; index++)
            {
                comboOutputTrm.Add(vals[index], MainApp.PropRec.GetString(id, vals[index]));
            }

            // 端子アラーム設定表　コマンド＆アラーム種別表の作成
            for (int indexP = 0; indexP < (int)NumDefines.ColumnNum; indexP++)
            {
                for (int index = 0; index < (int)NumDefines.RowNum; index++)
                {
                    Panel panelCmdAlarmLst2 = new Panel();
                    // Rows stack with a 1-pixel gap below the template's Y of 82. Row 0 is at Y
                    // 82, and row 15 is at 15 * (26 + 1) + 82 = 487.
                    panelCmdAlarmLst2.Location = new Point(
                            indexP * this.panelCmdAlarmLst.Width + this.panelCmdAlarmLst.Location.X,
                            index * (this.panelCmdAlarmLst.Height + 1) + this.panelCmdAlarmLst.Location.Y);

                    panelCmdAlarmLst2.Size = this.panelCmdAlarmLst.Size;
                    panelCmdAlarmLst2.BorderStyle = this.panelCmdAlarmLst.BorderStyle;
                        
                    LabelExt labelAlarmIndex = this.labelTrmNo.Clone();
                    ComboBoxExt comboRecCamCmd = this.comboRecCam.Clone();
                    TextBoxExt txtPresetStr = this.txtPreset.Clone();
                    ComboBoxExt comboOutputTrmNo = this.comboOutputTrm.Clone();

                    panelCmdAlarmLst2.Controls.Add(labelAlarmIndex);
                    panelCmdAlarmLst2.Controls.Add(comboRecCamCmd);
                    panelCmdAlarmLst2.Controls.Add(txtPresetStr);
                    panelCmdAlarmLst2.Controls.Add(comboOutputTrmNo);

                    this.panelTrmAlarmTbl.Controls.Add(panelCmdAlarmLst2);

                    // Filled column by column: the left column holds entries 0..15 and the right
                    // column 16..31. The same index is then used as the property index for the
                    // three reads below.
                    m_almTrmSetting[indexP * (int)NumDefines.RowNum + index] = new AlarmSetInfo(panelCmdAlarmLst2,
                            labelAlarmIndex, comboRecCamCmd, txtPresetStr, comboOutputTrmNo);

                    int intVal = 0;
                    // Each row reads three properties at its own index: the recording camera
                    // channel, the preset text and the output terminal. Each value is put into the
                    // matching cloned control.
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmCh,
                            indexP * (int)NumDefines.RowNum + index,
                            ref intVal);
                    m_almTrmSetting[indexP * (int)NumDefines.RowNum + index].ComboRecCam.SetInternalVal(intVal);

                    string strVal = null;
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp,
                            indexP * (int)NumDefines.RowNum + index,
                            ref strVal);
                    m_almTrmSetting[indexP * (int)NumDefines.RowNum + index].TxtPreset.Text = strVal;

                    // intVal is reset before the second integer read, so the value from the camera
                    // read is not the starting value.
                    intVal = 0;
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmOutput,
                            indexP * (int)NumDefines.RowNum + index,
                            ref intVal);
                    m_almTrmSetting[indexP * (int)NumDefines.RowNum + index].ComboOutTrm.SetInternalVal(intVal);

                }
            }

            // 連記式
            for (int i = 0; i < m_almTrmSetting.Length; i++)
            {
                // Row labels are numbered from 1: entry 0 shows "1" and entry 31 shows "32",
                // running down the left column and then down the right.
                int index = i + 1;
                m_almTrmSetting[i].LabelIndex.Text = index.ToString();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Works in two passes. The first checks all three values of every row, stops at the first
        /// nonzero error code, shows it on the offending control and returns false without writing
        /// anything. The second pass compares each value with the stored one and writes only those
        /// that differ, setting IsChanged for each write.
        /// </summary>
        public override bool SaveProperties()
        {
            int serror = 0;

            // 「録画カメラ」
            for (int i = 0; i < m_almTrmSetting.Length; i++)
            {
                // A nonzero code from CheckValue means the value is rejected; that code is what
                // CommonControl.Error receives.
                serror = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmCh, m_almTrmSetting[i].ComboRecCam.GetInternalVal());
                if (serror != 0)
                {
                    CommonControl.Error(this, m_almTrmSetting[i].ComboRecCam, serror);
                    return false;
                }

                // The preset text is checked together with the row's selected camera value, so
                // whether a preset is accepted depends on the camera chosen in that same row.
                serror = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, m_almTrmSetting[i].ComboRecCam.GetInternalVal(),
                        m_almTrmSetting[i].TxtPreset.Text);
                if (serror != 0)
                {
                    CommonControl.Error(this, m_almTrmSetting[i].TxtPreset, serror);
                    return false;
                }

                serror = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmOutput, m_almTrmSetting[i].ComboOutTrm.GetInternalVal());
                if (serror != 0)
                {
                    CommonControl.Error(this, m_almTrmSetting[i].ComboOutTrm, serror);
                    return false;
                }
            }

            for (int i = 0; i < m_almTrmSetting.Length; i++)
            {
                // Reading the stored value first means an unchanged row causes no SetValue call
                // and leaves IsChanged as it was.
                int intVal = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmCh, i, ref intVal);

                if (m_almTrmSetting[i].ComboRecCam.GetInternalVal() != intVal)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmCh, i, m_almTrmSetting[i].ComboRecCam.GetInternalVal());
                    MainApp.PropRec.IsChanged = true;
                }

                string strVal = null;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, i, ref strVal);

                // The string comparison is ordinal, so a change only in letter case or spacing
                // still counts as a change and is written.
                if (m_almTrmSetting[i].TxtPreset.Text != strVal)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, i, m_almTrmSetting[i].TxtPreset.Text);
                    MainApp.PropRec.IsChanged = true;
                }

                // intVal still holds the camera value here; GetValue overwrites it by ref with the
                // stored output terminal before the comparison.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmOutput, i, ref intVal);

                if (m_almTrmSetting[i].ComboOutTrm.GetInternalVal() != intVal)
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmOutput, i, m_almTrmSetting[i].ComboOutTrm.GetInternalVal());
                    MainApp.PropRec.IsChanged = true;
                }
            }
            return true;
        }
        #endregion

        #region Form Utility

        /// <summary>
        /// For Thai and Indonesian, the whole page gets the standard font face one point smaller
        /// and combo properties set with 500. This replaces the base behaviour, which all other
        /// languages get.
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // タイ語が含まれている場合は、フォントを-1する。
            if ((SharedInstance.Language == WordingCtrl.LanguageType.Thai)
                    || (SharedInstance.Language == WordingCtrl.LanguageType.Indonesian))
            {
                base.UpdateFontAll(this, SharedInstance.StdFontFaceName, (SharedInstance.StdFontSize - 1));    // NGID=01-00278-000
                base.SetComboboxProperties(this, 500);    // NGID=01-00278-000
            }
            else
            {
                base.ApplyStandardFormProperty();
            }
        }
        #endregion

        #region Dispose

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// ------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call; base.Dispose then releases
            // the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region This was created by the designer

        /// -----------------------------------------------------------------------------------
        /// <summary> This was created by the designer </summary>
        /// -----------------------------------------------------------------------------------
        private System.ComponentModel.IContainer components;

        #region Designer generated code

        /// -----------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// -----------------------------------------------------------------------------------

        private LabelExt labelTrmAlarmTbl;
        private Panel panelTrmAlarmTbl;
        private LabelExt labelOutputTrm;
        private Panel panelCmdAlarmLst;
        private ComboBoxExt comboOutputTrm;
        private TextBoxExt txtPreset;
        private LabelExt labelTrmNo;
        private ComboBoxExt comboRecCam;
        private Panel panelTitle;
        private LabelExt labelPreset;
        private LabelExt labelRecCam;
        private LabelExt labelTrm;

        /// <summary>
        /// Designer layout of the templates: one header panel of 335 by 44 at (8, 38) and one row
        /// panel of 335 by 26 at (8, 82). Load reads these sizes and positions to place every
        /// clone, so moving or resizing them here moves the whole table.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTrmAlarmTbl = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelTrmAlarmTbl = new System.Windows.Forms.Panel();
            this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
            this.comboOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelTrmNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelTrmAlarmTbl.SuspendLayout();
            this.panelCmdAlarmLst.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTrmAlarmTbl
            // 
            this.labelTrmAlarmTbl.BackColor = MainApp.TitleColor;
            this.labelTrmAlarmTbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTrmAlarmTbl.FixedDraw = false;
            this.labelTrmAlarmTbl.ForeColor = System.Drawing.Color.White;
            this.labelTrmAlarmTbl.Location = new System.Drawing.Point(0, 0);
            this.labelTrmAlarmTbl.Name = "labelTrmAlarmTbl";
            this.labelTrmAlarmTbl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTrmAlarmTbl.Size = new System.Drawing.Size(680, 32);
            this.labelTrmAlarmTbl.TabIndex = 0;
            this.labelTrmAlarmTbl.Text = "端子アラーム設定";
            this.labelTrmAlarmTbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTrmAlarmTbl
            // 
            this.panelTrmAlarmTbl.BackColor = MainApp.SettingColor;
            this.panelTrmAlarmTbl.Controls.Add(this.panelCmdAlarmLst);
            this.panelTrmAlarmTbl.Controls.Add(this.panelTitle);
            this.panelTrmAlarmTbl.Controls.Add(this.labelTrmAlarmTbl);
            this.panelTrmAlarmTbl.Location = new System.Drawing.Point(18, 20);
            this.panelTrmAlarmTbl.Name = "panelTrmAlarmTbl";
            this.panelTrmAlarmTbl.Size = new System.Drawing.Size(680, 531);
            this.panelTrmAlarmTbl.TabIndex = 1;
            // 
            // panelCmdAlarmLst
            // 
            this.panelCmdAlarmLst.Controls.Add(this.comboOutputTrm);
            this.panelCmdAlarmLst.Controls.Add(this.txtPreset);
            this.panelCmdAlarmLst.Controls.Add(this.labelTrmNo);
            this.panelCmdAlarmLst.Controls.Add(this.comboRecCam);
            this.panelCmdAlarmLst.Location = new System.Drawing.Point(8, 82);
            this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
            this.panelCmdAlarmLst.Size = new System.Drawing.Size(335, 26);
            this.panelCmdAlarmLst.TabIndex = 21;
            // 
            // comboOutputTrm
            // 
            this.comboOutputTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputTrm.FormattingEnabled = true;
            this.comboOutputTrm.Location = new System.Drawing.Point(252, 3);
            this.comboOutputTrm.Name = "comboOutputTrm";
            this.comboOutputTrm.Size = new System.Drawing.Size(76, 21);
            this.comboOutputTrm.TabIndex = 3;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(164, 3);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 2;
            this.txtPreset.ValidCharcters = "";
            // 
            // labelTrmNo
            // 
            this.labelTrmNo.BackColor = MainApp.SettingColor;
            this.labelTrmNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTrmNo.Location = new System.Drawing.Point(0, 0);
            this.labelTrmNo.Name = "labelTrmNo";
            this.labelTrmNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTrmNo.Size = new System.Drawing.Size(50, 26);
            this.labelTrmNo.TabIndex = 9;
            this.labelTrmNo.Text = "1";
            this.labelTrmNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboRecCam
            // 
            this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecCam.FormattingEnabled = true;
            this.comboRecCam.Location = new System.Drawing.Point(56, 3);
            this.comboRecCam.Name = "comboRecCam";
            this.comboRecCam.Size = new System.Drawing.Size(96, 21);
            this.comboRecCam.TabIndex = 1;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelOutputTrm);
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelRecCam);
            this.panelTitle.Controls.Add(this.labelTrm);
            this.panelTitle.Location = new System.Drawing.Point(8, 38);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(335, 44);
            this.panelTitle.TabIndex = 20;
            // 
            // labelOutputTrm
            // 
            this.labelOutputTrm.BackColor = MainApp.SettingColor;
            this.labelOutputTrm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputTrm.Location = new System.Drawing.Point(247, 0);
            this.labelOutputTrm.Name = "labelOutputTrm";
            this.labelOutputTrm.Size = new System.Drawing.Size(88, 44);
            this.labelOutputTrm.TabIndex = 19;
            this.labelOutputTrm.Text = "出力端子";
            this.labelOutputTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = MainApp.SettingColor;
            this.labelPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPreset.Location = new System.Drawing.Point(158, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(88, 44);
            this.labelPreset.TabIndex = 9;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRecCam
            // 
            this.labelRecCam.BackColor = MainApp.SettingColor;
            this.labelRecCam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRecCam.Location = new System.Drawing.Point(50, 0);
            this.labelRecCam.Name = "labelRecCam";
            this.labelRecCam.Size = new System.Drawing.Size(108, 44);
            this.labelRecCam.TabIndex = 9;
            this.labelRecCam.Text = "録画カメラ";
            this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTrm
            // 
            this.labelTrm.AutoEllipsis = true;
            this.labelTrm.BackColor = MainApp.SettingColor;
            this.labelTrm.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrm.FixedDraw = false;
            this.labelTrm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTrm.Location = new System.Drawing.Point(0, 0);
            this.labelTrm.Name = "labelTrm";
            this.labelTrm.Size = new System.Drawing.Size(50, 44);
            this.labelTrm.TabIndex = 9;
            this.labelTrm.Text = "端子";
            this.labelTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageRecEveTrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelTrmAlarmTbl);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecEveTrm";
            this.Load += new System.EventHandler(this.PageRecEveTrm_Load);
            this.panelTrmAlarmTbl.ResumeLayout(false);
            this.panelCmdAlarmLst.ResumeLayout(false);
            this.panelCmdAlarmLst.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
