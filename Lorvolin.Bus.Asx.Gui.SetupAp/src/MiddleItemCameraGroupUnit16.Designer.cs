using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemCameraGroupUnit16 {
        
        /// <summary>
        /// コンポーネントの管理
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        // UserControl16(16カメラ時に表示する)
        private System.Windows.Forms.TableLayoutPanel tblUnit16;
        #region コントロール
        /// <summary>
        /// カメラ16
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera16;
        /// <summary>
        /// カメラ1
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera01;
        /// <summary>
        /// カメラ15
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera15;
        /// <summary>
        /// カメラ14
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera14;
        /// <summary>
        /// カメラ13
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera13;
        /// <summary>
        /// カメラ12
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera12;
        /// <summary>
        /// カメラ11
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera11;
        /// <summary>
        /// カメラ10
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera10;
        /// <summary>
        /// カメラ9
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera09;
        /// <summary>
        /// カメラ8
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera08;
        /// <summary>
        /// カメラ7
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera07;
        /// <summary>
        /// カメラ6
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera06;
        /// <summary>
        /// カメラ5
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera05;
        /// <summary>
        /// カメラ4
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera04;
        /// <summary>
        /// カメラ3
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera03;
        /// <summary>
        /// カメラ2
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera02;
        #endregion
        #region デザイナで生成されるコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tblUnit16 = new System.Windows.Forms.TableLayoutPanel();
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
            this.uctCamera16 = new MiddleItemCameraGroupPanel();
            this.uctCamera01 = new MiddleItemCameraGroupPanel();
            this.tblUnit16.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit16
            // 
            this.tblUnit16.AllowDrop = true;
            this.tblUnit16.AutoSize = true;
            this.tblUnit16.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit16.ColumnCount = 4;
            this.tblUnit16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tblUnit16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tblUnit16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tblUnit16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tblUnit16.Controls.Add(this.uctCamera15, 2, 3);
            this.tblUnit16.Controls.Add(this.uctCamera14, 1, 3);
            this.tblUnit16.Controls.Add(this.uctCamera13, 0, 3);
            this.tblUnit16.Controls.Add(this.uctCamera12, 3, 2);
            this.tblUnit16.Controls.Add(this.uctCamera11, 2, 2);
            this.tblUnit16.Controls.Add(this.uctCamera10, 1, 2);
            this.tblUnit16.Controls.Add(this.uctCamera09, 0, 2);
            this.tblUnit16.Controls.Add(this.uctCamera08, 3, 1);
            this.tblUnit16.Controls.Add(this.uctCamera07, 2, 1);
            this.tblUnit16.Controls.Add(this.uctCamera06, 1, 1);
            this.tblUnit16.Controls.Add(this.uctCamera05, 0, 1);
            this.tblUnit16.Controls.Add(this.uctCamera04, 3, 0);
            this.tblUnit16.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit16.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit16.Controls.Add(this.uctCamera16, 3, 3);
            this.tblUnit16.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUnit16.Location = new System.Drawing.Point(0, 0);
            this.tblUnit16.Margin = new System.Windows.Forms.Padding(0);
            this.tblUnit16.Name = "tblUnit16";
            this.tblUnit16.RowCount = 4;
            this.tblUnit16.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tblUnit16.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tblUnit16.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tblUnit16.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tblUnit16.Size = new System.Drawing.Size(338, 285);
            this.tblUnit16.TabIndex = 0;
            // 
            // uctCamera15 (カメラ[15])
            // 
            this.uctCamera15.AllowDrop = true;
            this.uctCamera15.AutoSize = true;
            this.uctCamera15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera15.BackColor = Color.Black;
            this.uctCamera15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera15.Location = new System.Drawing.Point(170, 212);
            this.uctCamera15.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera15.Name = "uctCamera15";
            this.uctCamera15.Size = new System.Drawing.Size(82, 71);
            this.uctCamera15.TabIndex = 16;
            // 
            // uctCamera14 (カメラ[14])
            // 
            this.uctCamera14.AllowDrop = true;
            this.uctCamera14.AutoSize = true;
            this.uctCamera14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera14.BackColor = Color.Black;
            this.uctCamera14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera14.Location = new System.Drawing.Point(86, 212);
            this.uctCamera14.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera14.Name = "uctCamera14";
            this.uctCamera14.Size = new System.Drawing.Size(82, 71);
            this.uctCamera14.TabIndex = 15;
            // 
            // uctCamera13 (カメラ[13])
            // 
            this.uctCamera13.AllowDrop = true;
            this.uctCamera13.AutoSize = true;
            this.uctCamera13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera13.BackColor = Color.Black;
            this.uctCamera13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera13.Location = new System.Drawing.Point(2, 212);
            this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera13.Name = "uctCamera13";
            this.uctCamera13.Size = new System.Drawing.Size(82, 71);
            this.uctCamera13.TabIndex = 14;
            // 
            // uctCamera12 (カメラ[12])
            // 
            this.uctCamera12.AllowDrop = true;
            this.uctCamera12.AutoSize = true;
            this.uctCamera12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera12.BackColor = Color.Black;
            this.uctCamera12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera12.Location = new System.Drawing.Point(254, 142);
            this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera12.Name = "uctCamera12";
            this.uctCamera12.Size = new System.Drawing.Size(82, 68);
            this.uctCamera12.TabIndex = 13;
            // 
            // uctCamera11 (カメラ[11])
            // 
            this.uctCamera11.AllowDrop = true;
            this.uctCamera11.AutoSize = true;
            this.uctCamera11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera11.BackColor = Color.Black;
            this.uctCamera11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera11.Location = new System.Drawing.Point(170, 142);
            this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera11.Name = "uctCamera11";
            this.uctCamera11.Size = new System.Drawing.Size(82, 68);
            this.uctCamera11.TabIndex = 12;
            // 
            // uctCamera10 (カメラ[10])
            // 
            this.uctCamera10.AllowDrop = true;
            this.uctCamera10.AutoSize = true;
            this.uctCamera10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera10.BackColor = Color.Black;
            this.uctCamera10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera10.Location = new System.Drawing.Point(86, 142);
            this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera10.Name = "uctCamera10";
            this.uctCamera10.Size = new System.Drawing.Size(82, 68);
            this.uctCamera10.TabIndex = 11;
            // 
            // uctCamera09 (カメラ[09])
            // 
            this.uctCamera09.AllowDrop = true;
            this.uctCamera09.AutoSize = true;
            this.uctCamera09.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera09.BackColor = Color.Black;
            this.uctCamera09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera09.Location = new System.Drawing.Point(2, 142);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(82, 68);
            this.uctCamera09.TabIndex = 10;
            // 
            // uctCamera08 (カメラ[08])
            // 
            this.uctCamera08.AllowDrop = true;
            this.uctCamera08.AutoSize = true;
            this.uctCamera08.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera08.BackColor = Color.Black;
            this.uctCamera08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera08.Location = new System.Drawing.Point(254, 72);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(82, 68);
            this.uctCamera08.TabIndex = 9;
            // 
            // uctCamera07 (カメラ[07])
            // 
            this.uctCamera07.AllowDrop = true;
            this.uctCamera07.AutoSize = true;
            this.uctCamera07.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera07.BackColor = Color.Black;
            this.uctCamera07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera07.Location = new System.Drawing.Point(170, 72);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(82, 68);
            this.uctCamera07.TabIndex = 8;
            // 
            // uctCamera06 (カメラ[06])
            // 
            this.uctCamera06.AllowDrop = true;
            this.uctCamera06.AutoSize = true;
            this.uctCamera06.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera06.BackColor = Color.Black;
            this.uctCamera06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera06.Location = new System.Drawing.Point(86, 72);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(82, 68);
            this.uctCamera06.TabIndex = 7;
            // 
            // uctCamera05 (カメラ[05])
            // 
            this.uctCamera05.AllowDrop = true;
            this.uctCamera05.AutoSize = true;
            this.uctCamera05.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera05.BackColor = Color.Black;
            this.uctCamera05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera05.Location = new System.Drawing.Point(2, 72);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(82, 68);
            this.uctCamera05.TabIndex = 6;
            // 
            // uctCamera04 (カメラ[04])
            // 
            this.uctCamera04.AllowDrop = true;
            this.uctCamera04.AutoSize = true;
            this.uctCamera04.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera04.BackColor = Color.Black;
            this.uctCamera04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera04.Location = new System.Drawing.Point(254, 2);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(82, 68);
            this.uctCamera04.TabIndex = 5;
            // 
            // uctCamera03 (カメラ[03])
            // 
            this.uctCamera03.AllowDrop = true;
            this.uctCamera03.AutoSize = true;
            this.uctCamera03.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera03.BackColor = Color.Black;
            this.uctCamera03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera03.Location = new System.Drawing.Point(170, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(82, 68);
            this.uctCamera03.TabIndex = 4;
            // 
            // uctCamera02 (カメラ[02])
            // 
            this.uctCamera02.AllowDrop = true;
            this.uctCamera02.AutoSize = true;
            this.uctCamera02.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera02.BackColor = Color.Black;
            this.uctCamera02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera02.Location = new System.Drawing.Point(86, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(82, 68);
            this.uctCamera02.TabIndex = 3;
            // 
            // uctCamera16 (カメラ[16])
            // 
            this.uctCamera16.AllowDrop = true;
            this.uctCamera16.AutoSize = true;
            this.uctCamera16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera16.BackColor = Color.Black;
            this.uctCamera16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera16.Location = new System.Drawing.Point(254, 212);
            this.uctCamera16.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera16.Name = "uctCamera16";
            this.uctCamera16.Size = new System.Drawing.Size(82, 71);
            this.uctCamera16.TabIndex = 1;
            // 
            // uctCamera01 (カメラ[01])
            // 
            this.uctCamera01.AllowDrop = true;
            this.uctCamera01.AutoSize = true;
            this.uctCamera01.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera01.BackColor = Color.Black;
            this.uctCamera01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera01.Location = new System.Drawing.Point(2, 2);
            this.uctCamera01.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera01.Name = "uctCamera01";
            this.uctCamera01.Size = new System.Drawing.Size(82, 68);
            this.uctCamera01.TabIndex = 2;
            // 
            // D&Dイベント登録
            // 
            this.uctCamera16.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera16.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera15.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera15.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera14.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera14.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera13.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera13.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera12.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera12.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera11.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera11.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera10.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera10.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera09.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera09.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera08.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera08.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera07.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera07.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera06.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera06.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera05.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera05.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera04.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera04.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera03.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera03.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera02.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera02.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            this.uctCamera01.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera01.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit16
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tblUnit16);
            this.Name = "MiddleItemCameraGroupUnit16";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit16.ResumeLayout(false);
            this.tblUnit16.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
