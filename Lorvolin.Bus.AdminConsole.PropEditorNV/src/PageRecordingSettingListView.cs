/*
 * Shows each camera's recording settings as rows of a details-style list, with a title label above
 * it and an edit button beneath it. After the designer controls are built, the constructor
 * overrides their colors from application settings. SetPageData rebuilds the list from the page
 * data rows: each row either sets a caption or adds one column and hands over that column's
 * per-camera string list. Cameras are then walked by slot index, so one index picks the same
 * camera's value from every list. Clicking the edit button only raises a page event and leaves
 * navigation to its handler.
 */
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定（一覧）
    /// </summary>
    public class PageRecordingSettingListView : PageBaseView
    {
        #region 部品

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the button and the list, so they move and resize with it under their anchors.
        /// </summary>
        private System.Windows.Forms.Panel pnl_CamList;
        private System.Windows.Forms.Button btn_Edit;
        /// <summary>
        /// Set to Details view in InitializeComponent, so the columns added in SetPageData show as
        /// a table.
        /// </summary>
        private System.Windows.Forms.ListView lv_CamList;
        private System.Windows.Forms.Label lbl_RecSetting_Title;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecordingSettingListView()
        {
            // Must run first: InitializeView and SetPageData use the controls it creates.
            InitializeComponent();
            // 固定表示を生成する
            this.InitializeView();
        }

        /// <summary>
        /// 固定表示を生成する
        /// </summary>
        private void InitializeView()
        {
            // コントロールの色を設定する
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            // Runs after InitializeComponent, so these colors replace the ones the designer set.
            this.ForeColor = Settings.Default.ConfigArea_FontColor;
            this.SetCtrlColors(this.Controls);
        }
        #endregion

        #region ビジネスロジック
        /// <summary>
        /// ページデータ
        /// </summary>
        protected override void SetPageData()
        {
            // カメラ対象
            List<string> CameraList = new List<string>();
            // 種類
            List<string> TypefList = new List<string>();
            // おし逃げ
            List<string> OshinigeList = new List<string>();
            // 選択区画
            List<string> ZoneList = new List<string>();
            // 事前録画
            List<string> PreRecList = new List<string>();
            // 事後録画
            List<string> AfterRecList = new List<string>();
            // 残り日数
            List<string> RemainDaysList = new List<string>();

            // 初期化
            this.lv_CamList.Items.Clear();
            // Columns are rebuilt from the page data on every call, so they are cleared along with
            // the items; otherwise a second call would add a duplicate set of headers.
            this.lv_CamList.Columns.Clear();

            // ページデータ分処理を繰り返す
            foreach (PageDataDS.PageDataDTRow Row in this.PageDataDS.PageDataDT.Rows)
            {
                // Columns are added in the order the rows arrive, but each row's cells have a
                // fixed order. Headers line up with values only if the tag rows come in the order
                // this switch lists them.
                switch (Row.ItemID)
                {
                    // 録画設定
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_Title:
                        // Captions come from the page data and replace the designer text ("録画設定"
                        // here, "編集" for the button).
                        this.lbl_RecSetting_Title.Text = Row.Title;
                        break;
                    // カメラ対象
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_CameraTag:
                        // This tag brings no list; its column holds the 1-based slot number built
                        // in the loop below.
                        this.lv_CamList.Columns.Add(Row.Title);
                        break;
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_CameraList:
                        this.lv_CamList.Columns.Add(Row.Title);
                        // The as cast yields null when Value is not a List<string>. Each list must
                        // hold at least Define.RecCamNum entries, because the loop below indexes
                        // every list up to that count.
                        CameraList = Row.Value as List<string>;
                        break;
                    // 種類
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_TypeTag:
                        this.lv_CamList.Columns.Add(Row.Title);
                        TypefList = Row.Value as List<string>;
                        break;
                    // おし逃げ
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_OshinigeTag:
                        this.lv_CamList.Columns.Add(Row.Title);
                        OshinigeList = Row.Value as List<string>;
                        break;
                    // 選択区画
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_ZoneTag:
                        this.lv_CamList.Columns.Add(Row.Title);
                        ZoneList = Row.Value as List<string>;
                        break;
                    // 事前録画
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_PreRecTag:
                        this.lv_CamList.Columns.Add(Row.Title);
                        PreRecList = Row.Value as List<string>;
                        break;
                    // 事後録画
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_AfterRecTag:
                        this.lv_CamList.Columns.Add(Row.Title);
                        AfterRecList = Row.Value as List<string>;
                        break;
                    // 残り日数
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_RemainDaysTag:
                        this.lv_CamList.Columns.Add(Row.Title);
                        RemainDaysList = Row.Value as List<string>;
                        break;
                    case (int)DefPropItemIDNV.PropItemsOrg.RecordingSetting_EditButton:
                        this.btn_Edit.Text = Row.Title;
                        break;
                }
            }

            // 録画カメラ数を繰り返す
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Slots with no camera name are skipped, but numbering keeps the slot index. For
                // example, with four slots and cameras {"A", "", "B", ""}, two rows appear,
                // numbered 1 and 3.
                if (!string.IsNullOrEmpty(CameraList[i]))
                {
                    // 一覧に設定する行データを取得
                    string[] lvItemData = new string[]{    (i + 1).ToString(),
                                                    CameraList[i], 
                                                    TypefList[i],
                                                    OshinigeList[i],
                                                    ZoneList[i],
                                                    PreRecList[i],
                                                    AfterRecList[i],
                                                    RemainDaysList[i] };
                    //２．一覧行データを生成する「リスト項目」
                    ListViewItem lvItem = new ListViewItem(lvItemData);

                    //３．「行データ」を「一覧（リスト形式）」に設定する「リスト項目」
                    lv_CamList.Items.Add(lvItem);
                }
            }

            // 列幅を自動調整する
            foreach (ColumnHeader columnHader in this.lv_CamList.Columns)
            {
                // In WinForms, -2 sizes the column to fit its header text, and the last column
                // fills the remaining width.
                columnHader.Width = -2;
            }
        }
        #endregion

        #region コントロールイベント
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            // The edit button sends the BackButton control ID; what happens next is up to whoever
            // handles OnPageBaseViewEvent.
            this.OnPageBaseViewEvent(new PropEditorNVEventArgs(DefControlIDNV.EventControlIDOrg.BackButton));
        }
        #endregion

        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when disposing is true, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in every case so the base view releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_CamList = new System.Windows.Forms.Panel();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.lv_CamList = new System.Windows.Forms.ListView();
            this.lbl_RecSetting_Title = new System.Windows.Forms.Label();
            this.pnl_CamList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_CamList
            // 
            this.pnl_CamList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_CamList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_CamList.Controls.Add(this.btn_Edit);
            this.pnl_CamList.Controls.Add(this.lv_CamList);
            this.pnl_CamList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_CamList.Location = new System.Drawing.Point(13, 43);
            this.pnl_CamList.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_CamList.Name = "pnl_CamList";
            this.pnl_CamList.Size = new System.Drawing.Size(675, 345);
            this.pnl_CamList.TabIndex = 61;
            this.pnl_CamList.Tag = "PANEL";
            // 
            // btn_Edit
            // 
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Edit.Location = new System.Drawing.Point(565, 315);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(100, 23);
            this.btn_Edit.TabIndex = 1;
            this.btn_Edit.Tag = "BTN";
            this.btn_Edit.Text = "編集";
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lv_CamList
            // 
            this.lv_CamList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_CamList.Location = new System.Drawing.Point(10, 10);
            this.lv_CamList.Margin = new System.Windows.Forms.Padding(10);
            this.lv_CamList.Name = "lv_CamList";
            this.lv_CamList.Size = new System.Drawing.Size(655, 300);
            this.lv_CamList.TabIndex = 0;
            this.lv_CamList.UseCompatibleStateImageBehavior = false;
            this.lv_CamList.View = System.Windows.Forms.View.Details;
            // 
            // lbl_RecSetting_Title
            // 
            this.lbl_RecSetting_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_RecSetting_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_RecSetting_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_RecSetting_Title.Location = new System.Drawing.Point(13, 12);
            this.lbl_RecSetting_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_RecSetting_Title.Name = "lbl_RecSetting_Title";
            this.lbl_RecSetting_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_RecSetting_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_RecSetting_Title.TabIndex = 60;
            this.lbl_RecSetting_Title.Tag = "LABEL";
            this.lbl_RecSetting_Title.Text = "録画設定";
            this.lbl_RecSetting_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecordingSettingListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_CamList);
            this.Controls.Add(this.lbl_RecSetting_Title);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageRecordingSettingListView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_CamList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
