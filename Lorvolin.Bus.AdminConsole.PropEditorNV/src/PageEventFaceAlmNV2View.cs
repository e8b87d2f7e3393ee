/*
 * Moves face-alarm settings between the rows of a PageDataDS table and the controls built by
 * InitializeComponent. The constructor builds the controls, recolors them from Settings.Default
 * and maps camera index 0 to its output combo box in m_dicViewItem. SetPageData walks the table
 * rows and fills titles and combo boxes by ItemID. GetPageData walks the same rows and writes the
 * combo boxes' internal values back. Changing the mode combo raises a page event whose answer may
 * force the selection back to 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PageEventFaceAlmNV2View : PageBaseView
    {
        #region create methods
        /// <summary>
        /// Per-camera control group, looked up by camera index through m_dicViewItem.
        /// </summary>
        private class ViewItemData
        {
            public ComboBoxExt AlmOut { get; set; }
        }
        #endregion create methods

        #region variables
        /// <summary>
        /// Keyed by zero-based camera index; InitializeView adds only key 0, and SetPageData and
        /// GetPageData look up every key from 0 to Define.RecFaceNum - 1, so each of those keys
        /// must be present.
        /// </summary>
        private Dictionary<int, ViewItemData> m_dicViewItem;
        #endregion variables

        #region create methods
        public PageEventFaceAlmNV2View()
        {
            // Must run first, because InitializeView recolors the controls created here and stores
            // cmb_NoAlmOut1 in the dictionary.
            InitializeComponent();
            InitializeView();
        }

        private void InitializeView()
        {
            // These Settings.Default colors replace the colors set in the designer, so the
            // designer values only show at design time.
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;

            pnl_FaceAlmAlmMode.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_FaceAlmAlmMode.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            
            pnl_FaceAlmLogWrite.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_FaceAlmLogWrite.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            pnl_NoAlmOut1.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmOut1.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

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

            lbl_NoAlmOut_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoAlmOut_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            lbl_NoCam_Title1.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoCam_Title1.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            m_dicViewItem = new Dictionary<int, ViewItemData>();

            m_dicViewItem.Add(0, new ViewItemData()
            {
                AlmOut = cmb_NoAlmOut1,
            });

        }
        #endregion create methods

        #region methods
        /// <summary>ページデータをビューにセットする</summary>
        protected override void SetPageData()
        {
            // Bounds both the per-camera loop and the length that the output array read from the
            // row must reach.
            int nFaceNum = Define.RecFaceNum;

            bool[] almOutVideo = new bool[Define.RecFaceNum];

            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                // ItemID is compared with FaceAlmItems values; rows with any other ID fall to
                // default and leave the view unchanged.
                switch (row.ItemID)
                {
                    // 顔照合プレビュー(通報含む)起動
                    case (int)FaceAlmItems.Preview:
                        // Unboxes row.Value, so a null or non-bool value throws here.
                        bool faceAlm = (bool)row.Value;
                        if (faceAlm != true)
                        {
                            for (int i = 0; i < nFaceNum; i++)
                            {
                                var viewItemData = m_dicViewItem[i];
                            }
                        }
                        
                        break;

                    // タイトル
                    case (int)FaceAlmItems.TitleAlm:
                        lbl_FaceAlm_Title.Text = row.Title;
                        break;

                    // 顔照合・アラーム動作モード
                    case (int)FaceAlmItems.AlmMode:
                        lbl_FaceAlmAlmMode.Text = row.Title;
                        // The field itself is passed by ref, and the row supplies the data for the
                        // combo box.
                        SetComboData(ref cmb_FaceAlmAlmMode, row);
                        break;

                    // 顔照合アラーム履歴記録先
                    case (int)FaceAlmItems.LogWrite:
                        lbl_FaceAlmLogWrite.Text = row.Title;
                        SetComboData(ref cmb_FaceAlmLogWrite, row);
                        break;

                    // カメラ別設定
                    case (int)FaceAlmItems.TitleSetup:
                        lbl_FaceAlmSetup_Title.Text = row.Title;
                        break;

                    // カメラ
                    case (int)FaceAlmItems.TitleCam:
                        lbl_Cam_Title.Text = row.Title;
                        break;

                    // 顔照合出力
                    case (int)FaceAlmItems.TitleNoAlm:
                        lbl_NoAlmOut_Title.Text = row.Title;
                        // The row's Value must be a bool[] with at least nFaceNum entries; entry i
                        // goes to camera i's combo box, e.g. with RecFaceNum 1 almOutVideo[0] is
                        // applied to cmb_NoAlmOut1.
                        almOutVideo = (bool[])row.Value;
                        for (int i = 0; i < nFaceNum; i++)
                        {
                            var viewItemData = m_dicViewItem[i];
                            // A property cannot be passed by ref, so the combo box is copied into
                            // a local before the call.
                            var cmb = viewItemData.AlmOut;
                            SetComboData(ref cmb, row, almOutVideo[i]);
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>ビューからページデータを取得する</summary>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // Nothing in the loop sets this to false, so the method returns true whenever it
            // completes.
            bool ret = true;
            int[] work = new int[Define.RecFaceNum];
            int nCount = Define.RecFaceNum;

            // The caller receives the same PageDataDS instance whose rows are edited below, so the
            // writes reach the caller directly.
            pageDataDS = this.PageDataDS;

            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    // 顔照合・アラーム動作モード
                    case (int)FaceAlmItems.AlmMode:
                        // Stores the combo's internal value rather than its selected index or
                        // text.
                        row.Value = cmb_FaceAlmAlmMode.GetInternalVal();
                        break;

                    // 顔照合アラーム履歴記録先
                    case (int)FaceAlmItems.LogWrite:
                        row.Value = cmb_FaceAlmLogWrite.GetInternalVal();
                        break;

                    // 顔照合出力
                    case (int)FaceAlmItems.TitleNoAlm:
                        // A new array is made for this row, and element i holds camera i's
                        // internal value; e.g. with RecFaceNum 1 it becomes a one-element array
                        // taken from cmb_NoAlmOut1.
                        work = new int[Define.RecFaceNum];
                        for (int i = 0; i < nCount; i++)
                        {
                            var viewItemData = m_dicViewItem[i];
                            var cmb = viewItemData.AlmOut;
                            var val = cmb.GetInternalVal();
                            work[i] = val;
                        }
                        row.Value = work;
                        break;

                    default:
                        break;
                }
            }

            pageDataDS = this.PageDataDS;

            return ret;
        }
        #endregion methods

        #region event handlers
        private void cmb_FaceAlmAlmMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A sender of any other type makes this cast throw, so the null check below only
            // returns early for a null sender.
            ComboBoxExt cmb = (ComboBoxExt)sender;
            if(cmb == null)
            {
                return;
            }

            // Reads the field rather than sender; the designer attaches this handler only to
            // cmb_FaceAlmAlmMode, so both refer to the same control.
            int nInternalVal = cmb_FaceAlmAlmMode.GetInternalVal();
            // A value of 0 needs no check; any other value asks listeners whether it is allowed.
            if (nInternalVal != 0)
            {
                // The listener answers through nvArgs.ResultBool, which is read right after
                // OnPageBaseViewEvent returns, so the answer must be set during that call.
                PropEditorNVEventArgs nvArgs = new PropEditorNVEventArgs();
                nvArgs.EventID = (int)EventID.SetAuthCLT;
                nvArgs.ResultInt = 0;

                // アラーム動作モードが認証CLT以外を設定する場合は認証CLT固定かどうか確認する
                this.OnPageBaseViewEvent(nvArgs);
                if (!nvArgs.ResultBool)
                {
                    //認証CLT固定
                    //認証CLTに戻す
                    cmb.SelectedIndexChanged -= new EventHandler(cmb_FaceAlmAlmMode_SelectedIndexChanged);
                    // The handler is removed before this call and added back after it, so
                    // resetting to 0 does not run this handler again; removing a new EventHandler
                    // for the same target and method detaches the existing one.
                    cmb.SetInternalVal(0);
                    cmb.SelectedIndexChanged += new EventHandler(cmb_FaceAlmAlmMode_SelectedIndexChanged);
                }
            }
        }


        #endregion event handlers

    }
}
