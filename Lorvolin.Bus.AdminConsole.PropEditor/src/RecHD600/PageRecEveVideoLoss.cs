/*
 * Builds and saves the camera video-loss recording page: one row per terminal, cloned from the
 * hidden designer row, with a terminal number, a record-camera combo, a preset box and, for
 * non-zero destination types, a detail link. Load asks MainApp.PropRec for the terminal count,
 * prepares the template controls, clones the rows and stores each row's controls in m_almSetting,
 * indexed by terminal. UpdateViewStyle derives a row's display from the VIEW_GRP and PRESET
 * matrices in PropRec. SaveProperties checks every enabled row before it writes any value back.
 * The detail link saves first, opens a dialog, copies the dialog's matrices back into PropRec and
 * refreshes every row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecEveVideoLoss : CommonPageSetup
    {
        #region フィールド

        /// <summary>
        /// ビデオロスアラーム設定配列
        /// </summary>
        protected AlarmInfoVideolossHD600[] m_almSetting = null;

        /// <summary>
        /// テーブルオブジェクト配列
        /// </summary>
        protected LinkLabel[] m_pageLinks = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ページ録画イベント (カメラビデオ断) 機種依存 コンストラクタ
        /// </summary>
        public PageRecEveVideoLoss()
        {
            // Windows フォーム デザイナ サポートに必要
            InitializeComponent();

            // コントロール文字設定
            labelOperationMode.Text = MainApp.WordCtrl.GetWord(((int)WordIds.LabelOperationMode));    // "動作モード"
            // Each header text is replaced by the word WordCtrl returns for its WordIds number, so
            // the designer's Japanese text is overwritten at run time.
            labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);                    // "カメラ"
            labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);                    // "録画カメラ"
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);                    // "プリセット"
            linkAdvanced.Text = MainApp.WordCtrl.GetWord((int)WordIds.LinkAdvanced);                  // "詳細へ"
            // The template label gets a word here, but each cloned row label later overwrites its
            // Text with the row number.
            labelTrmNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);                      // "端子No"

            // 端子アラームのひな型コントロールは見える必要がないため消しておく
            panelCmdAlarmLst.Visible = (false);
        }

        #endregion

        #region イベント ハンドラメソッド

        /// <summary>
        /// ロードイベント ハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PageRecEveVideoLoss_Load(Object sender, EventArgs e)
        {
            int result=0;


            int itemCount = 0;
            // GetArrayLength returns a status code and passes the terminal count back through
            // itemCount. Any non-zero status aborts the load with an AdminConsoleException before
            // a row is built.
            result = MainApp.PropRec.GetArrayLength(RplRecEntryMatrix.MATRIX_PARAM_PROC_TYPE, ref itemCount);
            if (result != 0)
            {
                throw new AdminConsoleException(-1);
            }

            // 端子数分イベント動作モードの要素を確保する
            m_almSetting = new AlarmInfoVideolossHD600[itemCount];

            // プリセット入力欄の属性設定
            CommonControl.SetTextProperty(RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET, txtPreset);

            // アラーム詳細ボタンの追加
            LinkLabelLinkClickedEventHandler evenClickedEveTrmDetail = new LinkLabelLinkClickedEventHandler(OnClickedEveTrmDetail);

            // コンボボックスの項目追加
            CommonForm.AddComboBoxItems(RplRecEntryMatrix.MATRIX_PARAM_OPE_MODE, comboOperationMode);     // イベント動作モード 
            // Runs after AddComboBoxItems because the default index selects among the items just
            // added.
            CommonForm.SetComboBoxDefaultIndex(RplRecEntryMatrix.MATRIX_PARAM_OPE_MODE, comboOperationMode);  // デフォルトインデックス設定

            // The template combo is filled before the loop: each row combo is cloned from it, and
            // UpdateViewStyle calls its CopyItems for the row combos.
            CommonForm.AddComboBoxItems(RplRecEntryMatrix.MATRIX_PARAM_VIDEO_LOSS_REC_ALM, comboRecCam);

            // 各端子行コントロールの追加
            for (int videoIndex = 0; videoIndex < itemCount; videoIndex++)
            {
                // 端子行単位でパネル作成
                Panel panel = new Panel();

                // 位置,サイズ,ボーダースタイル指定
                panel.Location =
                    new Point(panelCmdAlarmLst.Location.X,
                        videoIndex * (panelCmdAlarmLst.Height + 1) + panelCmdAlarmLst.Location.Y);
                // Rows are stacked one pixel apart from the template's position. With the template
                // at (0, 45) and 29 high, row 0 sits at y 45, row 1 at 75 and row 2 at 105.
                panel.Size = panelCmdAlarmLst.Size;
                panel.BorderStyle = panelCmdAlarmLst.BorderStyle;

                // 端子No. ラベル
                LabelExt no = labelTrmNo.Clone();
                // Rows are shown 1-based, so index 0 displays "1".
                no.Text = (videoIndex + 1).ToString();

                // 録画カメラ設定 パネルとコンボボックス
                Panel panelReccam = this.ClonePanel(this.panelRecCam);
                // The cloned combo, not the template, is the one m_almSetting keeps for this row,
                // and it sits inside its own cloned panel.
                ComboBoxExt reccam = this.comboRecCam.Clone();
                panelReccam.Controls.Add(reccam);

                // プリセット設定 パネルとコンボボックス
                Panel panelPreset = this.ClonePanel(this.panelPreset);
                // Cloned from the template that SetTextProperty configured earlier, so every row's
                // preset box starts from those attributes.
                TextBoxExt preset = this.txtPreset.Clone();
                panelPreset.Controls.Add(preset);

                // 詳細ボタン
                LinkLabelExt advanced = null;
                // When the type is 0, advanced stays null, so the add below is guarded by the same
                // test.
                if( SharedInstance.CountryDestinationType != 0 )
                {	// *** 日本は詳細ボタンを配置しない ***
                    advanced = this.linkAdvanced.Clone();
                    // The row index stored here is read back by OnClickedEveTrmDetail as the
                    // connector number for the dialog.
                    advanced.Tag = videoIndex;
                    // All rows share one handler and are told apart only by Tag.
                    advanced.LinkClicked += evenClickedEveTrmDetail;
                }

                // 端子行に端子No/カメラ設定/プリセット/詳細ボタンを追加する
                panel.Controls.Add(no);
                panel.Controls.Add(panelReccam);
                panel.Controls.Add(panelPreset);
                // Keeps the null link from being added to the row.
                if( SharedInstance.CountryDestinationType != 0 )
                {	// *** 日本は詳細ボタンを配置しない ***
                    panel.Controls.Add(advanced);
                }

                // 端子設定リストに端子行を追加
                panelTrmAlarmTbl.Controls.Add(panel);

                // 端子行に紐付けられたイベント設定データ作成
                m_almSetting[videoIndex] = new AlarmInfoVideolossHD600(panel, no, reccam, preset);

                // この端子行の初期状態を移す
                UpdateViewStyle(videoIndex);
            }
        }

        #endregion

        #region 外部利用可メソッド

        /// <summary>
        /// プロパティーを保存
        /// </summary>
        /// <returns>保存に成功した場合は true 、失敗した場合は false</returns>
        public override bool SaveProperties()
        {
            // メイン値テーブルサイズ取得
            int paramSize = this.m_almSetting.Length;

            int result = 0;

            // 入力チェック
            try
            {
                // This pass only checks values. The first failing check throws with its control,
                // and the catch shows the error on that control and returns false, so nothing is
                // written to PropRec.
                for (int i = 0; i < paramSize; i++)
                {
                    // 録画カメラチェック
                    if (this.m_almSetting[i].ComboRecCam.Enabled)
                    {
                        // Only enabled combos are checked. Rows that UpdateViewStyle showed as
                        // "***" are skipped here and in the write pass, so the values the dialog
                        // set for them are left as they are.
                        result = MainApp.PropRec.CheckValue(
                            RplRecEntryMatrix.MATRIX_PARAM_VIDEO_LOSS_REC_ALM, this.m_almSetting[i].ComboRecCam.GetInternalVal());
                        if (result != 0)
                        {
                            throw new AdminConsoleException(result, this.m_almSetting[i].ComboRecCam);
                        }
                    }

                    // プリセットチェック
                    if (this.m_almSetting[i].TxtPreset.Enabled)
                    {
                        // The preset text is checked together with the row's record-camera value,
                        // so the same text can pass with one camera and fail with another.
                        result = MainApp.PropRec.CheckValue(RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET,
                            this.m_almSetting[i].ComboRecCam.GetInternalVal(), this.m_almSetting[i].TxtPreset.Text);
                        if (result != 0)
                        {
                            throw new AdminConsoleException(result, this.m_almSetting[i].TxtPreset);
                        }
                    }
                }
            }
            catch (AdminConsoleException except)
            {
                CommonControl.Error(this, except.ErrorControl, except.ErrorCode);
                return (false);
            }

            // プロパティーへ保存
            MainApp.PropRec.SetValue(RplRecEntryMatrix.MATRIX_PARAM_OPE_MODE, comboOperationMode.GetInternalVal());      // イベント動作モード

            // The operation mode above is written once for the page; this loop then writes each
            // enabled row.
            for (int i = 0; i < paramSize; i++)
            {
                // 録画カメラ登録
                if (this.m_almSetting[i].ComboRecCam.Enabled)
                {
                    MainApp.PropRec.SetValue(RplRecEntryMatrix.MATRIX_PARAM_VIDEO_LOSS_REC_ALM, i, this.m_almSetting[i].ComboRecCam.GetInternalVal());
                }

                // プリセット登録
                if (this.m_almSetting[i].TxtPreset.Enabled)
                {
                    // Blanks columns 0 to paramSize - 1, using the row count as the column count.
                    for (int j = 0; j < paramSize; j++)
                    {
                        // 閲覧カメラ番号部分以外のプリセットは念のため空文字で初期化
                        MainApp.PropRec.SetValue(RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET, i, j, string.Empty);
                    }
                    // Every preset cell of row i is first blanked, then only the cell at the
                    // selected record camera's column gets the text (the diagonal cell (i, i)
                    // when no record camera is selected).
                    int recCol = this.m_almSetting[i].ComboRecCam.GetInternalVal();
                    // For example, row 2 with internal value 5 writes cell (2, 4), the cell
                    // UpdateViewStyle read when only view-group column 4 was on. With value 0, row
                    // 2 writes cell (2, 2).
                    MainApp.PropRec.SetValue(RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET, i, (0 < recCol) ? recCol - 1 : i, this.m_almSetting[i].TxtPreset.Text);
                }
            }

            // True means every check passed; the results of the SetValue calls are not read.
            return (true);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 端子詳細ダイアログ起動メソッド
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">リンククリックイベント引数</param>
        private void OnClickedEveTrmDetail(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            // The page is saved before the dialog opens. If a check fails, the error is shown and
            // the dialog is not opened.
            if (!this.SaveProperties())
            {	// 閉じる前に画面の情報を一旦保存
                return;
            }

            LinkLabelExt linkLabel = (LinkLabelExt)sender;
            // Tag holds the row index set in Load, so the first row gives connector number 0.
            int corNumber = (int)linkLabel.Tag; // 参照対象コネクタ番号

            EveDetailAlarmVideoForm form = new EveDetailAlarmVideoForm(corNumber);

            // ダイアログ表示
            DialogResult dlgResult = form.ShowDialog();

            // Only Cancel discards the dialog's values; any other result copies them into PropRec.
            if (DialogResult.Cancel == dlgResult)
            {   // キャンセル押下時は、値を画面へ反映しない
                return;
            }

            RecProperties recProperties = form.PropRec;
            int width = 0;
            int itemCount = 0;
            // Same pattern as in Load: the return value is the status, and the terminal count
            // arrives in width.
            itemCount = MainApp.PropRec.GetArrayLength(RplRecEntryMatrix.MATRIX_PARAM_PROC_TYPE, ref width);
            if (itemCount != 0)
            {
                throw new AdminConsoleException(-1);
            }

            int rowWorkInt = 0;
            string rowWorkString = string.Empty;
            // Every row is copied and refreshed, not only the row whose link was clicked.
            for (int videoIndex = 0; videoIndex < width; videoIndex++)
            {
                // ビデオアラーム一覧リスト
                // 動作モード(相当)
                for (int trmIndex = 0; trmIndex < 1; trmIndex++)
                {
                    // With a bound of 1, this loop copies only column 0. Column 1 follows in the
                    // block below, so operation-mode cells 0 and 1 are both copied.
                    recProperties.GetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_OPE_MODE, videoIndex, trmIndex, ref rowWorkInt);
                    MainApp.PropRec.SetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_OPE_MODE, videoIndex, trmIndex, rowWorkInt);
                }
                {
                    int trmIndex = 1;   // 例外として、無条件に 1 を設定
                    recProperties.GetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_OPE_MODE, videoIndex, trmIndex, ref rowWorkInt);
                    MainApp.PropRec.SetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_OPE_MODE, videoIndex, trmIndex, rowWorkInt);
                }

                // 行の詳細情報(表示チェックボックス/録画カメラ番号/プリセット)
                for (int trmIndex = 0; trmIndex < width; trmIndex++)
                {
                    // The view-group and preset cells copied here are the ones UpdateViewStyle
                    // reads for the row just afterwards.
                    recProperties.GetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_VIEW_GRP, videoIndex, trmIndex, ref rowWorkInt);
                    MainApp.PropRec.SetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_VIEW_GRP, videoIndex, trmIndex, rowWorkInt);

                    recProperties.GetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET, videoIndex, trmIndex, ref rowWorkString);
                    MainApp.PropRec.SetValue(
                        RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET, videoIndex, trmIndex, rowWorkString);
                }

                // 端子設定リストの新しい情報に基づいた端子行を設定
                UpdateViewStyle(videoIndex);
            }
        }

        /// <summary>
        /// ビデオアラーム指定ダイアログの設定結果から内部情報を生成
        /// </summary>
        /// <param name="videoIndex">カメラ番号</param>
        private void UpdateViewStyle(int videoIndex)
        {
            int width = 0;
            // Needs m_almSetting[videoIndex] to exist already; Load stores each row's entry just
            // before calling this. The count read here must match the rows Load built, because the
            // detail handler refreshes rows 0 to width - 1.
            int itemCount = MainApp.PropRec.GetArrayLength(RplRecEntryMatrix.MATRIX_PARAM_PROC_TYPE, ref width);
            if (itemCount != 0)
            {
                throw new AdminConsoleException(-1);
            }

            // 有効行情報の調査
            List<int> onLines = new List<int>();
            // Collects the columns whose view-group cell is exactly 1; any other value counts as
            // off. For example, cells 0, 1, 0, 1 give onLines {1, 3}.
            for (int trmIndex = 0; trmIndex < width; trmIndex++)
            {
                // 現在行の参照先設定確認
                int damyInt = 0;
                MainApp.PropRec.GetValue(
                    RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_VIEW_GRP, videoIndex, trmIndex, ref damyInt);

                if (1 == damyInt)
                {
                    onLines.Add(trmIndex);
                }
            }

            // 有効行情報により、画面情報を変更

            if (2 <= onLines.Count)
            {
                // 参照先複数のケース
                m_almSetting[videoIndex].ComboRecCam.Clear();
                // With two or more columns on, one camera and preset cannot be shown. The combo is
                // reduced to a single "***" item, the preset shows "***", and both are disabled so
                // SaveProperties skips the row.
                m_almSetting[videoIndex].ComboRecCam.Items.Add("***");
                m_almSetting[videoIndex].ComboRecCam.SelectedIndex = 0;
                m_almSetting[videoIndex].TxtPreset.Text = "***";

                m_almSetting[videoIndex].ComboRecCam.Enabled = (false);
                m_almSetting[videoIndex].TxtPreset.Enabled = (false);
            }
            else if (1 == onLines.Count)
            {
                // 一つのみ、のケース
                comboRecCam.CopyItems(m_almSetting[videoIndex].ComboRecCam);
                // The row combo's list is first refilled through the template's CopyItems, because
                // the branch above leaves it holding only "***". The internal value is the column
                // plus one, with 0 kept for no camera: only column 3 on gives 4.
                m_almSetting[videoIndex].ComboRecCam.SetInternalVal(onLines[0] + 1);

                m_almSetting[videoIndex].ComboRecCam.Enabled = (true);
                string workString = null;
                // The preset comes from the cell of the single column that is on, the same cell
                // SaveProperties writes back.
                MainApp.PropRec.GetValue(
                    RplRecEntryMatrix.MATRIX_PARAM_ALARM_VIDEOLOSS_PRESET, videoIndex, onLines[0], ref workString);
                m_almSetting[videoIndex].TxtPreset.Text = workString;
                m_almSetting[videoIndex].TxtPreset.Enabled = (true);
            }
            else
            {
                // ０である状態
                comboRecCam.CopyItems(m_almSetting[videoIndex].ComboRecCam);
                // With no column on, value 0 is selected and the preset is emptied. On save, value
                // 0 sends the preset to the diagonal cell.
                m_almSetting[videoIndex].ComboRecCam.SetInternalVal(0);

                m_almSetting[videoIndex].ComboRecCam.Enabled = (true);
                m_almSetting[videoIndex].TxtPreset.Text = string.Empty;
                m_almSetting[videoIndex].TxtPreset.Enabled = (true);
            }
        }
        #endregion
    }
}
