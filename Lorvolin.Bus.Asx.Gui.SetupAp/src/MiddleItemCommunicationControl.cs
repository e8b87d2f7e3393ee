/*
 * Provides a settings tab for one controller record: a use flag shown as ON/OFF radio buttons and
 * an address shown in a text box. On Load it reads the stored ControllerSettingModel through
 * SettingSystemSetting and copies it to the screen. The Set button first rejects general users,
 * then validates the address, and only after both pass builds a new model and passes it back to
 * SettingSystemSetting for update. The loaded model is kept in a field between Load and Set so its
 * ManagementSeq can go into the saved record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中間項目コントロール設定コントロール
    /// </summary>
    public class MiddleItemCommunicationControl : MiddleItemBase
    {
        // 文字列リソースマネージャー
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCommunicationControl).Assembly);

        // 機能：システム設定クラス
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        // 監視操作設定モデル
        private ControllerSettingModel _controlerInfo = new ControllerSettingModel();

        #region -- 初期化処理

        /// <summary>
        /// 中間項目コントロール設定コントロールコンストラクタ
        /// </summary>
        public MiddleItemCommunicationControl()
        {
            // The designer sets ON as checked before any data is loaded, so the address box starts
            // enabled until Load applies the stored flag.
            InitializeComponent();

            // タイトル
            this.TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_CONTROL");
        }

        #endregion

        #region -- イベントハンドラ

        /// <summary>
        /// 中間項目コントロール設定 Load
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void MiddleItemCommunicationControl_Load(object sender, EventArgs e)
        {
            // 監視操作設定情報取得 
            this.GetCommunicationControlerInfo();
            // 監視操作設定情報設定 
            this.DispCommunicationControlerInfo();
        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // システム管理者権限
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // 権限チェックエラー
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                // 処理終了
                return;
            }

            // 入力チェック
            if (!this.CheckCommunicationControlerInfo())
            {
                // 入力エラー

                // エラーメッセージ表示
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // 処理終了
                return;
            }

            // 監視操作設定
            ControllerSettingModel controlerInfo = this.SetCommunicationControlerInfo();
            // 監視操作更新
            this._sysSetting.UpdateControllerInfo(controlerInfo);
        }

        /// <summary>
        /// ラジオボタン(有効、無効)のチェックが変更されたイベントハンドラです。<br />
        /// </summary>
        /// <param name="sender">このイベントを発生させたラジオボタン</param>
        /// <param name="e">イベントデータ</param>
        private void rdoComPort_CheckedChanged(object sender, System.EventArgs e)
        {
            // 自局IPアドレスのテキストボックスの入力可否設定
            this.txtIpAddress.Enabled = this.rdoComPortOn.Checked;
        }

        #endregion

        #region -- 内部メソッド

        /// <summary>
        /// 監視操作設定情報取得
        /// </summary>
        private void GetCommunicationControlerInfo()
        {
            // 監視操作設定情報取得
            this._sysSetting.GetControllerInfo(out this._controlerInfo);
        }

        /// <summary>
        /// 監視操作設定情報設定
        /// </summary>
        private void DispCommunicationControlerInfo()
        {
            // ラジオボタン設定
            this.rdoComPortOn.Checked = this._controlerInfo.ControlUseFlag;
            // Both buttons are set explicitly from one flag; each change raises
            // rdoComPort_CheckedChanged, which keeps the address box enabled only when ON is
            // selected.
            this.rdoComPortOff.Checked = !this._controlerInfo.ControlUseFlag;

            // IPアドレス設定
            this.txtIpAddress.Text = this._controlerInfo.ComportNo;
        }

        /// <summary>
        /// 監視操作設定情報入力チェック
        /// </summary>
        /// <returns>true:入力値正常 false：入力値エラー</returns>
        private bool CheckCommunicationControlerInfo()
        {
            // The check runs whether ON or OFF is selected, so a disabled but invalid address
            // still blocks saving.
            bool ret = true;

            // 入力チェック
            CheckProxyAddress checkData = new CheckProxyAddress(this.txtIpAddress.Text, 0, 255);

            // IPアドレスに不要なゼロを削除
            string str = null;
            // The zero-trimmed text is written back before CheckInputData so the operator sees the
            // address in the form that was validated and that SetCommunicationControlerInfo will
            // later save from the text box.
            if (checkData.eliminateZero(ref str))
            {
                // ゼロが削除された場合は表示も変更する
                this.txtIpAddress.Text = str;
            }

            // CheckInputData runs on the same checkData object that was built from the original
            // text, with 0 and 255 as the range given to the constructor; the red background stays
            // until a later check passes.
            if (!checkData.CheckInputData())
            {
                // NGの場合は背景色赤
                ret = false;
                // Load never touches BackColor, so once the check paints the box red it stays red,
                // even while disabled under OFF, until a later Set click passes the check.
                this.txtIpAddress.BackColor = Color.Red;
            }
            else
            {
                // OKの場合で元背景色が赤だったら戻す
                if (this.txtIpAddress.BackColor.Equals(Color.Red))
                {
                    // The background is reset only when it is exactly red, so any other background
                    // colour set elsewhere is left as it is.
                    this.txtIpAddress.BackColor = SystemColors.Window;
                }
            }

            // A false result makes btnSet_Click show the input-error message and return before
            // anything is built or updated.
            return (ret);
        }

        /// <summary>
        /// 監視操作設定設定クラス作成
        /// </summary>
        /// <returns>監視操作設定モデル</returns>
        private ControllerSettingModel SetCommunicationControlerInfo()
        {
            // A fresh model is filled rather than the loaded _controlerInfo being changed; only
            // ManagementSeq is carried over from the loaded record, and the other fields come from
            // the screen.
            ControllerSettingModel controlerInfo = new ControllerSettingModel();

            // 設定クラスにセット
            // 管理SEQ
            controlerInfo.ManagementSeq = this._controlerInfo.ManagementSeq;
            
            // 使用の有無
            controlerInfo.ControlUseFlag = this.rdoComPortOn.Checked;
            
            // ホストアドレス
            controlerInfo.ComportNo = this.txtIpAddress.Text;

            // The address is taken straight from the text box, so it carries any zero trimming
            // done during the check that came before.
            return (controlerInfo);
        }
        #endregion

        #region 自動生成コードのため変更作業不要

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, not from a finalizer, so managed
            // objects are released only on that path and the designer container only if it exists.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes every component registered in it.
                components.Dispose();
            }
            // _sysSetting is created by this control's field initializer, so this control releases
            // it here; after disposal neither Load nor btnSet_Click can use it.
            if (disposing)
            {
                // _sysSetting is disposed whenever managed resources are released, whether or not
                // the designer components exist.
                _sysSetting.Dispose();
            }
            // The base class is disposed last, after this control's own resources, on both the
            // explicit and finalizer paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-row table: row 0 holds the "使用" label and the ON/OFF radio buttons, and row
        /// 1 holds the "アドレス" label and the address text box, with the Set button below the table.
        /// Both radio buttons share rdoComPort_CheckedChanged. Load is wired here, so stored data
        /// replaces the designer defaults when the control is first loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblComPortNo = new System.Windows.Forms.Label();
            this.lblComPort = new System.Windows.Forms.Label();
            this.pnlComPortNo = new System.Windows.Forms.Panel();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.pnlComPort = new System.Windows.Forms.Panel();
            this.rdoComPortOff = new System.Windows.Forms.RadioButton();
            this.rdoComPortOn = new System.Windows.Forms.RadioButton();
            this.tblMain.SuspendLayout();
            this.pnlComPortNo.SuspendLayout();
            this.pnlComPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Location = new System.Drawing.Point(332, 112);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 25);
            this.btnSet.TabIndex = 24;
            this.btnSet.Text = "設定";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.Controls.Add(this.lblComPortNo, 0, 1);
            this.tblMain.Controls.Add(this.lblComPort, 0, 0);
            this.tblMain.Controls.Add(this.pnlComPortNo, 1, 1);
            this.tblMain.Controls.Add(this.pnlComPort, 1, 0);
            this.tblMain.Location = new System.Drawing.Point(22, 20);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(700, 80);
            this.tblMain.TabIndex = 23;
            // 
            // lblComPortNo
            // 
            this.lblComPortNo.AutoSize = true;
            this.lblComPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblComPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComPortNo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComPortNo.ForeColor = System.Drawing.Color.White;
            this.lblComPortNo.Location = new System.Drawing.Point(1, 41);
            this.lblComPortNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblComPortNo.Name = "lblComPortNo";
            this.lblComPortNo.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblComPortNo.Size = new System.Drawing.Size(248, 38);
            this.lblComPortNo.TabIndex = 0;
            this.lblComPortNo.Text = "アドレス";
            this.lblComPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComPort
            // 
            this.lblComPort.AutoEllipsis = true;
            this.lblComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblComPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComPort.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComPort.ForeColor = System.Drawing.Color.White;
            this.lblComPort.Location = new System.Drawing.Point(1, 1);
            this.lblComPort.Margin = new System.Windows.Forms.Padding(1);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblComPort.Size = new System.Drawing.Size(248, 38);
            this.lblComPort.TabIndex = 0;
            this.lblComPort.Text = "使用";
            this.lblComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlComPortNo
            // 
            this.pnlComPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlComPortNo.Controls.Add(this.txtIpAddress);
            this.pnlComPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComPortNo.Location = new System.Drawing.Point(251, 41);
            this.pnlComPortNo.Margin = new System.Windows.Forms.Padding(1);
            this.pnlComPortNo.Name = "pnlComPortNo";
            this.pnlComPortNo.Size = new System.Drawing.Size(448, 38);
            this.pnlComPortNo.TabIndex = 5;
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));this.txtIpAddress.Location = new System.Drawing.Point(20, 10);
            this.txtIpAddress.MaxLength = 255;
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Size = new System.Drawing.Size(251, 19);
            this.txtIpAddress.TabIndex = 2;
            // 
            // pnlComPort
            // 
            this.pnlComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlComPort.Controls.Add(this.rdoComPortOff);
            this.pnlComPort.Controls.Add(this.rdoComPortOn);
            this.pnlComPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComPort.Location = new System.Drawing.Point(251, 1);
            this.pnlComPort.Margin = new System.Windows.Forms.Padding(1);
            this.pnlComPort.Name = "pnlComPort";
            this.pnlComPort.Size = new System.Drawing.Size(448, 38);
            this.pnlComPort.TabIndex = 4;
            // 
            // rdoComPortOff
            // 
            this.rdoComPortOff.AutoSize = true;
            this.rdoComPortOff.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));this.rdoComPortOff.ForeColor = System.Drawing.Color.Black;
            this.rdoComPortOff.Location = new System.Drawing.Point(105, 13);
            this.rdoComPortOff.Name = "rdoComPortOff";
            this.rdoComPortOff.Size = new System.Drawing.Size(45, 16);
            this.rdoComPortOff.TabIndex = 1;
            this.rdoComPortOff.Text = "OFF";
            this.rdoComPortOff.UseVisualStyleBackColor = true;
            this.rdoComPortOff.CheckedChanged += new System.EventHandler(this.rdoComPort_CheckedChanged);
            // 
            // rdoComPortOn
            // 
            this.rdoComPortOn.AutoSize = true;
            this.rdoComPortOn.Checked = true;
            this.rdoComPortOn.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));this.rdoComPortOn.ForeColor = System.Drawing.Color.Black;
            this.rdoComPortOn.Location = new System.Drawing.Point(20, 13);
            this.rdoComPortOn.Name = "rdoComPortOn";
            this.rdoComPortOn.Size = new System.Drawing.Size(39, 16);
            this.rdoComPortOn.TabIndex = 0;
            this.rdoComPortOn.TabStop = true;
            this.rdoComPortOn.Text = "ON";
            this.rdoComPortOn.UseVisualStyleBackColor = true;
            this.rdoComPortOn.CheckedChanged += new System.EventHandler(this.rdoComPort_CheckedChanged);
            // 
            // MiddleItemCommunicationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCommunicationControl";
            this.Size = new System.Drawing.Size(745, 154);
            this.Load += new System.EventHandler(this.MiddleItemCommunicationControl_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlComPortNo.ResumeLayout(false);
            this.pnlComPortNo.PerformLayout();
            this.pnlComPort.ResumeLayout(false);
            this.pnlComPort.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container that Dispose releases only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Wired to btnSet_Click, the only handler here that writes settings back.
        /// </summary>
        private System.Windows.Forms.Button btnSet;
        /// <summary>
        /// Two fixed 40-pixel rows, with a 250-pixel label column on the left and a value column on
        /// the right.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblComPortNo;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Panel pnlComPortNo;
        private System.Windows.Forms.Panel pnlComPort;
        /// <summary>
        /// Shares pnlComPort with rdoComPortOn, so WinForms keeps the two mutually exclusive;
        /// switching raises CheckedChanged on both buttons, and the handler gives the same result
        /// each time because it reads only rdoComPortOn.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoComPortOff;
        /// <summary>
        /// Checked by the designer and stored as ControlUseFlag; its state alone decides whether
        /// the address box is enabled.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoComPortOn;
        /// <summary>
        /// Holds ComportNo. Its text may be rewritten with zeros trimmed during the check, it turns
        /// red when the check fails, it is enabled only while ON is checked, and it accepts up to
        /// 255 characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtIpAddress;
        #endregion

    }
}
