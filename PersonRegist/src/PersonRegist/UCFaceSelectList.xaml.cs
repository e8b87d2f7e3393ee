/*
 * A WPF user control that lists person records in a GridView list view. It exposes the bound
 * items, a total count and a page size, and it declares events for selection changes,
 * double-clicks and a filter menu. Initialize stores the area list and display flags, then hides
 * columns by zeroing their widths. Which columns are hidden depends on the area flag, two
 * CommonUtil version checks and the similarity flag, so Initialize should run before the list is
 * shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;

namespace PersonRegist
{
    public partial class UCFaceSelectList : ucDateTimeContain
    {
        /// <summary>画像読み込み時に選択する場所</summary>
        private List<SaveArea> _allarea = null;
        /// <summary>
        /// Stored and returned as given, with no range check.
        /// </summary>
        private int _TotalItemCount = 0;
        /// <summary>
        /// Page size that ItemCountPerPage returns only when the 5.00 version check passes.
        /// </summary>
        private int _ItemCountPerPage = 100;
        private bool _similarityDiplay = false;
        private bool _areaenable = false;
        private bool IsSortAsc = true;

        public event MySelectionChange SelectionChangeEvent;
        public event MyMouseDoubleClickOnList MouseDoubleClickOnListEvent;
        public event MySelAsFilterMenuOnList SelAsFilterMenuOnList;
        
        //親候補を取得、設定
        public System.Windows.Window Owner { get; set; }

        /// <summary>
        /// リストビューの リストを返します
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RefferPersonData> ListItems {
            // Returns null both when Items is null and when it is empty, so callers get null
            // rather than an empty sequence. Otherwise ItemsSource is cast to
            // IEnumerable<RefferPersonData>, and the cast throws if the bound source is some other
            // type.
            get {
                //リストがない場合はnullをセット
                if (this.registerListview.Items == null)
                {
                    return null;
                }
                else if((this.registerListview.Items != null)&& (this.registerListview.Items.Count == 0))
                {
                    return null;
                }
                
                return (IEnumerable<RefferPersonData>)this.registerListview.ItemsSource;
            }
            // Replaces the binding directly, so the getter reads back whatever sequence was
            // assigned here.
            set { this.registerListview.ItemsSource = value; }
        }
        public int TotalItemCount
        {
            get
            {
                return _TotalItemCount;
            }
            set
            {
                _TotalItemCount = value;
            }
        }
        public int ItemCountPerPage
        {
            get
            {
                // When this check fails, a fixed 1000 is returned and _ItemCountPerPage is
                // ignored.
                if (CommonUtil.IsOverFMVer5_00())
                {
                    return _ItemCountPerPage;
                }
                else
                {
                    //Ver5未満の場合は ページングなし。
                    return 1000;
                }
            }
        }

        public UCFaceSelectList()
        {
            try
            {
                InitializeComponent();
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // Construction errors go to AfterProc instead of propagating, so a control can
                // exist even if InitializeComponent failed.
                ExceptionAfterProc.AfterProc(e);
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="areaenable">エリア表示フラグ</param>
        /// <param name="allarea">画面表示エリア情報</param>
        /// <param name="similarityDiplay">類似度表示フラグ</param>
        public void Initialize(bool areaenable,List<SaveArea> allarea, bool similarityDiplay)
        {
            // These are assigned before the try block, so they hold the new values even if the
            // column hiding below throws.
            this._areaenable = areaenable;
            this._allarea = allarea;
            this._similarityDiplay = similarityDiplay;

            try
            {
                // エリアが無効なら列を非表示に。
                if (!_areaenable) {
                    // エリア列を非表示に。
                    head_Area.Visibility = Visibility.Hidden;
                    // エリア用の列を非表示に。
                    GridView gv = this.registerListview.View as GridView;
                    // Hiding only the header element would leave the column's cells visible, so
                    // each matching column's width is set to 0 as well. Columns are matched by the
                    // string form of their header's Tag. Headers that are not GridViewColumnHeader
                    // are skipped, and a null Tag would throw into the catch below.
                    foreach (GridViewColumn gvc in gv.Columns) {
                        GridViewColumnHeader gvch = gvc.Header as GridViewColumnHeader;
                        if (gvch != null) {
                            string name = gvch.Tag.ToString();
                            if (name == "Area") {
                                gvc.Width = 0;
                            }
                        }
                    }
                }

                // Below 6.04, Threshold and Similar are both hidden whatever similarityDiplay
                // says. Because of the else-if, the similarity flag only matters at 6.04 or later.
                // For example, at 6.04 with the flag false, only Similar is hidden and Threshold
                // stays visible.
                if (!CommonUtil.IsOverFMVer6_04())
                {
                    // FMver6.04よりも前はThreshold,Similarを非表示
                    head_Threshold.Visibility = Visibility.Hidden;
                    head_Similar.Visibility = Visibility.Hidden;
                    // Threshold,Similarを非表示
                    GridView gv = this.registerListview.View as GridView;
                    foreach (GridViewColumn gvc in gv.Columns)
                    {
                        GridViewColumnHeader gvch = gvc.Header as GridViewColumnHeader;
                        if (gvch != null)
                        {
                            string name = gvch.Tag.ToString();
                            if ((name == "Threshold")|| (name == "Similar"))
                            {
                                gvc.Width = 0;
                            }
                        }
                    }
                } else if (!similarityDiplay)
                {
                    // FMver6.04から類似度判定が対応なので、非ライセンスの場合は非表示
                    head_Similar.Visibility = Visibility.Hidden;
                    // 類似度を非表示
                    GridView gv = this.registerListview.View as GridView;
                    foreach (GridViewColumn gvc in gv.Columns)
                    {
                        GridViewColumnHeader gvch = gvc.Header as GridViewColumnHeader;
                        if (gvch != null)
                        {
                            string name = gvch.Tag.ToString();
                            if (name == "Similar")
                            {
                                gvc.Width = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are handed to AfterProc, so Initialize does not throw, but any
                // columns not yet processed keep their widths.
                ExceptionAfterProc.AfterProc(e);
            }
        }
    }
}
