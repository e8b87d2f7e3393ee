/*
 * Edits alarm settings for one terminal or command number at a time: two monitor-action choices
 * and a table of camera and preset values, one row per alarm entry. All reads and writes go to a
 * working copy of MainApp.PropRec, which callers can reach through the public PropRec property.
 * Load builds the rows by cloning a hidden template panel and fills them for the starting number.
 * Changing the number in the combo checks the rows, writes them into the copy under the old
 * number, then reloads the same controls for the new number. Save runs the same check and write,
 * then closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>端子/コマンドアラーム設定</summary>
    public class EveDetailAlarmTrmForm : CommonForm
    {
        /// <summary>モニター番号</summary>
        private enum Monitor { No1, No2, Max };
        /// <summary>
        /// This value follows the terminal or command combo, and it selects which entry
        /// SaveProperties writes to.
        /// </summary>
        private int m_trmCmdNo = 0;
        /// <summary>テーブルの設定端子数</summary>
        private int m_alarmCount;
        /// <summary>端子/コマンド番号</summary>
        public int TerminalCommandNo { get { return m_trmCmdNo; } set { m_trmCmdNo = value; } }
        /// <summary>端子/コマンド</summary>
        private AlarmInfoTerminalHD600[] m_controls;
        /// <summary>レコーダーインスタンス(録画設定実作業用)</summary>
        private RecProperties m_recorderProperty;
        /// <summary>表示用レコーダーINFO</summary>
        public RecProperties PropRec{get { return m_recorderProperty; }}

        /// <summary>ワード定数値</summary>
        protected enum WordIds : int
        {
            /// <summary>0</summary>
            Dummy = 0000000,
            /// <summary>アラーム発生時の端子/コマンド設定</summary>
            Title = 2232053,
            /// <summary>モニター1連動動作</summary>
            LabelMonitorAction1 = 2231007,
            /// <summary>モニター2連動動作</summary>
            LabelMonitorAction2 = 2231008,
            /// <summary>端子/コマンドアラーム設定</summary>
            LabelTrmAlarmTbl = 2232054,
            /// <summary>カメラ</summary>
            LabelCamera = 2232005,
            /// <summary>録画</summary>
            LabelRecCam = 2235003,
            /// <summary>プリセット</summary>
            LabelPreset = 2232003,
            /// <summary>出力端子</summary>
            LabelOutputTrm = 2232004,
            /// <summary>動作モード</summary>
            LabelOperationMode = 2232050,
            /// <summary>No.</summary>
            LabelTrmNo = 2100014,
            /// <summary>設定保存</summary>
            ButtonSave = 3000003,
            /// <summary>キャンセル</summary>
            lblBtnCancel = 110200041
        }
        /// <summary>
        /// アラーム設定画面コンストラクタ
        /// </summary>
        /// <param name="terminalCommandNo">端子コマンド番号</param>
        public EveDetailAlarmTrmForm(int terminalCommandNo)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            // Stored before Load runs, because Load reads this number to pick which entry's values
            // to show.
            m_trmCmdNo = terminalCommandNo;
            // These texts are looked up by the numeric ids in WordIds. They replace the fixed
            // texts that InitializeComponent has just set.
            this.Text                  = MainApp.WordCtrl.GetWord((int)WordIds.Title);
            labelMonitor1Action.Text   = MainApp.WordCtrl.GetWord((int)WordIds.LabelMonitorAction1);
            labelMonitor2Action.Text   = MainApp.WordCtrl.GetWord((int)WordIds.LabelMonitorAction2);
            labelTerminalCommand.Text  = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmAlarmTbl);
            labelCamera.Text           = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);
            labelRecCam.Text           = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);
            labelPreset.Text           = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
            labelTrmNo.Text            = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);
            // The buttons get their texts from the same lookup as the labels.
            btnSave.Text               = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
            btnCancel.Text             = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);
            // クローン元の行は非表示
            this.panelCmdAlarmLst.Visible = false;
            // All edits go into this copy, not into MainApp.PropRec. The Load handler still reads
            // the array length and the value lists from MainApp.PropRec.
            m_recorderProperty = MainApp.PropRec.Copy();
        }
        /// <summary>
        /// 端子/コマンド.生成イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void EveDetailAlarmTrmForm_Load(object sender, EventArgs e)
        {
            // Reset before the call, because GetArrayLength fills this variable through ref.
            m_alarmCount = 0;
            // The number of alarm entries sets how many table rows are built, and it sizes
            // m_controls. A non-zero result is treated as a failure. If the count is zero, no rows
            // are built, and the check and save loops do nothing.
            int res = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.EveTermTrmTbl, ref m_alarmCount);
            // Thrown from inside the Load handler and not caught here, so no rows are built when
            // the count read fails.
            if (res != 0) { throw new AdminConsoleException(-1); }

            // Index i in this array is also the second index passed to GetValue and SetValue for
            // the channel and preset properties.
            m_controls = new AlarmInfoTerminalHD600[m_alarmCount];

            //プリセット番号
            CommonControl.SetTextProperty(RecProperties.Props.EventHistory_MonitorAlarmScreen_PresetNumber, txtPreset);

            // 値の設定
            int deftIdx = 0;
            // モニター1連動動作
            CommonForm.AddComboBoxItems(PropRec, RecProperties.Props.EventHistory_AlarmScreenST_Multi, this.comboMonitor1Action);
            // deftIdx is 0 for monitor 1 and 1 for monitor 2, the same values as Monitor.No1 and
            // Monitor.No2 used by SaveProperties.
            CommonForm.SetComboBoxDefaultIndex(PropRec, RecProperties.Props.EventHistory_AlarmScreenST_Multi, TerminalCommandNo, deftIdx, this.comboMonitor1Action);
            deftIdx++;
            // モニター2連動動作
            CommonForm.AddComboBoxItems(PropRec, RecProperties.Props.EventHistory_AlarmScreenST_Multi, this.comboMonitor2Action);
            CommonForm.SetComboBoxDefaultIndex(PropRec, RecProperties.Props.EventHistory_AlarmScreenST_Multi, TerminalCommandNo, deftIdx, this.comboMonitor2Action);

            // カメラ
            CommonForm.AddComboBoxItems(PropRec, RecProperties.Props.EventHistory_MonitorAlarmScreen_Channel, this.comboRecCam);

            // 端子/コマンドアラーム一覧
            for (int i = 0; i < m_alarmCount; ++i)
            {
                // The combo's internal value i is the zero-based terminal or command number, and
                // it is shown to the user as i + 1.
                this.comboTerminalCommand.Add(i, (i + 1).ToString());

                // A new panel is made for each row, instead of reusing the template, so each row
                // has its own parent for its cloned controls.
                Panel panel = new Panel();
                // Rows are stacked one template height plus 1 pixel apart, starting at the
                // template's Y. For example, with a 29-pixel template at Y 36, row 0 is at 36, row
                // 1 at 66 and row 2 at 96.
                panel.Location = new Point(this.panelCmdAlarmLst.Location.X, i * (this.panelCmdAlarmLst.Height + 1) + this.panelCmdAlarmLst.Location.Y);
                // Size and border come from the template, so every row matches the hidden template
                // row.
                panel.Size = this.panelCmdAlarmLst.Size;
                // Copying the border style keeps the outline of each row the same as the
                // template's.
                panel.BorderStyle = this.panelCmdAlarmLst.BorderStyle;

                // No. ラベルをクローン（ Y方向もクローン ）
                LabelExt lblAlarmOut = this.labelTrmNo.Clone();
                // The clone's text is overwritten with the one-based number, so row 0 shows "1".
                lblAlarmOut.Text = (i + 1).ToString();

                // カメラパネル
                Panel panelRecCam = base.ClonePanel(this.panelRecCam);

                // カメラ
                ComboBoxExt cmbRecCam = comboRecCam.Clone();
                // Each row gets its own clone. The template combo and text box stay in the hidden
                // template panel.
                panelRecCam.Controls.Add(cmbRecCam);

                // プリセットパネル
                Panel panelPreset = base.ClonePanel(this.panelPreset);

                // プリセット
                TextBoxExt txtPreset = this.txtPreset.Clone();
                // The cloned text box is placed inside the cloned preset panel, giving the same
                // layout as the template row.
                panelPreset.Controls.Add(txtPreset);

                // クローンした各行をアラーム設定一覧に追加
                panel.Controls.Add(lblAlarmOut);
                // The camera and preset panels keep their template X positions, 131 and 264,
                // inside the row panel.
                panel.Controls.Add(panelRecCam);
                // After this, each row holds three controls: the number label, the camera panel
                // and the preset panel.
                panel.Controls.Add(panelPreset);

                // Rows go into the same parent as the title panel. The title panel spans Y 1 to
                // 35, so the first row at Y 36 sits just below it.
                panelTrmAlarmTbl.Controls.Add(panel);

                // 端子/コマンドクラスにまとめる
                m_controls[i] = new AlarmInfoTerminalHD600(panel, lblAlarmOut, cmbRecCam, txtPreset, null);

                // 値の設定
                int camIdx = 0;
                // カメラ
                PropRec.GetValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_Channel, TerminalCommandNo, i, ref camIdx);
                // The return code of this GetValue is not checked. camIdx starts at 0 before the
                // call.
                m_controls[i].ComboRecCam.SetInternalVal(camIdx);

                // プリセット
                String presetNum = null;
                // presetNum starts as null and is filled through ref for entry TerminalCommandNo,
                // row i.
                PropRec.GetValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_PresetNumber, TerminalCommandNo, i, ref presetNum);
                // The box shows whatever string GetValue returned for this row.
                m_controls[i].TxtPreset.Text = presetNum;
            }

            // 端子/コマンド番号の設定（↑の方でこの変数が書き換わるためここで値を格納しておく）
            this.comboTerminalCommand.SetInternalVal(TerminalCommandNo);
        }
        /// <summary>
        /// 入力済みデータのチェック
        /// </summary>
        /// <returns>エラー検出時は、falseを返す</returns>
        private bool CheckProperties()
        {
            // Holds the result code of each CheckValue call, and it becomes the error code shown
            // when non-zero.
            int res = 0;
            // Every failure throws inside this try, so the loop stops at the first bad row. The
            // exception carries the control that the error display points at.
            try
            {
                // When m_controls is empty, the loop does nothing and the method returns true.
                for (int i = 0; i < m_controls.Length; ++i)
                {
                    // カメラ未選択でプリセット番号が入力されていないか
                    if (m_controls[i].ComboRecCam.GetInternalVal() == 0
                        && !string.IsNullOrEmpty(m_controls[i].TxtPreset.Text))
                    {
                        // A camera value of 0 with preset text is rejected. For example, camera 0
                        // with preset "3" fails here, but camera 0 with an empty preset passes
                        // this test.
                        throw new AdminConsoleException(-1, m_controls[i].TxtPreset);
                    }

                    // 録画対象カメラのレコーダー設定
                    res = this.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmCh, m_controls[i].ComboRecCam.GetInternalVal());
                    // The camera value is checked under PropRecKind.EveTermTrmCh. A non-zero
                    // result is used as the error code, and the camera combo is the control
                    // reported.
                    if (res != 0)
                    { throw new AdminConsoleException(res, m_controls[i].ComboRecCam); }

                    // プリセット番号のレコーダー設定
                    res = this.PropRec.CheckValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_PresetNumber, m_controls[i].ComboRecCam.GetInternalVal(), m_controls[i].TxtPreset.Text);
                    // The preset text is checked together with the row's camera value, so the same
                    // text can pass or fail depending on the camera chosen.
                    if (res != 0)
                    { throw new AdminConsoleException(res, m_controls[i].TxtPreset); }

                }

            }
            catch (AdminConsoleException ace)
            {
                // Any validation failure is reported to the user here and turns into a false
                // result. It is not thrown further.
                CommonControl.Error(this, ace.ErrorControl, ace.ErrorCode);
                // Both callers stop when this is false: the save handler leaves the dialog open,
                // and the combo handler restores the previous number.
                return false;
            }

            // Reached only when every row has passed all three tests.
            return true;
        }
        /// <summary>
        /// データを反映する
        /// </summary>
        /// <param name="trmIndex">端子番号</param>
        private void SaveProperties(int trmIndex)
        {
            // 値
            // モニター1（オンスクアラーム設定端子ごとの録画対象カメラのモニター1動作）
            PropRec.SetValue(RecProperties.Props.EventHistory_AlarmScreenST_Multi, trmIndex, (int)Monitor.No1,
                this.comboMonitor1Action.GetInternalVal());
            // モニター2（オンスク端子ごとの動作設定2.録画対象カメラのモニター2への動作）
            PropRec.SetValue(RecProperties.Props.EventHistory_AlarmScreenST_Multi, trmIndex, (int)Monitor.No2,
                this.comboMonitor2Action.GetInternalVal());

            // Row i is written to second index i under trmIndex. Load and the combo handler read
            // the same indices, so switching away from a number and back shows the values entered
            // earlier.
            for (int i = 0; i < m_controls.Length; ++i)
            {
                // 録画対象カメラ
                PropRec.SetValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_Channel, trmIndex, i,
                    m_controls[i].ComboRecCam.GetInternalVal());

                // プリセット番号
                PropRec.SetValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_PresetNumber, trmIndex, i,
                    m_controls[i].TxtPreset.Text);
            }
        }
        /// <summary>
        /// 設定保存ボタン.押下イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // OK ボタンからフォームが閉じられるのを防ぐ
            this.DialogResult = DialogResult.None;

            // 入力内容エラーチェック
            if (!CheckProperties()) { return; }
            // Values are written into the working copy only after every row has passed
            // CheckProperties, so a rejected entry leaves the copy unchanged. The two monitor
            // actions use the current TerminalCommandNo, and the table rows are written under that
            // same number.
            SaveProperties(this.TerminalCommandNo);
            // On a failed check, the method returned while DialogResult was still None, so only a
            // passing save closes the dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 端子/コマンド変更.通知イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void comboTerminalCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 入力内容エラーチェック（エラー時は選択を元に戻す）
            if (this.comboTerminalCommand.GetInternalVal() != this.TerminalCommandNo && !CheckProperties())
            {
                // The handler is removed while the selection is reset. Otherwise SetInternalVal
                // could raise this event again and rerun the check for the same bad row.
                this.comboTerminalCommand.SelectedIndexChanged -= new System.EventHandler(this.comboTerminalCommand_SelectedIndexChanged);
                this.comboTerminalCommand.SetInternalVal(this.TerminalCommandNo);
                this.comboTerminalCommand.SelectedIndexChanged += new System.EventHandler(this.comboTerminalCommand_SelectedIndexChanged);
                // Returning here leaves TerminalCommandNo and every row unchanged, so the user can
                // correct the rejected entry.
                return;
            }

            // 現在選択されている内容を一時保存
            SaveProperties(this.TerminalCommandNo);

            // 選択された端子
            this.TerminalCommandNo = this.comboTerminalCommand.GetInternalVal();

            // モニター1
            int multiAlarmCtrl = 0;
            // A failed read of the monitor action throws, which is different from the row loop
            // below, where the return values are ignored.
            if (PropRec.GetValue(RecProperties.Props.EventHistory_AlarmScreenST_Multi, TerminalCommandNo, (int)Monitor.No1, ref multiAlarmCtrl) != 0)
            { throw new AdminConsoleException(-1); }
            // The monitor 1 combo now shows the stored value for the newly selected number, at
            // index Monitor.No1, which is 0.
            this.comboMonitor1Action.SetInternalVal(multiAlarmCtrl);
            // モニター2
            multiAlarmCtrl = 0;
            // Same read for index Monitor.No2, which is 1. The variable is reset to 0 first, so
            // the monitor 1 value does not carry over.
            if (PropRec.GetValue(RecProperties.Props.EventHistory_AlarmScreenST_Multi, TerminalCommandNo, (int)Monitor.No2, ref multiAlarmCtrl) != 0)
            { throw new AdminConsoleException(-1); }
            // The monitor 2 combo now matches the stored value for the new number.
            this.comboMonitor2Action.SetInternalVal(multiAlarmCtrl);

            // The same rows built in Load are reused. Only their values are replaced for the newly
            // selected terminal or command.
            for (int i = 0; i < m_alarmCount; ++i)
            {
                // カメラ
                int camIdx = 0;
                // Reads row i under the new TerminalCommandNo. This is the same entry that
                // SaveProperties writes when the number changes again.
                PropRec.GetValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_Channel, TerminalCommandNo, i, ref camIdx);
                // The row's camera combo is set by internal value, not by list position.
                m_controls[i].ComboRecCam.SetInternalVal(camIdx);

                // プリセット
                String presetNum = null;
                // presetNum is reset to null for each row before the read.
                PropRec.GetValue(RecProperties.Props.EventHistory_MonitorAlarmScreen_PresetNumber, TerminalCommandNo, i, ref presetNum);
                // The row's preset box is overwritten, so text left from the previous number does
                // not remain.
                m_controls[i].TxtPreset.Text = presetNum;
            }
        }
		/// <summary>
        /// リソース破棄処理
        /// </summary>
        /// <param name="disposing">管理リソースの破棄はtrue、アンマネージリソースの破棄はfalse</param>
        protected override void Dispose(bool disposing)
		{
			// The components container is disposed only during an explicit dispose, and only if it
			// exists.
			if (disposing && (components != null))
			{
				// Releases the components held in the container.
				components.Dispose();
			}
			// The base Form dispose also disposes child controls, including the row panels added
			// to panelTrmAlarmTbl in Load.
			base.Dispose(disposing);
		}
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTerminalCommand = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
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
            this.panel1.Controls.Add(this.labelTerminalCommand);
            this.panel1.Controls.Add(this.comboTerminalCommand);
            this.panel1.Location = new System.Drawing.Point(18, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(398, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelTerminalCommand
            // 
            this.labelTerminalCommand.BackColor = MainApp.TitleColor;
            this.labelTerminalCommand.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTerminalCommand.ForeColor = System.Drawing.Color.White;
            this.labelTerminalCommand.Location = new System.Drawing.Point(0, 0);
            this.labelTerminalCommand.Name = "labelTerminalCommand";
            this.labelTerminalCommand.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTerminalCommand.Size = new System.Drawing.Size(208, 32);
            this.labelTerminalCommand.TabIndex = 0;
            this.labelTerminalCommand.Text = "端子/コマンド";
            this.labelTerminalCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // EveDetailAlarmTrmForm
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
            this.Name = "EveDetailAlarmTrmForm";
            this.Load += new System.EventHandler(this.EveDetailAlarmTrmForm_Load);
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
        #region コントロール定義

        /// <summary>記録設定.リソース定義領域</summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>端子/コマンド.ラベル</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTerminalCommand;
        /// <summary>端子/コマンドアラーム設定一覧.領域</summary>
        private System.Windows.Forms.Panel panelTrmAlarmTbl;
        /// <summary>端子/コマンドアラーム設定一覧.リスト領域</summary>
        private System.Windows.Forms.Panel panelCmdAlarmLst;
        /// <summary>プリセット番号.入力欄</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
        /// <summary>端子/コマンドアラーム設定一覧.No.ラベル（クローン用コントロール）</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTrmNo;
        /// <summary>録画対象カメラ.コンボボックス（クローン用コントロール）</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecCam;
        /// <summary>端子/コマンドアラーム設定一覧.項目名領域</summary>
        private System.Windows.Forms.Panel panelTitle;
        /// <summary>プリセット番号.項目名ラベル</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPreset;
        /// <summary>録画対象カメラ.項目名ラベル</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelRecCam;
        /// <summary>カメラ.項目名ラベル</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCamera;
        /// <summary>端末/コマンドリスト選択パネル定義領域</summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>Noリスト定義用領域</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboTerminalCommand;
        /// <summary>モニター1連動動作.状態変更パネル定義領域</summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>モニター2連動動作.状態変更パネル定義領域</summary>
        private System.Windows.Forms.Panel panel3;
        /// <summary>モニター2連動動作.ラベル定義領域</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelMonitor2Action;
        /// <summary>モニター2連動動作.コンボボックス定義領域</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMonitor2Action;
        /// <summary>モニター1連動動作.ラベル定義領域</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelMonitor1Action;
        /// <summary>モニター1連動動作.コンボボックス定義領域</summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMonitor1Action;
        /// <summary>キャンセルボタン.定義領域</summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>設定保存ボタン.定義領域</summary>
        private System.Windows.Forms.Button btnSave;
        /// <summary>端子/コマンドアラーム設定一覧.プリセット用パネル</summary>
        private Panel panelPreset;
        /// <summary>端子/コマンドアラーム設定一覧.録画対象カメラ用パネル</summary>
        private Panel panelRecCam;
        #endregion
    }
}
