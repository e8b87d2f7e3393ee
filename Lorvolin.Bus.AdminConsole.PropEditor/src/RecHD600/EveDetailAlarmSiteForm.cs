/*
 * Edits, in a private copy of the recorder properties, the two monitor actions for a terminal
 * command and a recording camera and preset for each alarm input, and lets the user switch between
 * terminal commands through a drop-down. The constructor copies MainApp.PropRec and localises the
 * labels. Load reads the alarm count, fills the choice lists and builds one row per alarm input by
 * cloning a hidden template row, keeping the clones in m_controls. Changing the terminal command
 * validates the rows, writes them under the old command number, then reloads every control for the
 * new number. Save validates, writes the current command and sets DialogResult to OK, and the
 * edited copy is exposed through PropRec.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// Dialog that edits, for one terminal command at a time, the two monitor actions and the
    /// per-alarm-input recording camera and preset in a copy of the recorder properties.
    /// </summary>
    public class EveDetailAlarmSiteForm: CommonForm
    {
        /// <summary>
        /// Index of the terminal command whose settings the controls currently show.
        /// </summary>
        private int m_trmCmdNo;
        /// <summary>
        /// One entry per alarm input, indexed by the same zero-based number that the property reads
        /// and writes use as their second index.
        /// </summary>
        private AlarmInfoTerminalHD600[] m_controls;
        /// <summary>
        /// Working copy made in the constructor; every GetValue, SetValue and CheckValue in this
        /// form goes through PropRec to this object.
        /// </summary>
        private AcDocument.RecProperties m_recorderProperty;
        /// <summary>
        /// Number of alarm inputs, read once in Load and used as the row count by the load, reload
        /// and save loops.
        /// </summary>
        private int m_alarmCount;

        /// <summary>
        /// ワードID
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,          // ダミーデータ

            /// <summary>
            /// Each value is a word ID passed to MainApp.WordCtrl.GetWord to get the display text
            /// that replaces the designer text.
            /// </summary>
            Title = 2232053,    // (画面タイトル)
            LabelMonitorAction1 = 2231007,    // モニター1連動動作
            LabelMonitorAction2 = 2231008,    // モニター2連動動作
            LabelCamera = 2232005,      // カメラ
            LabelRecCam = 2235003,      // 録画
            LabelPreset = 2232003,      // プリセット
            LabelOutputTrm = 2232004,   // 出力先表示器
            LabelOperationMode = 2232050,    // 抽出条件
            LabelTrmNo = 2100014,       // 端子ナンバー

            ButtonSave = 3000003,          // 設定保存.
            lblBtnCancel = 110200041,        // キャンセル
        }

        /// <summary>
        /// モニター
        /// </summary>
        private enum Monitor
        {
            /// <summary>
            /// Values double as the monitor index in the MonitorLink.Action property.
            /// </summary>
            No1,
            No2,
            Max
        }
        /// <summary>
        /// 現在編集している端子コマンドコード
        /// </summary>
        public int TerminalCommandNo
        {
            get
            {
                return this.m_trmCmdNo;
            }
            // Setting the number does not reload any control;
            // comboTerminalCommand_SelectedIndexChanged saves first and reloads afterwards.
            set
            {
                this.m_trmCmdNo = value;
            }
        }
        /// <summary>
        /// このフォームで編集されたプロパティクラスを取得します。
        /// </summary>
        public AcDocument.RecProperties PropRec
        {
            // Writes from SaveProperties go only into this copy, so MainApp.PropRec is left as it
            // was by this form.
            get { return this.m_recorderProperty; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EveDetailAlarmSiteForm(int terminalCommandNo)
        {
            // Must run first, because the label and button texts set below belong to controls
            // created here.
            InitializeComponent();
            this.m_trmCmdNo = terminalCommandNo;

            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);
            this.labelMonitor1Action.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelMonitorAction1);
            this.labelMonitor2Action.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelMonitorAction2);
            
            this.labelEditingCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);
            // The heading of the selector row and the first column heading share one word.
            this.labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);
            this.labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);
            this.labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
            // This text stays on the hidden template only; each cloned row label is given its row
            // number in Load.
            this.labelTrmNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);

            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            // The designer row serves only as a template for position, size and cloned children;
            // each alarm input gets its own copy in the loop below.
            panelCmdAlarmLst.Visible = false;

            //プロパティをコピー
            this.m_recorderProperty = MainApp.PropRec.Copy();
        }
        /// <summary>
        /// 画面ロード
        /// </summary>
        private void EveDetailAlarmSiteForm_Load(object sender, EventArgs e)
        {
            int ret = 0;
            
            // Reset before the read so the count starts from zero on every load.
            this.m_alarmCount = 0;
            // The length of the alarm array gives the number of alarm input rows built below; a
            // failed read aborts loading.
            ret = MainApp.PropRec.GetArrayLength(PropertyIndex.Recorder.Alarm.ID, ref this.m_alarmCount);
            if (ret != 0)
            {
                // Any non-zero return from the length read aborts the form load before a row is
                // built.
                throw new AdminConsoleException(-1);
            }
            //アラーム情報入力コントローラ配列作成
            this.m_controls = new AlarmInfoTerminalHD600[this.m_alarmCount];

            //プリセットコントロールにテキストを設定
            CommonControl.SetTextProperty(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.Preset, this.txtPreset);

            //所定の配列番号のモニタ動作を設定
            int monitor = (int)Monitor.No1;
            // Items must be added before SetComboBoxDefaultIndex, which selects the value stored
            // for TerminalCommandNo at the given monitor index.
            CommonForm.AddComboBoxItems(this.PropRec, PropertyIndex.Recorder.Alarm.MonitorLink.Action, this.comboMonitor1Action);
            CommonForm.SetComboBoxDefaultIndex(this.PropRec, PropertyIndex.Recorder.Alarm.MonitorLink.Action, this.TerminalCommandNo, monitor, this.comboMonitor1Action);
            // The same action list is loaded a second time with monitor index 1 for the second
            // combo.
            monitor = (int)Monitor.No2;
            CommonForm.AddComboBoxItems(this.PropRec, PropertyIndex.Recorder.Alarm.MonitorLink.Action, this.comboMonitor2Action);
            CommonForm.SetComboBoxDefaultIndex(this.PropRec, PropertyIndex.Recorder.Alarm.MonitorLink.Action, this.TerminalCommandNo, monitor, this.comboMonitor2Action);

            //録画に追加録画可能カメラを追加
            CommonForm.AddComboBoxItems(this.PropRec, PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.CameraNo, this.comboRecCam);

            // trmCmdCode is the zero-based alarm input index; the list and row labels show it
            // one-based, so index 0 appears as "1".
            for (int trmCmdCode = 0; trmCmdCode < this.m_alarmCount; ++trmCmdCode)
            {
                //コンボボックスに端子ナンバー追加
                this.comboTerminalCommand.Add(trmCmdCode, (trmCmdCode + 1).ToString());

                //設定コントロール作成

                //アラーム設定パネル
                Panel panelTrmAlarmLst = new Panel();
                // Rows stack downwards from the template, one pixel apart: with the template at
                // Y=36 and height 29, row 0 sits at 36, row 1 at 66 and row 2 at 96.
                panelTrmAlarmLst.Location = new System.Drawing.Point(this.panelCmdAlarmLst.Location.X, trmCmdCode * (this.panelCmdAlarmLst.Height + 1) + this.panelCmdAlarmLst.Location.Y);
                // Each row takes its size and border from the template, so changing the template
                // in the designer changes every row.
                panelTrmAlarmLst.Size = this.panelCmdAlarmLst.Size;
                panelTrmAlarmLst.BorderStyle = panelCmdAlarmLst.BorderStyle;

                //端子番号ラベル
                LabelExt labelTrmNo = this.labelTrmNo.Clone();
                // Row labels are one-based: alarm input 0 shows as 1.
                labelTrmNo.Text = (trmCmdCode + 1).ToString();

                //録画候補登録カメラパネル
                Panel panelRecCam = base.ClonePanel(this.panelRecCam);
                // comboRecCam was filled with the camera choices before the loop, so every clone
                // is made from the already filled template.
                ComboBoxExt comboRecCam = this.comboRecCam.Clone();
                panelRecCam.Controls.Add(comboRecCam);

                //プリセットパネル
                Panel panelPreset = base.ClonePanel(this.panelPreset);
                // txtPreset received its text settings from SetTextProperty before the loop, so
                // each clone is made from the configured template.
                TextBoxExt txtPreset = this.txtPreset.Clone();
                panelPreset.Controls.Add(txtPreset);

                //貼り付け
                panelTrmAlarmLst.Controls.Add(labelTrmNo);      //端子ナンバー
                // The label is docked left, and the two cloned panels keep the template's
                // positions inside the row.
                panelTrmAlarmLst.Controls.Add(panelRecCam);     //録画登録
                panelTrmAlarmLst.Controls.Add(panelPreset);     //プリセット
                
                //外部アラーム欄に張り付け
                this.panelTrmAlarmTbl.Controls.Add(panelTrmAlarmLst);

                // The entry keeps references to the cloned row controls so that later saves and
                // loads reach the controls that are actually visible.
                this.m_controls[trmCmdCode] = new AlarmInfoTerminalHD600(panelTrmAlarmLst, labelTrmNo, comboRecCam, txtPreset, null);

                //設定保存値に設定
                int intval = 0;
                // The first index is the terminal command being edited, the second the alarm input
                // of this row.
                this.PropRec.GetValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.CameraNo, this.TerminalCommandNo, trmCmdCode, ref intval);
                // The value is selected by internal value, not by list position.
                this.m_controls[trmCmdCode].ComboRecCam.SetInternalVal(intval);

                // The preset is read as a string for the current terminal command and this row's
                // alarm input.
                string strval = null;
                this.PropRec.GetValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.Preset, this.TerminalCommandNo, trmCmdCode, ref strval);
                this.m_controls[trmCmdCode].TxtPreset.Text = strval;
            }
            //スクロールする都合上、ここでコンボ設定
            this.comboTerminalCommand.SetInternalVal(this.TerminalCommandNo);
        }
        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool CheckProperties()
        {
            // Holds the return code of the latest CheckValue call; any non-zero value is turned
            // into an exception that carries it.
            int ret = 0;
            try
            {

                // Rows are checked in order and the first failure stops the loop, so only one
                // error is reported at a time.
                for (int i = 0; i < this.m_controls.Length; i++)
                {
                    // 録画カメラが未設定でプリセットが入力されている場合はエラー
                    if (this.m_controls[i].ComboRecCam.GetInternalVal() == 0
                        && !String.IsNullOrEmpty(this.m_controls[i].TxtPreset.Text))
                    {
                        // A row whose camera internal value is 0 but whose preset box has text is
                        // rejected, and the error points at the preset box.
                        throw new AdminConsoleException(-1, this.m_controls[i].TxtPreset);
                    }
                    //録画カメラ
                    ret = this.PropRec.CheckValue((int)RecProperties.PropRecKind.EveSiteCamCh, this.m_controls[i].ComboRecCam.GetInternalVal());
                    // The camera is checked through a RecProperties kind rather than a property
                    // index.
                    if (ret != 0)
                    {
                        throw new AdminConsoleException(ret, this.m_controls[i].ComboRecCam);
                    }
                    //プリセット
                    ret = this.PropRec.CheckValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.Preset, this.m_controls[i].ComboRecCam.GetInternalVal(), this.m_controls[i].TxtPreset.Text);
                    // The preset is checked together with the camera value of its own row, so the
                    // same text may pass for one camera and fail for another.
                    if (ret != 0)
                    {
                        throw new AdminConsoleException(ret, this.m_controls[i].TxtPreset);
                    }
                }
            }
            catch (AdminConsoleException ace)
            {
                // The error is shown against the offending control and false keeps the dialog open
                // without saving.
                CommonControl.Error(this, ace.ErrorControl, ace.ErrorCode);
                // Returning false makes both callers stop: Save leaves the dialog open, and the
                // selector change puts back the previous command.
                return false;
            }
            return true;
        }
        #endregion
        #region プロパティ保存
        /// <summary>
        /// プロパティ保存
        /// </summary>
        /// <param name="trmIndex"></param>
        private void SaveProperties(int trmIndex)
        {
            // The third index 0 or 1 matches Monitor.No1 and Monitor.No2 used when loading.
            this.PropRec.SetValue(PropertyIndex.Recorder.Alarm.MonitorLink.Action, trmIndex, 0, this.comboMonitor1Action.GetInternalVal());
            // Monitor actions are written for trmIndex only; the rows below are written under the
            // same index.
            this.PropRec.SetValue(PropertyIndex.Recorder.Alarm.MonitorLink.Action, trmIndex, 1, this.comboMonitor2Action.GetInternalVal());

            // Every alarm input row is written back under trmIndex, whether or not it was changed.
            for (int j = 0; j < this.m_controls.Length; j++)
            {
                // Camera and preset are written for each alarm input j; rows are not compared with
                // the stored values first.
                this.PropRec.SetValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.CameraNo, trmIndex, j, this.m_controls[j].ComboRecCam.GetInternalVal());
                this.PropRec.SetValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.Preset, trmIndex, j, this.m_controls[j].TxtPreset.Text);
            }

        }
        #endregion
        #region ボタン押下
        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //ダイアログリザルトをリセット
            this.DialogResult = DialogResult.None;

            //入力チェック
            if (!this.CheckProperties())
            {
                // DialogResult was reset to None above, so returning here keeps the dialog open
                // even though the Save button's designer DialogResult is OK.
                return;
            }

            //プロパティへ書きこみ
            this.SaveProperties(this.TerminalCommandNo);

            //終了
            this.DialogResult = DialogResult.OK;
        }
        #endregion
        #region コンボボックスセレクトチェンジ

        /// <summary>
        /// Order matters: the rows still show the previous terminal command and TerminalCommandNo
        /// still holds its number, so they are saved before the number is replaced and the rows are
        /// reloaded.
        /// </summary>
        private void comboTerminalCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 入力内容エラーチェック（エラー時は選択を元に戻す）
            if (this.comboTerminalCommand.GetInternalVal() != this.TerminalCommandNo && !this.CheckProperties())
            {
                // The handler is detached while the old value is put back, so that restoring the
                // selection does not run this method again and save or reload anything.
                this.comboTerminalCommand.SelectedIndexChanged -= new System.EventHandler(this.comboTerminalCommand_SelectedIndexChanged);
                this.comboTerminalCommand.SetInternalVal(this.TerminalCommandNo);
                this.comboTerminalCommand.SelectedIndexChanged += new System.EventHandler(this.comboTerminalCommand_SelectedIndexChanged);
                // Nothing is saved or reloaded when validation fails; the rows keep the text the
                // user entered.
                return;
            }

            //プロパティを保存
            this.SaveProperties(this.TerminalCommandNo);

            //表示している端子コマンドを再取得
            this.TerminalCommandNo = this.comboTerminalCommand.GetInternalVal();

            //設定の読みこみ
            int intval = 0;

            //所定の配列番号のモニタ動作を設定
            if (this.PropRec.GetValue(PropertyIndex.Recorder.Alarm.MonitorLink.Action, this.TerminalCommandNo, (int)Monitor.No1, ref intval) != 0)
            {
                // A failed read throws after the previous command has already been saved into the
                // copy and TerminalCommandNo has changed.
                throw new AdminConsoleException(-1);
            }
            this.comboMonitor1Action.SetInternalVal(intval);
            // Cleared so the second monitor read starts from 0, as the first one did.
            intval = 0;
            if (this.PropRec.GetValue(PropertyIndex.Recorder.Alarm.MonitorLink.Action, this.TerminalCommandNo, (int)Monitor.No2, ref intval) != 0)
            {
                throw new AdminConsoleException(-1);
            }
            this.comboMonitor2Action.SetInternalVal(intval);

            //外部アラームごと
            for (int trmCmdCode = 0; trmCmdCode < this.m_alarmCount; ++trmCmdCode)
            {

                //録画カメラ
                intval = 0;
                // Each row is refilled from the copy for the newly selected command; the rows
                // built in Load are reused, not rebuilt.
                this.PropRec.GetValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.CameraNo, this.TerminalCommandNo, trmCmdCode, ref intval);
                this.m_controls[trmCmdCode].ComboRecCam.SetInternalVal(intval);

                //プリセット
                string strval = null;
                this.PropRec.GetValue(PropertyIndex.Recorder.Alarm.AlarmDisplayOptions.Preset, this.TerminalCommandNo, trmCmdCode, ref strval);
                // A null string read back sets the text box to empty.
                this.m_controls[trmCmdCode].TxtPreset.Text = strval;
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private LabelExt labelEditingCamera;
        private Panel panelTrmAlarmTbl;
        /// <summary>
        /// Hidden template row; it is never added to m_controls and its values are never saved.
        /// </summary>
        private Panel panelCmdAlarmLst;
        /// <summary>
        /// Template preset box; the visible boxes are clones made in Load.
        /// </summary>
        private TextBoxExt txtPreset;
        private LabelExt labelTrmNo;
        private ComboBoxExt comboRecCam;
        private Panel panelTitle;
        private LabelExt labelPreset;
        private LabelExt labelRecCam;
        private LabelExt labelCamera;
        private Panel panel1;
        /// <summary>
        /// Chooses the terminal command whose settings the rows show; its internal values are the
        /// zero-based command numbers added in Load.
        /// </summary>
        private ComboBoxExt comboTerminalCommand;
        private Panel panel2;
        private Panel panel3;
        private LabelExt labelMonitor2Action;
        private ComboBoxExt comboMonitor2Action;
        private LabelExt labelMonitor1Action;
        private ComboBoxExt comboMonitor1Action;
        private Button btnCancel;
        private Button btnSave;
        private Panel panelPreset;
        private Panel panelRecCam;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the cloned rows belong to
            // panelTrmAlarmTbl's control collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the selector row, the two monitor rows, the table with its heading and template
        /// row, and the two buttons; the template row at Y 36 with height 29 is the basis for the
        /// row spacing used in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelEditingCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboTerminalCommand = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTrmAlarmTbl = new System.Windows.Forms.Panel();
            this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
            this.panelPreset = new System.Windows.Forms.Panel();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelRecCam = new System.Windows.Forms.Panel();
            this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelTrmNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelMonitor1Action = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboMonitor1Action = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelMonitor2Action = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboMonitor2Action = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panelTrmAlarmTbl.SuspendLayout();
            this.panelCmdAlarmLst.SuspendLayout();
            this.panelPreset.SuspendLayout();
            this.panelRecCam.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.labelEditingCamera);
            this.panel1.Controls.Add(this.comboTerminalCommand);
            this.panel1.Location = new System.Drawing.Point(18, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelEditingCamera
            // 
            this.labelEditingCamera.BackColor = MainApp.TitleColor;
            this.labelEditingCamera.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelEditingCamera.ForeColor = System.Drawing.Color.White;
            this.labelEditingCamera.Location = new System.Drawing.Point(0, 0);
            this.labelEditingCamera.Name = "labelEditingCamera";
            this.labelEditingCamera.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelEditingCamera.Size = new System.Drawing.Size(208, 32);
            this.labelEditingCamera.TabIndex = 0;
            this.labelEditingCamera.Text = "カメラ";
            this.labelEditingCamera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboTerminalCommand
            // 
            this.comboTerminalCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerminalCommand.FormattingEnabled = true;
            this.comboTerminalCommand.Location = new System.Drawing.Point(221, 5);
            this.comboTerminalCommand.Name = "comboTerminalCommand";
            this.comboTerminalCommand.Size = new System.Drawing.Size(162, 21);
            this.comboTerminalCommand.TabIndex = 1;
            this.comboTerminalCommand.SelectedIndexChanged += new System.EventHandler(this.comboTerminalCommand_SelectedIndexChanged);
            // 
            // panelTrmAlarmTbl
            // 
            this.panelTrmAlarmTbl.BackColor = MainApp.SettingColor;
            this.panelTrmAlarmTbl.Controls.Add(this.panelCmdAlarmLst);
            this.panelTrmAlarmTbl.Controls.Add(this.panelTitle);
            this.panelTrmAlarmTbl.Location = new System.Drawing.Point(18, 119);
            this.panelTrmAlarmTbl.Name = "panelTrmAlarmTbl";
            this.panelTrmAlarmTbl.Size = new System.Drawing.Size(399, 517);
            this.panelTrmAlarmTbl.TabIndex = 3;
            // 
            // panelCmdAlarmLst
            // 
            this.panelCmdAlarmLst.BackColor = MainApp.SettingColor;
            this.panelCmdAlarmLst.Controls.Add(this.panelPreset);
            this.panelCmdAlarmLst.Controls.Add(this.panelRecCam);
            this.panelCmdAlarmLst.Controls.Add(this.labelTrmNo);
            this.panelCmdAlarmLst.Location = new System.Drawing.Point(2, 36);
            this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
            this.panelCmdAlarmLst.Size = new System.Drawing.Size(395, 29);
            this.panelCmdAlarmLst.TabIndex = 21;
            // 
            // panelPreset
            // 
            this.panelPreset.BackColor = MainApp.SettingColor;
            this.panelPreset.Controls.Add(this.txtPreset);
            this.panelPreset.Location = new System.Drawing.Point(264, 1);
            this.panelPreset.Name = "panelPreset";
            this.panelPreset.Size = new System.Drawing.Size(132, 29);
            this.panelPreset.TabIndex = 2;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(27, 4);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 0;
            this.txtPreset.ValidCharcters = "";
            // 
            // panelRecCam
            // 
            this.panelRecCam.BackColor = MainApp.SettingColor;
            this.panelRecCam.Controls.Add(this.comboRecCam);
            this.panelRecCam.Location = new System.Drawing.Point(131, 1);
            this.panelRecCam.Name = "panelRecCam";
            this.panelRecCam.Size = new System.Drawing.Size(132, 29);
            this.panelRecCam.TabIndex = 1;
            // 
            // comboRecCam
            // 
            this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecCam.FormattingEnabled = true;
            this.comboRecCam.Location = new System.Drawing.Point(30, 4);
            this.comboRecCam.Name = "comboRecCam";
            this.comboRecCam.Size = new System.Drawing.Size(76, 21);
            this.comboRecCam.TabIndex = 0;
            // 
            // labelTrmNo
            // 
            this.labelTrmNo.BackColor = MainApp.TitleColor;
            this.labelTrmNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrmNo.ForeColor = System.Drawing.Color.White;
            this.labelTrmNo.Location = new System.Drawing.Point(0, 0);
            this.labelTrmNo.Name = "labelTrmNo";
            this.labelTrmNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTrmNo.Size = new System.Drawing.Size(129, 29);
            this.labelTrmNo.TabIndex = 0;
            this.labelTrmNo.Text = "1";
            this.labelTrmNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelRecCam);
            this.panelTitle.Controls.Add(this.labelCamera);
            this.panelTitle.Location = new System.Drawing.Point(2, 1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(396, 34);
            this.panelTitle.TabIndex = 20;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = MainApp.TitleColor;
            this.labelPreset.ForeColor = System.Drawing.Color.White;
            this.labelPreset.Location = new System.Drawing.Point(264, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(131, 34);
            this.labelPreset.TabIndex = 2;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRecCam
            // 
            this.labelRecCam.BackColor = MainApp.TitleColor;
            this.labelRecCam.ForeColor = System.Drawing.Color.White;
            this.labelRecCam.Location = new System.Drawing.Point(132, 0);
            this.labelRecCam.Name = "labelRecCam";
            this.labelRecCam.Size = new System.Drawing.Size(131, 34);
            this.labelRecCam.TabIndex = 1;
            this.labelRecCam.Text = "録画";
            this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.BackColor = MainApp.TitleColor;
            this.labelCamera.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCamera.ForeColor = System.Drawing.Color.White;
            this.labelCamera.Location = new System.Drawing.Point(0, 0);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(131, 34);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "カメラ";
            this.labelCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = MainApp.SettingColor;
            this.panel2.Controls.Add(this.labelMonitor1Action);
            this.panel2.Controls.Add(this.comboMonitor1Action);
            this.panel2.Location = new System.Drawing.Point(18, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(397, 32);
            this.panel2.TabIndex = 1;
            // 
            // labelMonitor1Action
            // 
            this.labelMonitor1Action.BackColor = MainApp.TitleColor;
            this.labelMonitor1Action.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMonitor1Action.ForeColor = System.Drawing.Color.White;
            this.labelMonitor1Action.Location = new System.Drawing.Point(0, 0);
            this.labelMonitor1Action.Name = "labelMonitor1Action";
            this.labelMonitor1Action.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMonitor1Action.Size = new System.Drawing.Size(208, 32);
            this.labelMonitor1Action.TabIndex = 0;
            this.labelMonitor1Action.Text = "モニター1連動動作";
            this.labelMonitor1Action.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboMonitor1Action
            // 
            this.comboMonitor1Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonitor1Action.FormattingEnabled = true;
            this.comboMonitor1Action.Location = new System.Drawing.Point(221, 5);
            this.comboMonitor1Action.Name = "comboMonitor1Action";
            this.comboMonitor1Action.Size = new System.Drawing.Size(162, 21);
            this.comboMonitor1Action.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = MainApp.SettingColor;
            this.panel3.Controls.Add(this.labelMonitor2Action);
            this.panel3.Controls.Add(this.comboMonitor2Action);
            this.panel3.Location = new System.Drawing.Point(18, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(397, 32);
            this.panel3.TabIndex = 2;
            // 
            // labelMonitor2Action
            // 
            this.labelMonitor2Action.BackColor = MainApp.TitleColor;
            this.labelMonitor2Action.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMonitor2Action.ForeColor = System.Drawing.Color.White;
            this.labelMonitor2Action.Location = new System.Drawing.Point(0, 0);
            this.labelMonitor2Action.Name = "labelMonitor2Action";
            this.labelMonitor2Action.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMonitor2Action.Size = new System.Drawing.Size(208, 32);
            this.labelMonitor2Action.TabIndex = 0;
            this.labelMonitor2Action.Text = "モニター2連動動作";
            this.labelMonitor2Action.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboMonitor2Action
            // 
            this.comboMonitor2Action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonitor2Action.FormattingEnabled = true;
            this.comboMonitor2Action.Location = new System.Drawing.Point(221, 5);
            this.comboMonitor2Action.Name = "comboMonitor2Action";
            this.comboMonitor2Action.Size = new System.Drawing.Size(162, 21);
            this.comboMonitor2Action.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(330, 647);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(235, 647);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EveDetailAlarmSiteForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(432, 683);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTrmAlarmTbl);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EveDetailAlarmSiteForm";
            this.Load += new System.EventHandler(this.EveDetailAlarmSiteForm_Load);
            this.panel1.ResumeLayout(false);
            this.panelTrmAlarmTbl.ResumeLayout(false);
            this.panelCmdAlarmLst.ResumeLayout(false);
            this.panelPreset.ResumeLayout(false);
            this.panelPreset.PerformLayout();
            this.panelRecCam.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
