using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl
{
    /// <summary>
    /// EventListControl.xaml の相互作用ロジック
    /// </summary>
    /// <version>1.0</version>
    /// <since>1.0</since>
    /// <seealso cref="UserControl" />
    /// <seealso cref="System.Windows.Markup.IComponentConnector" />
    public partial class EventListControl : UserControl
    {
        #region プロパティ

        /// <summary>
        /// 00 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName00;
        /// EventListControl.HeaderName00 = "ヘッダー00";
        /// </code>
        /// </example>
        public String HeaderName00 {
            // Returns whatever text the column 00 header title currently holds; each HeaderNameXX
            // getter below reads its own title element the same way.
            get {
                return ( HeaderName_00_Title.Text.ToString( ) );
            }
            set {
                // The setter writes one value to two places: the header title of the column and
                // the Header of the matching HeaderContext menu item. This keeps the column's
                // label and its entry in the show/hide menu the same. Columns 01 to 11 repeat this
                // pairing with their own elements.
                HeaderName_00_Title.Text = value;
                // HeaderContext_00 is also the item that FilterColumn_Checked and
                // FilterColumn_Unchecked match by Name to show or hide this column.
                HeaderContext_00.Header = value;
            }
        }

        /// <summary>
        /// 01 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName01;
        /// EventListControl.HeaderName01 = "ヘッダー01";
        /// </code>
        /// </example>
        public String HeaderName01 {
            get {
                return ( HeaderName_01_Title.Text.ToString( ) );
            }
            set {
                HeaderName_01_Title.Text = value;
                HeaderContext_01.Header = value;
            }
        }

        /// <summary>
        /// 02 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName02;
        /// EventListControl.HeaderName02 = "ヘッダー02";
        /// </code>
        /// </example>
        public String HeaderName02 {
            get {
                return ( HeaderName_02_Title.Text.ToString( ) );
            }
            set {
                HeaderName_02_Title.Text = value;
                HeaderContext_02.Header = value;
            }
        }

        /// <summary>
        /// 03 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName03;
        /// EventListControl.HeaderName03 = "ヘッダー03";
        /// </code>
        /// </example>
        public String HeaderName03 {
            get {
                return ( HeaderName_03_Title.Text.ToString( ) );
            }
            set {
                HeaderName_03_Title.Text = value;
                HeaderContext_03.Header = value;
            }
        }

        /// <summary>
        /// 04 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName04;
        /// EventListControl.HeaderName04 = "ヘッダー04";
        /// </code>
        /// </example>
        public String HeaderName04 {
            get {
                return ( HeaderName_04_Title.Text.ToString( ) );
            }
            set {
                HeaderName_04_Title.Text = value;
                HeaderContext_04.Header = value;
            }
        }

        /// <summary>
        /// 05 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName05;
        /// EventListControl.HeaderName05 = "ヘッダー05";
        /// </code>
        /// </example>
        public String HeaderName05 {
            get {
                return ( HeaderName_05_Title.Text.ToString( ) );
            }
            set {
                HeaderName_05_Title.Text = value;
                HeaderContext_05.Header = value;
            }
        }

        /// <summary>
        /// 06 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName06;
        /// EventListControl.HeaderName06 = "ヘッダー06";
        /// </code>
        /// </example>
        public String HeaderName06 {
            get {
                return ( HeaderName_06_Title.Text.ToString( ) );
            }
            set {
                HeaderName_06_Title.Text = value;
                HeaderContext_06.Header = value;
            }
        }

        /// <summary>
        /// 07 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName07;
        /// EventListControl.HeaderName07 = "ヘッダー07";
        /// </code>
        /// </example>
        public String HeaderName07 {
            get {
                return ( HeaderName_07_Title.Text.ToString( ) );
            }
            set {
                HeaderName_07_Title.Text = value;
                HeaderContext_07.Header = value;
            }
        }

        /// <summary>
        /// 08 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName08;
        /// EventListControl.HeaderName08 = "ヘッダー08";
        /// </code>
        /// </example>
        public String HeaderName08 {
            get {
                return ( HeaderName_08_Title.Text.ToString( ) );
            }
            set {
                HeaderName_08_Title.Text = value;
                HeaderContext_08.Header = value;
            }
        }

        /// <summary>
        /// 09 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName09;
        /// EventListControl.HeaderName09 = "ヘッダー09";
        /// </code>
        /// </example>
        public String HeaderName09 {
            get {
                return ( HeaderName_09_Title.Text.ToString( ) );
            }
            set {
                HeaderName_09_Title.Text = value;
                HeaderContext_09.Header = value;
            }
        }

        /// <summary>
        /// 10 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName10;
        /// EventListControl.HeaderName10 = "ヘッダー10";
        /// </code>
        /// </example>
        public String HeaderName10 {
            get {
                return ( HeaderName_10_Title.Text.ToString( ) );
            }
            set {
                HeaderName_10_Title.Text = value;
                HeaderContext_10.Header = value;
            }
        }

        /// <summary>
        /// 11 Header 名 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// string header = EventListControl.HeaderName11;
        /// EventListControl.HeaderName11 = "ヘッダー11";
        /// </code>
        /// </example>
        public String HeaderName11 {
            get {
                return ( HeaderName_11_Title.Text.ToString( ) );
            }
            set {
                HeaderName_11_Title.Text = value;
                HeaderContext_11.Header = value;
            }
        }

        /// <summary>
        /// Filter 最大件数 を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// int count = EventListControl.MaxFilterCount;
        /// EventListControl.MaxFilterCount = 3;
        /// </code>
        /// </example>
        public int MaxFilterCount {
            // Only FilterMenuItem_Loaded reads this value. A value of 0 or less places no limit on
            // how many filters can be stacked, and 0 is the starting value.
            get {
                return ( _maxFilterCount );
            }
            set {
                // No range check is made. The limit is consulted only when a filter menu item
                // loads, so lowering it does not remove filters already in _filterList. It only
                // hides the filter entries the next time they are loaded.
                _maxFilterCount = value;
            }
        }

        /// <summary>
        /// 選択中の Item を取得・設定します。
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// EventListData data = EventListControl.SelectedItem;
        /// EventListControl.SelectedItem = data;
        /// </code>
        /// </example>
        public EventListData SelectedItem {
            get {
                // The ListView selection is cast directly. The result is null when nothing is
                // selected, and an InvalidCastException is thrown if the selected object is of
                // another type.
                return ( ( EventListData )EventList.SelectedItem );
            }
            set {
                // The value goes straight to the ListView selection without any type check.
                EventList.SelectedItem = value;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// Header Click を処理するイベント
        /// </summary>
        public event EventListControlHeaderEventHandler ControlListHeaderSelectedEvent;

        /// <summary>
        /// Item の変更を処理するイベント
        /// </summary>
        public event EventListControlItemEventHandler ControlListItemSelectedEvent;

        /// <summary>
        /// Filter Click を処理するイベント
        /// </summary>
        /// <example>
        /// 【例】
        /// <code>
        /// public Init( ) {
        ///   EventListControl.PreviewFilterEvent += FilterPreviewEventHandler;
        /// }
        /// 
        /// private void FilterPreviewEventHandler( object sender, RoutedEventArgs e ) {
        ///   e.Handled = true;
        /// }
        /// </code>
        /// </example>
        public event RoutedEventHandler PreviewFilterEvent;

        /// <summary>
        /// Filter の変更を処理するイベント
        /// </summary>
        public event EventListControlFilterEventHandler FilteredEvent;

        /// <summary>
        /// EventListControl 用のログ出力を処理するイベント
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;

        #endregion

        #region フィールド

        /// <summary>
        /// Last sort direction for each column, where true means ascending. Header_Click flips the
        /// flag of the clicked column before sorting. SetSortMode first clears every flag through
        /// ClearSortIcon and then stores the chosen direction, so at most one flag is true at a
        /// time. A column other than the last one sorted starts again from false.
        /// </summary>
        private bool _header00Sort = false;
        private bool _header01Sort = false;
        private bool _header02Sort = false;
        private bool _header03Sort = false;
        private bool _header04Sort = false;
        private bool _header05Sort = false;
        private bool _header06Sort = false;
        private bool _header07Sort = false;
        private bool _header08Sort = false;
        private bool _header09Sort = false;
        private bool _header10Sort = false;
        private bool _header11Sort = false;
        /// <summary>
        /// Width each column had just before FilterColumn_Unchecked hid it by setting its width to
        /// 0; FilterColumn_Checked writes the value back. These fields start at 0 and are changed
        /// only in FilterColumn_Unchecked.
        /// </summary>
        private double _header00Width = 0;
        private double _header01Width = 0;
        private double _header02Width = 0;
        private double _header03Width = 0;
        private double _header04Width = 0;
        private double _header05Width = 0;
        private double _header06Width = 0;
        private double _header07Width = 0;
        private double _header08Width = 0;
        private double _header09Width = 0;
        private double _header10Width = 0;
        private double _header11Width = 0;
        /// <summary>
        /// Upper bound on stacked filters, exposed through MaxFilterCount; the default of 0 means
        /// unlimited.
        /// </summary>
        private int _maxFilterCount = 0;

        /// <summary>
        /// Filters added from the context menu, in the order they were chosen. SetEventDataForLocal
        /// applies them one after another, so a row must match every entry to stay visible. The
        /// list is cleared by the reset menu, by ClearEventData and by SetEventData with isBase
        /// true.
        /// </summary>
        private List<Filter> _filterList = new List<Filter>( );
        /// <summary>
        /// Sort arrows shared by all twelve header icon elements. SetSortMode assigns one of these
        /// two instances to the sorted column, and ClearSortIcon sets all the others to null. The
        /// pack URIs point to resources inside the EventListControl assembly.
        /// </summary>
        private BitmapImage _ascending = new BitmapImage( new Uri( "/EventListControl;Component/Resources/Ascending.png", UriKind.RelativeOrAbsolute ) );
        private BitmapImage _descending = new BitmapImage( new Uri( "/EventListControl;Component/Resources/Descending.png", UriKind.RelativeOrAbsolute ) );
        /// <summary>
        /// Full row list without filters applied. It stays null until filtering starts.
        /// FilterMenuItem_Click fills it with the displayed list when it finds it null, and
        /// SetEventData with isBase false replaces it while it is set. Sort reads it so hidden rows
        /// are sorted too. The reset menu shows it again and sets it back to null.
        /// </summary>
        private List<EventListData> _originalList;
        /// <summary>
        /// Set to true when EventList_SelectionChanged raises the item event, and back to false
        /// once the dispatcher next reaches ApplicationIdle priority. While it is set,
        /// EventList_MouseDown and EventList_PreviewKeyDown mark their input handled and do nothing
        /// else, so input that arrives during the host's reaction to a selection change is dropped.
        /// volatile makes every read see the latest write.
        /// </summary>
        private volatile bool _isProcessing = false;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventListControl( ) {
            // InitializeComponent creates the named elements the rest of the class relies on
            // (header titles and icons, columns, menu items, EventList). No property or method
            // that touches them may run before it.
            InitializeComponent( );
        }

        /// <summary>
        /// ItemProperty
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="InvalidCastException"></exception>
        /// <exception cref="Exception"></exception>
        /// <seealso cref="EventListControlItemEventHandler"/>
        public class EventListData : INotifyPropertyChanged {

            #region プロパティ

            /// <summary>
            /// Header 00 の ImageIcon を取得・設定します。
            /// </summary>
            public BitmapImage Header00Icon {
                // EventListData is one row of the list. Every property setter except Tag raises
                // PropertyChanged with its own property name, so anything bound to the row
                // refreshes after a change. The getters only return their backing fields.
                get {
                    return ( _header00Icon );
                }
                set {
                    // The icon is stored and announced without recomputing Header00Visible or
                    // Header00ContextName; those are derived only once, in the constructor.
                    _header00Icon = value;
                    OnPropertyChanged( "Header00Icon" );
                }
            }

            /// <summary>
            /// Header 00 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header00Visible {
                get {
                    return ( _header00Visible );
                }
                set {
                    // The constructor derives the HeaderXXVisible values from whether the column
                    // has content. Changing one later through its setter notifies listeners but
                    // leaves the stored name or icon as it is.
                    _header00Visible = value;
                    OnPropertyChanged( "Header00Visible" );
                }
            }

            /// <summary>
            /// Header 00 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header00ContextName {
                get {
                    return ( _header00ContextName );
                }
                set {
                    // The ContextName values hold the row's label for the filter menu, already
                    // formatted with STR_FILTER_LIST. FilterMenuItem_Click strips the same format
                    // from a menu header to recover the value it compares against the names.
                    _header00ContextName = value;
                    OnPropertyChanged( "Header00ContextName" );
                }
            }

            /// <summary>
            /// Header 01 の ImageIcon を取得・設定します。
            /// </summary>
            public BitmapImage Header01Icon {
                get {
                    return ( _header01Icon );
                }
                set {
                    _header01Icon = value;
                    OnPropertyChanged( "Header01Icon" );
                }
            }

            /// <summary>
            /// Header 01 の Name を取得・設定します。
            /// </summary>
            public String Header01Name {
                get {
                    return ( _header01Name );
                }
                set {
                    _header01Name = value;
                    OnPropertyChanged( "Header01Name" );
                }
            }

            /// <summary>
            /// Header 01 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header01Visible {
                get {
                    return ( _header01Visible );
                }
                set {
                    _header01Visible = value;
                    OnPropertyChanged( "Header01Visible" );
                }
            }

            /// <summary>
            /// Header 01 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header01ContextName {
                get {
                    return ( _header01ContextName );
                }
                set {
                    _header01ContextName = value;
                    OnPropertyChanged( "Header01ContextName" );
                }
            }

            /// <summary>
            /// Header 02 の ImageIcon を取得・設定します。
            /// </summary>
            public BitmapImage Header02Icon {
                get {
                    return ( _header02Icon );
                }
                set {
                    _header02Icon = value;
                    OnPropertyChanged( "Header02Icon" );
                }
            }

            /// <summary>
            /// Header 02 の Name を取得・設定します。
            /// </summary>
            public String Header02Name {
                get {
                    return ( _header02Name );
                }
                set {
                    _header02Name = value;
                    OnPropertyChanged( "Header02Name" );
                }
            }

            /// <summary>
            /// Header 02 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header02Visible {
                get {
                    return ( _header02Visible );
                }
                set {
                    _header02Visible = value;
                    OnPropertyChanged( "Header02Visible" );
                }
            }

            /// <summary>
            /// Header 02 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header02ContextName {
                get {
                    return ( _header02ContextName );
                }
                set {
                    _header02ContextName = value;
                    OnPropertyChanged( "Header02ContextName" );
                }
            }

            /// <summary>
            /// Header 03 の Name を取得・設定します。
            /// </summary>
            public String Header03Name {
                get {
                    return ( _header03Name );
                }
                set {
                    _header03Name = value;
                    OnPropertyChanged( "Header03Name" );
                }
            }

            /// <summary>
            /// Header 03 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header03Visible {
                get {
                    return ( _header03Visible );
                }
                set {
                    _header03Visible = value;
                    OnPropertyChanged( "Header03Visible" );
                }
            }

            /// <summary>
            /// Header 03 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header03ContextName {
                get {
                    return ( _header03ContextName );
                }
                set {
                    _header03ContextName = value;
                    OnPropertyChanged( "Header03ContextName" );
                }
            }

            /// <summary>
            /// Header 04 の Name を取得・設定します。
            /// </summary>
            public String Header04Name {
                get {
                    return ( _header04Name );
                }
                set {
                    _header04Name = value;
                    OnPropertyChanged( "Header04Name" );
                }
            }

            /// <summary>
            /// Header 04 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header04Visible {
                get {
                    return ( _header04Visible );
                }
                set {
                    _header04Visible = value;
                    OnPropertyChanged( "Header04Visible" );
                }
            }

            /// <summary>
            /// Header 04 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header04ContextName {
                get {
                    return ( _header04ContextName );
                }
                set {
                    _header04ContextName = value;
                    OnPropertyChanged( "Header04ContextName" );
                }
            }

            /// <summary>
            /// Header 05 の Name を取得・設定します。
            /// </summary>
            public String Header05Name {
                get {
                    return ( _header05Name );
                }
                set {
                    _header05Name = value;
                    OnPropertyChanged( "Header05Name" );
                }
            }

            /// <summary>
            /// Header 05 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header05Visible {
                get {
                    return ( _header05Visible );
                }
                set {
                    _header05Visible = value;
                    OnPropertyChanged( "Header05Visible" );
                }
            }

            /// <summary>
            /// Header 05 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header05ContextName {
                get {
                    return ( _header05ContextName );
                }
                set {
                    _header05ContextName = value;
                    OnPropertyChanged( "Header05ContextName" );
                }
            }

            /// <summary>
            /// Header 06 の Name を取得・設定します。
            /// </summary>
            public String Header06Name {
                get {
                    return ( _header06Name );
                }
                set {
                    _header06Name = value;
                    OnPropertyChanged( "Header06Name" );
                }
            }

            /// <summary>
            /// Header 06 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header06Visible {
                get {
                    return ( _header06Visible );
                }
                set {
                    _header06Visible = value;
                    OnPropertyChanged( "Header06Visible" );
                }
            }

            /// <summary>
            /// Header 06 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header06ContextName {
                get {
                    return ( _header06ContextName );
                }
                set {
                    _header06ContextName = value;
                    OnPropertyChanged( "Header06ContextName" );
                }
            }

            /// <summary>
            /// Header 07 の Name を取得・設定します。
            /// </summary>
            public String Header07Name {
                get {
                    return ( _header07Name );
                }
                set {
                    _header07Name = value;
                    OnPropertyChanged( "Header07Name" );
                }
            }

            /// <summary>
            /// Header 07 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header07Visible {
                get {
                    return ( _header07Visible );
                }
                set {
                    _header07Visible = value;
                    OnPropertyChanged( "Header07Visible" );
                }
            }

            /// <summary>
            /// Header 07 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header07ContextName {
                get {
                    return ( _header07ContextName );
                }
                set {
                    _header07ContextName = value;
                    OnPropertyChanged( "Header07ContextName" );
                }
            }

            /// <summary>
            /// Header 08 の Name を取得・設定します。
            /// </summary>
            public String Header08Name {
                get {
                    return ( _header08Name );
                }
                set {
                    _header08Name = value;
                    OnPropertyChanged( "Header08Name" );
                }
            }

            /// <summary>
            /// Header 08 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header08Visible {
                get {
                    return ( _header08Visible );
                }
                set {
                    _header08Visible = value;
                    OnPropertyChanged( "Header08Visible" );
                }
            }

            /// <summary>
            /// Header 08 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header08ContextName {
                get {
                    return ( _header08ContextName );
                }
                set {
                    _header08ContextName = value;
                    OnPropertyChanged( "Header08ContextName" );
                }
            }

            /// <summary>
            /// Header 09 の Name を取得・設定します。
            /// </summary>
            public String Header09Name {
                get {
                    return ( _header09Name );
                }
                set {
                    _header09Name = value;
                    OnPropertyChanged( "Header09Name" );
                }
            }

            /// <summary>
            /// Header 09 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header09Visible {
                get {
                    return ( _header09Visible );
                }
                set {
                    _header09Visible = value;
                    OnPropertyChanged( "Header09Visible" );
                }
            }

            /// <summary>
            /// Header 09 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header09ContextName {
                get {
                    return ( _header09ContextName );
                }
                set {
                    _header09ContextName = value;
                    OnPropertyChanged( "Header09ContextName" );
                }
            }

            /// <summary>
            /// Header 10 の Name を取得・設定します。
            /// </summary>
            public String Header10Name {
                get {
                    return ( _header10Name );
                }
                set {
                    _header10Name = value;
                    OnPropertyChanged( "Header10Name" );
                }
            }

            /// <summary>
            /// Header 10 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header10Visible {
                get {
                    return ( _header10Visible );
                }
                set {
                    _header10Visible = value;
                    OnPropertyChanged( "Header10Visible" );
                }
            }

            /// <summary>
            /// Header 10 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header10ContextName {
                get {
                    return ( _header10ContextName );
                }
                set {
                    _header10ContextName = value;
                    OnPropertyChanged( "Header10ContextName" );
                }
            }

            /// <summary>
            /// Header 11 の Name を取得・設定します。
            /// </summary>
            public String Header11Name {
                get {
                    return ( _header11Name );
                }
                set {
                    _header11Name = value;
                    OnPropertyChanged( "Header11Name" );
                }
            }

            /// <summary>
            /// Header 11 の Visible を取得・設定します。
            /// </summary>
            public Visibility Header11Visible {
                get {
                    return ( _header11Visible );
                }
                set {
                    _header11Visible = value;
                    OnPropertyChanged( "Header11Visible" );
                }
            }

            /// <summary>
            /// Header 11 の ContextMenu用 を取得・設定します。
            /// </summary>
            public String Header11ContextName {
                get {
                    return ( _header11ContextName );
                }
                set {
                    _header11ContextName = value;
                    OnPropertyChanged( "Header11ContextName" );
                }
            }

            /// <summary>
            /// ContextMenu Visible を取得・設定します。
            /// </summary>
            public Visibility ContextVisible {
                get {
                    return ( _contextVisible );
                }
                set {
                    _contextVisible = value;
                    OnPropertyChanged( "ContextVisible" );
                }
            }

            /// <summary>
            /// Tag を取得・設定します。
            /// </summary>
            public object Tag {
                get {
                    return ( _tag );
                }
                set {
                    // Tag raises no PropertyChanged. The control neither shows nor reads it
                    // anywhere in this class; it is kept only for the caller.
                    _tag = value;
                }
            }

            #endregion

            #region イベント

            /// <summary>
            /// PropertyChanged を処理するイベント
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            #endregion

            #region フィールド

            /// <summary>
            /// Defaults describe a row with every column and the context menu visible. The
            /// constructor overwrites most of them and collapses each column it finds empty.
            /// </summary>
            private BitmapImage _header00Icon = null;
            private Visibility _header00Visible = Visibility.Visible;
            private String _header00ContextName = "";
            private BitmapImage _header01Icon = null;
            private String _header01Name = "";
            private Visibility _header01Visible = Visibility.Visible;
            private String _header01ContextName = "";
            private BitmapImage _header02Icon = null;
            private String _header02Name = "";
            private Visibility _header02Visible = Visibility.Visible;
            private String _header02ContextName = "";
            private String _header03Name = "";
            private Visibility _header03Visible = Visibility.Visible;
            private String _header03ContextName = "";
            private String _header04Name = "";
            private Visibility _header04Visible = Visibility.Visible;
            private String _header04ContextName = "";
            private String _header05Name = "";
            private Visibility _header05Visible = Visibility.Visible;
            private String _header05ContextName = "";
            private String _header06Name = "";
            private Visibility _header06Visible = Visibility.Visible;
            private String _header06ContextName = "";
            private String _header07Name = "";
            private Visibility _header07Visible = Visibility.Visible;
            private String _header07ContextName = "";
            private String _header08Name = "";
            private Visibility _header08Visible = Visibility.Visible;
            private String _header08ContextName = "";
            private String _header09Name = "";
            private Visibility _header09Visible = Visibility.Visible;
            private String _header09ContextName = "";
            private String _header10Name = "";
            private Visibility _header10Visible = Visibility.Visible;
            private String _header10ContextName = "";
            private String _header11Name = "";
            private Visibility _header11Visible = Visibility.Visible;
            private String _header11ContextName = "";
            private Visibility _contextVisible = Visibility.Visible;
            private object _tag = null;

            #endregion

            /// <summary>
            /// 行属性のデータ.
            /// </summary>
            /// <param name="header00Icon">先頭BitMap</param>
            /// <param name="iconName">先頭BitMapのContextMenu用文字</param>
            /// <param name="header01Icon">文字コラムBitMap</param>
            /// <param name="header01Name">文字コラム文字</param>
            /// <param name="header02Icon">文字コラムBitMap</param>
            /// <param name="header02Name">文字コラム文字</param>
            /// <param name="header03Name">文字コラム文字</param>
            /// <param name="header04Name">文字コラム文字</param>
            /// <param name="header05Name">文字コラム文字</param>
            /// <param name="header06Name">文字コラム文字</param>
            /// <param name="header07Name">文字コラム文字</param>
            /// <param name="header08Name">文字コラム文字</param>
            /// <param name="header09Name">文字コラム文字</param>
            /// <param name="header10Name">文字コラム文字</param>
            /// <param name="header11Name">文字コラム文字</param>
            /// <param name="contextEnable">ContextMenu表示使用時はTrue</param>
            /// <param name="tag">TagID</param>
            public EventListData( BitmapImage header00Icon, String iconName, BitmapImage header01Icon, String header01Name, BitmapImage header02Icon, String header02Name, 
                String header03Name, String header04Name, String header05Name, String header06Name, 
                String header07Name, String header08Name, String header09Name, String header10Name, String header11Name, 
                bool contextEnable = true, object tag = null ) {

                // Header 00
                if ( header00Icon != null ) {
                    // Column 00 holds an icon. It stays visible only when an icon is given, and
                    // its menu label is built from iconName because the column has no text of its
                    // own. With a null icon, iconName is ignored.
                    _header00Icon = header00Icon;
                    // STR_FILTER_LIST is a composite format string whose {0} receives the column's
                    // value. FilterMenuItem_Click uses the same string to remove the prefix and
                    // suffix again, so both places depend on this one resource.
                    _header00ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, iconName );
                } else {
                    // Header00 Default 非表示
                    _header00Icon = null;
                    _header00ContextName = "";
                    // Collapsed, unlike Hidden, means the empty cell takes no layout space at all.
                    _header00Visible = Visibility.Collapsed;
                }

                // Header 01
                if ( !String.IsNullOrEmpty( header01Name ) ) {
                    // In columns 01 and 02 the icon is kept only when the text is non-empty. A row
                    // that has an icon but null or empty text shows neither the icon nor the text.
                    _header01Icon = header01Icon;
                    _header01Name = header01Name;
                    _header01ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header01Name );
                } else {
                    // Header01 Default 非表示
                    _header01Icon = null;
                    _header01Name = "";
                    _header01ContextName = "";
                    // Missing text is stored as an empty string, not null. The Sort comparisons
                    // call CompareTo on these names, and GetFilteredEventListData calls Equals on
                    // them.
                    _header01Visible = Visibility.Collapsed;
                }

                // Header 02
                if ( !String.IsNullOrEmpty( header02Name ) ) {
                    _header02Icon = header02Icon;
                    _header02Name = header02Name;
                    _header02ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header02Name );
                } else {
                    // Header02 Default 非表示
                    _header02Icon = null;
                    _header02Name = "";
                    _header02ContextName = "";
                    _header02Visible = Visibility.Collapsed;
                }

                // Header 03
                if ( !String.IsNullOrEmpty( header03Name ) ) {
                    // Columns 03 to 11 are text only and follow the same rule. A non-empty name is
                    // shown with a formatted menu label; otherwise the name and label are blank
                    // and the column is collapsed.
                    _header03Name = header03Name;
                    _header03ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header03Name );
                } else {
                    // Header03 Default 非表示
                    _header03Name = "";
                    _header03ContextName = "";
                    _header03Visible = Visibility.Collapsed;
                }

                // Header 04
                if ( !String.IsNullOrEmpty( header04Name ) ) {
                    _header04Name = header04Name;
                    _header04ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header04Name );
                } else {
                    // Header04 Default 非表示
                    _header04Name = "";
                    _header04ContextName = "";
                    _header04Visible = Visibility.Collapsed;
                }

                // Header 05
                if ( !String.IsNullOrEmpty( header05Name ) ) {
                    _header05Name = header05Name;
                    _header05ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header05Name );
                } else {
                    // Header05 Default 非表示
                    _header05Name = "";
                    _header05ContextName = "";
                    _header05Visible = Visibility.Collapsed;
                }

                // Header 06
                if ( !String.IsNullOrEmpty( header06Name ) ) {
                    _header06Name = header06Name;
                    _header06ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header06Name );
                } else {
                    // Header06 Default 非表示
                    _header06Name = "";
                    _header06ContextName = "";
                    _header06Visible = Visibility.Collapsed;
                }

                // Header 07
                if ( !String.IsNullOrEmpty( header07Name ) ) {
                    _header07Name = header07Name;
                    _header07ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header07Name );
                } else {
                    // Header07 Default 非表示
                    _header07Name = "";
                    _header07ContextName = "";
                    _header07Visible = Visibility.Collapsed;
                }

                // Header 08
                if ( !String.IsNullOrEmpty( header08Name ) ) {
                    _header08Name = header08Name;
                    _header08ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header08Name );
                } else {
                    // Header08 Default 非表示
                    _header08Name = "";
                    _header08ContextName = "";
                    _header08Visible = Visibility.Collapsed;
                }

                // Header 09
                if ( !String.IsNullOrEmpty( header09Name ) ) {
                    _header09Name = header09Name;
                    _header09ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header09Name );
                } else {
                    // Header09 Default 非表示
                    _header09Name = "";
                    _header09ContextName = "";
                    _header09Visible = Visibility.Collapsed;
                }

                // Header 10
                if ( !String.IsNullOrEmpty( header10Name ) ) {
                    _header10Name = header10Name;
                    _header10ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header10Name );
                } else {
                    // Header10 Default 非表示
                    _header10Name = "";
                    _header10ContextName = "";
                    _header10Visible = Visibility.Collapsed;
                }

                // Header 11
                if ( !String.IsNullOrEmpty( header11Name ) ) {
                    _header11Name = header11Name;
                    _header11ContextName = String.Format( Properties.Resources.STR_FILTER_LIST, header11Name );
                } else {
                    // Header11 Default 非表示
                    _header11Name = "";
                    _header11ContextName = "";
                    _header11Visible = Visibility.Collapsed;
                }

                // ContextMenu Visible
                if ( !contextEnable ) {
                    // Passing contextEnable as false collapses ContextVisible for this row; the
                    // default of true leaves it visible.
                    _contextVisible = Visibility.Collapsed;
                }

                // Tag
                _tag = tag;
            }

            /// <summary>
            /// プロパティの値変更を通知します。
            /// </summary>
            /// <param name="name">変更されたプロパティのプロパティ名を示す文字列</param>
            protected void OnPropertyChanged( string name ) {
                // イベントハンドラが０なら終了
                if ( this.PropertyChanged == null )
                    return;

                // イベントハンドラが１以上ならイベント発生
                this.PropertyChanged( this,
                 new PropertyChangedEventArgs( name ) );
            }
        }

        /// <summary>
        /// Filterプロパティ.
        /// </summary>
        protected class Filter {

            #region プロパティ

            /// <summary>
            /// Filter コラム を取得・設定します。
            /// </summary>
            public int Column { get; set; }


            /// <summary>
            /// Filter 文字列 を取得・設定します。
            /// </summary>
            public String FilterString { get; set; }

            #endregion
        }

        // <summary>
        // EventList の選択時イベント
        // </summary>
        // <param name="sender">Item ListView(Sender)</param>
        // <param name="e">Item ListView 選択(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void EventList_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // 選択されたデータを取得
            EventListData select = EventList.SelectedItem as EventListData;
            // Nothing is raised when the change leaves no row selected, as after the UnselectAll
            // calls that follow filtering, or when the selected object is not an EventListData.
            if ( select == null ) {
                // nullなら終了
                return;
            }

            // The processing flag is raised only when someone is listening, so without a
            // subscriber mouse and key input are not blocked.
            if ( ControlListItemSelectedEvent != null ) {
                // 動作中を Lock し、アイドル時に UnLock
                _isProcessing = true;
                // The reset is queued before the event is raised, so it still happens if the
                // handler throws. ApplicationIdle is a low dispatcher priority, so the flag stays
                // set until the work the selection change and the handler queued at higher
                // priorities has run.
                Dispatcher.BeginInvoke( System.Windows.Threading.DispatcherPriority.ApplicationIdle, new Action( ( ) => { _isProcessing = false; } ) );

                // 選択変更を通達
                ControlListItemSelectedEvent( sender, new EventListControlItemEventArgs( e.RoutedEvent, select ) );
            }
        }

        // <summary>
        // ItemListの選択時イベント
        // </summary>
        // <param name="sender">Delete ListView(Sender)</param>
        // <param name="e">Delete ListView 選択(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void EventList_MouseDown( object sender, MouseButtonEventArgs e ) {
            // 動作中は処理をキャンセル
            if ( _isProcessing ) {
                // 処理を終了
                e.Handled = true;
                // Input that arrives while a selection change is still being processed is
                // swallowed entirely, and nothing is logged for it.
                return;
            }

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // Only a single left click can re-announce a row. This branch runs only when the
            // handler sits on a list item.
            if ( e.ChangedButton == MouseButton.Left && e.ClickCount == 1 ) {
                // 選択されたデータを取得
                ListViewItem item = sender as ListViewItem;
                // A sender that is not a ListViewItem is ignored and the event is not marked
                // handled. Only a row that is already selected raises the event here. A click that
                // changes the selection either finds IsSelected still false or finds _isProcessing
                // already set, so it is reported only through EventList_SelectionChanged.
                if ( item != null ) {
                    // 反応するのは、選択中のもののみ
                    if ( item.IsSelected ) {
                        // 選択に不備はない

                        if ( ControlListItemSelectedEvent != null ) {
                            // 選択変更を通達
                            ControlListItemSelectedEvent( sender, new EventListControlItemEventArgs( e.RoutedEvent, ( EventListData )item.DataContext ) );
                        }
                    }
                }
            } else {
                // Right, middle and extra buttons, and any double or triple click, are marked
                // handled, so handlers later on the route do not see them.
                e.Handled = true;
            }
        }

        // <summary>
        // ItemListで移動キーが押された際のイベント
        // </summary>
        // <param name="sender">Delete ListView(Sender)</param>
        // <param name="e">Delete ListView 選択(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void EventList_PreviewKeyDown( object sender, KeyEventArgs e ) {
            // 動作中は処理をキャンセル
            if ( _isProcessing ) {
                // 処理を終了
                e.Handled = true;
                // Same guard as in EventList_MouseDown: keys are dropped while a selection change
                // is pending.
                return;
            }

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // 選択されたデータを取得
            ListViewItem item = sender as ListViewItem;
            // This expects the sender to be a ListViewItem whose DataContext is an EventListData
            // row.
            EventListData hotdata = ( EventListData )item.DataContext;

            // 移動可能かチェック
            Int32 index = EventList.Items.IndexOf( hotdata );
            // Up on the first row or Down on the last row is marked handled so the ListView does
            // not act on it. With 5 rows, Down on index 4 gives 4 <= 4 and is cancelled, while
            // Down on index 3 passes. Other keys, and Up or Down with room to move, go on to the
            // ListView.
            if ( ( index <= 0 && e.Key == Key.Up ) || ( e.Key == Key.Down && ( ( EventList.Items.Count - 1 ) <= index ) ) ) {
                // 移動先がないので処理キャンセル
                e.Handled = true;
            }
        }

        // <summary>
        // Filterの生成イベント
        // </summary>
        // <param name="sender">Filter Column(Sender)</param>
        // <param name="e">Filter Column(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void FilterMenuItem_Loaded( object sender, RoutedEventArgs e ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // Filter の最大件数を超えていないかチェック
            if ( _filterList.Count < _maxFilterCount || _maxFilterCount <= 0 ) {
                // 超えていない場合はFilter Menu表示
                ( ( MenuItem )sender ).Visibility = Visibility.Visible;
            } else {
                // 超えている場合はFilter Menu非表示
                ( ( MenuItem )sender ).Visibility = Visibility.Collapsed;
            }
        }

        // <summary>
        // Filter選択時のイベント
        // </summary>
        // <param name="sender">Filter Column(Sender)</param>
        // <param name="e">Filter Column(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void FilterMenuItem_Click( object sender, RoutedEventArgs e ) {
            // The host gets a chance to veto. The same RoutedEventArgs is passed to
            // PreviewFilterEvent, and if a subscriber sets Handled, no filter is added and nothing
            // is logged or raised.
            if ( PreviewFilterEvent != null ) {
                PreviewFilterEvent( sender, e );
                // Handled is checked only after PreviewFilterEvent has run, so without a
                // subscriber the filter is always added.
                if ( e.Handled ) {
                    // 処理を終了
                    return;
                }
            }

            // Contextメニュー入力された文字を取得
            String filter = ( ( MenuItem )sender ).Header.ToString( );

            // Contextメニューヘッダの文言を除外
            String[] separator = Properties.Resources.STR_FILTER_LIST.Replace( "{0}", "\n" ).Split( '\n' );
            // Replacing {0} with a newline and splitting on it yields the literal text before and
            // after the placeholder. Only a format with exactly one placeholder and no newline of
            // its own gives two parts. Otherwise the menu header is used unchanged as the filter
            // value.
            if ( separator.Length == 2 ) {
                // A format that begins with {0} has an empty prefix, so nothing is removed at the
                // front; the suffix check below works the same way for the end.
                if ( !String.IsNullOrEmpty( separator[ 0 ] ) ) {
                    // The prefix is removed once, as one whole string, only when the header
                    // starts with it. The same holds for the suffix at the end.
                    filter = filter.StartsWith( separator[ 0 ], StringComparison.Ordinal ) ? filter.Substring( separator[ 0 ].Length ) : filter;
                }
                if ( !String.IsNullOrEmpty( separator[ 1 ] ) ) {
                    // For a format such as "[{0}]", the parts are "[" and "]", so a header
                    // "[Alarm]" yields "Alarm". A header that lacks the expected ending keeps its
                    // extra text, and the filter then matches only names equal to that longer
                    // string.
                    filter = filter.EndsWith( separator[ 1 ], StringComparison.Ordinal ) ? filter.Substring( 0, filter.Length - separator[ 1 ].Length ) : filter;
                }
            }

            // コラム属性を取得
            Int32 column = Int32.Parse( ( ( MenuItem )sender ).Tag.ToString( ) );

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "Filter = " + filter + ", Column = " + column );

            // Filter リストに追加
            Filter f = new Filter { Column = column, FilterString = filter };
            // The column comes from the menu item's Tag through Int32.Parse above, so a Tag that
            // is not an integer throws before anything is added. The new filter is appended after
            // the existing ones without a duplicate check. A repeated exact-match filter narrows
            // nothing further.
            _filterList.Add( f );

            // Only the first filter captures the base list; later filters leave _originalList
            // alone, so it keeps every row. The next step passes the already filtered display to
            // SetEventDataForLocal, which runs every filter again. Earlier filters change nothing
            // on rows that already match them, so the net effect is the new filter alone.
            if ( _originalList == null ) {
                // Sort 切り替え用に一時保管
                _originalList = ( List<EventListData> )EventList.ItemsSource;
            }

            // 絞込みを適用
            SetEventDataForLocal( ( List<EventListData> )EventList.ItemsSource );

            // 選択解除を適用
            EventList.UnselectAll( );

            // The count given to the host is the number of rows still displayed after this filter.
            if ( FilteredEvent != null ) {
                // Filterの変化を通達
                FilteredEvent( sender, new EventListControlFilterEventArgs( e.RoutedEvent, filter, column, ( ( List<EventListData> )EventList.ItemsSource ).Count ) );
            }
        }

        // <summary>
        // Refleshメニュー選択時のイベント
        // </summary>
        // <param name="sender">Reflesh MenuItem(Sender)</param>
        // <param name="e">Reflesh MenuItem(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void RefleshMenuItem_Click( object sender, RoutedEventArgs e ) {
            // The reset menu goes through the same PreviewFilterEvent veto as adding a filter.
            if ( PreviewFilterEvent != null ) {
                PreviewFilterEvent( sender, e );
                if ( e.Handled ) {
                    // 処理を終了
                    return;
                }
            }

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // Filter をクリアする
            _filterList.Clear( );

            // Sort 切り替え用のリストが保存されているか
            if ( _originalList != null ) {
                // 元のリストを生成
                SetEventDataForLocal( _originalList );
                // With _filterList now empty, the base list captured when filtering started is
                // shown as it is. A sort done while filtered produced a separate list and is not
                // stored in _originalList, so the restored rows have the order they had before
                // filtering. If no filter was ever added, the display is left untouched.
                _originalList = null;
            }

            // 選択解除を適用
            EventList.UnselectAll( );

            // The reset notice carries a null filter string. Its column is read from the reset
            // menu item's Tag, so that Tag must parse as an integer whenever a FilteredEvent
            // subscriber exists.
            if ( FilteredEvent != null ) {
                // Filterの変化を通達
                Int32 column = Int32.Parse( ( ( MenuItem )sender ).Tag.ToString( ) );
                FilteredEvent( sender, new EventListControlFilterEventArgs( e.RoutedEvent, null, column, ( ( List<EventListData> )EventList.ItemsSource ).Count ) );
            }
        }

        // <summary>
        // Headerを選択した際の挙動
        // </summary>
        // <param name="sender">Header(Sender)</param>
        // <param name="e">Header(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void Header_Click( object sender, RoutedEventArgs e ) {
            // HeaderのSender(uid)を取得
            String uid = ( ( GridViewColumnHeader )sender ).Name;

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "Sort Target = " + uid );

            // header00(CheckBox Header)
            if ( uid == HeaderName_00.Name ) {
                // Flags start false, and every SetSortMode resets all of them. So the first click
                // on a column, and the first click after another column was sorted, flips to true
                // and sorts ascending, and a second click on the same column sorts descending.
                // Without a header handler changing the direction: click column 1 gives ascending,
                // column 1 again gives descending, column 2 gives ascending, and column 1 gives
                // ascending again.
                _header00Sort = !_header00Sort;
                Sort( 0, _header00Sort );
            }

            // header01(TEXT Header)
            else if ( uid == HeaderName_01.Name ) {
                _header01Sort = !_header01Sort;
                Sort( 1, _header01Sort );
            }

            // header02(TEXT Header)
            else if ( uid == HeaderName_02.Name ) {
                _header02Sort = !_header02Sort;
                Sort( 2, _header02Sort );
            }

            // header03(TEXT Header)
            else if ( uid == HeaderName_03.Name ) {
                _header03Sort = !_header03Sort;
                Sort( 3, _header03Sort );
            }

            // header04(TEXT Header)
            else if ( uid == HeaderName_04.Name ) {
                _header04Sort = !_header04Sort;
                Sort( 4, _header04Sort );
            }

            // header05(TEXT Header)
            else if ( uid == HeaderName_05.Name ) {
                _header05Sort = !_header05Sort;
                Sort( 5, _header05Sort );
            }

            // header06(TEXT Header)
            else if ( uid == HeaderName_06.Name ) {
                _header06Sort = !_header06Sort;
                Sort( 6, _header06Sort );
            }

            // header07(TEXT Header)
            else if ( uid == HeaderName_07.Name ) {
                _header07Sort = !_header07Sort;
                Sort( 7, _header07Sort );
            }

            // header08(TEXT Header)
            else if ( uid == HeaderName_08.Name ) {
                _header08Sort = !_header08Sort;
                Sort( 8, _header08Sort );
            }

            // header09(TEXT Header)
            else if ( uid == HeaderName_09.Name ) {
                _header09Sort = !_header09Sort;
                Sort( 9, _header09Sort );
            }

            // header10(TEXT Header)
            else if ( uid == HeaderName_10.Name ) {
                _header10Sort = !_header10Sort;
                Sort( 10, _header10Sort );
            }

            // header11(TEXT Header)
            else if ( uid == HeaderName_11.Name ) {
                _header11Sort = !_header11Sort;
                // A header whose Name matches none of the twelve header elements is ignored.
                Sort( 11, _header11Sort );
            }
        }

        // <summary>
        // Filterコラム表示時の処理
        // </summary>
        // <param name="sender">Filter Column(Sender)</param>
        // <param name="e">Filter Column(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void FilterColumn_Loaded( object sender, RoutedEventArgs e ) {
            // The sender is the column chooser's ContextMenu, and every entry in it is treated as
            // a MenuItem for one column.
            ContextMenu item = sender as ContextMenu;
            List<MenuItem> list = new List<MenuItem>( );

            // Header分、回す
            foreach ( MenuItem cmi in item.Items ) {
                // Each item is re-enabled before counting. This lifts a lock set by an earlier
                // load once more than one column is checked again.
                cmi.IsEnabled = true;
                if ( cmi.IsChecked ) {
                    // 見出し数を集計
                    list.Add( cmi );
                }
            }

            // When one column or none is checked, the checked item is disabled so the last visible
            // column cannot be unchecked. For example, with columns 01 and 03 checked, both items
            // stay enabled. After 03 is hidden, the next load finds only 01 checked and disables
            // it.
            if ( list.Count <= 1 ) {
                // 見出し数が1以下の時は、
                foreach ( MenuItem cmi in list ) {
                    // 表示中を非表示に出来ないようにする。
                    cmi.IsEnabled = false;
                }
            }
        }

        // <summary>
        // Filterコラム選択時の処理
        // </summary>
        // <param name="sender">Filter Column(Sender)</param>
        // <param name="e">Filter Column(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void FilterColumn_Checked( object sender, RoutedEventArgs e ) {
            // The menu item is matched by Name against the twelve HeaderContext items; any other
            // name changes nothing apart from the log line.
            MenuItem menu = sender as MenuItem;

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "Check Column = " + menu.Name );

            // 該当見出しを表示するように変更
            if ( menu.Name == HeaderContext_00.Name ) {
                // Showing a column writes back the width that FilterColumn_Unchecked stored and
                // re-enables its header, so clicking the header sorts again.
                Header00Column.Width = _header00Width;
                HeaderName_00.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_01.Name ) {
                Header01Column.Width = _header01Width;
                HeaderName_01.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_02.Name ) {
                Header02Column.Width = _header02Width;
                HeaderName_02.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_03.Name ) {
                Header03Column.Width = _header03Width;
                HeaderName_03.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_04.Name ) {
                Header04Column.Width = _header04Width;
                HeaderName_04.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_05.Name ) {
                Header05Column.Width = _header05Width;
                HeaderName_05.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_06.Name ) {
                Header06Column.Width = _header06Width;
                HeaderName_06.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_07.Name ) {
                Header07Column.Width = _header07Width;
                HeaderName_07.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_08.Name ) {
                Header08Column.Width = _header08Width;
                HeaderName_08.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_09.Name ) {
                Header09Column.Width = _header09Width;
                HeaderName_09.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_10.Name ) {
                Header10Column.Width = _header10Width;
                HeaderName_10.IsEnabled = true;
            } else if ( menu.Name == HeaderContext_11.Name ) {
                Header11Column.Width = _header11Width;
                HeaderName_11.IsEnabled = true;
            }
        }

        // <summary>
        // Filterコラム非選択時の処理
        // </summary>
        // <param name="sender">Filter Column(Sender)</param>
        // <param name="e">Filter Column(Event)</param>
        // <exception cref="InvalidCastException"></exception>
        // <exception cref="Exception"></exception>
        private void FilterColumn_Unchecked( object sender, RoutedEventArgs e ) {
            // Reverse of FilterColumn_Checked, matched by the same HeaderContext names.
            MenuItem menu = sender as MenuItem;

            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "Uncheck Column = " + menu.Name );

            // 該当見出しを非表示に変更
            if ( menu.Name == HeaderContext_00.Name ) {
                // The current width is stored before hiding, so a width the user dragged, or NaN
                // for an automatically sized GridViewColumn, comes back unchanged on the next
                // check.
                _header00Width = Header00Column.Width;
                // Width 0 hides the column's cells and header while the column stays in the view.
                Header00Column.Width = 0;
                // A disabled header raises no Click, so Header_Click cannot sort on a column the
                // user cannot see.
                HeaderName_00.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_01.Name ) {
                _header01Width = Header01Column.Width;
                Header01Column.Width = 0;
                HeaderName_01.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_02.Name ) {
                _header02Width = Header02Column.Width;
                Header02Column.Width = 0;
                HeaderName_02.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_03.Name ) {
                _header03Width = Header03Column.Width;
                Header03Column.Width = 0;
                HeaderName_03.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_04.Name ) {
                _header04Width = Header04Column.Width;
                Header04Column.Width = 0;
                HeaderName_04.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_05.Name ) {
                _header05Width = Header05Column.Width;
                Header05Column.Width = 0;
                HeaderName_05.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_06.Name ) {
                _header06Width = Header06Column.Width;
                Header06Column.Width = 0;
                HeaderName_06.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_07.Name ) {
                _header07Width = Header07Column.Width;
                Header07Column.Width = 0;
                HeaderName_07.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_08.Name ) {
                _header08Width = Header08Column.Width;
                Header08Column.Width = 0;
                HeaderName_08.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_09.Name ) {
                _header09Width = Header09Column.Width;
                Header09Column.Width = 0;
                HeaderName_09.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_10.Name ) {
                _header10Width = Header10Column.Width;
                Header10Column.Width = 0;
                HeaderName_10.IsEnabled = false;
            } else if ( menu.Name == HeaderContext_11.Name ) {
                _header11Width = Header11Column.Width;
                Header11Column.Width = 0;
                HeaderName_11.IsEnabled = false;
            }
        }

        // <summary>
        // ControlのEvent出力用
        // </summary>
        // <param name="method">属性名を設定してください</param>
        // <param name="message">詳細内容を設定してください</param>
        // <exception cref="ArgumentNullException"></exception>
        private void OutputLogEvent( string method, string message ) {
            // ログ出力
            if ( ControlOutputLog != null ) {
                // Sends the full type name of the control, the calling method's name and an
                // optional message. Callers pass MethodBase.GetCurrentMethod().Name, so each log
                // line names the method it came from. Without a ControlOutputLog subscriber, no
                // arguments are built.
                ControlOutputLog( this, new OutputLogEventArgs( this.GetType( ).ToString( ), method, message ) );
            }
        }

        // <summary>
        // EventListのデータを取得する
        // </summary>
        // <returns>EventListの全Itemを返却します</returns>
        // <exception cref="ArgumentNullException"></exception>
        // <exception cref="InvalidCastException"></exception>
        public List<EventListData> GetEventData( ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );
            // Returns what is displayed, which is the filtered list while filters are active, not
            // the base list in _originalList. When no filter is active, SetEventDataForLocal
            // assigns the given list itself, so this can be the very instance passed to
            // SetEventData. The as cast gives null when ItemsSource is empty or of another type.
            return ( EventList.ItemsSource as List<EventListData> );
        }

        // <summary>
        // EventListにデータを設定する
        // </summary>
        // <param name="eList">Event行のデータ(EventListData)</param>
        // <param name="isBase">Sort の基準リスト</param>
        // <exception cref="ArgumentNullException"></exception>
        public void SetEventData( List<EventListData> eList, Boolean isBase = true ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // コラム情報を設定
            if ( isBase ) {
                // isBase true means a new data set. Stored filters and the base list are dropped,
                // so the new rows are shown without filters. Sort arrows and flags are not reset
                // here.
                _originalList = null;
                _filterList.Clear( );
            }

            // Sort 切り替え用に一時保管
            if ( _originalList != null ) {
                // With isBase false and filtering under way, the new list becomes the base list
                // and the existing filters are applied to it. For example, with the filter column
                // 1 = "A" active, passing 10 rows of which 4 have "A" shows those 4, and the reset
                // menu later brings back all 10. The list passed in this case should therefore be
                // complete.
                _originalList = eList;
            }

            // Whatever filters remain in _filterList are applied here before the rows are shown.
            SetEventDataForLocal( eList );
        }

        // <summary>
        // EventListのデータをクリアする
        // </summary>
        // <exception cref="ArgumentNullException"></exception>
        public void ClearEventData( ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // コラムのクリア
            _originalList = null;
            // Filters are cleared before the null list is shown. SetEventDataForLocal runs every
            // stored filter over the list it receives, so none may remain when that list is null.
            _filterList.Clear( );

            // Addresslistのクリア
            SetEventDataForLocal( null );

            // SortIconもクリア
            ClearSortIcon( );
        }

        // <summary>
        // 選択状態をクリアする(画面依存)
        // </summary>
        // <exception cref="ArgumentNullException"></exception>
        public void ClearSelectedData( ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // Nothing remains selected afterwards, so EventList_SelectionChanged returns early and
            // no item event is raised.
            EventList.UnselectAll( );
        }

        // <summary>
        // 選択状態を次の要素にする
        // </summary>
        // <exception cref="ArgumentNullException"></exception>
        public void SelectNextItem( ) {
            // 選択データは存在するか？
            if ( EventList.SelectedItem != null ) {
                // Moves one row down and stops at the last row. With 5 rows and index 4 selected,
                // 5 > 4 keeps index 4; with index 2 selected, the result is 3. Nothing happens
                // when no row is selected.
                Int32 index = EventList.SelectedIndex + 1 > EventList.Items.Count - 1 ? EventList.Items.Count - 1 : EventList.SelectedIndex + 1;
                EventList.SelectedIndex = index;
            }
        }

        // <summary>
        // 選択状態を前の要素にする
        // </summary>
        // <exception cref="ArgumentNullException"></exception>
        public void SelectPrevItem( ) {
            // 選択データは存在するか？
            if ( EventList.SelectedItem != null ) {
                // Mirror of SelectNextItem: index 0 stays 0, and index 3 becomes 2.
                Int32 index = EventList.SelectedIndex - 1 < 0 ? 0 : EventList.SelectedIndex - 1;
                EventList.SelectedIndex = index;
            }
        }

        // <summary>
        // Header サイズを設定する
        // </summary>
        // <param name="header00">Header00**の設定値を指定する</param>
        // <param name="header01">Header01**の設定値を指定する</param>
        // <param name="header02">Header02**の設定値を指定する</param>
        // <param name="header03">Header03**の設定値を指定する</param>
        // <param name="header04">Header04**の設定値を指定する</param>
        // <param name="header05">Header05**の設定値を指定する</param>
        // <param name="header06">Header06**の設定値を指定する</param>
        // <param name="header07">Header07**の設定値を指定する</param>
        // <param name="header08">Header08**の設定値を指定する</param>
        // <param name="header09">Header09**の設定値を指定する</param>
        // <param name="header10">Header10**の設定値を指定する</param>
        // <param name="header11">Header11**の設定値を指定する</param>
        // <exception cref="InvalidCastException"></exception>
        public void SetHeaderSize( Double header00, Double header01, Double header02, Double header03, Double header04, Double header05, Double header06, Double header07, Double header08, Double header09, Double header10, Double header11 ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "header00 = " + header00 + ", header01 = " + header01 + ", header02 = " + header02 + ", header03 = " + header03
                + ", header04 = " + header04 + ", header05 = " + header05 + ", header06 = " + header06 + ", header07 = " + header07
                + ", header08 = " + header08 + ", header09 = " + header09 + ", header10 = " + header10 + ", header11 = " + header11 );

            // Header reflect
            Header00Column.Width = header00;
            // Widths are applied directly. The widths stored for hidden columns, the column menu
            // check marks and the enabled state of the headers are not touched, so the values
            // given here take effect at once for every column.
            Header01Column.Width = header01;
            Header02Column.Width = header02;
            Header03Column.Width = header03;
            Header04Column.Width = header04;
            Header05Column.Width = header05;
            Header06Column.Width = header06;
            Header07Column.Width = header07;
            Header08Column.Width = header08;
            Header09Column.Width = header09;
            Header10Column.Width = header10;
            Header11Column.Width = header11;
        }

        // <summary>
        // 指定コラムでソートする
        // </summary>
        // <param name="column">Header 属性</param>
        // <param name="isAscending">昇順の場合はTrue</param>
        // <exception cref="ArgumentNullException"></exception>
        // <exception cref="InvalidCastException"></exception>
        public void Sort( Int32 column, Boolean isAscending ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "Column = " + column + ", isAscending = " + isAscending );

            // SortコラムからFilter依存を除外した文字を設定する
            List<EventListData> eList;
            // While filters are active, sorting starts from the base list, so hidden rows are
            // sorted too and the filters are applied again afterwards by SetEventDataForLocal.
            // Otherwise the displayed list is sorted.
            if ( _originalList == null ) {
                eList = ( List<EventListData> )EventList.ItemsSource;
            } else {
                eList = _originalList;
            }

            // When a host handles header clicks, it receives the column, the requested direction
            // and the list to sort. Its returned bool decides the arrow and flag shown, and the
            // control reorders no rows in this branch.
            if ( ControlListHeaderSelectedEvent != null ) {
                // SortEventを通達
                SetSortMode( column, ControlListHeaderSelectedEvent( this, new EventListControlHeaderEventArgs( null, column, isAscending, eList ) ) );
            } else {
                // Sort Mode変更
                SetSortMode( column, isAscending );

                // 自身でソート
                if ( eList != null && column >= 0 && column < 12 ) {
                    // ソート用データを取得
                    List<EventListData> list = new List<EventListData>( );
                    // Builds a new list by insertion: each row of eList goes before the first row
                    // already placed that it should precede, or at the end if there is none. The
                    // source list is not modified, and the work grows with the square of the row
                    // count. Rows that compare equal keep their original order, because a row is
                    // inserted only before one it strictly precedes.
                    foreach ( EventListData item in eList ) {
                        // insertIndex counts the placed rows the new row must follow; it ends at
                        // the position where the scan stopped.
                        Int32 insertIndex = 0;
                        foreach ( EventListData stack in list ) {
                            if ( isAscending ) {
                                // 昇順
                                Boolean found = false;
                                switch ( column ) {
                                    case 0:
                                        // Column 0 ignores the row it is compared with. In
                                        // ascending order, a row without an icon stops at the
                                        // first position, and a row with an icon never stops and
                                        // goes to the end. For rows A(icon), B(none), C(icon),
                                        // D(none), the result is D, B, A, C, so rows without an
                                        // icon end up in reverse order.
                                        if ( item.Header00Icon == null ) {
                                            found = true;
                                        }
                                        break;
                                    case 1:
                                        // Text columns use String.CompareTo, which compares by the
                                        // current culture. Ascending trace for names b, a, c and a
                                        // second a: [b]; a precedes b, giving [a, b]; c goes last,
                                        // giving [a, b, c]; the second a is not less than a but is
                                        // less than b, giving [a, a, b, c] with the two a rows in
                                        // their original order.
                                        if ( item.Header01Name.CompareTo( stack.Header01Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 2:
                                        if ( item.Header02Name.CompareTo( stack.Header02Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 3:
                                        if ( item.Header03Name.CompareTo( stack.Header03Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 4:
                                        if ( item.Header04Name.CompareTo( stack.Header04Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 5:
                                        if ( item.Header05Name.CompareTo( stack.Header05Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 6:
                                        if ( item.Header06Name.CompareTo( stack.Header06Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 7:
                                        if ( item.Header07Name.CompareTo( stack.Header07Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 8:
                                        if ( item.Header08Name.CompareTo( stack.Header08Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 9:
                                        if ( item.Header09Name.CompareTo( stack.Header09Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 10:
                                        if ( item.Header10Name.CompareTo( stack.Header10Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 11:
                                        if ( item.Header11Name.CompareTo( stack.Header11Name ) < 0 ) {
                                            found = true;
                                        }
                                        break;
                                }

                                // 判定結果をチェック
                                if ( found ) {
                                    // Stackの挿入先を判定
                                    break;
                                }
                            } else {
                                // 降順
                                Boolean found = false;
                                switch ( column ) {
                                    case 0:
                                        // Descending column 0 is the reverse. Rows with an icon
                                        // jump to the first position, and rows without one are
                                        // appended, so the same A, B, C, D input gives C, A, B, D.
                                        if ( item.Header00Icon != null ) {
                                            found = true;
                                        }
                                        break;
                                    case 1:
                                        // A descending text sort stops at the first placed row
                                        // that the new row is greater than. For b, a, c: [b]; a is
                                        // not greater than b, giving [b, a]; c is greater than b,
                                        // giving [c, b, a].
                                        if ( item.Header01Name.CompareTo( stack.Header01Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 2:
                                        if ( item.Header02Name.CompareTo( stack.Header02Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 3:
                                        if ( item.Header03Name.CompareTo( stack.Header03Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 4:
                                        if ( item.Header04Name.CompareTo( stack.Header04Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 5:
                                        if ( item.Header05Name.CompareTo( stack.Header05Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 6:
                                        if ( item.Header06Name.CompareTo( stack.Header06Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 7:
                                        if ( item.Header07Name.CompareTo( stack.Header07Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 8:
                                        if ( item.Header08Name.CompareTo( stack.Header08Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 9:
                                        if ( item.Header09Name.CompareTo( stack.Header09Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 10:
                                        if ( item.Header10Name.CompareTo( stack.Header10Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                    case 11:
                                        if ( item.Header11Name.CompareTo( stack.Header11Name ) > 0 ) {
                                            found = true;
                                        }
                                        break;
                                }

                                // 判定結果をチェック
                                if ( found ) {
                                    // Stackの挿入先を判定
                                    break;
                                }
                            }
                            // Reached only when the current placed row did not stop the scan.
                            insertIndex++;
                        }
                        // Insert at an index equal to Count appends. This is what happens for the
                        // first row and for any row that precedes none of those already placed.
                        list.Insert( insertIndex, item );
                    }

                    // ソート済みリストを画面に適用する
                    SetEventDataForLocal( list );
                }
            }
        }

        // <summary>
        // Filter 済みのデータを取得する
        // </summary>
        // <param name="column">Header 属性</param>
        // <param name="filter">指定行の値</param>
        // <param name="targetList">対象Listデータ</param>
        // <returns>絞込んでいるリスト</returns>
        // <exception cref="ArgumentNullException"></exception>
        // <exception cref="InvalidCastException"></exception>
        private List<EventListData> GetFilteredEventListData( Int32 column, String filter, List<EventListData> targetList ) {
            // Returns a new list holding the rows of targetList that pass one filter, leaving
            // targetList as it was. targetList must not be null.
            List<EventListData> list = new List<EventListData>( );

            foreach ( EventListData item in targetList ) {

                switch ( column ) {
                    // Column 0 keeps every row that has an icon and ignores the filter string.
                    case 0:
                        // Icon
                        if ( item.Header00Icon != null ) {
                            list.Add( item );
                        }
                        break;
                    // Text columns keep rows whose name equals the filter under exact,
                    // case-sensitive ordinal comparison. A null filter matches no row.
                    case 1:
                        // Name
                        if ( item.Header01Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 2:
                        // Name
                        if ( item.Header02Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 3:
                        // Name
                        if ( item.Header03Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 4:
                        // Name
                        if ( item.Header04Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 5:
                        // Name
                        if ( item.Header05Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 6:
                        // Name
                        if ( item.Header06Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 7:
                        // Name
                        if ( item.Header07Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 8:
                        // Name
                        if ( item.Header08Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 9:
                        // Name
                        if ( item.Header09Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 10:
                        // Name
                        if ( item.Header10Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                    case 11:
                        // Name
                        if ( item.Header11Name.Equals( filter ) ) {
                            list.Add( item );
                        }
                        break;
                }
            }

            // For a column outside 0 to 11, no case matches, so the list comes back empty and such
            // a filter empties the display.
            return ( list );
        }

        // <summary>
        // EventListにデータを設定する（Filter 適用）
        // </summary>
        // <param name="eList">Event行のデータ(EventListData)</param>
        // <exception cref="ArgumentNullException"></exception>
        private void SetEventDataForLocal( List<EventListData> eList ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // Every change to the display passes through here. With no filters, the caller's list
            // instance itself becomes ItemsSource. Otherwise each filter produces a new list, and
            // they are applied in the order added, so two filters on different columns act as an
            // AND.
            List<EventListData> filterList = eList;
            foreach ( Filter filter in _filterList ) {
                // 絞込み
                filterList = GetFilteredEventListData( filter.Column, filter.FilterString, filterList );
            }

            // BeginInit and EndInit bracket the ItemsSource swap so the ListView treats it as one
            // initialization step.
            EventList.BeginInit( );
            EventList.ItemsSource = filterList;
            EventList.EndInit( );
        }

        // <summary>
        // Sortの状態更新
        // </summary>
        // <param name="column">更新したい列</param>
        // <param name="isAscending">昇降OR降順</param>
        // <exception cref="InvalidCastException"></exception>
        private void SetSortMode( Int32 column, Boolean isAscending ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, "column = " + column + ", isAscending = " + isAscending );

            // 列から表示中のSortModeを除く
            ClearSortIcon( );

            // Sortモードに状態を合わせる
            switch ( column ) {
                // ClearSortIcon has already reset every arrow and flag, so only the chosen column
                // receives an arrow and a direction. A column outside 0 to 11 leaves every header
                // without an arrow.
                case 0:
                    _header00Sort = isAscending;
                    if ( _header00Sort ) {
                        HeaderName_00_Icon.Source = _ascending;
                    } else {
                        HeaderName_00_Icon.Source = _descending;
                    }
                    break;
                case 1:
                    _header01Sort = isAscending;

                    if ( _header01Sort ) {
                        HeaderName_01_Icon.Source = _ascending;
                    } else {
                        HeaderName_01_Icon.Source = _descending;
                    }
                    break;
                case 2:
                    _header02Sort = isAscending;
                    if ( _header02Sort ) {
                        HeaderName_02_Icon.Source = _ascending;
                    } else {
                        HeaderName_02_Icon.Source = _descending;
                    }
                    break;
                case 3:
                    _header03Sort = isAscending;
                    if ( _header03Sort ) {
                        HeaderName_03_Icon.Source = _ascending;
                    } else {
                        HeaderName_03_Icon.Source = _descending;
                    }
                    break;
                case 4:
                    _header04Sort = isAscending;
                    if ( _header04Sort ) {
                        HeaderName_04_Icon.Source = _ascending;
                    } else {
                        HeaderName_04_Icon.Source = _descending;
                    }
                    break;
                case 5:
                    _header05Sort = isAscending;
                    if ( _header05Sort ) {
                        HeaderName_05_Icon.Source = _ascending;
                    } else {
                        HeaderName_05_Icon.Source = _descending;
                    }
                    break;
                case 6:
                    _header06Sort = isAscending;
                    if ( _header06Sort ) {
                        HeaderName_06_Icon.Source = _ascending;
                    } else {
                        HeaderName_06_Icon.Source = _descending;
                    }
                    break;
                case 7:
                    _header07Sort = isAscending;
                    if ( _header07Sort ) {
                        HeaderName_07_Icon.Source = _ascending;
                    } else {
                        HeaderName_07_Icon.Source = _descending;
                    }
                    break;
                case 8:
                    _header08Sort = isAscending;
                    if ( _header08Sort ) {
                        HeaderName_08_Icon.Source = _ascending;
                    } else {
                        HeaderName_08_Icon.Source = _descending;
                    }
                    break;
                case 9:
                    _header09Sort = isAscending;
                    if ( _header09Sort ) {
                        HeaderName_09_Icon.Source = _ascending;
                    } else {
                        HeaderName_09_Icon.Source = _descending;
                    }
                    break;
                case 10:
                    _header10Sort = isAscending;
                    if ( _header10Sort ) {
                        HeaderName_10_Icon.Source = _ascending;
                    } else {
                        HeaderName_10_Icon.Source = _descending;
                    }
                    break;
                case 11:
                    _header11Sort = isAscending;
                    if ( _header11Sort ) {
                        HeaderName_11_Icon.Source = _ascending;
                    } else {
                        HeaderName_11_Icon.Source = _descending;
                    }
                    break;
            }
        }

        // <summary>
        // Headerの Sort状態をクリア
        // </summary>
        // <exception cref="ArgumentNullException"></exception>
        private void ClearSortIcon( ) {
            // ログ出力
            OutputLogEvent( MethodBase.GetCurrentMethod( ).Name, null );

            // Removes every sort arrow. SetSortMode calls this before marking a new column, and
            // ClearEventData calls it when the data is dropped.
            HeaderName_00_Icon.Source = null;
            HeaderName_01_Icon.Source = null;
            HeaderName_02_Icon.Source = null;
            HeaderName_03_Icon.Source = null;
            HeaderName_04_Icon.Source = null;
            HeaderName_05_Icon.Source = null;
            HeaderName_06_Icon.Source = null;
            HeaderName_07_Icon.Source = null;
            HeaderName_08_Icon.Source = null;
            HeaderName_09_Icon.Source = null;
            HeaderName_10_Icon.Source = null;
            HeaderName_11_Icon.Source = null;

            // Resetting all flags to false makes the next Header_Click on any column flip to true
            // and sort ascending.
            _header00Sort = false;
            _header01Sort = false;
            _header02Sort = false;
            _header03Sort = false;
            _header04Sort = false;
            _header05Sort = false;
            _header06Sort = false;
            _header07Sort = false;
            _header08Sort = false;
            _header09Sort = false;
            _header10Sort = false;
            _header11Sort = false;
        }
    }
}
