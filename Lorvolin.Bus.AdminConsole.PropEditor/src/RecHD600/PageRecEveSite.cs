/*
 * Builds and edits a per-terminal table of alarm-output site settings held in the shared recording
 * property store, MainApp.PropRec. Load reads the terminal count and clones a hidden template row
 * once per terminal. Each row's controls go into m_almSetting, and UpdateViewStyle fills the row
 * from the stored camera flags and presets. SaveProperties checks every enabled field of every row
 * before writing the mode, camera flags, presets and output terminals back to the store. The
 * detail link first saves the page, then opens a dialog for one terminal, copies the dialog's
 * values for all terminals into the store, and redraws every row; all of this needs Load to have
 * filled m_almSetting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 録画アラーム出力サイト設定画面
    /// </summary>
    public class PageRecEveSite : CommonPageSetup
    {
        /// <summary>画面部品ID</summary>
        protected enum WordIds : int
        {
            /// <summary>
            /// Each member below is cast to int and passed to MainApp.WordCtrl.GetWord in the
            /// constructor, and the returned word replaces the designer's fixed label text.
            /// </summary>
            Dummy = 0,

            /// <summary>端子/コマンド</summary>
            LabelTrm = 2232005,
            /// <summary>録画カメラ</summary>
            LabelRecCam = 2232002,
            /// <summary>プリセット</summary>
            LabelPreset = 2232003,
            /// <summary>出力端子</summary>
            LabelOutputTrm = 2232004,
            /// <summary>動作モード</summary>
            LabelOperationMode = 2232050,

            // 【AC対応】
            /// <summary>詳細へ</summary>
            LinkAdvanced = 2232052,
            /// <summary>端子番号</summary>
            LabelTrmNo = 2100014,
        }

        /// <summary>
        /// Holds one entry per terminal, indexed by zero-based terminal index, with the controls of
        /// that row. It is created in Load with the length read from the store, and SaveProperties
        /// and UpdateViewStyle index into it, so it must be filled before either runs.
        /// </summary>
        protected AlarmInfoTerminalHD600[] m_almSetting;    // 端子アラームテーブル設定値
        protected LinkLabel[] m_pageLinks;                  // ページリンク(異常、イベントボタン)

        // 【AC対応】
        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecEveSite()
        {
            // InitializeComponent must run first, because the text assignments below use the label
            // fields that it creates.
            InitializeComponent();
            labelOperationMode.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelOperationMode);
            labelTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrm);
            labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);
            labelOutputTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelOutputTrm);
            // 【AC対応】
            linkAdvanced.Text = MainApp.WordCtrl.GetWord((int)WordIds.LinkAdvanced);
            // Load overwrites the text of every clone of this template label with its one-based
            // row number.
            labelTrmNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);

            // This panel is only a template for the rows cloned in Load. It stays hidden, and each
            // clone takes its position from it.
            panelCmdAlarmLst.Visible = false;
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageRecEveSite_Load(object sender, EventArgs e)
        {
            int result;

            // 端子数取得
            int alarmNum = 0;
            // The terminal count from this array sets the number of rows and the size of
            // m_almSetting. If it cannot be read, the page fails to load.
            result = MainApp.PropRec.GetArrayLength(RecPropItemIndices.AlarmOutputSiteTerminal, ref alarmNum);
            // Any result other than AppCommon.NONE counts as a failure, and the exception is
            // thrown before m_almSetting is assigned.
            if (result != AppCommon.NONE)
            {
                // プロパティエラー
                throw new AdminConsoleException(AppCommon.PROPERTY_ERR);
            }

            // テーブル、行作成
            m_almSetting = new AlarmInfoTerminalHD600[alarmNum];

            // プリセット
            CommonControl.SetTextProperty(RecPropItemIndices.AlarmOutputSitePreset, txtPreset);

            // イベント
            LinkLabelLinkClickedEventHandler llh = new LinkLabelLinkClickedEventHandler(OnClickedEveTrmDetail);

            // 動作モード
            CommonForm.AddComboBoxItems(RecPropItemIndices.AlarmOutputSiteMode, comboOperationMode);
            // The operation mode is set from its default index. It is written back in
            // SaveProperties only after every row has passed validation.
            CommonForm.SetComboBoxDefaultIndex(RecPropItemIndices.AlarmOutputSiteMode, comboOperationMode);

            // 出力端子
            CommonForm.AddComboBoxItems(RecPropItemIndices.AlarmOutputSiteAlarmOutputTerminal, comboOutputTrm);

            // 一緒にカメラ
            CommonForm.AddComboBoxItems(RecPropItemIndices.AlarmOutputRecCamera, comboRecCam);

            // A count of zero gives an empty m_almSetting and no rows, so the table shows only the
            // header panel while the template row stays hidden.
            for (int trmIndex = 0; trmIndex < alarmNum; trmIndex++)
            {
                // パネル作成
                Panel pl = ClonePanel(panelCmdAlarmLst);
                // Rows are stacked one pixel apart below the template. For example, with the
                // template at Y=45 and height 29, row 2 is placed at 2*30+45 = 105.
                pl.Location = new Point(panelCmdAlarmLst.Location.X, trmIndex * (panelCmdAlarmLst.Height + 1) + panelCmdAlarmLst.Location.Y);

                // 項目
                LabelExt lblTrmNo = labelTrmNo.Clone();
                // Row numbers are shown one-based, so terminal index 0 is labelled "1" and index 7
                // is labelled "8".
                lblTrmNo.Text = (trmIndex + 1).ToString();

                // 録画カメラ
                Panel plRecCam = ClonePanel(panelRecCam);
                // comboRecCam was filled above before it was cloned. UpdateViewStyle later copies
                // its items into this clone again with CopyItems, so comboRecCam must stay filled
                // as the item source.
                ComboBoxExt cmbRecCam = comboRecCam.Clone();
                plRecCam.Controls.Add(cmbRecCam);

                // プリセット
                Panel plPreset = ClonePanel(panelPreset);
                TextBoxExt txtPre = txtPreset.Clone();
                plPreset.Controls.Add(txtPre);

                // 出力端子
                Panel plOutputTrm = ClonePanel(panelOutputTrm);
                ComboBoxExt cmbOut = comboOutputTrm.Clone();
                plOutputTrm.Controls.Add(cmbOut);

                // 【AC対応】
                LinkLabelExt btnTem = null;

                // DEST_TA以外は表示しない
                // 【AC対応】
                if (AcCommon.SharedInstance.CountryDestinationType != AcCommon.SystemAdmin.CountryDestinationTypes.Ta)
                {
                    // 詳細
                    btnTem = linkAdvanced.Clone();
                    // The zero-based terminal index is stored as a boxed int.
                    // OnClickedEveTrmDetail reads it back with an (int) cast, so it must stay an
                    // int.
                    btnTem.Tag = trmIndex;
                    // All detail links share the single handler llh, and only Tag tells the rows
                    // apart.
                    btnTem.LinkClicked += llh;
                }

                // パネルにボタンを追加
                pl.Controls.Add(lblTrmNo);              // 端子No
                pl.Controls.Add(plRecCam);          // 録画カメラ
                pl.Controls.Add(plPreset);              // プリセット
                pl.Controls.Add(plOutputTrm);           // 出力端子

                // DEST_TA以外は表示しない
                // 【AC対応】
                if (AcCommon.SharedInstance.CountryDestinationType != AcCommon.SystemAdmin.CountryDestinationTypes.Ta)
                {
                    // Both checks read the same CountryDestinationType, so a link is added exactly
                    // when one was cloned above. For the Ta destination a row has no detail link,
                    // and the detail dialog cannot be opened from this page.
                    pl.Controls.Add(btnTem);                // 詳細へ
                }
                // Rows go into panelTrmAlarmTbl, the same parent as the template, so the
                // template's Location can serve as the offset for each row.
                panelTrmAlarmTbl.Controls.Add(pl);

                // The row's controls are kept here so SaveProperties and UpdateViewStyle can reach
                // them by terminal index. The detail field is passed as null, and the detail link
                // is held only by its panel and its Tag.
                m_almSetting[trmIndex] = new AlarmInfoTerminalHD600(
                     pl
                    , lblTrmNo
                    , cmbRecCam
                    , txtPre
                    , cmbOut
                    , null
                    );

                // 出力端子コンボボックス値設定
                CommonForm.SetComboBoxDefaultIndex(RecPropItemIndices.AlarmOutputSiteAlarmOutputTerminal, trmIndex, m_almSetting[trmIndex].ComboOutTrm);

                // アラームテーブル表示
                UpdateViewStyle(trmIndex);
            }
        }
        /// <summary>
        /// アラーム出力サイト設定値保持
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // The count comes from the array built in Load and is not read again from the store
            // here.
            int trmNum = m_almSetting.Length;

            int result = 0;
            // Each failed check throws an AdminConsoleException carrying the error code and the
            // control to report, so the first invalid field ends the checking. Rows are checked in
            // order, and in each row the camera, then the preset, then the output terminal.
            try
            {
                // Every row is checked before anything is written. One bad value therefore stops
                // the save without leaving some terminals updated and others not.
                for (int trmIndex = 0; trmIndex < trmNum; trmIndex++)
                {
                    // 録画カメラ
                    if (m_almSetting[trmIndex].ComboRecCam.Enabled)
                    {
                        // GetInternalVal gives the combo's stored value. 0 means no camera and a
                        // value n means camera slot n-1, as the write loop below and
                        // UpdateViewStyle both use it.
                        result = MainApp.PropRec.CheckValue(RecPropItemIndices.AlarmOutputRecCamera,
                            m_almSetting[trmIndex].ComboRecCam.GetInternalVal());
                        if (result != AppCommon.NONE)
                        {
                            // プロパティエラー
                            throw new AdminConsoleException(result, m_almSetting[trmIndex].ComboRecCam);
                        }
                    }
                    // プリセット
                    if (m_almSetting[trmIndex].TxtPreset.Enabled)
                    {
                        // The preset is checked together with the selected camera value, so the
                        // same text can pass for one camera and fail for another.
                        result = MainApp.PropRec.CheckValue(RecPropItemIndices.AlarmOutputSitePreset,
                            m_almSetting[trmIndex].ComboRecCam.GetInternalVal(), m_almSetting[trmIndex].TxtPreset.Text);
                        if (result != AppCommon.NONE)
                        {
                            // プロパティエラー
                            throw new AdminConsoleException(result, m_almSetting[trmIndex].TxtPreset);
                        }
                    }
                    // 出力端子
                    result = MainApp.PropRec.CheckValue(RecPropItemIndices.AlarmOutputSiteAlarmOutputTerminal, m_almSetting[trmIndex].ComboOutTrm.GetInternalVal());
                    // The output terminal is checked for every row, even one whose camera and
                    // preset are disabled, because it is also written for every row below.
                    if (result != AppCommon.NONE)
                    {
                        // プロパティエラー
                        throw new AdminConsoleException(result, m_almSetting[trmIndex].ComboOutTrm);
                    }
                }
            }
            catch (AdminConsoleException ex)
            {
                // The page, the failing control and the code are passed to CommonControl.Error.
                // Returning false tells the caller, and OnClickedEveTrmDetail, that nothing was
                // written.
                CommonControl.Error(this, ex.ErrorControl, ex.ErrorCode);
                return false;
            }

            // The operation mode is written only after every row has passed, and it is not checked
            // itself.
            MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputSiteMode, comboOperationMode.GetInternalVal());

            // 一緒に録画
            for (int trmIndex = 0; trmIndex < trmNum; trmIndex++)
            {
                // Disabled rows are those in the "***" state, and their camera flags and presets
                // are left as stored. Example with 4 terminals and a combo value of 3: flags for
                // slots 0 to 3 are cleared, slot 2 is set to FlagOn, presets for slots 0 to 3 are
                // emptied, and the preset text is stored at slot 2.
                if (m_almSetting[trmIndex].ComboRecCam.Enabled)
                {
                    // All camera flags for the terminal are cleared first, so exactly one flag
                    // stays on afterwards, or none if the combo is at 0. Clearing afterwards, or
                    // not at all, would leave an old camera linked.
                    for (int camIndex = 0; camIndex < trmNum; camIndex++)
                    {
                        // とりあえずOFFにしておく
                        MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputRecCamerab, trmIndex, camIndex, 0);
                    }

                    // A value of 0 means no camera, so the flags stay cleared and the presets are
                    // kept as they are.
                    if (m_almSetting[trmIndex].ComboRecCam.GetInternalVal() != 0)
                    {
                        // 一緒に録画カメラON
                        MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputRecCamerab, trmIndex,
                            m_almSetting[trmIndex].ComboRecCam.GetInternalVal() - 1, RecPropValues.AlarmOutputRecCamera.FlagOn);
                        // Presets for every camera slot are cleared before the selected one is
                        // stored, so no preset is left on a camera that is no longer linked.
                        for (int camIndex = 0; camIndex < trmNum; camIndex++)
                        {
                            // リセット
                            MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputRecCameraPreset, trmIndex, camIndex, String.Empty);
                        }
                        // プリセット設定
                        MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputRecCameraPreset, trmIndex,
                            m_almSetting[trmIndex].ComboRecCam.GetInternalVal() - 1, m_almSetting[trmIndex].TxtPreset.Text);
                    }
                }

                // The output terminal is written for every row, whatever state the row's camera is
                // in.
                MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputSiteAlarmOutputTerminal, trmIndex,
                    m_almSetting[trmIndex].ComboOutTrm.GetInternalVal());
            }

            // Reaching this line means every row passed its checks and the writes above have all
            // been issued.
            return true;
        }

        /// <summary>
        /// 詳細画面へ移行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedEveTrmDetail(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // sender is the cloned detail link that raised LinkClicked.
            if (null == sender)
            {
                throw new ArgumentNullException("sender");
            }

            // The page is saved first so the dialog starts from what is on screen. If validation
            // fails, the dialog is not opened.
            if (!SaveProperties())
            {
                // SaveProperties has already reported the error, so this returns without any
                // further message.
                return;
            }

            // The cast relies on the sender being one of the LinkLabelExt clones made in Load.
            LinkLabelExt lbl = (LinkLabelExt)sender;
            // Tag holds the row's terminal index, set when the link was cloned in Load.
            int index = (int)lbl.Tag;

            // 詳細画面へ移行
            EveDetailAlarmSiteForm frm = new EveDetailAlarmSiteForm(index);
            // On Cancel nothing from the dialog is applied. The page values saved just before stay
            // in the store.
            if (DialogResult.Cancel == frm.ShowDialog())
            {
                return;
            }

            // The dialog keeps its own RecProperties. Values are read from it below and written
            // into MainApp.PropRec.
            RecProperties prop = frm.PropRec;

            // RecPropertiesの反映
            int trmNum = 0;
            // The loop covers every terminal, not only the one whose link was clicked, so every
            // row is copied and redrawn.
            int result = MainApp.PropRec.GetArrayLength(RecPropItemIndices.AlarmOutputSiteTerminal, ref trmNum);
            if (result != AppCommon.NONE)
            {
                // プロパティエラー
                throw new AdminConsoleException(AppCommon.PROPERTY_ERR);
            }

            // iVal and sVal are reused as ref buffers for every GetValue in the loop.
            int iVal = 0;
            string sVal = String.Empty;
            // Each terminal's output items 0 and 1 and its camera-linkage values are copied from
            // the dialog's properties into the shared ones. The row is then redrawn from the
            // shared store.
            for (int trmIndex = 0; trmIndex < trmNum; trmIndex++)
            {
                // 警告１：ブザー出力
                // 警告２：外部アラーム出力
                int item = 0;
                prop.GetValue(RecPropItemIndices.AlarmOutputTerminal, trmIndex, item, ref iVal);
                MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputTerminal, trmIndex, item, iVal);

                item = 1;
                prop.GetValue(RecPropItemIndices.AlarmOutputTerminal, trmIndex, item, ref iVal);
                MainApp.PropRec.SetValue(RecPropItemIndices.AlarmOutputTerminal, trmIndex, item, iVal);

                // The camera index runs up to the terminal count, the same bound used in
                // SaveProperties and UpdateViewStyle.
                for (int camIndex = 0; camIndex < trmNum; camIndex++)
                {
                    // 録画カメラ
                    prop.GetValue(RecPropItemIndices.CameraLinkageSiteAlarm, trmIndex, camIndex, ref iVal);
                    MainApp.PropRec.SetValue(RecPropItemIndices.CameraLinkageSiteAlarm, trmIndex, camIndex, iVal);
                    // プリセット
                    prop.GetValue(RecPropItemIndices.CameraLinkageSitePreset, trmIndex, camIndex, ref sVal);
                    MainApp.PropRec.SetValue(RecPropItemIndices.CameraLinkageSitePreset, trmIndex, camIndex, sVal);
                }

                // This redraw can switch the row between the single-camera and "***" states,
                // depending on what the dialog set.
                UpdateViewStyle(trmIndex);
            }
        }

        /// <summary>
        /// 一緒に録画カメラの表示を更新する
        /// </summary>
        /// <param name="trmIndex">端子インデックス</param>
        private void UpdateViewStyle(int trmIndex)
        {
            // 端子数取得
            int alarmNum = 0;
            // The terminal count is read again here and bounds the camera-slot loop below.
            int result = MainApp.PropRec.GetArrayLength(RecPropItemIndices.AlarmOutputSiteTerminal, ref alarmNum);
            if (result != AppCommon.NONE)
            {
                // プロパティエラー
                throw new AdminConsoleException(AppCommon.PROPERTY_ERR);
            }

            int val;
            List<int> camIndexList = new List<int>();
            for (int camIndex = 0; camIndex < alarmNum; camIndex++)
            {
                // val is reset to 0 on each pass, so a value from the previous slot cannot carry
                // over into this one.
                val = 0;

                // 一緒に録画カメラ
                MainApp.PropRec.GetValue(RecPropItemIndices.AlarmOutputRecCamerab, trmIndex, camIndex, ref val);
                // A terminal can have several cameras flagged on. The combo can show only one, so
                // the flags are counted first and the row is then shown in one of three ways.
                if (RecPropValues.AlarmOutputRecCamera.FlagOn == val)
                {
                    // camIndexList collects zero-based camera slots. For example, flags on slots 1
                    // and 4 give [1, 4] and the "***" branch, while a flag on slot 2 alone gives
                    // [2] and a combo value of 3.
                    camIndexList.Add(camIndex);
                }
            }

            // With two or more cameras, the row shows "***" and is disabled. SaveProperties skips
            // disabled controls, so a multi-camera link set elsewhere (for example in the detail
            // dialog) is neither validated nor overwritten from this page.
            if (2 <= camIndexList.Count)
            {
                // ２件以上場合
                m_almSetting[trmIndex].ComboRecCam.Clear();
                // After Clear, "***" is added as item 0 and selected. A later redraw into the
                // single or none state refills the items through CopyItems.
                m_almSetting[trmIndex].ComboRecCam.Items.Add("***");
                m_almSetting[trmIndex].ComboRecCam.SelectedIndex = 0;

                // プリセット
                m_almSetting[trmIndex].TxtPreset.Text = "***";

                // コンポーネントを無効
                m_almSetting[trmIndex].ComboRecCam.Enabled = false;
                // Because these fields are disabled, SaveProperties neither checks nor writes this
                // row's camera and preset.
                m_almSetting[trmIndex].TxtPreset.Enabled = false;
            }
            else if (1 == camIndexList.Count)
            {
                // カメラコンボボックスの範囲を設定する
                comboRecCam.CopyItems(m_almSetting[trmIndex].ComboRecCam);

                // 表示する
                m_almSetting[trmIndex].ComboRecCam.SetInternalVal(camIndexList[0] + 1);
                // SetInternalVal takes the one-based value, slot + 1. This matches the -1 in
                // SaveProperties, so a save without changes writes the flag back to the same slot.
                m_almSetting[trmIndex].ComboRecCam.Enabled = true;

                // プリセット
                string preset = null;
                // The preset is read only for the single flagged camera. Presets stored for other
                // camera slots are not shown.
                MainApp.PropRec.GetValue(RecPropItemIndices.AlarmOutputRecCameraPreset, trmIndex, camIndexList[0], ref preset);
                // Only the preset stored at the single flagged slot is shown, and presets kept at
                // other slots stay in the store untouched.
                m_almSetting[trmIndex].TxtPreset.Text = preset;
                m_almSetting[trmIndex].TxtPreset.Enabled = true;
            }
            else
            {
                // カメラコンボボックスの範囲を設定する
                comboRecCam.CopyItems(m_almSetting[trmIndex].ComboRecCam);

                // 表示する
                m_almSetting[trmIndex].ComboRecCam.SetInternalVal(RecPropValues.AlarmOutputRecCamera.CamNo.None);
                // With no flag set, the combo is reset to CamNo.None and the preset is emptied,
                // and both stay editable.
                m_almSetting[trmIndex].ComboRecCam.Enabled = true;

                // プリセット
                m_almSetting[trmIndex].TxtPreset.Text = String.Empty;
                m_almSetting[trmIndex].TxtPreset.Enabled = true;
            }
        }

        #region コード
        /// <summary>
        /// コンポーネント リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called from code (disposing is true),
            // and only if a container was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also releases child controls, which include the cloned rows inside
            // panelTrmAlarmTbl.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelOperationMode = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboOperationMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTrmAlarmTbl = new System.Windows.Forms.Panel();
            this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
            this.linkAdvanced = new Lorvolin.Bus.AdminConsole.AcForms.LinkLabelExt();
            this.panelOutputTrm = new System.Windows.Forms.Panel();
            this.comboOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelTrmNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPreset = new System.Windows.Forms.Panel();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelRecCam = new System.Windows.Forms.Panel();
            this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panel1.SuspendLayout();
            this.panelTrmAlarmTbl.SuspendLayout();
            this.panelCmdAlarmLst.SuspendLayout();
            this.panelOutputTrm.SuspendLayout();
            this.panelPreset.SuspendLayout();
            this.panelRecCam.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.labelOperationMode);
            this.panel1.Controls.Add(this.comboOperationMode);
            this.panel1.Location = new System.Drawing.Point(18, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelOperationMode
            // 
            this.labelOperationMode.BackColor = MainApp.TitleColor;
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
            this.panelTrmAlarmTbl.BackColor = MainApp.SettingColor;
            this.panelTrmAlarmTbl.Controls.Add(this.panelCmdAlarmLst);
            this.panelTrmAlarmTbl.Controls.Add(this.panelTitle);
            this.panelTrmAlarmTbl.Location = new System.Drawing.Point(18, 63);
            this.panelTrmAlarmTbl.Name = "panelTrmAlarmTbl";
            this.panelTrmAlarmTbl.Size = new System.Drawing.Size(678, 531);
            this.panelTrmAlarmTbl.TabIndex = 1;
            // 
            // panelCmdAlarmLst
            // 
            this.panelCmdAlarmLst.Controls.Add(this.linkAdvanced);
            this.panelCmdAlarmLst.Controls.Add(this.panelOutputTrm);
            this.panelCmdAlarmLst.Controls.Add(this.labelTrmNo);
            this.panelCmdAlarmLst.Controls.Add(this.panelPreset);
            this.panelCmdAlarmLst.Controls.Add(this.panelRecCam);
            this.panelCmdAlarmLst.Location = new System.Drawing.Point(0, 45);
            this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
            this.panelCmdAlarmLst.Size = new System.Drawing.Size(678, 29);
            this.panelCmdAlarmLst.TabIndex = 1;
            // 
            // linkAdvanced
            // 
            this.linkAdvanced.AutoSize = true;
            this.linkAdvanced.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkAdvanced.LinkColor = System.Drawing.Color.White;
            this.linkAdvanced.Location = new System.Drawing.Point(617, 7);
            this.linkAdvanced.Name = "linkAdvanced";
            this.linkAdvanced.Size = new System.Drawing.Size(46, 13);
            this.linkAdvanced.TabIndex = 4;
            this.linkAdvanced.TabStop = true;
            this.linkAdvanced.Text = "詳細へ";
            // 
            // panelOutputTrm
            // 
            this.panelOutputTrm.BackColor = MainApp.SettingColor;
            this.panelOutputTrm.Controls.Add(this.comboOutputTrm);
            this.panelOutputTrm.Location = new System.Drawing.Point(459, 1);
            this.panelOutputTrm.Name = "panelOutputTrm";
            this.panelOutputTrm.Size = new System.Drawing.Size(152, 28);
            this.panelOutputTrm.TabIndex = 3;
            // 
            // comboOutputTrm
            // 
            this.comboOutputTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputTrm.FormattingEnabled = true;
            this.comboOutputTrm.Location = new System.Drawing.Point(38, 3);
            this.comboOutputTrm.Name = "comboOutputTrm";
            this.comboOutputTrm.Size = new System.Drawing.Size(76, 21);
            this.comboOutputTrm.TabIndex = 0;
            // 
            // labelTrmNo
            // 
            this.labelTrmNo.BackColor = MainApp.TitleColor;
            this.labelTrmNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrmNo.ForeColor = System.Drawing.Color.White;
            this.labelTrmNo.Location = new System.Drawing.Point(0, 0);
            this.labelTrmNo.Name = "labelTrmNo";
            this.labelTrmNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTrmNo.Size = new System.Drawing.Size(152, 29);
            this.labelTrmNo.TabIndex = 0;
            this.labelTrmNo.Text = "1";
            this.labelTrmNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPreset
            // 
            this.panelPreset.BackColor = MainApp.SettingColor;
            this.panelPreset.Controls.Add(this.txtPreset);
            this.panelPreset.Location = new System.Drawing.Point(306, 1);
            this.panelPreset.Name = "panelPreset";
            this.panelPreset.Size = new System.Drawing.Size(152, 28);
            this.panelPreset.TabIndex = 2;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(38, 4);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 0;
            this.txtPreset.ValidCharcters = "";
            // 
            // panelRecCam
            // 
            this.panelRecCam.BackColor = MainApp.SettingColor;
            this.panelRecCam.Controls.Add(this.comboRecCam);
            this.panelRecCam.Location = new System.Drawing.Point(153, 1);
            this.panelRecCam.Name = "panelRecCam";
            this.panelRecCam.Size = new System.Drawing.Size(152, 28);
            this.panelRecCam.TabIndex = 1;
            // 
            // comboRecCam
            // 
            this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecCam.FormattingEnabled = true;
            this.comboRecCam.Location = new System.Drawing.Point(38, 3);
            this.comboRecCam.Name = "comboRecCam";
            this.comboRecCam.Size = new System.Drawing.Size(76, 21);
            this.comboRecCam.TabIndex = 0;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelOutputTrm);
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelRecCam);
            this.panelTitle.Controls.Add(this.labelTrm);
            this.panelTitle.Location = new System.Drawing.Point(0, 10);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(678, 34);
            this.panelTitle.TabIndex = 0;
            // 
            // labelOutputTrm
            // 
            this.labelOutputTrm.BackColor = MainApp.TitleColor;
            this.labelOutputTrm.ForeColor = System.Drawing.Color.White;
            this.labelOutputTrm.Location = new System.Drawing.Point(459, 0);
            this.labelOutputTrm.Name = "labelOutputTrm";
            this.labelOutputTrm.Size = new System.Drawing.Size(152, 34);
            this.labelOutputTrm.TabIndex = 3;
            this.labelOutputTrm.Text = "出力端子";
            this.labelOutputTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = MainApp.TitleColor;
            this.labelPreset.ForeColor = System.Drawing.Color.White;
            this.labelPreset.Location = new System.Drawing.Point(306, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(152, 34);
            this.labelPreset.TabIndex = 2;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRecCam
            // 
            this.labelRecCam.BackColor = MainApp.TitleColor;
            this.labelRecCam.ForeColor = System.Drawing.Color.White;
            this.labelRecCam.Location = new System.Drawing.Point(153, 0);
            this.labelRecCam.Name = "labelRecCam";
            this.labelRecCam.Size = new System.Drawing.Size(152, 34);
            this.labelRecCam.TabIndex = 1;
            this.labelRecCam.Text = "録画カメラ";
            this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTrm
            // 
            this.labelTrm.AutoEllipsis = true;
            this.labelTrm.BackColor = MainApp.TitleColor;
            this.labelTrm.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrm.ForeColor = System.Drawing.Color.White;
            this.labelTrm.Location = new System.Drawing.Point(0, 0);
            this.labelTrm.Name = "labelTrm";
            this.labelTrm.Size = new System.Drawing.Size(152, 34);
            this.labelTrm.TabIndex = 0;
            this.labelTrm.Text = "端子/コマンド";
            this.labelTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageRecEveSite
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTrmAlarmTbl);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecEveSite";
            this.Load += new System.EventHandler(this.PageRecEveSite_Load);
            this.panel1.ResumeLayout(false);
            this.panelTrmAlarmTbl.ResumeLayout(false);
            this.panelCmdAlarmLst.ResumeLayout(false);
            this.panelCmdAlarmLst.PerformLayout();
            this.panelOutputTrm.ResumeLayout(false);
            this.panelPreset.ResumeLayout(false);
            this.panelPreset.PerformLayout();
            this.panelRecCam.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These are the controls created by the designer. panelTrmAlarmTbl holds the header panel
        /// and every cloned row, and panel1 holds the single operation-mode row.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelOperationMode;
        private System.Windows.Forms.Panel panelTrmAlarmTbl;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelOutputTrm;
        /// <summary>
        /// This template row is hidden in the constructor, and its Location and Height set the
        /// position of every row in Load.
        /// </summary>
        private System.Windows.Forms.Panel panelCmdAlarmLst;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboOutputTrm;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTrmNo;
        /// <summary>
        /// comboRecCam is filled once in Load and then stays the item source that UpdateViewStyle
        /// copies into each row's combo.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecCam;
        private System.Windows.Forms.Panel panelTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelRecCam;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTrm;
        private System.Windows.Forms.Panel panel1;
        private Lorvolin.Bus.AdminConsole.AcForms.LinkLabelExt linkAdvanced;
        /// <summary>
        /// This combo is not cloned. It holds one mode value for the whole page, and that value is
        /// written in SaveProperties.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboOperationMode;
        private System.Windows.Forms.Panel panelOutputTrm;
        private System.Windows.Forms.Panel panelPreset;
        private System.Windows.Forms.Panel panelRecCam;
        #endregion
    }
}
