/*
 * Builds one editable row per camera group at load time by copying a hidden template row, fills
 * each row from the recorder property store, and writes edited values back on save.
 * PageRecCamGroup_Load reads the group array length, creates that many stacked panels, and keeps
 * each row's controls in a GroupSetInfo in m_grpSetting. SaveProperties walks the same rows,
 * checking each value before comparing and storing it. The load handler has to run before
 * SaveProperties, because saving indexes m_grpSetting up to m_nMaxGroupCnt.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.PropEditorNV;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// カメラグループ
    /// </summary>
    public class PageRecCamGroup : CommonPageSetup
    {
        #region Variable
        /// <summary>
        /// Element count read from the property store at load; it sizes m_grpSetting and bounds the
        /// save loop.
        /// </summary>
        protected int m_nMaxGroupCnt;

        /// <summary>
        /// One entry per generated row, in the same index order as the stored group settings.
        /// </summary>
        protected GroupSetInfo[] m_grpSetting;
        #endregion

        #region IDs
        protected enum WordIds
        {
            /// <summary>予備</summary>
            Dummy = 0,
            /// <summary>グループ設定日付</summary>
            GroupTitle = 2252006,
            /// <summary>グループ</summary>
            GroupHeader = 2251007,
            /// <summary>グループ1</summary>
            Group = 2252001,
        }
        #endregion

        public PageRecCamGroup()
        {
            InitializeComponent();
            // Header captions come from the word table, replacing the designer placeholder text.
            this.labelGroupHeadTitle.Text = AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.GroupTitle);
            this.labelGroupHeadGrp.Text = AdminConsole.PropEditor.MainApp.WordCtrl.GetWord((int)WordIds.GroupHeader);

            // The designer row is only a pattern for the generated rows, so it stays hidden.
            this.panelGroupList.Visible = false;
        }
        #region Event End User

        private void PageRecCamGroup_Load(object sender, EventArgs e)
        {
            // グループ設定の要素数を取得
            MainApp.PropRec.GetArrayLength(PropertyID.CamGroupMaxArray, ref m_nMaxGroupCnt);

            // If the reported count is zero, the array is empty, no rows are built and saving does
            // nothing.
            m_grpSetting = new GroupSetInfo[m_nMaxGroupCnt];

            // Applied to the template text box before the loop below clones it.
            CommonControl.SetTextProperty(PropertyID.CamGroupSettingId, this.textGroupListGrp);

            // グループ設定欄表示
            for (int i = 0; i < m_nMaxGroupCnt; i++)
            {
                Panel prntPanel = new Panel();
                // Each row sits one template height plus 2 pixels below the previous one; with
                // height 32 and origin y 54, rows land at 54, 88, 122 and so on.
                prntPanel.Location = new System.Drawing.Point(this.panelGroupList.Location.X, (i * (this.panelGroupList.Height + 2)) + this.panelGroupList.Location.Y);
                prntPanel.Size = this.panelGroupList.Size;
                prntPanel.BorderStyle = this.panelGroupList.BorderStyle;

                // Copies of the template label and text box are used, so each row gets its own
                // controls.
                LabelExt chldLabel = this.labelGroupListTitle.Clone();

                Panel chldPanel = new Panel();
                chldPanel.Location = this.panelGroupListGrp.Location;
                chldPanel.Size = this.panelGroupListGrp.Size;
                chldPanel.BorderStyle = this.panelGroupListGrp.BorderStyle;
                chldPanel.BackColor = this.panelGroupListGrp.BackColor;

                TextBoxExt comboBox = this.textGroupListGrp.Clone();

                // 子パネルへ格納
                chldPanel.Controls.Add(comboBox);

                // 親パネルへ追加
                prntPanel.Controls.Add(chldLabel);
                prntPanel.Controls.Add(chldPanel);

                // 本体パネルへ追加
                this.Controls.Add(prntPanel);

                // Records the row's controls so later code can reach them by group index.
                m_grpSetting[i] = new GroupSetInfo(prntPanel, chldLabel, chldPanel, comboBox);
            }

            // インデックス単位で処理
            for (int i = 0; i < m_grpSetting.Length; i++)
            {
                // The group word is used as a format string with the 1-based row number, so index
                // 0 is formatted with 1.
                m_grpSetting[i].LabelGrp.Text = string.Format(null, MainApp.WordCtrl.GetWord((int)WordIds.Group), i + 1);
            }

            // 実際のデータ格納先の型に合わせて定義
            string str_val = null;

            // データ反映
            for (int i = 0; i < m_grpSetting.Length; i++)
            {
                // 取得
                MainApp.PropRec.GetValue(PropertyID.CamGroupSettingId, i, ref str_val);

                // str_val is reused across iterations and holds whatever GetValue returned for
                // index i.
                m_grpSetting[i].ComboGrp.Text = str_val;
            }
        }

        #endregion

        #region Method(Public)

        public override bool SaveProperties()
        {
            // 値取得
            int iRet = PropertyCffChkRet.PropertyCffChkRetInputOk;

            // 設定値反映
            for (int i = 0; i < m_nMaxGroupCnt; i++)
            {
                // Rows are checked in order; the first invalid one shows an error on its text box
                // and stops the save, while earlier rows have already been written.
                iRet = MainApp.PropRec.CheckValue(PropertyID.CamGroupSettingId, m_grpSetting[i].ComboGrp.Text);
                if (iRet != PropertyCffChkRet.PropertyCffChkRetInputOk)
                {
                    CommonControl.Error(this, m_grpSetting[i].ComboGrp, iRet);
                    return false;
                }

                // 実際のデータ格納先の型に合わせて定義
                string str_val = null;

                // 変更チェック
                MainApp.PropRec.GetValue(PropertyID.CamGroupSettingId, i, ref str_val);

                // Only values that differ from the stored value are written, so IsChanged stays as
                // it was when nothing was edited.
                if (m_grpSetting[i].ComboGrp.Text != str_val)
                {
                    MainApp.PropRec.SetValue(PropertyID.CamGroupSettingId, i, m_grpSetting[i].ComboGrp.Text);
                    MainApp.PropRec.IsChanged = true;
                }
            }

            return true;
        }

        #endregion

        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base class
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelGroupHead = new System.Windows.Forms.Panel();
            this.labelGroupHeadTitle = new System.Windows.Forms.Label();
            this.labelGroupHeadGrp = new System.Windows.Forms.Label();
            this.panelGroupList = new System.Windows.Forms.Panel();
            this.panelGroupListGrp = new System.Windows.Forms.Panel();
            this.textGroupListGrp = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelGroupListTitle = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelGroupHead.SuspendLayout();
            this.panelGroupList.SuspendLayout();
            this.panelGroupListGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGroupHead
            // 
            this.panelGroupHead.BackColor = MainApp.BaseColor;
            this.panelGroupHead.Controls.Add(this.labelGroupHeadTitle);
            this.panelGroupHead.Controls.Add(this.labelGroupHeadGrp);
            this.panelGroupHead.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelGroupHead.Location = new System.Drawing.Point(18, 20);
            this.panelGroupHead.Name = "panelGroupHead";
            this.panelGroupHead.Size = new System.Drawing.Size(675, 32);
            this.panelGroupHead.TabIndex = 31;
            // 
            // labelGroupHeadTitle
            // 
            this.labelGroupHeadTitle.BackColor = MainApp.TitleColor;
            this.labelGroupHeadTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelGroupHeadTitle.ForeColor = System.Drawing.Color.White;
            this.labelGroupHeadTitle.Location = new System.Drawing.Point(282, 0);
            this.labelGroupHeadTitle.Name = "labelGroupHeadTitle";
            this.labelGroupHeadTitle.Padding = new System.Windows.Forms.Padding(13, 0, 5, 0);
            this.labelGroupHeadTitle.Size = new System.Drawing.Size(393, 32);
            this.labelGroupHeadTitle.TabIndex = 10;
            this.labelGroupHeadTitle.Text = "グループタイトル";
            this.labelGroupHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGroupHeadGrp
            // 
            this.labelGroupHeadGrp.BackColor = MainApp.TitleColor;
            this.labelGroupHeadGrp.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGroupHeadGrp.ForeColor = System.Drawing.Color.White;
            this.labelGroupHeadGrp.Location = new System.Drawing.Point(0, 0);
            this.labelGroupHeadGrp.Name = "labelGroupHeadGrp";
            this.labelGroupHeadGrp.Padding = new System.Windows.Forms.Padding(13, 0, 5, 0);
            this.labelGroupHeadGrp.Size = new System.Drawing.Size(280, 32);
            this.labelGroupHeadGrp.TabIndex = 9;
            this.labelGroupHeadGrp.Text = "グループ";
            this.labelGroupHeadGrp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelGroupList
            // 
            this.panelGroupList.Controls.Add(this.panelGroupListGrp);
            this.panelGroupList.Controls.Add(this.labelGroupListTitle);
            this.panelGroupList.Location = new System.Drawing.Point(18, 54);
            this.panelGroupList.Name = "panelGroupList";
            this.panelGroupList.Size = new System.Drawing.Size(675, 32);
            this.panelGroupList.TabIndex = 32;
            // 
            // panelGroupListGrp
            // 
            this.panelGroupListGrp.BackColor = MainApp.SettingColor;
            this.panelGroupListGrp.Controls.Add(this.textGroupListGrp);
            this.panelGroupListGrp.Location = new System.Drawing.Point(282, 0);
            this.panelGroupListGrp.Name = "panelGroupListGrp";
            this.panelGroupListGrp.Size = new System.Drawing.Size(393, 32);
            this.panelGroupListGrp.TabIndex = 1;
            // 
            // textGroupListGrp
            // 
            this.textGroupListGrp.EnableCopyPaste = true;
            this.textGroupListGrp.LimitedMode = true;
            this.textGroupListGrp.Location = new System.Drawing.Point(13, 6);
            this.textGroupListGrp.Name = "textGroupListGrp";
            this.textGroupListGrp.Size = new System.Drawing.Size(284, 20);
            this.textGroupListGrp.TabIndex = 0;
            // 
            // labelGroupListTitle
            // 
            this.labelGroupListTitle.BackColor = MainApp.TitleColor;
            this.labelGroupListTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGroupListTitle.ForeColor = System.Drawing.Color.White;
            this.labelGroupListTitle.Location = new System.Drawing.Point(0, 0);
            this.labelGroupListTitle.Name = "labelGroupListTitle";
            this.labelGroupListTitle.Padding = new System.Windows.Forms.Padding(13, 0, 5, 0);
            this.labelGroupListTitle.Size = new System.Drawing.Size(280, 32);
            this.labelGroupListTitle.TabIndex = 0;
            this.labelGroupListTitle.Text = "グループ1(G1)";
            this.labelGroupListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecCamGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelGroupList);
            this.Controls.Add(this.panelGroupHead);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecCamGroup";
            this.Load += new System.EventHandler(this.PageRecCamGroup_Load);
            this.panelGroupHead.ResumeLayout(false);
            this.panelGroupList.ResumeLayout(false);
            this.panelGroupListGrp.ResumeLayout(false);
            this.panelGroupListGrp.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelGroupHead;
        private System.Windows.Forms.Label labelGroupHeadGrp;
        private System.Windows.Forms.Label labelGroupHeadTitle;
        private System.Windows.Forms.Panel panelGroupList;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelGroupListTitle;
        private System.Windows.Forms.Panel panelGroupListGrp;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt textGroupListGrp;

        #endregion
    }

    /// <summary>
    /// Holds the four controls of one generated group row: the outer panel, its title label, the
    /// inner panel and the text box that carries the group value.
    /// </summary>
    public class GroupSetInfo
    {
        private System.Windows.Forms.Panel m_panelBase; public System.Windows.Forms.Panel PanelBase { get { return m_panelBase; } set { m_panelBase = value; } }
        private LabelExt m_labelGrp; public LabelExt LabelGrp { get { return m_labelGrp; } set { m_labelGrp = value; } }
        private System.Windows.Forms.Panel m_panelGrp; public System.Windows.Forms.Panel PanelGrp { get { return m_panelGrp; } set { m_panelGrp = value; } }
        private TextBoxExt m_comboGrp; public TextBoxExt ComboGrp { get { return m_comboGrp; } set { m_comboGrp = value; } }

        public GroupSetInfo()
        {
        }

        /// <summary>
        /// Stores the given controls as they are, without checking them for null.
        /// </summary>
        public GroupSetInfo(System.Windows.Forms.Panel pnBase, LabelExt lbGrp, System.Windows.Forms.Panel pnGrp, TextBoxExt cbGrp)
        {
            this.m_panelBase = pnBase;
            this.m_labelGrp = lbGrp;
            this.m_panelGrp = pnGrp;
            this.m_comboGrp = cbGrp;
        }
    }
}
