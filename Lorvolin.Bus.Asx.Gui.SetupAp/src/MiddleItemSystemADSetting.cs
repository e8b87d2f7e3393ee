/*
 * Shows and saves the directory-service connection settings: an on/off switch, server address,
 * port, schema, search base, bind user and password. Load reads one ADConnectModel through the
 * ADSetting object held in _ad, copies it into the controls and keeps its ID in _adID. The save
 * button first checks the admin flag. It then runs CheckInfoADSetting, which normalises the
 * address and marks bad fields red, and AdSetting copies the controls and _adID into a fresh model
 * that _ad.SetADSetting writes. The two radio handlers enable or disable all six input controls
 * together, and the constructor fills the schema list before Load selects from it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// AD設定画面のクラスです。
    /// </summary>
    public class MiddleItemSystemADSetting : MiddleItemBase
    {
        #region フィールド
        /// <summary>
        /// リソースマネージャ（論理名解決）
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemSystemADSetting).Assembly);
        /// <summary>
        /// AD設定ロジッククラス
        /// </summary>
        private ADSetting _ad = new ADSetting();

        /// <summary>
        /// AD設定ID
        /// </summary>
        private int _adID = 0;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 中項目AD設定クラスのコンストラクタです。
        /// </summary>
        public MiddleItemSystemADSetting()
        {
            // Creates the controls and applies the resx values; every statement after it in the
            // constructor touches these controls, so it has to stay first.
            InitializeComponent();

            // Copy, cut and paste are turned off for the password box, so its contents cannot be
            // moved through the clipboard with shortcuts or the context menu.
            this.LDAPPasswordText.ShortcutsEnabled = false;
            // ResourceManager.GetString returns null for a key it cannot find, so a missing entry
            // leaves TabName null rather than throwing.
            this.TabName = _resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_ADSETTING");
            // This fills the schema list before Load runs, because Load sets SelectedIndex from
            // the stored value and needs the item to exist.
            ComboBoxInsertItem();
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 初期化時に発生します。
        /// </summary>
        private void MiddleItemSystemADSetting_Load(object sender, EventArgs e)
        {
            // The wait cursor is restored at the end. An exception from GetADSetting would skip
            // that restore.
            Cursor cBefore = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            ADConnectModel admodel = new ADConnectModel();
            // GetADSetting assigns admodel through an out parameter, so the instance created above
            // is replaced by the one the call provides. Its Schema becomes the combo index below.
            // With the single list entry, only 0, or -1 for no selection, is accepted by
            // SelectedIndex, and any other value throws ArgumentOutOfRangeException.
            _ad.GetADSetting(out admodel);

            //ID
            _adID = admodel.ActiveDirectoryID;
            //ディレクトリサービス設定
            if (admodel.DirectroryServiceFlag == true)
            {
                //on
                this.rdoDispTextOn.Checked = true;
            }
            else
            {
                // When the stored flag is true instead, checking On unchecks Off, and the
                // CheckedChanged handlers of both buttons run, leaving the six controls enabled.
                this.rdoDispTextOff.Checked = true;
            }
            //IPアドレス
            this.LDAPAddressText.Text = admodel.IPAddress;
            //ポート番号
            this.LDAPPortText.Text = admodel.Port.ToString();
            //スキーマ
            this.cmbLDAPSchema.SelectedIndex = admodel.Schema;
            //検索URI
            this.LDAPBaseText.Text = admodel.BaseDN;
            //接続ユーザ
            this.LDAPBindText.Text = admodel.LogonUser;
            //パスワード
            this.LDAPPasswordText.Text = admodel.LogonPassword;
            // At this point the designer default has Off checked. Setting Off to checked again
            // does not raise CheckedChanged, so the fields are disabled here explicitly as well.
            if (this.rdoDispTextOn.Checked == false)
            {
                //IPアドレス
                this.LDAPAddressText.Enabled = false;
                //ポート番号
                this.LDAPPortText.Enabled = false;
                //スキーマ
                this.cmbLDAPSchema.Enabled = false;
                //検索URI
                this.LDAPBaseText.Enabled = false;
                //接続ユーザ
                this.LDAPBindText.Enabled = false;
                //パスワード
                this.LDAPPasswordText.Enabled = false;
            }
            // The cursor saved at the start is put back only here, after every field and enabled
            // state has been set.
            Cursor.Current = cBefore;
        }

        /// <summary>
        /// AD設定ボタンをクリックした際に発生します。
        /// </summary>
        private void btnADSettingStatus_Click(object sender, EventArgs e)
        {
            // Only non-Normal administrators may save. Normal users get a message and nothing is
            // validated or written.
            if (SetupData.Instance.AdminFlag == Lorvolin.Bus.Asx.Logic.AsDB.AdminType.General)
            {
                // The text and caption come from the shared string resources, and the final 0
                // passes no MessageBoxOptions.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    0
                    );
                // Returning here leaves the field values and any red marks exactly as they were.
                return;
            }

            // A new model is built on every click. AdSetting copies in the ID that Load stored, so
            // the same record is written each time.
            ADConnectModel adsetting = new ADConnectModel();
            //ディレクトリサービスのon/offチェック
            if (rdoDispTextOn.Checked == true)
            {
                //ディレクトリサービスon
                if (this.CheckInfoADSetting())
                {
                    // Runs only after validation has passed. The model is filled from the current
                    // control values, including any address that CheckInfoADSetting has just
                    // normalised, and then handed to the logic class in one call.
                    this.AdSetting(adsetting);
                    // This method itself shows nothing after a successful save.
                    _ad.SetADSetting(adsetting);
                }
                else
                {
                    // Nothing is written when validation fails. The red fields set by
                    // CheckInfoADSetting show which inputs to correct, and this warning is the
                    // only other feedback.
                    MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                        _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                        0
                        );
                }
            }
            else
            {
                //ディレクトリサービスoff
                this.CheckInfoADSetting();
                // With the service off, CheckInfoADSetting is called only for its side effect:
                // every branch for the off state resets red fields to the window colour, so stale
                // error marks from an earlier failed attempt disappear. The address text may also
                // be rewritten by eliminateZero. Its result is not used here, so the settings are
                // saved even when the fields are empty.
                this.AdSetting(adsetting);
                // The model carries the flag as false together with whatever the text boxes hold,
                // so the last entered address, port and credentials are kept in the stored record.
                _ad.SetADSetting(adsetting);
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ADSetting画面のModel生成
        /// </summary>
        /// <returns>ADSettingModel</returns>
        private ADConnectModel AdSetting(ADConnectModel adSetting)
        {


            //ID
            adSetting.ActiveDirectoryID = _adID;
            //ディレクトリサービス設定(有効/無効)
            adSetting.DirectroryServiceFlag = (rdoDispTextOn.Checked == true) ? true : false;
            //IPアドレス
            adSetting.IPAddress = this.LDAPAddressText.Text;
            //ポート番号
            adSetting.Port = this.LDAPPortText.Text;
            //スキーマ
            adSetting.Schema = this.cmbLDAPSchema.SelectedIndex;
            //検索URI
            adSetting.BaseDN = this.LDAPBaseText.Text;
            //接続ユーザ
            adSetting.LogonUser = this.LDAPBindText.Text;
            //パスワード
            adSetting.LogonPassword = this.LDAPPasswordText.Text;

            // The same instance passed in is filled and returned. The callers ignore the return
            // value and use the object they passed. DirectroryServiceFlag mirrors only the On
            // button.
            return adSetting;
        }

        /// <summary>
        /// ALL Clearにて、ComboBoxアイテムの再表示を行うメソッド
        /// </summary>
        private void ComboBoxInsertItem()
        {
            // Clearing first means a second call leaves one entry instead of duplicates, and index
            // 0 is always selected afterwards.
            this.cmbLDAPSchema.Items.Clear();

            // The single entry sits at index 0, which is the Schema value that Load selects and
            // AdSetting stores.
            this.cmbLDAPSchema.Items.AddRange(new String[]{
                "Active Directory",
            });
            //index
            cmbLDAPSchema.SelectedIndex = 0;
        }

        /// <summary>
        /// ADSetting入力エリアの判定
        /// </summary>
        /// <returns>判定結果  TRUE：問題なし  FALSE：異常有り</returns>
        private bool CheckInfoADSetting()
        {
            // Every field is checked even after one fails, so all faulty inputs are marked red in
            // one pass. The result is false if at least one field failed.
            bool rc = true;   //問題なし

            //IPアドレスの値調整
            CheckAddress adrs = new CheckAddress(LDAPAddressText.Text, 1, 255);
            // work starts as null and is filled through the ref argument. It is read only when
            // eliminateZero returns true.
            string work = null;

            // The address is normalised before it is validated, and whether or not the service is
            // on. When eliminateZero reports a change, the text box receives the adjusted string,
            // so the value shown is the one that gets checked and saved.
            if (adrs.eliminateZero(ref work) == true)
            {
                // The adjusted string replaces what the user typed, so AdSetting later copies this
                // form into the model.
                LDAPAddressText.Text = work;
            }

            //IPアドレス
            if (this.rdoDispTextOn.Checked == true)
            {
                //入力された文字列のチェック
                if (adrs.CheckInputData() == false)
                {
                    rc = false;
                    // Red is the only error marker; the else-if branches below compare against
                    // exactly this colour to decide whether to clear it.
                    LDAPAddressText.BackColor = Color.Red;
                }
                else if (LDAPAddressText.BackColor.Equals(Color.Red) == true)
                {
                    // Only a red background is reset, so a field that was never marked keeps
                    // whatever colour it already has.
                    LDAPAddressText.BackColor = SystemColors.Window;
                }
            }
            else
            {
                //入力された文字列のチェックは行わない
                if (LDAPAddressText.BackColor.Equals(Color.Red) == true)
                {
                    // With the service off the address is not checked at all, but the
                    // normalisation above has already run.
                    LDAPAddressText.BackColor = SystemColors.Window;
                }
            }

            // The arguments 1 and 5 are passed to the port checker as given. Validation itself
            // happens only in the on branch below.
            CheckEquipmentHttpPortNo httpportnoChecker = new CheckEquipmentHttpPortNo(LDAPPortText.Text, 1, 5);
            //ポート番号
            if (this.rdoDispTextOn.Checked == true)
            {
                //入力された文字列のチェック
                if (httpportnoChecker.CheckInputData() == false)
                {
                    rc = false;
                    // A failed port check clears rc but, as with the address, the remaining fields
                    // are still examined.
                    LDAPPortText.BackColor = Color.Red;
                }
                else if (LDAPPortText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPPortText.BackColor = SystemColors.Window;
                }
            }
            else
            {
                //入力された文字列のチェックは行わない
                if (LDAPPortText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPPortText.BackColor = SystemColors.Window;
                }
            }

            //パスワード
            if (this.rdoDispTextOn.Checked == true)
            {
                // The password is tested with TextLength rather than IsNullOrEmpty, but the rule
                // is the same: at least one character is required when the service is on.
                if (this.LDAPPasswordText.TextLength < 1)
                {
                    //入力された文字列のチェック
                    rc = false;
                    // The password box is marked the same way as the other fields, so an empty
                    // password shows in red alongside other errors.
                    LDAPPasswordText.BackColor = Color.Red;
                }
                else if (LDAPPasswordText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPPasswordText.BackColor = SystemColors.Window;
                }
            }
            else
            {
                //入力された文字列のチェックは行わない
                if (LDAPPasswordText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPPasswordText.BackColor = SystemColors.Window;
                }
            }

            //検索URI
            if (this.rdoDispTextOn.Checked == true)
            {
                // Only null or empty text fails here, so a search base made of spaces passes.
                if (string.IsNullOrEmpty(LDAPBaseText.Text) == true)
                {
                    //入力された文字列のチェック
                    rc = false;
                    LDAPBaseText.BackColor = Color.Red;
                }
                else if (LDAPBaseText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPBaseText.BackColor = SystemColors.Window;
                }
            }
            else
            {
                //入力された文字列のチェックは行わない
                if (LDAPBaseText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPBaseText.BackColor = SystemColors.Window;
                }
            }

            //接続ユーザ
            if (this.rdoDispTextOn.Checked == true)
            {
                // The bind user follows the same rule as the search base: any non-empty text
                // passes.
                if (string.IsNullOrEmpty(LDAPBindText.Text) == true)
                {
                    //入力された文字列のチェック
                    rc = false;
                    LDAPBindText.BackColor = Color.Red;
                }
                else if (LDAPBindText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPBindText.BackColor = SystemColors.Window;
                }
            }
            else
            {
                //入力された文字列のチェックは行わない
                if (LDAPBindText.BackColor.Equals(Color.Red) == true)
                {
                    LDAPBindText.BackColor = SystemColors.Window;
                }
            }

            // For example, with the service on, a valid address and port, a password, an empty
            // search base and a filled bind user, only LDAPBaseText turns red and false is
            // returned. With the service off, true is returned whatever the fields hold.
            return rc;
        }
        #endregion

        /// <summary>
        /// Both radio handlers run on every toggle: one for the button being unchecked and one for
        /// the button being checked. The final enabled state comes from whichever ran last.
        /// </summary>
        private void rdoDispTextOn_CheckedChanged(object sender, EventArgs e)
        {
            // This handler does not read Checked, so it enables the six controls both when On
            // becomes checked and when it becomes unchecked.
            this.LDAPAddressText.Enabled = true;
            this.LDAPPortText.Enabled = true;
            this.cmbLDAPSchema.Enabled = true;
            this.LDAPBaseText.Enabled = true;
            this.LDAPBindText.Enabled = true;
            this.LDAPPasswordText.Enabled = true;
        }

        /// <summary>
        /// Disables the same six controls that the On handler enables, again without reading
        /// Checked.
        /// </summary>
        private void rdoDispTextOff_CheckedChanged(object sender, EventArgs e)
        {
            this.LDAPAddressText.Enabled = false;
            this.LDAPPortText.Enabled = false;
            this.cmbLDAPSchema.Enabled = false;
            this.LDAPBaseText.Enabled = false;
            this.LDAPBindText.Enabled = false;
            this.LDAPPasswordText.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            // This panel owns the ADSetting instance and disposes it here, even when disposing is
            // false.
            if (this._ad != null)
            {
                this._ad.Dispose();
            }
            // base.Dispose runs last, after this panel has released its container and the logic
            // object.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnADSettingStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Both radio buttons sit in panel7, so Windows Forms treats them as one group and checking
        /// one unchecks the other.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoDispTextOff;
        private System.Windows.Forms.RadioButton rdoDispTextOn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel8;
        /// <summary>
        /// Set to DropDownList below, so the user can only pick a listed entry and cannot type a
        /// schema name.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLDAPSchema;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox LDAPPortText;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox LDAPAddressText;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TextBox LDAPBaseText;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox LDAPBindText;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.TextBox LDAPPasswordText;

        /// <summary>
        /// Builds the controls and places them in a two-column table, with labels in column 0 and
        /// inputs in column 1 across rows 0 to 7. ApplyResources supplies text, sizes and positions
        /// from the resx, and the Click, CheckedChanged and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemADSetting));
            this.btnADSettingStatus = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdoDispTextOff = new System.Windows.Forms.RadioButton();
            this.rdoDispTextOn = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmbLDAPSchema = new System.Windows.Forms.ComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.LDAPPortText = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.LDAPAddressText = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.LDAPBaseText = new System.Windows.Forms.TextBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.LDAPBindText = new System.Windows.Forms.TextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.LDAPPasswordText = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnADSettingStatus
            // 
            this.btnADSettingStatus.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnADSettingStatus, "btnADSettingStatus");
            this.btnADSettingStatus.Name = "btnADSettingStatus";
            this.btnADSettingStatus.UseVisualStyleBackColor = false;
            this.btnADSettingStatus.Click += new System.EventHandler(this.btnADSettingStatus_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel12, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel13, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel7.Controls.Add(this.rdoDispTextOff);
            this.panel7.Controls.Add(this.rdoDispTextOn);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // rdoDispTextOff
            // 
            resources.ApplyResources(this.rdoDispTextOff, "rdoDispTextOff");
            this.rdoDispTextOff.Checked = true;
            this.rdoDispTextOff.Name = "rdoDispTextOff";
            this.rdoDispTextOff.TabStop = true;
            this.rdoDispTextOff.UseVisualStyleBackColor = true;
            this.rdoDispTextOff.CheckedChanged += new System.EventHandler(this.rdoDispTextOff_CheckedChanged);
            // 
            // rdoDispTextOn
            // 
            resources.ApplyResources(this.rdoDispTextOn, "rdoDispTextOn");
            this.rdoDispTextOn.Name = "rdoDispTextOn";
            this.rdoDispTextOn.UseVisualStyleBackColor = true;
            this.rdoDispTextOn.CheckedChanged += new System.EventHandler(this.rdoDispTextOn_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel8.Controls.Add(this.cmbLDAPSchema);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // cmbLDAPSchema
            // 
            this.cmbLDAPSchema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbLDAPSchema, "cmbLDAPSchema");
            this.cmbLDAPSchema.FormattingEnabled = true;
            this.cmbLDAPSchema.Name = "cmbLDAPSchema";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel9.Controls.Add(this.LDAPPortText);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // LDAPPortText
            // 
            resources.ApplyResources(this.LDAPPortText, "LDAPPortText");
            this.LDAPPortText.Name = "LDAPPortText";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel10.Controls.Add(this.LDAPAddressText);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // LDAPAddressText
            // 
            resources.ApplyResources(this.LDAPAddressText, "LDAPAddressText");
            this.LDAPAddressText.Name = "LDAPAddressText";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel11.Controls.Add(this.LDAPBaseText);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // LDAPBaseText
            // 
            resources.ApplyResources(this.LDAPBaseText, "LDAPBaseText");
            this.LDAPBaseText.Name = "LDAPBaseText";
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel12.Controls.Add(this.LDAPBindText);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // LDAPBindText
            // 
            resources.ApplyResources(this.LDAPBindText, "LDAPBindText");
            this.LDAPBindText.Name = "LDAPBindText";
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel13.Controls.Add(this.LDAPPasswordText);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // LDAPPasswordText
            // 
            resources.ApplyResources(this.LDAPPasswordText, "LDAPPasswordText");
            this.LDAPPasswordText.Name = "LDAPPasswordText";
            // 
            // MiddleItemSystemADSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnADSettingStatus);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "MiddleItemSystemADSetting";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemSystemADSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
