/*
 * Shows a setup dialog that registers the recorder's administrator name and password. It reuses
 * the inherited user form and shows only the name, password and confirmation rows plus two note
 * labels. On Save the entries are checked in a fixed order: name format, name not already in the
 * user table, password format, an extra syntax rule on some models, and confirmation match. Only
 * then are both values written to MainApp.PropRec and the dialog reports OK.
 */
using Lorvolin.Bus.AdminConsole;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ユーザー管理初期登録フォーム
    /// </summary>
    public class UsrAdminInitialRegistForm : UsrBasicForm
    {
        private IContainer components;
        /// <summary>
        /// Note labels added on top of the inherited controls. The constructor replaces their
        /// designer text with worded text.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelInfo1;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelInfo2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsrAdminInitialRegistForm()
        {
            // Control texts come from word ids at run time, so the designer texts are only
            // placeholders.
            this.InitializeComponent();
            // ラベル設定
            this.labelAdminName.Text    = MainApp.WordCtrl.GetWord(2282008);   // ユーザー名
            this.labelPassword.Text     = MainApp.WordCtrl.GetWord(2283007);   // パスワード
            this.labelChangePass.Text   = MainApp.WordCtrl.GetWord(2282009);   // パスワード確認入力
            this.labelStartMonitor.Text = MainApp.WordCtrl.GetWord(2282006);   // 表示モニタ
            this.btnSave.Text           = MainApp.WordCtrl.GetWord(3000003);   // 登録
            this.btnCancel.Text         = MainApp.WordCtrl.GetWord(110200041); // 閉じる
            this.labelInfo1.Text        = MainApp.WordCtrl.GetWord(4200171);
            this.labelInfo2.Text        = MainApp.WordCtrl.GetWord(4200172);
            // Save starts disabled.
            this.btnSave.Enabled        = false;
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        protected override void UsrUserForm_Load(object sender, EventArgs e)
        {
            // 入力規制を設定
            CommonControl.SetTextProperty(ELEM_PRP_REL_STR.REL_ADY_NAME, this.txtAdminName);
            // Both password boxes get the same input rule, so the confirmation box accepts exactly
            // the characters the password box does.
            CommonControl.SetTextProperty(ELEM_PRP_REL_STR.REL_PASSWD,   this.txtPassword);
            CommonControl.SetTextProperty(ELEM_PRP_REL_STR.REL_PASSWD,   this.txtChangePass);

            // This shrinks the 501 px designer height so that only the name and password rows, the
            // notes and the buttons at y 173 remain in view. The other panels stay hidden.
            this.ClientSize = new Size(708, 240);
        }

        /// <summary>
        /// 登録ボタンクリックイベントハンドラ
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            // Holds the code from the most recent CheckValue call; 0 means that check passed.
            int errId = 0;

            // ユーザー名
            errId = MainApp.PropRec.CheckValue(ELEM_PRP_REL_STR.REL_ADY_NAME, this.txtAdminName.Text);
            if ((errId != 0))
            {
                CommonControl.Error(this, this.txtAdminName, errId);
                return;
            }
            // Runs only after the name format has passed, so the table lookup sees a valid name.
            if( !this.CheckDuplication())
            {
                CommonControl.ShowErrMsgBox(this, 3011015, 3011016);
                // Focus goes back to the name box so the user can retype it straight away.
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
                // Example: model version 23 with "ND400" in the model string gets the alphanumeric
                // rule; version 22, or another model, skips it.
                if (!PasswordEffectCheck(this.txtPassword.Text, UsrBasicForm.ePasswordType.AlphaNumeric))
                {
                    CommonControl.Error(this, this.txtPassword, errId);
                    return;
                }
            }

            // 確認入力
            if (this.txtPassword.Text != this.txtChangePass.Text)
            {
                // The confirmation is compared with exact string equality and is never checked by
                // CheckValue itself.
                CommonControl.ShowErrMsgBox(this, 110212002, 112700039);
                return;
            }

            // ユーザー名
            MainApp.PropRec.SetValue(ELEM_PRP_REL_STR.REL_ADY_NAME, this.txtAdminName.Text);
            // パスワード
            MainApp.PropRec.SetValue(ELEM_PRP_REL_STR.REL_PASSWD, this.txtPassword.Text);

            // Every failing check returns before the SetValue calls, so PropRec is changed only
            // when all checks pass. Setting DialogResult then closes a modally shown form with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This returns false if the typed name exactly equals the name in any non-empty slot. Slot
        /// count and emptiness come from property 360 and names from 349. An empty table returns
        /// true.
        /// </summary>
        private bool CheckDuplication()
        {
            string userName = null;
            int maxNum = 0;
            bool isEmpty = false;
            // GetArrayLength fills maxNum; if it stays 0 the loop never runs and the method
            // returns true.
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.UsrUserTbl, ref maxNum);
            for (int i = 0; i < maxNum; ++i)
            {
                // isEmpty is refreshed for each slot, and empty slots are skipped without reading
                // a name.
                MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.UsrUserTbl, i, ref isEmpty);
                if (!isEmpty)
                {
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.UsrUserName, i, ref userName);
                    // A case-sensitive ordinal match, so "Admin" and "admin" count as different
                    // names.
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
            // components is released only on an explicit dispose and when it was created; the base
            // class then disposes the rest.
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
            this.labelInfo1 = new AcForms.LabelExt();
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
            this.panelPassword.Location = new System.Drawing.Point(18, 80);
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
            this.panelUserName.Location = new System.Drawing.Point(18, 46);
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
            this.panelLevel.Location = new System.Drawing.Point(18, 112);
            this.panelLevel.Visible = false;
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
            this.labelLevel.Visible = false;
            // 
            // panelPriority
            // 
            this.panelPriority.Font = new System.Drawing.Font("Arial", 8F);
            this.panelPriority.Visible = false;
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
            this.labelPriority.Visible = false;
            // 
            // panelStartMonitor
            // 
            this.panelStartMonitor.Font = new System.Drawing.Font("Arial", 8F);
            this.panelStartMonitor.Visible = false;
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
            this.labelStartMonitor.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8F);
            this.btnCancel.Location = new System.Drawing.Point(606, 173);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSave.Location = new System.Drawing.Point(511, 173);
            // 
            // panelCamPartitionTbl
            // 
            this.panelCamPartitionTbl.Font = new System.Drawing.Font("Arial", 8F);
            this.panelCamPartitionTbl.Visible = false;
            // 
            // labelCamPartition
            // 
            this.labelCamPartition.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCamPartition.Visible = false;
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
            this.comboCamPartition.Visible = false;
            // 
            // labelCamNo
            // 
            this.labelCamNo.Font = new System.Drawing.Font("Arial", 8F);
            this.labelCamNo.Size = new System.Drawing.Size(55, 32);
            this.labelCamNo.Visible = false;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Font = new System.Drawing.Font("Arial", 8F);
            this.panelPageLink.Visible = false;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage4.Size = new System.Drawing.Size(41, 14);
            this.linkLabelPage4.Visible = false;
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage3.Size = new System.Drawing.Size(41, 14);
            this.linkLabelPage3.Visible = false;
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage2.Size = new System.Drawing.Size(41, 14);
            this.linkLabelPage2.Visible = false;
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.Font = new System.Drawing.Font("Arial", 8F);
            this.linkLabelPage1.Size = new System.Drawing.Size(35, 14);
            this.linkLabelPage1.Visible = false;
            // 
            // panelChangePass
            // 
            this.panelChangePass.Font = new System.Drawing.Font("Arial", 8F);
            this.panelChangePass.Location = new System.Drawing.Point(18, 114);
            // 
            // txtChangePass
            // 
            this.txtChangePass.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelChangePass
            // 
            this.labelChangePass.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // labelInfo1
            // 
            this.labelInfo1.BackColor = MainApp.BaseColor;
            this.labelInfo1.FixedDraw = false;
            this.labelInfo1.ForeColor = System.Drawing.Color.White;
            this.labelInfo1.Location = new System.Drawing.Point(15, 9);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInfo1.Size = new System.Drawing.Size(678, 32);
            this.labelInfo1.TabIndex = 34;
            this.labelInfo1.Text = "レコーダーの管理者情報が未登録です。管理者の設定を行ってください。";
            this.labelInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // labelInfo2
            // 
            this.labelInfo1.BackColor = MainApp.BaseColor;
            this.labelInfo2.FixedDraw = false;
            this.labelInfo2.ForeColor = System.Drawing.Color.White;
            this.labelInfo2.Location = new System.Drawing.Point(15, 150);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelInfo2.Size = new System.Drawing.Size(487, 68);
            this.labelInfo2.TabIndex = 35;
            this.labelInfo2.Text = "レコーダーの管理者情報が未登録です。管理者の設定を行ってください。";
            this.labelInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // UsrAdminInitialRegistForm
            // 
            this.ClientSize = new System.Drawing.Size(708, 501);
            this.Controls.Add(this.labelInfo1);
            this.Controls.Add(this.labelInfo2);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "UsrAdminInitialRegistForm";
            this.Controls.SetChildIndex(this.panelLevel, 0);
            this.Controls.SetChildIndex(this.panelPriority, 0);
            this.Controls.SetChildIndex(this.panelStartMonitor, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.panelCamPartitionTbl, 0);
            this.Controls.SetChildIndex(this.panelUserName, 0);
            this.Controls.SetChildIndex(this.panelPassword, 0);
            this.Controls.SetChildIndex(this.panelChangePass, 0);
            this.Controls.SetChildIndex(this.labelInfo2, 0);
            this.Controls.SetChildIndex(this.labelInfo1, 0);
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
