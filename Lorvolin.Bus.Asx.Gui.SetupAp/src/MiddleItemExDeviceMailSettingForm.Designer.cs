namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemExDeviceMailSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //リソースマネージャーの作成
        System.Resources.ResourceManager _resourceManager = new
            System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);
        int _no = -1;
        private Lorvolin.Bus.Asx.Logic.Setting.MailSetting _mailSetting = new Lorvolin.Bus.Asx.Logic.Setting.MailSetting();

        //----------------------------------------------------------
        //コンストラクタ
        //----------------------------------------------------------
        public MiddleItemExDeviceMailSettingForm()
        {
            InitializeComponent();
            this.ChangebtnSetEnable();
        }
        public MiddleItemExDeviceMailSettingForm(int no,string name ,string mailAddr)
        {
            InitializeComponent();
            this.txtName.Text = name;
            this.txtMailAddress.Text = mailAddr;
            _no = no;
            this.ChangebtnSetEnable();
        }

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
            if (disposing && _mailSetting != null)
            {
                _mailSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemExDeviceMailSettingForm));
            splTop = new System.Windows.Forms.SplitContainer();
            lblTitle = new System.Windows.Forms.Label();
            pnlMain = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblMailAddress = new System.Windows.Forms.Label();
            pnlMailAddress = new System.Windows.Forms.Panel();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            lblName = new System.Windows.Forms.Label();
            pnlName = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(splTop)).BeginInit();
            splTop.Panel1.SuspendLayout();
            splTop.Panel2.SuspendLayout();
            splTop.SuspendLayout();
            pnlMain.SuspendLayout();
            tblMain.SuspendLayout();
            pnlMailAddress.SuspendLayout();
            pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(splTop, "splTop");
            splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            splTop.Panel1.Controls.Add(lblTitle);
            // 
            // splTop.Panel2
            // 
            splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            splTop.Panel2.Controls.Add(pnlMain);
            splTop.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.AutoEllipsis = true;
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Name = "lblTitle";
            // 
            // pnlMain
            // 
            pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            pnlMain.Controls.Add(this.btnSet);
            pnlMain.Controls.Add(tblMain);
            resources.ApplyResources(pnlMain, "pnlMain");
            pnlMain.Name = "pnlMain";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(tblMain, "tblMain");
            tblMain.Controls.Add(this.lblMailAddress, 0, 1);
            tblMain.Controls.Add(pnlMailAddress, 0, 1);
            tblMain.Controls.Add(lblName, 0, 0);
            tblMain.Controls.Add(pnlName, 1, 0);
            tblMain.Name = "tblMain";
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoEllipsis = true;
            this.lblMailAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblMailAddress, "lblMailAddress");
            this.lblMailAddress.ForeColor = System.Drawing.Color.White;
            this.lblMailAddress.Name = "lblMailAddress";
            // 
            // pnlMailAddress
            // 
            pnlMailAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            pnlMailAddress.Controls.Add(this.txtMailAddress);
            resources.ApplyResources(pnlMailAddress, "pnlMailAddress");
            pnlMailAddress.Name = "pnlMailAddress";
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtMailAddress, "txtMailAddress");
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // lblName
            // 
            lblName.AutoEllipsis = true;
            lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(lblName, "lblName");
            lblName.ForeColor = System.Drawing.Color.White;
            lblName.Name = "lblName";
            // 
            // pnlName
            // 
            pnlName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            pnlName.Controls.Add(this.txtName);
            resources.ApplyResources(pnlName, "pnlName");
            pnlName.Name = "pnlName";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
            // 
            // MiddleItemExDeviceMailSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemExDeviceMailSettingForm";
            this.ShowInTaskbar = false;
            splTop.Panel1.ResumeLayout(false);
            splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splTop)).EndInit();
            splTop.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            tblMain.ResumeLayout(false);
            pnlMailAddress.ResumeLayout(false);
            pnlMailAddress.PerformLayout();
            pnlName.ResumeLayout(false);
            pnlName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblMailAddress;
        private System.Windows.Forms.Panel pnlMailAddress;
        private System.Windows.Forms.TextBox txtMailAddress;
    }
}
