namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemCameraGroupUnit9 : Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupTable
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tblUnit9 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera01 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera02 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera03 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera04 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera05 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera06 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera07 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera08 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera09 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.tblUnit9.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit9
            // 
            this.tblUnit9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit9.ColumnCount = 3;
            this.tblUnit9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit9.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit9.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit9.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit9.Controls.Add(this.uctCamera04, 0, 1);
            this.tblUnit9.Controls.Add(this.uctCamera05, 1, 1);
            this.tblUnit9.Controls.Add(this.uctCamera06, 2, 1);
            this.tblUnit9.Controls.Add(this.uctCamera07, 0, 2);
            this.tblUnit9.Controls.Add(this.uctCamera08, 1, 2);
            this.tblUnit9.Controls.Add(this.uctCamera09, 2, 2);
            this.tblUnit9.Location = new System.Drawing.Point(0, 0);
            this.tblUnit9.Name = "tblUnit9";
            this.tblUnit9.RowCount = 3;
            this.tblUnit9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit9.Size = new System.Drawing.Size(338, 285);
            this.tblUnit9.TabIndex = 0;
            // 
            // uctCamera01
            // 
            this.uctCamera01.AllowDrop = true;
            this.uctCamera01.AutoSize = true;
            this.uctCamera01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera01.BackColor = System.Drawing.Color.Black;
            this.uctCamera01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera01.Location = new System.Drawing.Point(2, 2);
            this.uctCamera01.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera01.Name = "uctCamera01";
            this.uctCamera01.Size = new System.Drawing.Size(110, 92);
            this.uctCamera01.TabIndex = 0;
            this.uctCamera01.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera01.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera02
            // 
            this.uctCamera02.AllowDrop = true;
            this.uctCamera02.AutoSize = true;
            this.uctCamera02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera02.BackColor = System.Drawing.Color.Black;
            this.uctCamera02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera02.Location = new System.Drawing.Point(114, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(110, 92);
            this.uctCamera02.TabIndex = 1;
            this.uctCamera02.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera02.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera03
            // 
            this.uctCamera03.AllowDrop = true;
            this.uctCamera03.AutoSize = true;
            this.uctCamera03.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera03.BackColor = System.Drawing.Color.Black;
            this.uctCamera03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera03.Location = new System.Drawing.Point(226, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(110, 92);
            this.uctCamera03.TabIndex = 2;
            this.uctCamera03.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera03.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera04
            // 
            this.uctCamera04.AllowDrop = true;
            this.uctCamera04.AutoSize = true;
            this.uctCamera04.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera04.BackColor = System.Drawing.Color.Black;
            this.uctCamera04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera04.Location = new System.Drawing.Point(2, 96);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(110, 92);
            this.uctCamera04.TabIndex = 3;
            this.uctCamera04.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera04.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera05
            // 
            this.uctCamera05.AllowDrop = true;
            this.uctCamera05.AutoSize = true;
            this.uctCamera05.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera05.BackColor = System.Drawing.Color.Black;
            this.uctCamera05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera05.Location = new System.Drawing.Point(114, 96);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(110, 92);
            this.uctCamera05.TabIndex = 4;
            this.uctCamera05.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera05.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera06
            // 
            this.uctCamera06.AllowDrop = true;
            this.uctCamera06.AutoSize = true;
            this.uctCamera06.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera06.BackColor = System.Drawing.Color.Black;
            this.uctCamera06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera06.Location = new System.Drawing.Point(226, 96);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(110, 92);
            this.uctCamera06.TabIndex = 5;
            this.uctCamera06.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera06.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera07
            // 
            this.uctCamera07.AllowDrop = true;
            this.uctCamera07.AutoSize = true;
            this.uctCamera07.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera07.BackColor = System.Drawing.Color.Black;
            this.uctCamera07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera07.Location = new System.Drawing.Point(2, 190);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(110, 93);
            this.uctCamera07.TabIndex = 6;
            this.uctCamera07.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera07.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera08
            // 
            this.uctCamera08.AllowDrop = true;
            this.uctCamera08.AutoSize = true;
            this.uctCamera08.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera08.BackColor = System.Drawing.Color.Black;
            this.uctCamera08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera08.Location = new System.Drawing.Point(114, 190);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(110, 93);
            this.uctCamera08.TabIndex = 7;
            this.uctCamera08.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera08.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera09
            // 
            this.uctCamera09.AllowDrop = true;
            this.uctCamera09.AutoSize = true;
            this.uctCamera09.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera09.BackColor = System.Drawing.Color.Black;
            this.uctCamera09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera09.Location = new System.Drawing.Point(226, 190);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(110, 93);
            this.uctCamera09.TabIndex = 8;
            this.uctCamera09.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera09.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit9
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblUnit9);
            this.Name = "MiddleItemCameraGroupUnit9";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit9.ResumeLayout(false);
            this.tblUnit9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblUnit9;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera01;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera02;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera03;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera04;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera05;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera06;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera07;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera08;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera09;

    }
}
