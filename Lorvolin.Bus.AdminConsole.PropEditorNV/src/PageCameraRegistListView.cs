/*
 * Shows registered network cameras in a detail list and passes edit-button clicks on to the base
 * page event. The constructor builds the designer controls and then applies the configured colors.
 * SetPageData walks the page's data rows. Group and button rows set the title and button text.
 * Column rows add a header and keep that row's per-slot value list. After that, every camera slot
 * with a non-empty address becomes one list row, numbered by its slot position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ネットワークカメラ登録画面(一覧表示)
    /// </summary>
    public partial class PageCameraRegistListView : PageBaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageCameraRegistListView()
        {
            // Must run before InitializeView, because the controls it creates are what the color
            // settings and SetCtrlColors work on.
            InitializeComponent();
            InitializeView();
        }

        /// <summary>
        /// 初期化(ビュー)
        /// </summary>
        private void InitializeView()
        {
            // 背景色を設定
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Settings.Default.ConfigArea_BackColor;
            // 文字色を設定
            this.ForeColor = global::Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Settings.Default.ConfigArea_FontColor;
            // Passes only the page's top-level controls, the title label and the panel, to the
            // base class coloring routine.
            base.SetCtrlColors(Controls);
        }

        /// <summary>
        /// ページの初期設定
        /// </summary>
        protected override void SetPageData()
        {
            // Each list starts empty and is replaced by the matching row's Value when that row is
            // seen.
            List<string> cameraIPAddress = new List<string>();
            List<string> cameraUserName = new List<string>();
            List<string> cameraPassword = new List<string>();
            List<string> encodMode = new List<string>();
            List<int> portNo = new List<int>();

            // Clearing both items and columns lets a repeated call rebuild the list instead of
            // appending duplicate headers.
            lv_CamList.Items.Clear();
            lv_CamList.Columns.Clear();
            foreach (PageDataDS.PageDataDTRow pageDataDR in this.PageDataDS.PageDataDT.Rows)
            {
                // ItemID picks the case; rows with any other ID reach default and are ignored.
                int index = pageDataDR.ItemID;
                switch (index)
                {
                    // グループヘッダー
                    case (int)KSettingItem.CAMERA_REGIST_GROUP:
                        this.lbl_CamList_Title.Text = pageDataDR.Title;
                        break;

                    // カラム名：No
                    case (int)KSettingItem.COLUMN_NO:
                        // The No column has no value list, since its cells come from the slot
                        // number computed below.
                        this.lv_CamList.Columns.Add(pageDataDR.Title);
                        break;

                    // カラム名；IPアドレス
                    case (int)KSettingItem.CAMERA_IP_ADDRESS:
                        this.lv_CamList.Columns.Add(pageDataDR.Title);
                        // The `as` cast yields null if Value is not a List<string>.
                        cameraIPAddress = pageDataDR.Value as List<string>;
                        break;

                    // カラム名：ユーザー名
                    case (int)KSettingItem.CAMERA_USER_NAME:
                        this.lv_CamList.Columns.Add(pageDataDR.Title);
                        cameraUserName = pageDataDR.Value as List<string>;
                        break;

                    // カラム名；パスワード
                    case (int)KSettingItem.CAMERA_PASSWORD:
                        this.lv_CamList.Columns.Add(pageDataDR.Title);
                        cameraPassword = pageDataDR.Value as List<string>;
                        break;
                    // カラム名；録画画質
                    case (int)KSettingItem.CAMERA_REC_ENCODE_MODE:
                        lv_CamList.Columns.Add(pageDataDR.Title);
                        encodMode = pageDataDR.Value as List<string>;
                        break;

                    // カラム名；ポート番号
                    case (int)KSettingItem.CAMERA_PORT_NO:
                        this.lv_CamList.Columns.Add(pageDataDR.Title);
                        portNo = pageDataDR.Value as List<int>;
                        break;

                    case (int)KSettingItem.CAMERA_LIST_EDIT_BUTTON:
                        btn_Edit.Text = pageDataDR.Title;
                        break;

                    default:
                        break;
                }
            }

            // Slots run from 0 to RecCamNum-1. For example, if index 1 has an empty address and
            // index 2 has an address, index 1 is skipped and index 2 is listed as No 3.
            for (int lp = 0; lp < Define.RecCamNum; lp++)
            {
                int slotNo = 0;
                if (!string.IsNullOrEmpty(cameraIPAddress[lp]))
                {
                    slotNo = lp + 1;
                    // Columns are added in the order their rows appear, and the model sends them as
                    // No, address, compression, user, port (no password list), so the values follow
                    // that order.
                    string[] lvItems = { slotNo.ToString(), cameraIPAddress[lp], encodMode[lp], cameraUserName[lp], portNo[lp].ToString() };
                    var item = new ListViewItem(lvItems);
                    lv_CamList.Items.Add(item);
                }
            }
            foreach (ColumnHeader ch in lv_CamList.Columns)
            {
                // Width -2 auto-sizes each column to the larger of its header and its content. It
                // must run after the items are added so the content is measured.
                ch.Width = -2;
            }
        }

        // 編集ボタンクリック時処理
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            // The page does not handle the click itself; it raises BTN_DETAIL_EVENT for listeners
            // on the base page.
            OnPageBaseViewEvent(new PropEditorNVEventArgs(SettingItemID.BTN_DETAIL_EVENT));
        }
    }
}
