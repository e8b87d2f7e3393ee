/*
 * Builds a settings page with one row per alarm terminal, where each row holds a recording camera,
 * preset, output terminal and terminal setup. The load handler reads the row count from
 * MainApp.PropRec and clones a hidden template row once per terminal. Each row's controls are kept
 * in m_almSetting, which SaveProperties and UpdateViewStyle index by terminal, so the load handler
 * must run before either of them. Camera choice is stored as one on/off flag per camera.
 * UpdateViewStyle turns those flags into a single editable combo value, or into a locked "***" row
 * when several flags are set. SaveProperties checks every row before writing, and the detail link
 * saves first, opens EveDetailAlarmTrmForm, then copies that form's camera, preset and
 * monitor-action values back and refreshes each row.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// アラーム発報時の端子/PTZコマンド操作のProperty機能フォーム
    /// </summary>
    public class PageRecEveTrm : CommonPageSetup
    {
        #region ページ固有定義
        /// <summary>
        /// ページ固有ワード定義
        /// </summary>
        protected enum WordIds
        {
            /// <summary>ダミーID</summary>
            Dummy = 0,
            /// <summary>端子</summary>
            LabelTrm = 2232054,
            /// <summary>録画カメラ</summary>
            LabelRecCam = 2232002,
            /// <summary>プリセット</summary>
            LabelPreset  = 2232003,
            /// <summary>出力端子</summary>
            LabelOutputTrm = 2232004,
            /// <summary>動作モード</summary>
            LabelOperationMode  = 2232050,
            /// <summary>端子設定</summary>
            LabelTerminalSetup = 2232051,
            /// <summary>詳細へ</summary>
            LinkAdvanced = 2232052,
            /// <summary>番号</summary>
            LabelTrmNo = 2100014,
        }
        #endregion

        #region メンバー変数
        /// <summary>
        /// アラーム端子情報のコントロール配列
        /// </summary>
        protected AlarmInfoTerminalHD600[] m_almSetting;

        /// <summary>
        /// 詳細リンクラベル配列
        /// </summary>
        protected LinkLabel[] m_pageLinks;
        #endregion

        #region Noesis Visual Component デザイナ機能対応
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AcForms.LabelExt labelOperationMode;
        /// <summary>
        /// Container for the title row, the hidden template row and every cloned terminal row added
        /// at load time.
        /// </summary>
        private Panel panelTrmAlarmTbl;
        private AcForms.LabelExt labelOutputTrm;
        /// <summary>
        /// Template row that the load handler clones once per terminal; the template itself stays
        /// hidden.
        /// </summary>
        private Panel panelCmdAlarmLst;
        private AcForms.ComboBoxExt comboOutputTrm;
        private AcForms.TextBoxExt txtPreset;
        private AcForms.LabelExt labelTrmNo;
        /// <summary>
        /// Template camera combo whose item list is the master copy that UpdateViewStyle restores
        /// into each row.
        /// </summary>
        private AcForms.ComboBoxExt comboRecCam;
        private Panel panelTitle;
        private AcForms.LabelExt labelPreset;
        private AcForms.LabelExt labelRecCam;
        private AcForms.LabelExt labelTrm;
        private Panel panel1;
        private AcForms.LabelExt labelTerminalSetup;
        private AcForms.LinkLabelExt linkAdvanced;
        private AcForms.ComboBoxExt comboTerminalSetup;
        private AcForms.ComboBoxExt comboOperationMode;
        private Panel panelTerminalSetup;
        private Panel panelOutputTrm;
        private Panel panelPreset;
        private Panel panelRecCam;
        #endregion

        #region Noesis Visual Component デザイナがサポートしているコンストラクタ
        /// <summary>
        /// Create instance
        /// </summary>
        public PageRecEveTrm()
        {
            // InitializeComponent must come first, because the word lookups below write to the
            // designer-created controls.
            InitializeComponent();

            // ワードをセットする
            this.labelOperationMode.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelOperationMode); // "動作モード"
            // Replaces the designer text of this header with the word looked up by its id.
            this.labelTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrm);                    // "端子"
            this.labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);              // "録画カメラ"
            this.labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);              // "プリセット"
            this.labelOutputTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelOutputTrm);        // "出力端子"
            this.labelTerminalSetup.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTerminalSetup);// "端子設定"
            this.linkAdvanced.Text = MainApp.WordCtrl.GetWord((int)WordIds.LinkAdvanced);            // "詳細へ"
            this.labelTrmNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);                // "番号"

            // コマンドリストは不要
            this.panelCmdAlarmLst.Visible = false;
        }
        #endregion

        #region 派生クラス用実装メソッド

        #region 画面初期化処理
        /// <summary>
        /// 画面ロード時の初期化処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void PageRecEveTrm_Load(object sender, EventArgs e)
        {
            // アラーム配列数を取得
            int ret;
            // If the array length is zero, no rows are built and m_almSetting is empty, so
            // SaveProperties then writes only the operation mode.
            int count = 0;
            // The row count comes from property 70. A nonzero result aborts loading before any
            // rows are built.
            ret = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.EveTermTrmTbl, ref count);
            // Any nonzero result code aborts the load before m_almSetting is created.
            if (ret != 0)
            {
                // The exception carries code -1 and no control to focus.
                throw new AdminConsoleException(-1);
            }

            // アラーム配列数のコントロール配列を生成
            // -----------------------------------------------
            this.m_almSetting = new AlarmInfoTerminalHD600[count];

            // 共通処理
            // -----------------------------------------------
            // プリセット
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, this.txtPreset);

            // 画面イベントの追加を行う
            // -----------------------------------------------
            LinkLabelLinkClickedEventHandler LinkClickedHandler = new LinkLabelLinkClickedEventHandler(this.OnClickedEveTrmDetail);

            // コンボボックス初期化
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.EveTermTrmOperationMode, this.comboOperationMode);      // 動作モード
            // SetComboBoxDefaultIndex selects the stored operation mode (it reads it with GetValue).
            CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.EveTermTrmOperationMode, this.comboOperationMode);

            // Items are added to the output and terminal-setup templates before the loop that
            // clones them; each row's own stored value is selected after cloning rather than a
            // default here.
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.EveTermTrmOutput, this.comboOutputTrm);          // 出力端子
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.EveTermTrmTerminalSetup, this.comboTerminalSetup);      // 端子設定

            // The template camera combo keeps the full item list; UpdateViewStyle copies from it
            // into each row.
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.EveTermTrmCh, this.comboRecCam);             // 録画カメラ

            // アラーム配列数分、パネルをクローンさせ、情報を展開する
            // -----------------------------------------------
            for (int i = 0; i < count; i++)
            {
                // アラームリストのコントロールをクローン生成し、配置する
                // -----------------------------------------------
                Panel panelAlarm = this.ClonePanel(this.panelCmdAlarmLst);
                // Rows stack one pixel apart: with a 29 px template at Y 45, row 2 sits at Y 75.
                panelAlarm.Location = new Point(panelCmdAlarmLst.Location.X, i * (panelCmdAlarmLst.Height + 1) + panelCmdAlarmLst.Location.Y);   // １行の高さ分下へずらし、1行下に配置する

                // The template label gives each row its 1-based terminal number, so row index 0
                // shows "1".
                LabelExt labelComment = this.labelTrmNo.Clone();
                labelComment.Text = (i + 1).ToString();

                // Each cell is built from a clone of the template's holder panel, and the cell's
                // control is cloned separately and added into it.
                Panel panelRecCameralist = this.ClonePanel(this.panelRecCam);

                // The clone's selected value is not set here; UpdateViewStyle derives it from the
                // stored camera flags.
                ComboBoxExt comboRecCameraDetail = this.comboRecCam.Clone();
                panelRecCameralist.Controls.Add(comboRecCameraDetail);

                Panel panelPresetlist = this.ClonePanel(this.panelPreset);

                // This local shares the field's name, so the right side needs this. to reach the
                // template text box.
                TextBoxExt txtPreset = this.txtPreset.Clone();
                panelPresetlist.Controls.Add(txtPreset);

                // The output-terminal cell is built like the camera cell: a cloned holder panel
                // with a separately cloned combo added to it.
                Panel panelOutlist = this.ClonePanel(this.panelOutputTrm);

                ComboBoxExt comboOutDetail = this.comboOutputTrm.Clone();
                panelOutlist.Controls.Add(comboOutDetail);

                // The terminal-setup cell is built the same way as the other cells.
                Panel panelTrmSetuplist = this.ClonePanel(this.panelTerminalSetup);

                ComboBoxExt comboTerminalSetupDetail = this.comboTerminalSetup.Clone();
                panelTrmSetuplist.Controls.Add(comboTerminalSetupDetail);

                // Stays null when no link is made, so that rows built for Japan carry no detail
                // link.
                LinkLabelExt linkAdvancedForTrm = null;

                // The detail link exists only outside Japan, so the dialog cannot be reached from
                // Japan builds.
                if (AcCommon.SharedInstance.CountryDestinationType != AcCommon.SystemAdmin.CountryDestinationTypes.Japan)        // 国番用リンクラベル
                {
                    // Each row gets its own cloned link, so each one keeps its own Tag.
                    linkAdvancedForTrm = this.linkAdvanced.Clone();
                    // The row index goes into the Tag so the shared click handler knows which
                    // terminal was clicked.
                    linkAdvancedForTrm.Tag = i;
                    // Every row's link uses the same handler instance, which tells the rows apart
                    // only by the Tag.
                    linkAdvancedForTrm.LinkClicked += LinkClickedHandler;
                }

                // コントロールリストに追加する
                // -----------------------------------------------
                panelAlarm.Controls.Add(labelComment);
                // Cells are added to the row panel after the number label, each keeping the
                // position set by its template.
                panelAlarm.Controls.Add(panelRecCameralist);
                panelAlarm.Controls.Add(panelPresetlist);
                panelAlarm.Controls.Add(panelOutlist);
                panelAlarm.Controls.Add(panelTrmSetuplist);
                if (AcCommon.SharedInstance.CountryDestinationType != AcCommon.SystemAdmin.CountryDestinationTypes.Japan)
                {
                    // Repeats the country check used when the link was created, so a null link is
                    // never added.
                    panelAlarm.Controls.Add(linkAdvancedForTrm);
                }
                
                // The finished row joins the table panel, next to the hidden template and the
                // title panel.
                this.panelTrmAlarmTbl.Controls.Add(panelAlarm);

                // 各値を設定する
                // -----------------------------------------------
                // コントロールの配列情報へも設定
                this.m_almSetting[i] = new AlarmInfoTerminalHD600(panelAlarm, labelComment, comboRecCameraDetail, txtPreset, comboOutDetail, comboTerminalSetupDetail);

                // 出力端子
                int intOutTrm = 0;
                // Reads the stored output terminal at this row's index and selects the combo entry
                // with that internal value.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmOutput, i, ref intOutTrm);
                this.m_almSetting[i].ComboOutTrm.SetInternalVal(intOutTrm);

                // 端子設定
                int intTerminalSetting = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmTerminalSetup, i, ref intTerminalSetting);
                // Camera and preset are not loaded as single values; UpdateViewStyle below fills
                // them from the per-camera flags of this terminal.
                this.m_almSetting[i].ComboTerminalSetup.SetInternalVal(intTerminalSetting);

                // 表示スタイルを更新する
                this.UpdateViewStyle(i);
            }
        }
        #endregion

        #region 契約プロパティへ保存する情報を保存する
        /// <summary>
        /// プロパティを保存する
        /// </summary>
        /// <returns>true:成功、false:失敗(原因はダイアログとして表示済み)</returns>
        public override bool SaveProperties()
        {
            // Equals the terminal count read at load time, because m_almSetting was sized from it.
            int length = this.m_almSetting.Length;
            int ret = 0;

            // 入力チェック
            // -------------------------------------------
            try
            {
                // Every row is checked before anything is written, so a failure part way through
                // leaves the properties unchanged. The first failing control gets the error and
                // focus.
                for (int i = 0; i < length; i++)
                {
                    // 録画カメラ：表示が有効の場合、チェックを行う
                    // -----------------------------------------------
                    if (m_almSetting[i].ComboRecCam.Enabled)
                    {
                        // A camera combo locked to "***" is disabled, so that row's camera check
                        // is skipped.
                        ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmCh, this.m_almSetting[i].ComboRecCam.GetInternalVal());
                        // The thrown exception names the control that failed, so the catch block
                        // can show the error on that control and move focus to it.
                        if (ret != 0)
                        {
                            // エラーダイアログを表示
                            throw new AdminConsoleException(ret, m_almSetting[i].ComboRecCam);
                        }
                    }

                    // プリセット：表示が有効の場合、チェックを行う
                    // -----------------------------------------------
                    if (m_almSetting[i].TxtPreset.Enabled)
                    {
                        // The preset is checked together with the selected camera value, so its
                        // validity depends on the camera chosen in the same row.
                        ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, this.m_almSetting[i].ComboRecCam.GetInternalVal(), this.m_almSetting[i].TxtPreset.Text);
                        // A failed preset check is reported on the preset text box.
                        if (ret != 0)
                        {
                            // エラーダイアログを表示
                            throw new AdminConsoleException(ret, m_almSetting[i].TxtPreset);
                        }
                    }

                    // 出力端子のチェックを行う
                    // -----------------------------------------------
                    ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmOutput, this.m_almSetting[i].ComboOutTrm.GetInternalVal());
                    // Output terminal and terminal setup have no disabled state here, so they are
                    // checked for every row.
                    if (ret != 0)
                    {
                        // エラーダイアログを表示
                        throw new AdminConsoleException(ret, m_almSetting[i].ComboOutTrm);
                    }

                    // 端子設定のチェックを行う
                    // -----------------------------------------------
                    ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.EveTermTrmTerminalSetup, this.m_almSetting[i].ComboTerminalSetup.GetInternalVal());
                    // Terminal setup is the last check in each row; the loop then moves to the
                    // next row.
                    if (ret != 0)
                    {
                        // エラーダイアログを表示
                        throw new AdminConsoleException(ret, m_almSetting[i].ComboTerminalSetup);
                    }
                }
            }
            catch (AdminConsoleException exc)
            {
                // Any check failure ends up here, so the caller only sees false after the dialog
                // has been shown.
                CommonControl.Error(this, exc.ErrorControl, exc.ErrorCode);

                // フォーカスを戻して処理中断
                return false;
            }

            // 動作モードはこのタイミングでセットする
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmOperationMode, this.comboOperationMode.GetInternalVal());

            // 入力チェック通過後、プロパティ値を設定する
            // -------------------------------------------
            for (int i = 0; i < length; i++)
            {
                // A disabled camera combo means the detail dialog set two or more cameras.
                // Skipping it keeps those flags and presets from being overwritten by the "***"
                // placeholder.
                if (m_almSetting[i].ComboRecCam.Enabled)
                {
                    // まずは録画カメラのフラグをクリアする
                    for (int j = 0; j < length; j++)
                    {
                        // Clearing every camera flag in this terminal's row before setting one
                        // leaves at most one flag set, which is the single-camera state
                        // UpdateViewStyle shows as editable. The loop bound reuses the terminal
                        // count as the camera count, as UpdateViewStyle does when reading flags.
                        MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmRecCam, i, j, 0);
                    }

                    // 値が0以外の場合のみ録画カメラのフラグを立てる
                    if (m_almSetting[i].ComboRecCam.GetInternalVal() != 0)
                    {
                        // The combo value is 1-based with 0 meaning no camera, so value 3 sets the
                        // flag at camera index 2. With 0 the row stays all cleared.
                        MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmRecCam, i, m_almSetting[i].ComboRecCam.GetInternalVal() - 1, 1);

                        // プリセットのセットを事前に行う
                        for (int j = 0; j < length; j++)
                        {
                            // Presets are cleared across the whole row so only the chosen camera
                            // keeps a preset string. This runs only when a camera is chosen, so
                            // choosing 0 leaves the old preset strings in place.
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, i, j, string.Empty);
                        }

                        // The preset goes to the same camera index as the flag, value minus one,
                        // so UpdateViewStyle can read it back via the flag index.
                        MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, i, m_almSetting[i].ComboRecCam.GetInternalVal() - 1, this.m_almSetting[i].TxtPreset.Text);
                    }
                }

                // 出力端子
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmOutput, i, m_almSetting[i].ComboOutTrm.GetInternalVal());

                // 端子設定
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmTerminalSetup, i, m_almSetting[i].ComboTerminalSetup.GetInternalVal());
            }

            // The operation mode and every row's values have been written to MainApp.PropRec.
            return true;
        }
        #endregion

        #region 各端子へのアラームコマンドへの設定(詳細へリンク処理)
        /// <summary>
        /// 詳細設定リンククリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnClickedEveTrmDetail(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The handler casts sender to a link below, so a null sender is rejected first.
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            // 現在の設定値を保存する
            if (!this.SaveProperties())
            {
                // A failed check has already shown its error dialog inside SaveProperties, so the
                // click ends without opening the detail form.
                return;
            }

            // 詳細設定画面を表示
            // -----------------------------------------------
            LinkLabelExt linkAdvanced = (LinkLabelExt)sender;
            // The Tag holds the 0-based row index set in the load loop, so row 1 passes 0.
            int alarmNumber = (int)linkAdvanced.Tag;

            // Saving first means the page's current edits are already in MainApp.PropRec when the
            // detail form is created for this terminal.
            EveDetailAlarmTrmForm form = new EveDetailAlarmTrmForm(alarmNumber);
            // Cancel discards the detail edits; any other result copies them back.
            if (DialogResult.Cancel == form.ShowDialog())
            {
                // 破棄
                return;
            }

            // Values below are read from the form's RecProperties and written into
            // MainApp.PropRec.
            RecProperties propRec = form.PropRec;

            // Reads the terminal count again rather than using m_almSetting.Length.
            int arrayCount = 0;
            // The result code is checked and the terminal count is held in arrayCount; the name
            // count refers to the result code, not the number of terminals.
            int count = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.EveTermTrmTbl, ref arrayCount);
            if (count != 0)
            {
                throw new AdminConsoleException(-1);
            }

            // Both holders are reused across all the copies; each GetValue call overwrites them
            // through ref.
            int intHold = 0;
            string strHold = string.Empty;

            // Camera flags and presets for every terminal are copied back from the dialog, not
            // only the clicked one, and each row is refreshed, which may lock a row into "***".
            for (int i = 0; i < arrayCount; i++)
            {
                // データを詳細設定から本画面へ転記する
                // -----------------------------------------------
                // アラーム端子指定
                int j = 0;
                // Only indexes 0 and 1 of the second dimension are copied for this property.
                propRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmMonitorAction, i, j, ref intHold);
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmMonitorAction, i, j, intHold);

                // Index 1 is copied the same way as index 0, with the same holder variable.
                j = 1;
                propRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmMonitorAction, i, j, ref intHold);
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmMonitorAction, i, j, intHold);

                // Camera flags and presets are copied for every camera index of terminal i.
                for (j = 0; j < arrayCount; j++)
                {
                    // 録画カメラ
                    propRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmRecCam, i, j, ref intHold);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmRecCam, i, j, intHold);

                    // プリセット
                    propRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, i, j, ref strHold);
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, i, j, strHold);
                }

                // 画面上のコンボを更新する
                this.UpdateViewStyle(i);
            }
        }
        #endregion

        #region コマンド選択に応じて、画面状態を更新
        /// <summary>
        /// 表示スタイルを更新する
        /// </summary>
        /// <param name="trmIndex">アラーム端子の配列インデックス</param>
        private void UpdateViewStyle(int trmIndex)
        {
            // UpdateViewStyle reads the count itself, so the load handler and the detail handler
            // can call it with just an index.
            int arrayCount = 0;
            int count = MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.EveTermTrmTbl, ref arrayCount);
            if (count != 0)
            {
                throw new AdminConsoleException(-1);
            }

            // まずは端子に対する録画カメラのフラグの数を取得する
            // 端子、カメラ番号に対するフラグを立てる。
            // ---------------------------------------
            List<int> recCamFlgIndexList = new List<int>();

            // Scans every camera flag of this terminal and collects the indexes whose flag is set.
            for (int i = 0; i < arrayCount; i++)
            {
                int recCamFlg = 0;
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmRecCam, trmIndex, i, ref recCamFlg);

                // Only a flag value of exactly 1 counts as set.
                if (1 == recCamFlg)
                {
                    recCamFlgIndexList.Add(i);
                }
            }

            // Two or more flags cannot be shown in one combo. The row shows "***" and is locked so
            // saving will not collapse the selection to one camera.
            if (2 <= recCamFlgIndexList.Count)
            {
                // ２つ以上の値を持つ場合、「***」を表示し変更不可にする
                this.m_almSetting[trmIndex].ComboRecCam.Clear();
                // The combo's list is replaced by the single placeholder item, so no real camera
                // can be picked.
                this.m_almSetting[trmIndex].ComboRecCam.Items.Add("***");
                this.m_almSetting[trmIndex].ComboRecCam.SelectedIndex = 0;

                // Because the preset box is also disabled, SaveProperties skips both the preset
                // check and the preset write for this row.
                this.m_almSetting[trmIndex].TxtPreset.Text = "***";

                // Enabled is the field SaveProperties tests to decide whether to check and write
                // the camera for this row.
                this.m_almSetting[trmIndex].ComboRecCam.Enabled = false;
                this.m_almSetting[trmIndex].TxtPreset.Enabled = false;
            }
            else if (1 == recCamFlgIndexList.Count)
            {
                // 値が存在する場合、その値を表示し変更可能にする
                this.comboRecCam.CopyItems(m_almSetting[trmIndex].ComboRecCam);
                // The flag index is 0-based and the combo value 1-based, so index 2 is shown as 3.
                // This mirrors the minus one used when saving.
                this.m_almSetting[trmIndex].ComboRecCam.SetInternalVal(recCamFlgIndexList[0] + 1);
                // Re-enabling matters when a row was locked before and the detail form has since
                // left a single flag.
                this.m_almSetting[trmIndex].ComboRecCam.Enabled = true;

                string strPresetNo = null;

                // The preset is read at the same camera index as the set flag, which is where
                // SaveProperties stores it.
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.EveTermTrmPresetDisp, trmIndex, recCamFlgIndexList[0], ref strPresetNo);

                // Whatever string is stored at that index is shown; SaveProperties later clears
                // the other indexes.
                this.m_almSetting[trmIndex].TxtPreset.Text = strPresetNo;
                this.m_almSetting[trmIndex].TxtPreset.Enabled = true;
            }
            else
            {
                // 値が存在しない場合、先頭の項目を表示し変更可能にする
                this.comboRecCam.CopyItems(m_almSetting[trmIndex].ComboRecCam);
                // With no flag set the row shows value 0, the no-camera entry, and an empty
                // preset.
                this.m_almSetting[trmIndex].ComboRecCam.SetInternalVal(0);
                // Re-enabled for the same reason as in the single-flag case, so a row locked
                // earlier becomes editable again.
                this.m_almSetting[trmIndex].ComboRecCam.Enabled = true;

                // The preset box is cleared because no camera is chosen for this row.
                this.m_almSetting[trmIndex].TxtPreset.Text = string.Empty;
                this.m_almSetting[trmIndex].TxtPreset.Enabled = true;
            }
        }
        #endregion

        #endregion

        #region Noesis Visual Component デザイナによって生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose; the base call then
            // disposes the page and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelOperationMode = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboOperationMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTrmAlarmTbl = new System.Windows.Forms.Panel();
            this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
            this.panelTerminalSetup = new System.Windows.Forms.Panel();
            this.comboTerminalSetup = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.linkAdvanced = new Lorvolin.Bus.AdminConsole.AcForms.LinkLabelExt();
            this.panelOutputTrm = new System.Windows.Forms.Panel();
            this.comboOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelTrmNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPreset = new System.Windows.Forms.Panel();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelRecCam = new System.Windows.Forms.Panel();
            this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelTerminalSetup = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panel1.SuspendLayout();
            this.panelTrmAlarmTbl.SuspendLayout();
            this.panelCmdAlarmLst.SuspendLayout();
            this.panelTerminalSetup.SuspendLayout();
            this.panelOutputTrm.SuspendLayout();
            this.panelPreset.SuspendLayout();
            this.panelRecCam.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = PropEditor.MainApp.SettingColor;
            this.panel1.Controls.Add(this.labelOperationMode);
            this.panel1.Controls.Add(this.comboOperationMode);
            this.panel1.Location = new System.Drawing.Point(18, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelOperationMode
            // 
            this.labelOperationMode.BackColor = PropEditor.MainApp.TitleColor;
            this.labelOperationMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelOperationMode.ForeColor = System.Drawing.Color.White;
            this.labelOperationMode.Location = new System.Drawing.Point(0, 0);
            this.labelOperationMode.Name = "labelOperationMode";
            this.labelOperationMode.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelOperationMode.Size = new System.Drawing.Size(238, 32);
            this.labelOperationMode.TabIndex = 0;
            this.labelOperationMode.Text = "動作モード";
            this.labelOperationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboOperationMode
            // 
            this.comboOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOperationMode.FormattingEnabled = true;
            this.comboOperationMode.Location = new System.Drawing.Point(250, 6);
            this.comboOperationMode.Name = "comboOperationMode";
            this.comboOperationMode.Size = new System.Drawing.Size(95, 21);
            this.comboOperationMode.TabIndex = 1;
            // 
            // panelTrmAlarmTbl
            // 
            this.panelTrmAlarmTbl.BackColor = PropEditor.MainApp.SettingColor;
            this.panelTrmAlarmTbl.Controls.Add(this.panelCmdAlarmLst);
            this.panelTrmAlarmTbl.Controls.Add(this.panelTitle);
            this.panelTrmAlarmTbl.Location = new System.Drawing.Point(18, 63);
            this.panelTrmAlarmTbl.Name = "panelTrmAlarmTbl";
            this.panelTrmAlarmTbl.Size = new System.Drawing.Size(678, 531);
            this.panelTrmAlarmTbl.TabIndex = 1;
            // 
            // panelCmdAlarmLst
            // 
            this.panelCmdAlarmLst.Controls.Add(this.panelTerminalSetup);
            this.panelCmdAlarmLst.Controls.Add(this.linkAdvanced);
            this.panelCmdAlarmLst.Controls.Add(this.panelOutputTrm);
            this.panelCmdAlarmLst.Controls.Add(this.labelTrmNo);
            this.panelCmdAlarmLst.Controls.Add(this.panelPreset);
            this.panelCmdAlarmLst.Controls.Add(this.panelRecCam);
            this.panelCmdAlarmLst.Location = new System.Drawing.Point(0, 45);
            this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
            this.panelCmdAlarmLst.Size = new System.Drawing.Size(678, 29);
            this.panelCmdAlarmLst.TabIndex = 21;
            // 
            // panelTerminalSetup
            // 
            this.panelTerminalSetup.BackColor = PropEditor.MainApp.SettingColor;
            this.panelTerminalSetup.Controls.Add(this.comboTerminalSetup);
            this.panelTerminalSetup.Location = new System.Drawing.Point(490, 1);
            this.panelTerminalSetup.Name = "panelTerminalSetup";
            this.panelTerminalSetup.Size = new System.Drawing.Size(121, 28);
            this.panelTerminalSetup.TabIndex = 4;
            // 
            // comboTerminalSetup
            // 
            this.comboTerminalSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTerminalSetup.FormattingEnabled = true;
            this.comboTerminalSetup.Location = new System.Drawing.Point(23, 3);
            this.comboTerminalSetup.Name = "comboTerminalSetup";
            this.comboTerminalSetup.Size = new System.Drawing.Size(76, 21);
            this.comboTerminalSetup.TabIndex = 0;
            // 
            // linkAdvanced
            // 
            this.linkAdvanced.AutoSize = true;
            this.linkAdvanced.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkAdvanced.LinkColor = System.Drawing.Color.White;
            this.linkAdvanced.Location = new System.Drawing.Point(617, 7);
            this.linkAdvanced.Name = "linkAdvanced";
            this.linkAdvanced.Size = new System.Drawing.Size(46, 13);
            this.linkAdvanced.TabIndex = 5;
            this.linkAdvanced.TabStop = true;
            this.linkAdvanced.Text = "詳細へ";
            // 
            // panelOutputTrm
            // 
            this.panelOutputTrm.BackColor = PropEditor.MainApp.SettingColor;
            this.panelOutputTrm.Controls.Add(this.comboOutputTrm);
            this.panelOutputTrm.Location = new System.Drawing.Point(368, 1);
            this.panelOutputTrm.Name = "panelOutputTrm";
            this.panelOutputTrm.Size = new System.Drawing.Size(121, 28);
            this.panelOutputTrm.TabIndex = 3;
            // 
            // comboOutputTrm
            // 
            this.comboOutputTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputTrm.FormattingEnabled = true;
            this.comboOutputTrm.Location = new System.Drawing.Point(23, 3);
            this.comboOutputTrm.Name = "comboOutputTrm";
            this.comboOutputTrm.Size = new System.Drawing.Size(76, 21);
            this.comboOutputTrm.TabIndex = 0;
            // 
            // labelTrmNo
            // 
            this.labelTrmNo.BackColor = PropEditor.MainApp.TitleColor;
            this.labelTrmNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrmNo.ForeColor = System.Drawing.Color.White;
            this.labelTrmNo.Location = new System.Drawing.Point(0, 0);
            this.labelTrmNo.Name = "labelTrmNo";
            this.labelTrmNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTrmNo.Size = new System.Drawing.Size(123, 29);
            this.labelTrmNo.TabIndex = 0;
            this.labelTrmNo.Text = "1";
            this.labelTrmNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPreset
            // 
            this.panelPreset.BackColor = PropEditor.MainApp.SettingColor;
            this.panelPreset.Controls.Add(this.txtPreset);
            this.panelPreset.Location = new System.Drawing.Point(246, 1);
            this.panelPreset.Name = "panelPreset";
            this.panelPreset.Size = new System.Drawing.Size(121, 28);
            this.panelPreset.TabIndex = 2;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(23, 4);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 0;
            this.txtPreset.ValidCharcters = "";
            // 
            // panelRecCam
            // 
            this.panelRecCam.BackColor = PropEditor.MainApp.SettingColor;
            this.panelRecCam.Controls.Add(this.comboRecCam);
            this.panelRecCam.Location = new System.Drawing.Point(124, 1);
            this.panelRecCam.Name = "panelRecCam";
            this.panelRecCam.Size = new System.Drawing.Size(121, 28);
            this.panelRecCam.TabIndex = 1;
            // 
            // comboRecCam
            // 
            this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecCam.FormattingEnabled = true;
            this.comboRecCam.Location = new System.Drawing.Point(23, 3);
            this.comboRecCam.Name = "comboRecCam";
            this.comboRecCam.Size = new System.Drawing.Size(76, 21);
            this.comboRecCam.TabIndex = 0;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = PropEditor.MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelTerminalSetup);
            this.panelTitle.Controls.Add(this.labelOutputTrm);
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelRecCam);
            this.panelTitle.Controls.Add(this.labelTrm);
            this.panelTitle.Location = new System.Drawing.Point(0, 10);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(678, 34);
            this.panelTitle.TabIndex = 20;
            // 
            // labelTerminalSetup
            // 
            this.labelTerminalSetup.BackColor = PropEditor.MainApp.TitleColor;
            this.labelTerminalSetup.ForeColor = System.Drawing.Color.White;
            this.labelTerminalSetup.Location = new System.Drawing.Point(490, 0);
            this.labelTerminalSetup.Name = "labelTerminalSetup";
            this.labelTerminalSetup.Size = new System.Drawing.Size(121, 34);
            this.labelTerminalSetup.TabIndex = 4;
            this.labelTerminalSetup.Text = "端子設定";
            this.labelTerminalSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOutputTrm
            // 
            this.labelOutputTrm.BackColor = PropEditor.MainApp.TitleColor;
            this.labelOutputTrm.ForeColor = System.Drawing.Color.White;
            this.labelOutputTrm.Location = new System.Drawing.Point(368, 0);
            this.labelOutputTrm.Name = "labelOutputTrm";
            this.labelOutputTrm.Size = new System.Drawing.Size(121, 34);
            this.labelOutputTrm.TabIndex = 3;
            this.labelOutputTrm.Text = "出力端子";
            this.labelOutputTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = PropEditor.MainApp.TitleColor;
            this.labelPreset.ForeColor = System.Drawing.Color.White;
            this.labelPreset.Location = new System.Drawing.Point(246, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(121, 34);
            this.labelPreset.TabIndex = 2;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRecCam
            // 
            this.labelRecCam.BackColor = PropEditor.MainApp.TitleColor;
            this.labelRecCam.ForeColor = System.Drawing.Color.White;
            this.labelRecCam.Location = new System.Drawing.Point(124, 0);
            this.labelRecCam.Name = "labelRecCam";
            this.labelRecCam.Size = new System.Drawing.Size(121, 34);
            this.labelRecCam.TabIndex = 1;
            this.labelRecCam.Text = "録画カメラ";
            this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTrm
            // 
            this.labelTrm.AutoEllipsis = true;
            this.labelTrm.BackColor = PropEditor.MainApp.TitleColor;
            this.labelTrm.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrm.ForeColor = System.Drawing.Color.White;
            this.labelTrm.Location = new System.Drawing.Point(0, 0);
            this.labelTrm.Name = "labelTrm";
            this.labelTrm.Size = new System.Drawing.Size(123, 34);
            this.labelTrm.TabIndex = 0;
            this.labelTrm.Text = "端子/コマンド";
            this.labelTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageRecEveTrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTrmAlarmTbl);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecEveTrm";
            this.Load += new System.EventHandler(this.PageRecEveTrm_Load);
            this.panel1.ResumeLayout(false);
            this.panelTrmAlarmTbl.ResumeLayout(false);
            this.panelCmdAlarmLst.ResumeLayout(false);
            this.panelCmdAlarmLst.PerformLayout();
            this.panelTerminalSetup.ResumeLayout(false);
            this.panelOutputTrm.ResumeLayout(false);
            this.panelPreset.ResumeLayout(false);
            this.panelPreset.PerformLayout();
            this.panelRecCam.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
