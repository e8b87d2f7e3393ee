/*
 * Edits one account: name, password with a confirmation entry, and start monitor, alongside a
 * read-only level, priority and a 4 by 4 grid of camera partition values. The constructor
 * localizes labels and wires four page links. The Load handler fills the combos from option lists,
 * clones a template panel into 16 grid cells, hides links past the available pages and copies the
 * inherited fields into the controls. Clicking a page link sets m_AdmineNo, and ChangeItemPage
 * then relabels the cells while DisplayPage loads their values; both need the grid built in Load.
 * btnSave_Click validates the inputs before writing them back to the inherited fields.
 */
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ユーザー管理フォーム
    /// </summary>
    public class UsrAdminForm : UsrBasicForm
    {
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelInfo2;
        /// <summary>
        /// Index of the page shown, 0 to 3, read from the clicked link's Tag. Page n covers entries
        /// n*16 through n*16+15 of the camera tables.
        /// </summary>
        private int m_AdmineNo;

        private IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsrAdminForm()
        {
            this.InitializeComponent();
            // ラベル設定
            this.labelAdminName.Text        = MainApp.WordCtrl.GetWord(2282008);   // ユーザー名
            this.labelPassword.Text         = MainApp.WordCtrl.GetWord(2283007);   // パスワード
            this.labelChangePass.Text       = MainApp.WordCtrl.GetWord(2282009);   // 確認入力
            this.labelLevel.Text            = MainApp.WordCtrl.GetWord(2282004);   // ユーザーレベル
            this.labelPriority.Text         = MainApp.WordCtrl.GetWord(2282005);   // 表示優先
            this.labelStartMonitor.Text     = MainApp.WordCtrl.GetWord(2282006);   // 表示モニタ
            this.btnSave.Text               = MainApp.WordCtrl.GetWord(3000003);   // 登録
            this.btnCancel.Text             = MainApp.WordCtrl.GetWord(110200041); // 閉じる
            this.labelCamNo.Text            = MainApp.WordCtrl.GetWord(2000129);   // CAM
            this.labelCamPartition.Text     = MainApp.WordCtrl.GetWord(2282007);   // カメラ分割

            // The designer panel only seeds size, border and position for the 16 cloned cells in
            // Load, so it is hidden itself.
            this.panelCamPartition.Visible  = false;
            int camPartCnt = 0;
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrUserCamTbl, ref camPartCnt);
            this.m_camPart = new int[camPartCnt];

            // 各管理者の設定ページジャンプボタン
            m_pageLinks = new LinkLabel[]
            {
                linkLabelPage1,
                linkLabelPage2,
                linkLabelPage3,
                linkLabelPage4
            };
            for (int i = 0; i < m_pageLinks.Length; ++i)
            {
                m_pageLinks[i].LinkClicked +=
                    new LinkLabelLinkClickedEventHandler(this.m_AdmineNo_LinkClick);
                // The Tag holds the page index that the click handler copies into m_AdmineNo.
                m_pageLinks[i].Tag = i;
            }

            this.btnSave.Enabled = false;
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        protected override void UsrUserForm_Load(object sender, EventArgs e)
        {
            // Exactly 16 slots, one per grid cell. ChangeItemPage and DisplayPage loop over this
            // length, so it must match the 4 by 4 loop below.
            this.m_userSetting = new UserAdminSetInfo[16];

            // 入力規制を設定
            CommonControl.SetTextProperty(ELEM_PRP_REL_STR.REL_ADY_NAME, this.txtAdminName);
            CommonControl.SetTextProperty(ELEM_PRP_REL_STR.REL_PASSWD,   this.txtPassword);
            CommonControl.SetTextProperty(ELEM_PRP_REL_STR.REL_PASSWD,   this.txtChangePass);

            int[] val = null;
            int id = 0;

            // ユーザーレベル
            id = 341;
            // GetOption replaces val with this id's option codes. Each code is added with its
            // display string, so the combos hold internal values rather than list positions.
            MainApp.PropRec.GetOption(id, ref val);
            for (int i = 0; i < val.Length; ++i)
            {
                this.comboLevel.Add(val[i], MainApp.PropRec.GetString(id, val[i]));
            }

            // 表示優先
            id = 342;
            MainApp.PropRec.GetOption(id, ref val);
            for (int i = 0; i < val.Length; ++i)
            {
                this.comboPriority.Add(val[i], MainApp.PropRec.GetString(id, val[i]));
            }

            // 表示モニタ
            id = 343;
            MainApp.PropRec.GetOption(id, ref val);
            for (int i = 0; i < val.Length; ++i)
            {
                this.comboStartMonitor.Add(val[i], MainApp.PropRec.GetString(id, val[i]));
            }

            // カメラ分割範囲
            id = 344;
            MainApp.PropRec.GetOption(id, ref val);
            for (int i = 0; i < val.Length; ++i)
            {
                this.comboCamPartition.Add(val[i], MainApp.PropRec.GetString(id, val[i]));
            }

            // 以下の項目はデータを編集できない
            this.comboLevel.Enabled    = false;
            // Although disabled, both combos are read back into m_Priority and m_Level on save, so
            // a save returns the values loaded here.
            this.comboPriority.Enabled = false;

            // カメラ分割テーブルを作成
            for (int rowIdx = 0; rowIdx < 4; ++rowIdx)
            {
                for (int columnIdx = 0; columnIdx < 4; ++columnIdx)
                {
                    Panel panel = new Panel();
                    // rowIdx moves a cell right by one template width, and columnIdx moves it down
                    // by the template height plus 2. With the 167 by 32 template, rowIdx 1 and
                    // columnIdx 2 land at X+167, Y+68 and fill slot 6. Slots 0 to 3 therefore run
                    // down the first column.
                    panel.Location
                        = new Point(rowIdx * this.panelCamPartition.Width + this.panelCamPartition.Location.X,
                                    columnIdx * (this.panelCamPartition.Height + 2)
                                        + this.panelCamPartition.Location.Y);
                    panel.Size = this.panelCamPartition.Size;
                    panel.BorderStyle = this.panelCamPartition.BorderStyle;

                    LabelExt      camNoLbl  = this.labelCamNo.Clone();
                    ComboBoxExt   camPartCmb = this.comboCamPartition.Clone();
                    // The cloned combos are disabled, so partition values are only shown and never
                    // saved by this form.
                    camPartCmb.Enabled = false;

                    panel.Controls.Add(camNoLbl);
                    panel.Controls.Add(camPartCmb);
                    this.panelCamPartitionTbl.Controls.Add(panel);

                    this.m_userSetting[rowIdx * 4 + columnIdx]
                        = new UserAdminSetInfo(panel, camNoLbl, camPartCmb);
                }
            }

            //---------------------------
            // 各管理者の設定ページジャンプボタン
            //---------------------------
            int maxMasterNum = 0;
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrAdminCamTbl, ref maxMasterNum);
            // Integer division: 32 entries give 2 pages, so links 3 and 4 are hidden, and fewer
            // than 16 entries hide every link.
            int PageCount = maxMasterNum / 16;
            for (int i = 0; i < m_pageLinks.Length; ++i)
            {
                if (i < PageCount)
                {
                    // Each visible link widens the panel to end at its own right edge, so after
                    // the loop the panel spans up to the last visible link.
                    this.panelPageLink.Size = new Size(m_pageLinks[i].Location.X + m_pageLinks[i].Size.Width
                        , this.panelPageLink.Size.Height);
                }
                else
                {
                    this.m_pageLinks[i].Visible = false;
                }
            }
            // 管理者の設定ページジャンプボタンの位置
            int width = this.panelCamPartitionTbl.Size.Width / 2 - this.panelPageLink.Size.Width / 2;
            // Centers the link panel over the grid by subtracting half its width from half the
            // grid width.
            this.panelPageLink.Location = new Point(width, this.panelPageLink.Location.Y);


            // ユーザー名
            this.txtAdminName.Text      = this.m_AdminName;
            // ユーザーレベル
            this.comboLevel.SetInternalVal(this.m_Level);
            // 表示優先
            this.comboPriority.SetInternalVal(this.m_Priority);
            // 表示モニタ
            this.comboStartMonitor.SetInternalVal(this.m_StartMonitor);

            // On first load m_AdmineNo is still 0, so the first page is shown.
            this.ChangeItemPage();
            this.DisplayPage();

            // ND400シリーズのバージョン23以降は枠と文言を表示する
            if (23 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                // Adds 49 pixels to the designer height of 501, so the note at y 462 and 68 pixels
                // tall ends at 530, inside the window.
                this.ClientSize = new Size(708, 500 + 50);
                this.labelInfo2.Text = MainApp.WordCtrl.GetWord(4200172);
                this.labelInfo2.Visible = true;
            }
        }

        /// <summary>
        /// 搭載されている管理者のLinkLabelが押される
        /// </summary>
        private void m_AdmineNo_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLabel = (LinkLabel)sender;
            this.m_AdmineNo = (int)linkLabel.Tag;
            this.ChangeItemPage();
            this.DisplayPage();
        }

        /// <summary>
        /// ページ毎に変更するアイテムを変更する
        /// </summary>
        private void ChangeItemPage()
        {
            // カメラ分割の数字
            for (int i = 0; i < this.m_userSetting.Length; ++i)
            {
                // Page 1, slot 3 gives camIdx 19 and word id 2000148, so consecutive word ids
                // label consecutive cells across pages.
                int camIdx = this.m_AdmineNo * 16 + i;
                this.m_userSetting[i].LabelCamIndex.Text = MainApp.WordCtrl.GetWord(
                        2000129 + camIdx);
            }

            // 分割表示ボタンの状態
            for (int i = 0; i < m_pageLinks.Length; ++i)
            {
                // Every link is first re-enabled. Then only the current page's link is disabled
                // and left without an underline, which marks it as active and stops it from being
                // clicked again.
                for (int j = 0; j < m_pageLinks[i].Links.Count; ++j)
                {
                    m_pageLinks[i].Links[j].Enabled = true;
                }
                m_pageLinks[i].LinkBehavior = LinkBehavior.SystemDefault;
            }
            // m_AdmineNo must stay within 0 to 3 because it indexes m_pageLinks directly.
            for (int i = 0; i < m_pageLinks[this.m_AdmineNo].Links.Count; ++i)
            {
                m_pageLinks[this.m_AdmineNo].Links[i].Enabled = false;
            }
            m_pageLinks[this.m_AdmineNo].LinkBehavior = LinkBehavior.NeverUnderline;
        }

        /// <summary>
        /// 表示する
        /// </summary>
        private void DisplayPage()
        {
            for (int j = 0; j < m_userSetting.Length; j++)
            {
                // カメラ分割範囲
                int index = 0;
                // The flat index is the page times 16 plus the slot, the same numbering used for
                // the cell labels.
                MainApp.PropRec.GetValue(
                     (int)RecProperties.PropRecKind.UsrAdminCamPart, this.m_AdmineNo * m_userSetting.Length + j, ref index);
                this.m_userSetting[j].ComboCamCtrl.SetInternalVal(index);
            }
        }

        /// <summary>
        /// 登録ボタンクリックイベントハンドラ
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            int errId = 0;

            // ユーザー名
            errId = MainApp.PropRec.CheckValue(ELEM_PRP_REL_STR.REL_ADY_NAME, this.txtAdminName.Text);
            // The checks run in order and return at the first failure, which leaves the stored
            // fields unchanged.
            if ((errId != 0))
            {
                CommonControl.Error(this, this.txtAdminName, errId);
                return;
            }
            // A name equal to the name in any occupied user slot rejects the save.
            if( !this.CheckDuplication())
            {
                CommonControl.ShowErrMsgBox(this, 3011015, 3011016);
                this.txtAdminName.Focus();
                return;
            }

            // パスワード
            errId = MainApp.PropRec.CheckValue(ELEM_PRP_REL_STR.REL_PASSWD, this.txtPassword.Text);
            if (errId != 0)
            {
                CommonControl.Error(this, this.txtPassword, errId);
                return;
            }
            // ND400シリーズのバージョン23以降はパスワードの文法チェックをする
            if (23 <= MainApp.DevInfo.IdxModelVer && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                // Only ND400 models at version 23 or later also require the password to pass the
                // base form's alphanumeric rule.
                if (!PasswordEffectCheck(this.txtPassword.Text, UsrBasicForm.ePasswordType.AlphaNumeric))
                {
                    CommonControl.Error(this, this.txtPassword, errId);
                    return;
                }
            }

            // 確認入力
            if (this.txtPassword.Text != this.txtChangePass.Text)
            {
                CommonControl.ShowErrMsgBox(this, 110212002, 112700039);
                return;
            }

            // 表示モニタ
            errId = MainApp.PropRec.CheckValue(ELEM_PRP_REL_STR.REL_ADY_DSP, this.comboStartMonitor.GetInternalVal());
            if (errId != 0)
            {
                CommonControl.Error(this, this.comboStartMonitor, errId);
                return;
            }
            // From this point every check has passed. The fields are written only for an accepted
            // save, and DialogResult is set last.
            this.m_StartMonitor = this.comboStartMonitor.GetInternalVal();

            // 表示優先
            this.m_Priority     = this.comboPriority.GetInternalVal();

            // ユーザーレベル
            this.m_Level    = this.comboLevel.GetInternalVal();

            // ユーザー名
            this.m_AdminName   = this.txtAdminName.Text;
            // パスワード
            this.m_Password    = this.txtPassword.Text;
            // 確認入力
            this.m_ChangePass  = this.txtChangePass.Text;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true when no occupied slot of the user table stores the entered name. The
        /// comparison is an exact, case-sensitive string match, and an empty table returns true.
        /// </summary>
        private bool CheckDuplication()
        {
            string userName = null;
            int maxNum = 0;
            bool isEmpty = false;
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrUserTbl, ref maxNum);
            for (int i = 0; i < maxNum; ++i)
            {
                // Empty slots are skipped, so only occupied entries are compared.
                MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.UsrUserTbl, i, ref isEmpty);
                if (!isEmpty)
                {
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrUserName, i, ref userName);
                    if (this.txtAdminName.Text == userName)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Disposeメソッドのオーバーライドです。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null before it is disposed. base.Dispose runs in every
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポート メソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo2 = new AcForms.LabelExt();
            this.panelPassword.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelPriority.SuspendLayout();
            this.panelStartMonitor.SuspendLayout();
            this.panelCamPartitionTbl.SuspendLayout();
            this.panelCamPartition.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.panelChangePass.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPassword
            // 
            this.panelPassword.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelPassword
            // 
            this.labelPassword.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panelUserName
            // 
            this.panelUserName.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // txtAdminName
            // 
            this.txtAdminName.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelAdminName
            // 
            this.labelAdminName.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panelLevel
            // 
            this.panelLevel.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // comboLevel
            // 
            this.comboLevel.DropDownHeight = 500;
            this.comboLevel.Font = new System.Drawing.Font("Arial", 8F);
            this.comboLevel.IntegralHeight = false;
            this.comboLevel.Size = new System.Drawing.Size(284, 22);
            // 
            // labelLevel
            // 
            this.labelLevel.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panelPriority
            // 
            this.panelPriority.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // comboPriority
            // 
            this.comboPriority.DropDownHeight = 500;
            this.comboPriority.Font = new System.Drawing.Font("Arial", 8F);
            this.comboPriority.Size = new System.Drawing.Size(284, 22);
            // 
            // labelPriority
            // 
            this.labelPriority.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panelStartMonitor
            // 
            this.panelStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // comboStartMonitor
            // 
            this.comboStartMonitor.DropDownHeight = 500;
            this.comboStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
            this.comboStartMonitor.IntegralHeight = false;
            this.comboStartMonitor.Size = new System.Drawing.Size(284, 22);
            // 
            // labelStartMonitor
            // 
            this.labelStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panelCamPartitionTbl
            // 
            this.panelCamPartitionTbl.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelCamPartition
            // 
            this.labelCamPartition.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panelCamPartition
            // 
            this.panelCamPartition.Font = new System.Drawing.Font("Arial", 8F);
            this.panelCamPartition.Size = new System.Drawing.Size(167, 32);
            // 
            // comboCamPartition
            // 
            this.comboCamPartition.DropDownHeight = 500;
            this.comboCamPartition.Font = new System.Drawing.Font("Arial", 8F);
            this.comboCamPartition.IntegralHeight = false;
            this.comboCamPartition.Location = new System.Drawing.Point(59, 6);
            this.comboCamPartition.Size = new System.Drawing.Size(101, 22);
            // 
            // labelCamNo
            // 
            this.labelCamNo.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCamNo.Size = new System.Drawing.Size(55, 32);
            // 
            // panelPageLink
            // 
            this.panelPageLink.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage4.Size = new System.Drawing.Size(41, 14);
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage3.Size = new System.Drawing.Size(41, 14);
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage2.Size = new System.Drawing.Size(41, 14);
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage1.Size = new System.Drawing.Size(35, 14);
            // 
            // panelChangePass
            // 
            this.panelChangePass.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // txtChangePass
            // 
            this.txtChangePass.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelChangePass
            // 
            this.labelChangePass.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelInfo2
            // 
            this.labelInfo2.BackColor = MainApp.BaseColor;
            this.labelInfo2.FixedDraw = false;
            this.labelInfo2.ForeColor = System.Drawing.Color.White;
            this.labelInfo2.Location = new System.Drawing.Point(18, 462);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInfo2.Size = new System.Drawing.Size(487, 68);
            this.labelInfo2.TabIndex = 37;
            this.labelInfo2.Text = "レコーダーの管理者情報が未登録です。管理者の設定を行ってください。";
            this.labelInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelInfo2.Visible = false;

            // 
            // UsrAdminForm
            // 
            this.ClientSize = new System.Drawing.Size(708, 501);
            this.Controls.Add(this.labelInfo2);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "UsrAdminForm";
            this.Controls.SetChildIndex(this.panelUserName, 0);
            this.Controls.SetChildIndex(this.panelPassword, 0);
            this.Controls.SetChildIndex(this.panelLevel, 0);
            this.Controls.SetChildIndex(this.panelPriority, 0);
            this.Controls.SetChildIndex(this.panelStartMonitor, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.panelCamPartitionTbl, 0);
            this.Controls.SetChildIndex(this.panelChangePass, 0);
            this.Controls.SetChildIndex(this.labelInfo2, 0);
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            this.panelPriority.ResumeLayout(false);
            this.panelStartMonitor.ResumeLayout(false);
            this.panelCamPartitionTbl.ResumeLayout(false);
            this.panelCamPartition.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelChangePass.ResumeLayout(false);
            this.panelChangePass.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
