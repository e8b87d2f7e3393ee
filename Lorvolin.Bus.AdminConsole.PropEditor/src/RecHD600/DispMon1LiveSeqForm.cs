/*
 * Builds a live-sequence dialog with one editable row per step, then writes the edited rows back
 * to the property store. The designer row (panelStepList) is only a template: the constructor
 * hides it, and Load clones it once per step, using the array length of the screen key. Each row's
 * controls go into m_controls, indexed by step. Changing a row's screen combo enables or disables
 * that row's preset box. The save button validates all rows before writing any of them, and keeps
 * the dialog open if a check fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    // ディスプレイ1-ライブシーケンス設定ダイアログ
    public partial class DispMon1LiveSeqForm : CommonForm
    {
        /// <summary>
        /// ローカル定数定義
        /// </summary>
        protected enum WordIds : int
        {
            Dummy = 0,             // ダミー文字
            Title = 2254330,        // Live sequence settings
            LabelStep = 2253003,    // Step
            LabelScreen = 2253004,  // Screen
            LabelPreset = 2253005,  // Preset
            LabelDwellTime = 2253010,  // Dwell Time
            ButtonSave = 3000003,   // Save Settings
            lblBtnCancel = 110200041, //Cancel
        }

        /// <summary>
        /// ローカル変数
        /// </summary>
        private DispMonLiveControls[] m_controls;
        /// <summary>
        /// Set in Load from the store's array length, and equal to m_controls.Length after Load.
        /// SaveProperties loops on this value, while CheckProperties loops on m_controls.Length.
        /// </summary>
        private int m_stepCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DispMon1LiveSeqForm()
        {
            InitializeComponent();
            // 表示文字設定
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);
            labelStep.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStep);
            labelScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelScreen);
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
            labelDwellTime.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDwellTime);
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            // パネル非表示
            panelStepList.Visible = false;
        }

        /// <summary>
        /// ダイアログロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DispMon1LiveSeqForm_Load(object sender, EventArgs e)
        {
            int errorCode = 0;

            // Reset before the query, which fills it by ref. A non-zero error code escapes Load as
            // an AdminConsoleException. A count of zero gives an empty array and no rows, so
            // saving writes nothing.
            m_stepCount = 0;
            // ステップ数取得
            errorCode = MainApp.PropRec.GetArrayLength(PropKey.KEY_DISPMON1_1STEP_SCREEN, ref m_stepCount);
            if (errorCode != 0)
            {
                throw new AdminConsoleException(-1);
            }
            m_controls = new DispMonLiveControls[m_stepCount];
            // 名称リスト取得
            CommonForm.AddComboBoxItems(PropKey.KEY_DISPMON1_1STEP_SCREEN, comboScreen);
            CommonForm.AddComboBoxItems(PropKey.KEY_DISPMON1_1SET_STEP, comboDwellTime);
            CommonControl.SetTextProperty(PropKey.KEY_DISPMON1_1STEP_PRESET, txtPreset);
            // 行数分繰り返し
            for (int i = 0; i < m_stepCount; i++)
            {
                Panel panelItem = ClonePanel(panelStepList);
                // Rows stack downward from the template's own position with a 1-pixel gap. With
                // Y=36 and height 29, row 0 is at 36, row 1 at 66 and row 2 at 96.
                panelItem.Location = new Point(panelStepList.Location.X, i * (panelStepList.Height + 1) + panelStepList.Location.Y);

                LabelExt labelItemStepNo = labelStepNo.Clone();
                labelItemStepNo.Text = (i + 1).ToString();

                Panel panelItemScreen = ClonePanel(panelScreen);
                ComboBoxExt comboItemScreen = comboScreen.Clone();
                // The handler is attached, and Tag set to the step index, before m_controls[i]
                // exists. If setting the default index below raises the event, the handler finds
                // m_controls[i] already set. An event raised earlier hits the handler's null
                // check.
                comboItemScreen.SelectedIndexChanged += new System.EventHandler(this.comboScreen_SelectedIndexChanged);
                comboItemScreen.Tag = i;
                panelItemScreen.Controls.Add(comboItemScreen);

                Panel panelItemPreset = ClonePanel(panelPreset);
                TextBoxExt txtItemPreset = txtPreset.Clone();
                panelItemPreset.Controls.Add(txtItemPreset);

                Panel panelItemDwellTime = ClonePanel(panelDwellTime);
                // This local shadows the field, so the template is reached through
                // this.comboDwellTime.
                ComboBoxExt comboDwellTime = this.comboDwellTime.Clone();
                panelItemDwellTime.Controls.Add(comboDwellTime);

                // 行に追加
                panelItem.Controls.Add(labelItemStepNo);
                panelItem.Controls.Add(panelItemScreen);
                panelItem.Controls.Add(panelItemPreset);
                panelItem.Controls.Add(panelItemDwellTime);
                panelLiveSequence.Controls.Add(panelItem);

                m_controls[i] = new DispMonLiveControls(comboItemScreen, txtItemPreset,comboDwellTime);

                // 値設定
                CommonForm.SetComboBoxDefaultIndex(PropKey.KEY_DISPMON1_1STEP_SCREEN, i, comboItemScreen);
                string value = string.Empty;
                MainApp.PropRec.GetValue(PropKey.KEY_DISPMON1_1STEP_PRESET, i, ref value);
                txtItemPreset.Text = value;
                CommonForm.SetComboBoxDefaultIndex(PropKey.KEY_DISPMON1_1SET_STEP, i, comboDwellTime);
            }
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckProperties()
        {
            int errorCode = 0;

            try
            {
                // 行数分繰り返し
                for (int i = 0; i < m_controls.Length; i++)
                {
                    // A screen value of 0 is allowed only with an empty preset. Checks stop at the
                    // first failing row, and the error names that row's control.
                    if (m_controls[i].ComboScreen.GetInternalVal() == 0)
                    {
                        if (!string.IsNullOrEmpty(m_controls[i].TxtPreset.Text))
                            throw new AdminConsoleException(-1, m_controls[i].TxtPreset);
                    }                  
                    errorCode = MainApp.PropRec.CheckValue(PropKey.KEY_DISPMON1_1STEP_SCREEN, m_controls[i].ComboScreen.GetInternalVal());
                    if (errorCode != 0)
                        throw new AdminConsoleException(errorCode, m_controls[i].ComboScreen);
                    // A disabled preset box is not checked against the store, because the screen
                    // handler has already emptied it.
                    if (m_controls[i].TxtPreset.Enabled == true)
                    {
                        errorCode = MainApp.PropRec.CheckValue(PropKey.KEY_DISPMON1_1STEP_PRESET, m_controls[i].ComboScreen.GetInternalVal(), m_controls[i].TxtPreset.Text);
                        if (errorCode != 0)
                            throw new AdminConsoleException(errorCode, m_controls[i].TxtPreset);
                    }
                }
            }
            catch (AdminConsoleException aoe)
            {
                // The offending control and its code are handed to the shared error display, and
                // false tells the save handler to keep the dialog open.
                CommonControl.Error(this, aoe.ErrorControl, aoe.ErrorCode);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力値保存
        /// </summary>
        private void SaveProperties()
        {
            // 行数分繰り返し
            for (int i = 0; i < m_stepCount; i++)
            {
                // Every row is written, including empty presets from disabled boxes, in the same
                // step order as the store's arrays.
                MainApp.PropRec.SetValue(PropKey.KEY_DISPMON1_1STEP_SCREEN, i, m_controls[i].ComboScreen.GetInternalVal());
                MainApp.PropRec.SetValue(PropKey.KEY_DISPMON1_1STEP_PRESET, i, m_controls[i].TxtPreset.Text);
                MainApp.PropRec.SetValue(PropKey.KEY_DISPMON1_1SET_STEP, i, m_controls[i].ComboDwellTime.GetInternalVal());
            }
        }

        /// <summary>
        /// 設定保存ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // btnSave also carries DialogResult.OK in the designer, so without this reset a failed
            // check would still close the dialog. OK is set again only after the save.
            base.DialogResult = DialogResult.None;
            if (!CheckProperties())
                return;

            SaveProperties();
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 画面選択コンボボックス選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a sender of exactly type ComboBoxExt goes on. Its Tag holds the row index set
            // in Load.
            if (typeof(ComboBoxExt) != sender.GetType())
                return;
            
            ComboBoxExt combobox = (ComboBoxExt)sender;
            int index = (int)combobox.Tag;
            if (m_controls[index] != null)
            {
                // The selected screen's internal value is tested with a sample preset of "1". If
                // the store rejects it, that screen takes no preset, so the box is emptied and
                // disabled. Otherwise the box is re-enabled.
                bool enableValue = true;
                // プリセットNo.=>1の値でチェック（内部値）
                int errorCode = MainApp.PropRec.CheckValue(PropKey.KEY_DISPMON1_1STEP_PRESET,
                     combobox.GetInternalVal(),"1");
                if (errorCode != 0)
                {
                    enableValue = false;
                    if (m_controls[index] != null)
                    {
                        m_controls[index].TxtPreset.Text = string.Empty;
                    }
                }
                m_controls[index].TxtPreset.Enabled = enableValue;
            }
        }
    }
}
