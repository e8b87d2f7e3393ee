/*
 * Lets a user build search conditions row by row: each row picks a target name from a shared map
 * of names to Types and shows a string, numeric, bool or list editor that matches that Type.
 * InitializeSetting stores the target, list-value and display-handler maps in static fields that
 * every instance and every SearchConditionItem reads, then seeds a single row, so items must be
 * created only after it runs. Every change to the row set goes through SetSearchConditionItems,
 * which rebinds the list, recomputes each row's selectable targets and sets the add and delete
 * buttons. Add_Click adds rows only up to MaxCount.
 */
namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties;

    #endregion

    /// <summary>
    /// SearchConditionControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SearchConditionControl : UserControl
    {
        #region Static/Const
        /// <summary>
        /// 検索条件初期色
        /// </summary>
        public readonly SolidColorBrush DEFAULT_SEARCH_CONDITION_COLOR = new SolidColorBrush(Color.FromArgb(255, 49, 49, 49));

        /// <summary>
        /// These fields are static, so calling InitializeSetting on any instance replaces the maps
        /// for all instances and items. This one maps each selectable target name to the Type that
        /// decides its editor.
        /// </summary>
        private static Dictionary<string, Type> _targetList;
        /// <summary>
        /// Fixed values for List&lt;string&gt; targets that have no entry in _eventList.
        /// </summary>
        private static Dictionary<string, List<string>> _conditionList;
        /// <summary>
        /// Per-target handlers that build a List&lt;string&gt; target's values each time a row
        /// switches to it; they take precedence over _conditionList.
        /// </summary>
        private static Dictionary<string, SearchConditionControlEventHandler> _eventList;
        #endregion

        #region Event
        /// <summary>
        /// ログ出力イベント
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;

        /// <summary>
        /// This is a public delegate field, not an event. When it is set, AdjustSearchCondition
        /// passes it each row's candidate targets and uses its return value as that row's
        /// SearchItems instead of the built-in filtering; if several delegates are combined, only
        /// the last one's return value is used.
        /// </summary>
        public AjustSearchConditionListEventHandler ControlAjustSearchConditionList;
        #endregion

        #region Property
        /// <summary>
        /// 条件欄のタイトル
        /// </summary>
        public string ConditionTitle
        {
            get { return SearchConditionTitle.Text; }
            set { SearchConditionTitle.Text = value; }
        }

        /// <summary>
        /// 条件欄の最大個数
        /// </summary>
        public int MaxCount
        {
            get { return this._maxCnt; }
            set { this._maxCnt = value; }
        }
        #endregion

        #region Member
        /// <summary>
        /// Defaults to three rows; Add_Click and SetSearchConditionButtonState compare the row
        /// count against it.
        /// </summary>
        private int _maxCnt = 3;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchConditionControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="targetList">検索項目一覧</param>
        /// <param name="conditionList">リスト形式時の条件</param>
        /// <param name="eventList">コントロール表示時イベント</param>
        public void InitializeSetting(Dictionary<string, Type> targetList,
                                       Dictionary<string, List<string>> conditionList,
                                       Dictionary<string, SearchConditionControlEventHandler> eventList)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // These must be stored before any SearchConditionItem is built, because the item
            // constructor reads these static maps.
            _targetList = targetList;
            _conditionList = conditionList;
            _eventList = eventList;

            //初期化
            List<SearchConditionItem> items = new List<SearchConditionItem> { new SearchConditionItem(null, null) };
            // The seeded row takes the first key of targetList as its target (or an empty string
            // when the map is empty) and the first numeric operator.
            SetSearchConditionItems(items);
        }

        /// <summary>
        /// 検索条件の取得
        /// ※SearchConditionItemのValueには値のみが含まれている
        /// </summary>
        /// <returns></returns>
        public List<SearchConditionItem> GetSeachCondtion()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Returns the bound list itself, not a copy, so the caller holds the same row objects
            // the UI edits. The result is null if ItemsSource holds anything other than a
            // List<SearchConditionItem>.
            return SearchConditionList.ItemsSource as List<SearchConditionItem>;
        }

        /// <summary>
        /// 検索条件作成
        /// </summary>
        /// <param name="conditionList">作成する検索条件リスト</param>
        public void SetSearchConditionItems(List<SearchConditionItem> conditionList)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            SearchConditionList.BeginInit();
            // The caller must pass a List<SearchConditionItem>, since every other method casts
            // ItemsSource back to that type with as.
            SearchConditionList.ItemsSource = conditionList;
            SearchConditionList.EndInit();

            //項目の自動調整
            AdjustSearchCondition();

            //ボタンの自動調整
            SetSearchConditionButtonState();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 検索対象項目変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void SearchCondition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Re-filters every row's choices, so a target picked in one row is dropped from the
            // others' lists.
            AdjustSearchCondition();
        }

        /// <summary>
        /// 項目追加クリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Add_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            List<SearchConditionItem> conditionItems = this.SearchConditionList.ItemsSource as List<SearchConditionItem>;
            // Example with MaxCount 3: with two rows the click adds one; with three rows it is
            // ignored.
            if (conditionItems.Count < this._maxCnt)
            {
                SearchConditionItem newItem = new SearchConditionItem(null, null);
                // Only targets that no existing row uses are offered. The new row starts on the
                // first of them, or with a null target, which the TargetValue setter turns into an
                // empty string with the default editor.
                List<string> items = this.GetAdjustSearchConditionList();
                newItem.TargetValue = items.Count > 0 ? items[0] : null;
                newItem.SearchItems = items;

                // The currently bound list is changed, then a copy is passed so that ItemsSource
                // receives a new reference. Assigning the same List<T> again would not make the
                // ItemsControl regenerate, because List<T> raises no change notifications.
                conditionItems.Add(newItem);

                this.SetSearchConditionItems(new List<SearchConditionItem>(conditionItems));

                //ボタンの自動調整
                this.SetSearchConditionButtonState();
            }
        }

        /// <summary>
        /// 項目削除クリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            List<SearchConditionItem> conditionItems = this.SearchConditionList.ItemsSource as List<SearchConditionItem>;
            // The last remaining row is never removed.
            if (conditionItems.Count > 1)
            {
                // The delete button's Tag holds the row object, because each item sets Tag to
                // itself. Remove matches it by reference, since DependencyObject's Equals is
                // reference equality.
                conditionItems.Remove((SearchConditionItem)((Button)sender).Tag);
                this.SetSearchConditionItems(new List<SearchConditionItem>(conditionItems));

                //ボタンの自動調整
                this.SetSearchConditionButtonState();
            }
        }

        /// <summary>
        /// 値変更クリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            ComboBox cbox = sender as ComboBox;
            if (cbox != null)
            {
                SearchConditionItem sci = cbox.DataContext as SearchConditionItem;
                if (sci != null)
                {
                    // Keeps the row's stored index in step with the ComboBox; that setter raises
                    // no PropertyChanged, so this does not feed back into the binding.
                    sci.ListSelectedIndex = cbox.SelectedIndex;
                }
            }
        }
        #endregion

        #region Privte Method
        /// <summary>
        /// ログ出力イベント
        /// </summary>
        /// <param name="method">メソッド</param>
        /// <param name="message">メッセージ</param>
        private void OutputLogEvent(string method, string message)
        {
            // Nothing is logged when no handler is attached; every call in this class passes a
            // null message.
            if (this.ControlOutputLog != null)
            {
                // Reports the runtime type name and the calling method name, which callers obtain
                // through MethodBase.GetCurrentMethod.
                this.ControlOutputLog(this, new OutputLogEventArgs(this.GetType().ToString(), method, message));
            }
        }

        /// <summary>
        /// 検索項目自動調整
        /// </summary>
        private void AdjustSearchCondition()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            List<SearchConditionItem> conditionItems = this.SearchConditionList.ItemsSource as List<SearchConditionItem>;

            foreach (SearchConditionItem sci in conditionItems)
            {
                // Each row gets a fresh copy of all keys, so filtering one row's list leaves the
                // others untouched.
                List<string> list = new List<string>(_targetList.Keys);

                if (this.ControlAjustSearchConditionList != null)
                {
                    List<string> otherList = new List<string>();
                    // Skips the row itself and any rows that share its target.
                    foreach (SearchConditionItem sci2 in conditionItems)
                    {
                        if (sci.TargetValue != sci2.TargetValue)
                        {
                            otherList.Add(sci2.TargetValue);
                        }
                    }

                    // The handler's return value becomes the row's choices as it is, including
                    // null.
                    list = this.ControlAjustSearchConditionList(this, new AjustSearchConditionListEventArgs(null, list, sci.TargetValue, otherList));
                }
                else
                {
                    // Example: keys A, B, C with rows on A and B give the A row [A, C] and the B
                    // row [B, C]. Each row keeps its own target plus the unused one.
                    foreach (SearchConditionItem sci2 in conditionItems)
                    {
                        if (sci.TargetValue != sci2.TargetValue)
                        {
                            list.Remove(sci2.TargetValue);
                        }
                    }
                }

                // Assigning through the setter raises PropertyChanged, so the row's target
                // ComboBox picks up the new list.
                sci.SearchItems = list;
            }
        }

        /// <summary>
        /// 調整済み検索項目表示用リスト取得
        /// </summary>
        /// <returns>調整済み検索項目リスト</returns>
        private List<string> GetAdjustSearchConditionList()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Unlike AdjustSearchCondition, this ignores ControlAjustSearchConditionList and
            // removes the targets of all rows, leaving only unused keys. With keys A, B, C and
            // rows on A and B it returns [C].
            List<string> list = new List<string>(_targetList.Keys);
            List<SearchConditionItem> conditionItems = this.SearchConditionList.ItemsSource as List<SearchConditionItem>;
            foreach (SearchConditionItem sci in conditionItems)
            {
                foreach (SearchConditionItem sci2 in conditionItems)
                {
                    list.Remove(sci2.TargetValue);
                }
            }

            return list;
        }

        /// <summary>
        /// 検索条件の追加削除ボタンを調整
        /// </summary>
        private void SetSearchConditionButtonState()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            List<SearchConditionItem> list = this.SearchConditionList.ItemsSource as List<SearchConditionItem>;

            // Example with MaxCount 3: one row gives add on and delete off, two rows give both on,
            // and three rows give add off and delete on.
            foreach (SearchConditionItem sci in list)
            {
                if (list.Count >= this._maxCnt)
                {
                    //最大を超えたら追加ボタンが押せないように
                    sci.AddEnable = false;
                }
                else
                {
                    sci.AddEnable = true;
                }

                if (list.Count > 1)
                {
                    sci.DelEnable = true;
                }
                else
                {
                    //最後の１つは消えないように
                    sci.DelEnable = false;
                }
            }
        }
        #endregion

        #region SearchConditionItem Class
        /// <summary>
        /// 検索条件 アイテム クラス
        /// </summary>
        public class SearchConditionItem : DependencyObject, INotifyPropertyChanged
        {
            #region Property
            /// <summary>
            /// 各コントロールのBrush
            /// </summary>
            public Brush SearchConditionColor
            {
                get { return this._searchConditionColor; }
                set { this._searchConditionColor = value; OnPropertyChanged("SearchConditionColor"); }
            }
            /// <summary>
            /// Same colour as the control's DEFAULT_SEARCH_CONDITION_COLOR, but each item gets its
            /// own brush.
            /// </summary>
            private Brush _searchConditionColor = new SolidColorBrush(Color.FromArgb(255, 49, 49, 49));

            /// <summary>
            /// 検索対象アイテム
            /// </summary>
            public List<string> SearchItems
            {
                get { return this._searchItems; }
                set { this._searchItems = value; OnPropertyChanged("SearchItems"); }
            }
            private List<string> _searchItems;

            /// <summary>
            /// 検索対象（アイテム名）
            /// </summary>
            public string TargetValue
            {
                get { return this._targetValue; }
                set
                {
                    // The raw value is stored first so the checks below can test it. A null, a
                    // name missing from the static target map, or any value while the map is empty
                    // becomes an empty string, which ChangeConditionControl treats as an unknown
                    // target with the default editor.
                    this._targetValue = value;

                    //Targetリストに中身が無ければ空文字を入れる
                    if (this._targetValue == null || _targetList.Count < 1 || !_targetList.ContainsKey(this._targetValue))
                    {
                        this._targetValue = "";
                    }

                    //Target変更時に比較演算子を先頭に戻す
                    this.ConditionValue = this._numericConditionItems[0];

                    // Runs after the operator reset and clears the editor values for the new type,
                    // so switching targets drops the previous input. For a List<string> target it
                    // may call that target's display handler.
                    this.ChangeConditionControl(this._targetValue);
                    OnPropertyChanged("TargetValue");
                }
            }
            private string _targetValue;

            /// <summary>
            /// 比較演算子
            /// </summary>
            public string ConditionValue
            {
                get { return this._conditionValue; }
                set { this._conditionValue = value; OnPropertyChanged("ConditionValue"); }
            }
            private string _conditionValue;

            /// <summary>
            /// デフォルトコントロール表示
            /// </summary>
            public Visibility AllVisible
            {
                get { return this._allVisible; }
                set { this._allVisible = value; OnPropertyChanged("AllVisible"); }
            }
            private Visibility _allVisible = Visibility.Collapsed;

            /// <summary>
            /// string検索コントロールの表示
            /// </summary>
            public Visibility StringVisible
            {
                get { return this._strVisible; }
                set { this._strVisible = value; OnPropertyChanged("StringVisible"); }
            }
            private Visibility _strVisible = Visibility.Collapsed;

            /// <summary>
            /// string検索コントロールのValue
            /// </summary>
            public string StringValue
            {
                get { return this._strValue; }
                set { this._strValue = value; OnPropertyChanged("StringValue"); }
            }
            private string _strValue;

            /// <summary>
            /// 数値検索コントロールの表示
            /// </summary>
            public Visibility NumericVisible
            {
                get { return this._numVisible; }
                set { this._numVisible = value; OnPropertyChanged("NumericVisible"); }
            }
            private Visibility _numVisible = Visibility.Collapsed;

            /// <summary>
            /// 数値検索コントロールの比較演算子リスト
            /// </summary>
            public List<string> NumericConditionItems
            {
                get { return this._numericConditionItems; }
                set { this._numericConditionItems = value; OnPropertyChanged("NumericConditionItems"); }
            }
            /// <summary>
            /// The first entry is the default operator for new rows and after every target change.
            /// </summary>
            private List<string> _numericConditionItems = new List<string>
            {
                Properties.Resources.STR_EQUAL,
                Properties.Resources.STR_LESS,
                Properties.Resources.STR_LESS_EQUAL,
                Properties.Resources.STR_GREATER,
                Properties.Resources.STR_GREATER_EQUAL,
                Properties.Resources.STR_NOT_EQUAL
            };

            /// <summary>
            /// 数値検索コントロールのValue
            /// </summary>
            public string NumericValue
            {
                get { return this._numValue; }
                set { this._numValue = value; OnPropertyChanged("NumericValue"); }
            }
            private string _numValue;

            /// <summary>
            /// 数値検索コントロールのMax値
            /// </summary>
            public int MaxNumeric
            {
                get { return this._maxNum; }
                set { this._maxNum = value; OnPropertyChanged("MaxNumeric"); }
            }
            private int _maxNum;

            /// <summary>
            /// bool検索コントロールの表示
            /// </summary>
            public Visibility BoolVisible
            {
                get { return this._boolVisible; }
                set { this._boolVisible = value; OnPropertyChanged("BoolVisible"); }
            }
            private Visibility _boolVisible = Visibility.Collapsed;

            /// <summary>
            /// True検索コントロールのValue
            /// </summary>
            public bool TrueValue
            {
                get { return this._trueValue; }
                // Sets FalseValue to the opposite so the pair stays complementary; FalseValue's
                // own setter does not update TrueValue.
                set { this._trueValue = value; this.FalseValue = !this._trueValue; OnPropertyChanged("TrueValue"); }
            }
            private bool _trueValue;

            /// <summary>
            /// False検索コントロールのValue
            /// </summary>
            public bool FalseValue
            {
                get { return this._falseValue; }
                set { this._falseValue = value; OnPropertyChanged("FalseValue"); }
            }
            private bool _falseValue;

            /// <summary>
            /// List検索コントロールの表示
            /// </summary>
            public Visibility ListVisible
            {
                get { return this._listVisible; }
                set { this._listVisible = value; OnPropertyChanged("ListVisible"); }
            }
            private Visibility _listVisible = Visibility.Collapsed;

            /// <summary>
            /// List検索コントロールの比較演算子リスト
            /// </summary>
            public List<string> ListConditionItems
            {
                get { return this._listConditionItems; }
                set { this._listConditionItems = value; OnPropertyChanged("ListConditionItems"); }
            }
            /// <summary>
            /// Operators for list targets; a target change still resets ConditionValue to the first
            /// numeric operator.
            /// </summary>
            private List<string> _listConditionItems = new List<string>
            {
                Properties.Resources.STR_EQUAL,
                Properties.Resources.STR_NOT_EQUAL
            };

            /// <summary>
            /// List検索コントロールのList
            /// </summary>
            public List<string> ListValue
            {
                get { return this._listValue; }
                set { this._listValue = value; OnPropertyChanged("ListValue"); }
            }
            private List<string> _listValue;

            /// <summary>
            /// List検索コントロールのValue
            /// </summary>
            public string ListSelectedValue
            {
                get { return this._listSelectedValue; }
                set
                {
                    // Example with list [X, Y]: Y selects index 1. Z, which is not in the list,
                    // falls back to X at index 0. An empty list stores an empty string with index
                    // -1.
                    this._listSelectedValue = value;

                    // When the value or the list is null, only the field is stored, with no change
                    // notification, and the index stays as it was.
                    if(value != null && this._listValue != null)
                    {
                        if (this._listValue.Contains(value))
                        {
                            this._listSelectedIndex = this._listValue.IndexOf(value);
                        }
                        else
                        {
                            this._listSelectedIndex = -1;

                            if (this._listValue != null && this._listValue.Count > 0)
                            {
                                this._listSelectedIndex = 0;
                                this._listSelectedValue = this._listValue[this._listSelectedIndex];
                            }
                            else
                            {
                                this._listSelectedValue = string.Empty;
                            }
                        }

                        OnPropertyChanged("ListSelectedValue");
                    }
                }
            }
            private string _listSelectedValue;

            /// <summary>
            /// 項目追加ボタンのEnabled
            /// </summary>
            public bool AddEnable
            {
                get { return this._addEnable; }
                set { this._addEnable = value; OnPropertyChanged("AddEnable"); }
            }
            /// <summary>
            /// Add starts enabled and delete disabled until SetSearchConditionButtonState sets both
            /// from the row count.
            /// </summary>
            private bool _addEnable = true;

            /// <summary>
            /// 項目削除ボタンのEnabled
            /// </summary>
            public bool DelEnable
            {
                get { return this._delEnable; }
                set { this._delEnable = value; OnPropertyChanged("DelEnable"); }
            }
            private bool _delEnable;

            /// <summary>
            /// 項目削除ボタンのTag
            /// </summary>
            public object Tag
            {
                get { return this._tag; }
                set { this._tag = value; OnPropertyChanged("Tag"); }
            }
            private object _tag;

            /// <summary>
            /// 現在のコントロールのタイプ
            /// </summary>
            public Type NowType
            {
                get { return this._nowType; }
            }
            /// <summary>
            /// Set by every ChangeConditionControl call; it is null when the target is not a key of
            /// the map.
            /// </summary>
            private Type _nowType;

            /// <summary>
            /// ListComboBoxのIndex
            /// </summary>
            public int ListSelectedIndex
            {
                get { return this._listSelectedIndex; }
                // Plain setter with no notification; List_SelectionChanged writes it.
                set { this._listSelectedIndex = value; }
            }
            private int _listSelectedIndex;
            #endregion

            #region Constructor
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="targetValue">検索対象</param>
            /// <param name="value">値</param>
            /// <param name="conditionValue">比較演算子</param>
            public SearchConditionItem(string targetValue = null, object value = null, string conditionValue = null)
            {
                //Itemsにキーを設定し、ConbBoxのItemsSourceにバインディング
                this._searchItems = this.GetDictionaryKeyList(_targetList);

                //ComboBoxの表示値を設定
                if (targetValue != null)
                {
                    // Assigned to the field, not through the TargetValue setter. This keeps an
                    // explicit operator from being overwritten and keeps a name outside the map as
                    // it is.
                    this._targetValue = targetValue;
                }
                else if (this._searchItems.Count > 0)
                {
                    this._targetValue = this._searchItems[0];
                }
                else
                {
                    this._targetValue = "";
                }

                //比較演算子の初期表示を設定
                if (conditionValue != null)
                {
                    this._conditionValue = conditionValue;
                }
                else
                {
                    this._conditionValue = this._numericConditionItems[0];
                }

                // Runs before any value is applied, because it resets the editor values; a target
                // missing from the map yields null, and then no value is applied.
                Type type = this.ChangeConditionControl(this._targetValue);

                //バインディング時に値を設定する場合
                if (value != null && type != null)
                {
                    if (type == typeof(string))
                    {
                        //string型のコントロール
                        this.StringValue = value.ToString();
                    }
                    else if (type == typeof(int) || type == typeof(Int64) || type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                    {
                        //数値型のコントロール
                        this.NumericValue = value.ToString();
                    }
                    else if (type == typeof(bool))
                    {
                        //bool型のコントロール
                        this.TrueValue = (bool)value;
                    }
                    else if (type == typeof(List<string>))
                    {
                        //List型のコントロール
                        this.ListValue = _eventList.ContainsKey(this._targetValue) ? this._listValue : _conditionList[this._targetValue];
                        // ListValue has just been set: to the list ChangeConditionControl already
                        // got from the target's display handler when one exists, otherwise to the
                        // conditionList entry. The value must be a string (the bool branch
                        // likewise needs a boxed bool), and an unlisted string falls back to the
                        // first entry.
                        this.ListSelectedValue = (string)value;
                    }
                }

                //削除ボタンのTagにアイテムを格納
                this._tag = this;
            }
            #endregion

            #region Interface Method
            /// <summary>
            /// プロパティ変更イベント
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// プロパティ変更通知メソッド
            /// </summary>
            /// <param name="name">プロパティ名</param>
            protected void OnPropertyChanged(string name)
            {
                // Copies the handler to a local before testing it, so a handler removed between
                // the check and the call cannot cause a null invocation. Every property setter
                // here calls this with its own property name.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
            #endregion

            #region Private Method
            /// <summary>
            /// Dictionaryの[Key]リストを返す
            /// </summary>
            /// <param name="dic"></param>
            /// <returns></returns>
            private List<string> GetDictionaryKeyList(Dictionary<string, Type> dic)
            {
                // Keys come out in the dictionary's enumeration order, and the first one becomes
                // the default target of a new item.
                List<string> list = new List<string>();
                foreach (KeyValuePair<string, Type> kvp in dic)
                {
                    list.Add(kvp.Key);
                }

                return list;
            }

            /// <summary>
            /// 型に応じてコントロールのVisibilityを変更する
            /// </summary>
            /// <param name="target"></param>
            /// <returns></returns>
            private Type ChangeConditionControl(string target)
            {
                Type type;
                // An empty or unknown target maps to a null Type and the default editor. A null
                // target would make ContainsKey throw; the TargetValue setter and the constructor
                // never pass one.
                if (_targetList.ContainsKey(target))
                {
                    type = _targetList[target];
                }
                else
                {
                    type = null;
                }

                //Typeに応じて可視状態の変更
                if (type == null)
                {
                    // Each handled type makes exactly one of the five Visibility flags Visible. A
                    // Type outside these branches changes no visibility or value but is still
                    // recorded in NowType.
                    this.AllVisible = Visibility.Visible;
                    this.StringVisible = Visibility.Collapsed;
                    this.NumericVisible = Visibility.Collapsed;
                    this.BoolVisible = Visibility.Collapsed;
                    this.ListVisible = Visibility.Collapsed;
                }
                else if (type == typeof(string))
                {
                    this.AllVisible = Visibility.Collapsed;
                    this.StringVisible = Visibility.Visible;
                    this.NumericVisible = Visibility.Collapsed;
                    this.BoolVisible = Visibility.Collapsed;
                    this.ListVisible = Visibility.Collapsed;
                    this.StringValue = "";
                }
                else if (type == typeof(int) || type == typeof(Int64) || type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                {
                    this.AllVisible = Visibility.Collapsed;
                    this.StringVisible = Visibility.Collapsed;
                    this.NumericVisible = Visibility.Visible;
                    this.BoolVisible = Visibility.Collapsed;
                    this.ListVisible = Visibility.Collapsed;
                    this.NumericValue = "";

                    // int and Int64 get 18; double, float and decimal get 20.
                    if (type == typeof(int) || type == typeof(Int64))
                    {
                        this.MaxNumeric = 18;
                    }
                    else
                    {
                        this.MaxNumeric = 20;
                    }
                }
                else if (type == typeof(bool))
                {
                    this.AllVisible = Visibility.Collapsed;
                    this.StringVisible = Visibility.Collapsed;
                    this.NumericVisible = Visibility.Collapsed;
                    this.BoolVisible = Visibility.Visible;
                    this.ListVisible = Visibility.Collapsed;
                    // A bool row always starts on true, which also sets FalseValue to false.
                    this.TrueValue = true;
                }
                else if (type == typeof(List<string>))
                {
                    this.AllVisible = Visibility.Collapsed;
                    this.StringVisible = Visibility.Collapsed;
                    this.NumericVisible = Visibility.Collapsed;
                    this.BoolVisible = Visibility.Collapsed;
                    this.ListVisible = Visibility.Visible;

                    // A display handler takes precedence over conditionList. It is called every
                    // time a row switches to this target, with the row as sender and the target as
                    // MainItem.
                    if (_eventList.ContainsKey(target))
                    {
                        //コントロール表示時イベントがセットされているものは表示時に値を作る
                        List<string> newList = _eventList[target](this, new SearchConditionControlEventArgs(null, target));

                        //表示して値を返す
                        this.ListValue = newList;
                        // The handler may return null or an empty list. ListValue then follows it
                        // and no selection is set, so the previous ListSelectedValue stays.
                        if (newList != null && newList.Count > 0)
                        {
                            this.ListSelectedValue = newList[0];
                        }
                    }
                    else
                    {
                        // Without a handler the target must have a conditionList entry, or the
                        // indexer throws KeyNotFoundException. The row shares that list instance
                        // with the map.
                        this.ListValue = _conditionList[target];
                        if (_conditionList[target].Count > 0)
                        {
                            this.ListSelectedValue = _conditionList[target][0];
                        }
                        else
                        {
                            // This only stores null in the field, because the ListSelectedValue
                            // setter skips its lookup and notification for null.
                            this.ListSelectedValue = null;
                        }
                    }
                }

                this._nowType = type;

                return type;
            }
            #endregion
        }
        #endregion
    }
}
