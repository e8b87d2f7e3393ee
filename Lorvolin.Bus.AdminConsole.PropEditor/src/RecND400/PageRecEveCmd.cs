/*
 * Edits a table of command-alarm entries, each with a recording camera, a preset text and an
 * output terminal, showing 32 entries at a time in two columns of 16 rows, with link labels to
 * switch pages. On load it clones the hidden template header and row controls into a grid, fills
 * the combo boxes from PropRec options, and sizes the page links from the table's array length. It
 * then calls ChangeItemPage and GetItem. Switching page and SaveProperties both run CheckItem and
 * then SetItem, so invalid input blocks both. The field m_pageNo offsets every PropRec index used
 * by GetItem and SetItem.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class PageRecEveCmd : CommonPageSetup
    {
        #region enums for actual implementation

        /// <summary>
        /// Grid layout constants: 16 rows times 2 columns gives the 32 entries per page held in
        /// NumOfPage.
        /// </summary>
        protected enum NumDefines
        {
            Dummy   = 0,
            RowNum  = 16,
            ColumnNum = 2,
            NumOfPage = 32,
        }

        /// <summary>
        /// Text ids passed to WordCtrl.GetWord in the constructor to set the label captions.
        /// </summary>
        protected enum WordIds
        {
            Dummy   = 0,
            CmdAlarmTbl       = 2234001,
            Cmd       = 2234002,
            RecCam        = 2234003,
            Preset = 2234004,
            OutputTrm           = 2234005,
            CmdNo     = 2100014,
        }
        #endregion

        #region actual local variable
        /// <summary>
        /// One slot per visible row, 32 in all; slots are reused for every page and keep only the
        /// controls, while the values live in PropRec.
        /// </summary>
        protected AlarmSetInfo[] m_almCmdSetting = null;
        /// <summary>
        /// Page switch links; each link's Tag holds its zero-based page index.
        /// </summary>
        protected LinkLabel[] m_pageLinks = null;
        /// <summary>
        /// Zero-based current page; a row's PropRec index is m_pageNo * 32 + slot, so page 1, slot
        /// 5 maps to 37.
        /// </summary>
        protected int m_pageNo = 0;

        #endregion

        #region main methods

        public PageRecEveCmd()
        {
            InitializeComponent();

            labelCmdAlarmTbl.Text = MainApp.WordCtrl.GetWord((int)WordIds.CmdAlarmTbl);
            labelCmd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cmd);
            labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecCam);
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.Preset);
            labelOutputTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.OutputTrm);
            labelCmdNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.CmdNo);

            // Array order fixes the page index each link gets through its Tag below.
            m_pageLinks = new LinkLabel[] { linkLabelPage1, linkLabelPage2 }; 
            for(int i=0; i< m_pageLinks.Length; i++)
            {
                m_pageLinks[i].LinkClicked +=
                    new LinkLabelLinkClickedEventHandler(PageIndex_LinkClick);
                // PageIndex_LinkClick reads this Tag back as the new m_pageNo.
                m_pageLinks[i].Tag = i;                
            }
            // The designer panels serve only as templates for the clones made in the Load handler,
            // so they stay hidden.
            this.panelTitle.Visible          = false;
            this.panelCmdAlarmLst.Visible  = false;
        }

        /// <summary>
        /// For the two Chinese languages it shrinks all fonts by one point and sets combo box
        /// properties, then returns without calling the base; every other language gets only the
        /// base behaviour.
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // If Chinese fonts adjustment is reflected
            if( AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ChineseTraditional
                || AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.ChineseSimplified)
            {
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize-1);

                // Special attributes for combo-box in this page
                SetComboboxProperties(this, 500);
                
                return;
            }

            // Base call
            base.ApplyStandardFormProperty();
        }

        private void PageRecEveCmd_Load( object sender, EventArgs e )
        {
            int[] iVal = null;
            int iPropId = 0;

            Panel objPanel;
            LabelExt objLbl1, objLbl2, objLbl3, objLbl4;

            for( int i = 0; i < (int)NumDefines.ColumnNum; i++ )
            {
                objPanel = new Panel();
                // Header panels sit side by side, each shifted by one template width; with width
                // 335 and X 8, column 1 starts at X 343.
                objPanel.Location = new Point( (i * (panelTitle.Width)) + panelTitle.Location.X, panelTitle.Location.Y );
                objPanel.Size = panelTitle.Size;
                objPanel.BorderStyle = panelTitle.BorderStyle;
                
                objLbl1 = this.labelCmd.Clone();
                objLbl2 = this.labelRecCam.Clone();
                objLbl3 = this.labelPreset.Clone();
                objLbl4 = this.labelOutputTrm.Clone();

                objPanel.Controls.Add( objLbl1 );
                objPanel.Controls.Add( objLbl2 );
                objPanel.Controls.Add( objLbl3 );
                objPanel.Controls.Add( objLbl4 );

                this.panelCmdAlarmTbl.Controls.Add( objPanel );
            }

            // Holds NumDefines.ColumnNum times RowNum slots, 2 × 16 = 32.
            m_almCmdSetting = new AlarmSetInfo[32];

            // The preset text box and both combos are prepared here, before the row loop below
            // clones them.
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.EveCmdCamPresetDisp, txtPreset);

            // コマンド録画カメラ
            iPropId = (int)RecProperties.PropRecKind.EveCmdCamCh;
            // GetOption fills iVal with the allowed values; each value is added with its display
            // string from GetString.
            MainApp.PropRec.GetOption( iPropId, ref iVal );
            for( int i = 0; i < iVal.Length; i++ )
            {
                comboRecCam.Add( iVal[i], MainApp.PropRec.GetString( iPropId, iVal[i] ) );
            }

            // コマンド出力端子
            iPropId = (int)RecProperties.PropRecKind.EveCmdCamOutput;
            MainApp.PropRec.GetOption( iPropId, ref iVal );
            for( int i = 0; i < iVal.Length; i++ )
            {
                comboOutputTrm.Add( iVal[i], MainApp.PropRec.GetString( iPropId, iVal[i] ) );
            }

            for( int j = 0; j < (int)NumDefines.ColumnNum; j++ )
            {
                for( int i = 0; i < (int)NumDefines.RowNum; i++ )
                {
                    // アラーム行Panelを作成
                    Panel objPanelRow = new Panel();
                    // Rows are laid out one template height plus 1 apart; for j = 1 and i = 2 with
                    // the template at (8, 77) sized 335 × 26, the row lands at (343, 131).
                    objPanelRow.Location = new Point( (j * (panelCmdAlarmLst.Width)) + panelCmdAlarmLst.Location.X,
                        (i * (panelCmdAlarmLst.Height + 1)) + panelCmdAlarmLst.Location.Y );
                    objPanelRow.Size = panelCmdAlarmLst.Size;
                    objPanelRow.BorderStyle = panelCmdAlarmLst.BorderStyle;
                    objPanelRow.TabIndex = 0;

                    LabelExt objIndexLabel = this.labelCmdNo.Clone(); // NoLabel
                    ComboBoxExt objRecCamCombo = comboRecCam.Clone(); // RecCamCombo
                    TextBoxExt objPresetTxt = txtPreset.Clone() ;      // PresetText
                    ComboBoxExt objOutCombo = comboOutputTrm.Clone(); // OutTrmCombo

                    objPanelRow.Controls.Add( objIndexLabel );
                    objPanelRow.Controls.Add( objRecCamCombo );
                    objPanelRow.Controls.Add( objPresetTxt );
                    objPanelRow.Controls.Add( objOutCombo );
                    this.panelCmdAlarmTbl.Controls.Add( objPanelRow );

                    // Slot j*16+i fills column 0 with slots 0 to 15 and column 1 with 16 to 31, so
                    // numbering runs down the first column, then the second.
                    m_almCmdSetting[j*16+i] = new AlarmSetInfo( objPanelRow, objIndexLabel, objRecCamCombo, objPresetTxt, objOutCombo );
                }
            }

            // Get a array limit of alarm settings
            int iArrayLimit = 0;
            // Total number of entries in the command alarm table, which decides how many pages can
            // be shown.
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.EveCmdCamTbl, ref iArrayLimit);

            // Alarm setting item page
            int iPage = iArrayLimit / (int)NumDefines.NumOfPage;
            // iPage uses integer division, so 64 entries give 2 pages and both links stay visible,
            // while 40 give 1 page and the second link is hidden. Each shown link widens the link
            // panel to its right edge.
            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                if (i < iPage)
                {
                    this.panelPageLink.Size = new Size(m_pageLinks[i].Location.X + m_pageLinks[i].Size.Width,
                        this.panelPageLink.Size.Height);
                }
                else
                {
                    m_pageLinks[i].Visible = false;
                }
            }
            // Centres the link panel in the table panel; a width of 680 with a panel width of 224
            // gives X 228.
            this.panelPageLink.Location = new Point(this.panelCmdAlarmTbl.Size.Width / 2 - this.panelPageLink.Size.Width / 2,
                this.panelPageLink.Location.Y);

            // 番号ラベル、ページリンクを再表示
            ChangeItemPage();

            // アラーム設定値表示
            GetItem();
        }

        #endregion

        #region sub routine methods

        /// <summary>
        /// CheckItem runs first, so an invalid value keeps the user on the current page with the
        /// edits left in the controls. SetItem must run before m_pageNo changes, because it writes
        /// to the indices of the page being left.
        /// </summary>
        private void PageIndex_LinkClick( object sender, LinkLabelLinkClickedEventArgs e )
        {
            if (!CheckItem())
            {
                return;
            }

            SetItem();

            // ページ番号切替
            LinkLabel ll = (LinkLabel)sender;
            m_pageNo = (int)ll.Tag;

            // 番号ラベル、ページリンクを変更
            ChangeItemPage();

            // アラーム設定値表示
            GetItem();
        }

        /// <summary>
        /// 番号ラベル、ページリンクを再表示
        /// </summary>
        private void ChangeItemPage()
        {
            int pageIndex = 0;

            // ラベル表示
            for (int i = 0; i < m_almCmdSetting.Length; i++)
            {
                // The label shows the 1-based absolute entry number, so page 1, slot 0 shows 33.
                pageIndex = m_pageNo * (int)NumDefines.NumOfPage + i + 1;
                m_almCmdSetting[i].LabelIndex.Text = pageIndex.ToString();
            }

            // ページ切り替え用ラベルの有効化
            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                // Every link is first enabled, then the current page's link is disabled, drawn
                // without an underline and removed from the tab order.
                for (int j = 0; j < m_pageLinks[i].Links.Count; j++)
                {
                    m_pageLinks[i].Links[j].Enabled = true;
                }
                m_pageLinks[i].TabStop = true;
                m_pageLinks[i].LinkBehavior = LinkBehavior.SystemDefault;
            }
            // ページ切り替え用ラベルの無効化
            for (int i = 0; i < m_pageLinks[m_pageNo].Links.Count; i++)
            {
                m_pageLinks[m_pageNo].Links[i].Enabled = false;
            }
            m_pageLinks[m_pageNo].TabStop = false;
            m_pageLinks[m_pageNo].LinkBehavior = LinkBehavior.NeverUnderline;

        }

        /// <summary>
        /// Check chenged items.
        /// </summary>
        private bool CheckItem()
        {
            // Rows are checked in slot order and checking stops at the first nonzero result, which
            // is reported on that row's control. The preset check also gets the selected camera,
            // so whether a preset is accepted can depend on the camera. Nothing is written to
            // PropRec here.
            int iRet = 0;

            for( int i = 0; i < m_almCmdSetting.Length; i++ )
            {
                iRet = MainApp.PropRec.CheckValue(
                    (int)RecProperties.PropRecKind.EveCmdCamCh,
                    m_almCmdSetting[i].ComboRecCam.GetInternalVal() );
                if( iRet != 0 )
                {
                    CommonControl.Error( this, m_almCmdSetting[i].ComboRecCam, iRet );
                    return false;
                }

                iRet = MainApp.PropRec.CheckValue(
                    (int)RecProperties.PropRecKind.EveCmdCamPresetDisp,
                    m_almCmdSetting[i].ComboRecCam.GetInternalVal(), m_almCmdSetting[i].TxtPreset.Text );
                if( iRet != 0 )
                {
                    CommonControl.Error( this, m_almCmdSetting[i].TxtPreset, iRet );
                    return false;
                }

                iRet = MainApp.PropRec.CheckValue(
                    (int)RecProperties.PropRecKind.EveCmdCamOutput,
                    m_almCmdSetting[i].ComboOutTrm.GetInternalVal() );
                if( iRet != 0 )
                {
                    CommonControl.Error( this, m_almCmdSetting[i].ComboOutTrm, iRet );
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Set chenged items.
        /// </summary>
        private void SetItem()
        {
            // Each field is compared with the stored value and written only when it differs, which
            // is then the only time IsChanged is set. If nothing on the page was edited, IsChanged
            // is left untouched.
            for( int i = 0; i < m_almCmdSetting.Length; i++ )
            {
                int iOldVal = 0;
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.EveCmdCamCh,
                      (m_pageNo * m_almCmdSetting.Length) + i, ref iOldVal );
                if( m_almCmdSetting[i].ComboRecCam.GetInternalVal() != iOldVal )
                {
                    MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.EveCmdCamCh,
                      (m_pageNo * m_almCmdSetting.Length) + i, m_almCmdSetting[i].ComboRecCam.GetInternalVal());
                    MainApp.PropRec.IsChanged = true;
                }

                string strOldVal = null;
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.EveCmdCamPresetDisp,
                      (m_pageNo * m_almCmdSetting.Length) + i, ref strOldVal);
                if( m_almCmdSetting[i].TxtPreset.Text != strOldVal )
                {
                    MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.EveCmdCamPresetDisp,
                      (m_pageNo * m_almCmdSetting.Length) + i, m_almCmdSetting[i].TxtPreset.Text );
                    MainApp.PropRec.IsChanged = true;
                }
                // iOldVal is reused for the output terminal; GetValue overwrites the camera value
                // it held.
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.EveCmdCamOutput,
                      (m_pageNo * m_almCmdSetting.Length) + i, ref iOldVal );
                if( m_almCmdSetting[i].ComboOutTrm.GetInternalVal() != iOldVal )
                {
                    MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.EveCmdCamOutput,
                      (m_pageNo * m_almCmdSetting.Length) + i, m_almCmdSetting[i].ComboOutTrm.GetInternalVal());
                    MainApp.PropRec.IsChanged = true;
                }
            }
        }

        /// <summary>
        /// Loads the current page's stored values into the 32 row controls and replaces anything
        /// typed there, so unsaved edits must already have been written by SetItem.
        /// </summary>
        private void GetItem()
        {
            for( int i = 0; i < m_almCmdSetting.Length; i++ )
            {
                int iVal = 0;
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.EveCmdCamCh,
                      (m_pageNo * m_almCmdSetting.Length) + i, ref iVal );
                m_almCmdSetting[i].ComboRecCam.SetInternalVal( iVal );

                string strVal = null;
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.EveCmdCamPresetDisp,
                      (m_pageNo * m_almCmdSetting.Length) + i, ref strVal );
                m_almCmdSetting[i].TxtPreset.Text = strVal;

                int iOutVal = 0;
                MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.EveCmdCamOutput,
                      (m_pageNo * m_almCmdSetting.Length) + i, ref iOutVal );
                m_almCmdSetting[i].ComboOutTrm.SetInternalVal( iOutVal );
            }
        }
        #endregion
        /// <summary>
        /// Writes only the page on screen, since other pages were written by SetItem when the user
        /// left them. Returns false without writing if any row fails CheckItem.
        /// </summary>
        public override bool SaveProperties()
        {
            if (!CheckItem())
            {
                return false;
            }

            SetItem();
            return true;
        }
    }
}
