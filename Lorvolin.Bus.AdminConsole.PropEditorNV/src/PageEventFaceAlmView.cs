/*
 * Runs the face-match alarm settings page: it loads rows of the inherited PageDataDS into the
 * controls, writes the control values back into the same rows, and reacts to changes of the alarm
 * mode and per-camera input checkboxes. The controls of each camera row are grouped in
 * m_dicViewItem, keyed by camera index and built once at construction, with the second row only
 * when Define.RecFaceNum is greater than 1. SetPageData fills the controls and then calls
 * ChangeStateAlarmFaceUseForm, which sets which per-camera controls are enabled; GetPageData
 * copies values back. The mode combo and the checkboxes raise DataChangeReq_UseForm through
 * OnPageBaseViewEvent and undo the user's choice when the handler leaves ResultBool false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 顔照合アラーム Viewクラス
    /// </summary>
    public partial class PageEventFaceAlmView : PageBaseView
    {
        #region // メンバ //

        /// <summary>カメラ別情報部品 Dictionary</summary>
        private Dictionary<int, ViewItemData> m_dicViewItem;
        /// <summary>
        /// Holds the three controls of one camera row so that loops can reach them by camera index
        /// instead of by the numbered field names.
        /// </summary>
        private class ViewItemData
        {
            public AcForms.ComboBoxExt UseForm { get; set; }
            public AcForms.ComboBoxExt AlmOut { get; set; }
            /// <summary>
            /// Read as one bool per camera into the ALM_FACEALM_INPUT row by GetPageData.
            /// </summary>
            public CheckBox AlmIn { get; set; }
        }

        #endregion

        #region // コンストラクタ //

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageEventFaceAlmView()
        {
            // InitializeView reads and wires the controls that InitializeComponent creates, so it
            // must run second.
            InitializeComponent();
            InitializeView();
        }

        #endregion

        #region // 画面 初期化 //

        private void InitializeView()
        {
            // Colours from Settings replace the designer colours: the page body gets the area
            // colours, value panels get the config colours and every label gets the title colours.
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;

            pnl_FaceAlmAlmMode.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_FaceAlmAlmMode.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            pnl_FaceAlmLogWrite.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_FaceAlmLogWrite.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            pnl_NoCamRec1.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoCamRec1.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoCamRec2.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoCamRec2.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoAlmOut1.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmOut1.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoAlmOut2.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmOut2.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoAlmIn1.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmIn1.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoAlmIn2.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmIn2.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            lbl_FaceAlm_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_FaceAlm_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_FaceAlmAlmMode.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_FaceAlmAlmMode.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_FaceAlmLogWrite.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_FaceAlmLogWrite.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            lbl_FaceAlmSetup_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_FaceAlmSetup_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_Cam_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_Cam_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoAlmIn_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoAlmIn_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoAlmOut_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoAlmOut_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoUseForm_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoUseForm_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoCam_Title1.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoCam_Title1.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoCam_Title2.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoCam_Title2.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            // カメラ別情報 Dictionary初期化
            m_dicViewItem = new Dictionary<int, ViewItemData>();

            // カメラ別情報設定
            ViewItemData viewItemData = new ViewItemData();
            // Camera 0 is always registered, so key 0 exists even when RecFaceNum is 1.
            viewItemData.AlmIn = this.chk_NoAlmIn1;
            viewItemData.AlmOut = this.cmb_NoAlmOut1;
            viewItemData.UseForm = this.cmb_NoUseForm1;
            this.m_dicViewItem.Add(0, viewItemData);

            // The dictionary only ever holds keys 0 and 1, and loops elsewhere index it from 0 up
            // to RecFaceNum-1.
            if (Define.RecFaceNum > 1)
            {
                viewItemData = new ViewItemData();
                viewItemData.AlmIn = this.chk_NoAlmIn2;
                viewItemData.AlmOut = this.cmb_NoAlmOut2;
                viewItemData.UseForm = this.cmb_NoUseForm2;
                this.m_dicViewItem.Add(1, viewItemData);

                this.pnl_NoCamRec2.Visible = true;
                this.pnl_NoAlmOut2.Visible = true;
                this.pnl_NoAlmIn2.Visible = true;
                this.lbl_NoCam_Title2.Visible = true;
            }
            else
            {
                // Row 2 is hidden and gets no dictionary entry, which is why the mode handler
                // checks ContainsKey(1) before touching it.
                this.pnl_NoCamRec2.Visible = false;
                this.pnl_NoAlmOut2.Visible = false;
                this.pnl_NoAlmIn2.Visible = false;
                this.lbl_NoCam_Title2.Visible = false;
            }
        }

        #endregion

        #region // Get/Set //

        /// <summary>
        /// PageDataDSセット
        /// </summary>
        protected override void SetPageData()
        {
            // Each case below replaces this with the array taken from its row.
            int[] useFormVal = new int[Define.RecFaceNum];     // 使用形態(面数分)
            bool[] nonexistent;　　　　　　　　　　　　　      // 顔照合結果保持用

            // Rows are handled in table order, and ChangeStateAlarmFaceUseForm runs after the
            // loop, so its Enabled settings override those made here in the ALM_FACE_USE case.
            foreach (PageDataDS.PageDataDTRow pRow in this.PageDataDS.PageDataDT.Rows)
            {
                switch (pRow.ItemID)
                {
                    // A false value disables the AlmOut and UseForm combos of every camera; a true
                    // value re-enables nothing here.
                    case DataInfo.ALM_FACE_USE:                 // アラーム詳細設定
                        {
                            bool val = (bool)pRow.Value;
                            if (!val)
                            {
                                for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                                {
                                    ViewItemData data = this.m_dicViewItem[iCnt];
                                    data.AlmOut.Enabled = false;
                                    data.UseForm.Enabled = false;
                                }
                            }
                        }
                        break;
                    // Title rows only copy pRow.Title into their label.
                    case DataInfo.ALM_FACE_TITLE:               // 顔照合アラーム詳細設定タイトル
                        this.lbl_FaceAlm_Title.Text = pRow.Title;
                        break;
                    case DataInfo.ALM_FACEALM_MODE:             // アラームモード
                        this.lbl_FaceAlmAlmMode.Text = pRow.Title;
                        // SetComboData is inherited; it takes the combo by ref and fills it from
                        // the row.
                        SetComboData(ref this.cmb_FaceAlmAlmMode, pRow);
                        break;
                    case DataInfo.ALM_FACEALM_FACEALMLOG:       // 顔照合アラーム履歴登録
                        this.lbl_FaceAlmLogWrite.Text = pRow.Title;
                        SetComboData(ref this.cmb_FaceAlmLogWrite, pRow);
                        break;
                    case DataInfo.ALM_FACE_SETUP_TITLE:         // カメラ別設定タイトル
                        this.lbl_FaceAlmSetup_Title.Text = pRow.Title;
                        break;
                    case DataInfo.ALM_FACEALM_CAMERA:           // カメラ
                        this.lbl_Cam_Title.Text = pRow.Title;
                        break;
                    case DataInfo.ALM_FACEALM_INPUT:            // 入力
                        this.lbl_NoAlmIn_Title.Text = pRow.Title;
                        // The row's Value must be a bool[] with at least RecFaceNum items, or the
                        // cast or the indexing throws; element iCnt goes to the checkbox of camera
                        // iCnt.
                        nonexistent = (bool[])pRow.Value;
                        for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                        {
                            ViewItemData data = this.m_dicViewItem[iCnt];
                            CheckBox chk = data.AlmIn;
                            SetCheckBoxData(ref chk, pRow, nonexistent[iCnt]);
                        }
                        break;
                    case DataInfo.ALM_FACEALM_OUTPUT:           // 出力
                        this.lbl_NoAlmOut_Title.Text = pRow.Title;
                        // The same per-camera bool[] pattern, here applied to the AlmOut combos.
                        nonexistent = (bool[])pRow.Value;
                        for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                        {
                            ViewItemData data = this.m_dicViewItem[iCnt];
                            AcForms.ComboBoxExt cmb = data.AlmOut;
                            SetComboData(ref cmb, pRow, nonexistent[iCnt]);
                        }
                        break;
                    case DataInfo.ALM_FACEALM_MODEUSE:         // 使用形態
                        this.lbl_NoUseForm_Title.Text = pRow.Title;
                        // Here Value is an int[] with one item per camera, passed on to each
                        // UseForm combo.
                        useFormVal = (int[])pRow.Value;
                        for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                        {
                            ViewItemData data = this.m_dicViewItem[iCnt];
                            AcForms.ComboBoxExt cmb = data.UseForm;
                            SetComboData(ref cmb, pRow, useFormVal[iCnt]);
                        }
                        break;
                } // End Switch

            }

            // アラームモードでのコントロール状態変更
            this.ChangeStateAlarmFaceUseForm();
        }

        /// <summary>
        /// PageDataDSゲット
        /// </summary>
        /// <returns>true:成功、false:エラー</returns>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // Nothing in the loop sets retVal to false, so the method returns true.
            bool retVal = true;    // 処理結果
            int[] useFormVal = new int[Define.RecFaceNum]; // 使用形態(面数分)
            bool[] nonexistent = new bool[Define.RecFaceNum];

            // The caller receives the same PageDataDS instance whose rows are updated in place
            // below.
            pageDataDS = this.PageDataDS;

            ViewItemData data;
            AcForms.ComboBoxExt cmb;

            // Only the five item IDs below are written; title rows and ALM_FACE_USE keep the
            // values they were loaded with.
            foreach (PageDataDS.PageDataDTRow pRow in this.PageDataDS.PageDataDT.Rows)
            {
                switch (pRow.ItemID)
                {
                    case DataInfo.ALM_FACEALM_MODE:         // アラームモード
                        pRow.Value = this.cmb_FaceAlmAlmMode.GetInternalVal();
                        break;
                    case DataInfo.ALM_FACEALM_FACEALMLOG:   // 顔照合アラーム履歴登録
                        pRow.Value = this.cmb_FaceAlmLogWrite.GetInternalVal();
                        break;
                    case DataInfo.ALM_FACEALM_INPUT:        // 入力
                        // A new array is built on each call, so the row does not share an array
                        // with the one read in SetPageData.
                        nonexistent = new bool[Define.RecFaceNum];
                        for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                        {
                            data = this.m_dicViewItem[iCnt];
                            CheckBox chk = data.AlmIn;
                            nonexistent[iCnt] = chk.Checked;
                        }
                        pRow.Value = nonexistent;
                        break;
                    case DataInfo.ALM_FACEALM_OUTPUT:       // 出力
                        // The AlmOut internal values are collected as ints in useFormVal and
                        // stored in the ALM_FACEALM_OUTPUT row.
                        useFormVal = new int[Define.RecFaceNum];
                        for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                        {
                            data = this.m_dicViewItem[iCnt];
                            cmb = data.AlmOut;
                            useFormVal[iCnt] = cmb.GetInternalVal();
                        }
                        pRow.Value = useFormVal;
                        break;
                    case DataInfo.ALM_FACEALM_MODEUSE:         // 使用形態
                        // Besides storing values, this case also re-copies the row title into the
                        // column label.
                        this.lbl_NoUseForm_Title.Text = pRow.Title;
                        useFormVal = new int[Define.RecFaceNum];
                        for (int iCnt = 0; iCnt < Define.RecFaceNum; iCnt++)
                        {
                            data = this.m_dicViewItem[iCnt];
                            cmb = data.UseForm;
                            useFormVal[iCnt] = cmb.GetInternalVal();
                        }
                        pRow.Value = useFormVal;
                        break;
                } // End Switch

            }

            pageDataDS = this.PageDataDS;
            return retVal;
        }

        #endregion

        #region // [Event] 各 Controlイベント定義 //

        /// <summary>
        /// コンボボックス戻り値変更 ［アラームモード］
        /// </summary>
        /// <param name="sender">コンボボックス</param>
        private void cmb_FaceAlmAlmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler is wired only to cmb_FaceAlmAlmMode, so sender is that combo.
            AcForms.ComboBoxExt cmb = (AcForms.ComboBoxExt)sender;
            if (cmb == null)
                return;

            // Controlの値取得
            int iValue = cmb.GetInternalVal();

            ViewItemData data;
            PropEditorNVEventArgs useFormArgv;

            // Internal value 0 is the no-alarm mode; it raises no request and only updates control
            // states below.
            if (iValue != 0)      // アラーム無し以外
            {
                // Number of cameras, counted from 0, whose checkbox is examined in the loop below.
                int almInCount = 1;

                // アラーム手動解除ありの場合は全カメラを対象とする
                if (iValue == 4)
                {
                    // With two rows registered, cameras 0 and 1 are both examined; with one row
                    // only camera 0.
                    almInCount = this.m_dicViewItem.Count;
                }
                else
                {
                    // The checkboxes are disabled before Checked is changed so that
                    // chk_CheckedChanged returns at its Enabled guard, leaving this loop to raise
                    // the request for camera 0 only once.
                    this.m_dicViewItem[0].AlmIn.Enabled = false;
                    if (this.m_dicViewItem.ContainsKey(1))
                        this.m_dicViewItem[1].AlmIn.Enabled = false;
                    this.m_dicViewItem[0].AlmIn.Checked = true;
                    if (this.m_dicViewItem.ContainsKey(1))
                        this.m_dicViewItem[1].AlmIn.Checked = false;
                }

                // アラーム入力チェックON/OFF判定
                for (int i = 0; i < almInCount; i++)
                {
                    // One request per checked camera; ResultInt carries the camera index, and the
                    // handler answers through ResultBool.
                    data = this.m_dicViewItem[i];
                    if (data.AlmIn.Checked)
                    {
                        // 使用データ出力
                        useFormArgv = new PropEditorNVEventArgs();
                        useFormArgv.EventID = PageBaseView.DataChangeReq_UseForm;
                        useFormArgv.ResultInt = i;
                        this.OnPageBaseViewEvent(useFormArgv);
                        // データ更新NG通知時
                        if (!useFormArgv.ResultBool)
                        {
                            // アラーム無しにする (イベント再入回避のためハンドラを一時解除)
                            cmb.SelectedIndexChanged -= cmb_FaceAlmAlmMode_SelectedIndexChanged;
                            // The handler is detached around the reset so that setting NoAlm does
                            // not re-enter this method; the loop then goes on with any remaining
                            // cameras.
                            cmb.SetInternalVal((int)Define.GuiAlmFaceMode.NoAlm);
                            cmb.SelectedIndexChanged += cmb_FaceAlmAlmMode_SelectedIndexChanged;
                        }
                    }
                }
            }

            // Runs last, so the Enabled states it sets override the ones set above; for example
            // mode 3 leaves the checkboxes disabled, while other modes re-enable them.
            this.ChangeStateAlarmFaceUseForm();
        }

        /// <summary>
        /// チェックボックス・チェック状態変更
        /// </summary>
        /// <param name="sender">チェックボックス</param>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk == null)
                return;
            
            // Controlの値取得
            Boolean bEnabled = chk.Enabled;
            Boolean bChecked = chk.Checked;
            // Unchecking, and changes made while the box is disabled (as the mode handler does),
            // raise no request.
            if (bEnabled == false || bChecked == false)
                return;

            int AlmIntVal = cmb_FaceAlmAlmMode.GetInternalVal();
            PropEditorNVEventArgs argv;

            // Equals compares the sender with the camera 0 checkbox stored in the dictionary.
            if (this.m_dicViewItem[0].AlmIn.Equals(chk))
            {
                // For camera 0 a request is raised in every mode except NoAlm.
                if (AlmIntVal != (int) Define.GuiAlmFaceMode.NoAlm)
                {
                    // 使用データ出力
                    argv = new PropEditorNVEventArgs();
                    argv.EventID = PageBaseView.DataChangeReq_UseForm;
                    argv.ResultInt = 0;
                    this.OnPageBaseViewEvent(argv);
                    // データ更新NG通知時
                    if (!argv.ResultBool)
                    {
                        // Unchecking fires this handler again, but it returns at the unchecked
                        // guard, so no second request is raised.
                        chk.Checked = false;
                    }
                }
            }
            else if (this.m_dicViewItem[1].AlmIn.Equals(chk))
            {
                // Reached only for the second checkbox, whose entry exists when RecFaceNum is
                // greater than 1; camera 1 raises a request only in ManualRelease mode.
                if (AlmIntVal == (int) Define.GuiAlmFaceMode.ManualRelease)
                {
                    // 使用データ出力
                    argv = new PropEditorNVEventArgs();
                    argv.EventID = PageBaseView.DataChangeReq_UseForm;
                    argv.ResultInt = 1;
                    this.OnPageBaseViewEvent(argv);
                    // データ更新NG通知時
                    if (!argv.ResultBool)
                    {
                        chk.Checked = false;
                    }
                }
            }
        }

        #endregion

        #region // [Private Method] 動作モードチェンジ //

        /// <summary>
        /// 動作モードチェンジ時の制御状態変更
        /// </summary>
        private void ChangeStateAlarmFaceUseForm()
        {
            // アラームモードでの制御状態変更
            int iAlmModeIntVal = this.cmb_FaceAlmAlmMode.GetInternalVal();

            ViewItemData data;

            // Applied to every camera row; the AlmOut combos are not touched in any branch.
            for (int i = 0; i < Define.RecFaceNum; i++)
            {
                data = this.m_dicViewItem[i];
                AcForms.ComboBoxExt cmb = data.UseForm;
                CheckBox chk = data.AlmIn;

                // アラーム手動解除
                if (iAlmModeIntVal == (int)Define.GuiAlmFaceMode.ManualRelease)
                {
                    // In ManualRelease mode each UseForm combo is forced to internal value 0 and
                    // locked, while the checkbox stays editable.
                    cmb.SetInternalVal(0);
                    cmb.Enabled = false;
                    chk.Enabled = true;
                }
                else if (iAlmModeIntVal == 3)
                {
                    // Mode value 3 locks the input checkboxes and leaves the UseForm combo
                    // editable.
                    chk.Enabled = false;
                    cmb.Enabled = true;
                }
                else
                {
                    // Every other mode, no-alarm included, leaves both controls enabled.
                    cmb.Enabled = true;
                    chk.Enabled = true;
                }
            }
        }

        #endregion

    }
}
