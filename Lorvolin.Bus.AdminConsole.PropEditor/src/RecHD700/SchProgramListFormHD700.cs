/*
 * Adds a maximum recording rate combo box to the schedule program list form and keeps it, the
 * stored settings in MainApp.PropRec and the list view in step. On load the rate choices are
 * filled for the current resolution, and the stored rate is selected. When the resolution or the
 * rate changes, the rate choices are refilled or confirmed, and AdjustRates writes the rate and
 * clamps per-row values to that rate. RefreshScheduleList then grays rows and
 * lstVwSetPg_SelectedIndexChanged blocks editing for low rates. The flags
 * m_changingResolutionComboboxIndex and m_nowCopying stop the confirmation dialog when code, not
 * the user, moves the rate combo.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor.RecHD600;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD700
{
    /// <summary>
    /// Variant of SchProgramListForm that routes edit and copy through HD700-specific fields and an
    /// extra rate panel placed above panelPg.
    /// </summary>
    public class SchProgramListFormHD700 : SchProgramListForm
    {
        // ウィンドウ内ワードID定義
        protected enum WordIds
        {
            Dummy = 0,                              // ダミーエントリ(enum開始位置調整用)
            /// <summary>
            /// Word id looked up in the constructor, so the label text comes from the word table
            /// instead of the designer's fixed string.
            /// </summary>
            LabelMaxRecRate = 2241520,              // 最大録画レート
            /// <summary>
            /// Title and message ids for the OK/Cancel dialog shown when the user picks a different
            /// maximum recording rate.
            /// </summary>
            ComfirmTitleChangeResolution = 3011003, // 変更確認 
            ComfirmMsgChangeResolution = 3011025,   // アダプティブ記録ビットレート設定が変更されます。 
        }

        /// <summary>
        /// True only while comboResolution_SelectedIndexChanged resets the rate combo to its first
        /// item, so the rate handler skips its confirmation dialog.
        /// </summary>
        protected bool m_changingResolutionComboboxIndex;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMaxRecRate;
        private System.Windows.Forms.Label labelMaxRecRate;

        /// <summary>
        /// The base constructor runs first, then the designer controls are built, and only after
        /// that can the label text be replaced.
        /// </summary>
        public SchProgramListFormHD700(int programNo)
            : base(programNo)
        {
            InitializeComponent();

            labelMaxRecRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelMaxRecRate);
        }

        /// <summary>
        /// The rate handler is attached only at the end of loading, so the initial selection below
        /// neither prompts the user nor calls AdjustRates.
        /// </summary>
        protected override void SchProgramListForm_Load(object sender, EventArgs e)
        {
            base.SchProgramListForm_Load(sender, e);

            // コンボボックス追加（録画レート）
            int iRate = 0;
            // Rate choices depend on the resolution, so they are filled from the resolution the
            // base load has left in comboResolution.
            CommonForm.AddComboBoxItems(AdrsList.MaxRecordingRate, comboResolution.GetInternalVal(), comboMaxRecRate);
            MainApp.PropRec.GetValue(AdrsList.MaxRecordingRate, ProgramNo, ref iRate);
            // A stored rate of 0 or 1 selects the first item instead of being looked up by
            // internal value.
            if ((iRate == 0) || (iRate == 1))
            {
                comboMaxRecRate.SelectedIndex = 0;
            }
            else
            {
                comboMaxRecRate.SetInternalVal(iRate);
            }

            comboMaxRecRate.SelectedIndexChanged += new EventHandler(this.comboMaxRecRate_SelectedIndexChanged);
        }

		/// <summary>
		/// A resolution change refills the rate choices, resets the rate to the first item, and
		/// then re-clamps the stored values at once.
		/// </summary>
		protected override void comboResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
            base.comboResolution_SelectedIndexChanged(sender, e);

            // 録画レートコンボボックスの制限を行う
            int iResolution = comboResolution.GetInternalVal();
            bool bEnable = false;
            // The rate can be chosen only for resolution 0 or 1; for 2 AdjustRates derives the
            // rate from the interlace setting instead.
            if ((iResolution == 0) || (iResolution == 1))
            {
                bEnable = true;
            }
            comboMaxRecRate.Enabled = bEnable;

            // コンボボックス追加（録画レート）選択位置を画質で変わるか再度セットする
            CommonForm.AddComboBoxItems(AdrsList.MaxRecordingRate, iResolution, comboMaxRecRate);
            // The flag is set around the reset so that, if this raises the rate handler, no dialog
            // appears; on an empty list the selection is left as is.
            if (0 < comboMaxRecRate.Items.Count)
            {
                m_changingResolutionComboboxIndex = true;
                comboMaxRecRate.SelectedIndex = 0;
                m_changingResolutionComboboxIndex = false;
            }

            // 閉じずにスケジュール詳細だけ保存すると、画像サイズ変更＆録画レートも使えなくなるため、
            // 保存ボタン押下タイミングではなく、コンボボックス変更直後に値の見直し/チェックを行う。
            AdjustRates(iResolution);

            // 編集可能/不可の見直し
            RefreshScheduleList();
		}

        /// <summary>
        /// The new rate is checked against the stored one here, because a rate written to PropRec
        /// is not undone when the form is cancelled.
        /// </summary>
        private void comboMaxRecRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 閉じずにスケジュール詳細だけ保存すると、画像サイズ変更＆録画レートも使えなくなるため、
            // 保存ボタン押下タイミングではなく、コンボボックス変更直後に値の見直し/チェックを行う。
            int iSelectBitRate = comboMaxRecRate.GetInternalVal();
            int iCurBitRate = 0;
            MainApp.PropRec.GetValue(AdrsList.MaxRecordingRate, ProgramNo, ref iCurBitRate);
            // An equal value (for example after a Cancel restores the old value) skips the dialog
            // and goes straight to AdjustRates.
            if (iSelectBitRate != iCurBitRate)
            {
                // 録画レート（AdrsList.MaxRecordingRate）はフォームキャンセルできない値のため、
                // そのまま保存データ(MainApp.PropRec)を更新するとフォームキャンセル後にも影響が残る可能性がある。
                // そのため、値変更直後に「フォームは開いたまま」はNG、かつ、一旦値を保持すること
                if (!m_nowCopying && !m_changingResolutionComboboxIndex)
                {
                    // NOならば値を戻して終了
                    DialogResult res = MessageBox.Show(MainApp.WordCtrl.GetWord((int)WordIds.ComfirmMsgChangeResolution),
                        MainApp.WordCtrl.GetWord((int)WordIds.ComfirmTitleChangeResolution), MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // Cancel is the default button; any answer other than OK restores the stored
                    // rate and returns before anything is written.
                    if (DialogResult.OK != res)
                    {
                        comboMaxRecRate.SetInternalVal(iCurBitRate);
                        return;
                    }
                }
            }

            // The rate is applied with the resolution currently shown, which is the one the
            // clamping lists are keyed by.
            AdjustRates(comboResolution.GetInternalVal());

            // 編集可能/不可の見直し
            RefreshScheduleList();
        }

        /// <summary>
        /// The rate is chosen from the resolution, stored per program, and each camera row's
        /// MaxSize1, MinSize1 and PostEventTime are checked against the option lists for that
        /// resolution and rate.
        /// </summary>
        protected override void AdjustRates(int newResolution)
        {
            int iRet;

            int iRecRate = 0;
            // For resolution 2, an interlace value of 1 gives rate 0 and any other value gives
            // rate 1; a failed read (nonzero return) counts as 1, so it also gives rate 0.
            if (2 == newResolution) // 画像サイズがUX(1280x720)の場合は、インターレース設定で録画レートを決める
            {
                int iValue = 0;
                iRet = MainApp.PropRec.GetValue(NX.AdrsList.Interlace, ref iValue);
                if (iRet != 0) iValue = 1;
                if (1 == iValue) iRecRate = 0;
                else             iRecRate = 1;
            }
            else // 上記以外の記録モード(HD/2M)場合は録画レートが記録設定により可変
            {
                // With no rate choices loaded, the method returns before writing the rate or
                // touching any row.
                if (0 >= comboMaxRecRate.Items.Count)
                {
                    return;
                }
                iRecRate = comboMaxRecRate.GetInternalVal();
            }
            MainApp.PropRec.SetValue(AdrsList.MaxRecordingRate, ProgramNo, iRecRate);

            int iValue2 = 0;

            // 範囲選択
            // リストから値を取得
            int[] baOption = {};

            // Each camera row 0 to m_nMaxCameraCount-1 is checked, and only values that CheckValue
            // rejects (nonzero return) are looked at further.
            for (int i = 0; i < m_nMaxCameraCount; i++)
            {
                MainApp.PropRec.GetValue(AdrsList.MaxSize1, ProgramNo, i, ref iValue2);
                iRet = MainApp.PropRec.CheckValue(AdrsList.MaxSize1, newResolution, iRecRate, iValue2);
                if (iRet != 0)
                {
                    baOption = null;
                    // A rejected value is replaced by the last option only when it is larger: with
                    // options {1,2,4}, a value of 8 becomes 4, but a rejected 3 stays 3.
                    MainApp.PropRec.GetOption(AdrsList.MaxSize1, newResolution, iRecRate, ref baOption);

                    // 値の大きい方で置き換える
                    if (baOption[(baOption.Length - 1)] < iValue2)
                    {
                        MainApp.PropRec.SetValue(AdrsList.MaxSize1, ProgramNo, i, baOption[(baOption.Length - 1)]);
                    }
                }

                // The minimum size uses the same rule as MaxSize1: check, then lower a rejected
                // value to the last option when it is larger.
                MainApp.PropRec.GetValue(AdrsList.MinSize1, ProgramNo, i, ref iValue2);
                iRet = MainApp.PropRec.CheckValue(AdrsList.MinSize1, newResolution, iRecRate, iValue2);
                if (iRet != 0)
                {
                    baOption = null;
                    MainApp.PropRec.GetOption(AdrsList.MinSize1, newResolution, iRecRate, ref baOption);

                    // 値の大きい方で置き換える
                    if (baOption[(baOption.Length - 1)] < iValue2)
                    {
                        MainApp.PropRec.SetValue(AdrsList.MinSize1, ProgramNo, i, baOption[(baOption.Length - 1)]);
                    }
                }

                // The post-event time follows the same check and lowering rule, using its own
                // option list.
                MainApp.PropRec.GetValue(AdrsList.PostEventTime, ProgramNo, i, ref iValue2);
                iRet = MainApp.PropRec.CheckValue(AdrsList.PostEventTime, newResolution, iRecRate, iValue2);
                if (iRet != 0)
                {
                    baOption = null;
                    MainApp.PropRec.GetOption(AdrsList.PostEventTime, newResolution, iRecRate, ref baOption);

                    // 値の大きい方で置き換える
                    if (baOption[(baOption.Length - 1)] < iValue2)
                    {
                        MainApp.PropRec.SetValue(AdrsList.PostEventTime, ProgramNo, i, baOption[(baOption.Length - 1)]);
                    }
                }
            }
        }


        /// <summary>
        /// With no row selected nothing happens; otherwise the selected row's index is both the
        /// edit target and the row reselected at the end.
        /// </summary>
        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (lstVwSetPg.SelectedItems.Count <= 0) return;

            int iRowIndex = lstVwSetPg.SelectedItems[0].Index;

            // The edit form gets the current resolution, so its choices match what AdjustRates has
            // just applied.
            SchProgramEditFormHD700 frm = new SchProgramEditFormHD700(ProgramNo, comboResolution.GetInternalVal(), iRowIndex);

            // A result other than OK disposes the form and keeps MainApp.PropRec unchanged.
            if (DialogResult.OK != frm.ShowDialog())
            {
                frm.Dispose();
                return;
            }

            // スケジュールパターン編集毎にOKでスケジュールパターン画面にリストビューを更新する。
            int iValue = 0;

            //	撮像解像度
            frm.PropRec.GetValue(AdrsList.Resolution, ProgramNo, iRowIndex, ref iValue);
            // Eight values for the edited row are copied one by one from the edit form's own
            // PropRec into the shared MainApp.PropRec.
            MainApp.PropRec.SetValue(AdrsList.Resolution, ProgramNo, iRowIndex, iValue);

            // 撮像範囲最大
            frm.PropRec.GetValue(AdrsList.MaxSize1, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.MaxSize1, ProgramNo, iRowIndex, iValue);

            //	記録内容
            frm.PropRec.GetValue(AdrsList.LogSize, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.LogSize, ProgramNo, iRowIndex, iValue);

            //	撮像範囲最小
            frm.PropRec.GetValue(AdrsList.MinSize1, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.MinSize1, ProgramNo, iRowIndex, iValue);

            //	事前記録時間
            frm.PropRec.GetValue(AdrsList.PreEventTime, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.PreEventTime, ProgramNo, iRowIndex, iValue);

            //	事後記録時間
            frm.PropRec.GetValue(AdrsList.PostEventTime, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.PostEventTime, ProgramNo, iRowIndex, iValue);

            //	事後ブックマーク記録時間
            frm.PropRec.GetValue(AdrsList.PostEventTimeAd, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.PostEventTimeAd, ProgramNo, iRowIndex, iValue);

            //	事前ブックマーク記録時間
            frm.PropRec.GetValue(AdrsList.PreEventTimeAd, ProgramNo, iRowIndex, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.PreEventTimeAd, ProgramNo, iRowIndex, iValue);

            // The list is refreshed before the form is disposed and before the row is reselected,
            // so the rebuilt rows show the new values.
            RefreshScheduleList();

            frm.Dispose();
            // Reselecting the row re-runs the selection checks that decide whether btnEdit is
            // enabled.
            lstVwSetPg.Items[iRowIndex].Selected = true;
            lstVwSetPg.Items[iRowIndex].Focused = true;
        }

        /// <summary>
        /// スケジュールリストの再表示
        /// </summary>
        protected override void RefreshScheduleList()
        {
            // After the base rebuild, rows from index 8 up to m_nMaxCameraCount-1 are grayed when
            // the stored rate is 4 or 5 and whitened otherwise; rows 0 to 7 are never recolored
            // here.
            base.RefreshScheduleList();

            int iValue = 0;
            MainApp.PropRec.GetValue(AdrsList.MaxRecordingRate, ProgramNo, ref iValue);

            // Index 8 is the ninth row; lstVwSetPg_SelectedIndexChanged uses the same threshold as
            // a literal 8.
            const int startRow = 8; // 2画像サイズ行目
            if ((iValue == 4) || (iValue == 5)) // 録画レート=0.2または0.3Mbpsの場合
            {
                ListViewItem lvi = null;
                for (int i = startRow; i < m_nMaxCameraCount; i++)
                {
                    lvi = lstVwSetPg.Items[i];
                    lvi.BackColor = System.Drawing.Color.Gray;
                }
            }
            else // それ以外
            {
                // 画像サイズ 2行目以降有効
                ListViewItem lvi = null;
                for (int i = startRow; i < m_nMaxCameraCount; i++)
                {
                    lvi = lstVwSetPg.Items[i];
                    lvi.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// The base class decides first whether the selected row can be edited; this override can
        /// only disable btnEdit further, never enable it.
        /// </summary>
        protected override void lstVwSetPg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 編集不可チェックなどはベースクラスで行うため、そちらを本メソッドの最優先で呼び出しておく
            base.lstVwSetPg_SelectedIndexChanged(sender, e);

            // ベースクラスで編集不可と判定された場合は終了
            if (!btnEdit.Enabled)
            {
                return;
            }

            // チョイ劣モードの場合に限り、独自制限を見直す処理を行う
            int vRate = 0;
            MainApp.PropRec.GetValue(AdrsList.MaxRecordingRate, ProgramNo, ref vRate);
            // With a stored rate of 4 or 5, rows at index 8 or above, the same rows grayed by
            // RefreshScheduleList, cannot be edited.
            if (vRate == 4 || vRate == 5)
            {
                ListViewItem lvi = lstVwSetPg.SelectedItems[0];

                // 撮像範囲の行は上から8行目以降、全て不可
                if (8 <= lvi.Index)
                {
                    btnEdit.Enabled = false;
                }
            }
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            // m_nowCopying is set after the base copy so that moving the rate combo below does not
            // show the confirmation dialog.
            base.btnCopy_Click(sender, e);

            m_nowCopying = true;

            // コピー元スケジュールパターン
            int iSrcProgram = comboCopyOtherPg.GetInternalVal();

            // 最大録画レートコピー
            // NowScheduleListに上記コンボボックス分の設定を行う
            int iValue = 0;
            // The source program's rate is copied into PropRec directly, whether or not the combo
            // can show it.
            MainApp.PropRec.GetValue(AdrsList.MaxRecordingRate, iSrcProgram, ref iValue);
            MainApp.PropRec.SetValue(AdrsList.MaxRecordingRate, ProgramNo, iValue);
            // 画面にも表示を反映させる
            if (comboMaxRecRate.Enabled)
            {
                comboMaxRecRate.SetInternalVal(iValue);
            }
            else if (0 < comboMaxRecRate.Items.Count)
            {
                comboMaxRecRate.SelectedIndex = 0;
            }

            // The same eight per-row values that btnEdit_Click copies are copied here for every
            // camera row of the source program.
            for (int i = 0; i < m_nMaxCameraCount; i++)
            {
                //	撮像解像度
                MainApp.PropRec.GetValue(AdrsList.Resolution, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.Resolution, ProgramNo, i, iValue);

                // 撮像範囲最大
                MainApp.PropRec.GetValue(AdrsList.MaxSize1, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.MaxSize1, ProgramNo, i, iValue);

                //	記録内容
                MainApp.PropRec.GetValue(AdrsList.LogSize, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.LogSize, ProgramNo, i, iValue);

                //	撮像範囲最小
                MainApp.PropRec.GetValue(AdrsList.MinSize1, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.MinSize1, ProgramNo, i, iValue);

                //	事前記録時間
                MainApp.PropRec.GetValue(AdrsList.PreEventTime, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.PreEventTime, ProgramNo, i, iValue);

                //	事後記録時間
                MainApp.PropRec.GetValue(AdrsList.PostEventTime, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.PostEventTime, ProgramNo, i, iValue);

                //	事後ブックマーク記録時間
                MainApp.PropRec.GetValue(AdrsList.PostEventTimeAd, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.PostEventTimeAd, ProgramNo, i, iValue);

                //	事前ブックマーク記録時間
                MainApp.PropRec.GetValue(AdrsList.PreEventTimeAd, iSrcProgram, i, ref iValue);
                MainApp.PropRec.SetValue(AdrsList.PreEventTimeAd, ProgramNo, i, iValue);
            }

            // 編集可能/不可の見直し
            RefreshScheduleList();

            // 編集フォームからの反映処理ではなく、個別パッチ処理のため、手動で編集ボタンを無効化 
            btnEdit.Enabled = false;

            // The flag is cleared only after all values and the list are updated.
            m_nowCopying = false;

        }

        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboMaxRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelMaxRecRate = new System.Windows.Forms.Label();
            this.panelPg.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_pg
            // 
            this.panelPg.Font = new System.Drawing.Font("Arial", 8F);
            this.panelPg.Location = new System.Drawing.Point(18, 132);
            // 
            // comboResolution
            // 
            this.comboResolution.Font = new System.Drawing.Font("Arial", 8F);
            this.comboResolution.Size = new System.Drawing.Size(284, 22);
            // 
            // lstVwSetPg
            // 
            this.lstVwSetPg.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // panel2
            // 
            this.panel2.BackColor = MainApp.SettingColor;
            this.panel2.Controls.Add(this.comboMaxRecRate);
            this.panel2.Controls.Add(this.labelMaxRecRate);
            this.panel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel2.Location = new System.Drawing.Point(18, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(980, 32);
            this.panel2.TabIndex = 1;
            // 
            // comboMaxRecRate
            // 
            this.comboMaxRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaxRecRate.FormattingEnabled = true;
            this.comboMaxRecRate.Location = new System.Drawing.Point(295, 6);
            this.comboMaxRecRate.Name = "comboMaxRecRate";
            this.comboMaxRecRate.Size = new System.Drawing.Size(284, 21);
            this.comboMaxRecRate.TabIndex = 2;
            // 
            // labelMaxRecRate
            // 
            this.labelMaxRecRate.BackColor = MainApp.TitleColor;
            this.labelMaxRecRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMaxRecRate.ForeColor = System.Drawing.Color.White;
            this.labelMaxRecRate.Location = new System.Drawing.Point(0, 0);
            this.labelMaxRecRate.Name = "labelMaxRecRate";
            this.labelMaxRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMaxRecRate.Size = new System.Drawing.Size(280, 32);
            this.labelMaxRecRate.TabIndex = 7;
            this.labelMaxRecRate.Text = "最大録画レート";
            this.labelMaxRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SchProgramListFormHD700
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(1016, 631);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "SchProgramListFormHD700";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panelPg, 0);
            this.panelPg.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
