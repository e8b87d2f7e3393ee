/*
 * Builds a dialog for editing a per-step live display sequence. On load it asks MainApp.PropRec
 * for the step count, then copies the template row (step label, screen combo, preset text box,
 * dwell-time combo) once per step through ClonePanel and Clone, stacks the copies, and fills them
 * from stored values. Each row's three editors are kept in m_controls by step index. A screen
 * combo's Tag carries that same index, so its change handler can find the matching preset box.
 * Save runs CheckProperties first and writes every row back through SetValue only if the check
 * passes.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor;
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// ライブ表示自動切替シーケンス設定メイン
    /// </summary>
    public partial class DispMon2LiveSeqForm : CommonForm
    {
        /// <summary>
        /// コントロール格納配列
        /// </summary>
        private DispMonLiveControls[] m_controls = null;

        /// <summary>
        /// ステップ数
        /// </summary>
        private int m_stepCount = 0;

        /// <summary>
        /// WordIds
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            // ライブ表示自動切替シーケンス
            Title = 2254330,
            // ステップ
            LabelStep = 2253003,
            // 画面
            LabelScreen = 2253004,
            // プリセット
            LabelPreset = 2253005,
            // 間隔
            LabelDwellTime = 2253010,
            // 設定保存
            ButtonSave = 3000003,
            // キャンセル
            lblBtnCancel = 110200041
        }

        #region Lifecycle

        /// <summary>
        /// constructor
        /// </summary>
        public DispMon2LiveSeqForm()
        {
            // InitializeComponent must run first, because the text assignments below write to
            // labels and buttons that it creates.
            InitializeComponent();

            // 文言設定
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);
            // The designer's fixed Japanese texts are replaced by the results of word lookups
            // keyed by the WordIds values.
            labelStep.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStep);
            labelScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelScreen);
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
            labelDwellTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDwellTime);
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            // ステップ初期表示
            panelStepList.Visible = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Form Load Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DispMon2LiveSeqForm_Load(object sender, System.EventArgs e)
        {
            // ステップ数を取得
            m_stepCount = 0;
            // GetArrayLength fills m_stepCount through ref. Any nonzero return code stops loading
            // with AdminConsoleException(-1) before m_controls is created.
            int ret = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.DispMon2LiveSeqScreen, ref m_stepCount);
            if (ret != 0)
            {
                throw new AdminConsoleException(-1);
            }
            // One slot per step. A count of zero gives an empty array and no rows, so
            // CheckProperties and SaveProperties then loop zero times.
            m_controls = new DispMonLiveControls[m_stepCount];

            // コンボボックスアイテムを追加
            AddComboBoxItems((int)RecProperties.PropRecKind.DispMon2LiveSeqScreen, comboScreen);
            // The template combos are filled, and the template text box is set up, before the loop
            // because every row's editors are cloned from these templates.
            AddComboBoxItems((int)RecProperties.PropRecKind.DispMon2LiveSeqDwellTime, comboDwellTime);

            // テキストボックスのプロパティを設定
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.DispMon2LiveSeqPresetDisp, txtPreset);
            for (int i = 0; i < m_stepCount; i++)
            {
                // Livesequence Panel
                Panel panelLiveSeq = ClonePanel(panelStepList);
                // Rows are stacked below the template position with a 1-pixel gap: Y = i * Height
                // + i + template Y. With Height 29 and Y 36, rows land at 36, 66 and 96.
                panelLiveSeq.Location = new System.Drawing.Point(
                    panelStepList.Location.X, i * panelStepList.Height + (1 * i) + panelStepList.Location.Y);

                // 行番号ラベル
                LabelExt label = labelStepNo.Clone();
                // The shown step number is 1-based, while i, the combo Tag and the property index
                // stay 0-based.
                label.Text = (i + 1).ToString();

                Panel p = ClonePanel(panelScreen);
                // 画面
                ComboBoxExt comboScreenClone = this.comboScreen.Clone();
                // Only the cloned screen combo gets the handler and the row index in Tag.
                // comboScreen_SelectedIndexChanged casts Tag back to int to reach m_controls[i].
                comboScreenClone.SelectedIndexChanged += new EventHandler(comboScreen_SelectedIndexChanged);
                comboScreenClone.Tag = i;
                p.Controls.Add(comboScreenClone);

                //プリセット
                Panel pPreset = ClonePanel(panelPreset);
                // This local shadows the template field, so inside the loop txtPreset means the
                // row's copy, and the stored preset below is written into that copy.
                TextBoxExt txtPreset = this.txtPreset.Clone();
                pPreset.Controls.Add(txtPreset);

                //間隔
                Panel pDwellTime = ClonePanel(panelDwellTime);
                ComboBoxExt comboDwellTime = this.comboDwellTime.Clone();
                pDwellTime.Controls.Add(comboDwellTime);

                panelLiveSeq.Controls.Add(label);
                panelLiveSeq.Controls.Add(p);
                panelLiveSeq.Controls.Add(pPreset);
                panelLiveSeq.Controls.Add(pDwellTime);
                panelLiveSequence.Controls.Add(panelLiveSeq);

                // The row entry is stored before SetComboBoxDefaultIndex runs. If setting the
                // default screen raises SelectedIndexChanged, the handler can already find the row
                // and enable or clear its preset box. The stored preset is loaded only after that.
                m_controls[i] = new DispMonLiveControls(comboScreenClone,
                                                               txtPreset,
                                                               comboDwellTime);

                // 画面
                SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon2LiveSeqScreen, i, comboScreenClone);
                // プリセット
                string preset = string.Empty;
                // GetValue reads step i's stored preset into preset through ref. Its return code
                // is not checked here.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.DispMon2LiveSeqPresetDisp, i, ref preset);
                txtPreset.Text = preset;
                // 間隔
                SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispMon2LiveSeqDwellTime, i, comboDwellTime);
            }
        }

        /// <summary>
        /// プロパティをチェック
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckProperties()
        {
            // The last nonzero code from CheckValue is carried into the exception and then into
            // the error report.
            int retVal = 0;

            try
            {
                // Rows are checked in order. The first invalid row throws, and the remaining rows
                // are not checked.
                for (int i = 0; i < m_controls.Length; i++)
                {

                    // PRESETテキストボックスの入力値が存在し、SCREENの値が'OFF'が場合エラー
                    if (m_controls[i].ComboScreen.GetInternalVal() == 0 && !string.IsNullOrEmpty(m_controls[i].TxtPreset.Text))
                    {
                        // A screen internal value of 0 with a non-empty preset is rejected with
                        // code -1, pointing at the preset box. This test runs before the screen
                        // value itself is checked.
                        throw new AdminConsoleException(-1, m_controls[i].TxtPreset);
                    }

                    // 入力値のチェック
                    retVal = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.DispMon2LiveSeqScreen, m_controls[i].ComboScreen.GetInternalVal());
                    if (retVal != 0)
                    {
                        // エラー発生
                        throw new AdminConsoleException(retVal, m_controls[i].ComboScreen);
                    }

                    // テキストボックスが有効(DefaultがON)の場合のみチェック
                    if (m_controls[i].TxtPreset.Enabled)
                    {
                        // The preset is checked against the row's selected screen value, and only
                        // when the box is enabled. The screen handler disables the box when the
                        // selected screen does not accept a preset.
                        retVal = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.DispMon2LiveSeqPresetDisp, m_controls[i].ComboScreen.GetInternalVal(), m_controls[i].TxtPreset.Text);
                        if (retVal != 0)
                        {
                            // エラー発生
                            throw new AdminConsoleException(retVal, m_controls[i].TxtPreset);
                        }
                    }
                }
            }
            catch (AdminConsoleException e)
            {
                // エラー発生
                CommonControl.Error(this, e.ErrorControl, e.ErrorCode);
                // Returning false leaves btnSave_Click to exit with DialogResult None, so the
                // dialog stays open on the reported control.
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロパティを保存
        /// </summary>
        private void SaveProperties()
        {
            // 保存
            for (int i = 0; i < m_stepCount; i++)
            {
                // 画面
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2LiveSeqScreen, i, m_controls[i].ComboScreen.GetInternalVal());

                //プリセット
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2LiveSeqPresetDisp, i, m_controls[i].TxtPreset.Text);

                //間隔
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispMon2LiveSeqDwellTime, i, m_controls[i].ComboDwellTime.GetInternalVal());
            }
        }

        /// <summary>
        /// [設定保存]ボタン押下イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            //Dialog Result の初期化
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            // Check
            if (!CheckProperties())
            {
                // DialogResult was reset to None above, so returning here keeps the form open even
                // though the button's designer DialogResult is OK.
                return;
            }

            // 保存
            SaveProperties();

            // Return
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 画面コンボボックスの値が変更された時に発生するイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void comboScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // senderがComboBoxExt以外は処理をスキップ
            if (typeof(ComboBoxExt) != sender.GetType())
            {
                // The test requires the exact type, so a subclass of ComboBoxExt would also be
                // skipped.
                return;
            }

            // senderをComboBoxExtにキャスト
            ComboBoxExt cbox = (ComboBoxExt)sender;

            // ComboBoxExtに付与している行番号を取得
            int linenum = (int)cbox.Tag;

            // During Load, this event can fire before m_controls[linenum] has been assigned, so
            // that case is ignored.
            if (this.m_controls[linenum] != null)
            {
                //プリセットテキストボックスのEnableの値を初期化
                //入力チェックで値が不正の場合、Falseで設定
                bool enableVal = true;

                // PRESETが有効か確認する
                int ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.DispMon2LiveSeqPresetDisp, cbox.GetInternalVal(), "1");
                // CheckValue is asked whether the preset value "1" is accepted for the newly
                // selected screen value. A nonzero code disables the box and empties it.
                if (ret != 0)
                {
                    enableVal = false;
                    if (this.m_controls[linenum] != null)
                    {
                        this.m_controls[linenum].TxtPreset.Text = string.Empty;
                    }
                }

                //選択値によって活性状態を設定
                this.m_controls[linenum].TxtPreset.Enabled = enableVal;
            }
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// オブジェクトを開放
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if one exists, before the base form disposes its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
