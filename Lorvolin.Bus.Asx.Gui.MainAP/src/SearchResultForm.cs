/*
 * Shows a fixed-size dialog that lists search results and closes on its button or the Escape key.
 * The constructor builds the controls and applies the design colour before filling the list from
 * the caller's ListViewItem collection. Clicking a column header flips the list's Sorting between
 * ascending and descending and sorts by that column through a ListViewSort comparer. The nested
 * ListViewItemComparer compares the text of one sub-item column and turns the result around for
 * descending order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// SearchResultFormのクラス
    /// </summary>
    public partial class SearchResultForm : Form
    {
        #region InnerClass
        /// <summary>
        /// ListViewItemComparerクラス
        /// </summary>
        public class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// _column indexes SubItems, so every compared item needs at least _column + 1
            /// sub-items, or SubItems[_column] throws.
            /// </summary>
            private int _column;
            private SortOrder _order;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="col"> ソート対象の列</param>
            /// <param name="ord">ソート順</param>
            public ListViewItemComparer(int col, SortOrder ord)
            {
                _column = col;
                _order = ord;
            }

            /// <summary>
            /// 値を比較する
            /// </summary>
            /// <param name="x"> 一行目</param>
            /// <param name="y">二行目</param>
            /// <returns>比較結果（整数値）</returns>
            public int Compare(object x, object y)
            {
                int compareResult = 0;
                ListViewItem itemX = (ListViewItem)x;
                ListViewItem itemY = (ListViewItem)y;
                // String.Compare(string, string) is a culture-sensitive, case-sensitive text
                // comparison, so numeric text sorts by characters. For example, "10" comes before
                // "9" because '1' sorts before '9'.
                compareResult = String.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);

                //オーダー調整
                switch (_order)
                {
                    case SortOrder.Ascending:
                        break;
                    case SortOrder.Descending:
                        // Negating the result reverses the order. A result of -1 for "a" against
                        // "b" becomes 1, so "b" is placed first.
                        compareResult = -compareResult;
                        break;
                    default:
                        // SortOrder.None makes every pair compare as equal, so no reordering is
                        // asked for.
                        compareResult = 0;
                        break;
                }

                return compareResult;
            }
        }
        #endregion

        #region 変数
        /// <summary>
        /// Holds components created by the designer. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListView lvwSearchResult;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnClose;
        private Label label1;
        #endregion

        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="items">検索結果</param>
        public SearchResultForm(Collection<ListViewItem> items)
        {
            // InitializeComponent must run first because it creates lvwSearchResult and btnClose,
            // which the following lines use. ChageDesigner then replaces the form background set
            // there.
            this.InitializeComponent();
            this.ChageDesigner();
            // The designer sets Sorting to Descending with no custom sorter, so the ListView
            // orders added items by their text in descending order. A ListViewItem can belong to
            // only one ListView, so adding an item that is already in another list throws.
            for (int copyCnt = 0; copyCnt < items.Count; copyCnt++)
            {
                lvwSearchResult.Items.Add(items[copyCnt]);
            }
            lvwSearchResult.Focus();
            // With CancelButton set, pressing Escape clicks btnClose, which runs btnClose_Click
            // and closes the form.
            this.CancelButton = btnClose;
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// 閉じるボタンクリック時に呼ばれ、検索結果表示フォームを閉じます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ヘッダークリック時の挙動の定義
        /// </summary>
        /// <param name="sender">ディスパッチオブジェクト</param>
        /// <param name="e">本パラメータ</param>
        private void lvwSearchResult_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The order toggles on the list as a whole, not per column. Because the designer
            // starts at Descending, the first header click sorts ascending, and clicking a
            // different column next sorts it descending.
            SortOrder order;
            //ソート順の反転
            if (lvwSearchResult.Sorting == SortOrder.Ascending)
            {
                lvwSearchResult.Sorting = System.Windows.Forms.SortOrder.Descending;
                order = System.Windows.Forms.SortOrder.Descending;
            }
            else
            {
                lvwSearchResult.Sorting = System.Windows.Forms.SortOrder.Ascending;
                order = System.Windows.Forms.SortOrder.Ascending;
            }
            ListViewSort.ListViewItemComparer listViewItemComparer = new ListViewSort.ListViewItemComparer(e.Column, order);
            lvwSearchResult.ListViewItemSorter = listViewItemComparer;
            //ソートの実行
            lvwSearchResult.Sort();
        }
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose (disposing true).
            // Finalizer calls go straight to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchResultForm));
            this.lvwSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvwSearchResult
            // 
            resources.ApplyResources(this.lvwSearchResult, "lvwSearchResult");
            this.lvwSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lvwSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvwSearchResult.ForeColor = System.Drawing.Color.Black;
            this.lvwSearchResult.Name = "lvwSearchResult";
            this.lvwSearchResult.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.lvwSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Name = "label1";
            // 
            // SearchResultForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvwSearchResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchResultForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// All three designs set the same background. A Design value outside the enum matches no
        /// case and leaves the colour from InitializeComponent.
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    this.BackColor = Color.FromArgb(unchecked((int)0xFF323232)); //現在のデザインパターン{画面背景色}
                    break;
                case SettingData.DesignType.Silver:
                    this.BackColor = Color.FromArgb(unchecked((int)0xFF323232)); //現在のデザインパターン{画面背景色}
                    break;
                case SettingData.DesignType.Black:
                    this.BackColor = Color.FromArgb(unchecked((int)0xFF323232)); //現在のデザインパターン{画面背景色}
                    break;
            }
        }
        #endregion

        #endregion
    }
}
