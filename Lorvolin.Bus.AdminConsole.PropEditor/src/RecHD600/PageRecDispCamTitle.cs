/*
 * Builds a settings page where each camera gets one row with two editable titles, a display title
 * and an embedded title, and writes them back to the recorder property store. The constructor sets
 * the label text and hides a template row. The load handler reads the camera count from the length
 * of the display-title array, copies the template once per camera, and fills each copy from the
 * stored values by camera index. Each row's two boxes are kept as a DisplayCameraTitleInfo in
 * m_controls at that camera's index. SaveProperties validates every box first and writes all
 * values only if every check passes; until load runs, m_camCount is 0 and save writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>ディスプレイのカメラタイトル設定画面</summary>
    public class PageRecDispCamTitle : CommonPageSetup
    {
        /// <summary>
        /// Keys passed to MainApp.WordCtrl.GetWord to fetch label text in the current language;
        /// Dummy is not looked up in this class.
        /// </summary>
        protected enum WordIds
        {
            // データ未設定
            Dummy = 0,
            // カメラタイトル
            LabelCameraTitle = 2254500,
            // カメラ
            LabelCamera = 2233004,
            // 表示
            LabelDisplay = 3000008,
            // 埋め込み
            LabelEmbeddedRec = 2254501,
        }

        /// <summary>カメラ台数</summary>
        protected int m_camCount;
        /// <summary>カメラごとのコントロール一覧</summary>
        protected DisplayCameraTitleInfo[] m_controls;

        private System.ComponentModel.IContainer components = null;
        private Panel panelGroupHead;
        private Label labelCamera;
        private Label labelGroupHeadTitle;
        /// <summary>
        /// panelTitle and the controls inside it form the template row: they are never shown
        /// themselves and serve only as the source that the load handler copies for each camera.
        /// </summary>
        private Panel panelTitle;
        private LabelExt labelCameraNo;
        private Panel panelDisplay;
        private TextBoxExt txtDisplay;
        private LabelExt labelEmbeddedRec;
        private Panel panelEmbeddedRec;
        private TextBoxExt txtEmbeddedRec;
        private LabelExt labelDisplay;
        private Label labelCameraTitle;
        /// <summary>
        /// AutoScroll is on, so rows below the list's 506-pixel height can be scrolled into view;
        /// both the template and every copied row live here.
        /// </summary>
        private Panel panelCameraTitleList;

        public PageRecDispCamTitle()
        {
            // InitializeComponent must run first, because it creates the labels whose designer
            // text is overwritten on the next lines.
            InitializeComponent();
            this.labelCameraTitle.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraTitle);
            this.labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);
            this.labelDisplay.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDisplay);
            this.labelEmbeddedRec.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelEmbeddedRec);
            // The template row stays hidden. The load handler copies it once per camera, so only
            // the copies show.
            this.panelTitle.Visible = false;
        }

        /// <summary>
        /// Runs when the page loads and fills m_camCount and m_controls, which SaveProperties
        /// depends on.
        /// </summary>
        private void PageRecDispCamTitle_Load(object sender, System.EventArgs e)
        {
            //カメラ台数を現在の設定から取得する
            MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.DispCamtitleDisplay, ref m_camCount);

            //コントロールの配列を確保する
            m_controls = new DisplayCameraTitleInfo[m_camCount];

            //現在の設定からカメラタイトルを取得し、画面に表示する
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.DispCamtitleDisplay, this.txtDisplay);
            // These two calls apply the settings of property 178 and property 179 to the template
            // boxes before they are cloned, so every copied box gets the same settings.
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.DispCamtitleEmbeddedRec, this.txtEmbeddedRec);

            // This buffer is reused for both properties on every camera. Each GetValue call
            // overwrites it before it is read.
            string strTitle = String.Empty;
            // If the camera count is zero, no rows are built and both save loops do nothing.
            for (int c = 0; c < m_camCount; c++)
            {
                // The outer row panel is built by copying location, size and border from the
                // template by hand, while its children come from Clone and ClonePanel.
                Panel clonePanel = new Panel();
                // Each row sits one template height plus a 2-pixel gap below the previous one.
                // Example: with the 61-pixel template at Y=3, camera 3 (c=2) lands at Y = 2*63 + 3
                // = 129.
                clonePanel.Location = new Point(this.panelTitle.Location.X, c * (this.panelTitle.Height + 2) + this.panelTitle.Location.Y);
                clonePanel.Size = this.panelTitle.Size;
                clonePanel.BorderStyle = this.panelTitle.BorderStyle;

                // Camera numbers shown to the user start at 1, so index 0 is labelled "1",
                // replacing the template's own text.
                LabelExt clonelblcameraNo = this.labelCameraNo.Clone();
                clonelblcameraNo.Text = (c + 1).ToString();

                // Each inner panel gets its label and text box before it joins the row, matching
                // the template's panel, label, box nesting.
                Panel clonePanelDisplay = ClonePanel(this.panelDisplay);
                LabelExt cloneDisplay = this.labelDisplay.Clone();
                clonePanelDisplay.Controls.Add(cloneDisplay);
                TextBoxExt clonetxDisplay = this.txtDisplay.Clone();
                clonePanelDisplay.Controls.Add(clonetxDisplay);

                Panel clonPanelEmbeddedRec = ClonePanel(this.panelEmbeddedRec);
                LabelExt cloneEmbedded = this.labelEmbeddedRec.Clone();
                clonPanelEmbeddedRec.Controls.Add(cloneEmbedded);
                TextBoxExt clonetxEmbedded = this.txtEmbeddedRec.Clone();
                clonPanelEmbeddedRec.Controls.Add(clonetxEmbedded);

                // The row joins panelCameraTitleList only after all its children are in place, at
                // the position computed above.
                clonePanel.Controls.Add(clonelblcameraNo);
                clonePanel.Controls.Add(clonePanelDisplay);
                clonePanel.Controls.Add(clonPanelEmbeddedRec);
                this.panelCameraTitleList.Controls.Add(clonePanel);

                // Index c here is the same camera index used for GetValue and SetValue, so
                // m_controls must stay in step with the loop that builds the rows.
                m_controls[c] = new DisplayCameraTitleInfo(clonetxDisplay, clonetxEmbedded);

                // Property 178 holds the display title and 179 the embedded title, both indexed
                // per camera from 0.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.DispCamtitleDisplay, c, ref strTitle);
                clonetxDisplay.Text = strTitle;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.DispCamtitleEmbeddedRec, c, ref strTitle);
                clonetxEmbedded.Text = strTitle;
            }
        }

        /// <summary>プロパティ値を保存する処理（画面→PROP）</summary>
        public override bool SaveProperties()
        {
            // Every field is checked before any value is written. A single bad entry therefore
            // stops the save with nothing changed.
            try
            {
                // Holds the result of each CheckValue call in turn; 0 means accepted.
                int ret;

                //設定値チェック
                for (int c = 0; c < m_camCount; c++)
                {
                    // CheckValue returns 0 when the text is accepted. Any other value is an error
                    // code, and it is passed on with the offending box so that box can be
                    // reported.
                    ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.DispCamtitleDisplay, this.m_controls[c].TxtDisplay.Text);
                    // Example: if camera 2's display title passes but its embedded title fails,
                    // the throw leaves this loop and the write loop below never runs for any
                    // camera.
                    if (ret != 0)
                    {
                        throw new AdminConsoleException(ret, this.m_controls[c].TxtDisplay);
                    }
                    ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.DispCamtitleEmbeddedRec, this.m_controls[c].TxtEmbeddedRec.Text);
                    if (ret != 0)
                    {
                        throw new AdminConsoleException(ret, this.m_controls[c].TxtEmbeddedRec);
                    }
                }

                //設定値設定
                for (int c = 0; c < m_camCount; c++)
                {
                    // Writes both titles per camera with the same index order that load used to
                    // read them.
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispCamtitleDisplay, c, this.m_controls[c].TxtDisplay.Text);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispCamtitleEmbeddedRec, c, this.m_controls[c].TxtEmbeddedRec.Text);
                }

                // Reached only when every box passed its check and every value was written.
                return true;
            }
            catch (AdminConsoleException exp)
            {
                // The error is shown against the control that failed, and false tells the caller
                // the save did not happen.
                CommonControl.Error(this, exp.ErrorControl, exp.ErrorCode);
                return false;
            }
        }

        /// <summary>
        /// Disposes the components container when it is set, then lets the base class dispose the
        /// page and its child controls.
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
        /// Builds the fixed layout: the heading label, a group header with the camera column
        /// caption, and the scrolling list holding the single template row. Texts set here are
        /// replaced by the constructor's lookups, and the template's camera number "1" is replaced
        /// in every copy.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelGroupHead = new Panel();
            this.labelGroupHeadTitle = new Label();
            this.labelCamera = new Label();
            this.panelTitle = new Panel();
            this.panelEmbeddedRec = new Panel();
            this.labelEmbeddedRec = new LabelExt();
            this.txtEmbeddedRec = new TextBoxExt();
            this.panelDisplay = new Panel();
            this.txtDisplay = new TextBoxExt();
            this.labelDisplay = new LabelExt();
            this.labelCameraNo = new LabelExt();
            this.labelCameraTitle = new Label();
            this.panelCameraTitleList = new Panel();
            this.panelGroupHead.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelEmbeddedRec.SuspendLayout();
            this.panelDisplay.SuspendLayout();
            this.panelCameraTitleList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGroupHead
            // 
            this.panelGroupHead.BackColor = MainApp.SettingColor;
            this.panelGroupHead.Controls.Add(this.labelGroupHeadTitle);
            this.panelGroupHead.Controls.Add(this.labelCamera);
            this.panelGroupHead.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelGroupHead.Location = new Point(18, 54);
            this.panelGroupHead.Name = "panelGroupHead";
            this.panelGroupHead.Size = new Size(662, 32);
            this.panelGroupHead.TabIndex = 1;
            // 
            // labelGroupHeadTitle
            // 
            this.labelGroupHeadTitle.BackColor = MainApp.TitleColor;
            this.labelGroupHeadTitle.Dock = DockStyle.Right;
            this.labelGroupHeadTitle.ForeColor = Color.White;
            this.labelGroupHeadTitle.Location = new Point(109, 0);
            this.labelGroupHeadTitle.Name = "labelGroupHeadTitle";
            this.labelGroupHeadTitle.Padding = new Padding(13, 0, 5, 0);
            this.labelGroupHeadTitle.Size = new Size(553, 32);
            this.labelGroupHeadTitle.TabIndex = 1;
            this.labelGroupHeadTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCamera
            // 
            this.labelCamera.BackColor = MainApp.TitleColor;
            this.labelCamera.Dock = DockStyle.Left;
            this.labelCamera.ForeColor = Color.White;
            this.labelCamera.Location = new Point(0, 0);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Padding = new Padding(13, 0, 5, 0);
            this.labelCamera.Size = new Size(107, 32);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "カメラ";
            this.labelCamera.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.panelEmbeddedRec);
            this.panelTitle.Controls.Add(this.panelDisplay);
            this.panelTitle.Controls.Add(this.labelCameraNo);
            this.panelTitle.Location = new Point(2, 3);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(663, 61);
            this.panelTitle.TabIndex = 0;
            // 
            // panelEmbeddedRec
            // 
            this.panelEmbeddedRec.BackColor = MainApp.SettingColor;
            this.panelEmbeddedRec.Controls.Add(this.labelEmbeddedRec);
            this.panelEmbeddedRec.Controls.Add(this.txtEmbeddedRec);
            this.panelEmbeddedRec.Location = new Point(108, 31);
            this.panelEmbeddedRec.Name = "panelEmbeddedRec";
            this.panelEmbeddedRec.Size = new Size(554, 30);
            this.panelEmbeddedRec.TabIndex = 2;
            // 
            // labelEmbeddedRec
            // 
            this.labelEmbeddedRec.BackColor = MainApp.TitleColor;
            this.labelEmbeddedRec.Dock = DockStyle.Left;
            this.labelEmbeddedRec.ForeColor = Color.White;
            this.labelEmbeddedRec.Location = new Point(0, 0);
            this.labelEmbeddedRec.Name = "labelEmbeddedRec";
            this.labelEmbeddedRec.Padding = new Padding(13, 0, 5, 0);
            this.labelEmbeddedRec.Size = new Size(132, 30);
            this.labelEmbeddedRec.TabIndex = 0;
            this.labelEmbeddedRec.Text = "埋め込み";
            this.labelEmbeddedRec.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtEmbeddedRec
            // 
            this.txtEmbeddedRec.EnableCopyPaste = true;
            this.txtEmbeddedRec.LimitedMode = true;
            this.txtEmbeddedRec.Location = new Point(139, 5);
            this.txtEmbeddedRec.Name = "txtEmbeddedRec";
            this.txtEmbeddedRec.Size = new Size(290, 20);
            this.txtEmbeddedRec.TabIndex = 1;
            this.txtEmbeddedRec.ValidCharcters = "";
            // 
            // panelDisplay
            // 
            this.panelDisplay.BackColor = MainApp.SettingColor;
            this.panelDisplay.Controls.Add(this.txtDisplay);
            this.panelDisplay.Controls.Add(this.labelDisplay);
            this.panelDisplay.Location = new Point(108, 0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new Size(554, 30);
            this.panelDisplay.TabIndex = 1;
            // 
            // txtDisplay
            // 
            this.txtDisplay.EnableCopyPaste = true;
            this.txtDisplay.LimitedMode = true;
            this.txtDisplay.Location = new Point(140, 5);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.Size = new Size(290, 20);
            this.txtDisplay.TabIndex = 1;
            this.txtDisplay.ValidCharcters = "";
            // 
            // labelDisplay
            // 
            this.labelDisplay.BackColor = MainApp.TitleColor;
            this.labelDisplay.Dock = DockStyle.Left;
            this.labelDisplay.ForeColor = Color.White;
            this.labelDisplay.Location = new Point(0, 0);
            this.labelDisplay.Name = "labelDisplay";
            this.labelDisplay.Padding = new Padding(13, 0, 5, 0);
            this.labelDisplay.Size = new Size(132, 30);
            this.labelDisplay.TabIndex = 0;
            this.labelDisplay.Text = "表示";
            this.labelDisplay.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCameraNo
            // 
            this.labelCameraNo.BackColor = MainApp.TitleColor;
            this.labelCameraNo.Dock = DockStyle.Left;
            this.labelCameraNo.ForeColor = Color.White;
            this.labelCameraNo.Location = new Point(0, 0);
            this.labelCameraNo.Name = "labelCameraNo";
            this.labelCameraNo.Padding = new Padding(13, 0, 5, 0);
            this.labelCameraNo.Size = new Size(107, 61);
            this.labelCameraNo.TabIndex = 0;
            this.labelCameraNo.Text = "1";
            this.labelCameraNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelCameraTitle
            // 
            this.labelCameraTitle.BackColor = MainApp.TitleColor;
            this.labelCameraTitle.ForeColor = Color.White;
            this.labelCameraTitle.Location = new Point(18, 20);
            this.labelCameraTitle.Name = "labelCameraTitle";
            this.labelCameraTitle.Padding = new Padding(13, 0, 5, 0);
            this.labelCameraTitle.Size = new Size(662, 32);
            this.labelCameraTitle.TabIndex = 0;
            this.labelCameraTitle.Text = "カメラタイトル設定";
            this.labelCameraTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelCameraTitleList
            // 
            this.panelCameraTitleList.AutoScroll = true;
            this.panelCameraTitleList.Controls.Add(this.panelTitle);
            this.panelCameraTitleList.Location = new Point(17, 85);
            this.panelCameraTitleList.Name = "panelCameraTitleList";
            this.panelCameraTitleList.Size = new Size(687, 506);
            this.panelCameraTitleList.TabIndex = 2;
            // 
            // PageRecDispCamTitle
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelCameraTitleList);
            this.Controls.Add(this.labelCameraTitle);
            this.Controls.Add(this.panelGroupHead);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecDispCamTitle";
            this.Load += new System.EventHandler(this.PageRecDispCamTitle_Load);
            this.panelGroupHead.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelEmbeddedRec.ResumeLayout(false);
            this.panelEmbeddedRec.PerformLayout();
            this.panelDisplay.ResumeLayout(false);
            this.panelDisplay.PerformLayout();
            this.panelCameraTitleList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>コントロールの定義情報(クラス)</summary>
    public class DisplayCameraTitleInfo
    {
        /// <summary>カメラタイトル入力欄</summary>
        private TextBoxExt m_txtDisplay;
        /// <summary>
        /// Box for the embedded title of the same camera row as m_txtDisplay.
        /// </summary>
        private TextBoxExt m_txEmbeddedRec;

        public TextBoxExt TxtDisplay
        {
            get { return m_txtDisplay; }
            set { m_txtDisplay = value; }
        }

        public TextBoxExt TxtEmbeddedRec
        {
            get { return m_txEmbeddedRec; }
            set { m_txEmbeddedRec = value; }
        }

        /// <summary>
        /// Leaves both boxes null; both properties must be set before SaveProperties reads their
        /// Text.
        /// </summary>
        public DisplayCameraTitleInfo()
        {
        }

        /// <summary>
        /// This holds the two title boxes of one camera row, in display then embedded order.
        /// </summary>
        public DisplayCameraTitleInfo(TextBoxExt txDisp, TextBoxExt txEmbeddedRec)
        {
            m_txtDisplay = txDisp;
            m_txEmbeddedRec = txEmbeddedRec;
        }
    }
}
