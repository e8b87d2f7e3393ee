namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public class MiddleItemCameraGroupUnit36 : MiddleItemCameraGroupTable
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// カメラユーザコントロールの名称
        /// </summary>
        private const string PANEL_USER_CONTROL = "uctCamera";

        /// <summary>
        /// 最大カメラ枚数
        /// </summary>
        private const int PANEL_COUNT_MAX = 36;

        private System.Windows.Forms.TableLayoutPanel tblUnit36;

        /// <summary>
        /// カメラユーザーコントロール
        /// </summary>
        private MiddleItemCameraGroupPanel uctCamera05;
        private MiddleItemCameraGroupPanel uctCamera08;
        private MiddleItemCameraGroupPanel uctCamera06;
        private MiddleItemCameraGroupPanel uctCamera35;
        private MiddleItemCameraGroupPanel uctCamera36;
        private MiddleItemCameraGroupPanel uctCamera33;
        private MiddleItemCameraGroupPanel uctCamera34;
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

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupUnit36()
        {
            InitializeComponent();

            // カメラユーザコントロールリスト生成
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, true);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="contextMenuEvent"></param>
        public MiddleItemCameraGroupUnit36(bool contextMenuEvent)
        {
            InitializeComponent();

            // カメラユーザコントロールリスト生成
            CreateCameraPanelList(PANEL_COUNT_MAX, PANEL_USER_CONTROL, contextMenuEvent);
        }

        #endregion

        #region カメラユニット DragDrop・DragEnter

        /// <summary>
        /// カメラユニット DrayDropイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // カメラユニットのドロップ処理
            SetCamera(sender, e);
        }

        /// <summary>
        /// カメラユニット DrayEnterイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctCameraUnit_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // ドラッグ対象のデータ形式がTreeNodeでない場合は、何もしない。
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblUnit36 = new System.Windows.Forms.TableLayoutPanel();
            this.uctCamera01 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera02 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera03 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera04 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera05 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera06 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera07 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera08 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera09 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera10 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera11 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera12 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera13 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera14 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera15 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera16 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera17 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera18 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera19 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera20 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera21 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera22 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera23 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera24 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera25 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera26 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera27 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera28 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera29 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera30 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera31 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera32 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera33 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera34 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera35 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.uctCamera36 = new global::Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemCameraGroupPanel();
            this.tblUnit36.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblUnit36
            // 
            this.tblUnit36.AllowDrop = true;
            this.tblUnit36.AutoSize = true;
            this.tblUnit36.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblUnit36.ColumnCount = 6;
            this.tblUnit36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblUnit36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblUnit36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblUnit36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblUnit36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblUnit36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tblUnit36.Controls.Add(this.uctCamera01, 0, 0);
            this.tblUnit36.Controls.Add(this.uctCamera02, 1, 0);
            this.tblUnit36.Controls.Add(this.uctCamera03, 2, 0);
            this.tblUnit36.Controls.Add(this.uctCamera04, 3, 0);
            this.tblUnit36.Controls.Add(this.uctCamera05, 4, 0);
            this.tblUnit36.Controls.Add(this.uctCamera06, 5, 0);
            this.tblUnit36.Controls.Add(this.uctCamera07, 0, 1);
            this.tblUnit36.Controls.Add(this.uctCamera08, 1, 1);
            this.tblUnit36.Controls.Add(this.uctCamera09, 2, 1);
            this.tblUnit36.Controls.Add(this.uctCamera10, 3, 1);
            this.tblUnit36.Controls.Add(this.uctCamera11, 4, 1);
            this.tblUnit36.Controls.Add(this.uctCamera12, 5, 1);
            this.tblUnit36.Controls.Add(this.uctCamera13, 0, 2);
            this.tblUnit36.Controls.Add(this.uctCamera14, 1, 2);
            this.tblUnit36.Controls.Add(this.uctCamera15, 2, 2);
            this.tblUnit36.Controls.Add(this.uctCamera16, 3, 2);
            this.tblUnit36.Controls.Add(this.uctCamera17, 4, 2);
            this.tblUnit36.Controls.Add(this.uctCamera18, 5, 2);
            this.tblUnit36.Controls.Add(this.uctCamera19, 0, 3);
            this.tblUnit36.Controls.Add(this.uctCamera20, 1, 3);
            this.tblUnit36.Controls.Add(this.uctCamera21, 2, 3);
            this.tblUnit36.Controls.Add(this.uctCamera22, 3, 3);
            this.tblUnit36.Controls.Add(this.uctCamera23, 4, 3);
            this.tblUnit36.Controls.Add(this.uctCamera24, 5, 3);
            this.tblUnit36.Controls.Add(this.uctCamera25, 0, 4);
            this.tblUnit36.Controls.Add(this.uctCamera26, 1, 4);
            this.tblUnit36.Controls.Add(this.uctCamera27, 2, 4);
            this.tblUnit36.Controls.Add(this.uctCamera28, 3, 4);
            this.tblUnit36.Controls.Add(this.uctCamera29, 4, 4);
            this.tblUnit36.Controls.Add(this.uctCamera30, 5, 4);
            this.tblUnit36.Controls.Add(this.uctCamera31, 0, 5);
            this.tblUnit36.Controls.Add(this.uctCamera32, 1, 5);
            this.tblUnit36.Controls.Add(this.uctCamera33, 2, 5);
            this.tblUnit36.Controls.Add(this.uctCamera34, 3, 5);
            this.tblUnit36.Controls.Add(this.uctCamera35, 4, 5);
            this.tblUnit36.Controls.Add(this.uctCamera36, 5, 5);
            this.tblUnit36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUnit36.Location = new System.Drawing.Point(0, 0);
            this.tblUnit36.Margin = new System.Windows.Forms.Padding(0);
            this.tblUnit36.Name = "tblUnit36";
            this.tblUnit36.RowCount = 6;
            this.tblUnit36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblUnit36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblUnit36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblUnit36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblUnit36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblUnit36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblUnit36.Size = new System.Drawing.Size(338, 285);
            this.tblUnit36.TabIndex = 0;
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
            this.uctCamera01.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera02.Location = new System.Drawing.Point(58, 2);
            this.uctCamera02.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera02.Name = "uctCamera02";
            this.uctCamera02.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera03.Location = new System.Drawing.Point(114, 2);
            this.uctCamera03.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera03.Name = "uctCamera03";
            this.uctCamera03.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera04.Location = new System.Drawing.Point(170, 2);
            this.uctCamera04.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera04.Name = "uctCamera04";
            this.uctCamera04.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera05.Location = new System.Drawing.Point(226, 2);
            this.uctCamera05.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera05.Name = "uctCamera05";
            this.uctCamera05.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera06.Location = new System.Drawing.Point(282, 2);
            this.uctCamera06.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera06.Name = "uctCamera06";
            this.uctCamera06.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera07.Location = new System.Drawing.Point(2, 49);
            this.uctCamera07.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera07.Name = "uctCamera07";
            this.uctCamera07.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera08.Location = new System.Drawing.Point(58, 49);
            this.uctCamera08.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera08.Name = "uctCamera08";
            this.uctCamera08.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera09.Location = new System.Drawing.Point(114, 49);
            this.uctCamera09.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera09.Name = "uctCamera09";
            this.uctCamera09.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera10.Location = new System.Drawing.Point(170, 49);
            this.uctCamera10.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera10.Name = "uctCamera10";
            this.uctCamera10.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera11.Location = new System.Drawing.Point(226, 49);
            this.uctCamera11.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera11.Name = "uctCamera11";
            this.uctCamera11.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera12.Location = new System.Drawing.Point(282, 49);
            this.uctCamera12.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera12.Name = "uctCamera12";
            this.uctCamera12.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera13.Location = new System.Drawing.Point(2, 96);
            this.uctCamera13.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera13.Name = "uctCamera13";
            this.uctCamera13.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera14.Location = new System.Drawing.Point(58, 96);
            this.uctCamera14.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera14.Name = "uctCamera14";
            this.uctCamera14.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera15.Location = new System.Drawing.Point(114, 96);
            this.uctCamera15.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera15.Name = "uctCamera15";
            this.uctCamera15.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera16.Location = new System.Drawing.Point(170, 96);
            this.uctCamera16.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera16.Name = "uctCamera16";
            this.uctCamera16.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera17.Location = new System.Drawing.Point(226, 96);
            this.uctCamera17.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera17.Name = "uctCamera17";
            this.uctCamera17.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera18.Location = new System.Drawing.Point(282, 96);
            this.uctCamera18.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera18.Name = "uctCamera18";
            this.uctCamera18.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera19.Location = new System.Drawing.Point(2, 143);
            this.uctCamera19.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera19.Name = "uctCamera19";
            this.uctCamera19.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera20.Location = new System.Drawing.Point(58, 143);
            this.uctCamera20.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera20.Name = "uctCamera20";
            this.uctCamera20.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera21.Location = new System.Drawing.Point(114, 143);
            this.uctCamera21.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera21.Name = "uctCamera21";
            this.uctCamera21.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera22.Location = new System.Drawing.Point(170, 143);
            this.uctCamera22.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera22.Name = "uctCamera22";
            this.uctCamera22.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera23.Location = new System.Drawing.Point(226, 143);
            this.uctCamera23.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera23.Name = "uctCamera23";
            this.uctCamera23.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera24.Location = new System.Drawing.Point(282, 143);
            this.uctCamera24.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera24.Name = "uctCamera24";
            this.uctCamera24.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera25.Location = new System.Drawing.Point(2, 190);
            this.uctCamera25.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera25.Name = "uctCamera25";
            this.uctCamera25.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera26.Location = new System.Drawing.Point(58, 190);
            this.uctCamera26.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera26.Name = "uctCamera26";
            this.uctCamera26.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera27.Location = new System.Drawing.Point(114, 190);
            this.uctCamera27.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera27.Name = "uctCamera27";
            this.uctCamera27.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera28.Location = new System.Drawing.Point(170, 190);
            this.uctCamera28.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera28.Name = "uctCamera28";
            this.uctCamera28.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera29.Location = new System.Drawing.Point(226, 190);
            this.uctCamera29.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera29.Name = "uctCamera29";
            this.uctCamera29.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera30.Location = new System.Drawing.Point(282, 190);
            this.uctCamera30.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera30.Name = "uctCamera30";
            this.uctCamera30.Size = new System.Drawing.Size(54, 45);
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
            this.uctCamera31.Location = new System.Drawing.Point(2, 237);
            this.uctCamera31.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera31.Name = "uctCamera31";
            this.uctCamera31.Size = new System.Drawing.Size(54, 46);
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
            this.uctCamera32.Location = new System.Drawing.Point(58, 237);
            this.uctCamera32.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera32.Name = "uctCamera32";
            this.uctCamera32.Size = new System.Drawing.Size(54, 46);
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
            this.uctCamera33.Location = new System.Drawing.Point(114, 237);
            this.uctCamera33.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera33.Name = "uctCamera33";
            this.uctCamera33.Size = new System.Drawing.Size(54, 46);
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
            this.uctCamera34.Location = new System.Drawing.Point(170, 237);
            this.uctCamera34.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera34.Name = "uctCamera34";
            this.uctCamera34.Size = new System.Drawing.Size(54, 46);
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
            this.uctCamera35.Location = new System.Drawing.Point(226, 237);
            this.uctCamera35.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera35.Name = "uctCamera35";
            this.uctCamera35.Size = new System.Drawing.Size(54, 46);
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
            this.uctCamera36.Location = new System.Drawing.Point(282, 237);
            this.uctCamera36.Margin = new System.Windows.Forms.Padding(0);
            this.uctCamera36.Name = "uctCamera36";
            this.uctCamera36.Size = new System.Drawing.Size(54, 46);
            this.uctCamera36.TabIndex = 35;
            this.uctCamera36.DragDrop += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragDrop);
            this.uctCamera36.DragEnter += new System.Windows.Forms.DragEventHandler(this.uctCameraUnit_DragEnter);
            // 
            // MiddleItemCameraGroupUnit36
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tblUnit36);
            this.Name = "MiddleItemCameraGroupUnit36";
            this.Size = new System.Drawing.Size(338, 285);
            this.tblUnit36.ResumeLayout(false);
            this.tblUnit36.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
