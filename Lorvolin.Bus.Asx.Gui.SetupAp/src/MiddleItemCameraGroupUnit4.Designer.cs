namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemCameraGroupUnit4 : Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupTable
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
            this.tblUnit4 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera01 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera02 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera03 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera04 = new Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.tblUnit4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit4
            // 
            this.tblUnit4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit4.ColumnCount = 2;
            this.tblUnit4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblUnit4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblUnit4.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit4.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit4.Controls.Add(this.uctCamera03, 0, 1);
            this.tblUnit4.Controls.Add(this.uctCamera04, 1, 1);
            this.tblUnit4.Location = new System.Drawing.Point(0, 0);
            this.tblUnit4.Name = "tblUnit4";
            this.tblUnit4.RowCount = 2;
            this.tblUnit4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblUnit4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblUnit4.Size = new System.Drawing.Size(338, 285);
            this.tblUnit4.TabIndex = 0;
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
            this.uctCamera01.Size = new System.Drawing.Size(166, 139);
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
            this.uctCamera02.Location = new System.Drawing.Point(170, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(166, 139);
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
            this.uctCamera03.Location = new System.Drawing.Point(2, 143);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(166, 140);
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
            this.uctCamera04.Location = new System.Drawing.Point(170, 143);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(166, 140);
            this.uctCamera04.TabIndex = 3;
            this.uctCamera04.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera04.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tblUnit4);
            this.Name = "MiddleItemCameraGroupUnit4";
            this.Size = new System.Drawing.Size(341, 288);
            this.tblUnit4.ResumeLayout(false);
            this.tblUnit4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblUnit4;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera01;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera02;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera03;
        private Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel uctCamera04;
    }
}
