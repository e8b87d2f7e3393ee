namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageCameraRegistListView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_CamList_Title = new System.Windows.Forms.Label();
            this.pnl_CamList = new System.Windows.Forms.Panel();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.lv_CamList = new System.Windows.Forms.ListView();
            this.pnl_CamList.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_CamList_Title
            // 
            this.lbl_CamList_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_CamList_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_CamList_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_CamList_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_CamList_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_CamList_Title.Name = "lbl_CamList_Title";
            this.lbl_CamList_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_CamList_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_CamList_Title.TabIndex = 58;
            this.lbl_CamList_Title.Tag = "LABEL";
            this.lbl_CamList_Title.Text = "ネットワークカメラ登録-一覧表示";
            this.lbl_CamList_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_CamList
            // 
            this.pnl_CamList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_CamList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_CamList.Controls.Add(this.btn_Edit);
            this.pnl_CamList.Controls.Add(this.lv_CamList);
            this.pnl_CamList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(  0)));
            this.pnl_CamList.Location = new System.Drawing.Point(10, 41);
            this.pnl_CamList.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_CamList.Name = "pnl_CamList";
            this.pnl_CamList.Size = new System.Drawing.Size(675, 345);
            this.pnl_CamList.TabIndex = 59;
            this.pnl_CamList.Tag = "PANEL";
            // 
            // btn_Edit
            // 
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Edit.Location = new System.Drawing.Point(565, 315);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(100, 23);
            this.btn_Edit.TabIndex = 1;
            this.btn_Edit.Tag = "BTN";
            this.btn_Edit.Text = "編集";
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lv_CamList
            // 
            this.lv_CamList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_CamList.Location = new System.Drawing.Point(10, 10);
            this.lv_CamList.Margin = new System.Windows.Forms.Padding(10);
            this.lv_CamList.Name = "lv_CamList";
            this.lv_CamList.Size = new System.Drawing.Size(655, 300);
            this.lv_CamList.TabIndex = 0;
            this.lv_CamList.UseCompatibleStateImageBehavior = false;
            this.lv_CamList.View = System.Windows.Forms.View.Details;
            // 
            // PageCameraRegistListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pnl_CamList);
            this.Controls.Add(this.lbl_CamList_Title);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "PageCameraRegistListView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_CamList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbl_CamList_Title;
        private System.Windows.Forms.Panel pnl_CamList;
        private System.Windows.Forms.ListView lv_CamList;
        private System.Windows.Forms.Button btn_Edit;
    }
}
