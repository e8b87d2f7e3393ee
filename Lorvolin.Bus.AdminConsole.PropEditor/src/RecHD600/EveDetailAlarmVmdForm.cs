/*
 * A modal dialog that edits settings for one camera at a time: two monitor-linked actions, plus a
 * table of alarm rows that each hold a record-camera choice and a preset. The constructor copies
 * MainApp.PropRec, and all setting values are read from and written to that copy, which is exposed
 * as PropRec. On Load, a hidden template row is cloned once per alarm and filled from the copy for
 * CameraNo. Switching cameras validates the displayed rows, writes them to the previous camera,
 * and reloads; Save validates, writes, and closes with OK, while Cancel closes with DialogResult
 * Cancel and no save step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// EveDetailAlarmVmdForm の概要の説明です。
    /// </summary>
    public class EveDetailAlarmVmdForm : Lorvolin.Bus.AdminConsole.PropEditor.CommonForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// No1 and No2 (0 and 1) are used as the second index into AlarmVmdMonitorAct1, choosing
        /// which monitor's action is read or written for a camera.
        /// </summary>
        private enum Monitor
        {
            No1,
            No2,
            Max
        }

        /// <summary>
        /// Each id is looked up through MainApp.WordCtrl.GetWord in the constructor, replacing the
        /// fixed texts the designer sets.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            Title = 2232053,      // イベント詳細編集
            LabelMonitorAction1 = 2231007,  // モニター1連動動作
            LabelMonitorAction2 = 2231008,  // モニター2連動動作
            LabelCamera = 2232005,      // カメラ
            LabelRecCam = 2235003,      // 録画
            LabelPreset = 2232003,      // プリセット
            LabelOutputTrm = 2232004,      // 出力端子
            LabelOperationMode = 2232050,      // 操作モード
            LabelTrmNo = 2100014,      // 端子番号
            ButtonSave = 3000003,      // 設定保存
            lblBtnCancel = 110200041,      // "キャンセル"
        }

        #region Controls

        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelEditingCamera;
        /// <summary>
        /// Holds the header panel, the hidden template row and every row generated in Load.
        /// </summary>
        private System.Windows.Forms.Panel panelTrmAlarmTbl;
        private System.Windows.Forms.Panel panelCmdAlarmLst;
        /// <summary>
        /// This box, labelTrmNo and comboRecCam sit inside the hidden template row and are only
        /// used as sources for the per-row clones.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTrmNo;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRecCam;
        private System.Windows.Forms.Panel panelTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelRecCam;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCamera;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Items are added in Load with internal values 0 to count-1 shown as 1 to count, and the
        /// internal value is used directly as CameraNo.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCamera;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelMonitor2Action;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMonitor2Action;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelMonitor1Action;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMonitor1Action;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// This panel and panelRecCam are copied through base.ClonePanel so each row gets its own
        /// container at the same offset.
        /// </summary>
        private Panel panelPreset;
        private Panel panelRecCam;
        #endregion

        /// <summary>
        /// Camera index whose values are on screen; it is the first index of every PropRec read and
        /// write in this form.
        /// </summary>
        private int m_trmCmdNo;
        /// <summary>
        /// Stays null until Load runs, so CheckProperties and SaveProperties depend on Load having
        /// completed.
        /// </summary>
        private AlarmInfoVmdHD600[] m_controls;
        /// <summary>
        /// Working copy that this dialog edits; the shown code never writes back to
        /// MainApp.PropRec, so a caller must take the result from PropRec.
        /// </summary>
        private AcDocument.RecProperties m_recorderProperty;
        /// <summary>
        /// Row count read in Load; after Load it equals m_controls.Length, and the camera-switch
        /// reload loops over it.
        /// </summary>
        private int m_alarmCount;

        /// <summary>
        /// trmCmdNo
        /// </summary>
        public int CameraNo
        {
            get { return m_trmCmdNo; }
            // Only the field changes; the displayed rows and comboCamera are not refreshed, but
            // later reads and writes target the new index.
            set { m_trmCmdNo = value; }
        }

        /// <summary>
        /// RecProperties
        /// </summary>
        public AcDocument.RecProperties PropRec
        {
            get
            {
                // Returns the working copy, not MainApp.PropRec, so both this form's own reads and
                // a caller's reads see the edits.
                return m_recorderProperty;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EveDetailAlarmVmdForm(int CameraNo)
        {
            // The controls are created here, so this must run before their texts are assigned
            // below.
            InitializeComponent();
            // This starting camera drives both the initial row values and the final comboCamera
            // selection in Load.
            m_trmCmdNo = CameraNo;
            //ワードIDの取得
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);                         // イベント詳細編集
            this.labelMonitor1Action.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelMonitorAction1);  // モニター1連動動作
            this.labelMonitor2Action.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelMonitorAction2);  // モニター2連動動作
            this.labelEditingCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);           // カメラ(Combo_BOXの上)
            this.labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);                  // カメラ
            this.labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecCam);                  // 録画
            this.labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPreset);                  // プリセット
            this.labelTrmNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTrmNo);                    // 端子番号
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);                       // 設定保存
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);                   // "キャンセル"

            // The designer row is only a template cloned once per alarm in the Load handler, so it
            // is hidden here to keep it from drawing under the first generated row.
            panelCmdAlarmLst.Visible = false;

            // プロパティをコピーする
            m_recorderProperty = MainApp.PropRec.Copy();
        }

        /// <summary>
        /// EveDetailAlarmVmdForm の Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EveDetailAlarmVmdForm_Load(object sender, System.EventArgs e)
        {
            // The length is read from MainApp.PropRec, while the row values below come from the
            // copy returned by PropRec.
            m_alarmCount = 0;
            // The row count comes from the length of the terminal-number array; a nonzero return
            // aborts loading, and a count of zero leaves the table and the camera list empty.
            if (MainApp.PropRec.GetArrayLength(PropRecHD600.ValueIds.AlarmVmdTrmNo, ref m_alarmCount) != 0)
            {
                // No handler catches this inside the Load event, so it leaves the form with no
                // rows built.
                throw new AcCommon.AdminConsoleException((int)ReturnCode.NG);
            }
            // One entry per alarm row, indexed the same as the settings arrays, so m_controls[i]
            // always maps to element i for the selected camera.
            m_controls = new AlarmInfoVmdHD600[m_alarmCount];
            
            // This is applied to the template text box before it is cloned, so each row's preset
            // box is meant to carry the same input settings.
            CommonControl.SetTextProperty(PropRecHD600.ValueIds.AlarmVmdPreset, this.txtPreset);

            // モニター１連動動作
            CommonForm.AddComboBoxItems(PropRec, PropRecHD600.ValueIds.AlarmVmdMonitorAct1, this.comboMonitor1Action);
            // Both monitor combos are filled and read from the same value id, with the second
            // index choosing monitor 1 or 2; SaveProperties and the camera switch use the same
            // pairing.
            CommonForm.SetComboBoxDefaultIndex(PropRec, PropRecHD600.ValueIds.AlarmVmdMonitorAct1, CameraNo, (int)Monitor.No1, this.comboMonitor1Action);

            // モニター２連動動作
            CommonForm.AddComboBoxItems(PropRec, PropRecHD600.ValueIds.AlarmVmdMonitorAct1, this.comboMonitor2Action);
            CommonForm.SetComboBoxDefaultIndex(PropRec, PropRecHD600.ValueIds.AlarmVmdMonitorAct1, CameraNo, (int)Monitor.No2, this.comboMonitor2Action);

            // 録画カメラプルダウンメニュー
            CommonForm.AddComboBoxItems(PropRec, PropRecHD600.ValueIds.AlarmVmdCamerasToBeRecorded, this.comboRecCam);

            //アラームの数だけパネルを複製する
            for (int i = 0; i < m_alarmCount; i++)
            {
                //カメラ番号の列を設定
                this.comboCamera.Add(i, (i + 1).ToString());

                //パネル生成
                Panel panelCmd = new Panel();
                // Each cloned row is stacked one hidden template height plus one pixel below the
                // last, so row i starts at template Y + i * (29 + 1); row 0 sits exactly where the
                // template was, row 3 at 36 + 90 = 126.
                panelCmd.Location = new Point(panelCmdAlarmLst.Location.X, (panelCmdAlarmLst.Height + 1) * i + panelCmdAlarmLst.Location.Y);
                // Copying size and border from the template keeps every generated row aligned with
                // the header columns.
                panelCmd.Size = panelCmdAlarmLst.Size;
                panelCmd.BorderStyle = panelCmdAlarmLst.BorderStyle;

                //端子番号ラベル
                LabelExt labelNo = this.labelTrmNo.Clone();
                // Row index i is zero-based, but the label shows i + 1, so row 0 reads "1".
                labelNo.Text = (i + 1).ToString();

                //録画の複製
                Panel panelRec = base.ClonePanel(panelRecCam);
                // The record-camera template is filled with items before the loop, so each clone
                // is expected to carry the same choices.
                ComboBoxExt rec = this.comboRecCam.Clone();
                // The cloned combo goes into its cloned panel, so it keeps the template's offset
                // inside that column.
                panelRec.Controls.Add(rec);

                //プリセット
                Panel panelPre = base.ClonePanel(panelPreset);
                TextBoxExt pre = this.txtPreset.Clone();
                // Same pattern as the record column: the clone sits inside its own copied panel.
                panelPre.Controls.Add(pre);

                //メンバのパネルにアドオン
                panelCmd.Controls.Add(labelNo);
                panelCmd.Controls.Add(panelRec);
                panelCmd.Controls.Add(panelPre);
                // Rows are added to the table itself, next to the hidden template, so their
                // Locations are relative to panelTrmAlarmTbl.
                panelTrmAlarmTbl.Controls.Add(panelCmd);
                // Only the row panel, label, record combo and preset box are tracked; the two
                // trailing slots are unused by this dialog.
                m_controls[i] = new AlarmInfoVmdHD600(panelCmd, labelNo, rec, pre, null, null);

                //初期値の設定
                int tmpInt = 0;
                // The second index i ties this value to row i of CameraNo; the preset read below
                // uses the same pair.
                PropRec.GetValue(PropRecHD600.ValueIds.AlarmVmdCamerasToBeRecorded, CameraNo, i, ref tmpInt);
                m_controls[i].ComboRecCam.SetInternalVal(tmpInt);
                string tmpStr = null;
                PropRec.GetValue(PropRecHD600.ValueIds.AlarmVmdPreset, CameraNo, i, ref tmpStr);
                m_controls[i].TxtPreset.Text = tmpStr;
            }

            // カメラ番号の設定
            comboCamera.SetInternalVal(CameraNo);
        }

        /// <summary>
        /// 保存ボタン押下時のProperty値チェック処理を行います。
        /// </summary>
        /// <returns>true:チェックOK / false:チェックNG</returns>
        private bool CheckProperties()
        {
            // Checks run row by row and stop at the first failure, so only one error is reported
            // and focused per save attempt.
            int errCode = 0;  // エラーコード

            // Every check throws an AdminConsoleException that carries its offending control, so
            // one catch handles reporting for all of them.
            try
            {
                // プロパティの更新
                // 録画
                for (int i = 0; i < m_controls.Length; i++)
                {
                    // 録画カメラ端子コマンド番号が"なし(0)"の場合、プリセットは入力できない
                    if (m_controls[i].ComboRecCam.GetInternalVal() == 0
                            && !String.IsNullOrEmpty(m_controls[i].TxtPreset.Text))
                    {
                        // 入力可能な値が存在しません。指定エリアの設定を見直してください。
                        throw new AdminConsoleException((int)ReturnCode.NG, m_controls[i].TxtPreset);
                    }

                    // 録画カメラ端子コマンド番号チェック
                    errCode = PropRec.CheckValue(PropRecHD600.ValueIds.AlarmVmdTrmCmdNo, m_controls[i].ComboRecCam.GetInternalVal());
                    // Any code other than OK is shown against the record combo that produced it.
                    if (errCode != (int)ReturnCode.OK)
                    {
                        // The code returned by CheckValue is passed on unchanged, so the message
                        // shown matches the specific failure.
                        throw new AdminConsoleException(errCode
                                                    , m_controls[i].ComboRecCam);
                    }

                    // プリセットチェック
                    errCode = PropRec.CheckValue(PropRecHD600.ValueIds.AlarmVmdPreset, m_controls[i].ComboRecCam.GetInternalVal(), m_controls[i].TxtPreset.Text);
                    // The preset check also receives the row's record-camera value, so whether a
                    // preset is accepted can depend on the chosen camera.
                    if (errCode != (int)ReturnCode.OK)
                    {
                        // エラーコントロール情報をセットして例外エラー返却。
                        throw new AdminConsoleException(errCode
                                                        , m_controls[i].TxtPreset);
                    }
                }
            }
            catch (Lorvolin.Bus.AdminConsole.AcCommon.AdminConsoleException ex)
            {
                // エラー個所へのフォーカス遷移 
                CommonControl.Error(this
                    , ex.ErrorControl
                    , ex.ErrorCode);
                // The caller treats false as "message already shown" and leaves the dialog open.
                return false;
            }
            // Reached only when every row passes all three checks; with zero rows the loop is
            // skipped and the result is true.
            return true;
        }

        /// <summary>
        /// プロパティを保存します。
        /// </summary>
        private void SaveProperties(int trmIndex)
        {
            // モニター1連動動作   
            PropRec.SetValue(PropRecHD600.ValueIds.AlarmVmdMonitorAct1, trmIndex, (int)Monitor.No1, comboMonitor1Action.GetInternalVal());
            // モニター2連動動作   
            PropRec.SetValue(PropRecHD600.ValueIds.AlarmVmdMonitorAct1, trmIndex, (int)Monitor.No2, comboMonitor2Action.GetInternalVal());

            // panel毎でループ
            for (int i = 0; i < m_controls.Length; i++)
            {
                // Values are written for the camera passed in, not the one now selected, so
                // callers must pass the camera whose values are still on screen.
                PropRec.SetValue(PropRecHD600.ValueIds.AlarmVmdCamerasToBeRecorded, trmIndex, i, m_controls[i].ComboRecCam.GetInternalVal());
                //プリセット位置を記憶
                PropRec.SetValue(PropRecHD600.ValueIds.AlarmVmdPreset, trmIndex, i, m_controls[i].TxtPreset.Text);

            }

        }

        /// <summary>
        /// カメラ番号と入力された値を引数に渡します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The save button has DialogResult OK in the designer; clearing it first keeps the
            // dialog open when validation fails, and OK is set again only after a successful save.
            this.DialogResult = DialogResult.None;
            if (!this.CheckProperties())
            {
                // プロパティのチェックエラーの場合は終了 (チェックエラー時のメッセージ表示は実施済)
                return;
            }

            //保存処理
            this.SaveProperties(CameraNo);

            // Setting DialogResult on a form shown modally closes it, and the caller can then read
            // the saved values through PropRec.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 端子番号を保存し、画面を更新します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCamera_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Validation runs only when the user picks a different camera; if the new value
            // already equals CameraNo, the rows are saved and reloaded without checks.
            if (comboCamera.GetInternalVal() != CameraNo && !this.CheckProperties())
            {
                // Restores the previous selection so comboCamera again matches the camera whose
                // rows are displayed.
                comboCamera.SetInternalVal(CameraNo);
                // Nothing is saved and CameraNo is unchanged, so the rows that failed stay on
                // screen for correction.
                return;
            }
            //描画前に値を保存
            this.SaveProperties(CameraNo);
            // Saving must happen before this line, while CameraNo still names the camera whose
            // values are displayed; swapping the order would write them to the newly chosen
            // camera.
            this.CameraNo = comboCamera.GetInternalVal();

            // Starts from 0 for each read so a value from an earlier call is not carried over.
            int tmpInt = 0;
            // Unlike the per-row reads below, a failed read of the monitor actions throws rather
            // than leaving the combo unchanged.
            if (PropRec.GetValue(PropRecHD600.ValueIds.AlarmVmdMonitorAct1, CameraNo, (int)Monitor.No1, ref tmpInt) != (int)ReturnCode.OK)
            {
                // By this point the previous camera's values are saved and CameraNo already names
                // the new camera, but the rows still show the old values.
                throw new AdminConsoleException((int)ReturnCode.NG);
            }
            comboMonitor1Action.SetInternalVal(tmpInt);

            // Reset so the monitor 2 read does not start from monitor 1's value.
            tmpInt = 0;
            if (PropRec.GetValue(PropRecHD600.ValueIds.AlarmVmdMonitorAct1, CameraNo, (int)Monitor.No2, ref tmpInt) != (int)ReturnCode.OK)
            {
                throw new AdminConsoleException((int)ReturnCode.NG);
            }
            comboMonitor2Action.SetInternalVal(tmpInt);

            // Row values are reloaded for the new camera; input for the previous camera was
            // checked before it was saved on the switch.
            for (int i = 0; i < m_alarmCount; i++)
            {
                //カメラ番号が変わったら初期値を変更する
                int camTmpint = 0;
                // Same row-index pairing as in Load, now read for the newly selected camera.
                PropRec.GetValue(PropRecHD600.ValueIds.AlarmVmdCamerasToBeRecorded, CameraNo, i, ref camTmpint);
                m_controls[i].ComboRecCam.SetInternalVal(camTmpint);
                string camTmpStr = null;
                PropRec.GetValue(PropRecHD600.ValueIds.AlarmVmdPreset, CameraNo, i, ref camTmpStr);
                m_controls[i].TxtPreset.Text = camTmpStr;
            }
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the cloned row controls belong to the
            // control tree and go with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form releases the window and its child controls, including the generated
            // rows, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelEditingCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboCamera = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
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
            this.panel1.Controls.Add(this.comboCamera);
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
            // comboCamera
            // 
            this.comboCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCamera.FormattingEnabled = true;
            this.comboCamera.Location = new System.Drawing.Point(221, 5);
            this.comboCamera.Name = "comboCamera";
            this.comboCamera.Size = new System.Drawing.Size(162, 21);
            this.comboCamera.TabIndex = 1;
            this.comboCamera.SelectedIndexChanged += new System.EventHandler(this.comboCamera_SelectedIndexChanged);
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
            // EveDetailAlarmVmdForm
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
            this.Name = "EveDetailAlarmVmdForm";
            this.Load += new System.EventHandler(this.EveDetailAlarmVmdForm_Load);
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
