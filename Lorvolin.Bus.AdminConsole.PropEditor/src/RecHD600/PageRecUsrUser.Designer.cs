namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecUsrUser
    {
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        protected enum WordIds : int
        {
            Dummy = 0,
            SetUsr = 2282001,     // ユーザー設定
            Add = 3000004,     // "追加",
            Edit = 3000005,    // "編集",
            Del = 3000006,     // "削除",
            // リストビュー
            ListViewNo = 2212010,      // "No.",
            lblUserName = 110213002,     // "ユーザー名",
            ListLevel = 111610005,     // "レベル",
        };
        // リストビューのサイズ
        protected enum ListViewSize : int
        {
            Dummy = 0,
            No = 50,
            UserName = 255,
            Level = 255,
        }
        // リストビューの列番号
        protected enum ListViewColNo : int
        {
            No,         // 0
            UserName,   // 1
            Level,      // 2
        }
        // フォームのサイズ
        protected enum FormSize : int
        {
            Dummy = 0,
            Height = 499,      // 高さ
            Width = 714,      // 幅
        }

        /// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSetUsr = new System.Windows.Forms.Panel();
            this.labelListNum = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstVwSetUsr = new System.Windows.Forms.ListView();
            this.labelSetUsr = new System.Windows.Forms.Label();
            this.panelSetUsr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetUsr
            // 
            this.panelSetUsr.BackColor = MainApp.SettingColor;
            this.panelSetUsr.Controls.Add(this.labelListNum);
            this.panelSetUsr.Controls.Add(this.btnDel);
            this.panelSetUsr.Controls.Add(this.btnEdit);
            this.panelSetUsr.Controls.Add(this.btnAdd);
            this.panelSetUsr.Controls.Add(this.lstVwSetUsr);
            this.panelSetUsr.Controls.Add(this.labelSetUsr);
            this.panelSetUsr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSetUsr.Location = new System.Drawing.Point(18, 20);
            this.panelSetUsr.Name = "panelSetUsr";
            this.panelSetUsr.Size = new System.Drawing.Size(675, 521);
            this.panelSetUsr.TabIndex = 1;
            // 
            // labelListNum
            // 
            this.labelListNum.AutoSize = true;
            this.labelListNum.Location = new System.Drawing.Point(15, 499);
            this.labelListNum.Name = "labelListNum";
            this.labelListNum.Size = new System.Drawing.Size(43, 13);
            this.labelListNum.TabIndex = 33;
            this.labelListNum.Text = "0 / 64";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDel.Location = new System.Drawing.Point(589, 128);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(589, 83);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Location = new System.Drawing.Point(589, 40);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstVwSetUsr
            // 
            this.lstVwSetUsr.FullRowSelect = true;
            this.lstVwSetUsr.HideSelection = false;
            this.lstVwSetUsr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetUsr.Location = new System.Drawing.Point(15, 40);
            this.lstVwSetUsr.Name = "lstVwSetUsr";
            this.lstVwSetUsr.Size = new System.Drawing.Size(564, 456);
            this.lstVwSetUsr.TabIndex = 1;
            this.lstVwSetUsr.UseCompatibleStateImageBehavior = false;
            this.lstVwSetUsr.View = System.Windows.Forms.View.Details;
            this.lstVwSetUsr.SelectedIndexChanged += new System.EventHandler(this.lstVwSetUsr_SelectedIndexChanged);
            // 
            // labelSetUsr
            // 
            this.labelSetUsr.BackColor = MainApp.TitleColor;
            this.labelSetUsr.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSetUsr.ForeColor = System.Drawing.Color.White;
            this.labelSetUsr.Location = new System.Drawing.Point(0, 0);
            this.labelSetUsr.Name = "labelSetUsr";
            this.labelSetUsr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSetUsr.Size = new System.Drawing.Size(675, 32);
            this.labelSetUsr.TabIndex = 34;
            this.labelSetUsr.Text = "ユーザー設定";
            this.labelSetUsr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecUsrUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelSetUsr);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecUsrUser";
            this.Load += new System.EventHandler(this.PageRecUsrUser_Load);
            this.panelSetUsr.ResumeLayout(false);
            this.panelSetUsr.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelSetUsr;
        private System.Windows.Forms.Label labelListNum;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView lstVwSetUsr;
        private System.Windows.Forms.Label labelSetUsr;
    }
}
