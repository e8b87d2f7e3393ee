/*
 * Builds and runs a page of terminal alarm settings: two page-wide combo boxes plus a grid of nine
 * terminal rows, each row holding a recording-camera combo, a preset text box and alarm output and
 * input combos. The constructor takes the first row from the designer and clones eight more,
 * keeping all nine in m_dicViewItem under keys 0 to 8. SetPageData fills the controls from the
 * rows of PageDataDS, matched by ItemID. GetPageData reads them back, storing each per-terminal
 * column as a nine-element int array. Header "All" combos copy one choice to every row, and the
 * camera choice turns each row's preset box on or off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 端子アラーム設定ページ
    /// </summary>
    public partial class PageEventTrmAlmView : PageBaseView
    {
        /// <summary>
        /// 項目View辞書
        /// </summary>
        private Dictionary<int, ViewItemData> m_dicViewItem;

        /// <summary>
        /// Maps row index 0 to 8 to that row's controls; every loop in this class reads keys 0 to 8
        /// and relies on all nine being present.
        /// </summary>
        public PageEventTrmAlmView()
        {
            // InitializeComponent must run first, because InitializeView reads the designer row's
            // controls for their colors, sizes and positions.
            InitializeComponent();
            InitializeView();
        }

        /// <summary>
        /// View生成処理
        /// </summary>
        private void InitializeView()
        {
            #region 色設定

            #region 基本

            // Settings colors replace the colors set in the designer, so changing the look needs a
            // settings change, not a designer change.
            this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;

            // コンフィグパネル
            pnl_TrmAlmAlmMode.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_TrmAlmAlmMode.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
            pnl_TrmAlmLogWrite.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_TrmAlmLogWrite.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoCamRec.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoCamRec.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoCamPreset.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoCamPreset.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoAlmOut.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmOut.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
            pnl_NoAlmIn.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_NoAlmIn.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;

            // コンフィグラベル
            lbl_TrmAlm_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_TrmAlm_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            // The row labels and the header "All" panels take the title colors, so they look like
            // the header cells next to them.
            lbl_TrmAlmAlmMode.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_TrmAlmAlmMode.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            lbl_TrmAlmLogWrite.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_TrmAlmLogWrite.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            lbl_TrmAlmSetup_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_TrmAlmSetup_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            lbl_Trm_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_Trm_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoCamRec_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoCamRec_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            pnl_NoCamRec_All.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            pnl_NoCamRec_All.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoCamPreset_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoCamPreset_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoAlmOut_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoAlmOut_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            pnl_NoAlmOut_All.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            pnl_NoAlmOut_All.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            lbl_NoAlmIn_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_NoAlmIn_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
            pnl_NoAlmIn_All.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            pnl_NoAlmIn_All.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            // 端子ラベル
            lbl_NoTrm_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            // Row generation below copies this label's colors, so this assignment has to come
            // before it.
            lbl_NoTrm_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            #endregion

            #endregion

            #region 表示部品生成
            
            // 画面表示項目辞書
            m_dicViewItem = new Dictionary<int, ViewItemData>();

            // Row 0 reuses the designer controls; the combo's Tag points back to its row so
            // cmb_NoCamRec_SelectedIndexChanged can find the matching preset box.
            ViewItemData viewItem = new ViewItemData();
            viewItem.RecCam = cmb_NoCamRec;
            viewItem.Preset = txt_NoCamPreset;
            viewItem.AlmOut = cmb_NoAlmOut;
            viewItem.AlmIn = cmb_NoAlmIn;
            cmb_NoCamRec.Tag = viewItem;
            m_dicViewItem.Add(0, viewItem);

            // ２行目以降
            for (int i = 1; i < 9; i++)
            {
                // Each extra row is placed 32 pixels below the one before, measured from the
                // designer row at y=216; for i=8 that gives 216+256=472, which is below the
                // 400-pixel page height, so AutoScroll lets the user scroll to it.
                Label lbl_NoTrm = new Label();
                // Labels are numbered one higher than the key, so keys 1 to 8 show "2" to "9"
                // after the designer's "1".
                lbl_NoTrm.Text = string.Format("{0}", (i + 1));
                lbl_NoTrm.BackColor = lbl_NoTrm_Title.BackColor;
                lbl_NoTrm.ForeColor = lbl_NoTrm_Title.ForeColor;
                lbl_NoTrm.TextAlign = lbl_NoTrm_Title.TextAlign;
                lbl_NoTrm.Size = lbl_NoTrm_Title.Size;
                lbl_NoTrm.Location = new System.Drawing.Point(lbl_NoTrm_Title.Location.X, lbl_NoTrm_Title.Location.Y + (32 * i));
                this.Controls.Add(lbl_NoTrm);


                //------------------------
                // 録画カメラ
                //------------------------
                ComboBoxExt cmb_NoCamRec_Tmp = cmb_NoCamRec.Clone();
                // Only the camera combo of each cloned row is wired to the handler, because only
                // the camera choice affects other controls in the row.
                cmb_NoCamRec_Tmp.SelectedIndexChanged += new EventHandler(cmb_NoCamRec_SelectedIndexChanged);

                Panel pnl_NoCamRec_Tmp = new Panel();
                pnl_NoCamRec_Tmp.BackColor = pnl_NoCamRec.BackColor;
                pnl_NoCamRec_Tmp.ForeColor = pnl_NoCamRec.ForeColor;
                pnl_NoCamRec_Tmp.Size = pnl_NoCamRec.Size;
                pnl_NoCamRec_Tmp.Location = new System.Drawing.Point(pnl_NoCamRec.Location.X, pnl_NoCamRec.Location.Y + 32 * i);
                pnl_NoCamRec_Tmp.Controls.Add(cmb_NoCamRec_Tmp);
                this.Controls.Add(pnl_NoCamRec_Tmp);

                //------------------------
                // カメラプリセット
                //------------------------
                TextBoxExt txt_NoCamPreset_Tmp = txt_NoCamPreset.Clone();

                Panel pnl_NoCamPreset_Tmp = new Panel();
                pnl_NoCamPreset_Tmp.BackColor = pnl_NoCamPreset.BackColor;
                pnl_NoCamPreset_Tmp.ForeColor = pnl_NoCamPreset.ForeColor;
                pnl_NoCamPreset_Tmp.Size = pnl_NoCamPreset.Size;
                pnl_NoCamPreset_Tmp.Location = new System.Drawing.Point(pnl_NoCamPreset.Location.X, pnl_NoCamPreset.Location.Y + 32 * i);
                pnl_NoCamPreset_Tmp.Controls.Add(txt_NoCamPreset_Tmp);
                this.Controls.Add(pnl_NoCamPreset_Tmp);

                //------------------------
                // 出力
                //------------------------
                ComboBoxExt cmb_NoAlmOut_Tmp = cmb_NoAlmOut.Clone();

                Panel pnl_NoAlmOut_Tmp = new Panel();
                pnl_NoAlmOut_Tmp.BackColor = pnl_NoAlmOut.BackColor;
                pnl_NoAlmOut_Tmp.ForeColor = pnl_NoAlmOut.ForeColor;
                pnl_NoAlmOut_Tmp.Size = pnl_NoAlmOut.Size;
                pnl_NoAlmOut_Tmp.Location = new System.Drawing.Point(pnl_NoAlmOut.Location.X, pnl_NoAlmOut.Location.Y + 32 * i);
                pnl_NoAlmOut_Tmp.Controls.Add(cmb_NoAlmOut_Tmp);
                this.Controls.Add(pnl_NoAlmOut_Tmp);

                //------------------------
                // 入力
                //------------------------
                ComboBoxExt cmb_NoAlmIn_Tmp = cmb_NoAlmIn.Clone();
                Panel pnl_NoAlmIn_Tmp = new Panel();
                pnl_NoAlmIn_Tmp.BackColor = pnl_NoAlmIn.BackColor;
                pnl_NoAlmIn_Tmp.ForeColor = pnl_NoAlmIn.ForeColor;
                pnl_NoAlmIn_Tmp.Size = pnl_NoAlmIn.Size;
                pnl_NoAlmIn_Tmp.Location = new System.Drawing.Point(pnl_NoAlmIn.Location.X, pnl_NoAlmIn.Location.Y + 32 * i);
                pnl_NoAlmIn_Tmp.Controls.Add(cmb_NoAlmIn_Tmp);
                this.Controls.Add(pnl_NoAlmIn_Tmp);

                // Each row's camera combo carries its ViewItemData in Tag, the same way as row 0
                // above.
                viewItem = new ViewItemData();
                viewItem.RecCam = cmb_NoCamRec_Tmp;
                viewItem.Preset = txt_NoCamPreset_Tmp;
                viewItem.AlmOut = cmb_NoAlmOut_Tmp;
                viewItem.AlmIn = cmb_NoAlmIn_Tmp;
                cmb_NoCamRec_Tmp.Tag = viewItem;
                m_dicViewItem.Add(i, viewItem);
            }
            #endregion
        }
        
        /// <summary>
        /// 呼出し元ページへの設情報の設定
        /// </summary>
        protected override void SetPageData()
        {
            // 配列取得用
            int[] item = new int[9];
            // item is replaced by the cast of pageData.Value in each per-terminal case, so every
            // such Value must be an int array with at least nine elements or the cast or indexing
            // throws.
            string tmp;

            // Rows are handled in the order they appear in the table; ItemIDs not listed here fall
            // through to default and leave the controls unchanged.
            foreach (PageDataDS.PageDataDTRow pageData in PageDataDS.PageDataDT.Rows)
            {
                switch (pageData.ItemID)
                {
                    // IDs 129, 132 and 133 only set header text; GetPageData does not write them
                    // back.
                    case 129:
                        lbl_TrmAlm_Title.Text = pageData.Title;
                        break;
                    #region 基本
                    case 130:
                        lbl_TrmAlmAlmMode.Text = pageData.Title;
                        SetComboData(ref cmb_TrmAlmAlmMode, pageData);
                        break;
                    case 131:
                        lbl_TrmAlmLogWrite.Text = pageData.Title;
                        SetComboData(ref cmb_TrmAlmLogWrite, pageData);
                        break;
                    #endregion
                    case 132:
                        lbl_TrmAlmSetup_Title.Text = pageData.Title;
                        break;
                    case 133:
                        lbl_Trm_Title.Text = pageData.Title;
                        break;
                    #region 録画カメラ
                    case 134:
                        lbl_NoCamRec_Title.Text = pageData.Title;
                        // The header combo is filled from the same row as the nine row combos but
                        // is passed -1 instead of a stored value.
                        SetComboData(ref cmb_NoCamRec_All, pageData, -1);

                        item = (int[])pageData.Value;
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            ComboBoxExt cmb_NoCamRec_Tmp = viewItem.RecCam;
                            // Setting a row's camera combo can raise SelectedIndexChanged, which
                            // clears or enables the matching preset box from the value just
                            // loaded.
                            SetComboData(ref cmb_NoCamRec_Tmp, pageData, item[i]);
                        }
                        break;
                    #endregion
                    #region カメラプリセット
                    case 135:
                        lbl_NoCamPreset_Title.Text = pageData.Title;

                        item = (int[])pageData.Value;
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            TextBoxExt Preset_Tmp = viewItem.Preset;
                            // SetTextProcData runs before SetTextData for each box, so the row
                            // settings are in place before the text is written.
                            SetTextProcData(ref Preset_Tmp, pageData);
                            // A stored preset of 0 is shown as an empty box, and GetPageData turns
                            // an empty box back into 0, so the two methods round-trip.
                            if (item[i] == 0)
                            {
                                tmp = string.Empty;
                            }
                            else
                            {
                                tmp = item[i].ToString();
                            }
                            SetTextData(ref Preset_Tmp, pageData, tmp);
                        }
                        break;
                    #endregion
                    #region 出力先
                    case 136:
                        lbl_NoAlmOut_Title.Text = pageData.Title;
                        SetComboData(ref cmb_NoAlmOut_All, pageData, -1);

                        item = (int[])pageData.Value;
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            ComboBoxExt cmb_NoAlmOut_Tmp = viewItem.AlmOut;
                            SetComboData(ref cmb_NoAlmOut_Tmp, pageData, item[i]);
                        }
                        break;
                    #endregion
                    #region 入力
                    case 137:
                        lbl_NoAlmIn_Title.Text = pageData.Title;
                        SetComboData(ref cmb_NoAlmIn_All, pageData, -1);

                        item = (int[])pageData.Value;
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            ComboBoxExt cmb_NoAlmIn_Tmp = viewItem.AlmIn;
                            SetComboData(ref cmb_NoAlmIn_Tmp, pageData, item[i]);
                        }
                        break;
                    #endregion
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 外部フォームの共通ページ設定の適用
        /// <remarks><para>外部フォーム独自で持っているコンボボックス,テキストボックスプロパティを編集する</para></remarks>
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.English)
            {
                // For English the font is one point smaller than the standard size; both branches
                // use the same combo setting of 500.
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                SetComboboxProperties(this, 500);
            }
            else
            {
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
                SetComboboxProperties(this, 500);
            }
        }

        /// <summary>
        /// Writes control values back into the page's own PageDataDS rows and hands that dataset
        /// back through pageDataDS, returning false if any preset entry is rejected.
        /// </summary>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            bool Result = true;
            int[] item = new int[9];
            // A failed check stops this loop, so only rows before the failing one, in table order,
            // get new values; later rows such as 136 or 137 may keep their earlier values.
            foreach (PageDataDS.PageDataDTRow pageData in PageDataDS.PageDataDT.Rows)
            {
                switch (pageData.ItemID)
                {
                    #region 基本
                    case 130:
                        // GetInternalVal reads each combo's stored value, which SetPageData loaded
                        // from the same ItemID.
                        pageData.Value = cmb_TrmAlmAlmMode.GetInternalVal();
                        break;
                    case 131:
                        pageData.Value = cmb_TrmAlmLogWrite.GetInternalVal();
                        break;
                    #endregion
                    #region 録画カメラ
                    // A new array is built for each ID so that Values stored in earlier rows are
                    // never the same array object.
                    case 134:
                        item = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            ComboBoxExt cmb_NoCamRec_Tmp = viewItem.RecCam;
                            item[i] = cmb_NoCamRec_Tmp.GetInternalVal();
                        }
                        pageData.Value = item;
                        break;
                    #endregion
                    #region カメラプリセット
                    case 135:
                        item = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            TextBoxExt Preset_Tmp = viewItem.Preset;
                            string txt = Preset_Tmp.Text;
                            int preset;
                            // An empty box is stored as 0, matching how SetPageData shows 0 as
                            // empty.
                            if (string.IsNullOrEmpty(txt))
                            {
                                item[i] = 0;
                            }
                            else if (int.TryParse(txt, out preset))
                            {
                                // Presets must be in 1 to 256; for example "300" or "-5" is
                                // rejected, while "12" is stored as 12.
                                if (preset < 1 || preset > 256)
                                {
                                    // Focus goes to the rejected box, and this break leaves only
                                    // the nine-row loop; the outer loop is left through the Result
                                    // check after the switch.
                                    Preset_Tmp.Focus();
                                    Result = false;
                                    break;
                                }
                                else
                                {
                                    item[i] = preset;
                                }
                            }
                            else
                            {
                                // Text that is not an integer, such as "abc", is rejected the same
                                // way as an out-of-range number.
                                Preset_Tmp.Focus();
                                Result = false;
                                break;
                            }
                        }
                        // On failure this row's Value is not overwritten, so it keeps the array it
                        // held before this call.
                        if (Result)
                        {
                            pageData.Value = item;
                        }
                        break;
                    #endregion
                    #region 出力先
                    case 136:
                        item = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            ComboBoxExt cmb_NoAlmOut_Tmp = viewItem.AlmOut;
                            item[i] = cmb_NoAlmOut_Tmp.GetInternalVal();
                        }
                        pageData.Value = item;
                        break;
                    #endregion
                    #region 入力
                    case 137:
                        item = new int[9];
                        for (int i = 0; i < 9; i++)
                        {
                            ViewItemData viewItem = m_dicViewItem[i];
                            ComboBoxExt cmb_NoAlmIn_Tmp = viewItem.AlmIn;
                            item[i] = cmb_NoAlmIn_Tmp.GetInternalVal();
                        }
                        pageData.Value = item;
                        break;
                    #endregion
                    default:
                        break;
                }
                if (Result == false)
                {
                    break;
                }
            }

            // pageDataDS is assigned even when Result is false, so a caller gets the partly
            // updated dataset and must check the return value.
            pageDataDS = PageDataDS;

            return Result;

        }

        #region イベント

        /// <summary>
        /// The header combo acts as a one-time "apply to all" control: a choice is copied by index
        /// to every row and then cleared.
        /// </summary>
        private void cmb_NoCamRec_All_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt combobox = (ComboBoxExt)sender;
            // Resetting the index to -1 below raises this event again; this check makes that
            // second call do nothing.
            if (combobox.SelectedIndex != -1)
            {
                for (int i = 0; i < 9; i++)
                {
                    ViewItemData viewItem = m_dicViewItem[i];
                    ComboBoxExt cmb_NoCamRec_Tmp = viewItem.RecCam;
                    // Copying by index assumes each row combo lists its items in the same order as
                    // the header combo; each change also runs the row's camera handler, which
                    // updates its preset box.
                    cmb_NoCamRec_Tmp.SelectedIndex = combobox.SelectedIndex;
                }
                // Clearing the header afterwards lets the same entry be picked again later and
                // still raise the event.
                combobox.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Works like cmb_NoCamRec_All_SelectedIndexChanged for the output column: copies the index
        /// to all nine rows, then clears the header.
        /// </summary>
        private void cmb_NoAlmOut_All_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt combobox = (ComboBoxExt)sender;
            if (combobox.SelectedIndex != -1)
            {
                for (int i = 0; i < 9; i++)
                {
                    ViewItemData viewItem = m_dicViewItem[i];
                    ComboBoxExt cmb_NoAlmOut_Tmp = viewItem.AlmOut;
                    cmb_NoAlmOut_Tmp.SelectedIndex = combobox.SelectedIndex;
                }
                combobox.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Works like cmb_NoCamRec_All_SelectedIndexChanged for the input column: copies the index
        /// to all nine rows, then clears the header.
        /// </summary>
        private void cmb_NoAlmIn_All_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt combobox = (ComboBoxExt)sender;
            if (combobox.SelectedIndex != -1)
            {
                for (int i = 0; i < 9; i++)
                {
                    ViewItemData viewItem = m_dicViewItem[i];
                    ComboBoxExt cmb_NoAlmIn_Tmp = viewItem.AlmIn;
                    cmb_NoAlmIn_Tmp.SelectedIndex = combobox.SelectedIndex;
                }
                combobox.SelectedIndex = -1;
            }
        }
        private void cmb_NoCamRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExt combobox = (ComboBoxExt)sender;
            // Tag was set to the row's ViewItemData in InitializeView; this cast depends on that
            // for every combo wired to this handler.
            ViewItemData viewData = (ViewItemData)combobox.Tag;

            // Internal values 99 and 0 both clear and disable the row's preset box, so GetPageData
            // reads it as empty and stores 0 for that terminal.
            if (combobox.GetInternalVal() == 99)
            {
                viewData.Preset.Text = string.Empty;
                viewData.Preset.Enabled = false;
            }
            else if (combobox.GetInternalVal() == 0)
            {
                viewData.Preset.Text = string.Empty;
                viewData.Preset.Enabled = false;
            }
            else
            {
                // Any other camera value enables the preset box but leaves its text unchanged, so
                // an earlier entry comes back into use.
                viewData.Preset.Enabled = true;
            }
        }
        /// <summary>
        /// Groups the four editable controls of one terminal row, so the handlers and the get and
        /// set loops can reach a row's controls by its index.
        /// </summary>
        class ViewItemData
        {
            public ComboBoxExt RecCam { get; set; }
            public TextBoxExt Preset { get; set; }
            public ComboBoxExt AlmIn { get; set; }
            public ComboBoxExt AlmOut { get; set; }
        }
        #endregion
    }
}
