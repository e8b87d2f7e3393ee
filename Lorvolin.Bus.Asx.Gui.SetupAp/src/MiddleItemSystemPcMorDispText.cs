/*
 * Lets an administrator switch the PcMor text display on or off and choose one of six positions
 * for it. The constructor applies the designer layout, then overrides sizes, positions and texts
 * from code and the string resources. Load gets a DispTextSettingModel from a new DispTextSetting,
 * fills the position list, selects the stored index and checks the matching radio button. Through
 * rdoDispText_CheckedChanged that enables or disables the position box. The apply button refuses
 * General administrators and otherwise writes the current index and On state back through
 * UpdatePcMorDispTextSetting.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Panel that switches the on-screen text overlay on or off and sets its position. Only
    /// non-Normal administrators can save changes.
    /// </summary>
    public class MiddleItemSystemPcMorDispText : MiddleItemBase
    {
        /// <summary>
        /// リソースマネージャ（論理名解決）
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemUserAdmin).Assembly);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemSystemPcMorDispText()
        {
            // Creates the controls and applies the resx values, including label and radio texts
            // that are replaced further down.
            InitializeComponent();

            //こんな実装は本来まずいが
            //このパネルの初期起動する機会は少ないと判断した
            //また、対応元との差分が2行であり最小限で対応できる

            //リソースファイルを読み込んだ後にサイズを変更する
            lblPcMorText.Location = new Point(22, 12);
            // These values overwrite sizes and positions after InitializeComponent has applied the
            // resource file. Moving them before InitializeComponent would let the resources win.
            tableLayoutPanel1.RowStyles[0].Height = 48;
            tableLayoutPanel1.RowStyles[1].Height = 48;
            // Two rows of 48 fit inside this height of 100, leaving 4 pixels.
            tableLayoutPanel1.Height = 100;
            // With its top at y = 51 and a height of 100, the table ends at y = 151, above the
            // button placed next at y = 168.
            tableLayoutPanel1.Location = new Point(22,51);
            btnPcMorDispTextSte.Location = new Point(332, 168);

            //リソースから情報取得
            this.TabName = _resourceManager.GetString(
                                        "UI_TEXT_SYSTEM_PCMOR_DISP_TEXT_TITLE");

            // Label and radio texts are replaced from the string resources after layout, so the
            // designer resource values for these texts are not what is shown.
            this.lblPcMorText.Text = _resourceManager.GetString(
                                        "UI_TEXT_SYSTEM_PCMOR_VISIBILITY_ENHANCEMENT_TITLE");
            // lblPcMorDispText labels row 0, which holds the on/off radios, and label2 labels row
            // 1, which holds the position box, matching their cells in InitializeComponent.
            this.lblPcMorDispText.Text = _resourceManager.GetString(
                                        "UI_TEXT_SYSTEM_DISP_TEXT_10");
            this.label2.Text = _resourceManager.GetString(
                                        "UI_TEXT_SYSTEM_DISP_TEXT_01");
            this.rdoPcMorDispTextOn.Text = _resourceManager.GetString(
                                        "UI_TEXT_SYSTEM_DISP_TEXT_ON");
            this.rdoPcMorDispTextOff.Text = _resourceManager.GetString(
                                        "UI_TEXT_SYSTEM_DISP_TEXT_OFF");
        }

        /// <summary>
        /// 読み込み時に発生するイベントです。
        /// </summary>
        private void MiddleItemSystemPcMorDispText_Load(object sender, EventArgs e)
        {
            //ロジッククラスを呼び出し
            DispTextSetting setting = new DispTextSetting();

            //Model
            DispTextSettingModel model = new DispTextSettingModel();

            //ロジック呼び出し
            setting.GetPcMorDispTextSetting(out model);

            //コンボボックスの初期化
            GetResources();

            //表示データをフォームブレードに設定
            cboPcMorDispPosition.SelectedIndex = model.PcMorDispTextPosition;

            //ON
            if (model.PcMorDispTextFlag)
            {
                // Setting Checked raises rdoDispText_CheckedChanged, which enables or disables the
                // position box to match.
                rdoPcMorDispTextOn.Checked = true;
            }
            //OFF
            else
            {
                // Neither radio button is checked by the designer code, so checking Off here still
                // changes its state, raises CheckedChanged and disables the position box.
                rdoPcMorDispTextOff.Checked = true;
            }
        }

        /// <summary>
        /// 適用ボタンをクリックした際に発生します。
        /// </summary>
        private void btnDispTextSte_Click(object sender, System.EventArgs e)
        {
            //Model
            DispTextSettingModel model = new DispTextSettingModel();
            //ロジッククラスをインスタンス化
            DispTextSetting setting = new DispTextSetting();

            // The cursor is saved before the permission check, so both the refusal path and the
            // save path restore it.
            Cursor cBefore = Cursor.Current;
            //砂時計表示ON
            Cursor.Current = Cursors.WaitCursor;

            //権限チェック
            if (SetupData.Instance.AdminFlag == Lorvolin.Bus.Asx.Logic.AsDB.AdminType.General)
            {
                //権限無しメッセ
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    0
                    );
                //処理中（砂時計表示OFF）
                Cursor.Current = cBefore;
                //処理中断
                return;
            }

            //Modelに該当パネルの設定値を設定
            model.PcMorDispTextPosition = cboPcMorDispPosition.SelectedIndex;
            // The flag mirrors only the On button. If neither button is checked, it is saved as
            // false.
            model.PcMorDispTextFlag = rdoPcMorDispTextOn.Checked;

            //ロジック呼び出し
            setting.UpdatePcMorDispTextSetting(model);

            //処理中（砂時計表示OFF）
            Cursor.Current = cBefore;
        }

        /// <summary>
        /// リソースデータを取得する
        /// </summary>
        private void GetResources()
        {
            // The order of this array defines the indices stored in PcMorDispTextPosition: 0 to 2
            // are the T entries and 3 to 5 are the U entries. Reordering it would change how saved
            // values are read.
            string[] pcMorPositions = {
                _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TL"),
                _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TC"),
                _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_TR"),
                _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_UL"),
                _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_UC"),
                _resourceManager.GetString("UI_TEXT_SYSTEM_DISP_TEXT_UR")
            };

            // Six items give valid indices 0 to 5. Load sets SelectedIndex only after this loop,
            // so a stored position outside -1 to 5 would make SelectedIndex throw.
            foreach (string position in pcMorPositions)
            {
                // Items are appended without clearing first. The list is filled only from Load, so
                // it is filled once per panel.
                this.cboPcMorDispPosition.Items.Add(position);
            }
        }

        /// <summary>
        /// 値が変更された時に発生します。
        /// </summary>
        private void rdoDispText_CheckedChanged(object sender, System.EventArgs e)
        {
            //disp ON
            if (rdoPcMorDispTextOn.Checked)
            {
                // The position box can only be used while the display is on. Its selection is
                // still saved when the display is off.
                cboPcMorDispPosition.Enabled = true;
            }
            //disp OFF
            else
            {
                // Also reached when On is being unchecked, since both buttons share this handler
                // and On is read after the change.
                cboPcMorDispPosition.Enabled = false;
            }
        }

        /// <summary>
        /// オブジェクトが不要になった時に発生します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            // No logic object is kept in a field. Load and the apply button each create their own
            // DispTextSetting, so only the designer container is released here.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPcMorDispText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cboPcMorDispPosition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnl;
        /// <summary>
        /// Both radio buttons sit in pnl, so they form one group, and both are wired to the same
        /// CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoPcMorDispTextOff;
        private System.Windows.Forms.RadioButton rdoPcMorDispTextOn;
        private System.Windows.Forms.Button btnPcMorDispTextSte;
        private System.Windows.Forms.Label lblPcMorText;

        /// <summary>
        /// Places the two label and input pairs in a two-row table and sets the texts and positions
        /// from the resx, which the constructor then partly overrides. It also wires the radio,
        /// button and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemPcMorDispText));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboPcMorDispPosition = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl = new System.Windows.Forms.Panel();
            this.rdoPcMorDispTextOff = new System.Windows.Forms.RadioButton();
            this.rdoPcMorDispTextOn = new System.Windows.Forms.RadioButton();
            this.lblPcMorDispText = new System.Windows.Forms.Label();
            this.btnPcMorDispTextSte = new System.Windows.Forms.Button();
            this.lblPcMorText = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPcMorDispText, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel2.Controls.Add(this.cboPcMorDispPosition);
            this.panel2.Name = "panel2";
            // 
            // cboPcMorDispPosition
            // 
            resources.ApplyResources(this.cboPcMorDispPosition, "cboPcMorDispPosition");
            this.cboPcMorDispPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPcMorDispPosition.FormattingEnabled = true;
            this.cboPcMorDispPosition.Name = "cboPcMorDispPosition";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnl.Controls.Add(this.rdoPcMorDispTextOff);
            this.pnl.Controls.Add(this.rdoPcMorDispTextOn);
            this.pnl.Name = "pnl";
            // 
            // rdoPcMorDispTextOff
            // 
            resources.ApplyResources(this.rdoPcMorDispTextOff, "rdoPcMorDispTextOff");
            this.rdoPcMorDispTextOff.Name = "rdoPcMorDispTextOff";
            this.rdoPcMorDispTextOff.UseVisualStyleBackColor = true;
            this.rdoPcMorDispTextOff.CheckedChanged += new System.EventHandler(this.rdoDispText_CheckedChanged);
            // 
            // rdoPcMorDispTextOn
            // 
            resources.ApplyResources(this.rdoPcMorDispTextOn, "rdoPcMorDispTextOn");
            this.rdoPcMorDispTextOn.Name = "rdoPcMorDispTextOn";
            this.rdoPcMorDispTextOn.UseVisualStyleBackColor = true;
            this.rdoPcMorDispTextOn.CheckedChanged += new System.EventHandler(this.rdoDispText_CheckedChanged);
            // 
            // lblPcMorDispText
            // 
            resources.ApplyResources(this.lblPcMorDispText, "lblPcMorDispText");
            this.lblPcMorDispText.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPcMorDispText.ForeColor = System.Drawing.Color.White;
            this.lblPcMorDispText.Name = "lblPcMorDispText";
            // 
            // btnPcMorDispTextSte
            // 
            resources.ApplyResources(this.btnPcMorDispTextSte, "btnPcMorDispTextSte");
            this.btnPcMorDispTextSte.BackColor = System.Drawing.SystemColors.Control;
            this.btnPcMorDispTextSte.Name = "btnPcMorDispTextSte";
            this.btnPcMorDispTextSte.UseVisualStyleBackColor = false;
            this.btnPcMorDispTextSte.Click += new System.EventHandler(this.btnDispTextSte_Click);
            // 
            // lblPcMorText
            // 
            resources.ApplyResources(this.lblPcMorText, "lblPcMorText");
            this.lblPcMorText.ForeColor = System.Drawing.Color.White;
            this.lblPcMorText.Name = "lblPcMorText";
            // 
            // MiddleItemSystemPcMorDispText
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.btnPcMorDispTextSte);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblPcMorText);
            this.Name = "MiddleItemSystemPcMorDispText";
            this.Load += new System.EventHandler(this.MiddleItemSystemPcMorDispText_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
