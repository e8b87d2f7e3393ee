/*
 * A user control arranges twenty-five camera slot panels in an evenly divided table, and tree
 * nodes can be dragged onto those slots. The constructor first builds the controls, then passes
 * the slot count and name prefix to CreateCameraPanelList. Every slot shares one DragEnter
 * handler, which admits only TreeNode data, and one DragDrop handler, which forwards the drop to
 * SetCamera.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Five-by-five grid of camera slots; slot N sits at column (N-1)%5, row (N-1)/5, so slot 13 is
    /// column 2, row 2.
    /// </summary>
    public class MiddleItemCameraGroupUnit25 : MiddleItemCameraGroupTable
    {
        /// <summary>
        /// Name prefix of the slot controls; it must match the uctCameraNN names set in
        /// InitializeComponent.
        /// </summary>
        private const string PANEL_USER_CONTROL = "uctCamera";
        /// <summary>
        /// Must equal the number of uctCamera fields and grid cells, 5 columns times 5 rows.
        /// </summary>
        private const int PANEL_COUNT_MAX = 25;

        /// <summary>
        /// Created in InitializeComponent and released in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblUnit25;
        private MiddleItemCameraGroupPanel uctCamera01;
        private MiddleItemCameraGroupPanel uctCamera02;
        private MiddleItemCameraGroupPanel uctCamera03;
        private MiddleItemCameraGroupPanel uctCamera04;
        private MiddleItemCameraGroupPanel uctCamera05;
        private MiddleItemCameraGroupPanel uctCamera06;
        private MiddleItemCameraGroupPanel uctCamera07;
        private MiddleItemCameraGroupPanel uctCamera08;
        private MiddleItemCameraGroupPanel uctCamera09;
        private MiddleItemCameraGroupPanel uctCamera10;
        private MiddleItemCameraGroupPanel uctCamera11;
        private MiddleItemCameraGroupPanel uctCamera12;
        private MiddleItemCameraGroupPanel uctCamera13;
        private MiddleItemCameraGroupPanel uctCamera14;
        private MiddleItemCameraGroupPanel uctCamera15;
        private MiddleItemCameraGroupPanel uctCamera16;
        private MiddleItemCameraGroupPanel uctCamera17;
        private MiddleItemCameraGroupPanel uctCamera18;
        private MiddleItemCameraGroupPanel uctCamera19;
        private MiddleItemCameraGroupPanel uctCamera20;
        private MiddleItemCameraGroupPanel uctCamera21;
        private MiddleItemCameraGroupPanel uctCamera22;
        private MiddleItemCameraGroupPanel uctCamera23;
        private MiddleItemCameraGroupPanel uctCamera24;
        private MiddleItemCameraGroupPanel uctCamera25;

        /// <summary>
        /// Builds the slots with context menu events enabled.
        /// </summary>
        public MiddleItemCameraGroupUnit25()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent because the slot controls must already exist when the
            // list is built.
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        /// <summary>
        /// contextMenuEvent is passed through to CreateCameraPanelList; the parameterless
        /// constructor always passes true.
        /// </summary>
        public MiddleItemCameraGroupUnit25(bool contextMenuEvent)
        {
            this.InitializeComponent();

            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        #region イベントハンドラ

        /// <summary>
        /// The drop target slot arrives as sender, so one handler serves all twenty-five slots.
        /// </summary>
        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            // WinForms raises DragDrop only after DragEnter has set an effect other than None. So
            // by this point, the data carries the TreeNode format.
            this.SetCamera(sender, e);
        }

        /// <summary>
        /// Attached to all twenty-five slots. The false argument means only an exact TreeNode
        /// format matches, with no automatic conversion.
        /// </summary>
        private void uctCameraUnit_DragEnter(object sender, DragEventArgs e)
        {
            // Only tree-node drags get the Copy effect; any other data keeps the default effect,
            // so it cannot be dropped.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                e.Effect = DragDropEffects.Copy; //ドラッグされているデータ形式を調べ、ドロップ効果を設定 
            }
        }

        #endregion

        /// <summary>
        /// When called from Dispose() with disposing true, the components container is released.
        /// The base call always runs, and it also disposes the child table and slots.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The table has five columns and five rows at 20 percent each. At the 338 by 285 design
        /// size, with outset borders, each cell is 65 or 66 pixels wide and 54 or 57 high. Each
        /// slot fills its cell with zero margin. Layout is suspended while controls are added, then
        /// resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblUnit25 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera25 = new MiddleItemCameraGroupPanel();
            this.uctCamera24 = new MiddleItemCameraGroupPanel();
            this.uctCamera23 = new MiddleItemCameraGroupPanel();
            this.uctCamera22 = new MiddleItemCameraGroupPanel();
            this.uctCamera21 = new MiddleItemCameraGroupPanel();
            this.uctCamera20 = new MiddleItemCameraGroupPanel();
            this.uctCamera19 = new MiddleItemCameraGroupPanel();
            this.uctCamera18 = new MiddleItemCameraGroupPanel();
            this.uctCamera17 = new MiddleItemCameraGroupPanel();
            this.uctCamera16 = new MiddleItemCameraGroupPanel();
            this.uctCamera15 = new MiddleItemCameraGroupPanel();
            this.uctCamera14 = new MiddleItemCameraGroupPanel();
            this.uctCamera13 = new MiddleItemCameraGroupPanel();
            this.uctCamera12 = new MiddleItemCameraGroupPanel();
            this.uctCamera11 = new MiddleItemCameraGroupPanel();
            this.uctCamera10 = new MiddleItemCameraGroupPanel();
            this.uctCamera09 = new MiddleItemCameraGroupPanel();
            this.uctCamera08 = new MiddleItemCameraGroupPanel();
            this.uctCamera07 = new MiddleItemCameraGroupPanel();
            this.uctCamera06 = new MiddleItemCameraGroupPanel();
            this.uctCamera05 = new MiddleItemCameraGroupPanel();
            this.uctCamera04 = new MiddleItemCameraGroupPanel();
            this.uctCamera03 = new MiddleItemCameraGroupPanel();
            this.uctCamera02 = new MiddleItemCameraGroupPanel();
            this.uctCamera01 = new MiddleItemCameraGroupPanel();
            this.tblUnit25.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit25
            // 
            this.tblUnit25.AllowDrop = true;
            this.tblUnit25.AutoSize = true;
            this.tblUnit25.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit25.ColumnCount = 5;
            this.tblUnit25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.Controls.Add(this.uctCamera25, 4, 4);
            this.tblUnit25.Controls.Add(this.uctCamera24, 3, 4);
            this.tblUnit25.Controls.Add(this.uctCamera23, 2, 4);
            this.tblUnit25.Controls.Add(this.uctCamera22, 1, 4);
            this.tblUnit25.Controls.Add(this.uctCamera21, 0, 4);
            this.tblUnit25.Controls.Add(this.uctCamera20, 4, 3);
            this.tblUnit25.Controls.Add(this.uctCamera19, 3, 3);
            this.tblUnit25.Controls.Add(this.uctCamera18, 2, 3);
            this.tblUnit25.Controls.Add(this.uctCamera17, 1, 3);
            this.tblUnit25.Controls.Add(this.uctCamera16, 0, 3);
            this.tblUnit25.Controls.Add(this.uctCamera15, 4, 2);
            this.tblUnit25.Controls.Add(this.uctCamera14, 3, 2);
            this.tblUnit25.Controls.Add(this.uctCamera13, 2, 2);
            this.tblUnit25.Controls.Add(this.uctCamera12, 1, 2);
            this.tblUnit25.Controls.Add(this.uctCamera11, 0, 2);
            this.tblUnit25.Controls.Add(this.uctCamera10, 4, 1);
            this.tblUnit25.Controls.Add(this.uctCamera09, 3, 1);
            this.tblUnit25.Controls.Add(this.uctCamera08, 2, 1);
            this.tblUnit25.Controls.Add(this.uctCamera07, 1, 1);
            this.tblUnit25.Controls.Add(this.uctCamera06, 0, 1);
            this.tblUnit25.Controls.Add(this.uctCamera05, 4, 0);
            this.tblUnit25.Controls.Add(this.uctCamera04, 3, 0);
            this.tblUnit25.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit25.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit25.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUnit25.Location = new System.Drawing.Point(0, 0);
            this.tblUnit25.Margin = new System.Windows.Forms.Padding(0);
            this.tblUnit25.Name = "tblUnit25";
            this.tblUnit25.RowCount = 5;
            this.tblUnit25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblUnit25.Size = new System.Drawing.Size(338, 285);
            this.tblUnit25.TabIndex = 0;
            // 
            // uctCamera25
            // 
            this.uctCamera25.AllowDrop = true;
            this.uctCamera25.AutoSize = true;
            this.uctCamera25.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera25.BackColor = System.Drawing.Color.Black;
            this.uctCamera25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera25.Location = new System.Drawing.Point(270, 226);
            this.uctCamera25.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera25.Name = "uctCamera25";
            this.uctCamera25.Size = new System.Drawing.Size(66, 57);
            this.uctCamera25.TabIndex = 1;
            this.uctCamera25.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera25.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera24
            // 
            this.uctCamera24.AllowDrop = true;
            this.uctCamera24.AutoSize = true;
            this.uctCamera24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera24.BackColor = System.Drawing.Color.Black;
            this.uctCamera24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera24.Location = new System.Drawing.Point(203, 226);
            this.uctCamera24.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera24.Name = "uctCamera24";
            this.uctCamera24.Size = new System.Drawing.Size(65, 57);
            this.uctCamera24.TabIndex = 1;
            this.uctCamera24.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera24.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera23
            // 
            this.uctCamera23.AllowDrop = true;
            this.uctCamera23.AutoSize = true;
            this.uctCamera23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera23.BackColor = System.Drawing.Color.Black;
            this.uctCamera23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera23.Location = new System.Drawing.Point(136, 226);
            this.uctCamera23.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera23.Name = "uctCamera23";
            this.uctCamera23.Size = new System.Drawing.Size(65, 57);
            this.uctCamera23.TabIndex = 1;
            this.uctCamera23.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera23.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera22
            // 
            this.uctCamera22.AllowDrop = true;
            this.uctCamera22.AutoSize = true;
            this.uctCamera22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera22.BackColor = System.Drawing.Color.Black;
            this.uctCamera22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera22.Location = new System.Drawing.Point(69, 226);
            this.uctCamera22.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera22.Name = "uctCamera22";
            this.uctCamera22.Size = new System.Drawing.Size(65, 57);
            this.uctCamera22.TabIndex = 1;
            this.uctCamera22.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera22.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera21
            // 
            this.uctCamera21.AllowDrop = true;
            this.uctCamera21.AutoSize = true;
            this.uctCamera21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera21.BackColor = System.Drawing.Color.Black;
            this.uctCamera21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera21.Location = new System.Drawing.Point(2, 226);
            this.uctCamera21.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera21.Name = "uctCamera21";
            this.uctCamera21.Size = new System.Drawing.Size(65, 57);
            this.uctCamera21.TabIndex = 1;
            this.uctCamera21.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera21.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera20
            // 
            this.uctCamera20.AllowDrop = true;
            this.uctCamera20.AutoSize = true;
            this.uctCamera20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera20.BackColor = System.Drawing.Color.Black;
            this.uctCamera20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera20.Location = new System.Drawing.Point(270, 170);
            this.uctCamera20.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera20.Name = "uctCamera20";
            this.uctCamera20.Size = new System.Drawing.Size(66, 54);
            this.uctCamera20.TabIndex = 1;
            this.uctCamera20.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera20.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera19
            // 
            this.uctCamera19.AllowDrop = true;
            this.uctCamera19.AutoSize = true;
            this.uctCamera19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera19.BackColor = System.Drawing.Color.Black;
            this.uctCamera19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera19.Location = new System.Drawing.Point(203, 170);
            this.uctCamera19.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera19.Name = "uctCamera19";
            this.uctCamera19.Size = new System.Drawing.Size(65, 54);
            this.uctCamera19.TabIndex = 1;
            this.uctCamera19.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera19.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera18
            // 
            this.uctCamera18.AllowDrop = true;
            this.uctCamera18.AutoSize = true;
            this.uctCamera18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera18.BackColor = System.Drawing.Color.Black;
            this.uctCamera18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera18.Location = new System.Drawing.Point(136, 170);
            this.uctCamera18.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera18.Name = "uctCamera18";
            this.uctCamera18.Size = new System.Drawing.Size(65, 54);
            this.uctCamera18.TabIndex = 1;
            this.uctCamera18.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera18.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera17
            // 
            this.uctCamera17.AllowDrop = true;
            this.uctCamera17.AutoSize = true;
            this.uctCamera17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera17.BackColor = System.Drawing.Color.Black;
            this.uctCamera17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera17.Location = new System.Drawing.Point(69, 170);
            this.uctCamera17.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera17.Name = "uctCamera17";
            this.uctCamera17.Size = new System.Drawing.Size(65, 54);
            this.uctCamera17.TabIndex = 1;
            this.uctCamera17.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera17.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera16
            // 
            this.uctCamera16.AllowDrop = true;
            this.uctCamera16.AutoSize = true;
            this.uctCamera16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera16.BackColor = System.Drawing.Color.Black;
            this.uctCamera16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera16.Location = new System.Drawing.Point(2, 170);
            this.uctCamera16.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera16.Name = "uctCamera16";
            this.uctCamera16.Size = new System.Drawing.Size(65, 54);
            this.uctCamera16.TabIndex = 1;
            this.uctCamera16.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera16.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera15
            // 
            this.uctCamera15.AllowDrop = true;
            this.uctCamera15.AutoSize = true;
            this.uctCamera15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera15.BackColor = System.Drawing.Color.Black;
            this.uctCamera15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera15.Location = new System.Drawing.Point(270, 114);
            this.uctCamera15.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera15.Name = "uctCamera15";
            this.uctCamera15.Size = new System.Drawing.Size(66, 54);
            this.uctCamera15.TabIndex = 16;
            this.uctCamera15.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera15.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera14
            // 
            this.uctCamera14.AllowDrop = true;
            this.uctCamera14.AutoSize = true;
            this.uctCamera14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera14.BackColor = System.Drawing.Color.Black;
            this.uctCamera14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera14.Location = new System.Drawing.Point(203, 114);
            this.uctCamera14.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera14.Name = "uctCamera14";
            this.uctCamera14.Size = new System.Drawing.Size(65, 54);
            this.uctCamera14.TabIndex = 15;
            this.uctCamera14.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera14.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera13
            // 
            this.uctCamera13.AllowDrop = true;
            this.uctCamera13.AutoSize = true;
            this.uctCamera13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera13.BackColor = System.Drawing.Color.Black;
            this.uctCamera13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera13.Location = new System.Drawing.Point(136, 114);
            this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera13.Name = "uctCamera13";
            this.uctCamera13.Size = new System.Drawing.Size(65, 54);
            this.uctCamera13.TabIndex = 14;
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
            this.uctCamera12.Location = new System.Drawing.Point(69, 114);
            this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera12.Name = "uctCamera12";
            this.uctCamera12.Size = new System.Drawing.Size(65, 54);
            this.uctCamera12.TabIndex = 13;
            this.uctCamera12.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera12.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera11
            // 
            this.uctCamera11.AllowDrop = true;
            this.uctCamera11.AutoSize = true;
            this.uctCamera11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera11.BackColor = System.Drawing.Color.Black;
            this.uctCamera11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera11.Location = new System.Drawing.Point(2, 114);
            this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera11.Name = "uctCamera11";
            this.uctCamera11.Size = new System.Drawing.Size(65, 54);
            this.uctCamera11.TabIndex = 12;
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
            this.uctCamera10.Location = new System.Drawing.Point(270, 58);
            this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera10.Name = "uctCamera10";
            this.uctCamera10.Size = new System.Drawing.Size(66, 54);
            this.uctCamera10.TabIndex = 11;
            this.uctCamera10.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera10.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera09
            // 
            this.uctCamera09.AllowDrop = true;
            this.uctCamera09.AutoSize = true;
            this.uctCamera09.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera09.BackColor = System.Drawing.Color.Black;
            this.uctCamera09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera09.Location = new System.Drawing.Point(203, 58);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(65, 54);
            this.uctCamera09.TabIndex = 10;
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
            this.uctCamera08.Location = new System.Drawing.Point(136, 58);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(65, 54);
            this.uctCamera08.TabIndex = 9;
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
            this.uctCamera07.Location = new System.Drawing.Point(69, 58);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(65, 54);
            this.uctCamera07.TabIndex = 8;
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
            this.uctCamera06.Location = new System.Drawing.Point(2, 58);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(65, 54);
            this.uctCamera06.TabIndex = 7;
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
            this.uctCamera05.Location = new System.Drawing.Point(270, 2);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(66, 54);
            this.uctCamera05.TabIndex = 6;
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
            this.uctCamera04.Location = new System.Drawing.Point(203, 2);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(65, 54);
            this.uctCamera04.TabIndex = 5;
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
            this.uctCamera03.Location = new System.Drawing.Point(136, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(65, 54);
            this.uctCamera03.TabIndex = 4;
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
            this.uctCamera02.Location = new System.Drawing.Point(69, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(65, 54);
            this.uctCamera02.TabIndex = 3;
            this.uctCamera02.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera02.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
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
            this.uctCamera01.Size = new System.Drawing.Size(65, 54);
            this.uctCamera01.TabIndex = 2;
            this.uctCamera01.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera01.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit25
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblUnit25);
            this.Name = "MiddleItemCameraGroupUnit25";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit25.ResumeLayout(false);
            this.tblUnit25.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
