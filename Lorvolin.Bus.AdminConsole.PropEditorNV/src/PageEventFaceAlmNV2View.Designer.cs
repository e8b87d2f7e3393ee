namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageEventFaceAlmNV2View
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_FaceAlmLogWrite;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_FaceAlmLogWrite;
        private System.Windows.Forms.Label lbl_FaceAlmLogWrite;
        private System.Windows.Forms.Panel pnl_FaceAlmAlmMode;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_FaceAlmAlmMode;
        private System.Windows.Forms.Label lbl_FaceAlmAlmMode;
        private System.Windows.Forms.Label lbl_FaceAlm_Title;
        private System.Windows.Forms.Label lbl_FaceAlmSetup_Title;
        private System.Windows.Forms.Label lbl_NoCam_Title1;
        private System.Windows.Forms.Label lbl_Cam_Title;
        private System.Windows.Forms.Label lbl_NoAlmOut_Title;
        private System.Windows.Forms.Panel pnl_NoAlmOut1;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_NoAlmOut1;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_FaceAlmLogWrite = new System.Windows.Forms.Panel();
            this.cmb_FaceAlmLogWrite = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_FaceAlmLogWrite = new System.Windows.Forms.Label();
            this.pnl_FaceAlmAlmMode = new System.Windows.Forms.Panel();
            this.cmb_FaceAlmAlmMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_FaceAlmAlmMode = new System.Windows.Forms.Label();
            this.lbl_FaceAlm_Title = new System.Windows.Forms.Label();
            this.lbl_FaceAlmSetup_Title = new System.Windows.Forms.Label();
            this.lbl_NoCam_Title1 = new System.Windows.Forms.Label();
            this.lbl_Cam_Title = new System.Windows.Forms.Label();
            this.lbl_NoAlmOut_Title = new System.Windows.Forms.Label();
            this.pnl_NoAlmOut1 = new System.Windows.Forms.Panel();
            this.cmb_NoAlmOut1 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_FaceAlmLogWrite.SuspendLayout();
            this.pnl_FaceAlmAlmMode.SuspendLayout();
            this.pnl_NoAlmOut1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_FaceAlmLogWrite
            // 
            this.pnl_FaceAlmLogWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_FaceAlmLogWrite.Controls.Add(this.cmb_FaceAlmLogWrite);
            this.pnl_FaceAlmLogWrite.Controls.Add(this.lbl_FaceAlmLogWrite);
            this.pnl_FaceAlmLogWrite.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_FaceAlmLogWrite.Location = new System.Drawing.Point(10, 76);
            this.pnl_FaceAlmLogWrite.Name = "pnl_FaceAlmLogWrite";
            this.pnl_FaceAlmLogWrite.Size = new System.Drawing.Size(675, 31);
            this.pnl_FaceAlmLogWrite.TabIndex = 1;
            // 
            // cmb_FaceAlmLogWrite
            // 
            this.cmb_FaceAlmLogWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FaceAlmLogWrite.FormattingEnabled = true;
            this.cmb_FaceAlmLogWrite.Location = new System.Drawing.Point(254, 4);
            this.cmb_FaceAlmLogWrite.Name = "cmb_FaceAlmLogWrite";
            this.cmb_FaceAlmLogWrite.Size = new System.Drawing.Size(245, 23);
            this.cmb_FaceAlmLogWrite.TabIndex = 0;
            // 
            // lbl_FaceAlmLogWrite
            // 
            this.lbl_FaceAlmLogWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_FaceAlmLogWrite.ForeColor = System.Drawing.Color.White;
            this.lbl_FaceAlmLogWrite.Location = new System.Drawing.Point(0, 0);
            this.lbl_FaceAlmLogWrite.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_FaceAlmLogWrite.Name = "lbl_FaceAlmLogWrite";
            this.lbl_FaceAlmLogWrite.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_FaceAlmLogWrite.Size = new System.Drawing.Size(250, 31);
            this.lbl_FaceAlmLogWrite.TabIndex = 36;
            this.lbl_FaceAlmLogWrite.Text = "アラーム履歴";
            this.lbl_FaceAlmLogWrite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_FaceAlmAlmMode
            // 
            this.pnl_FaceAlmAlmMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_FaceAlmAlmMode.Controls.Add(this.cmb_FaceAlmAlmMode);
            this.pnl_FaceAlmAlmMode.Controls.Add(this.lbl_FaceAlmAlmMode);
            this.pnl_FaceAlmAlmMode.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_FaceAlmAlmMode.Location = new System.Drawing.Point(10, 43);
            this.pnl_FaceAlmAlmMode.Name = "pnl_FaceAlmAlmMode";
            this.pnl_FaceAlmAlmMode.Size = new System.Drawing.Size(675, 31);
            this.pnl_FaceAlmAlmMode.TabIndex = 0;
            // 
            // cmb_FaceAlmAlmMode
            // 
            this.cmb_FaceAlmAlmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FaceAlmAlmMode.FormattingEnabled = true;
            this.cmb_FaceAlmAlmMode.Location = new System.Drawing.Point(254, 4);
            this.cmb_FaceAlmAlmMode.Name = "cmb_FaceAlmAlmMode";
            this.cmb_FaceAlmAlmMode.Size = new System.Drawing.Size(245, 23);
            this.cmb_FaceAlmAlmMode.TabIndex = 0;
            this.cmb_FaceAlmAlmMode.SelectedIndexChanged += new System.EventHandler(this.cmb_FaceAlmAlmMode_SelectedIndexChanged);
            // 
            // lbl_FaceAlmAlmMode
            // 
            this.lbl_FaceAlmAlmMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_FaceAlmAlmMode.ForeColor = System.Drawing.Color.White;
            this.lbl_FaceAlmAlmMode.Location = new System.Drawing.Point(0, 0);
            this.lbl_FaceAlmAlmMode.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_FaceAlmAlmMode.Name = "lbl_FaceAlmAlmMode";
            this.lbl_FaceAlmAlmMode.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_FaceAlmAlmMode.Size = new System.Drawing.Size(250, 31);
            this.lbl_FaceAlmAlmMode.TabIndex = 36;
            this.lbl_FaceAlmAlmMode.Text = "動作モード";
            this.lbl_FaceAlmAlmMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_FaceAlm_Title
            // 
            this.lbl_FaceAlm_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_FaceAlm_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_FaceAlm_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_FaceAlm_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_FaceAlm_Title.Name = "lbl_FaceAlm_Title";
            this.lbl_FaceAlm_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_FaceAlm_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_FaceAlm_Title.TabIndex = 44;
            this.lbl_FaceAlm_Title.Text = "顔照合アラーム詳細設定";
            this.lbl_FaceAlm_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_FaceAlmSetup_Title
            // 
            this.lbl_FaceAlmSetup_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_FaceAlmSetup_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_FaceAlmSetup_Title.Location = new System.Drawing.Point(10, 117);
            this.lbl_FaceAlmSetup_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_FaceAlmSetup_Title.Name = "lbl_FaceAlmSetup_Title";
            this.lbl_FaceAlmSetup_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_FaceAlmSetup_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_FaceAlmSetup_Title.TabIndex = 47;
            this.lbl_FaceAlmSetup_Title.Text = "カメラ別設定";
            this.lbl_FaceAlmSetup_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_NoCam_Title1
            // 
            this.lbl_NoCam_Title1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoCam_Title1.ForeColor = System.Drawing.Color.White;
            this.lbl_NoCam_Title1.Location = new System.Drawing.Point(10, 183);
            this.lbl_NoCam_Title1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoCam_Title1.Name = "lbl_NoCam_Title1";
            this.lbl_NoCam_Title1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoCam_Title1.Size = new System.Drawing.Size(159, 31);
            this.lbl_NoCam_Title1.TabIndex = 58;
            this.lbl_NoCam_Title1.Text = "1";
            this.lbl_NoCam_Title1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Cam_Title
            // 
            this.lbl_Cam_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Cam_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Cam_Title.Location = new System.Drawing.Point(10, 150);
            this.lbl_Cam_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Cam_Title.Name = "lbl_Cam_Title";
            this.lbl_Cam_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Cam_Title.Size = new System.Drawing.Size(159, 31);
            this.lbl_Cam_Title.TabIndex = 57;
            this.lbl_Cam_Title.Text = "カメラ";
            this.lbl_Cam_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NoAlmOut_Title
            // 
            this.lbl_NoAlmOut_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoAlmOut_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoAlmOut_Title.Location = new System.Drawing.Point(171, 150);
            this.lbl_NoAlmOut_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoAlmOut_Title.Name = "lbl_NoAlmOut_Title";
            this.lbl_NoAlmOut_Title.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_NoAlmOut_Title.Size = new System.Drawing.Size(514, 31);
            this.lbl_NoAlmOut_Title.TabIndex = 60;
            this.lbl_NoAlmOut_Title.Text = "顔照合出力";
            this.lbl_NoAlmOut_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_NoAlmOut1
            // 
            this.pnl_NoAlmOut1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoAlmOut1.Controls.Add(this.cmb_NoAlmOut1);
            this.pnl_NoAlmOut1.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_NoAlmOut1.Location = new System.Drawing.Point(171, 183);
            this.pnl_NoAlmOut1.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmOut1.Name = "pnl_NoAlmOut1";
            this.pnl_NoAlmOut1.Size = new System.Drawing.Size(514, 31);
            this.pnl_NoAlmOut1.TabIndex = 3;
            // 
            // cmb_NoAlmOut1
            // 
            this.cmb_NoAlmOut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoAlmOut1.FormattingEnabled = true;
            this.cmb_NoAlmOut1.Location = new System.Drawing.Point(15, 4);
            this.cmb_NoAlmOut1.Name = "cmb_NoAlmOut1";
            this.cmb_NoAlmOut1.Size = new System.Drawing.Size(140, 23);
            this.cmb_NoAlmOut1.TabIndex = 0;
            // 
            // PageEventFaceAlmNV2View
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_NoAlmOut1);
            this.Controls.Add(this.lbl_NoAlmOut_Title);
            this.Controls.Add(this.lbl_NoCam_Title1);
            this.Controls.Add(this.lbl_Cam_Title);
            this.Controls.Add(this.lbl_FaceAlmSetup_Title);
            this.Controls.Add(this.pnl_FaceAlmLogWrite);
            this.Controls.Add(this.pnl_FaceAlmAlmMode);
            this.Controls.Add(this.lbl_FaceAlm_Title);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageEventFaceAlmNV2View";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_FaceAlmLogWrite.ResumeLayout(false);
            this.pnl_FaceAlmAlmMode.ResumeLayout(false);
            this.pnl_NoAlmOut1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
