/*
 * Shows a dialog for editing one user's name, password, operation level, priority, start monitor
 * and per-camera partition values. The constructor labels the controls, sizes the camera-partition
 * buffer and wires four page links; it also folds the layout up when the confirmation field is not
 * used. The load handler fills the option lists and builds a 16-cell grid of cloned label and
 * combo pairs, and the grid shows one page of the buffer at a time. Switching pages validates and
 * writes back the current page before showing the next one. Saving validates every field, copies
 * the values into the base-class fields and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.PropEditor.RecHD600;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// ユーザー設定ダイアログクラス
    /// </summary>
    public class UsrUserForm : UsrBasicForm
    {
        /// <summary>
        /// 表示したい Word の ID
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            AdminName = 2282008,                    // 管理者名
            UserName = 2282002,                     // ユーザー名
            Password = 2282003,                     // パスワード
            AdminPassword = 2283007,                // 管理者パスワード(管理者署名削除)
            Confirmation = 2282009,                 // パスワード確認
            Level = 2282004,                        // オペレーションレベル
            Priority = 2282005,                     // プライオリティ
            StartMonitor = 2282006,                 // スタートモニタ
            CamPartition = 2282007,                 // カメラ・パーティション
            Save = 3000003,                         // 保存
            Cancel = 110200041,                     // キャンセル
            CamNo = 2000220,						// カメラ番号
        }
        /// <summary>
        /// ページ番号変数
        /// </summary>
        int m_UserPageNo;
        /// <summary>
        /// ユーザー編集定義(AquCamera.xmlで使用)
        /// </summary>
        int m_UserIndex;     
        /// <summary>
        /// ユーザータイプフラグ
        /// </summary>
        bool m_UserTypeFlag;
        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region プロパティ
        /// <summary>
        /// ユーザーインデックス
        /// ※AquCamera.xml用
        /// </summary>
        public int UserIndex		
        {
            get { return m_UserIndex; }
            set{ m_UserIndex = value; }
        }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsrUserForm(bool type) : base()
        {
            // Receives the length of the camera table, which sets the size of the whole partition
            // buffer across all pages.
            int no = 0;

            InitializeComponent();



            labelAdminName.Text = MainApp.WordCtrl.GetWord((int)WordIds.UserName);					// ユーザー名
            labelPassword.Text = MainApp.WordCtrl.GetWord((int)WordIds.Password);						// パスワード 
            labelChangePass.Text = MainApp.WordCtrl.GetWord((int)WordIds.Confirmation);					// パスワード確認
            labelLevel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Level);						// オペレーションレベル
            labelPriority.Text = MainApp.WordCtrl.GetWord((int)WordIds.Priority);						// プライオリティ
            labelStartMonitor.Text = MainApp.WordCtrl.GetWord((int)WordIds.StartMonitor);					// スタートモニタ
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);                 // 保存
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);             // キャンセル
            labelCamNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamNo);				// カメラ番号
            labelCamPartition.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamPartition);					// カメラ・パーティション
            // The panel is only a template: the load handler clones its label and combo into the
            // grid cells and copies its size and position from it.
            panelCamPartition.Visible = false;
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrUserCamTbl, ref no);
            m_camPart = new int[no];
            // The array position of each link is its page number, stored in Tag so that one shared
            // click handler can tell which page was chosen.
            m_pageLinks = new LinkLabel[] { linkLabelPage1,			// 1 
                                            linkLabelPage2,			// 2
                                            linkLabelPage3,			// 3
                                            linkLabelPage4 };		// 4

            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                m_pageLinks[i].LinkClicked += new LinkLabelLinkClickedEventHandler(m_UserPageNo_LinkClick);
                m_pageLinks[i].Tag = i;
            }
            // When type is true, each panel moves into the slot of the one above it, which takes
            // the place of the hidden confirmation row, and the buttons move to fixed positions.
            // The same flag later skips the confirmation comparison on save.
            if (type == true)
            {
                this.panelCamPartitionTbl.Location = new Point(this.panelStartMonitor.Location.X, this.panelStartMonitor.Location.Y);
                this.panelStartMonitor.Location = new Point(this.panelPriority.Location.X, this.panelPriority.Location.Y);
                this.panelPriority.Location = new Point(this.panelLevel.Location.X, this.panelLevel.Location.Y);
                this.panelLevel.Location = new Point(this.panelChangePass.Location.X, this.panelChangePass.Location.Y);
                this.panelChangePass.Visible = false;
                this.btnSave.Location = new Point(511, 429);
                this.btnCancel.Location = new Point(606, 429);
            }
            // Kept so that btnSave_Click knows whether to compare the password against its
            // confirmation.
            m_UserTypeFlag = type;
            //ユーザー登録画面の場合は保存ボタンは押せない状態にしておく
            this.btnSave.Enabled = false;
        }
        /// <summary>
        /// ロードイベント
        /// </summary>
        protected override void UsrUserForm_Load(object sender, EventArgs e)
        {
            int propKind = 0;
            // The same array is passed by ref to each GetOption call below and receives a fresh
            // list of option numbers each time.
            int[] nos = null;

            // Sixteen slots give a 4x4 grid. Changing this size changes the page size used by
            // DisplayPage, SavePage, ChangeItemPage and the page count.
            m_userSetting = new UserAdminSetInfo[16];

            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.UsrUserName, this.txtAdminName);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.UsrUserPassword, this.txtPassword);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.UsrUserPassword, this.txtChangePass);

            // オペレーションレベル
            propKind = (int)RecProperties.PropRecKind.UsrUserLevel;
            MainApp.PropRec.GetOption(propKind, ref nos);
            for (int i = 0; i < nos.Length; i++)
            {
                comboLevel.Add(nos[i], MainApp.PropRec.GetString(propKind, nos[i]));
            }

            // プライオリティ
            propKind = (int)RecProperties.PropRecKind.UsrUserPriority;
            MainApp.PropRec.GetOption(propKind, ref nos);
            for (int i = 0; i < nos.Length; i++)
            {
                comboPriority.Add(nos[i], MainApp.PropRec.GetString(propKind, nos[i]));
            }

            // スタートモニター
            propKind = (int)RecProperties.PropRecKind.UsrUserStartMoni;
            MainApp.PropRec.GetOption(propKind, ref nos);
            for (int i = 0; i < nos.Length; i++)
            {
                comboStartMonitor.Add(nos[i], MainApp.PropRec.GetString(propKind, nos[i]));
            }

            // カメラ・パーティション
            propKind = (int)RecProperties.PropRecKind.UsrUserCamPart;
            MainApp.PropRec.GetOption(propKind, ref nos);
            for (int i = 0; i < nos.Length; i++)
            {
                comboCamPartition.Add(nos[i], MainApp.PropRec.GetString(propKind, nos[i]));
            }
            int dx, dy;
            Panel pnl; // パネル
            LabelExt lbl;
            AcForms.ComboBoxExt cmb;

            // Slot index is dx * 4 + dy, so slots fill down each column first. For example, dx = 1
            // and dy = 2 give slot 6, placed one cell width to the right and two cell heights,
            // plus a 2-pixel gap each, below the template's position.
            for (dx = 0; dx < 4; ++dx)
            {
                for (dy = 0; dy < 4; ++dy)
                {
                    // パネル作成
                    pnl = new Panel();
                    pnl.Location = new System.Drawing.Point(
                        dx * this.panelCamPartition.Width
                            + this.panelCamPartition.Location.X,
                        dy * (this.panelCamPartition.Height + 2)
                            + this.panelCamPartition.Location.Y);
                    pnl.Size = this.panelCamPartition.Size;
                    pnl.BorderStyle = this.panelCamPartition.BorderStyle;
                    pnl.TabIndex = 0;

                    // ラベルとコンボ作成
                    lbl = this.labelCamNo.Clone();
                    cmb = this.comboCamPartition.Clone();

                    pnl.Controls.Add(lbl);
                    pnl.Controls.Add(cmb);

                    // テーブルに追加
                    this.panelCamPartitionTbl.Controls.Add(pnl);

                    m_userSetting[(dx * 4) + dy] = new UserAdminSetInfo(pnl, lbl, cmb);
                }
            }

            int size = 0;
            // A nonzero return is treated as failure and stops the load with an exception, before
            // any page arithmetic runs.
            if (MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrUserCamTbl, ref size) != 0)
            {
                throw new ArgumentException(
                    "AcDocument.RecPropertiesHd600.PropRecKind.UsrUserCamTbl: GetArrayLength.");
            }

            // The page count is the number of whole 16-slot pages. A size of 64 gives 4 pages, so
            // all links stay visible; a size of 32 gives 2 pages, so links 3 and 4 are hidden.
            int pageCount = size / m_userSetting.Length;
            for (int i = 0; i < m_pageLinks.Length; ++i)
            {
                if (i < pageCount)
                {
                    // For each visible link, the panel is widened to end at that link's right
                    // edge, so the panel ends up just wide enough for the last visible link.
                    this.panelPageLink.Size = new Size(
                        m_pageLinks[i].Location.X
                            + m_pageLinks[i].Size.Width,
                        this.panelPageLink.Size.Height);
                }
                else
                {
                    m_pageLinks[i].Visible = false;
                }
            }
            // Centers the link panel horizontally, using half the table's width minus half the
            // panel's width.
            this.panelPageLink.Location = new Point(
                (this.panelCamPartitionTbl.Size.Width / 2) - (this.panelPageLink.Size.Width / 2),
                this.panelPageLink.Location.Y);

            // Copies the values held in base-class fields into the controls before the first page
            // is drawn.
            this.txtAdminName.Text = this.m_AdminName;
            this.comboLevel.SetInternalVal(this.m_Level);
            this.comboPriority.SetInternalVal(this.m_Priority);
            this.comboStartMonitor.SetInternalVal(this.m_StartMonitor);

            // Both calls use m_UserPageNo, which is still 0 here, so page 1 is shown with its link
            // disabled.
            DisplayPage();
            ChangeItemPage();
        }

        #region イベントハンドラ
        void m_UserPageNo_LinkClick(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If any combo on the current page is invalid, the error is shown and the page does
            // not change, so the bad value is not written to the buffer.
            if (CheckPage() == false)
            {
                return;
            }
            // This must run before m_UserPageNo changes, because SavePage finds its offset from
            // the current page number.
            SavePage();

            LinkLabel label = (LinkLabel)sender;
            m_UserPageNo = (int)label.Tag;

            ChangeItemPage();
            DisplayPage();
        }
        #endregion

        #region  内部処理

        /// <summary>
        /// 表示ページ切り替えを行います。
        /// </summary>
        private void ChangeItemPage()
        {
            // Each label's word ID is the CamNo ID plus the slot's absolute index. On page 1
            // (m_UserPageNo = 1), slot 3 gives no = 19, so the word ID is 2000239.
            int no = 0;
            for (int i = 0; i < m_userSetting.Length; i++)
            {
                no = (m_UserPageNo * m_userSetting.Length) + i;
                m_userSetting[i].LabelCamIndex.Text = MainApp.WordCtrl.GetWord(2000220 + no);
            }
            // リンクを有効にする。
            for (int col = 0; col < m_pageLinks.Length; ++col)
            {
                for (int l = 0; l < m_pageLinks[col].Links.Count; l++)
                {
                    m_pageLinks[col].Links[l].Enabled = true;
                }
                m_pageLinks[col].TabStop = true;
                m_pageLinks[col].LinkBehavior = LinkBehavior.SystemDefault;
            }
            // 選択中のリンクを無効にする。
            for (int l = 0; l < m_pageLinks[m_UserPageNo].Links.Count; ++l)
            {
                m_pageLinks[m_UserPageNo].Links[l].Enabled = false;
            }
            m_pageLinks[m_UserPageNo].TabStop = false;
            m_pageLinks[m_UserPageNo].LinkBehavior = LinkBehavior.NeverUnderline;
        }

        /// <summary>
        /// 表示処理
        /// </summary>
        private void DisplayPage()
        {
            // The buffer offset is page × 16. Page 2 shows buffer entries 32 to 47 in slots 0 to
            // 15.
            int start = m_UserPageNo * m_userSetting.Length;
            for (int i = 0; i < m_userSetting.Length; i++)
            {
                m_userSetting[i].ComboCamCtrl.SetInternalVal(m_camPart[start + i]);
            }
        }

        /// <summary>
        /// ページ保存処理
        /// </summary>
        private void SavePage()
        {
            // This uses the same offset as DisplayPage, so each cell writes back to the entry it
            // was loaded from.
            int start = m_UserPageNo * m_userSetting.Length;

            for (int i = 0; i < m_userSetting.Length; i++)
            {
                m_camPart[start + i] = m_userSetting[i].ComboCamCtrl.GetInternalVal();
            }
        }

        /// <summary>
        /// 保存前のチェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckPage()
        {
            // Stops at the first combo whose value CheckValue rejects, reports that control
            // through CommonControl.Error and returns false. An empty or all-valid page returns
            // true.
            int err = 0;
            for (int i = 0; i < m_userSetting.Length; i++)
            {
                err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrUserCamPart, m_userSetting[i].ComboCamCtrl.GetInternalVal());
                if (err != 0)
                {
                    CommonControl.Error(this, m_userSetting[i].ComboCamCtrl, err);
                    return false;
                }
            }
            return true;            
        }
        #endregion
        
        #region イベント ハンドラ

        /// <summary>
        /// 保存ボタン◆ OK
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in the same order as the fields on screen, and the first failure
            // reports its control and returns without changing any stored value.
            int err = 0;

            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrUserName, this.txtAdminName.Text);
            if (err != 0)
            {
                CommonControl.Error(this, this.txtAdminName, err);
                return;
            }
            // 重複チェック
            if (CheckDuplication() == false)
            {
                CommonControl.ShowErrMsgBox(this, 3011015, 3011016);
                return;
            }

            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrUserPassword, this.txtPassword.Text);
            if (err != 0)
            {
                CommonControl.Error(this, this.txtPassword, err);
                return;
            }
            // パスワード確認チェック
            if (m_UserTypeFlag == false)
            {
                if (txtPassword.Text != this.txtChangePass.Text)
                {
                    CommonControl.ShowErrMsgBox(this, 110212002, 112700039);
                    return;
                }
            }

            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrUserLevel, comboLevel.GetInternalVal());
            if (err != 0)
            {
                CommonControl.Error(this, comboLevel, err);
                return;
            }
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrUserPriority, comboPriority.GetInternalVal());
            if (err != 0)
            {
                CommonControl.Error(this, comboPriority, err);
                return;
            }
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.UsrUserStartMoni, comboStartMonitor.GetInternalVal());
            if (err != 0)
            {
                CommonControl.Error(this, comboStartMonitor, err);
                return;
            }

            // The visible camera page is validated last. Pages left earlier were already checked
            // and written to the buffer when the user switched away from them.
            if (CheckPage() == false)
            {
                return;
            }
            // The dialog's results are written to base-class fields only after every check has
            // passed.
            this.m_StartMonitor = comboStartMonitor.GetInternalVal();
            this.m_Priority = comboPriority.GetInternalVal();
            this.m_Level = comboLevel.GetInternalVal();
            this.m_AdminName = txtAdminName.Text;
            this.m_Password = txtPassword.Text;
            this.m_ChangePass = txtChangePass.Text;
            // Writes the current page into m_camPart; other pages were stored when the user left
            // them.
            SavePage();
            // ダイアログを閉じる
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// 重複チェックを行います。
        /// </summary>
        /// <returns></returns>
        private bool CheckDuplication()
        {
            // The same string is reused by ref for each user's name and then for the admin name.
            string str = null;
            bool checkempty = false;

            int userCount = 0;
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrUserTbl, ref userCount);
            for (int i = 0; i < userCount; i++)
            {
                MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.UsrUserTbl, i, ref checkempty);
                // Empty table entries and the entry being edited (m_UserIndex) are skipped, so a
                // user keeps their own name without it counting as a duplicate.
                if (checkempty == true || i == m_UserIndex)
                {
                    continue;
                }
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrUserName, i, ref str);
                // The comparison is an exact, case-sensitive string match.
                if (this.txtAdminName.Text == str)
                {
                    return false;
                }
            }
            // The admin name is checked as well, so a user cannot take the admin's name.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrAdminName, ref str);
            if (this.txtAdminName.Text == str)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing"></param>                
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if one exists, only on explicit disposal,
            // then lets the base class release its own resources.
            if (disposing && (components != null))
            {                
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナによる初期化コード
        /// </summary>
        private void InitializeComponent()
        {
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
            this.panelPassword.Font = new Font("Arial", 8F);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Arial", 8F);
            // 
            // labelPassword
            // 
            this.labelPassword.Font = new Font("Arial", 8F);
            // 
            // panelUserName
            // 
            this.panelUserName.Font = new Font("Arial", 8F);
            // 
            // txtAdminName
            // 
            this.txtAdminName.Font = new Font("Arial", 8F);
            // 
            // labelAdminName
            // 
            this.labelAdminName.Font = new Font("Arial", 8F);
            // 
            // panelLevel
            // 
            this.panelLevel.Font = new Font("Arial", 8F);
            // 
            // comboLevel
            // 
            this.comboLevel.Font = new Font("Arial", 8F);
            this.comboLevel.Size = new Size(284, 22);
            // 
            // labelLevel
            // 
            this.labelLevel.Font = new Font("Arial", 8F);
            // 
            // panelPriority
            // 
            this.panelPriority.Font = new Font("Arial", 8F);
            // 
            // comboPriority
            // 
            this.comboPriority.Font = new Font("Arial", 8F);
            this.comboPriority.Size = new Size(284, 22);
            // 
            // labelPriority
            // 
            this.labelPriority.Font = new Font("Arial", 8F);
            // 
            // panelStartMonitor
            // 
            this.panelStartMonitor.Font = new Font("Arial", 8F);
            // 
            // comboStartMonitor
            // 
            this.comboStartMonitor.Font = new Font("Arial", 8F);
            this.comboStartMonitor.Size = new Size(284, 22);
            // 
            // labelStartMonitor
            // 
            this.labelStartMonitor.Font = new Font("Arial", 8F);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Arial", 8F);
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("Arial", 8F);
            // 
            // panelCamPartitionTbl
            // 
            this.panelCamPartitionTbl.Font = new Font("Arial", 8F);
            // 
            // labelCamPartition
            // 
            this.labelCamPartition.Font = new Font("Arial", 8F);
            // 
            // panelCamPartition
            // 
            this.panelCamPartition.Font = new Font("Arial", 8F);
            // 
            // comboCamPartition
            // 
            this.comboCamPartition.Font = new Font("Arial", 8F);
            this.comboCamPartition.Size = new Size(101, 22);
            // 
            // labelCamNo
            // 
            this.labelCamNo.Font = new Font("Arial", 8F);
            this.labelCamNo.Size = new Size(53, 32);
            // 
            // panelPageLink
            // 
            this.panelPageLink.Font = new Font("Arial", 8F);
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.Font = new Font("Arial", 8F);
            this.linkLabelPage4.Size = new Size(41, 14);
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.Font = new Font("Arial", 8F);
            this.linkLabelPage3.Size = new Size(41, 14);
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.Font = new Font("Arial", 8F);
            this.linkLabelPage2.Size = new Size(41, 14);
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.Font = new Font("Arial", 8F);
            this.linkLabelPage1.Size = new Size(35, 14);
            // 
            // panelChangePass
            // 
            this.panelChangePass.Font = new Font("Arial", 8F);
            // 
            // txtChangePass
            // 
            this.txtChangePass.Font = new Font("Arial", 8F);
            // 
            // labelChangePass
            // 
            this.labelChangePass.Font = new Font("Arial", 8F);
            // 
            // UsrUserForm
            // 
            this.ClientSize = new Size(708, 501);
            this.Font = new Font("Arial", 8F);
            this.Name = "UsrUserForm";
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
            this.BackColor = MainApp.BaseColor;              
        }
    }
}
