/*
 * Narrows lists of person records by the name, age range, gender, remarks, category and matching
 * criteria entered in a WPF panel, and defines the record type used for the candidate list. The
 * owner stores an unfiltered sequence through OrgListRTPersonItems or OrgListRegPersonItems. After
 * the search button raises SearchClick, the owner can call the matching narrowing method, which
 * reads the controls and returns a filtered result without reassigning the stored source. The
 * registered-person narrowing also saves each criterion into a struct, so NarrowingDown_AddReg can
 * reapply the same filter later without reading the controls. Category names come from
 * CommonUtil.CategoryList, both for the combo box entries and for turning category numbers into
 * names in RefferPersonData.
 */
namespace CALRIVEX.control.GUI.FMPanel.FaceMatching{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;

    public partial class UCListNarrowingDown : ucDateTimeContain
    {
        /// <summary>
        /// 絞込み用内部変数
        /// </summary>
        struct SearchInfo
        {
            /// <summary>
            /// Each member holds the criterion that NarrowingDown_RegPerson last applied, or an
            /// empty string when that criterion was off; before any such call they are null, and
            /// NarrowingDown_AddReg treats null and empty alike as not applied.
            /// </summary>
            public string Name;
            public string AgeMin;
            public string AgeMax;
            public string Gender;
            public string Remarks;
            public string Category;
            public string Matching;
        }

        /// <summary>
        /// Unfiltered source sequences; the narrowing methods only read them into a local, so each
        /// call filters again from the full list.
        /// </summary>
        private IEnumerable<RefferPersonData> m_lstOrgRTPersonItems;
        private IEnumerable<PersonData> m_lstOrgRegPersonItems;
        private int _comboSelectIndex = 0;

        /// <summary>絞込みボタン押下時に発生させるイベント</summary>
        public event EventHandler SearchClick;

        // 絞り込みのための検索条件を保持する
        private SearchInfo m_objSerchInfo = new SearchInfo();
        /// <summary>
        /// Position k in this list is the SelectedIndex that the category filters look up as a
        /// CategoryList key, so "-" at position 0 stands for no category.
        /// </summary>
        private List<String> ComboItems = new List<String>();

        /// <summary>
        /// 起動するウィンドウを作成します
        /// </summary>
        public UCListNarrowingDown()
        {
            this.InitializeComponent();

            ComboItems.Add("-");

            // CategoryList is a SortedList, so names are appended in ascending key order; with
            // keys 1, 2 and 3 the combo positions 1, 2 and 3 line up with the same keys, which the
            // category filters rely on.
            SortedList<int, string> lstCategory = CommonUtil.CategoryList;      //ｶﾃｺﾞﾘIDの取得

            //配列化
            foreach (var item in lstCategory)
                ComboItems.Add(item.Value);

            this.DataContext = new BindingObservableCollection<List<string>>(ComboItems);
            // Index 0 is the "-" entry, which the narrowing methods read as no category filter.
            ComboCategory.SelectedIndex = 0;                    //先頭を選択
        }

        /// <summary>
        /// Search Button Click
        /// </summary>
        private void btn_Search_Click(object sender, RoutedEventArgs e)
        {
            // Raised with the button as sender and null event args; nothing happens when no
            // handler is attached.
            if (this.SearchClick != null)
                this.SearchClick(sender, null);
        }

