/*
 * Edits a list of live-sequence steps in a dialog, one row per step, each row holding a screen
 * choice, a preset name and a dwell time. On load the step count is read from MainApp.PropRec, and
 * a row is cloned from the hidden template panel for each step. Each row's controls are kept in
 * m_controls by row index. Changing a row's screen re-checks whether that screen accepts a preset,
 * then enables the preset box or clears and disables it. Save runs CheckProperties over every row,
 * and only when all rows pass does SaveProperties write the values back and close the dialog with
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public class DispNetLiveSeqScrn1Form : CommonForm
    {
        /// <summary>
        /// Property ids passed to the recorder-property calls. The step id is both the array whose
        /// length sets the row count and the per-step screen value, and PropPresetNameCheck is used
        /// only by the screen handler.
        /// </summary>
        private const int PropNetLiveSeqStep = 183;
        private const int PropNetLiveSeqStepPresetName = 185;
        private const int PropNetLiveSeqStepInterval = 186;
        private const int PropPresetNameCheck = 167;

        /// <summary>
        /// One entry per step row, indexed the same as the Tag on each row's screen box. Entries
        /// stay null until the load loop reaches their row.
        /// </summary>
        private DispMonLiveControls[] m_controls = null;

        private RecProperties m_recorderProperty;

        public RecProperties PropRec
        {
            get { return m_recorderProperty; }
        }

        /// <summary>
        /// Set by the load handler to the length of the step array, and reused by SaveProperties as
        /// its loop bound.
        /// </summary>
        private int m_stepCount = 0;

        /// <summary>
        /// Builds the designer controls, then replaces their design-time texts with localized words
        /// looked up by WordIds.
        /// </summary>
        public DispNetLiveSeqScrn1Form()
        {
            InitializeComponent();

            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);
            this.labelStep.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStep);
            this.labelScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelScreen);
            this.labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
            this.labelDwellTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDwellTime);
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            //メモリ上のプロパティを更新
            this.panelStepList.Visible = false;
            // PropRec holds a copy taken when the form is built. Preset names are read from this
            // copy, while the step count is read from MainApp.PropRec and saves write straight to
            // MainApp.PropRec.
            m_recorderProperty = MainApp.PropRec.Copy();
        }

        /// <summary>
        /// Runs when the form loads. The template row panelStepList stays hidden, and each visible
        /// row is built from clones of it and its three cell panels.
        /// </summary>
        private void DispNetLiveSeqScrn1Form_Load(object sender, EventArgs e)
        {
            //ステップ数を初期化
            m_stepCount = 0;

            // A nonzero result aborts the load. Zero steps gives an empty array, so no rows are
            // built and CheckProperties always passes.
            int errorCode = MainApp.PropRec.GetArrayLength(PropNetLiveSeqStep, ref m_stepCount);
            if (errorCode != 0)
            {
                throw (new AdminConsoleException(-1));
            }

            // Allocated before any row is built, so every row's slot exists and reads as null
            // until the loop fills it.
            m_controls = new DispMonLiveControls[m_stepCount];

            // コンボボックスにプロパティを設定
            CommonForm.AddComboBoxItems(PropNetLiveSeqStep, comboScreen);
            CommonForm.AddComboBoxItems(PropNetLiveSeqStepInterval, comboDwellTime);
            CommonControl.SetTextProperty(PropNetLiveSeqStepPresetName, txtPreset);
            // m_stepCount分のパネルを追加
            for (int i = 0; i < m_stepCount; i++)
            {
                Panel panelStep = base.ClonePanel(panelStepList);
                // Rows are stacked one pixel apart below the template's position. For example,
                // step index 2 sits at Y = 2 * (29 + 1) + 36 = 96.
                panelStep.Location = new Point(panelStepList.Location.X, (i * (panelStepList.Height + 1)) + panelStepList.Location.Y);

                // ステップ文字ラベルのクローン作成
                Lorvolin.Bus.AdminConsole.AcForms.LabelExt newStepLabel = labelStepNo.Clone() as Lorvolin.Bus.AdminConsole.AcForms.LabelExt;
                // Step numbers are shown starting at 1.
                newStepLabel.Text = (i + 1).ToString();

                // Each cell follows the same pattern: clone the template cell panel, clone its
                // template control, and add the control to the cloned panel.
                Panel panelStepComboBox = base.ClonePanel(panelScreen);
                Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt newComboBox = comboScreen.Clone() as Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt;
                // The row index is kept in Tag so the shared handler can find this row's preset
                // box.
                newComboBox.Tag = i;
                newComboBox.SelectedIndexChanged += comboScreen_SelectedIndexChanged;
                panelStepComboBox.Controls.Add(newComboBox);

                Panel panelStepTextBox = base.ClonePanel(panelPreset);
                Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt newTextBox = txtPreset.Clone() as Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt;
                panelStepTextBox.Controls.Add(newTextBox);

                Panel panelDwell = base.ClonePanel(panelDwellTime);
                Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt newComboDwell = comboDwellTime.Clone() as Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt;
                panelDwell.Controls.Add(newComboDwell);

                // The step label and the three cells go into the row panel, and the row goes into
                // panelLiveSequence, where it shows while the template stays hidden.
                panelStep.Controls.Add(newStepLabel);
                panelStep.Controls.Add(panelStepComboBox);
                panelStep.Controls.Add(panelStepTextBox);
                panelStep.Controls.Add(panelDwell);

                this.panelLiveSequence.Controls.Add(panelStep);

                // The row's controls must be stored before SetComboBoxDefaultIndex runs below.
                // Otherwise the selection-change handler finds null and leaves the preset box's
                // enabled state unset for the loaded screen value.
                m_controls[i] = new DispMonLiveControls(newComboBox, newTextBox, newComboDwell);

                // コンボボックス
                SetComboBoxDefaultIndex(PropNetLiveSeqStep, i, newComboBox);
                // The text is assigned after the screen selection is set, so any clearing the
                // selection handler did for row i is overwritten by the stored name.
                string value = string.Empty;
                this.PropRec.GetValue(PropNetLiveSeqStepPresetName, i, ref value);
                newTextBox.Text = value;
                SetComboBoxDefaultIndex(PropNetLiveSeqStepInterval, i, newComboDwell);
            }
        }

       
        // プロパティチェック(全体チェック)
        private bool CheckProperties()
        {
            // Rows are checked in order, and the first failure throws. Each throw names the
            // control that should receive the error.
            int errorCode = 0;

            try
            {
                // Only the screen value and preset text are validated; the dwell time selection is
                // written as chosen.
                for (int i = 0; i < m_controls.Length; i++)
                {
                    // スクリーンがOFFの場合、テキストボックスは空白
                    if (m_controls[i].ComboScreen.GetInternalVal() == 0 && !string.IsNullOrEmpty(m_controls[i].TxtPreset.Text))
                    {
                        // For example, a row with screen value 0 and preset text "A" fails here
                        // with error code -1 on the preset box, before either CheckValue call
                        // runs.
                        throw (new AdminConsoleException(-1, m_controls[i].TxtPreset));
                    }
                    // スクリーンのチェック.
                    errorCode = PropRec.CheckValue(PropNetLiveSeqStep, m_controls[i].ComboScreen.GetInternalVal());
                    if (errorCode != 0)
                    {
                        throw new AdminConsoleException(errorCode, m_controls[i].ComboScreen);
                    }
                    // プリセットのチェック.
                    errorCode = PropRec.CheckValue(PropNetLiveSeqStepPresetName, m_controls[i].ComboScreen.GetInternalVal(), m_controls[i].TxtPreset.Text);
                    if (errorCode != 0)
                    {
                        throw new AdminConsoleException(errorCode, m_controls[i].TxtPreset);
                    }
                }
            }
            catch (AdminConsoleException ex)
            {
                // The control carried by the exception gets the error. Only the first failing row
                // is reported, and nothing is saved.
                CommonControl.Error(this, ex.ErrorControl, ex.ErrorCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called only from btnSave_Click, after CheckProperties has passed for every row.
        /// </summary>
        private void SaveProperties()
        {
            // m_stepCount equals m_controls.Length, so every row built on load is written back,
            // screen first, then preset name, then dwell time.
            for (int i = 0; i < m_stepCount; i++)
            {
                MainApp.PropRec.SetValue(PropNetLiveSeqStep, i, m_controls[i].ComboScreen.GetInternalVal());
                MainApp.PropRec.SetValue(PropNetLiveSeqStepPresetName, i, m_controls[i].TxtPreset.Text);
                MainApp.PropRec.SetValue(PropNetLiveSeqStepInterval, i, m_controls[i].ComboDwellTime.GetInternalVal());
            }
        }

        /// <summary>
        /// Cancel needs no handler, because btnCancel carries DialogResult.Cancel from the designer
        /// and closes the dialog without saving.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // btnSave carries DialogResult.OK from the designer. Resetting it to None keeps the
            // dialog open when the checks fail. It is set back to OK only after a save.
            DialogResult = DialogResult.None;

            // プロパティチェック
            if (!CheckProperties()) return;

            // プロパティ保存
            SaveProperties();

            // Assigning OK closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        // 画面が作る場合、テキストボックス入力状態を変更
        private void comboScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an exact ComboBoxExt is handled, and a subclass is ignored. The row index comes
            // from the Tag set in the load loop.
            if (typeof(Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt) != sender.GetType()) return;

            Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt screenCombo = (Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt)sender;
            // Only the row clones subscribe this handler, and each carries its int row index in
            // Tag.
            int row = (int)screenCombo.Tag;

            // The handler can fire before m_controls[row] is assigned, for example while a clone
            // is created or added. The null check skips those early events.
            if (m_controls[row] != null)
            {
                bool enable = true;
                // プリセットのチェック.
                int errorCode = MainApp.PropRec.CheckValue(PropPresetNameCheck, screenCombo.GetInternalVal(), "1");
                if (errorCode != 0)
                {
                    enable = false;
                    if (m_controls[row] != null)
                        m_controls[row].TxtPreset.Text = string.Empty;
                }

                m_controls[row].TxtPreset.Enabled = enable;
            }
        }

        /// <summary>
        /// Disposes the designer container's components when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コントロールの初期化

        /// <summary>
        /// Ids passed to MainApp.WordCtrl.GetWord in the constructor. The designer texts set in
        /// InitializeComponent are replaced by these at run time.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            Title = 2254330,
            LabelStep = 2253003,
            LabelScreen = 2253004,
            LabelPreset = 2253005,
            LabelDwellTime = 2253010,
            ButtonSave = 3000003,
            lblBtnCancel = 110200041,
        };

        private IContainer components = null;

        private Panel panelLiveSequence;
        /// <summary>
        /// Template row. The constructor hides it, and the load loop only clones it and its cells,
        /// so it is never saved as a step.
        /// </summary>
        private Panel panelStepList;
        /// <summary>
        /// Template controls whose clones become each row's preset box, step label and screen box.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelStepNo;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboScreen;
        private Panel panelTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelScreen;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelStep;
        private Button btnCancel;
        private Button btnSave;
        
        /// <summary>
        /// Template cell panels cloned once per row. Their X positions set the column each cell
        /// occupies.
        /// </summary>
        private Panel panelPreset;
        private Panel panelScreen;
        private Panel panelDwellTime;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDwellTime;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelDwellTime;

        /// <summary>
        /// Designer layout. The template row's cells sit under the matching header labels: screen
        /// at 131 under 132, preset at 271 and dwell time at 411. Because of this, cloned rows line
        /// up with the column titles.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLiveSequence = new System.Windows.Forms.Panel();
            this.panelStepList = new System.Windows.Forms.Panel();
            this.panelPreset = new System.Windows.Forms.Panel();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelDwellTime = new System.Windows.Forms.Panel();
            this.comboDwellTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelScreen = new System.Windows.Forms.Panel();
            this.comboScreen = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelStepNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelDwellTime = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelScreen = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelStep = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelLiveSequence.SuspendLayout();
            this.panelStepList.SuspendLayout();
            this.panelPreset.SuspendLayout();
            this.panelDwellTime.SuspendLayout();
            this.panelScreen.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLiveSequence
            // 
            this.panelLiveSequence.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelLiveSequence.Controls.Add(this.panelStepList);
            this.panelLiveSequence.Controls.Add(this.panelTitle);
            this.panelLiveSequence.Location = new System.Drawing.Point(18, 20);
            this.panelLiveSequence.Name = "panelLiveSequence";
            this.panelLiveSequence.Size = new System.Drawing.Size(551, 517);
            this.panelLiveSequence.TabIndex = 0;
            // 
            // panelStepList
            // 
            this.panelStepList.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelStepList.Controls.Add(this.panelPreset);
            this.panelStepList.Controls.Add(this.panelDwellTime);
            this.panelStepList.Controls.Add(this.panelScreen);
            this.panelStepList.Controls.Add(this.labelStepNo);
            this.panelStepList.Location = new System.Drawing.Point(2, 36);
            this.panelStepList.Name = "panelStepList";
            this.panelStepList.Size = new System.Drawing.Size(547, 29);
            this.panelStepList.TabIndex = 1;
            // 
            // panelPreset
            // 
            this.panelPreset.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelPreset.Controls.Add(this.txtPreset);
            this.panelPreset.Location = new System.Drawing.Point(271, 1);
            this.panelPreset.Name = "panelPreset";
            this.panelPreset.Size = new System.Drawing.Size(138, 29);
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
            // panelDwellTime
            // 
            this.panelDwellTime.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDwellTime.Controls.Add(this.comboDwellTime);
            this.panelDwellTime.Location = new System.Drawing.Point(411, 1);
            this.panelDwellTime.Name = "panelDwellTime";
            this.panelDwellTime.Size = new System.Drawing.Size(138, 29);
            this.panelDwellTime.TabIndex = 3;
            // 
            // comboDwellTime
            // 
            this.comboDwellTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDwellTime.FormattingEnabled = true;
            this.comboDwellTime.Location = new System.Drawing.Point(30, 4);
            this.comboDwellTime.Name = "comboDwellTime";
            this.comboDwellTime.Size = new System.Drawing.Size(76, 21);
            this.comboDwellTime.TabIndex = 0;
            // 
            // panelScreen
            // 
            this.panelScreen.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelScreen.Controls.Add(this.comboScreen);
            this.panelScreen.Location = new System.Drawing.Point(131, 1);
            this.panelScreen.Name = "panelScreen";
            this.panelScreen.Size = new System.Drawing.Size(138, 29);
            this.panelScreen.TabIndex = 1;
            // 
            // comboScreen
            // 
            this.comboScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboScreen.FormattingEnabled = true;
            this.comboScreen.Location = new System.Drawing.Point(11, 4);
            this.comboScreen.Name = "comboScreen";
            this.comboScreen.Size = new System.Drawing.Size(117, 21);
            this.comboScreen.TabIndex = 0;
            // 
            // labelStepNo
            // 
            this.labelStepNo.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelStepNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStepNo.ForeColor = System.Drawing.Color.White;
            this.labelStepNo.Location = new System.Drawing.Point(0, 0);
            this.labelStepNo.Name = "labelStepNo";
            this.labelStepNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStepNo.Size = new System.Drawing.Size(129, 29);
            this.labelStepNo.TabIndex = 0;
            this.labelStepNo.Text = "1";
            this.labelStepNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelDwellTime);
            this.panelTitle.Controls.Add(this.labelScreen);
            this.panelTitle.Controls.Add(this.labelStep);
            this.panelTitle.Location = new System.Drawing.Point(2, 1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(546, 34);
            this.panelTitle.TabIndex = 0;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelPreset.ForeColor = System.Drawing.Color.White;
            this.labelPreset.Location = new System.Drawing.Point(271, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(138, 34);
            this.labelPreset.TabIndex = 2;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDwellTime
            // 
            this.labelDwellTime.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDwellTime.ForeColor = System.Drawing.Color.White;
            this.labelDwellTime.Location = new System.Drawing.Point(411, 0);
            this.labelDwellTime.Name = "labelDwellTime";
            this.labelDwellTime.Size = new System.Drawing.Size(138, 34);
            this.labelDwellTime.TabIndex = 3;
            this.labelDwellTime.Text = "間隔";
            this.labelDwellTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelScreen
            // 
            this.labelScreen.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelScreen.ForeColor = System.Drawing.Color.White;
            this.labelScreen.Location = new System.Drawing.Point(132, 0);
            this.labelScreen.Name = "labelScreen";
            this.labelScreen.Size = new System.Drawing.Size(138, 34);
            this.labelScreen.TabIndex = 1;
            this.labelScreen.Text = "画面";
            this.labelScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStep
            // 
            this.labelStep.AutoEllipsis = true;
            this.labelStep.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStep.ForeColor = System.Drawing.Color.White;
            this.labelStep.Location = new System.Drawing.Point(0, 0);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(131, 34);
            this.labelStep.TabIndex = 0;
            this.labelStep.Text = "ステップ";
            this.labelStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(465, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(370, 552);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DispNetLiveSeqScrn1Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(587, 589);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelLiveSequence);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DispNetLiveSeqScrn1Form";
            this.Load += new System.EventHandler(this.DispNetLiveSeqScrn1Form_Load);
            this.panelLiveSequence.ResumeLayout(false);
            this.panelStepList.ResumeLayout(false);
            this.panelPreset.ResumeLayout(false);
            this.panelPreset.PerformLayout();
            this.panelDwellTime.ResumeLayout(false);
            this.panelScreen.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
