namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageEventFaceAlmView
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
            this.lbl_NoAlmIn_Title = new System.Windows.Forms.Label();
            this.lbl_NoAlmOut_Title = new System.Windows.Forms.Label();
            this.lbl_NoUseForm_Title = new System.Windows.Forms.Label();
            this.pnl_NoCamRec1 = new System.Windows.Forms.Panel();
            this.chk_NoAlmIn1 = new System.Windows.Forms.CheckBox();
            this.pnl_NoAlmOut1 = new System.Windows.Forms.Panel();
            this.cmb_NoAlmOut1 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoAlmIn1 = new System.Windows.Forms.Panel();
            this.cmb_NoUseForm1 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoAlmIn2 = new System.Windows.Forms.Panel();
            this.cmb_NoUseForm2 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoAlmOut2 = new System.Windows.Forms.Panel();
            this.cmb_NoAlmOut2 = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoCamRec2 = new System.Windows.Forms.Panel();
            this.chk_NoAlmIn2 = new System.Windows.Forms.CheckBox();
            this.lbl_NoCam_Title2 = new System.Windows.Forms.Label();
            this.pnl_FaceAlmLogWrite.SuspendLayout();
            this.pnl_FaceAlmAlmMode.SuspendLayout();
            this.pnl_NoCamRec1.SuspendLayout();
            this.pnl_NoAlmOut1.SuspendLayout();
            this.pnl_NoAlmIn1.SuspendLayout();
            this.pnl_NoAlmIn2.SuspendLayout();
            this.pnl_NoAlmOut2.SuspendLayout();
            this.pnl_NoCamRec2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_FaceAlmLogWrite
            // 
            this.pnl_FaceAlmLogWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_FaceAlmLogWrite.Controls.Add(this.cmb_FaceAlmLogWrite);
            this.pnl_FaceAlmLogWrite.Controls.Add(this.lbl_FaceAlmLogWrite);
            this.pnl_FaceAlmLogWrite.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.pnl_FaceAlmAlmMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // lbl_NoAlmIn_Title
            // 
            this.lbl_NoAlmIn_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoAlmIn_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoAlmIn_Title.Location = new System.Drawing.Point(171, 150);
            this.lbl_NoAlmIn_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoAlmIn_Title.Name = "lbl_NoAlmIn_Title";
            this.lbl_NoAlmIn_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoAlmIn_Title.Size = new System.Drawing.Size(170, 31);
            this.lbl_NoAlmIn_Title.TabIndex = 59;
            this.lbl_NoAlmIn_Title.Text = "顔照合";
            this.lbl_NoAlmIn_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NoAlmOut_Title
            // 
            this.lbl_NoAlmOut_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoAlmOut_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoAlmOut_Title.Location = new System.Drawing.Point(343, 150);
            this.lbl_NoAlmOut_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoAlmOut_Title.Name = "lbl_NoAlmOut_Title";
            this.lbl_NoAlmOut_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoAlmOut_Title.Size = new System.Drawing.Size(170, 31);
            this.lbl_NoAlmOut_Title.TabIndex = 60;
            this.lbl_NoAlmOut_Title.Text = "顔照合出力";
            this.lbl_NoAlmOut_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NoUseForm_Title
            // 
            this.lbl_NoUseForm_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoUseForm_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoUseForm_Title.Location = new System.Drawing.Point(515, 150);
            this.lbl_NoUseForm_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoUseForm_Title.Name = "lbl_NoUseForm_Title";
            this.lbl_NoUseForm_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoUseForm_Title.Size = new System.Drawing.Size(170, 31);
            this.lbl_NoUseForm_Title.TabIndex = 61;
            this.lbl_NoUseForm_Title.Text = "使用形態";
            this.lbl_NoUseForm_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_NoCamRec1
            // 
            this.pnl_NoCamRec1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoCamRec1.Controls.Add(this.chk_NoAlmIn1);
            this.pnl_NoCamRec1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoCamRec1.Location = new System.Drawing.Point(171, 183);
            this.pnl_NoCamRec1.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoCamRec1.Name = "pnl_NoCamRec1";
            this.pnl_NoCamRec1.Size = new System.Drawing.Size(170, 31);
            this.pnl_NoCamRec1.TabIndex = 2;
            // 
            // chk_NoAlmIn1
            // 
            this.chk_NoAlmIn1.AutoSize = true;
            this.chk_NoAlmIn1.Location = new System.Drawing.Point(77, 9);
            this.chk_NoAlmIn1.Name = "chk_NoAlmIn1";
            this.chk_NoAlmIn1.Size = new System.Drawing.Size(15, 14);
            this.chk_NoAlmIn1.TabIndex = 0;
            this.chk_NoAlmIn1.UseVisualStyleBackColor = true;
            this.chk_NoAlmIn1.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // pnl_NoAlmOut1
            // 
            this.pnl_NoAlmOut1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoAlmOut1.Controls.Add(this.cmb_NoAlmOut1);
            this.pnl_NoAlmOut1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoAlmOut1.Location = new System.Drawing.Point(343, 183);
            this.pnl_NoAlmOut1.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmOut1.Name = "pnl_NoAlmOut1";
            this.pnl_NoAlmOut1.Size = new System.Drawing.Size(170, 31);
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
            // pnl_NoAlmIn1
            // 
            this.pnl_NoAlmIn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoAlmIn1.Controls.Add(this.cmb_NoUseForm1);
            this.pnl_NoAlmIn1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoAlmIn1.Location = new System.Drawing.Point(515, 183);
            this.pnl_NoAlmIn1.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmIn1.Name = "pnl_NoAlmIn1";
            this.pnl_NoAlmIn1.Size = new System.Drawing.Size(170, 31);
            this.pnl_NoAlmIn1.TabIndex = 4;
            // 
            // cmb_NoUseForm1
            // 
            this.cmb_NoUseForm1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoUseForm1.FormattingEnabled = true;
            this.cmb_NoUseForm1.Location = new System.Drawing.Point(15, 4);
            this.cmb_NoUseForm1.Name = "cmb_NoUseForm1";
            this.cmb_NoUseForm1.Size = new System.Drawing.Size(140, 23);
            this.cmb_NoUseForm1.TabIndex = 0;
            // 
            // pnl_NoAlmIn2
            // 
            this.pnl_NoAlmIn2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoAlmIn2.Controls.Add(this.cmb_NoUseForm2);
            this.pnl_NoAlmIn2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoAlmIn2.Location = new System.Drawing.Point(515, 216);
            this.pnl_NoAlmIn2.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmIn2.Name = "pnl_NoAlmIn2";
            this.pnl_NoAlmIn2.Size = new System.Drawing.Size(170, 31);
            this.pnl_NoAlmIn2.TabIndex = 7;
            // 
            // cmb_NoUseForm2
            // 
            this.cmb_NoUseForm2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoUseForm2.FormattingEnabled = true;
            this.cmb_NoUseForm2.Location = new System.Drawing.Point(15, 4);
            this.cmb_NoUseForm2.Name = "cmb_NoUseForm2";
            this.cmb_NoUseForm2.Size = new System.Drawing.Size(140, 23);
            this.cmb_NoUseForm2.TabIndex = 0;
            // 
            // pnl_NoAlmOut2
            // 
            this.pnl_NoAlmOut2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoAlmOut2.Controls.Add(this.cmb_NoAlmOut2);
            this.pnl_NoAlmOut2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoAlmOut2.Location = new System.Drawing.Point(343, 216);
            this.pnl_NoAlmOut2.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmOut2.Name = "pnl_NoAlmOut2";
            this.pnl_NoAlmOut2.Size = new System.Drawing.Size(170, 31);
            this.pnl_NoAlmOut2.TabIndex = 6;
            // 
            // cmb_NoAlmOut2
            // 
            this.cmb_NoAlmOut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoAlmOut2.FormattingEnabled = true;
            this.cmb_NoAlmOut2.Location = new System.Drawing.Point(15, 4);
            this.cmb_NoAlmOut2.Name = "cmb_NoAlmOut2";
            this.cmb_NoAlmOut2.Size = new System.Drawing.Size(140, 23);
            this.cmb_NoAlmOut2.TabIndex = 0;
            // 
            // pnl_NoCamRec2
            // 
            this.pnl_NoCamRec2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoCamRec2.Controls.Add(this.chk_NoAlmIn2);
            this.pnl_NoCamRec2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoCamRec2.Location = new System.Drawing.Point(171, 216);
            this.pnl_NoCamRec2.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoCamRec2.Name = "pnl_NoCamRec2";
            this.pnl_NoCamRec2.Size = new System.Drawing.Size(170, 31);
            this.pnl_NoCamRec2.TabIndex = 5;
            // 
            // chk_NoAlmIn2
            // 
            this.chk_NoAlmIn2.AutoSize = true;
            this.chk_NoAlmIn2.Location = new System.Drawing.Point(77, 9);
            this.chk_NoAlmIn2.Name = "chk_NoAlmIn2";
            this.chk_NoAlmIn2.Size = new System.Drawing.Size(15, 14);
            this.chk_NoAlmIn2.TabIndex = 0;
            this.chk_NoAlmIn2.UseVisualStyleBackColor = true;
            this.chk_NoAlmIn2.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // lbl_NoCam_Title2
            // 
            this.lbl_NoCam_Title2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoCam_Title2.ForeColor = System.Drawing.Color.White;
            this.lbl_NoCam_Title2.Location = new System.Drawing.Point(10, 216);
            this.lbl_NoCam_Title2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoCam_Title2.Name = "lbl_NoCam_Title2";
            this.lbl_NoCam_Title2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoCam_Title2.Size = new System.Drawing.Size(159, 31);
            this.lbl_NoCam_Title2.TabIndex = 65;
            this.lbl_NoCam_Title2.Text = "2";
            this.lbl_NoCam_Title2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageEventFaceAlmView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_NoAlmIn2);
            this.Controls.Add(this.pnl_NoAlmOut2);
            this.Controls.Add(this.pnl_NoCamRec2);
            this.Controls.Add(this.lbl_NoCam_Title2);
            this.Controls.Add(this.pnl_NoAlmIn1);
            this.Controls.Add(this.pnl_NoAlmOut1);
            this.Controls.Add(this.pnl_NoCamRec1);
            this.Controls.Add(this.lbl_NoUseForm_Title);
            this.Controls.Add(this.lbl_NoAlmOut_Title);
            this.Controls.Add(this.lbl_NoAlmIn_Title);
            this.Controls.Add(this.lbl_NoCam_Title1);
            this.Controls.Add(this.lbl_Cam_Title);
            this.Controls.Add(this.lbl_FaceAlmSetup_Title);
            this.Controls.Add(this.pnl_FaceAlmLogWrite);
            this.Controls.Add(this.pnl_FaceAlmAlmMode);
            this.Controls.Add(this.lbl_FaceAlm_Title);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageEventFaceAlmView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_FaceAlmLogWrite.ResumeLayout(false);
            this.pnl_FaceAlmAlmMode.ResumeLayout(false);
            this.pnl_NoCamRec1.ResumeLayout(false);
            this.pnl_NoCamRec1.PerformLayout();
            this.pnl_NoAlmOut1.ResumeLayout(false);
            this.pnl_NoAlmIn1.ResumeLayout(false);
            this.pnl_NoAlmIn2.ResumeLayout(false);
            this.pnl_NoAlmOut2.ResumeLayout(false);
            this.pnl_NoCamRec2.ResumeLayout(false);
            this.pnl_NoCamRec2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_FaceAlmLogWrite;
        private AcForms.ComboBoxExt cmb_FaceAlmLogWrite;
        private System.Windows.Forms.Label lbl_FaceAlmLogWrite;
        private System.Windows.Forms.Panel pnl_FaceAlmAlmMode;
        private AcForms.ComboBoxExt cmb_FaceAlmAlmMode;
        private System.Windows.Forms.Label lbl_FaceAlmAlmMode;
        private System.Windows.Forms.Label lbl_FaceAlm_Title;
        private System.Windows.Forms.Label lbl_FaceAlmSetup_Title;
        private System.Windows.Forms.Label lbl_NoCam_Title1;
        private System.Windows.Forms.Label lbl_Cam_Title;
        private System.Windows.Forms.Label lbl_NoAlmIn_Title;
        private System.Windows.Forms.Label lbl_NoAlmOut_Title;
        private System.Windows.Forms.Label lbl_NoUseForm_Title;
        private System.Windows.Forms.Panel pnl_NoCamRec1;
        private System.Windows.Forms.CheckBox chk_NoAlmIn1;
        private System.Windows.Forms.Panel pnl_NoAlmOut1;
        private AcForms.ComboBoxExt cmb_NoAlmOut1;
        private System.Windows.Forms.Panel pnl_NoAlmIn1;
        private AcForms.ComboBoxExt cmb_NoUseForm1;
        private System.Windows.Forms.Panel pnl_NoAlmIn2;
        private AcForms.ComboBoxExt cmb_NoUseForm2;
        private System.Windows.Forms.Panel pnl_NoAlmOut2;
        private AcForms.ComboBoxExt cmb_NoAlmOut2;
        private System.Windows.Forms.Panel pnl_NoCamRec2;
        private System.Windows.Forms.CheckBox chk_NoAlmIn2;
        private System.Windows.Forms.Label lbl_NoCam_Title2;



    }
}
