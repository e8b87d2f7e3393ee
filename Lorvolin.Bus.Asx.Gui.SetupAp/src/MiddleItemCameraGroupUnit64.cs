/*
 * Shows 64 camera panels as an 8 by 8 grid and lets each one accept a tree node dropped onto it.
 * InitializeComponent builds the grid, creates every panel and wires each panel's DragEnter and
 * DragDrop events to the two shared handlers below. Each constructor then passes the panel count,
 * the name prefix and the context menu flag to the base class's CreateCameraPanelList. A drop that
 * passes the DragEnter check is handed to the base class's SetCamera together with the target
 * panel as sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 共通のカメラグループ表示エリアパネルクラス
    /// </summary>
    public class MiddleItemCameraGroupUnit64 : MiddleItemCameraGroupTable
    {
        /// <summary>
        /// カメラ単位のパネルUserControl指定文字列
        /// </summary>
        private const string PANEL_USER_CONTROL = "uctCamera";
        /// <summary>
        /// 最大カメラパネル数
        /// </summary>
        private const int PANEL_COUNT_MAX = 64;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid has 8 columns and 8 rows at 12.5% each, so all 64 cells share the space
        /// equally. Panels are placed row-major: uctCameraNN goes to column (NN-1)%8 and row
        /// (NN-1)/8, so uctCamera10 sits at column 1, row 1.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblUnit64;
        /// <summary>
        /// Each of the 64 panels is configured the same way: drops allowed, black background,
        /// docked to fill its cell, and bound to the same two drag handlers.
        /// </summary>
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
        private MiddleItemCameraGroupPanel uctCamera26;
        private MiddleItemCameraGroupPanel uctCamera27;
        private MiddleItemCameraGroupPanel uctCamera28;
        private MiddleItemCameraGroupPanel uctCamera29;
        private MiddleItemCameraGroupPanel uctCamera30;
        private MiddleItemCameraGroupPanel uctCamera31;
        private MiddleItemCameraGroupPanel uctCamera32;
        private MiddleItemCameraGroupPanel uctCamera33;
        private MiddleItemCameraGroupPanel uctCamera34;
        private MiddleItemCameraGroupPanel uctCamera35;
        private MiddleItemCameraGroupPanel uctCamera36;
        private MiddleItemCameraGroupPanel uctCamera37;
        private MiddleItemCameraGroupPanel uctCamera38;
        private MiddleItemCameraGroupPanel uctCamera39;
        private MiddleItemCameraGroupPanel uctCamera40;
        private MiddleItemCameraGroupPanel uctCamera41;
        private MiddleItemCameraGroupPanel uctCamera42;
        private MiddleItemCameraGroupPanel uctCamera43;
        private MiddleItemCameraGroupPanel uctCamera44;
        private MiddleItemCameraGroupPanel uctCamera45;
        private MiddleItemCameraGroupPanel uctCamera46;
        private MiddleItemCameraGroupPanel uctCamera47;
        private MiddleItemCameraGroupPanel uctCamera48;
        private MiddleItemCameraGroupPanel uctCamera49;
        private MiddleItemCameraGroupPanel uctCamera50;
        private MiddleItemCameraGroupPanel uctCamera51;
        private MiddleItemCameraGroupPanel uctCamera52;
        private MiddleItemCameraGroupPanel uctCamera53;
        private MiddleItemCameraGroupPanel uctCamera54;
        private MiddleItemCameraGroupPanel uctCamera55;
        private MiddleItemCameraGroupPanel uctCamera56;
        private MiddleItemCameraGroupPanel uctCamera57;
        private MiddleItemCameraGroupPanel uctCamera58;
        private MiddleItemCameraGroupPanel uctCamera59;
        private MiddleItemCameraGroupPanel uctCamera60;
        private MiddleItemCameraGroupPanel uctCamera61;
        private MiddleItemCameraGroupPanel uctCamera62;
        private MiddleItemCameraGroupPanel uctCamera63;
        private MiddleItemCameraGroupPanel uctCamera64;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit64()
        {
            // InitializeComponent must run first, because the uctCamera01 to uctCamera64 fields
            // stay null until it creates them.
            InitializeComponent();
            // The "uctCamera" prefix matches the Name given to each panel in InitializeComponent,
            // and 64 matches the number of panels created there.
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        /// <summary>
        /// コンストラクタ
        /// 常設機ではバインドを伴わないカメラ画像テーブルパネルコンテキストメニュー指定が必要(監視ＡＰから呼ばれる場合)
        /// 従って、この機能を追加した専用コンストラクタを準備する。
        /// </summary>
        /// <param name="contextMenuEvent">コンテキストメニュー表示有効指示</param>
        public MiddleItemCameraGroupUnit64(bool contextMenuEvent)
        {
            InitializeComponent();
            // This overload passes the caller's flag through, where the parameterless constructor
            // always passes true.
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        /// <summary>
        /// カメラパネル DragDropイベントハンドラ
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DragDrop情報</param>
        private void uctCameraUnit_DragDrop(object sender, DragEventArgs e)
        {
            // Every panel shares this handler, so sender identifies which of the 64 cells received
            // the drop.
            SetCamera(sender, e);
        }

        /// <summary>
        /// カメラパネル DragEnterイベントハンドラ
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DragDrop情報</param>
        /// <remarks>Effect=Copyに設定</remarks>
        private void uctCameraUnit_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only data in TreeNode format is accepted, and false turns off format conversion. For
            // any other data Effect is left unchanged, so the drop is refused and DragDrop is not
            // raised.
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The panels are child controls and
            // are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs for both values of disposing, so the base class cleanup is never skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the 64 panels are added and resumed at the end, so the table
        /// is laid out once rather than after every addition. The sizes and locations are only
        /// starting values, because docking and the percentage styles recompute them.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblUnit64 = new System.Windows.Forms.TableLayoutPanel();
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
            this.uctCamera50 = new MiddleItemCameraGroupPanel();
            this.uctCamera51 = new MiddleItemCameraGroupPanel();
            this.uctCamera52 = new MiddleItemCameraGroupPanel();
            this.uctCamera53 = new MiddleItemCameraGroupPanel();
            this.uctCamera54 = new MiddleItemCameraGroupPanel();
            this.uctCamera55 = new MiddleItemCameraGroupPanel();
            this.uctCamera56 = new MiddleItemCameraGroupPanel();
            this.uctCamera57 = new MiddleItemCameraGroupPanel();
            this.uctCamera58 = new MiddleItemCameraGroupPanel();
            this.uctCamera59 = new MiddleItemCameraGroupPanel();
            this.uctCamera60 = new MiddleItemCameraGroupPanel();
            this.uctCamera61 = new MiddleItemCameraGroupPanel();
            this.uctCamera62 = new MiddleItemCameraGroupPanel();
            this.uctCamera63 = new MiddleItemCameraGroupPanel();
            this.uctCamera64 = new MiddleItemCameraGroupPanel();
            this.tblUnit64.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit64
            // 
            this.tblUnit64.AllowDrop = true;
            this.tblUnit64.AutoSize = true;
            this.tblUnit64.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit64.ColumnCount = 8;
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit64.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit64.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit64.Controls.Add(this.uctCamera04, 3, 0);
            this.tblUnit64.Controls.Add(this.uctCamera05, 4, 0);
            this.tblUnit64.Controls.Add(this.uctCamera06, 5, 0);
            this.tblUnit64.Controls.Add(this.uctCamera07, 6, 0);
            this.tblUnit64.Controls.Add(this.uctCamera08, 7, 0);
            this.tblUnit64.Controls.Add(this.uctCamera09, 0, 1);
            this.tblUnit64.Controls.Add(this.uctCamera10, 1, 1);
            this.tblUnit64.Controls.Add(this.uctCamera11, 2, 1);
            this.tblUnit64.Controls.Add(this.uctCamera12, 3, 1);
            this.tblUnit64.Controls.Add(this.uctCamera13, 4, 1);
            this.tblUnit64.Controls.Add(this.uctCamera14, 5, 1);
            this.tblUnit64.Controls.Add(this.uctCamera15, 6, 1);
            this.tblUnit64.Controls.Add(this.uctCamera16, 7, 1);
            this.tblUnit64.Controls.Add(this.uctCamera17, 0, 2);
            this.tblUnit64.Controls.Add(this.uctCamera18, 1, 2);
            this.tblUnit64.Controls.Add(this.uctCamera19, 2, 2);
            this.tblUnit64.Controls.Add(this.uctCamera20, 3, 2);
            this.tblUnit64.Controls.Add(this.uctCamera21, 4, 2);
            this.tblUnit64.Controls.Add(this.uctCamera22, 5, 2);
            this.tblUnit64.Controls.Add(this.uctCamera23, 6, 2);
            this.tblUnit64.Controls.Add(this.uctCamera24, 7, 2);
            this.tblUnit64.Controls.Add(this.uctCamera25, 0, 3);
            this.tblUnit64.Controls.Add(this.uctCamera26, 1, 3);
            this.tblUnit64.Controls.Add(this.uctCamera27, 2, 3);
            this.tblUnit64.Controls.Add(this.uctCamera28, 3, 3);
            this.tblUnit64.Controls.Add(this.uctCamera29, 4, 3);
            this.tblUnit64.Controls.Add(this.uctCamera30, 5, 3);
            this.tblUnit64.Controls.Add(this.uctCamera31, 6, 3);
            this.tblUnit64.Controls.Add(this.uctCamera32, 7, 3);
            this.tblUnit64.Controls.Add(this.uctCamera33, 0, 4);
            this.tblUnit64.Controls.Add(this.uctCamera34, 1, 4);
            this.tblUnit64.Controls.Add(this.uctCamera35, 2, 4);
            this.tblUnit64.Controls.Add(this.uctCamera36, 3, 4);
            this.tblUnit64.Controls.Add(this.uctCamera37, 4, 4);
            this.tblUnit64.Controls.Add(this.uctCamera38, 5, 4);
            this.tblUnit64.Controls.Add(this.uctCamera39, 6, 4);
            this.tblUnit64.Controls.Add(this.uctCamera40, 7, 4);
            this.tblUnit64.Controls.Add(this.uctCamera41, 0, 5);
            this.tblUnit64.Controls.Add(this.uctCamera42, 1, 5);
            this.tblUnit64.Controls.Add(this.uctCamera43, 2, 5);
            this.tblUnit64.Controls.Add(this.uctCamera44, 3, 5);
            this.tblUnit64.Controls.Add(this.uctCamera45, 4, 5);
            this.tblUnit64.Controls.Add(this.uctCamera46, 5, 5);
            this.tblUnit64.Controls.Add(this.uctCamera47, 6, 5);
            this.tblUnit64.Controls.Add(this.uctCamera48, 7, 5);
            this.tblUnit64.Controls.Add(this.uctCamera49, 0, 6);
            this.tblUnit64.Controls.Add(this.uctCamera50, 1, 6);
            this.tblUnit64.Controls.Add(this.uctCamera51, 2, 6);
            this.tblUnit64.Controls.Add(this.uctCamera52, 3, 6);
            this.tblUnit64.Controls.Add(this.uctCamera53, 4, 6);
            this.tblUnit64.Controls.Add(this.uctCamera54, 5, 6);
            this.tblUnit64.Controls.Add(this.uctCamera55, 6, 6);
            this.tblUnit64.Controls.Add(this.uctCamera56, 7, 6);
            this.tblUnit64.Controls.Add(this.uctCamera57, 0, 7);
            this.tblUnit64.Controls.Add(this.uctCamera58, 1, 7);
            this.tblUnit64.Controls.Add(this.uctCamera59, 2, 7);
            this.tblUnit64.Controls.Add(this.uctCamera60, 3, 7);
            this.tblUnit64.Controls.Add(this.uctCamera61, 4, 7);
            this.tblUnit64.Controls.Add(this.uctCamera62, 5, 7);
            this.tblUnit64.Controls.Add(this.uctCamera63, 6, 7);
            this.tblUnit64.Controls.Add(this.uctCamera64, 7, 7);
            this.tblUnit64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUnit64.Location = new System.Drawing.Point(0, 0);
            this.tblUnit64.Margin = new System.Windows.Forms.Padding(0);
            this.tblUnit64.Name = "tblUnit64";
            this.tblUnit64.RowCount = 8;
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tblUnit64.Size = new System.Drawing.Size(338, 285);
            this.tblUnit64.TabIndex = 0;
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
            this.uctCamera01.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera02.Location = new System.Drawing.Point(44, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera03.Location = new System.Drawing.Point(86, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera04.Location = new System.Drawing.Point(128, 2);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera05.Location = new System.Drawing.Point(170, 2);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera06.Location = new System.Drawing.Point(212, 2);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera07.Location = new System.Drawing.Point(254, 2);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera08.Location = new System.Drawing.Point(296, 2);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera09.Location = new System.Drawing.Point(2, 37);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera10.Location = new System.Drawing.Point(44, 37);
            this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera10.Name = "uctCamera10";
            this.uctCamera10.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera11.Location = new System.Drawing.Point(86, 37);
            this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera11.Name = "uctCamera11";
            this.uctCamera11.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera12.Location = new System.Drawing.Point(128, 37);
            this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera12.Name = "uctCamera12";
            this.uctCamera12.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera13.Location = new System.Drawing.Point(170, 37);
            this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera13.Name = "uctCamera13";
            this.uctCamera13.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera14.Location = new System.Drawing.Point(212, 37);
            this.uctCamera14.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera14.Name = "uctCamera14";
            this.uctCamera14.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera15.Location = new System.Drawing.Point(254, 37);
            this.uctCamera15.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera15.Name = "uctCamera15";
            this.uctCamera15.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera16.Location = new System.Drawing.Point(296, 37);
            this.uctCamera16.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera16.Name = "uctCamera16";
            this.uctCamera16.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera17.Location = new System.Drawing.Point(2, 72);
            this.uctCamera17.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera17.Name = "uctCamera17";
            this.uctCamera17.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera18.Location = new System.Drawing.Point(44, 72);
            this.uctCamera18.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera18.Name = "uctCamera18";
            this.uctCamera18.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera19.Location = new System.Drawing.Point(86, 72);
            this.uctCamera19.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera19.Name = "uctCamera19";
            this.uctCamera19.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera20.Location = new System.Drawing.Point(128, 72);
            this.uctCamera20.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera20.Name = "uctCamera20";
            this.uctCamera20.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera21.Location = new System.Drawing.Point(170, 72);
            this.uctCamera21.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera21.Name = "uctCamera21";
            this.uctCamera21.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera22.Location = new System.Drawing.Point(212, 72);
            this.uctCamera22.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera22.Name = "uctCamera22";
            this.uctCamera22.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera23.Location = new System.Drawing.Point(254, 72);
            this.uctCamera23.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera23.Name = "uctCamera23";
            this.uctCamera23.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera24.Location = new System.Drawing.Point(296, 72);
            this.uctCamera24.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera24.Name = "uctCamera24";
            this.uctCamera24.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera25.Location = new System.Drawing.Point(2, 107);
            this.uctCamera25.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera25.Name = "uctCamera25";
            this.uctCamera25.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera26.Location = new System.Drawing.Point(44, 107);
            this.uctCamera26.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera26.Name = "uctCamera26";
            this.uctCamera26.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera27.Location = new System.Drawing.Point(86, 107);
            this.uctCamera27.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera27.Name = "uctCamera27";
            this.uctCamera27.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera28.Location = new System.Drawing.Point(128, 107);
            this.uctCamera28.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera28.Name = "uctCamera28";
            this.uctCamera28.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera29.Location = new System.Drawing.Point(170, 107);
            this.uctCamera29.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera29.Name = "uctCamera29";
            this.uctCamera29.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera30.Location = new System.Drawing.Point(212, 107);
            this.uctCamera30.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera30.Name = "uctCamera30";
            this.uctCamera30.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera31.Location = new System.Drawing.Point(254, 107);
            this.uctCamera31.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera31.Name = "uctCamera31";
            this.uctCamera31.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera32.Location = new System.Drawing.Point(296, 107);
            this.uctCamera32.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera32.Name = "uctCamera32";
            this.uctCamera32.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera33.Location = new System.Drawing.Point(2, 142);
            this.uctCamera33.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera33.Name = "uctCamera33";
            this.uctCamera33.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera34.Location = new System.Drawing.Point(44, 142);
            this.uctCamera34.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera34.Name = "uctCamera34";
            this.uctCamera34.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera35.Location = new System.Drawing.Point(86, 142);
            this.uctCamera35.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera35.Name = "uctCamera35";
            this.uctCamera35.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera36.Location = new System.Drawing.Point(128, 142);
            this.uctCamera36.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera36.Name = "uctCamera36";
            this.uctCamera36.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera37.Location = new System.Drawing.Point(170, 142);
            this.uctCamera37.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera37.Name = "uctCamera37";
            this.uctCamera37.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera38.Location = new System.Drawing.Point(212, 142);
            this.uctCamera38.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera38.Name = "uctCamera38";
            this.uctCamera38.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera39.Location = new System.Drawing.Point(254, 142);
            this.uctCamera39.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera39.Name = "uctCamera39";
            this.uctCamera39.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera40.Location = new System.Drawing.Point(296, 142);
            this.uctCamera40.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera40.Name = "uctCamera40";
            this.uctCamera40.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera41.Location = new System.Drawing.Point(2, 177);
            this.uctCamera41.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera41.Name = "uctCamera41";
            this.uctCamera41.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera42.Location = new System.Drawing.Point(44, 177);
            this.uctCamera42.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera42.Name = "uctCamera42";
            this.uctCamera42.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera43.Location = new System.Drawing.Point(86, 177);
            this.uctCamera43.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera43.Name = "uctCamera43";
            this.uctCamera43.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera44.Location = new System.Drawing.Point(128, 177);
            this.uctCamera44.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera44.Name = "uctCamera44";
            this.uctCamera44.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera45.Location = new System.Drawing.Point(170, 177);
            this.uctCamera45.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera45.Name = "uctCamera45";
            this.uctCamera45.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera46.Location = new System.Drawing.Point(212, 177);
            this.uctCamera46.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera46.Name = "uctCamera46";
            this.uctCamera46.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera47.Location = new System.Drawing.Point(254, 177);
            this.uctCamera47.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera47.Name = "uctCamera47";
            this.uctCamera47.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera48.Location = new System.Drawing.Point(296, 177);
            this.uctCamera48.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera48.Name = "uctCamera48";
            this.uctCamera48.Size = new System.Drawing.Size(40, 33);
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
            this.uctCamera49.Location = new System.Drawing.Point(2, 212);
            this.uctCamera49.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera49.Name = "uctCamera49";
            this.uctCamera49.Size = new System.Drawing.Size(40, 33);
            this.uctCamera49.TabIndex = 48;
            this.uctCamera49.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera49.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera50
            // 
            this.uctCamera50.AllowDrop = true;
            this.uctCamera50.AutoSize = true;
            this.uctCamera50.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera50.BackColor = System.Drawing.Color.Black;
            this.uctCamera50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera50.Location = new System.Drawing.Point(44, 212);
            this.uctCamera50.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera50.Name = "uctCamera50";
            this.uctCamera50.Size = new System.Drawing.Size(40, 33);
            this.uctCamera50.TabIndex = 49;
            this.uctCamera50.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera50.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera51
            // 
            this.uctCamera51.AllowDrop = true;
            this.uctCamera51.AutoSize = true;
            this.uctCamera51.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera51.BackColor = System.Drawing.Color.Black;
            this.uctCamera51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera51.Location = new System.Drawing.Point(86, 212);
            this.uctCamera51.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera51.Name = "uctCamera51";
            this.uctCamera51.Size = new System.Drawing.Size(40, 33);
            this.uctCamera51.TabIndex = 50;
            this.uctCamera51.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera51.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera52
            // 
            this.uctCamera52.AllowDrop = true;
            this.uctCamera52.AutoSize = true;
            this.uctCamera52.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera52.BackColor = System.Drawing.Color.Black;
            this.uctCamera52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera52.Location = new System.Drawing.Point(128, 212);
            this.uctCamera52.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera52.Name = "uctCamera52";
            this.uctCamera52.Size = new System.Drawing.Size(40, 33);
            this.uctCamera52.TabIndex = 51;
            this.uctCamera52.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera52.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera53
            // 
            this.uctCamera53.AllowDrop = true;
            this.uctCamera53.AutoSize = true;
            this.uctCamera53.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera53.BackColor = System.Drawing.Color.Black;
            this.uctCamera53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera53.Location = new System.Drawing.Point(170, 212);
            this.uctCamera53.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera53.Name = "uctCamera53";
            this.uctCamera53.Size = new System.Drawing.Size(40, 33);
            this.uctCamera53.TabIndex = 52;
            this.uctCamera53.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera53.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera54
            // 
            this.uctCamera54.AllowDrop = true;
            this.uctCamera54.AutoSize = true;
            this.uctCamera54.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera54.BackColor = System.Drawing.Color.Black;
            this.uctCamera54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera54.Location = new System.Drawing.Point(212, 212);
            this.uctCamera54.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera54.Name = "uctCamera54";
            this.uctCamera54.Size = new System.Drawing.Size(40, 33);
            this.uctCamera54.TabIndex = 53;
            this.uctCamera54.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera54.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera55
            // 
            this.uctCamera55.AllowDrop = true;
            this.uctCamera55.AutoSize = true;
            this.uctCamera55.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera55.BackColor = System.Drawing.Color.Black;
            this.uctCamera55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera55.Location = new System.Drawing.Point(254, 212);
            this.uctCamera55.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera55.Name = "uctCamera55";
            this.uctCamera55.Size = new System.Drawing.Size(40, 33);
            this.uctCamera55.TabIndex = 54;
            this.uctCamera55.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera55.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera56
            // 
            this.uctCamera56.AllowDrop = true;
            this.uctCamera56.AutoSize = true;
            this.uctCamera56.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera56.BackColor = System.Drawing.Color.Black;
            this.uctCamera56.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera56.Location = new System.Drawing.Point(296, 212);
            this.uctCamera56.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera56.Name = "uctCamera56";
            this.uctCamera56.Size = new System.Drawing.Size(40, 33);
            this.uctCamera56.TabIndex = 55;
            this.uctCamera56.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera56.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera57
            // 
            this.uctCamera57.AllowDrop = true;
            this.uctCamera57.AutoSize = true;
            this.uctCamera57.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera57.BackColor = System.Drawing.Color.Black;
            this.uctCamera57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera57.Location = new System.Drawing.Point(2, 247);
            this.uctCamera57.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera57.Name = "uctCamera57";
            this.uctCamera57.Size = new System.Drawing.Size(40, 36);
            this.uctCamera57.TabIndex = 56;
            this.uctCamera57.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera57.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera58
            // 
            this.uctCamera58.AllowDrop = true;
            this.uctCamera58.AutoSize = true;
            this.uctCamera58.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera58.BackColor = System.Drawing.Color.Black;
            this.uctCamera58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera58.Location = new System.Drawing.Point(44, 247);
            this.uctCamera58.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera58.Name = "uctCamera58";
            this.uctCamera58.Size = new System.Drawing.Size(40, 36);
            this.uctCamera58.TabIndex = 57;
            this.uctCamera58.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera58.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera59
            // 
            this.uctCamera59.AllowDrop = true;
            this.uctCamera59.AutoSize = true;
            this.uctCamera59.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera59.BackColor = System.Drawing.Color.Black;
            this.uctCamera59.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera59.Location = new System.Drawing.Point(86, 247);
            this.uctCamera59.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera59.Name = "uctCamera59";
            this.uctCamera59.Size = new System.Drawing.Size(40, 36);
            this.uctCamera59.TabIndex = 58;
            this.uctCamera59.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera59.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera60
            // 
            this.uctCamera60.AllowDrop = true;
            this.uctCamera60.AutoSize = true;
            this.uctCamera60.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera60.BackColor = System.Drawing.Color.Black;
            this.uctCamera60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera60.Location = new System.Drawing.Point(128, 247);
            this.uctCamera60.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera60.Name = "uctCamera60";
            this.uctCamera60.Size = new System.Drawing.Size(40, 36);
            this.uctCamera60.TabIndex = 59;
            this.uctCamera60.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera60.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera61
            // 
            this.uctCamera61.AllowDrop = true;
            this.uctCamera61.AutoSize = true;
            this.uctCamera61.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera61.BackColor = System.Drawing.Color.Black;
            this.uctCamera61.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera61.Location = new System.Drawing.Point(170, 247);
            this.uctCamera61.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera61.Name = "uctCamera61";
            this.uctCamera61.Size = new System.Drawing.Size(40, 36);
            this.uctCamera61.TabIndex = 60;
            this.uctCamera61.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera61.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera62
            // 
            this.uctCamera62.AllowDrop = true;
            this.uctCamera62.AutoSize = true;
            this.uctCamera62.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera62.BackColor = System.Drawing.Color.Black;
            this.uctCamera62.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera62.Location = new System.Drawing.Point(212, 247);
            this.uctCamera62.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera62.Name = "uctCamera62";
            this.uctCamera62.Size = new System.Drawing.Size(40, 36);
            this.uctCamera62.TabIndex = 61;
            this.uctCamera62.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera62.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera63
            // 
            this.uctCamera63.AllowDrop = true;
            this.uctCamera63.AutoSize = true;
            this.uctCamera63.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera63.BackColor = System.Drawing.Color.Black;
            this.uctCamera63.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera63.Location = new System.Drawing.Point(254, 247);
            this.uctCamera63.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera63.Name = "uctCamera63";
            this.uctCamera63.Size = new System.Drawing.Size(40, 36);
            this.uctCamera63.TabIndex = 62;
            this.uctCamera63.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera63.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // uctCamera64
            // 
            this.uctCamera64.AllowDrop = true;
            this.uctCamera64.AutoSize = true;
            this.uctCamera64.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uctCamera64.BackColor = System.Drawing.Color.Black;
            this.uctCamera64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctCamera64.Location = new System.Drawing.Point(296, 247);
            this.uctCamera64.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera64.Name = "uctCamera64";
            this.uctCamera64.Size = new System.Drawing.Size(40, 36);
            this.uctCamera64.TabIndex = 63;
            this.uctCamera64.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera64.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit64
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblUnit64);
            this.Name = "MiddleItemCameraGroupUnit64";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit64.ResumeLayout(false);
            this.tblUnit64.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
