namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    partial class Debug_EditorSelect
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.cmb_Log = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Language = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Destination = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_Toolkey = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_Modelver = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_BinPath = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cansel = new System.Windows.Forms.Button();
            this.btn_OpenFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmb_Log
            // 
            this.cmb_Log.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Log.FormattingEnabled = true;
            this.cmb_Log.Location = new System.Drawing.Point(118, 12);
            this.cmb_Log.Name = "cmb_Log";
            this.cmb_Log.Size = new System.Drawing.Size(93, 20);
            this.cmb_Log.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ログ書込フラグ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "言語";
            // 
            // cmb_Language
            // 
            this.cmb_Language.FormattingEnabled = true;
            this.cmb_Language.Location = new System.Drawing.Point(118, 38);
            this.cmb_Language.Name = "cmb_Language";
            this.cmb_Language.Size = new System.Drawing.Size(93, 20);
            this.cmb_Language.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "仕向け";
            // 
            // cmb_Destination
            // 
            this.cmb_Destination.FormattingEnabled = true;
            this.cmb_Destination.Location = new System.Drawing.Point(118, 64);
            this.cmb_Destination.Name = "cmb_Destination";
            this.cmb_Destination.Size = new System.Drawing.Size(93, 20);
            this.cmb_Destination.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "動作モード";
            // 
            // cmb_Toolkey
            // 
            this.cmb_Toolkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Toolkey.FormattingEnabled = true;
            this.cmb_Toolkey.Location = new System.Drawing.Point(118, 90);
            this.cmb_Toolkey.Name = "cmb_Toolkey";
            this.cmb_Toolkey.Size = new System.Drawing.Size(93, 20);
            this.cmb_Toolkey.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "品番・Version";
            // 
            // cmb_Modelver
            // 
            this.cmb_Modelver.DropDownHeight = 300;
            this.cmb_Modelver.FormattingEnabled = true;
            this.cmb_Modelver.IntegralHeight = false;
            this.cmb_Modelver.Location = new System.Drawing.Point(118, 116);
            this.cmb_Modelver.Name = "cmb_Modelver";
            this.cmb_Modelver.Size = new System.Drawing.Size(93, 20);
            this.cmb_Modelver.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "binファイルパス";
            // 
            // txt_BinPath
            // 
            this.txt_BinPath.Location = new System.Drawing.Point(118, 145);
            this.txt_BinPath.Multiline = true;
            this.txt_BinPath.Name = "txt_BinPath";
            this.txt_BinPath.Size = new System.Drawing.Size(210, 79);
            this.txt_BinPath.TabIndex = 12;
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.SystemColors.Control;
            this.btn_OK.ForeColor = System.Drawing.Color.Black;
            this.btn_OK.Location = new System.Drawing.Point(186, 248);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(68, 25);
            this.btn_OK.TabIndex = 13;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cansel
            // 
            this.btn_Cansel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Cansel.ForeColor = System.Drawing.Color.Black;
            this.btn_Cansel.Location = new System.Drawing.Point(260, 248);
            this.btn_Cansel.Name = "btn_Cansel";
            this.btn_Cansel.Size = new System.Drawing.Size(68, 25);
            this.btn_Cansel.TabIndex = 14;
            this.btn_Cansel.Text = "キャンセル";
            this.btn_Cansel.UseVisualStyleBackColor = false;
            this.btn_Cansel.Click += new System.EventHandler(this.btn_Cansel_Click);
            // 
            // btn_OpenFile
            // 
            this.btn_OpenFile.ForeColor = System.Drawing.Color.Black;
            this.btn_OpenFile.Location = new System.Drawing.Point(14, 160);
            this.btn_OpenFile.Name = "btn_OpenFile";
            this.btn_OpenFile.Size = new System.Drawing.Size(70, 26);
            this.btn_OpenFile.TabIndex = 15;
            this.btn_OpenFile.Text = "開く";
            this.btn_OpenFile.UseVisualStyleBackColor = true;
            this.btn_OpenFile.Click += new System.EventHandler(this.btn_OpenFile_Click);
            // 
            // Debug_EditorSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
            this.ClientSize = new System.Drawing.Size(340, 285);
            this.Controls.Add(this.btn_OpenFile);
            this.Controls.Add(this.btn_Cansel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_BinPath);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_Modelver);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_Toolkey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_Destination);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Language);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Log);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "Debug_EditorSelect";
            this.Text = "EditorSelect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmb_Log;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Language;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Destination;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_Toolkey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_Modelver;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_BinPath;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cansel;
        private System.Windows.Forms.Button btn_OpenFile;
    }
}
