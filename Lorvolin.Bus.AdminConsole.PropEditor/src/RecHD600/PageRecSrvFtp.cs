/*
 * Shows the recorder's FTP server settings and its alarm-upload settings on one page, and lets the
 * user edit them. The constructor builds the controls and sets their captions. The Load handler
 * fills the two combo lists and then the current values from MainApp.PropRec. SaveProperties
 * validates the entries, writes back only the values that differ and raises PropRec.IsChanged. The
 * page keeps no copy of what it read, so PropRec's columns are the only state shared between Load
 * and SaveProperties. Load must build the combo lists before it selects the stored values in them.
 */
using System.ComponentModel;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// Settings page for the recorder's FTP connection and alarm-upload values. Load fills the
    /// controls from MainApp.PropRec, and SaveProperties checks and writes them back under the same
    /// column numbers (220 to 233), so a column changed in one place must be changed in the other.
    /// </summary>
    public class PageRecSrvFtp : CommonPageSetup
    {
        #region 列挙型
        protected enum NumDefines
        {
            Dummy = 0,
            // Panel
            RowNum = 4,
            ColumnNum = 4,
            OffsetWidth = 16,
            OffsetHeight = 10,

            NumOfPage   = 16,
        }

        /// <summary>
        /// Ids of the label texts fetched through MainApp.GetWordString. They are text ids, not
        /// PropRec column numbers.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,

            //FTP
            NtpSrvAdr = 2262001,
            UserName = 2262002,
            Password = 2262003,
            Mode = 2262004,

            //FTP定期送信
            FtpPeriodic = 2262005,
            SrvDirReg = 2262006,
            SendFileName = 2262007,
            SendInterval = 2262008,
            SendCamCh = 2262009,
            AllCamCh = 2262010,
            CamCh = 2000129,

            //アラーム送信
            SendAlm = 2262011,
            SrvDirAlm = 2262012,
            SendPre = 2262013,
            SendPost = 2262014,
            Manipulation = 2262015,
        };
        #endregion

        #region フィールド
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelNtpSrvAdr;
        private TextBoxExt txtNtpSrvAdr;
        private System.Windows.Forms.Label labelNtpSrvAdr;
        private System.Windows.Forms.Panel panelPassword;
        private TextBoxExt txtPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Panel panelUserName;
        private TextBoxExt txtUserName;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Panel panelMode;
        private System.Windows.Forms.RadioButton radioPassive;
        private System.Windows.Forms.RadioButton radioActive;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Panel panelSendInterval;
        private System.Windows.Forms.Label labelSendInterval;
        private System.Windows.Forms.Label labelAlmErr;
        private System.Windows.Forms.RadioButton radioAlmErrOn;
        private System.Windows.Forms.RadioButton radioAlmErrOff;
        private System.Windows.Forms.Panel panelAlmErr;
        private System.Windows.Forms.Label labelPostSndTime;
        private ComboBoxExt comboPostSndTime;
        private System.Windows.Forms.Panel panelPostSndTime;
        private System.Windows.Forms.Label labelPreSndTime;
        private ComboBoxExt comboPreSndTime;
        private System.Windows.Forms.Panel panelPreSndTime;
        private System.Windows.Forms.Label labelSndAlm;
        private System.Windows.Forms.Panel panelSrvDirAlm;
        private TextBoxExt txtSrvDirAlm;
        private System.Windows.Forms.Label labelSrvDirAlm;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// These two are protected, unlike the other controls, so a derived page can reach the
        /// interval-unit buttons.
        /// </summary>
        protected System.Windows.Forms.RadioButton radioMinute;
        protected System.Windows.Forms.RadioButton radioSecond;
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// Label captions come from the word table. The radio captions come from the option strings
        /// of the PropRec columns they stand for.
        /// </summary>
        public PageRecSrvFtp()
        {
            // InitializeComponent creates every control, so it has to run before any Text
            // assignment below or those assignments would dereference null fields.
            InitializeComponent();

            // These texts replace the Japanese captions the designer code sets, so the designer
            // captions show only if GetWordString returns them unchanged.
            this.labelNtpSrvAdr.Text = MainApp.GetWordString((int)WordIds.NtpSrvAdr);
            this.labelUserName.Text = MainApp.GetWordString((int)WordIds.UserName);
            this.labelPassword.Text = MainApp.GetWordString((int)WordIds.Password);
            this.labelMode.Text = MainApp.GetWordString((int)WordIds.Mode);

            this.labelSendInterval.Text = MainApp.GetWordString((int)WordIds.SendInterval);


            this.labelSndAlm.Text = MainApp.GetWordString((int)WordIds.SendAlm);
            this.labelSrvDirAlm.Text = MainApp.GetWordString((int)WordIds.SrvDirAlm);
            this.labelSrvDirAlm.Text = MainApp.GetWordString((int)WordIds.SrvDirAlm);
            this.labelPreSndTime.Text = MainApp.GetWordString((int)WordIds.SendPre);
            this.labelPostSndTime.Text = MainApp.GetWordString((int)WordIds.SendPost);
            this.labelAlmErr.Text = MainApp.GetWordString((int)WordIds.Manipulation);

            // ラジオボタンの名称設定
            if (PropEditor.MainApp.PropRec != null)
            {
                //操作モード
                this.radioActive.Text = PropEditor.MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 0);
                // For column 223, option 0 names active mode and option 1 names passive mode,
                // matching the values SaveProperties writes.
                this.radioPassive.Text = PropEditor.MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 1);

                //送信間隔
                this.radioSecond.Text = PropEditor.MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, 0);
                // For column 227, option 0 names seconds and option 1 names minutes, matching how
                // Load reads 227.
                this.radioMinute.Text = PropEditor.MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, 1);

                //改ざん検出
                this.radioAlmErrOn.Text = PropEditor.MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpAlter, 1);
                // For column 233, option 1 captions the ON button and option 0 the OFF button,
                // because the column holds a bool where true is ON.
                this.radioAlmErrOff.Text = PropEditor.MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpAlter, 0);
            }
        }

        /// <summary>
        /// Frees the designer container along with the control's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization, so managed components are
            // left alone and only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths so the Control's handle and child controls are
            // released after the container.
            base.Dispose(disposing);
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// Every field is checked before anything is written. If any check fails, the page returns
        /// false with PropRec untouched, so a rejected entry never leaves a half-saved page.
        /// </summary>
        public override bool SaveProperties()
        {
            // A CheckValue result of 0 means the value is acceptable. Any other value is an error
            // code that is handed unchanged to CommonControl.Error.
            int result = 0;


            // 入力チェック
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, txtNtpSrvAdr.Text);       // FTPサーバーアドレス
            if (result != 0)
            {
                // CommonControl.Error receives the page, the offending control and the code. The
                // return right after it means only the first failing field is reported, and the
                // fields after it are not checked.
                CommonControl.Error(this, this.txtNtpSrvAdr, result);
                return false;
            }
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpUserName, txtUserName.Text);        // ユーザー名
            if (result != 0)
            {
                CommonControl.Error(this, this.txtUserName, result);
                return false;
            }
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpPassword, txtPassword.Text);      // パスワード
            if (result != 0)
            {
                CommonControl.Error(this, this.txtPassword, result);
                return false;
            }
            // Mode is checked as 0 for active and 1 for passive, the same encoding written below.
            if (this.radioActive.Checked)
            {
                // The mode is validated as an int, unlike the text fields before it, so CheckValue
                // is called here with a number instead of a string.
                result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 0);                   //  0 アクティブモード
            }
            else
            {
                result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 1);                   //  1 パッシブモード
            }
            if (result != 0)
            {
                // The error always points at radioActive, even when passive was the value that
                // failed.
                CommonControl.Error(this, this.radioActive, result);
                return false;
            }

            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, this.txtSrvDirAlm.Text);
            if (result != 0)
            {
                CommonControl.Error(this, this.txtSrvDirAlm, result);
                return false;
            }

            // Each combo is validated by its raw internal value, not by its displayed string, so
            // the check sees the same number that would be stored.
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, comboPreSndTime.GetInternalVal());
            if (result != 0)
            {
                CommonControl.Error(this, this.comboPreSndTime, result);
                return false;
            }

            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, comboPostSndTime.GetInternalVal());
            if (result != 0)
            {
                CommonControl.Error(this, this.comboPostSndTime, result);
                return false;
            }

            // Tamper detection is checked and stored as a bool, true for ON.
            result = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlter, this.radioAlmErrOn.Checked);      //改ざん検出  0=AlmOFF, 1=AlmON
            if (result != 0)
            {
                CommonControl.Error(this, this.radioAlmErrOn, result);
                return false;
            }


            // Each value is written only when it differs from what PropRec holds. IsChanged is
            // raised only then, so saving an unchanged page leaves IsChanged as it was.
            string ntpSrvAdr = null;
            // GetValue fills ntpSrvAdr by reference. The comparison below is a string value
            // comparison, so a stored null and any box text, even an empty one, count as different
            // and lead to a write.
            PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, ref ntpSrvAdr);       //FTPサーバーアドレス
            if (this.txtNtpSrvAdr.Text != ntpSrvAdr)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, this.txtNtpSrvAdr.Text);
                PropEditor.MainApp.PropRec.IsChanged = true;
            }

            string strValue = null;
            // strValue is a fresh local, so the server address read above cannot leak into this
            // comparison.
            PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpUserName, ref strValue);        //ユーザー名
            if (this.txtUserName.Text != strValue)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpUserName, this.txtUserName.Text);
                PropEditor.MainApp.PropRec.IsChanged = true;
            }

            string strValue1 = null;
            PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpPassword, ref strValue1);      //パスワード
            if (this.txtPassword.Text != strValue1)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpPassword, this.txtPassword.Text);
                PropEditor.MainApp.PropRec.IsChanged = true;
            }


            // intValue is shared by the comparisons below. Each GetValue overwrites it before its
            // own comparison, so it never carries a value from one column into the next.
            int intValue = 0;
                                         //アラーム送信
            string strValue2 = null;
            PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, ref strValue2);      //サーバーディレクトリ
            if (this.txtSrvDirAlm.Text != strValue2)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, this.txtSrvDirAlm.Text);
                PropEditor.MainApp.PropRec.IsChanged = true;
            }
                     PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, ref intValue);       //  プレ送信時間
            // GetInternalVal is called once for the comparison and again for the write. Both calls
            // read the same selection because nothing runs between them.
            if (this.comboPreSndTime.GetInternalVal() != intValue)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, this.comboPreSndTime.GetInternalVal());
                PropEditor.MainApp.PropRec.IsChanged = true;
            }

                // intValue still holds the pre-send time here until this GetValue replaces it with
                // the post-send time.
                PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, ref intValue);            // ポスト送信時間
            if (this.comboPostSndTime.GetInternalVal() != intValue)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, this.comboPostSndTime.GetInternalVal());
                PropEditor.MainApp.PropRec.IsChanged = true;
            }

            //モード
            int intMode = 0;
            // Only radioActive is read. Any state where it is not checked is saved as passive (1).
            if (radioActive.Checked)
            {
                // The literal 0 matches the value CheckValue was given for active mode above, so
                // what was validated is what gets stored.
                intMode = 0;    // アクティブモード
            }
            else
            {
                intMode = 1;    // パッシブモード
            }

            // The stored mode is read into intValue and compared with intMode. For example, a
            // stored 2 shown as passive is rewritten as 1 and sets IsChanged.
            PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, ref intValue);        //0 アクティブモード, 1 パッシブモード
            if (intMode != intValue)
            {
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, intMode);
                PropEditor.MainApp.PropRec.IsChanged = true;
            }

                // GetValue overwrites this false before the comparison, so the initial value
                // affects the result only if GetValue leaves it unset.
                bool boolValue = false;
            PropEditor.MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlter, ref boolValue);       //改ざん検出  0=AlmOFF, 1=AlmON
            if (this.radioAlmErrOn.Checked != boolValue)
            {
                // 一致しない場合
                PropEditor.MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlter, this.radioAlmErrOn.Checked);
                PropEditor.MainApp.PropRec.IsChanged = true;
            }


            // Returning true means every check passed and every differing value has been written.
            // IsChanged reports whether any write happened.
            return true;
        }
        #endregion

        /// <summary>
        /// Fills the page from PropRec when it loads.
        /// </summary>
        private void PageRecSrvFtp_Load(object sender, EventArgs e)
        {
            // FTPサーバーアドレス設定
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpServerAddress, txtNtpSrvAdr);

            // ユーザー名設定
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpUserName, txtUserName);

            // パスワード設定
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpPassword, txtPassword);

            // サーバーディレクトリ
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, txtSrvDirAlm);       // アラーム送信 サーバーディレクトリ




            // The combo option lists are built before the stored values are selected, so
            // SetInternalVal can find a matching entry.
            int[] options = null;
            // col is a literal column number here rather than a PropRecKind value. The same number
            // drives both GetOption and GetString, so each option list and its display strings
            // come from one column.
            int col = 0;

                    col = 231; //int                         アラーム送信 プレ送信時間
            // GetOption fills options by reference with the column's allowed raw values. If it
            // returns three values, three entries are added in that order.
            MainApp.PropRec.GetOption(col, ref options);
            // Each entry pairs the raw option value with its display string. GetInternalVal
            // returns that raw value, and that raw value is what gets validated and saved.
            for (int i = 0; i < options.Length; i++)
            {
                // Each call pairs one raw value with its display string. For example, options[0]
                // is added with GetString(231, options[0]) as its caption.
                this.comboPreSndTime.Add(options[i], MainApp.PropRec.GetString(col, options[i]));
            }

                    // col is changed before the second GetOption so that the post-send list and
                    // its captions both come from the post-send column and not from 231.
                    col = 232; //int                         アラーム送信 ポスト送信時間
            // The options array is replaced by this call rather than appended to, so the pre-send
            // values do not carry over into the post-send combo.
            MainApp.PropRec.GetOption(col, ref options);
            for (int i = 0; i < options.Length; i++)
            {
                this.comboPostSndTime.Add(options[i], MainApp.PropRec.GetString(col, options[i]));
            }



            string strValue = null;
            // strValue receives the server address and is reused for the user name below, and
            // GetValue overwrites it there before it is shown.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, ref strValue);       // FTPサーバーアドレス
            this.txtNtpSrvAdr.Text = strValue;

                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpUserName, ref strValue);       //ユーザー名
            this.txtUserName.Text = strValue;

                string strValue1 = null;
            // The password is read into its own local and put straight into the box.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpPassword, ref strValue1);      //パスワード
            this.txtPassword.Text = strValue1;

                    //保存した値が初期値
            int intValue = 0;

                    // 0 selects active, and any other stored value selects passive.
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, ref intValue);            // 0 アクティブモード, 1 パッシブモード
            // Only 0 selects active. A stored 1 or any other non-zero value selects passive, and
            // SaveProperties then writes that choice back as 1.
            if (intValue == 0)
            {
                // Both buttons are set explicitly, so the shown state comes entirely from the
                // stored value and not from the designer default, where active is checked.
                this.radioActive.Checked = true;
                radioPassive.Checked = false;
            }
            else
            {
                this.radioActive.Checked = false;
                radioPassive.Checked = true;
            }


                    // 0 selects seconds, and any other stored value selects minutes.
                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, ref intValue);           //送信間隔 0 sec., 1 min.
            // The interval unit follows the same rule: 0 shows seconds and any other value shows
            // minutes.
            if (intValue == 0)
            {
                radioSecond.Checked = true;
                radioMinute.Checked = false;
            }
            else
            {
                radioSecond.Checked = false;
                radioMinute.Checked = true;
            }


                string strValue2 = null;
            // The alarm directory is read into a fresh local and assigned directly.
            // SetTextProperty was already applied to this box earlier in the handler.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, ref strValue2);      //サーバーディレクトリ
            this.txtSrvDirAlm.Text = strValue2;

                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, ref intValue);       // プレ送信時間
            // SetInternalVal runs only after the list for this combo exists. Each GetValue
            // replaces intValue before it is used, so the pre-send and post-send times never mix.
            this.comboPreSndTime.SetInternalVal( intValue);

                    MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, ref intValue);            // ポスト送信時間
            this.comboPostSndTime.SetInternalVal( intValue);

                    // Starts as true, so if GetValue leaves it unset the page shows ON, which is
                    // the designer default.
                    bool boolValue = true;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlter, ref boolValue);      //改ざん検出  0=AlmOFF, 1=AlmON
            // Both buttons are assigned from the same value, so after Load exactly one of ON and
            // OFF is checked.
            this.radioAlmErrOn.Checked = boolValue;
            this.radioAlmErrOff.Checked = !boolValue;
        }

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// Builds the controls and stacks the setting rows inside the scrolling panel1. Rows are 32
        /// pixels high, placed 34 pixels apart: 0, 34, 68 and 102 for the FTP rows, then the alarm
        /// header at 145 and its rows at 179, 213, 247 and 281. Each row docks its title label at
        /// 280 pixels on the left and puts its input at x 295. Layout is suspended while the
        /// controls are added and resumed at the end. The Load handler is attached here, so the
        /// page fills itself the first time it loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelNtpSrvAdr = new System.Windows.Forms.Panel();
            this.txtNtpSrvAdr = new TextBoxExt();
            this.labelNtpSrvAdr = new System.Windows.Forms.Label();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new TextBoxExt();
            this.labelPassword = new System.Windows.Forms.Label();
            this.panelUserName = new System.Windows.Forms.Panel();
            this.txtUserName = new TextBoxExt();
            this.labelUserName = new System.Windows.Forms.Label();
            this.panelMode = new System.Windows.Forms.Panel();
            this.radioPassive = new System.Windows.Forms.RadioButton();
            this.radioActive = new System.Windows.Forms.RadioButton();
            this.labelMode = new System.Windows.Forms.Label();
            this.panelSendInterval = new System.Windows.Forms.Panel();
            this.radioMinute = new System.Windows.Forms.RadioButton();
            this.radioSecond = new System.Windows.Forms.RadioButton();
            this.labelSendInterval = new System.Windows.Forms.Label();
            this.labelAlmErr = new System.Windows.Forms.Label();
            this.radioAlmErrOn = new System.Windows.Forms.RadioButton();
            this.radioAlmErrOff = new System.Windows.Forms.RadioButton();
            this.panelAlmErr = new System.Windows.Forms.Panel();
            this.labelPostSndTime = new System.Windows.Forms.Label();
            this.panelPostSndTime = new System.Windows.Forms.Panel();
            this.comboPostSndTime = new ComboBoxExt();
            this.labelPreSndTime = new System.Windows.Forms.Label();
            this.panelPreSndTime = new System.Windows.Forms.Panel();
            this.comboPreSndTime = new ComboBoxExt();
            this.labelSndAlm = new System.Windows.Forms.Label();
            this.panelSrvDirAlm = new System.Windows.Forms.Panel();
            this.txtSrvDirAlm = new TextBoxExt();
            this.labelSrvDirAlm = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelNtpSrvAdr.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.panelAlmErr.SuspendLayout();
            this.panelPostSndTime.SuspendLayout();
            this.panelPreSndTime.SuspendLayout();
            this.panelSrvDirAlm.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelNtpSrvAdr
            // 
            this.panelNtpSrvAdr.BackColor = MainApp.SettingColor;
            this.panelNtpSrvAdr.Controls.Add(this.txtNtpSrvAdr);
            this.panelNtpSrvAdr.Controls.Add(this.labelNtpSrvAdr);
            this.panelNtpSrvAdr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNtpSrvAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelNtpSrvAdr.Location = new System.Drawing.Point(0, 0);
            this.panelNtpSrvAdr.Name = "panelNtpSrvAdr";
            this.panelNtpSrvAdr.Size = new System.Drawing.Size(659, 32);
            this.panelNtpSrvAdr.TabIndex = 0;
            // 
            // txtNtpSrvAdr
            // 
            this.txtNtpSrvAdr.EnableCopyPaste = true;
            this.txtNtpSrvAdr.LimitedMode = true;
            this.txtNtpSrvAdr.Location = new System.Drawing.Point(295, 6);
            this.txtNtpSrvAdr.Name = "txtNtpSrvAdr";
            this.txtNtpSrvAdr.Size = new System.Drawing.Size(349, 20);
            this.txtNtpSrvAdr.TabIndex = 1;
            this.txtNtpSrvAdr.ValidCharcters = "";
            // 
            // labelNtpSrvAdr
            // 
            this.labelNtpSrvAdr.BackColor = MainApp.TitleColor;
            this.labelNtpSrvAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNtpSrvAdr.ForeColor = System.Drawing.Color.White;
            this.labelNtpSrvAdr.Location = new System.Drawing.Point(0, 0);
            this.labelNtpSrvAdr.Name = "labelNtpSrvAdr";
            this.labelNtpSrvAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNtpSrvAdr.Size = new System.Drawing.Size(280, 32);
            this.labelNtpSrvAdr.TabIndex = 0;
            this.labelNtpSrvAdr.Text = "FTPサーバーアドレス";
            this.labelNtpSrvAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPassword
            // 
            this.panelPassword.BackColor = MainApp.SettingColor;
            this.panelPassword.Controls.Add(this.txtPassword);
            this.panelPassword.Controls.Add(this.labelPassword);
            this.panelPassword.Location = new System.Drawing.Point(0, 68);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(659, 32);
            this.panelPassword.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(295, 6);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(284, 19);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.ValidCharcters = "";
            // 
            // labelPassword
            // 
            this.labelPassword.BackColor = MainApp.TitleColor;
            this.labelPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Location = new System.Drawing.Point(0, 0);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPassword.Size = new System.Drawing.Size(280, 32);
            this.labelPassword.TabIndex = 0;
            this.labelPassword.Text = "パスワード";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserName
            // 
            this.panelUserName.BackColor = MainApp.SettingColor;
            this.panelUserName.Controls.Add(this.txtUserName);
            this.panelUserName.Controls.Add(this.labelUserName);
            this.panelUserName.Location = new System.Drawing.Point(0, 34);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(659, 32);
            this.panelUserName.TabIndex = 1;
            // 
            // txtUserName
            // 
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new System.Drawing.Point(295, 6);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(284, 19);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.ValidCharcters = "";
            // 
            // labelUserName
            // 
            this.labelUserName.BackColor = MainApp.TitleColor;
            this.labelUserName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUserName.ForeColor = System.Drawing.Color.White;
            this.labelUserName.Location = new System.Drawing.Point(0, 0);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUserName.Size = new System.Drawing.Size(280, 32);
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "ユーザー名";
            this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMode
            // 
            this.panelMode.BackColor = MainApp.SettingColor;
            this.panelMode.Controls.Add(this.radioPassive);
            this.panelMode.Controls.Add(this.radioActive);
            this.panelMode.Controls.Add(this.labelMode);
            this.panelMode.Location = new System.Drawing.Point(0, 102);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(659, 32);
            this.panelMode.TabIndex = 3;
            // 
            // radioPassive
            // 
            this.radioPassive.AutoSize = true;
            this.radioPassive.BackColor = MainApp.SettingColor;
            this.radioPassive.Location = new System.Drawing.Point(491, 8);
            this.radioPassive.Name = "radioPassive";
            this.radioPassive.Size = new System.Drawing.Size(66, 16);
            this.radioPassive.TabIndex = 2;
            this.radioPassive.Text = "パッシブ";
            this.radioPassive.UseVisualStyleBackColor = false;
            // 
            // radioActive
            // 
            this.radioActive.AutoSize = true;
            this.radioActive.BackColor = MainApp.SettingColor;
            this.radioActive.Checked = true;
            this.radioActive.Location = new System.Drawing.Point(295, 8);
            this.radioActive.Name = "radioActive";
            this.radioActive.Size = new System.Drawing.Size(74, 16);
            this.radioActive.TabIndex = 1;
            this.radioActive.TabStop = true;
            this.radioActive.Text = "アクティブ";
            this.radioActive.UseVisualStyleBackColor = false;
            // 
            // labelMode
            // 
            this.labelMode.BackColor = MainApp.TitleColor;
            this.labelMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMode.ForeColor = System.Drawing.Color.White;
            this.labelMode.Location = new System.Drawing.Point(0, 0);
            this.labelMode.Name = "labelMode";
            this.labelMode.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMode.Size = new System.Drawing.Size(280, 32);
            this.labelMode.TabIndex = 0;
            this.labelMode.Text = "操作モード";
            this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSendInterval
            // 
            this.panelSendInterval.Location = new System.Drawing.Point(0, 0);
            this.panelSendInterval.Name = "panelSendInterval";
            this.panelSendInterval.Size = new System.Drawing.Size(200, 100);
            this.panelSendInterval.TabIndex = 19;
            // 
            // radioMinute
            // 
            this.radioMinute.AutoSize = true;
            this.radioMinute.BackColor = MainApp.SettingColor;
            this.radioMinute.Location = new System.Drawing.Point(570, 8);
            this.radioMinute.Name = "radioMinute";
            this.radioMinute.Size = new System.Drawing.Size(41, 16);
            this.radioMinute.TabIndex = 19;
            this.radioMinute.Text = "min";
            this.radioMinute.UseVisualStyleBackColor = false;
            // 
            // radioSecond
            // 
            this.radioSecond.AutoSize = true;
            this.radioSecond.BackColor = MainApp.SettingColor;
            this.radioSecond.Checked = true;
            this.radioSecond.Location = new System.Drawing.Point(491, 8);
            this.radioSecond.Name = "radioSecond";
            this.radioSecond.Size = new System.Drawing.Size(41, 16);
            this.radioSecond.TabIndex = 18;
            this.radioSecond.TabStop = true;
            this.radioSecond.Text = "sec";
            this.radioSecond.UseVisualStyleBackColor = false;
            // 
            // labelSendInterval
            // 
            this.labelSendInterval.BackColor = MainApp.TitleColor;
            this.labelSendInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSendInterval.ForeColor = System.Drawing.Color.White;
            this.labelSendInterval.Location = new System.Drawing.Point(0, 0);
            this.labelSendInterval.Name = "labelSendInterval";
            this.labelSendInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSendInterval.Size = new System.Drawing.Size(280, 32);
            this.labelSendInterval.TabIndex = 13;
            this.labelSendInterval.Text = "送信間隔";
            this.labelSendInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAlmErr
            // 
            this.labelAlmErr.BackColor = MainApp.TitleColor;
            this.labelAlmErr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelAlmErr.ForeColor = System.Drawing.Color.White;
            this.labelAlmErr.Location = new System.Drawing.Point(0, 0);
            this.labelAlmErr.Name = "labelAlmErr";
            this.labelAlmErr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAlmErr.Size = new System.Drawing.Size(280, 32);
            this.labelAlmErr.TabIndex = 0;
            this.labelAlmErr.Text = "改ざん検出";
            this.labelAlmErr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioAlmErrOn
            // 
            this.radioAlmErrOn.BackColor = MainApp.SettingColor;
            this.radioAlmErrOn.Checked = true;
            this.radioAlmErrOn.Location = new System.Drawing.Point(295, 8);
            this.radioAlmErrOn.Name = "radioAlmErrOn";
            this.radioAlmErrOn.Size = new System.Drawing.Size(171, 17);
            this.radioAlmErrOn.TabIndex = 1;
            this.radioAlmErrOn.TabStop = true;
            this.radioAlmErrOn.Text = "ON";
            this.radioAlmErrOn.UseVisualStyleBackColor = false;
            // 
            // radioAlmErrOff
            // 
            this.radioAlmErrOff.BackColor = MainApp.SettingColor;
            this.radioAlmErrOff.Location = new System.Drawing.Point(491, 8);
            this.radioAlmErrOff.Name = "radioAlmErrOff";
            this.radioAlmErrOff.Size = new System.Drawing.Size(122, 17);
            this.radioAlmErrOff.TabIndex = 2;
            this.radioAlmErrOff.Text = "OFF";
            this.radioAlmErrOff.UseVisualStyleBackColor = false;
            // 
            // panelAlmErr
            // 
            this.panelAlmErr.BackColor = MainApp.SettingColor;
            this.panelAlmErr.Controls.Add(this.radioAlmErrOff);
            this.panelAlmErr.Controls.Add(this.radioAlmErrOn);
            this.panelAlmErr.Controls.Add(this.labelAlmErr);
            this.panelAlmErr.Location = new System.Drawing.Point(0, 281);
            this.panelAlmErr.Name = "panelAlmErr";
            this.panelAlmErr.Size = new System.Drawing.Size(659, 32);
            this.panelAlmErr.TabIndex = 8;
            // 
            // labelPostSndTime
            // 
            this.labelPostSndTime.BackColor = MainApp.TitleColor;
            this.labelPostSndTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPostSndTime.ForeColor = System.Drawing.Color.White;
            this.labelPostSndTime.Location = new System.Drawing.Point(0, 0);
            this.labelPostSndTime.Name = "labelPostSndTime";
            this.labelPostSndTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPostSndTime.Size = new System.Drawing.Size(280, 32);
            this.labelPostSndTime.TabIndex = 0;
            this.labelPostSndTime.Text = "ポスト送信時間";
            this.labelPostSndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPostSndTime
            // 
            this.panelPostSndTime.BackColor = MainApp.SettingColor;
            this.panelPostSndTime.Controls.Add(this.comboPostSndTime);
            this.panelPostSndTime.Controls.Add(this.labelPostSndTime);
            this.panelPostSndTime.Location = new System.Drawing.Point(0, 247);
            this.panelPostSndTime.Name = "panelPostSndTime";
            this.panelPostSndTime.Size = new System.Drawing.Size(659, 32);
            this.panelPostSndTime.TabIndex = 7;
            // 
            // comboPostSndTime
            // 
            this.comboPostSndTime.DropDownHeight = 180;
            this.comboPostSndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostSndTime.FormattingEnabled = true;
            this.comboPostSndTime.IntegralHeight = false;
            this.comboPostSndTime.Location = new System.Drawing.Point(295, 6);
            this.comboPostSndTime.Name = "comboPostSndTime";
            this.comboPostSndTime.Size = new System.Drawing.Size(284, 20);
            this.comboPostSndTime.TabIndex = 1;
            // 
            // labelPreSndTime
            // 
            this.labelPreSndTime.BackColor = MainApp.TitleColor;
            this.labelPreSndTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPreSndTime.ForeColor = System.Drawing.Color.White;
            this.labelPreSndTime.Location = new System.Drawing.Point(0, 0);
            this.labelPreSndTime.Name = "labelPreSndTime";
            this.labelPreSndTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPreSndTime.Size = new System.Drawing.Size(280, 32);
            this.labelPreSndTime.TabIndex = 0;
            this.labelPreSndTime.Text = "プレ送信時間";
            this.labelPreSndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPreSndTime
            // 
            this.panelPreSndTime.BackColor = MainApp.SettingColor;
            this.panelPreSndTime.Controls.Add(this.comboPreSndTime);
            this.panelPreSndTime.Controls.Add(this.labelPreSndTime);
            this.panelPreSndTime.Location = new System.Drawing.Point(0, 213);
            this.panelPreSndTime.Name = "panelPreSndTime";
            this.panelPreSndTime.Size = new System.Drawing.Size(659, 32);
            this.panelPreSndTime.TabIndex = 6;
            // 
            // comboPreSndTime
            // 
            this.comboPreSndTime.DropDownHeight = 180;
            this.comboPreSndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreSndTime.FormattingEnabled = true;
            this.comboPreSndTime.IntegralHeight = false;
            this.comboPreSndTime.Location = new System.Drawing.Point(295, 6);
            this.comboPreSndTime.Name = "comboPreSndTime";
            this.comboPreSndTime.Size = new System.Drawing.Size(284, 20);
            this.comboPreSndTime.TabIndex = 1;
            // 
            // labelSndAlm
            // 
            this.labelSndAlm.BackColor = MainApp.TitleColor;
            this.labelSndAlm.ForeColor = System.Drawing.Color.White;
            this.labelSndAlm.Location = new System.Drawing.Point(0, 145);
            this.labelSndAlm.Name = "labelSndAlm";
            this.labelSndAlm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSndAlm.Size = new System.Drawing.Size(659, 32);
            this.labelSndAlm.TabIndex = 4;
            this.labelSndAlm.Text = "アラーム送信";
            this.labelSndAlm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSrvDirAlm
            // 
            this.panelSrvDirAlm.BackColor = MainApp.SettingColor;
            this.panelSrvDirAlm.Controls.Add(this.txtSrvDirAlm);
            this.panelSrvDirAlm.Controls.Add(this.labelSrvDirAlm);
            this.panelSrvDirAlm.Location = new System.Drawing.Point(0, 179);
            this.panelSrvDirAlm.Name = "panelSrvDirAlm";
            this.panelSrvDirAlm.Size = new System.Drawing.Size(659, 32);
            this.panelSrvDirAlm.TabIndex = 5;
            // 
            // txtSrvDirAlm
            // 
            this.txtSrvDirAlm.EnableCopyPaste = true;
            this.txtSrvDirAlm.LimitedMode = true;
            this.txtSrvDirAlm.Location = new System.Drawing.Point(295, 6);
            this.txtSrvDirAlm.Name = "txtSrvDirAlm";
            this.txtSrvDirAlm.Size = new System.Drawing.Size(284, 19);
            this.txtSrvDirAlm.TabIndex = 1;
            this.txtSrvDirAlm.ValidCharcters = "";
            // 
            // labelSrvDirAlm
            // 
            this.labelSrvDirAlm.BackColor = MainApp.TitleColor;
            this.labelSrvDirAlm.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSrvDirAlm.ForeColor = System.Drawing.Color.White;
            this.labelSrvDirAlm.Location = new System.Drawing.Point(0, 0);
            this.labelSrvDirAlm.Name = "labelSrvDirAlm";
            this.labelSrvDirAlm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSrvDirAlm.Size = new System.Drawing.Size(280, 32);
            this.labelSrvDirAlm.TabIndex = 0;
            this.labelSrvDirAlm.Text = "サーバーディレクトリ";
            this.labelSrvDirAlm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.panelAlmErr);
            this.panel1.Controls.Add(this.panelPostSndTime);
            this.panel1.Controls.Add(this.panelPreSndTime);
            this.panel1.Controls.Add(this.panelSrvDirAlm);
            this.panel1.Controls.Add(this.panelNtpSrvAdr);
            this.panel1.Controls.Add(this.labelSndAlm);
            this.panel1.Controls.Add(this.panelUserName);
            this.panel1.Controls.Add(this.panelPassword);
            this.panel1.Controls.Add(this.panelMode);
            this.panel1.Controls.Add(this.panelSendInterval);
            this.panel1.Location = new System.Drawing.Point(18, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(682, 561);
            this.panel1.TabIndex = 0;
            // 
            // PageRecSrvFtp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "PageRecSrvFtp";
            this.Size = new System.Drawing.Size(723, 596);
            this.Load += new System.EventHandler(this.PageRecSrvFtp_Load);
            this.panelNtpSrvAdr.ResumeLayout(false);
            this.panelNtpSrvAdr.PerformLayout();
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.panelMode.PerformLayout();
            this.panelAlmErr.ResumeLayout(false);
            this.panelPostSndTime.ResumeLayout(false);
            this.panelPreSndTime.ResumeLayout(false);
            this.panelSrvDirAlm.ResumeLayout(false);
            this.panelSrvDirAlm.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
