namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupUnit13
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uctCamera01 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera11 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera10 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera13 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera12 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera09 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera08 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera07 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera06 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera05 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera04 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera03 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera02 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uctCamera01
            // 
            this.uctCamera01.AllowDrop = true;
            this.uctCamera01.AutoSize = true;
            this.uctCamera01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera01.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.uctCamera01, 2);
            this.uctCamera01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera01.Location = new System.Drawing.Point(2, 2);
            this.uctCamera01.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera01.Name = "uctCamera01";
            this.tableLayoutPanel1.SetRowSpan(this.uctCamera01, 2);
            this.uctCamera01.Size = new System.Drawing.Size(166, 138);
            this.uctCamera01.TabIndex = 5;
            this.uctCamera01.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera01.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AllowDrop = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.uctCamera11, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera13, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera12, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera09, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera08, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera07, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera06, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera05, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera04, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera03, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera02, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.uctCamera01, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 285);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // uctCamera11
            // 
            this.uctCamera11.AllowDrop = true;
            this.uctCamera11.AutoSize = true;
            this.uctCamera11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera11.BackColor = System.Drawing.Color.Black;
            this.uctCamera11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera11.Location = new System.Drawing.Point(86, 212);
            this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera11.Name = "uctCamera11";
            this.uctCamera11.Size = new System.Drawing.Size(82, 71);
            this.uctCamera11.TabIndex = 15;
            this.uctCamera11.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera11.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera10
            // 
            this.uctCamera10.AllowDrop = true;
            this.uctCamera10.AutoSize = true;
            this.uctCamera10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera10.BackColor = System.Drawing.Color.Black;
            this.uctCamera10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera10.Location = new System.Drawing.Point(2, 212);
            this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera10.Name = "uctCamera10";
            this.uctCamera10.Size = new System.Drawing.Size(82, 71);
            this.uctCamera10.TabIndex = 14;
            this.uctCamera10.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera10.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera13
            // 
            this.uctCamera13.AllowDrop = true;
            this.uctCamera13.AutoSize = true;
            this.uctCamera13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera13.BackColor = System.Drawing.Color.Black;
            this.uctCamera13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera13.Location = new System.Drawing.Point(254, 212);
            this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera13.Name = "uctCamera13";
            this.uctCamera13.Size = new System.Drawing.Size(82, 71);
            this.uctCamera13.TabIndex = 17;
            this.uctCamera13.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera13.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera12
            // 
            this.uctCamera12.AllowDrop = true;
            this.uctCamera12.AutoSize = true;
            this.uctCamera12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera12.BackColor = System.Drawing.Color.Black;
            this.uctCamera12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera12.Location = new System.Drawing.Point(170, 212);
            this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera12.Name = "uctCamera12";
            this.uctCamera12.Size = new System.Drawing.Size(82, 71);
            this.uctCamera12.TabIndex = 16;
            this.uctCamera12.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera12.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera09
            // 
            this.uctCamera09.AllowDrop = true;
            this.uctCamera09.AutoSize = true;
            this.uctCamera09.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera09.BackColor = System.Drawing.Color.Black;
            this.uctCamera09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera09.Location = new System.Drawing.Point(254, 142);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(82, 68);
            this.uctCamera09.TabIndex = 13;
            this.uctCamera09.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera09.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera08
            // 
            this.uctCamera08.AllowDrop = true;
            this.uctCamera08.AutoSize = true;
            this.uctCamera08.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera08.BackColor = System.Drawing.Color.Black;
            this.uctCamera08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera08.Location = new System.Drawing.Point(170, 142);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(82, 68);
            this.uctCamera08.TabIndex = 12;
            this.uctCamera08.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera08.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera07
            // 
            this.uctCamera07.AllowDrop = true;
            this.uctCamera07.AutoSize = true;
            this.uctCamera07.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera07.BackColor = System.Drawing.Color.Black;
            this.uctCamera07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera07.Location = new System.Drawing.Point(86, 142);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(82, 68);
            this.uctCamera07.TabIndex = 11;
            this.uctCamera07.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera07.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera06
            // 
            this.uctCamera06.AllowDrop = true;
            this.uctCamera06.AutoSize = true;
            this.uctCamera06.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera06.BackColor = System.Drawing.Color.Black;
            this.uctCamera06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera06.Location = new System.Drawing.Point(2, 142);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(82, 68);
            this.uctCamera06.TabIndex = 10;
            this.uctCamera06.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera06.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera05
            // 
            this.uctCamera05.AllowDrop = true;
            this.uctCamera05.AutoSize = true;
            this.uctCamera05.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera05.BackColor = System.Drawing.Color.Black;
            this.uctCamera05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera05.Location = new System.Drawing.Point(254, 72);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(82, 68);
            this.uctCamera05.TabIndex = 9;
            this.uctCamera05.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera05.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera04
            // 
            this.uctCamera04.AllowDrop = true;
            this.uctCamera04.AutoSize = true;
            this.uctCamera04.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera04.BackColor = System.Drawing.Color.Black;
            this.uctCamera04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera04.Location = new System.Drawing.Point(170, 72);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(82, 68);
            this.uctCamera04.TabIndex = 8;
            this.uctCamera04.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera04.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera03
            // 
            this.uctCamera03.AllowDrop = true;
            this.uctCamera03.AutoSize = true;
            this.uctCamera03.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera03.BackColor = System.Drawing.Color.Black;
            this.uctCamera03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera03.Location = new System.Drawing.Point(254, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(82, 68);
            this.uctCamera03.TabIndex = 7;
            this.uctCamera03.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera03.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera02
            // 
            this.uctCamera02.AllowDrop = true;
            this.uctCamera02.AutoSize = true;
            this.uctCamera02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera02.BackColor = System.Drawing.Color.Black;
            this.uctCamera02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera02.Location = new System.Drawing.Point(170, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(82, 68);
            this.uctCamera02.TabIndex = 6;
            this.uctCamera02.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera02.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit13
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MiddleItemCameraGroupUnit13";
            this.Size = new System.Drawing.Size(338, 285);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MiddleItemCameraGroupPanel uctCamera01;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MiddleItemCameraGroupPanel uctCamera11;
        private MiddleItemCameraGroupPanel uctCamera10;
        private MiddleItemCameraGroupPanel uctCamera13;
        private MiddleItemCameraGroupPanel uctCamera12;
        private MiddleItemCameraGroupPanel uctCamera09;
        private MiddleItemCameraGroupPanel uctCamera08;
        private MiddleItemCameraGroupPanel uctCamera07;
        private MiddleItemCameraGroupPanel uctCamera06;
        private MiddleItemCameraGroupPanel uctCamera05;
        private MiddleItemCameraGroupPanel uctCamera04;
        private MiddleItemCameraGroupPanel uctCamera03;
        private MiddleItemCameraGroupPanel uctCamera02;
    }
}
