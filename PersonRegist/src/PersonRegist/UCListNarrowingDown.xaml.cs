/*
 * Narrows two in-memory person lists, real-time matching results (RefferPersonData) and
 * pre-registered faces (PersonData), and also packs the same filter inputs into a
 * RegisteredImgCond query object. The constructor fills the category choices. Initialize must then
 * be called to fill the area choices, set the DataContext, and hide or preset the sort and
 * threshold rows. The search button runs CheckConditions and raises SearchClick only when it
 * passes. Filtering happens when a caller invokes NarrowingDown_RTPerson or
 * NarrowingDown_RegPerson on the source list it set through OrgListRTPersonItems or
 * OrgListRegPersonItems. NarrowingDown_RegPerson records the conditions it applied in
 * m_objSerchInfo, and NarrowingDown_AddReg later replays them on the current registered list
 * without reading any control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;


namespace PersonRegist
{
    /// <summary>
    /// UserControl
    ///  UCListNarrowingDown.xaml の相互作用ロジック
    /// </summary>
    public partial class UCListNarrowingDown : ucDateTimeContain
    {
        // 絞込み条件
        struct SearchInfo
        {
            /// <summary>
            /// Holds the conditions as last written by the narrowing methods. A null or empty
            /// string means the condition was not used, and NarrowingDown_AddReg skips that
            /// condition on exactly this test.
            /// </summary>
            public string Name;
            /// <summary>
            /// Stored as the parsed number rather than the combo text, so a non-numeric entry such
            /// as "100 +" is kept as "100".
            /// </summary>
            public string AgeMin;
            public string AgeMax;
            public string Gender;
            public string Remarks;
            public string Category;
            /// <summary>
            /// Holds "on", "off" or empty, and is replayed as the onSelected or offSelected filter.
            /// </summary>
            public string Matching;
        }

        //起動時の抽出条件         
        bool _areaenable = false;
        /// <summary>
        /// Area list given to Initialize. Area combo entry n corresponds to _allarea[n - 1] because
        /// entry 0 is the "-" no-area choice.
        /// </summary>
        List<SaveArea> _allarea = null;

        //起動時の抽出条件 ここまで 20160603
        // 類似度表示
        private bool _similarityDiplay = false;
        //共通情報(絞り込みListに表示)
        private bool _defSortSimilarity = false; //人物項目選択リストの既定


        /// <summary>
        /// 結果リスト情報の一時保存領域
        /// </summary>
        private IEnumerable<RefferPersonData> m_lstOrgRTPersonItems = null;
        /// <summary>
        /// Unfiltered source lists that each narrowing starts from. The narrowing methods only
        /// assign their local result and never overwrite these, so repeated searches always begin
        /// from the full list.
        /// </summary>
        private IEnumerable<PersonData> m_lstOrgRegPersonItems = null;

        /// <summary>
        /// 絞込み条件の保存領域
        /// </summary>
        private SearchInfo m_objSerchInfo = new SearchInfo();

        // カテゴリリスト      
        List<string> ComboItems = new List<string>();
        /// <summary>
        /// ComboItems holds "-" followed by the category names in CategoryList key order.
        /// ComboItems2 holds "-" followed by the area names and is filled only when areas are
        /// enabled.
        /// </summary>
        List<string> ComboItems2 = new List<string>();
        /// <summary>
        /// 指定のイベントハンドラ
        /// </summary>
        public event EventHandler SearchClick;

        /// <summary>
        /// 実時間照合結果リストの絞込み結果toリストへ戻す情報
        /// </summary>
        public IEnumerable<RefferPersonData> OrgListRTPersonItems
        {
            // NarrowingDown_RTPerson returns this value itself when no condition is active.
            // SetListDateTimeFormat_RTPerson replaces it with an array.
            get { return m_lstOrgRTPersonItems; }
            set { m_lstOrgRTPersonItems = value; }
        }

        /// <summary>
        /// 事前登録顔リストの絞込み結果toリストへ戻す情報
        /// </summary>
        public IEnumerable<PersonData> OrgListRegPersonItems
        {
            // Source for both NarrowingDown_RegPerson and NarrowingDown_AddReg. Assigning a new
            // list and then calling NarrowingDown_AddReg reapplies the last recorded conditions to
            // it.
            get { return m_lstOrgRegPersonItems; }
            set { m_lstOrgRegPersonItems = value; }
        }



        /// <summary>
        /// カテゴリ一覧設定
        /// </summary>
        public UCListNarrowingDown()
        {
            // Creates the named controls, so it must run before any of them is touched below or in
            // Initialize.
            InitializeComponent();

            // "-" at index 0 is the no-category choice. The narrowing and query methods treat
            // index 0 as no filter, and index i as the category whose CategoryList key equals i.
            ComboItems.Add("-");
            //カテゴリ情報
            SortedList<int, string> catrgorylist = CommonUtil.CategoryList;
            // SortedList enumerates in ascending key order, so with keys 1, 2, 3 the names land at
            // combo indexes 1, 2, 3. This matches the key-equals-index lookup used later.
            foreach (KeyValuePair<int, string> data in catrgorylist)
            {
                ComboItems.Add(data.Value);
            }


        }

        /// <summary>
        /// Meant to be called once after construction, because a second call appends the area names
        /// to ComboItems2 again. When areaenable is true, allarea must be non-null: it is
        /// enumerated here and indexed in GetNarrowDownCond.
        /// </summary>
        public void Initialize(bool areaenable, List<SaveArea> allarea, bool similarityDiplay, bool defSortSimilarity )
        {
            _areaenable   = areaenable;
            _allarea      = allarea;
            _similarityDiplay = similarityDiplay;
            _defSortSimilarity = defSortSimilarity;

            if (_areaenable)
            {
                ComboItems2.Add("-");
                foreach (SaveArea data in _allarea)
                {
                    ComboItems2.Add(data.s_area_name);
                }
                // The anonymous object exposes CategoryItems and AreaItems for data binding and
                // replaces any DataContext inherited from the parent.
                this.DataContext = new { CategoryItems = ComboItems, AreaItems = ComboItems2 };
                ComboCategory.SelectedIndex = 0;
                ComboArea.SelectedIndex = 0;
            }
            else
            {
                // Without areas the area row is collapsed and no AreaItems list is offered.
                stackPanel7.Visibility = Visibility.Collapsed;
                this.DataContext = new { CategoryItems = ComboItems };
                ComboCategory.SelectedIndex = 0;
            }


            // On servers that fail this version check, the sort and threshold rows are hidden.
            // CheckConditions likewise skips threshold validation in that case.
            if (!CommonUtil.IsOverFMVer6_04())  //表示不正サーバ：非表示
            {
                spSort.Visibility = Visibility.Collapsed;
                spSort2.Visibility = Visibility.Collapsed;
                spThreshold.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Index 2 is the similarity entry. With similarity display on, the default sort is
                // similarity when defSortSimilarity is set, otherwise the first entry. With
                // display off, the entry is removed, leaving two items, which
                // cmbSort_SelectionChanged detects through its item count.
                if (similarityDiplay) //類似値表示OK：表示
                { 
                    if( defSortSimilarity ) // defSortSimilarity
                    {
                        cmbSort.SelectedIndex = 2;
                    }
                    else
                    {
                        cmbSort.SelectedIndex = 0;
                    }
                }
                else         //類似値表示NG：非表示
                {
                    //「類似度」を削除 
                    cmbSort.Items.RemoveAt(2);
                }
            }
        }


        /// <summary>
        /// 検索ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Search_Click(object sender, RoutedEventArgs e)
        {
            // Invalid conditions stop here, and CheckConditions has already shown any error
            // dialog.
            if (!CheckConditions())
            { return; }

            if (SearchClick != null)
            {
                // Raised with the button as sender and null event args, so handlers cannot use e.
                SearchClick(sender, null);
            }
        }

        private void btn_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Returns every control to its no-filter state so the next search applies no
            // condition.
            txt_Name.Text = string.Empty;

            // The count checks avoid setting index 0 on an empty combo.
            if (cmb_AgeMin.Items != null && cmb_AgeMin.Items.Count > 0)
            {
                cmb_AgeMin.SelectedIndex = 0;
            }
            if (cmb_AgeMax.Items != null && cmb_AgeMax.Items.Count > 0)
            {
                cmb_AgeMax.SelectedIndex = 0;
            }

            rdo_GenderUnknown.IsChecked = true;

            txt_Remarks.Text = string.Empty;

            rdo_MatchingUnknown.IsChecked = true;

            if (ComboCategory.Items != null && ComboCategory.Items.Count > 0)
            {
                ComboCategory.SelectedIndex = 0;
            }
            if (ComboArea.Items != null && ComboArea.Items.Count > 0)
            {
                ComboArea.SelectedIndex = 0;
            }

            txtThresholdMin.Text = string.Empty;
            txtThresholdMax.Text = string.Empty;

            // The default sort mirrors Initialize: similarity descending when both similarity
            // flags are set, otherwise the first entry ascending.
            if (cmbSort.Items != null && cmbSort.Items.Count > 0)
            {
                try
                {
                    if (_similarityDiplay && _defSortSimilarity)  //類似度表示
                    {
                        cmbSort.SelectedIndex = 2;
                        rbDesc.IsChecked = true;
                    }
                    else
                    {
                        cmbSort.SelectedIndex = 0;
                        rbAsc.IsChecked = true;
                    }
                }
                catch
                {
                    // Any failure while selecting falls back to the first sort entry in ascending
                    // order.
                    cmbSort.SelectedIndex = 0;
                    rbAsc.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// 絞込み(実時間照合結果リストの絞込み)
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RefferPersonData> NarrowingDown_RTPerson()
        {
            // Conditions are applied one after another, each narrowing the previous result. With
            // no active condition the source sequence itself is returned.
            IEnumerable<RefferPersonData> lstResult = m_lstOrgRTPersonItems;
            SortedList<int, string> catrgorylist;
            int selectcategoryindex;
            string narrowdowncond = string.Empty;

            try
            {
                ///------------------
                /// 氏名
                ///------------------
                narrowdowncond = txt_Name.Text.Trim();
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    // ToArray evaluates each filter immediately. The lambdas capture
                    // narrowdowncond, which is reassigned for later conditions, so a deferred
                    // query would compare against the last value instead.
                    lstResult =
                        lstResult.Cast<RefferPersonData>().Where(item => (item.name.Contains(narrowdowncond)))
                        .ToArray();
                }

                ///------------------
                /// 年齢
                ///------------------
                // 下限
                narrowdowncond = cmb_AgeMin.Text;
                // "-" means no lower bound. Text that is not an integer, such as "100 +", becomes
                // 100, so "100 +" keeps ages 100 and above. Items with an empty age are dropped
                // whenever an age bound is active.
                if (narrowdowncond != "-")
                {
                    int nAgeMin = 0;
                    // 取得した文字列からintにキャスト
                    if (!int.TryParse(narrowdowncond, out nAgeMin)) { nAgeMin = 100; }

                    // 下限で絞り込む
                    lstResult =
                        lstResult.Cast<RefferPersonData>().Where(
                                    item => ((!string.IsNullOrEmpty(item._age)) && (int.Parse(item._age) >= nAgeMin)))
                            .ToArray();
                }
                // 上限
                narrowdowncond = cmb_AgeMax.Text;
                // Both "-" and "100 +" mean no upper bound, and any other non-numeric text is
                // treated as 100. For example, "60" keeps ages 0 to 60 inclusive.
                if (narrowdowncond != "-" && narrowdowncond != "100 +")
                {
                    int nAgeMax = 0;
                    // 取得した文字列からintにキャスト
                    if (!int.TryParse(narrowdowncond, out nAgeMax)) { nAgeMax = 100; }

                    // 上限で絞り込む
                    lstResult =
                        lstResult.Cast<RefferPersonData>().Where(
                                    item => ((!string.IsNullOrEmpty(item._age)) && (int.Parse(item._age) <= nAgeMax)))
                            .ToArray();
                }


                ///------------------
                /// 性別
                ///------------------
                if ( false == (bool)rdo_GenderUnknown.IsChecked )
                {
                    // STR_03_014 is used when the woman button is checked, and STR_03_013
                    // otherwise. The gender match is a substring test, not equality.
                    narrowdowncond = PersonRegist.Properties.Resources.STR_03_013;
                    if ((bool)rdo_GenderWoman.IsChecked)
                    {
                        narrowdowncond = PersonRegist.Properties.Resources.STR_03_014;
                    }

                    lstResult =
                        lstResult.Cast<RefferPersonData>().Where(item => item.gender.Contains(narrowdowncond))
                            .ToArray();
                }


                ///------------------
                /// 備考
                ///------------------
                narrowdowncond = txt_Remarks.Text.Trim();
                // Remarks match by substring, and items with null remarks are dropped.
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    lstResult =
                        lstResult.Cast<RefferPersonData>().Where(
                                    item => ((item.remarks != null) && item.remarks.Contains(narrowdowncond))).ToArray();
                }


                ///------------------
                /// カテゴリ
                ///------------------
                catrgorylist = CommonUtil.CategoryList;
                // Index 0 is "-". Other indexes are looked up as CategoryList keys: with keys 1,
                // 2, 3, index 2 yields the second category name, and items must match that name
                // exactly.
                selectcategoryindex = this.ComboCategory.SelectedIndex;
                if (selectcategoryindex != 0)
                {
                    foreach (KeyValuePair<int, string> data in catrgorylist)
                    {
                        if (data.Key == selectcategoryindex)
                        {
                            narrowdowncond = data.Value;
                            break;
                        }
                    }
                    lstResult =
                        lstResult.Cast<RefferPersonData>().Where(item => item.category == narrowdowncond)
                            .ToArray();
                    // The category is also recorded in m_objSerchInfo here, so it becomes part of
                    // what NarrowingDown_AddReg replays.
                    m_objSerchInfo.Category = narrowdowncond;
                }
                else
                {
                    m_objSerchInfo.Category = "";
                }


                ///------------------
                /// 照合状態
                ///------------------
                if (false == (bool)rdo_MatchingUnknown.IsChecked)
                {
                    // The on choice keeps items whose Matching is "0", and the off choice keeps
                    // every other value, including null.
                    if ((bool)rdo_MatchingOn.IsChecked)
                    {
                        lstResult =
                            lstResult.Cast<RefferPersonData>().Where(item => item.Matching == "0")
                                .ToArray();
                    }
                    else
                    {
                        lstResult =
                            lstResult.Cast<RefferPersonData>().Where(item => item.Matching != "0")
                                .ToArray();
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors go to ExceptionAfterProc and the list filtered so far is returned, so
                // conditions after the failing one are left unapplied.
                ExceptionAfterProc.AfterProc(ex);
            }

            return lstResult;
        }

        /// <summary>
        /// 絞込み(事前登録顔リストの絞込み)
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PersonData> NarrowingDown_RegPerson()
        {
            // Same filtering as NarrowingDown_RTPerson but over PersonData. Each condition, used
            // or not, is also written to m_objSerchInfo for NarrowingDown_AddReg.
            IEnumerable<PersonData> lstResult = m_lstOrgRegPersonItems;
            SortedList<int, string> catrgorylist;
            int selectcategoryindex;
            string narrowdowncond = string.Empty;

            try
            {
                ///------------------
                /// 氏名
                ///------------------
                narrowdowncond = txt_Name.Text.Trim();
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    // The name is stored trimmed, and an empty box clears the stored condition.
                    m_objSerchInfo.Name = narrowdowncond;
                    lstResult =
                        lstResult.Cast<PersonData>().Where(item => item.name.Contains(narrowdowncond)).ToArray();
                }
                else
                {
                    m_objSerchInfo.Name = "";
                }


                ///------------------
                /// 年齢
                ///------------------
                // 下限
                narrowdowncond = cmb_AgeMin.Text;
                if (narrowdowncond != "-")
                {
                    int nAgeMin = 0;
                    // 取得した文字列からintにキャスト
                    if (!int.TryParse(narrowdowncond, out nAgeMin)) { nAgeMin = 100; }

                    // 下限で絞り込む
                    lstResult =
                        lstResult.Cast<PersonData>().Where(
                                    item => ((!string.IsNullOrEmpty(item.age)) && (int.Parse(item.age) >= nAgeMin)))
                            .ToArray();
                    // Stores the parsed bound, so "100 +" is saved as "100" and replays as a lower
                    // bound of 100.
                    m_objSerchInfo.AgeMin = nAgeMin.ToString();
                }
                else
                {
                    m_objSerchInfo.AgeMin = "";
                }
                // 上限
                narrowdowncond = cmb_AgeMax.Text;
                if (narrowdowncond != "-" && narrowdowncond != "100 +")
                {
                    int nAgeMax = 0;
                    // 取得した文字列からintにキャスト
                    if (!int.TryParse(narrowdowncond, out nAgeMax)) { nAgeMax = 100; }

                    // 上限で絞り込む
                    lstResult =
                        lstResult.Cast<PersonData>().Where(
                                    item => ((!string.IsNullOrEmpty(item.age)) && (int.Parse(item.age) <= nAgeMax)))
                            .ToArray();
                    // "100 +" takes the else branch, so it is stored as empty and replays as no
                    // upper bound.
                    m_objSerchInfo.AgeMax = nAgeMax.ToString();
                }
                else
                {
                    m_objSerchInfo.AgeMax = "";
                }


                ///------------------
                /// 性別
                ///------------------
                if (false == (bool)rdo_GenderUnknown.IsChecked)
                {
                    narrowdowncond = PersonRegist.Properties.Resources.STR_03_013;
                    if ((bool)rdo_GenderWoman.IsChecked)
                    {
                        narrowdowncond = PersonRegist.Properties.Resources.STR_03_014;
                    }
                    // Sex is matched by substring of the chosen resource string.
                    lstResult =
                        lstResult.Cast<PersonData>().Where(item => item.sex.Contains(narrowdowncond))
                            .ToArray();
                    // Stores the resource string itself, which NarrowingDown_AddReg uses in the
                    // same Contains test.
                    m_objSerchInfo.Gender = narrowdowncond;
                }
                else
                {
                    m_objSerchInfo.Gender = "";
                }


                ///------------------
                /// 備考
                ///------------------
                narrowdowncond = txt_Remarks.Text.Trim();
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    lstResult =
                        lstResult.Cast<PersonData>().Where(
                                    item => ((item.remarks != null) && item.remarks.Contains(narrowdowncond))).
                            ToArray();
                    m_objSerchInfo.Remarks = narrowdowncond;
                }
                else
                {
                    m_objSerchInfo.Remarks = "";
                }


                ///------------------
                /// カテゴリ
                ///------------------
                catrgorylist = CommonUtil.CategoryList;
                selectcategoryindex = this.ComboCategory.SelectedIndex;
                if (selectcategoryindex != 0)
                {
                    foreach (KeyValuePair<int, string> data in catrgorylist)
                    {
                        if (data.Key == selectcategoryindex)
                        {
                            narrowdowncond = data.Value;
                            break;
                        }
                    }
                    lstResult =
                        lstResult.Cast<PersonData>().Where(item => item.category == narrowdowncond)
                            .ToArray();
                    m_objSerchInfo.Category = narrowdowncond;
                }
                else
                {
                    m_objSerchInfo.Category = "";
                }


                ///------------------
                /// 照合状態
                ///------------------
                if(false == (bool)rdo_MatchingUnknown.IsChecked)
                {
                    if((bool)rdo_MatchingOn.IsChecked)
                    {
                        // Matching state comes from the onSelected and offSelected flags rather
                        // than from a status string.
                        lstResult =
                            lstResult.Cast<PersonData>().Where(item => item.onSelected).ToArray();
                        m_objSerchInfo.Matching = "on";
                    }
                    else
                    {
                        lstResult =
                            lstResult.Cast<PersonData>().Where(item => item.offSelected).ToArray();
                        m_objSerchInfo.Matching = "off";
                    }
                }
                else
                {
                    m_objSerchInfo.Matching = "";
                }
            }
            catch (Exception ex)
            {
                // After an exception, the m_objSerchInfo fields for conditions not yet reached
                // keep their values from the previous call.
                ExceptionAfterProc.AfterProc(ex);
            }

            return lstResult;
        }

        /// <summary>
        /// 絞込み（事前登録顔リスト絞込み再現）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PersonData> NarrowingDown_AddReg()
        {
            // Reads no controls and replays m_objSerchInfo on the current m_lstOrgRegPersonItems.
            // Before any narrowing call the fields are null, so nothing is filtered and the source
            // is returned.
            IEnumerable<PersonData> lstResult = m_lstOrgRegPersonItems;
            string narrowdowncond = string.Empty;

            try
            {
                //============================================
                // 名前（氏名）
                //============================================
                narrowdowncond = m_objSerchInfo.Name;
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    lstResult =
                        lstResult.Cast<PersonData>().Where(item => item.name.Contains(narrowdowncond)).ToArray();
                }


                //============================================
                // 年齢
                //============================================
                narrowdowncond = m_objSerchInfo.AgeMin;
                // AgeMin was stored as a plain number, so TryParse normally succeeds. The fallback
                // of 100 matches the live filter.
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    int nAgeMin = 0;
                    // 取得した文字列からintにキャスト
                    if (!int.TryParse(narrowdowncond, out nAgeMin)) { nAgeMin = 100; }

                    // 下限で絞り込む
                    lstResult =
                        lstResult.Cast<PersonData>().Where(
                                    item => ((!string.IsNullOrEmpty(item.age)) && (int.Parse(item.age) >= nAgeMin)))
                            .ToArray();
                }
                narrowdowncond = m_objSerchInfo.AgeMax;
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    int nAgeMax = 0;
                    // 取得した文字列からintにキャスト
                    if (!int.TryParse(narrowdowncond, out nAgeMax)) { nAgeMax = 100; }

                    // 上限で絞り込む
                    lstResult =
                        lstResult.Cast<PersonData>().Where(
                                    item => ((!string.IsNullOrEmpty(item.age)) && (int.Parse(item.age) <= nAgeMax)))
                            .ToArray();
                }


                //============================================
                // 性別
                //============================================
                narrowdowncond = m_objSerchInfo.Gender;
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    lstResult =
                        lstResult.Cast<PersonData>().Where(item => item.sex.Contains(narrowdowncond))
                            .ToArray();
                }


                //============================================
                // 備考
                //============================================
                narrowdowncond = m_objSerchInfo.Remarks;
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    lstResult =
                        lstResult.Cast<PersonData>().Where(
                                    item => ((item.remarks != null) && item.remarks.Contains(narrowdowncond)))
                            .ToArray();
                }


                //============================================
                // カテゴリ
                //============================================
                narrowdowncond = m_objSerchInfo.Category;
                if (!string.IsNullOrEmpty(narrowdowncond))
                {
                    lstResult =
                        lstResult.Cast<PersonData>().Where(item => item.category == narrowdowncond)
                            .ToArray();
                }


                //============================================
                // 照合ステータス
                //============================================
                narrowdowncond = m_objSerchInfo.Matching;
                // "on" selects onSelected. The only other non-empty value the narrowing code
                // writes is "off", which selects offSelected.
                if (!string.IsNullOrEmpty(narrowdowncond) )
                {
                    if( narrowdowncond == "on" )
                    {
                        lstResult =
                            lstResult.Cast<PersonData>().Where(item => item.onSelected).ToArray();
                    }
                    else
                    {
                        lstResult =
                            lstResult.Cast<PersonData>().Where(item => item.offSelected).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the live narrowing, an error returns the list filtered up to that point.
                ExceptionAfterProc.AfterProc(ex);
            }

            return lstResult;
        }

        /// <summary>
        /// 表示用日付へ変更(実時間照合結果リスト)
        /// </summary>
        public void SetListDateTimeFormat_RTPerson()
        {
            try
            {
                // Writes display text into registTime for every source item using the inherited
                // GetFormatedDate. A null source list is left alone.
                IEnumerable<RefferPersonData> lstResult = m_lstOrgRTPersonItems;
                if (lstResult == null) { return; }

                foreach (RefferPersonData item in lstResult)
                {
                    item.registTime = GetFormatedDate(item.registDateTime, 0);
                }

                // Stores an array of the sequence, so later narrowing enumerates a fixed
                // collection.
                m_lstOrgRTPersonItems = lstResult.ToArray();
            }
            catch (Exception ex)
            {
                // Unlike the narrowing methods, failures here are rethrown, wrapped in
                // FaceMatchingException.
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 表示用日付へ変更(事前登録顔リスト)
        /// </summary>
        public void SetListDateTimeFormat_RegPerson()
        {
            try
            {
                IEnumerable<PersonData> lstResult = m_lstOrgRegPersonItems;
                if (lstResult == null) { return; }

                foreach (PersonData item in lstResult)
                {
                    item.registTime = GetFormatedDate(item.registDateTime, 0);
                }

                m_lstOrgRegPersonItems = lstResult.ToArray();
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// 絞込み条件取得
        /// </summary>
        /// <returns></returns>
        public RegisteredImgCond GetNarrowDownCond()
        {
            // Builds a query condition from the same controls without filtering anything. Fields
            // for unused conditions keep RegisteredImgCond's defaults. No validation happens here;
            // on the search-button path, CheckConditions has already passed before SearchClick is
            // raised.
            RegisteredImgCond objResult = new RegisteredImgCond();
            string wk_str;

            ///------------------
            /// 氏名
            ///------------------
            wk_str = txt_Name.Text.Trim();
            if (!string.IsNullOrEmpty(wk_str))
            {
                // 姓名
                objResult.last_name = wk_str;
                objResult.first_name = wk_str;
            }


            ///------------------
            /// 年齢
            ///------------------
            // 下限
            wk_str = cmb_AgeMin.Text;
            // A non-numeric lower bound such as "100 +" becomes 100.
            if (wk_str != "-")
            {
                int n;
                if (int.TryParse(wk_str, out n)) { objResult.age_min = n; }
                else { objResult.age_min = 100; }
            }

            // 上限
            wk_str = cmb_AgeMax.Text;
            // "100 +" fails TryParse and leaves age_max unset, so it means no upper bound, as in
            // the narrowing methods.
            if (wk_str != "-")
            {
                int n;
                if (int.TryParse(wk_str, out n)) { objResult.age_max = n; }
            }


            ///------------------
            /// 性別
            ///------------------
            if (rdo_GenderMan.IsChecked == true) { objResult.sex = 0; }
            else if (rdo_GenderWoman.IsChecked == true) { objResult.sex = 1; }


            ///------------------
            /// 備考
            ///------------------
            wk_str = txt_Remarks.Text.Trim();
            // Remarks are sent trimmed, and only when non-empty.
            if (!string.IsNullOrEmpty(wk_str))
            {
                objResult.remarks = wk_str;
            }


            ///------------------
            /// 照合状態
            ///------------------
            if (rdo_MatchingOn.IsChecked == true) { objResult.matching_status = 0; }
            else if (rdo_MatchingOff.IsChecked == true) { objResult.matching_status = 1; }

            // The category is sent as the combo index, which equals the CategoryList key under the
            // key order set up in the constructor.
            if (ComboCategory.SelectedIndex > 0)
            {
                objResult.category = ComboCategory.SelectedIndex;
            }
            // Area entry n maps to _allarea[n - 1] because entry 0 is "-". The bounds check skips
            // any index outside the list.
            if (ComboArea.SelectedIndex > 0)
            {
                if (_allarea.Count > 0 && (ComboArea.SelectedIndex - 1) < _allarea.Count)
                {
                    objResult.area = _allarea[ComboArea.SelectedIndex - 1].s_area_id;
                }
            }

            ///----------------------
            /// 照合閾値
            ///----------------------
            wk_str = txtThresholdMin.Text.Trim();
            // Threshold text that does not parse is silently left out of the condition here.
            if (!string.IsNullOrEmpty(wk_str))
            {
                double n;
                if (double.TryParse(wk_str, out n)) { objResult.threshold_min = n; }
            }

            wk_str = txtThresholdMax.Text.Trim();
            if (!string.IsNullOrEmpty(wk_str))
            {
                double n;
                if (double.TryParse(wk_str, out n)) { objResult.threshold_max = n; }
            }


            ///----------------------
            /// ソート設定
            ///----------------------
            if (cmbSort.SelectedIndex >= 0) 
			{
				// The sort item is sent as the displayed text of the selected entry, not its
				// index.
				objResult.sort_item = cmbSort.Text;
			}
            // IsChecked is nullable, and its value is passed through as is.
            objResult.sort_asc = rbAsc.IsChecked;
            return objResult;
        }


        /// <summary>
        /// チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckConditions()
        {
            int ageMin = 0;
            int ageMax = 0;

            //年齢チェック
            if (cmb_AgeMin.Text != "-" && cmb_AgeMax.Text != "-")
            {
                // The age check runs only when both bounds are set. "100 +" counts as 100 for the
                // lower bound and as int.MaxValue for the upper, so "100 +" to "100 +" passes.
                try
                {
                    if (cmb_AgeMin.Text == "100 +")
                    {
                        ageMin = 100;
                    }
                    else
                    {
                        ageMin = int.Parse(cmb_AgeMin.Text);
                    }

                    if (cmb_AgeMax.Text == "100 +")
                    {
                        ageMax = int.MaxValue;
                    }
                    else
                    {
                        ageMax = int.Parse(cmb_AgeMax.Text);
                    }
                    // Equal bounds are rejected too, so 30 to 30 shows the age-range error.
                    if (ageMin >= ageMax)
                    {
                        //年齢範囲エラー
                        UCDialog cd_ErrMsg = new UCDialog();
                        cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_AGE_ERR, false);
                        cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                        cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                        cd_ErrMsg.Owner = Window.GetWindow(this);
                        cd_ErrMsg.ShowDialog();

                        return false;
                    }
                }
                catch
                {
                    // A bound that is neither a number nor "100 +" returns false without any
                    // dialog.
                    return false;
                }
            }

            //Ver6.4対応
            if (CommonUtil.IsOverFMVer6_04())
            {
                // Threshold validation runs only on servers passing the version check, which
                // matches the rows Initialize shows.
                double threshold_min = 0;
                double threshold_max = 0;

                try
                {
                    //閾値
                    //閾値の存在チェック
                    if (txtThresholdMin.Text != string.Empty)
                    {
                        if (!double.TryParse(txtThresholdMin.Text, out threshold_min))
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }

                        // 入力値の範囲チェック
                        if (double.Parse(txtThresholdMin.Text) < 0.0 || double.Parse(txtThresholdMin.Text) > 2.0)
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }

                        // サーバと整合性のある閾値表記チェック
                        double dTmp = double.Parse(txtThresholdMin.Text) * 1000;
                        if (dTmp > 0 && dTmp < 10)
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }
                    }

                    //閾値
                    //閾値の存在チェック
                    if (txtThresholdMax.Text != string.Empty)
                    {
                        // The upper bound goes through the same three checks as the lower.
                        if (!double.TryParse(txtThresholdMax.Text, out threshold_max))
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }

                        // 入力値の範囲チェック
                        if (double.Parse(txtThresholdMax.Text) < 0.0 || double.Parse(txtThresholdMax.Text) > 2.0)
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }

                        // サーバと整合性のある閾値表記チェック
                        double dTmp = double.Parse(txtThresholdMax.Text) * 1000;
                        if (dTmp > 0 && dTmp < 10)
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }
                    }

                    // 閾値範囲チェック
                    if (txtThresholdMin.Text != string.Empty && txtThresholdMax.Text != string.Empty)
                    {
                        // With both bounds entered, min must not exceed max. Equal values are
                        // allowed, unlike the age check.
                        if (threshold_min > threshold_max)
                        {
                            UCDialog cd_ErrMsg = new UCDialog();
                            cd_ErrMsg.AddMessage(PersonRegist.Properties.Resources.STR_CONDITION_THRESHOLD_ERR, false);
                            cd_ErrMsg.SetBtnName(PersonRegist.Properties.Resources.STR_CLOSE_BUTTON);
                            cd_ErrMsg.ExcIconVisibility(Visibility.Collapsed);
                            cd_ErrMsg.Owner = Window.GetWindow(this);
                            cd_ErrMsg.ShowDialog();
                            return false;
                        }
                    }
                }
                catch
                {
                    // Any exception during the threshold checks returns false without a dialog.
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Resets both combos to the "-" entry each time the grid loads.
            ComboCategory.SelectedIndex = 0;
            ComboArea.SelectedIndex = 0;
        }

        /// <summary>
        /// Acts only while all three sort entries exist. After Initialize removes the similarity
        /// entry the count is 2, and this handler does nothing.
        /// </summary>
        private void cmbSort_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //何かしら項目があれば実行
            if (cmbSort.Items.Count == 3)
            {
                //項目が「類似度」の場合
                if (cmbSort.SelectedIndex == 2)
                {
                    //降順固定のため変更不可
                    rbAsc.IsEnabled = false;
                    // Similarity sorting is forced to descending, and both direction buttons stay
                    // disabled until another entry is chosen.
                    rbDesc.IsEnabled = false;
                    rbDesc.IsChecked = true;
                }
                else //項目が「類似度」以外
                {
                    //昇順、降順ラジオボタンに何かしら値が格納されている場合
                    if (rbAsc != null && rbDesc != null)
                    {
                        //昇順、降順ラジオボタンを変更可能にする
                        rbAsc.IsEnabled = true;
                        // Choosing any other entry re-enables the direction buttons but keeps the
                        // current direction checked.
                        rbDesc.IsEnabled = true;
                    }
                }
            }


        }


    }
}
