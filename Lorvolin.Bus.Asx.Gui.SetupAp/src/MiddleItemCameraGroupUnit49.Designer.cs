namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupUnit49
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblUnit49;
        private MiddleItemCameraGroupPanel uctCamera05;
        private MiddleItemCameraGroupPanel uctCamera08;
        private MiddleItemCameraGroupPanel uctCamera06;
        private MiddleItemCameraGroupPanel uctCamera49;
        private MiddleItemCameraGroupPanel uctCamera43;
        private MiddleItemCameraGroupPanel uctCamera44;
        private MiddleItemCameraGroupPanel uctCamera41;
        private MiddleItemCameraGroupPanel uctCamera42;
        private MiddleItemCameraGroupPanel uctCamera47;
        private MiddleItemCameraGroupPanel uctCamera48;
        private MiddleItemCameraGroupPanel uctCamera45;
        private MiddleItemCameraGroupPanel uctCamera46;
        private MiddleItemCameraGroupPanel uctCamera35;
        private MiddleItemCameraGroupPanel uctCamera36;
        private MiddleItemCameraGroupPanel uctCamera33;
        private MiddleItemCameraGroupPanel uctCamera34;
        private MiddleItemCameraGroupPanel uctCamera39;
        private MiddleItemCameraGroupPanel uctCamera40;
        private MiddleItemCameraGroupPanel uctCamera37;
        private MiddleItemCameraGroupPanel uctCamera38;
        private MiddleItemCameraGroupPanel uctCamera28;
        private MiddleItemCameraGroupPanel uctCamera25;
        private MiddleItemCameraGroupPanel uctCamera26;
        private MiddleItemCameraGroupPanel uctCamera31;
        private MiddleItemCameraGroupPanel uctCamera32;
        private MiddleItemCameraGroupPanel uctCamera30;
        private MiddleItemCameraGroupPanel uctCamera20;
        private MiddleItemCameraGroupPanel uctCamera17;
        private MiddleItemCameraGroupPanel uctCamera18;
        private MiddleItemCameraGroupPanel uctCamera24;
        private MiddleItemCameraGroupPanel uctCamera21;
        private MiddleItemCameraGroupPanel uctCamera22;
        private MiddleItemCameraGroupPanel uctCamera11;
        private MiddleItemCameraGroupPanel uctCamera12;
        private MiddleItemCameraGroupPanel uctCamera09;
        private MiddleItemCameraGroupPanel uctCamera10;
        private MiddleItemCameraGroupPanel uctCamera15;
        private MiddleItemCameraGroupPanel uctCamera16;
        private MiddleItemCameraGroupPanel uctCamera13;
        private MiddleItemCameraGroupPanel uctCamera14;
        private MiddleItemCameraGroupPanel uctCamera03;
        private MiddleItemCameraGroupPanel uctCamera04;
        private MiddleItemCameraGroupPanel uctCamera01;
        private MiddleItemCameraGroupPanel uctCamera02;
        private MiddleItemCameraGroupPanel uctCamera29;
        private MiddleItemCameraGroupPanel uctCamera07;
        private MiddleItemCameraGroupPanel uctCamera27;
        private MiddleItemCameraGroupPanel uctCamera19;
        private MiddleItemCameraGroupPanel uctCamera23;
        
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			this.tblUnit49 = new System.Windows.Forms.TableLayoutPanel();
			this.uctCamera01 = new MiddleItemCameraGroupPanel();
			this.uctCamera02 = new MiddleItemCameraGroupPanel();
			this.uctCamera03 = new MiddleItemCameraGroupPanel();
			this.uctCamera04 = new MiddleItemCameraGroupPanel();
			this.uctCamera05 = new MiddleItemCameraGroupPanel();
			this.uctCamera06 = new MiddleItemCameraGroupPanel();
			this.uctCamera07 = new MiddleItemCameraGroupPanel();
			this.uctCamera08 = new MiddleItemCameraGroupPanel();
			this.uctCamera09 = new MiddleItemCameraGroupPanel();
			this.uctCamera10 = new MiddleItemCameraGroupPanel();
			this.uctCamera11 = new MiddleItemCameraGroupPanel();
			this.uctCamera12 = new MiddleItemCameraGroupPanel();
			this.uctCamera13 = new MiddleItemCameraGroupPanel();
			this.uctCamera14 = new MiddleItemCameraGroupPanel();
			this.uctCamera15 = new MiddleItemCameraGroupPanel();
			this.uctCamera16 = new MiddleItemCameraGroupPanel();
			this.uctCamera17 = new MiddleItemCameraGroupPanel();
			this.uctCamera18 = new MiddleItemCameraGroupPanel();
			this.uctCamera19 = new MiddleItemCameraGroupPanel();
			this.uctCamera20 = new MiddleItemCameraGroupPanel();
			this.uctCamera21 = new MiddleItemCameraGroupPanel();
			this.uctCamera22 = new MiddleItemCameraGroupPanel();
			this.uctCamera23 = new MiddleItemCameraGroupPanel();
			this.uctCamera24 = new MiddleItemCameraGroupPanel();
			this.uctCamera25 = new MiddleItemCameraGroupPanel();
			this.uctCamera26 = new MiddleItemCameraGroupPanel();
			this.uctCamera27 = new MiddleItemCameraGroupPanel();
			this.uctCamera28 = new MiddleItemCameraGroupPanel();
			this.uctCamera29 = new MiddleItemCameraGroupPanel();
			this.uctCamera30 = new MiddleItemCameraGroupPanel();
			this.uctCamera31 = new MiddleItemCameraGroupPanel();
			this.uctCamera32 = new MiddleItemCameraGroupPanel();
			this.uctCamera33 = new MiddleItemCameraGroupPanel();
			this.uctCamera34 = new MiddleItemCameraGroupPanel();
			this.uctCamera35 = new MiddleItemCameraGroupPanel();
			this.uctCamera36 = new MiddleItemCameraGroupPanel();
			this.uctCamera37 = new MiddleItemCameraGroupPanel();
			this.uctCamera38 = new MiddleItemCameraGroupPanel();
			this.uctCamera39 = new MiddleItemCameraGroupPanel();
			this.uctCamera40 = new MiddleItemCameraGroupPanel();
			this.uctCamera41 = new MiddleItemCameraGroupPanel();
			this.uctCamera42 = new MiddleItemCameraGroupPanel();
			this.uctCamera43 = new MiddleItemCameraGroupPanel();
			this.uctCamera44 = new MiddleItemCameraGroupPanel();
			this.uctCamera45 = new MiddleItemCameraGroupPanel();
			this.uctCamera46 = new MiddleItemCameraGroupPanel();
			this.uctCamera47 = new MiddleItemCameraGroupPanel();
			this.uctCamera48 = new MiddleItemCameraGroupPanel();
			this.uctCamera49 = new MiddleItemCameraGroupPanel();
			this.tblUnit49.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblUnit49
			// 
			this.tblUnit49.AllowDrop = true;
			this.tblUnit49.AutoSize = true;
			this.tblUnit49.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.tblUnit49.ColumnCount = 7;
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tblUnit49.Controls.Add(this.uctCamera01, 0, 0);
			this.tblUnit49.Controls.Add(this.uctCamera02, 1, 0);
			this.tblUnit49.Controls.Add(this.uctCamera03, 2, 0);
			this.tblUnit49.Controls.Add(this.uctCamera04, 3, 0);
			this.tblUnit49.Controls.Add(this.uctCamera05, 4, 0);
			this.tblUnit49.Controls.Add(this.uctCamera06, 5, 0);
			this.tblUnit49.Controls.Add(this.uctCamera07, 6, 0);
			this.tblUnit49.Controls.Add(this.uctCamera08, 0, 1);
			this.tblUnit49.Controls.Add(this.uctCamera09, 1, 1);
			this.tblUnit49.Controls.Add(this.uctCamera10, 2, 1);
			this.tblUnit49.Controls.Add(this.uctCamera11, 3, 1);
			this.tblUnit49.Controls.Add(this.uctCamera12, 4, 1);
			this.tblUnit49.Controls.Add(this.uctCamera13, 5, 1);
			this.tblUnit49.Controls.Add(this.uctCamera14, 6, 1);
			this.tblUnit49.Controls.Add(this.uctCamera15, 0, 2);
			this.tblUnit49.Controls.Add(this.uctCamera16, 1, 2);
			this.tblUnit49.Controls.Add(this.uctCamera17, 2, 2);
			this.tblUnit49.Controls.Add(this.uctCamera18, 3, 2);
			this.tblUnit49.Controls.Add(this.uctCamera19, 4, 2);
			this.tblUnit49.Controls.Add(this.uctCamera20, 5, 2);
			this.tblUnit49.Controls.Add(this.uctCamera21, 6, 2);
			this.tblUnit49.Controls.Add(this.uctCamera22, 0, 3);
			this.tblUnit49.Controls.Add(this.uctCamera23, 1, 3);
			this.tblUnit49.Controls.Add(this.uctCamera24, 2, 3);
			this.tblUnit49.Controls.Add(this.uctCamera25, 3, 3);
			this.tblUnit49.Controls.Add(this.uctCamera26, 4, 3);
			this.tblUnit49.Controls.Add(this.uctCamera27, 5, 3);
			this.tblUnit49.Controls.Add(this.uctCamera28, 6, 3);
			this.tblUnit49.Controls.Add(this.uctCamera29, 0, 4);
			this.tblUnit49.Controls.Add(this.uctCamera30, 1, 4);
			this.tblUnit49.Controls.Add(this.uctCamera31, 2, 4);
			this.tblUnit49.Controls.Add(this.uctCamera32, 3, 4);
			this.tblUnit49.Controls.Add(this.uctCamera33, 4, 4);
			this.tblUnit49.Controls.Add(this.uctCamera34, 5, 4);
			this.tblUnit49.Controls.Add(this.uctCamera35, 6, 4);
			this.tblUnit49.Controls.Add(this.uctCamera36, 0, 5);
			this.tblUnit49.Controls.Add(this.uctCamera37, 1, 5);
			this.tblUnit49.Controls.Add(this.uctCamera38, 2, 5);
			this.tblUnit49.Controls.Add(this.uctCamera39, 3, 5);
			this.tblUnit49.Controls.Add(this.uctCamera40, 4, 5);
			this.tblUnit49.Controls.Add(this.uctCamera41, 5, 5);
			this.tblUnit49.Controls.Add(this.uctCamera42, 6, 5);
			this.tblUnit49.Controls.Add(this.uctCamera43, 0, 6);
			this.tblUnit49.Controls.Add(this.uctCamera44, 1, 6);
			this.tblUnit49.Controls.Add(this.uctCamera45, 2, 6);
			this.tblUnit49.Controls.Add(this.uctCamera46, 3, 6);
			this.tblUnit49.Controls.Add(this.uctCamera47, 4, 6);
			this.tblUnit49.Controls.Add(this.uctCamera48, 5, 6);
			this.tblUnit49.Controls.Add(this.uctCamera49, 6, 6);
			this.tblUnit49.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblUnit49.Location = new System.Drawing.Point(0, 0);
			this.tblUnit49.Margin = new System.Windows.Forms.Padding(0);
			this.tblUnit49.Name = "tblUnit49";
			this.tblUnit49.RowCount = 7;
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tblUnit49.Size = new System.Drawing.Size(338, 285);
			this.tblUnit49.TabIndex = 0;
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
			this.uctCamera01.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera02.Location = new System.Drawing.Point(50, 2);
			this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera02.Name = "uctCamera02";
			this.uctCamera02.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera03.Location = new System.Drawing.Point(98, 2);
			this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera03.Name = "uctCamera03";
			this.uctCamera03.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera04.Location = new System.Drawing.Point(146, 2);
			this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera04.Name = "uctCamera04";
			this.uctCamera04.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera05.Location = new System.Drawing.Point(194, 2);
			this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera05.Name = "uctCamera05";
			this.uctCamera05.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera06.Location = new System.Drawing.Point(242, 2);
			this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera06.Name = "uctCamera06";
			this.uctCamera06.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera07.Location = new System.Drawing.Point(290, 2);
			this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera07.Name = "uctCamera07";
			this.uctCamera07.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera08.Location = new System.Drawing.Point(2, 42);
			this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera08.Name = "uctCamera08";
			this.uctCamera08.Size = new System.Drawing.Size(46, 38);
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
			this.uctCamera09.Location = new System.Drawing.Point(50, 42);
			this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera09.Name = "uctCamera09";
			this.uctCamera09.Size = new System.Drawing.Size(46, 38);
			this.uctCamera09.TabIndex = 8;
			this.uctCamera09.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera09.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera10
			// 
			this.uctCamera10.AllowDrop = true;
			this.uctCamera10.AutoSize = true;
			this.uctCamera10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera10.BackColor = System.Drawing.Color.Black;
			this.uctCamera10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera10.Location = new System.Drawing.Point(98, 42);
			this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera10.Name = "uctCamera10";
			this.uctCamera10.Size = new System.Drawing.Size(46, 38);
			this.uctCamera10.TabIndex = 9;
			this.uctCamera10.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera10.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera11
			// 
			this.uctCamera11.AllowDrop = true;
			this.uctCamera11.AutoSize = true;
			this.uctCamera11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera11.BackColor = System.Drawing.Color.Black;
			this.uctCamera11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera11.Location = new System.Drawing.Point(146, 42);
			this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera11.Name = "uctCamera11";
			this.uctCamera11.Size = new System.Drawing.Size(46, 38);
			this.uctCamera11.TabIndex = 10;
			this.uctCamera11.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera11.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera12
			// 
			this.uctCamera12.AllowDrop = true;
			this.uctCamera12.AutoSize = true;
			this.uctCamera12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera12.BackColor = System.Drawing.Color.Black;
			this.uctCamera12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera12.Location = new System.Drawing.Point(194, 42);
			this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera12.Name = "uctCamera12";
			this.uctCamera12.Size = new System.Drawing.Size(46, 38);
			this.uctCamera12.TabIndex = 11;
			this.uctCamera12.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera12.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera13
			// 
			this.uctCamera13.AllowDrop = true;
			this.uctCamera13.AutoSize = true;
			this.uctCamera13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera13.BackColor = System.Drawing.Color.Black;
			this.uctCamera13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera13.Location = new System.Drawing.Point(242, 42);
			this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera13.Name = "uctCamera13";
			this.uctCamera13.Size = new System.Drawing.Size(46, 38);
			this.uctCamera13.TabIndex = 12;
			this.uctCamera13.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera13.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera14
			// 
			this.uctCamera14.AllowDrop = true;
			this.uctCamera14.AutoSize = true;
			this.uctCamera14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera14.BackColor = System.Drawing.Color.Black;
			this.uctCamera14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera14.Location = new System.Drawing.Point(290, 42);
			this.uctCamera14.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera14.Name = "uctCamera14";
			this.uctCamera14.Size = new System.Drawing.Size(46, 38);
			this.uctCamera14.TabIndex = 13;
			this.uctCamera14.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera14.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera15
			// 
			this.uctCamera15.AllowDrop = true;
			this.uctCamera15.AutoSize = true;
			this.uctCamera15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera15.BackColor = System.Drawing.Color.Black;
			this.uctCamera15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera15.Location = new System.Drawing.Point(2, 82);
			this.uctCamera15.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera15.Name = "uctCamera15";
			this.uctCamera15.Size = new System.Drawing.Size(46, 38);
			this.uctCamera15.TabIndex = 14;
			this.uctCamera15.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera15.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera16
			// 
			this.uctCamera16.AllowDrop = true;
			this.uctCamera16.AutoSize = true;
			this.uctCamera16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera16.BackColor = System.Drawing.Color.Black;
			this.uctCamera16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera16.Location = new System.Drawing.Point(50, 82);
			this.uctCamera16.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera16.Name = "uctCamera16";
			this.uctCamera16.Size = new System.Drawing.Size(46, 38);
			this.uctCamera16.TabIndex = 15;
			this.uctCamera16.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera16.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera17
			// 
			this.uctCamera17.AllowDrop = true;
			this.uctCamera17.AutoSize = true;
			this.uctCamera17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera17.BackColor = System.Drawing.Color.Black;
			this.uctCamera17.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera17.Location = new System.Drawing.Point(98, 82);
			this.uctCamera17.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera17.Name = "uctCamera17";
			this.uctCamera17.Size = new System.Drawing.Size(46, 38);
			this.uctCamera17.TabIndex = 16;
			this.uctCamera17.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera17.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera18
			// 
			this.uctCamera18.AllowDrop = true;
			this.uctCamera18.AutoSize = true;
			this.uctCamera18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera18.BackColor = System.Drawing.Color.Black;
			this.uctCamera18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera18.Location = new System.Drawing.Point(146, 82);
			this.uctCamera18.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera18.Name = "uctCamera18";
			this.uctCamera18.Size = new System.Drawing.Size(46, 38);
			this.uctCamera18.TabIndex = 17;
			this.uctCamera18.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera18.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera19
			// 
			this.uctCamera19.AllowDrop = true;
			this.uctCamera19.AutoSize = true;
			this.uctCamera19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera19.BackColor = System.Drawing.Color.Black;
			this.uctCamera19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera19.Location = new System.Drawing.Point(194, 82);
			this.uctCamera19.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera19.Name = "uctCamera19";
			this.uctCamera19.Size = new System.Drawing.Size(46, 38);
			this.uctCamera19.TabIndex = 18;
			this.uctCamera19.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera19.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera20
			// 
			this.uctCamera20.AllowDrop = true;
			this.uctCamera20.AutoSize = true;
			this.uctCamera20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera20.BackColor = System.Drawing.Color.Black;
			this.uctCamera20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera20.Location = new System.Drawing.Point(242, 82);
			this.uctCamera20.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera20.Name = "uctCamera20";
			this.uctCamera20.Size = new System.Drawing.Size(46, 38);
			this.uctCamera20.TabIndex = 19;
			this.uctCamera20.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera20.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera21
			// 
			this.uctCamera21.AllowDrop = true;
			this.uctCamera21.AutoSize = true;
			this.uctCamera21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera21.BackColor = System.Drawing.Color.Black;
			this.uctCamera21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera21.Location = new System.Drawing.Point(290, 82);
			this.uctCamera21.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera21.Name = "uctCamera21";
			this.uctCamera21.Size = new System.Drawing.Size(46, 38);
			this.uctCamera21.TabIndex = 20;
			this.uctCamera21.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera21.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera22
			// 
			this.uctCamera22.AllowDrop = true;
			this.uctCamera22.AutoSize = true;
			this.uctCamera22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera22.BackColor = System.Drawing.Color.Black;
			this.uctCamera22.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera22.Location = new System.Drawing.Point(2, 122);
			this.uctCamera22.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera22.Name = "uctCamera22";
			this.uctCamera22.Size = new System.Drawing.Size(46, 38);
			this.uctCamera22.TabIndex = 21;
			this.uctCamera22.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera22.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera23
			// 
			this.uctCamera23.AllowDrop = true;
			this.uctCamera23.AutoSize = true;
			this.uctCamera23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera23.BackColor = System.Drawing.Color.Black;
			this.uctCamera23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera23.Location = new System.Drawing.Point(50, 122);
			this.uctCamera23.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera23.Name = "uctCamera23";
			this.uctCamera23.Size = new System.Drawing.Size(46, 38);
			this.uctCamera23.TabIndex = 22;
			this.uctCamera23.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera23.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera24
			// 
			this.uctCamera24.AllowDrop = true;
			this.uctCamera24.AutoSize = true;
			this.uctCamera24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera24.BackColor = System.Drawing.Color.Black;
			this.uctCamera24.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera24.Location = new System.Drawing.Point(98, 122);
			this.uctCamera24.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera24.Name = "uctCamera24";
			this.uctCamera24.Size = new System.Drawing.Size(46, 38);
			this.uctCamera24.TabIndex = 23;
			this.uctCamera24.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera24.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera25
			// 
			this.uctCamera25.AllowDrop = true;
			this.uctCamera25.AutoSize = true;
			this.uctCamera25.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera25.BackColor = System.Drawing.Color.Black;
			this.uctCamera25.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera25.Location = new System.Drawing.Point(146, 122);
			this.uctCamera25.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera25.Name = "uctCamera25";
			this.uctCamera25.Size = new System.Drawing.Size(46, 38);
			this.uctCamera25.TabIndex = 24;
			this.uctCamera25.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera25.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera26
			// 
			this.uctCamera26.AllowDrop = true;
			this.uctCamera26.AutoSize = true;
			this.uctCamera26.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera26.BackColor = System.Drawing.Color.Black;
			this.uctCamera26.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera26.Location = new System.Drawing.Point(194, 122);
			this.uctCamera26.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera26.Name = "uctCamera26";
			this.uctCamera26.Size = new System.Drawing.Size(46, 38);
			this.uctCamera26.TabIndex = 25;
			this.uctCamera26.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera26.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera27
			// 
			this.uctCamera27.AllowDrop = true;
			this.uctCamera27.AutoSize = true;
			this.uctCamera27.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera27.BackColor = System.Drawing.Color.Black;
			this.uctCamera27.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera27.Location = new System.Drawing.Point(242, 122);
			this.uctCamera27.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera27.Name = "uctCamera27";
			this.uctCamera27.Size = new System.Drawing.Size(46, 38);
			this.uctCamera27.TabIndex = 26;
			this.uctCamera27.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera27.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera28
			// 
			this.uctCamera28.AllowDrop = true;
			this.uctCamera28.AutoSize = true;
			this.uctCamera28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera28.BackColor = System.Drawing.Color.Black;
			this.uctCamera28.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera28.Location = new System.Drawing.Point(290, 122);
			this.uctCamera28.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera28.Name = "uctCamera28";
			this.uctCamera28.Size = new System.Drawing.Size(46, 38);
			this.uctCamera28.TabIndex = 27;
			this.uctCamera28.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera28.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera29
			// 
			this.uctCamera29.AllowDrop = true;
			this.uctCamera29.AutoSize = true;
			this.uctCamera29.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera29.BackColor = System.Drawing.Color.Black;
			this.uctCamera29.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera29.Location = new System.Drawing.Point(2, 162);
			this.uctCamera29.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera29.Name = "uctCamera29";
			this.uctCamera29.Size = new System.Drawing.Size(46, 38);
			this.uctCamera29.TabIndex = 28;
			this.uctCamera29.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera29.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera30
			// 
			this.uctCamera30.AllowDrop = true;
			this.uctCamera30.AutoSize = true;
			this.uctCamera30.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera30.BackColor = System.Drawing.Color.Black;
			this.uctCamera30.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera30.Location = new System.Drawing.Point(50, 162);
			this.uctCamera30.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera30.Name = "uctCamera30";
			this.uctCamera30.Size = new System.Drawing.Size(46, 38);
			this.uctCamera30.TabIndex = 29;
			this.uctCamera30.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera30.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera31
			// 
			this.uctCamera31.AllowDrop = true;
			this.uctCamera31.AutoSize = true;
			this.uctCamera31.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera31.BackColor = System.Drawing.Color.Black;
			this.uctCamera31.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera31.Location = new System.Drawing.Point(98, 162);
			this.uctCamera31.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera31.Name = "uctCamera31";
			this.uctCamera31.Size = new System.Drawing.Size(46, 38);
			this.uctCamera31.TabIndex = 30;
			this.uctCamera31.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera31.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera32
			// 
			this.uctCamera32.AllowDrop = true;
			this.uctCamera32.AutoSize = true;
			this.uctCamera32.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera32.BackColor = System.Drawing.Color.Black;
			this.uctCamera32.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera32.Location = new System.Drawing.Point(146, 162);
			this.uctCamera32.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera32.Name = "uctCamera32";
			this.uctCamera32.Size = new System.Drawing.Size(46, 38);
			this.uctCamera32.TabIndex = 31;
			this.uctCamera32.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera32.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera33
			// 
			this.uctCamera33.AllowDrop = true;
			this.uctCamera33.AutoSize = true;
			this.uctCamera33.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera33.BackColor = System.Drawing.Color.Black;
			this.uctCamera33.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera33.Location = new System.Drawing.Point(194, 162);
			this.uctCamera33.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera33.Name = "uctCamera33";
			this.uctCamera33.Size = new System.Drawing.Size(46, 38);
			this.uctCamera33.TabIndex = 32;
			this.uctCamera33.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera33.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera34
			// 
			this.uctCamera34.AllowDrop = true;
			this.uctCamera34.AutoSize = true;
			this.uctCamera34.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera34.BackColor = System.Drawing.Color.Black;
			this.uctCamera34.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera34.Location = new System.Drawing.Point(242, 162);
			this.uctCamera34.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera34.Name = "uctCamera34";
			this.uctCamera34.Size = new System.Drawing.Size(46, 38);
			this.uctCamera34.TabIndex = 33;
			this.uctCamera34.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera34.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera35
			// 
			this.uctCamera35.AllowDrop = true;
			this.uctCamera35.AutoSize = true;
			this.uctCamera35.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera35.BackColor = System.Drawing.Color.Black;
			this.uctCamera35.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera35.Location = new System.Drawing.Point(290, 162);
			this.uctCamera35.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera35.Name = "uctCamera35";
			this.uctCamera35.Size = new System.Drawing.Size(46, 38);
			this.uctCamera35.TabIndex = 34;
			this.uctCamera35.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera35.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera36
			// 
			this.uctCamera36.AllowDrop = true;
			this.uctCamera36.AutoSize = true;
			this.uctCamera36.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera36.BackColor = System.Drawing.Color.Black;
			this.uctCamera36.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera36.Location = new System.Drawing.Point(2, 202);
			this.uctCamera36.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera36.Name = "uctCamera36";
			this.uctCamera36.Size = new System.Drawing.Size(46, 38);
			this.uctCamera36.TabIndex = 35;
			this.uctCamera36.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera36.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera37
			// 
			this.uctCamera37.AllowDrop = true;
			this.uctCamera37.AutoSize = true;
			this.uctCamera37.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera37.BackColor = System.Drawing.Color.Black;
			this.uctCamera37.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera37.Location = new System.Drawing.Point(50, 202);
			this.uctCamera37.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera37.Name = "uctCamera37";
			this.uctCamera37.Size = new System.Drawing.Size(46, 38);
			this.uctCamera37.TabIndex = 36;
			this.uctCamera37.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera37.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera38
			// 
			this.uctCamera38.AllowDrop = true;
			this.uctCamera38.AutoSize = true;
			this.uctCamera38.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera38.BackColor = System.Drawing.Color.Black;
			this.uctCamera38.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera38.Location = new System.Drawing.Point(98, 202);
			this.uctCamera38.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera38.Name = "uctCamera38";
			this.uctCamera38.Size = new System.Drawing.Size(46, 38);
			this.uctCamera38.TabIndex = 37;
			this.uctCamera38.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera38.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera39
			// 
			this.uctCamera39.AllowDrop = true;
			this.uctCamera39.AutoSize = true;
			this.uctCamera39.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera39.BackColor = System.Drawing.Color.Black;
			this.uctCamera39.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera39.Location = new System.Drawing.Point(146, 202);
			this.uctCamera39.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera39.Name = "uctCamera39";
			this.uctCamera39.Size = new System.Drawing.Size(46, 38);
			this.uctCamera39.TabIndex = 38;
			this.uctCamera39.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera39.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera40
			// 
			this.uctCamera40.AllowDrop = true;
			this.uctCamera40.AutoSize = true;
			this.uctCamera40.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera40.BackColor = System.Drawing.Color.Black;
			this.uctCamera40.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera40.Location = new System.Drawing.Point(194, 202);
			this.uctCamera40.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera40.Name = "uctCamera40";
			this.uctCamera40.Size = new System.Drawing.Size(46, 38);
			this.uctCamera40.TabIndex = 39;
			this.uctCamera40.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera40.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera41
			// 
			this.uctCamera41.AllowDrop = true;
			this.uctCamera41.AutoSize = true;
			this.uctCamera41.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera41.BackColor = System.Drawing.Color.Black;
			this.uctCamera41.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera41.Location = new System.Drawing.Point(242, 202);
			this.uctCamera41.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera41.Name = "uctCamera41";
			this.uctCamera41.Size = new System.Drawing.Size(46, 38);
			this.uctCamera41.TabIndex = 40;
			this.uctCamera41.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera41.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera42
			// 
			this.uctCamera42.AllowDrop = true;
			this.uctCamera42.AutoSize = true;
			this.uctCamera42.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera42.BackColor = System.Drawing.Color.Black;
			this.uctCamera42.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera42.Location = new System.Drawing.Point(290, 202);
			this.uctCamera42.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera42.Name = "uctCamera42";
			this.uctCamera42.Size = new System.Drawing.Size(46, 38);
			this.uctCamera42.TabIndex = 41;
			this.uctCamera42.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera42.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera43
			// 
			this.uctCamera43.AllowDrop = true;
			this.uctCamera43.AutoSize = true;
			this.uctCamera43.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera43.BackColor = System.Drawing.Color.Black;
			this.uctCamera43.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera43.Location = new System.Drawing.Point(2, 242);
			this.uctCamera43.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera43.Name = "uctCamera43";
			this.uctCamera43.Size = new System.Drawing.Size(46, 41);
			this.uctCamera43.TabIndex = 42;
			this.uctCamera43.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera43.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera44
			// 
			this.uctCamera44.AllowDrop = true;
			this.uctCamera44.AutoSize = true;
			this.uctCamera44.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera44.BackColor = System.Drawing.Color.Black;
			this.uctCamera44.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera44.Location = new System.Drawing.Point(50, 242);
			this.uctCamera44.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera44.Name = "uctCamera44";
			this.uctCamera44.Size = new System.Drawing.Size(46, 41);
			this.uctCamera44.TabIndex = 43;
			this.uctCamera44.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera44.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera45
			// 
			this.uctCamera45.AllowDrop = true;
			this.uctCamera45.AutoSize = true;
			this.uctCamera45.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera45.BackColor = System.Drawing.Color.Black;
			this.uctCamera45.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera45.Location = new System.Drawing.Point(98, 242);
			this.uctCamera45.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera45.Name = "uctCamera45";
			this.uctCamera45.Size = new System.Drawing.Size(46, 41);
			this.uctCamera45.TabIndex = 44;
			this.uctCamera45.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera45.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera46
			// 
			this.uctCamera46.AllowDrop = true;
			this.uctCamera46.AutoSize = true;
			this.uctCamera46.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera46.BackColor = System.Drawing.Color.Black;
			this.uctCamera46.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera46.Location = new System.Drawing.Point(146, 242);
			this.uctCamera46.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera46.Name = "uctCamera46";
			this.uctCamera46.Size = new System.Drawing.Size(46, 41);
			this.uctCamera46.TabIndex = 45;
			this.uctCamera46.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera46.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera47
			// 
			this.uctCamera47.AllowDrop = true;
			this.uctCamera47.AutoSize = true;
			this.uctCamera47.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera47.BackColor = System.Drawing.Color.Black;
			this.uctCamera47.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera47.Location = new System.Drawing.Point(194, 242);
			this.uctCamera47.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera47.Name = "uctCamera47";
			this.uctCamera47.Size = new System.Drawing.Size(46, 41);
			this.uctCamera47.TabIndex = 46;
			this.uctCamera47.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera47.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera48
			// 
			this.uctCamera48.AllowDrop = true;
			this.uctCamera48.AutoSize = true;
			this.uctCamera48.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera48.BackColor = System.Drawing.Color.Black;
			this.uctCamera48.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera48.Location = new System.Drawing.Point(242, 242);
			this.uctCamera48.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera48.Name = "uctCamera48";
			this.uctCamera48.Size = new System.Drawing.Size(46, 41);
			this.uctCamera48.TabIndex = 47;
			this.uctCamera48.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera48.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// uctCamera49
			// 
			this.uctCamera49.AllowDrop = true;
			this.uctCamera49.AutoSize = true;
			this.uctCamera49.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.uctCamera49.BackColor = System.Drawing.Color.Black;
			this.uctCamera49.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uctCamera49.Location = new System.Drawing.Point(290, 242);
			this.uctCamera49.Margin = new System.Windows.Forms.Padding(0);
			this.uctCamera49.Name = "uctCamera49";
			this.uctCamera49.Size = new System.Drawing.Size(46, 41);
			this.uctCamera49.TabIndex = 48;
			this.uctCamera49.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
			this.uctCamera49.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
			// 
			// MiddleItemCameraGroupUnit49
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tblUnit49);
			this.Name = "MiddleItemCameraGroupUnit49";
			this.Size = new System.Drawing.Size(338, 285);
			this.tblUnit49.ResumeLayout(false);
			this.tblUnit49.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
