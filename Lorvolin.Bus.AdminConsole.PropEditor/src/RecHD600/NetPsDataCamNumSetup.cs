/*
 * Lets the user set one camera number per camera port on a working copy of the recorder settings.
 * The constructor takes that copy from MainApp.PropRec.Copy(). The load handler reads the port
 * count for property 325, then builds one row per port by cloning a hidden template row, filling
 * each text box from the copy. Save runs CheckProperties over every row, then SaveProperties
 * writes each number into the copy by port index, and the caller reads the result through PropRec
 * after an OK result. Cancel closes through the button's designer DialogResult without writing
 * anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 普通紙データ送信カメラ設定クラス
    /// </summary>
    public class NetPsDataCamNumSetup : CommonForm
    {
        /// <summary> 普通紙データ送信カメラ番号のプロパティ番号 </summary>
        private const int PropNoPsDataSendCamNo = 325;

        // メンバ変数
        /// <summary>
        /// カメラ番号コントロールリスト
        /// </summary>
        TextBoxExt[] m_controls;

        /// <summary>
        /// 録画装置設定情報
        /// </summary>
        private RecProperties m_recorderProperty;

        /// <summary>
        /// カメラ数
        /// </summary>
        private int m_cameraPortCount = 0;

        /// <summary> デザイナ コンポーネント </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// panelCamera, with its port label, inner panel and text box, is a hidden template that
        /// the load handler clones once per port row.
        /// </summary>
        private Panel panelCamList;
        private Panel panelCamera;
        private TextBoxExt txtCameraNo;
        private LabelExt labelCameraPort;
        private Panel panelTitle;
        private LabelExt labelCameraNo;
        private LabelExt labelCamera;
        private Button btnCancel;
        private Button btnSave;
        private Panel panelCameraNo;

        /// <summary>
        /// プロパティ
        /// </summary>
        public RecProperties PropRec
        {
            // Returns the working copy made in the constructor; the per-port values are read,
            // checked and saved through it rather than through MainApp.PropRec.
            get
            {
                return m_recorderProperty;
            }
        }

        /// <summary>
        /// モニター
        /// </summary>
        private enum Monitor			// モニター番号 
        {
            No1,						// モニター1
            No2,						// モニター2
            Max,						// Max
        }

        /// <summary> 画面プロパティ </summary>
        protected enum WordIds
        {
            /// <summary>ダミー</summary>
            Dummy = 0,

            /// <summary>普通紙データ送信カメラ番号設定</summary>
            Title = 2255208,

            /// <summary>CAM PORT</summary>
            LabelCameraPort = 2255800,

            /// <summary>カメラ番号</summary>
            LabelCameraNo = 2255801,

            /// <summary>設定保存</summary>
            ButtonSave = 3000003,

            /// <summary>キャンセル</summary>
            lblBtnCancel = 110200041
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetPsDataCamNumSetup()
        {
            InitializeComponent();
            // 単語ID（メワード）
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);                  // 設定
            // The port caption goes on the column heading labelCamera, not on the per-row template
            // label, which the load handler numbers instead.
            labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraPort);
            labelCameraNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraNo);
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            // The template row stays hidden; only the clones built in the load handler are shown.
            panelCamera.Visible = false;

            // 編集情報作成
            m_recorderProperty = MainApp.PropRec.Copy();
        }

        // イベントハンドラ
        #region イベントハンドラ

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NetPsDataCamNumSetup_Load(object sender, EventArgs e)
        {
            //パネル数
            m_cameraPortCount = 0;
            // The port count is the array length of property 325 in MainApp.PropRec. A nonzero
            // error code aborts loading with an AdminConsoleException raised out of the handler.
            int ErrCode = MainApp.PropRec.GetArrayLength(PropNoPsDataSendCamNo, ref m_cameraPortCount);
            if (ErrCode != 0)
            {
                throw new AdminConsoleException(-1);
            }

            //カメラ番号入力テキストボックスを作成
            m_controls = new TextBoxExt[m_cameraPortCount];
            // Limits for property 325 are applied to the template text box, which every row's text
            // box is cloned from.
            CommonControl.SetTextProperty(PropNoPsDataSendCamNo, txtCameraNo);
            int camNo = 0;
            for (int i = 0; i < m_cameraPortCount; i++)
            {
                Panel panel = new Panel();
                // Rows stack down from the template position with a 1-pixel gap: the template sits
                // at Y 36 and is 29 high, so row 0 lands at 36, row 1 at 66 and row 2 at 96.
                panel.Location = new Point(panelCamera.Location.X, (i * (panelCamera.Height + 1)) + panelCamera.Location.Y);
                panel.Size = panelCamera.Size;
                panel.BorderStyle = panelCamera.BorderStyle;

                LabelExt labelCamPortNum = labelCameraPort.Clone();
                // Port labels are one-based, so row index 0 shows 1.
                labelCamPortNum.Text = (i + 1).ToString();

                Panel panelNum = base.ClonePanel(panelCameraNo);

                TextBoxExt control = txtCameraNo.Clone();
                panelNum.Controls.Add(control);
                // Each row is filled from the working copy at its own index; camNo is reused
                // across iterations.
                PropRec.GetValue(PropNoPsDataSendCamNo, i, ref camNo);
                control.Text = camNo.ToString();

                panel.Controls.Add(labelCamPortNum);
                panel.Controls.Add(panelNum);
                panelCamList.Controls.Add(panel);

                // m_controls keeps the text boxes in port order, so element i in the check and
                // save loops maps to element i of property 325.
                m_controls[i] = control;
            }
        }

        /// <summary>
        /// プロパティをチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckProperties()
        {
            int errCode = 0;
            int intCamNo = 0;
            int camCount = m_controls.Length;
            try
            {
                // The loop stops at the first row that fails to parse or fails the property check.
                // The thrown exception carries that row's text box, so the error is shown against
                // it.
                for (int i = 0; i < camCount; i++)
                {
                    //パラメータのチェック
                    if (!int.TryParse(m_controls[i].Text, out intCamNo))
                    {
                        // 必要な入力が漏れている場合
                        throw new AdminConsoleException(-1, m_controls[i]);
                    }
                    errCode = PropRec.CheckValue(PropNoPsDataSendCamNo, intCamNo);
                    if (errCode != 0)
                    {
                        // 値が不正な場合
                        throw new AdminConsoleException(-1, m_controls[i]);
                    }
                }
            }
            catch (AdminConsoleException ex)
            {
                CommonControl.Error(this, ex.ErrorControl, ex.ErrorCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// プロパティをキャッシュに保存
        /// </summary>
        private void SaveProperties()
        {
            int intCamNo = 0;
            int camCount = m_controls.Length;
            for (int i = 0; i < camCount; i++)
            {
                // CheckProperties has already parsed every entry, because btnSave_Click runs it
                // first. Each number is then stored at its port's index in the working copy.
                int.TryParse(m_controls[i].Text, out intCamNo);
                PropRec.SetValue(PropNoPsDataSendCamNo, i, intCamNo);
            }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The designer gives btnSave DialogResult.OK, which would close the dialog on any
            // click. Clearing it first keeps the dialog open when the check fails, and OK is set
            // again only after saving.
            this.DialogResult = DialogResult.None;

            //プロパティのチェック
            if (!CheckProperties())
            {
                return;
            }

            // プロパティの保存
            SaveProperties();

            //OK
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on an explicit dispose, and the base form then
            // releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の部品を初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCamList = new Panel();
            this.panelCamera = new Panel();
            this.panelCameraNo = new Panel();
            this.txtCameraNo = new TextBoxExt();
            this.labelCameraPort = new LabelExt();
            this.panelTitle = new Panel();
            this.labelCameraNo = new LabelExt();
            this.labelCamera = new LabelExt();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.panelCamList.SuspendLayout();
            this.panelCamera.SuspendLayout();
            this.panelCameraNo.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCamList
            // 
            this.panelCamList.BackColor = MainApp.SettingColor;
            this.panelCamList.Controls.Add(this.panelCamera);
            this.panelCamList.Controls.Add(this.panelTitle);
            this.panelCamList.Location = new Point(18, 20);
            this.panelCamList.Name = "panelCamList";
            this.panelCamList.Size = new Size(399, 517);
            this.panelCamList.TabIndex = 0;
            // 
            // panelCamera
            // 
            this.panelCamera.BackColor = MainApp.SettingColor;
            this.panelCamera.Controls.Add(this.panelCameraNo);
            this.panelCamera.Controls.Add(this.labelCameraPort);
            this.panelCamera.Location = new Point(2, 36);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new Size(395, 29);
            this.panelCamera.TabIndex = 1;
            // 
            // panelCameraNo
            // 
            this.panelCameraNo.BackColor = MainApp.SettingColor;
            this.panelCameraNo.Controls.Add(this.txtCameraNo);
            this.panelCameraNo.Location = new Point(133, 1);
            this.panelCameraNo.Name = "panelCameraNo";
            this.panelCameraNo.Size = new Size(263, 29);
            this.panelCameraNo.TabIndex = 1;
            // 
            // txtCameraNo
            // 
            this.txtCameraNo.EnableCopyPaste = true;
            this.txtCameraNo.LimitedMode = true;
            this.txtCameraNo.Location = new Point(90, 5);
            this.txtCameraNo.Name = "txtCameraNo";
            this.txtCameraNo.Size = new Size(76, 20);
            this.txtCameraNo.TabIndex = 0;
            this.txtCameraNo.ValidCharcters = "";
            // 
            // labelCameraPort
            // 
            this.labelCameraPort.BackColor = MainApp.TitleColor;
            this.labelCameraPort.Dock = DockStyle.Left;
            this.labelCameraPort.ForeColor = Color.White;
            this.labelCameraPort.Location = new Point(0, 0);
            this.labelCameraPort.Name = "labelCameraPort";
            this.labelCameraPort.Padding = new Padding(5, 0, 5, 0);
            this.labelCameraPort.Size = new Size(131, 29);
            this.labelCameraPort.TabIndex = 0;
            this.labelCameraPort.Text = "1";
            this.labelCameraPort.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelCameraNo);
            this.panelTitle.Controls.Add(this.labelCamera);
            this.panelTitle.Location = new Point(2, 1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(396, 34);
            this.panelTitle.TabIndex = 0;
            // 
            // labelCameraNo
            // 
            this.labelCameraNo.BackColor = MainApp.TitleColor;
            this.labelCameraNo.ForeColor = Color.White;
            this.labelCameraNo.Location = new Point(133, 0);
            this.labelCameraNo.Margin = new Padding(0);
            this.labelCameraNo.Name = "labelCameraNo";
            this.labelCameraNo.Size = new Size(262, 34);
            this.labelCameraNo.TabIndex = 1;
            this.labelCameraNo.Text = "カメラ番号";
            this.labelCameraNo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.BackColor = MainApp.TitleColor;
            this.labelCamera.Dock = DockStyle.Left;
            this.labelCamera.ForeColor = Color.White;
            this.labelCamera.Location = new Point(0, 0);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new Size(131, 34);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "CAM PORT";
            this.labelCamera.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(330, 551);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(87, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.Location = new Point(235, 551);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // NetPsDataCamNumSetup
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new Size(432, 592);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelCamList);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "NetPsDataCamNumSetup";
            this.Load += new EventHandler(this.NetPsDataCamNumSetup_Load);
            this.panelCamList.ResumeLayout(false);
            this.panelCamera.ResumeLayout(false);
            this.panelCameraNo.ResumeLayout(false);
            this.panelCameraNo.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
