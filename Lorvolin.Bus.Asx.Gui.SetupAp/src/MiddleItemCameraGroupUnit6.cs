/*
 * Lays out six camera panels in a TableLayoutPanel of three columns and two rows, and accepts tree
 * nodes dropped onto them. Each constructor builds the controls first and then passes the panel
 * count, the name prefix and a context-menu flag to the base-class CreateCameraPanelList.
 * DragEnter accepts only TreeNode data, as a copy, and DragDrop hands the event to the base-class
 * SetCamera.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// TableLayoutPanelのカメラPanel配置(6分割)クラス
    /// </summary>
    public class MiddleItemCameraGroupUnit6 : MiddleItemCameraGroupTable
    {
        /// <summary>
        /// カメラPanelユーザコントロール名
        /// </summary>
        private const string PANEL_USER_CONTROL = "uctCamera";

        /// <summary>
        /// カメラPanel最大個数
        /// </summary>
        private const int PANEL_COUNT_MAX = 6;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblUnit6;
        private MiddleItemCameraGroupPanel uctCamera01;
        private MiddleItemCameraGroupPanel uctCamera02;
        private MiddleItemCameraGroupPanel uctCamera03;
        private MiddleItemCameraGroupPanel uctCamera04;
        private MiddleItemCameraGroupPanel uctCamera05;
        private MiddleItemCameraGroupPanel uctCamera06;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit6()
        {
            // InitializeComponent runs first so the six panels exist before CreateCameraPanelList
            // is called; this overload always passes true as the flag.
            this.InitializeComponent();
            // カメラパネルリスト初期化
            this.CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL,true);
        }
        /// <summary>
        /// Same steps as the default constructor, but the caller chooses the flag passed as the
        /// third argument.
        /// </summary>
        public MiddleItemCameraGroupUnit6(bool contextMenuEvent)
        {
            this.InitializeComponent();
            // カメラパネルリスト初期化
            this.CreateCameraPanelList(PANEL_COUNT_MAX,PANEL_USER_CONTROL, contextMenuEvent);
        }

        /// <summary>
        /// DragDropイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            this.SetCamera(sender, e);
        }
        /// <summary>
        /// DragEnterイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // TreeNodeがドラッグされているか調べる
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                // Without setting Effect, the drop effect stays None and DragDrop is not raised,
                // so only TreeNode data can be dropped.
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each panel docks Fill in its cell with zero margin, and the percentage styles split the
        /// 338 by 285 table into three equal columns and two equal rows. Every panel wires the same
        /// DragDrop and DragEnter handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblUnit6 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera01 = new MiddleItemCameraGroupPanel();
            this.uctCamera02 = new MiddleItemCameraGroupPanel();
            this.uctCamera03 = new MiddleItemCameraGroupPanel();
            this.uctCamera04 = new MiddleItemCameraGroupPanel();
            this.uctCamera05 = new MiddleItemCameraGroupPanel();
            this.uctCamera06 = new MiddleItemCameraGroupPanel();
            this.tblUnit6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit6
            // 
            this.tblUnit6.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit6.ColumnCount = 3;
            this.tblUnit6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblUnit6.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit6.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit6.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit6.Controls.Add(this.uctCamera04, 0, 1);
            this.tblUnit6.Controls.Add(this.uctCamera05, 1, 1);
            this.tblUnit6.Controls.Add(this.uctCamera06, 2, 1);
            this.tblUnit6.Location = new System.Drawing.Point(0, 0);
            this.tblUnit6.Name = "tblUnit6";
            this.tblUnit6.RowCount = 2;
            this.tblUnit6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblUnit6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblUnit6.Size = new System.Drawing.Size(338, 285);
            this.tblUnit6.TabIndex = 0;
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
            // MiddleItemCameraGroupUnit6
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblUnit6);
            this.Name = "MiddleItemCameraGroupUnit9";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit6.ResumeLayout(false);
            this.tblUnit6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
