namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
            this.menuStripEditor = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEditor = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUp = new System.Windows.Forms.ToolStripButton();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelSetup = new System.Windows.Forms.Panel();
            this.panelModel = new System.Windows.Forms.Panel();
            this.menuStripEditor.SuspendLayout();
            this.toolStripEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripEditor
            // 
            this.menuStripEditor.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem} );
            this.menuStripEditor.Location = new System.Drawing.Point( 0, 0 );
            this.menuStripEditor.Name = "menuStripEditor";
            this.menuStripEditor.Size = new System.Drawing.Size( 1016, 24 );
            this.menuStripEditor.TabIndex = 0;
            this.menuStripEditor.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.toolStripSeparator2,
            this.closeToolStripMenuItem} );
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size( 66, 20 );
            this.fileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N ) ) );
            this.newToolStripMenuItem.Size = new System.Drawing.Size( 172, 22 );
            this.newToolStripMenuItem.Text = "新規作成(&N)";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O ) ) );
            this.openToolStripMenuItem.Size = new System.Drawing.Size( 172, 22 );
            this.openToolStripMenuItem.Text = "開く(&O)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 169, 6 );
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S ) ) );
            this.saveToolStripMenuItem.Size = new System.Drawing.Size( 172, 22 );
            this.saveToolStripMenuItem.Text = "保存(&S)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 169, 6 );
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size( 172, 22 );
            this.closeToolStripMenuItem.Text = "終了(&X)";
            this.closeToolStripMenuItem.Click += new System.EventHandler( this.closeToolStripMenuItem_Click );
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.downToolStripMenuItem,
            this.upToolStripMenuItem} );
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size( 61, 20 );
            this.toolToolStripMenuItem.Text = "ツール(&T)";
            // 
            // downToolStripMenuItem
            // 
            this.downToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.Size = new System.Drawing.Size( 141, 22 );
            this.downToolStripMenuItem.Text = "ダウンロード(&D)";
            // 
            // upToolStripMenuItem
            // 
            this.upToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.Size = new System.Drawing.Size( 141, 22 );
            this.upToolStripMenuItem.Text = "アップロード(&U)";
            // 
            // toolStripEditor
            // 
            this.toolStripEditor.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnNew,
            this.toolStripBtnOpen,
            this.toolStripBtnSave,
            this.toolStripSeparator3,
            this.toolStripBtnDown,
            this.toolStripBtnUp} );
            this.toolStripEditor.Location = new System.Drawing.Point( 0, 24 );
            this.toolStripEditor.Name = "toolStripEditor";
            this.toolStripEditor.Size = new System.Drawing.Size( 1016, 25 );
            this.toolStripEditor.TabIndex = 1;
            this.toolStripEditor.Text = "toolStrip1";
            // 
            // toolStripBtnNew
            // 
            this.toolStripBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnNew.Name = "toolStripBtnNew";
            this.toolStripBtnNew.Size = new System.Drawing.Size( 23, 22 );
            this.toolStripBtnNew.Text = "toolStripButton1";
            // 
            // toolStripBtnOpen
            // 
            this.toolStripBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpen.Name = "toolStripBtnOpen";
            this.toolStripBtnOpen.Size = new System.Drawing.Size( 23, 22 );
            this.toolStripBtnOpen.Text = "toolStripButton1";
            // 
            // toolStripBtnSave
            // 
            this.toolStripBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSave.Name = "toolStripBtnSave";
            this.toolStripBtnSave.Size = new System.Drawing.Size( 23, 22 );
            this.toolStripBtnSave.Text = "toolStripButton1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
            // 
            // toolStripBtnDown
            // 
            this.toolStripBtnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDown.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripBtnDown.Image" ) ) );
            this.toolStripBtnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDown.Name = "toolStripBtnDown";
            this.toolStripBtnDown.Size = new System.Drawing.Size( 23, 22 );
            this.toolStripBtnDown.Text = "toolStripButton1";
            // 
            // toolStripBtnUp
            // 
            this.toolStripBtnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnUp.Image = ( (System.Drawing.Image)( resources.GetObject( "toolStripBtnUp.Image" ) ) );
            this.toolStripBtnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUp.Name = "toolStripBtnUp";
            this.toolStripBtnUp.Size = new System.Drawing.Size( 23, 22 );
            this.toolStripBtnUp.Text = "toolStripButton2";
            // 
            // panelMenu
            // 
            this.panelMenu.Location = new System.Drawing.Point( 0, 118 );
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size( 256, 593 );
            this.panelMenu.TabIndex = 2;
            // 
            // panelSetup
            // 
            this.panelSetup.Location = new System.Drawing.Point( 256, 49 );
            this.panelSetup.Name = "panelSetup";
            this.panelSetup.Size = new System.Drawing.Size( 762, 652 );
            this.panelSetup.TabIndex = 3;
            // 
            // panelModel
            // 
            this.panelModel.Location = new System.Drawing.Point( 0, 49 );
            this.panelModel.Name = "panelModel";
            this.panelModel.Size = new System.Drawing.Size( 256, 77 );
            this.panelModel.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size( 1016, 700 );
            this.Controls.Add( this.panelModel );
            this.Controls.Add( this.panelSetup );
            this.Controls.Add( this.panelMenu );
            this.Controls.Add( this.toolStripEditor );
            this.Controls.Add( this.menuStripEditor );
            this.Font = new System.Drawing.Font( "Arial", 8F );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStripEditor;
            this.MinimizeBox = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler( this.MainForm_Load );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.MainForm_FormClosing );
            this.menuStripEditor.ResumeLayout( false );
            this.menuStripEditor.PerformLayout();
            this.toolStripEditor.ResumeLayout( false );
            this.toolStripEditor.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripEditor;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripEditor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripBtnNew;
        private System.Windows.Forms.ToolStripButton toolStripBtnOpen;
        private System.Windows.Forms.ToolStripButton toolStripBtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelSetup;
        private System.Windows.Forms.Panel panelModel;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripBtnDown;
        private System.Windows.Forms.ToolStripButton toolStripBtnUp;
        private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
    }
}