        /// <summary>
        /// 絞込み処理(RTPerson)
        /// </summary>
        public IEnumerable<RefferPersonData> NarrowingDown_RTPerson()
        {
            // With no criterion active the same source reference comes back; each active criterion
            // replaces lstItem with a new array, so the stored source is not changed.
            IEnumerable<RefferPersonData> lstItem = m_lstOrgRTPersonItems;
            //Category 登録
            SortedList<int, string> lstCategory = CommonUtil.CategoryList;      //ｶﾃｺﾞﾘIDの取得
            
            // Any exception, such as int.Parse failing on a non-numeric _age, goes to
            // ExceptionAfterProc, and the method still returns lstItem as narrowed by the steps
            // finished before the failure.
            try
            {
                //名前
                string copy_value = this.txt_Name.Text.Trim();
                if (!string.IsNullOrEmpty(copy_value))
                    lstItem = lstItem.Cast<RefferPersonData>().Where(item => item.name.Contains(copy_value)).ToArray();

                //年齢(最小)
                copy_value = this.cmb_AgeMin.Text;
                // "-" means no lower bound, and text that does not parse becomes 100. For example,
                // "20" keeps records whose _age parses to 20 or more and drops every record with
                // an empty _age.
                if (copy_value != "-")
                {
                    int n;
                    if (!int.TryParse(copy_value, out n))
                        n = 100;

                    lstItem = lstItem
                        .Cast<RefferPersonData>()
                        .Where(item => !string.IsNullOrEmpty(item._age) && int.Parse(item._age) >= n).ToArray();
                }

                //年齢(最大)
                copy_value = this.cmb_AgeMax.Text;
                // Both "-" and "100 +" leave the upper bound open; with minimum "20" and maximum
                // "40", a record aged 40 is kept and one aged 41 is dropped.
                if (copy_value != "-"
                 && copy_value != "100 +")
                {
                    int n;
                    if (!int.TryParse(copy_value, out n))
                        n = 100;

                    lstItem = lstItem
                        .Cast<RefferPersonData>()
                        .Where(item => !string.IsNullOrEmpty(item._age) && int.Parse(item._age) <= n).ToArray();
                }

                //性別
                if (!this.rdo_GenderUnknown.IsChecked.Value)
                {
                    // With the unknown button unchecked, the filter text is STR_03_013 unless the
                    // woman button is checked, which switches it to STR_03_014; the text is then
                    // matched as a substring of gender.
                    copy_value = Properties.Resources.STR_03_013;

                    if (this.rdo_GenderWoman.IsChecked.Value)
                        copy_value = Properties.Resources.STR_03_014;

                    lstItem = lstItem.Cast<RefferPersonData>().Where(item => item.gender.Contains(copy_value)).ToArray();
                }

                //備考
                copy_value = this.txt_Remarks.Text.Trim();
                // When a remarks text is given, records with null remarks are excluded.
                if (!string.IsNullOrEmpty(copy_value))
                    lstItem = lstItem.Cast<RefferPersonData>().Where(item => null != item.remarks && item.remarks.Contains(copy_value)).ToArray();

                //Category
                int comboIndex = ComboCategory.SelectedIndex;
                // Any index other than 0 is looked up as a CategoryList key, and the name found
                // must equal the record's category exactly.
                if (comboIndex != 0)
                {
                    foreach (var itm in lstCategory)
                    {
                        if (itm.Key == comboIndex)
                        {
                            copy_value = itm.Value;
                            break;
                        }
                    }
                    lstItem = lstItem.Cast<RefferPersonData>().Where(item => item.category == copy_value).ToArray();
                    // This method records only the category into m_objSerchInfo; the other members
                    // keep whatever NarrowingDown_RegPerson last wrote.
                    m_objSerchInfo.Category = copy_value;
                }
                else
                {
                    m_objSerchInfo.Category = "";
                }
                
                //Matching
                if (!this.rdo_MatchingUnknown.IsChecked.Value)
                {
                    // For candidate records the on button keeps Matching equal to "0", and the off
                    // button keeps every other value, null included.
                    if (this.rdo_MatchingOn.IsChecked.Value)
                    {
                        lstItem = lstItem.Cast<RefferPersonData>().Where(item => "0" == item.Matching).ToArray();
                    }
                    else
                    {
                        lstItem = lstItem.Cast<RefferPersonData>().Where(item => "0" != item.Matching).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }

            return lstItem;
        }

        /// <summary>
        /// 絞込み処理(RegPerson)
        /// </summary>
        public IEnumerable<PersonData> NarrowingDown_RegPerson()
        {
            // Follows the same steps as the candidate version but reads age and sex. It also
            // writes every criterion, used or not, into m_objSerchInfo, with an empty string
            // marking an unused one, so that NarrowingDown_AddReg can replay it.
            IEnumerable<PersonData> lstItem = m_lstOrgRegPersonItems;
            //Category 登録
            SortedList<int, string> lstCategory = CommonUtil.CategoryList;      //ｶﾃｺﾞﾘIDの取得

            try
            {
                //名前
                string copy_value = this.txt_Name.Text.Trim();
                if (!string.IsNullOrEmpty(copy_value))
                {
                    m_objSerchInfo.Name = copy_value;
                    lstItem = lstItem.Cast<PersonData>().Where(item => item.name.Contains(copy_value)).ToArray();
                }
                else
                {
                    m_objSerchInfo.Name = "";
                }

                //年齢(最小)
                copy_value = this.cmb_AgeMin.Text;
                if (copy_value != "-")
                {
                    int n;
                    if (!int.TryParse(copy_value, out n))
                        n = 100;

                    lstItem = lstItem
                        .Cast<PersonData>()
                        .Where(item => !string.IsNullOrEmpty(item.age) && int.Parse(item.age) >= n).ToArray();
                    // The parsed bound is saved rather than the combo text, so unparseable text is
                    // stored as "100" and replays the same way.
                    m_objSerchInfo.AgeMin = n.ToString();
                }
                else
                {
                    m_objSerchInfo.AgeMin = "";
                }

                //年齢(最大)
                copy_value = this.cmb_AgeMax.Text;
                // The same two values leave the upper bound open as in the candidate filter; the
                // condition is inverted here, so the else branch applies the bound.
                if (copy_value == "-" || copy_value == "100 +")
                {
                    m_objSerchInfo.AgeMax = "";
                }
                else
                {
                    int n;
                    if (!int.TryParse(copy_value, out n))
                        n = 100;

                    lstItem = lstItem
                        .Cast<PersonData>()
                        .Where(item => !string.IsNullOrEmpty(item.age) && int.Parse(item.age) <= n).ToArray();
                    m_objSerchInfo.AgeMax = n.ToString();
                }

                //性別
                if (!this.rdo_GenderUnknown.IsChecked.Value)
                {
                    copy_value = Properties.Resources.STR_03_013;

                    if (this.rdo_GenderWoman.IsChecked.Value)
                    {
                        copy_value = Properties.Resources.STR_03_014;
                    }

                    // Registered records are matched on sex instead of gender, and the chosen
                    // resource text itself is saved for replay.
                    lstItem = lstItem.Cast<PersonData>().Where(item => item.sex.Contains(copy_value)).ToArray();
                    m_objSerchInfo.Gender = copy_value;
                }
                else
                {
                    m_objSerchInfo.Gender = "";
                }

                //備考
                copy_value = this.txt_Remarks.Text.Trim();
                if (!string.IsNullOrEmpty(copy_value))
                {
                    lstItem = lstItem.Cast<PersonData>().Where(item => null != item.remarks && item.remarks.Contains(copy_value)).ToArray();
                    m_objSerchInfo.Remarks = copy_value;
                }
                else
                {
                    m_objSerchInfo.Remarks = "";
                }

                //Category
                int comboIndex = ComboCategory.SelectedIndex;
                if (comboIndex != 0)
                {
                    foreach (var itm in lstCategory)
                    {
                        if (itm.Key == comboIndex)
                        {
                            copy_value = itm.Value;
                            break;
                        }
                    }
                    lstItem = lstItem.Cast<PersonData>().Where(item => item.category == copy_value).ToArray();
                    m_objSerchInfo.Category = copy_value;
                }
                else
                {
                    m_objSerchInfo.Category = "";
                }

                //Matching
                if (!this.rdo_MatchingUnknown.IsChecked.Value)
                {
                    // Registered records use the onSelected and offSelected flags; a record is
                    // kept only when the flag for the chosen button is true, and the choice is
                    // saved as "on" or "off".
                    if (this.rdo_MatchingOn.IsChecked.Value)
                    {
                        lstItem = lstItem.Cast<PersonData>().Where(item => true == item.onSelected).ToArray();
                        m_objSerchInfo.Matching = "on";
                    }
                    else
                    {
                        lstItem = lstItem.Cast<PersonData>().Where(item => true == item.offSelected).ToArray();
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
                // As in the candidate version, the returned list reflects only the steps completed
                // before an exception.
                ExceptionAfterProc.AfterProc(ex);
            }

            return lstItem;
        }

        /// <summary>
        /// 絞込み処理(RegPerson)
        /// 絞り込みボタンを押下せずにExpanderを閉じた時に呼ばれる
        /// </summary>
        public IEnumerable<PersonData> NarrowingDown_AddReg()
        {
            // Reads only m_objSerchInfo, never the controls, so text typed since the last
            // NarrowingDown_RegPerson call has no effect. Before any such call every member is
            // null, and the source comes back unfiltered.
            IEnumerable<PersonData> lstItem = m_lstOrgRegPersonItems;

            try
            {
                //名前
                string copy_value = m_objSerchInfo.Name;
                if (!string.IsNullOrEmpty(copy_value))
                    lstItem = lstItem.Cast<PersonData>().Where(item => item.name.Contains(copy_value)).ToArray();

                //年齢(最小)
                copy_value = m_objSerchInfo.AgeMin;
                if (!string.IsNullOrEmpty(copy_value))
                {
                    int n;
                    // Saved bounds come from n.ToString() or are empty, so they always parse here;
                    // the fallback to 100 never changes the result.
                    if (!int.TryParse(copy_value, out n))
                        n = 100;

                    lstItem = lstItem
                        .Cast<PersonData>()
                        .Where(item => !string.IsNullOrEmpty(item.age) && int.Parse(item.age) >= n).ToArray();
                }

                //年齢(最大)
                copy_value = m_objSerchInfo.AgeMax;
                if (!string.IsNullOrEmpty(copy_value))
                {
                    int n;
                    if (!int.TryParse(copy_value, out n))
                        n = 100;

                    lstItem = lstItem
                        .Cast<PersonData>()
                        .Where(item => !string.IsNullOrEmpty(item.age) && int.Parse(item.age) <= n).ToArray();
                }

                //性別
                copy_value = m_objSerchInfo.Gender;
                // The saved gender text is used directly, so no radio button state is needed for
                // the replay.
                if (!string.IsNullOrEmpty(copy_value))
                {
                    lstItem = lstItem.Cast<PersonData>().Where(item => item.sex.Contains(copy_value)).ToArray();
                }

                //備考
                copy_value = m_objSerchInfo.Remarks;
                if (!string.IsNullOrEmpty(copy_value))
                {
                    lstItem = lstItem.Cast<PersonData>().Where(item => null != item.remarks && item.remarks.Contains(copy_value)).ToArray();
                }

                //Category
                copy_value = m_objSerchInfo.Category;
                if (!string.IsNullOrEmpty(copy_value))
                {
                    // The saved category is the name, not the index, and is compared by exact
                    // equality.
                    lstItem = lstItem.Cast<PersonData>().Where(item => item.category == copy_value).ToArray();
                }

                //Matching
                copy_value = m_objSerchInfo.Matching;
                if (!string.IsNullOrEmpty(copy_value))
                {
                    // Any non-empty value other than "on" selects the offSelected filter.
                    if (copy_value == "on")
                    {
                        lstItem = lstItem.Cast<PersonData>().Where(item => true == item.onSelected).ToArray();
                    }
                    else
                    {
                        lstItem = lstItem.Cast<PersonData>().Where(item => true == item.offSelected).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }

            return lstItem;
        }

        /// <summary>
        /// Setting a new source reruns no filter; the next narrowing call starts from it.
        /// </summary>
        public IEnumerable<RefferPersonData> OrgListRTPersonItems
        {
            get { return m_lstOrgRTPersonItems; }
            set { this.m_lstOrgRTPersonItems = value; }
        }

        public IEnumerable<PersonData> OrgListRegPersonItems
        {
            get { return m_lstOrgRegPersonItems; }
            set { this.m_lstOrgRegPersonItems = value; }
        }

        /// <summary>
        /// リストの日付フォーマット作成(RTPerson)
        /// </summary>
        public void SetListDateTimeFormat_RTPerson()
        {
            try
            {
                IEnumerable<RefferPersonData> lstItem = m_lstOrgRTPersonItems;
                // A null source leaves nothing to format, and the field stays null.
                if (lstItem == null)
                {
                    return;
                }

                // Writes the display string registTime from registDateTime through the base class
                // formatter, so the shown date follows its current format.
                foreach (var item in lstItem)
                {
                    //日付フォーマット指定
                    item.registTime = base.GetFormatedDate(item.registDateTime);
                }

                // 一致一覧で表示しているフォーマットを変更するために再作成
                m_lstOrgRTPersonItems = lstItem.ToArray();
            }
            catch (Exception ex)
            {
                // Failures are wrapped in FaceMatchingException and rethrown, unlike the narrowing
                // methods, which pass them to ExceptionAfterProc and return.
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// リストの日付フォーマット作成(RegPerson)
        /// </summary>
        public void SetListDateTimeFormat_RegPerson()
        {
            try
            {
                IEnumerable<PersonData> lstItem = m_lstOrgRegPersonItems;
                if (lstItem == null)
                {
                    return;
                }

                foreach (var item in lstItem)
                {
                    //日付フォーマット指定
                    item.registTime = base.GetFormatedDate(item.registDateTime);
                }

                // 一致一覧で表示しているフォーマットを変更するために再作成
                m_lstOrgRegPersonItems = lstItem.ToArray();
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// Resets the category combo to "-" each time the grid loads, so a reloaded panel starts
        /// without a category filter.
        /// </summary>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            ComboCategory.SelectedIndex = 0;
        }
    }


    /// <summary>
    /// Reffer(登録者候補一覧)データ
    /// </summary>
    public sealed class RefferPersonData    
    {
        /// <summary>ユーザID</summary>
        public string user_id { get; set; }
        /// <summary>登録された顔画像</summary>
        public BitmapImage faceImage { get; set; }
        /// <summary>顔画像URI</summary>
        public string faceImageUri { get; set; }
        /// <summary>登録時間</summary>
        public string registTime { get; set; }
        /// <summary>登録時間</summary>
        public DateTime registDateTime { get; set; }
        /// <summary>名前</summary>
        public string name { get; set; }
        /// <summary>年齢</summary>
        public string age { get; set; }
        /// <summary>年齢(__タグ)</summary>
        public string _age { get; set; }
        /// <summary>性別</summary>
        public string gender { get; set; }
        /// <summary>性別(__タグ)</summary>
        public string _gender { get; set; }
        /// <summary>備考</summary>
        public string remarks { get; set; }
        /// <summary>登録地点</summary>
        public string category { get; set; }
        /// <summary>Matching</summary>
        public string Matching { get; set; }
        /// <summary>感度パラメータ</summary>
        public string sensitivity { get; set; }

        /// <summary>
        /// Leaves every property at its default, so category stays null here rather than the empty
        /// string the other constructor sets.
        /// </summary>
        public RefferPersonData()
        {
        }

        /// <summary>
        /// Person登録データ保持コンストラクタ
        /// </summary>
        /// <param name="user_id">ユーザID</param>
        /// <param name="faceImage">ユーザ顔画像</param>
        /// <param name="faceImageUri">顔画像URI</param>
        /// <param name="registTime">登録時間</param>
        /// <param name="name">名前</param>
        /// <param name="age">年齢</param>
        /// <param name="_age">年齢(__タグ)</param>
        /// <param name="gender">性別</param>
        /// <param name="_gender">性別(__タグ)</param>
        /// <param name="rMarks">備考</param>
        public RefferPersonData(string user_id, BitmapImage faceImage, string faceImageUri, string registTime, DateTime registDateTime, string name,
            string age, string _age, string gender, string _gender, string rMarks, string category_num, string sensitivity)
        {
            this.user_id = user_id;
            this.faceImage = faceImage;
            this.faceImageUri = faceImageUri;
            this.registTime = registTime;
            this.registDateTime = registDateTime;
            this.name = name;
            // Both age forms and both gender forms are stored; the candidate narrowing reads only
            // _age and gender.
            this.age = age;
            this._age = _age;
            this.gender = gender;
            this._gender = _gender;
            this.remarks = rMarks;
            this.sensitivity = sensitivity;

            // A category_num that does not parse gives 0, and a number with no CategoryList key
            // leaves category as "". For example, "2" stores the name held at key 2.
            int n;
            int.TryParse(category_num, out n);

            this.category = "";
            SortedList<int, string> lstCategory = CommonUtil.CategoryList;      //ｶﾃｺﾞﾘIDの取得

            foreach (var itm in lstCategory)
            {
                if (itm.Key == n)
                {
                    this.category = itm.Value;
                    break;
                }
            }
        }
    }
}
