/*
 * Lets the user edit where the text label for each person-count category sits on a drawing canvas.
 * Each list row (AreaSettingListItem) holds a label, a show check box and an X/Y position.
 * RectCavas_Arrangement rebuilds the whole canvas from those rows each time it runs. The mouse
 * handlers use the isAreaSet flag as a small state machine: a right press on an element tagged
 * with AreaDisplayInfo turns it on and captures the mouse, moves drag the personnel figure and
 * write its position back to the row, and a left or right release turns it off and releases
 * capture. AreaDisplayList copies rows to and from an array indexed by the category number.
 */
using Heatmap.Data;
using Heatmap.Manager;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Heatmap.UI.SettingControl
{
    /// <summary>
    /// エリア表示設定ウィンドウクラス
    /// </summary>
    [ComVisible(false)]
    public partial class AreaSettingWindow : Window
    {
        /// <summary>
        /// マウスドラッグフラグ
        /// </summary>
        private bool isMouseDrag = false;

        /// <summary>
        /// エリア追加モードフラグ
        /// </summary>
        private bool isAreaSet = false;

        /// <summary>
        /// アプリケーション操作クラス
        /// </summary>
        private AppManager app = null;

        #region Xaml要素

        /// <summary>
        /// エリア表示テキスト
        /// </summary>
        public string AreaName
        {
            // The property reads and writes the name text box directly, so the value is the one on
            // screen at any time.
            get { return AreaDisplayName.Text; }
            set { AreaDisplayName.Text = value; }
        }

        /// <summary>
        /// エリア表示一覧
        /// </summary>
        public AreaDisplayInfo[] AreaDisplayList
        {
            // The getter builds an array of PersonCountMaxNum slots and fills each slot from the
            // row whose CountNo matches it. A slot that no row carries stays null. Because the
            // constructor resets the Staff row's CountNo to None, that row is written to the None
            // slot and not the Staff slot.
            get 
            { 
                // リストアイテムを抽出
                var list = AreaRectList.Items;
                //リターンリスト
                AreaDisplayInfo[] arrayData = new AreaDisplayInfo[PersonCountSetting.PersonCountMaxNum];
                // リストアイテム分ループ
                foreach (AreaSettingListItem item in list)
                {
                    // 定数リスト
                    PersonCountSetting.PersonCountEnum cntNo = item.CountNo;
                    // 戻りリストに以下を設定
                    arrayData[(int)cntNo] = new AreaDisplayInfo()
                    {
                        // 位置X
                        InfoX = item.InfoX,
                        // 位置Y
                        InfoY = item.InfoY,
                        // 表示チェックボックス
                        CheckInfo = item.CheckInfo.IsChecked == true,
                        // 表示名テキスト
                        TextInfo = item.TextInfo.Text,
                        // 上下表示
                        IsUpDownLay = item.IsUpDownLay,
                    };
                }
                // リターンリスト
                return arrayData;

            }
            // The setter reads each row's slot by its CountNo, so the array must reach the highest
            // CountNo in the list.
            set
            {
                // 入力値の取得
                AreaDisplayInfo[] data = value;
                // リストアイテムを抽出
                var list = AreaRectList.Items;

                // リストアイテム分ループ
                foreach (AreaSettingListItem item in list)
                {
                    // 定数リスト
                    PersonCountSetting.PersonCountEnum cntNo = item.CountNo;
                    //入力値が指定のエリアがnullなら
                    if (data[(int)cntNo] == null)
                    {
                        // A null slot leaves that row's current label, flag and position as they
                        // are.
                        continue;
                    }
                    //リストボックスに以下を追加
                    item.InfoX = data[(int)cntNo].InfoX;
                    //リストボックスに以下を追加
                    item.InfoY = data[(int)cntNo].InfoY;
                    //リストボックスに以下を追加
                    item.CheckInfo.IsChecked = data[(int)cntNo].CheckInfo;
                    //リストボックスに以下を追加
                    item.TextInfo.Text = data[(int)cntNo].TextInfo;
                    //リストボックスに以下を追加
                    item.IsUpDownLay = data[(int)cntNo].IsUpDownLay;
                }
            }
        }

        /// <summary>
        /// エリア表示矩形CANVAS
        /// </summary>
        private AreaRectCanvas AreaRectCanvas
        {
            // This is a typed name for the XAML canvas padAreaRect; the arrangement method uses
            // padAreaRect directly.
            get { return padAreaRect; }
        }

        /// <summary>
        /// エリアプリセット番号
        /// </summary>
        public int PresetNumber { get; set; }
        #endregion Xaml要素

        /// <summary>
        /// エリア表示設定ウィンドウクラス
        /// </summary>
        public AreaSettingWindow()
        {
            // The list rows are declared in XAML. The loop below numbers them by position, so row
            // i stands for category i, and the handlers later index Items by category.
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            InitializeComponent();

            //人数設定リストの「標準」変更
            for (int i = 0; i < PersonCountSetting.PersonCountMaxNum; i++)
            {
                ((AreaSettingListItem)AreaRectList.Items[i]).CountNo = (PersonCountSetting.PersonCountEnum)i;
                ((AreaSettingListItem)AreaRectList.Items[i]).ColorFill = PersonCountSetting.BGColorPattern[(int)((AreaSettingListItem)AreaRectList.Items[i]).CountNo];
                ((AreaSettingListItem)AreaRectList.Items[i]).ColorStroke = PersonCountSetting.ForegroundColorPattern[(int)((AreaSettingListItem)AreaRectList.Items[i]).CountNo];

                // Only the Staff case does anything. It keeps the original category in Tag and
                // resets CountNo to None, after the fill and stroke colours were already taken
                // from the Staff index.
                switch ((PersonCountSetting.PersonCountEnum)i)
                {
                    case PersonCountSetting.PersonCountEnum.PeopleOne:
                        break;
                    case PersonCountSetting.PersonCountEnum.PeopleTwo:
                        break;
                    case PersonCountSetting.PersonCountEnum.PeopleThree:
                        break;
                    case PersonCountSetting.PersonCountEnum.PeopleFour:
                        break;
                    case PersonCountSetting.PersonCountEnum.PeopleFive:
                        break;
                    case PersonCountSetting.PersonCountEnum.PeopleSix:
                        break;
                    case PersonCountSetting.PersonCountEnum.PeopleOver:
                        break;
                    case PersonCountSetting.PersonCountEnum.Staff:
                        ((AreaSettingListItem)AreaRectList.Items[i]).Tag = (PersonCountSetting.PersonCountEnum)i;
                        ((AreaSettingListItem)AreaRectList.Items[i]).CountNo = PersonCountSetting.PersonCountEnum.None;
                        ((AreaSettingListItem)AreaRectList.Items[i]).TextInfo.BorderBrush = PersonCountSetting.ForegroundColorPattern[(int)((AreaSettingListItem)AreaRectList.Items[i]).CountNo];  
                        break;
                }
            }
        }

        /// <summary>
        /// ウィンドウロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Later handlers need the instance for app.Log and app.HeatmapAreaWindow.
            if (app == null)
            {
                app = new AppManager().Instance;

            }
            // The first drawing is done on load because RectCavas_Arrangement reads the canvas
            // ActualWidth and ActualHeight, which are zero before layout. With a zero-size canvas,
            // no stored position fits, and every shown row would be moved to (0,0).
            RectCavas_Arrangement(); //矩形に色付け

        }

        #region エリア表示矩形CANVAS

        /// <summary>
        /// エリア表示矩形CANVASマウス左クリックダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaRect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A left press only repositions the personnel figure when that figure is the active
            // area and the press lands on it.
            try
            {
                // エリア設定モード真なら処理終了
                if (this.isAreaSet) 
                {
                    // While a right-button edit is active, the left press is swallowed so the
                    // capture and drag state are kept.
                    e.Handled = true;
                    return;
                }
                // マウスドラッグフラグ偽設定
                this.isMouseDrag = false; 
                // マウスイベント取得
                Point clickPoint = e.GetPosition((UIElement)sender);
                // Coordinates are cut to whole pixels here, so 120.7 becomes 120.
                int clickX = (int)clickPoint.X;
                int clickY = (int)clickPoint.Y;

                //マウス左クリック開始
                app.HeatmapAreaWindow.AddMouseLeftButtonDownPosition("AreaSettingWindow.MouseLeftButtonDown", clickX, clickY);

                //矩形表示
                if (this.AreaRectCanvas.CurrentActiveArea != null)
                {
                    // Nothing happens unless there is an active area and it is the personnel
                    // figure tool.
                    if (this.AreaRectCanvas.CurrentActiveArea.AreaName == CanvasDrawingSelect.ToolPersonnelFigure)
                    {
                        // Edit mode is forced on here, so the check just below always passes;
                        // right-button up is what turns it off again.
                        AreaRectCanvas.IsEditMode = true;
                        // EditMode 真なら
                        if (AreaRectCanvas.IsEditMode)
                        {
                            //エリア数
                            int areaCount = this.AreaRectCanvas.GetAreaCount();
                            //二重処理
                            if (areaCount != 0)
                            {
                                // 現在エリア設定値の取得
                                var currentArea = AreaRectCanvas.CurrentActiveArea as PersonnelSettingArea;

                                // エリア内を左クリックした場合
                                bool _IsMouseDown = currentArea.ChangePosition(clickPoint);

                                //trueか否か
                                if (_IsMouseDown)
                                {
                                    // Presses within 9 pixels of the left or top edge are ignored:
                                    // (5,120) or (200,3) returns with the row and figure
                                    // unchanged.
                                    if (clickX < 9 || clickY < 9)
                                    {
                                        return;
                                    }

                                    // The row is found by using PersonNo as an index into the
                                    // list, which depends on the constructor giving row i category
                                    // i.
                                    var persosnArea = this.AreaRectList.Items[(int)currentArea.PersonNo] as AreaSettingListItem;
                                    persosnArea.InfoX = clickX;
                                    persosnArea.InfoY = clickY;
                                    // The canvas is cleared before the figure is added again, so
                                    // only one copy is drawn at the new spot.
                                    this.AreaRectCanvas.DrawingMapClear();
                                    this.AreaRectCanvas.AddFigure(CanvasDrawingSelect.ToolPersonnelFigure, clickX, clickY);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a missing app instance or an active area that is not a
                // PersonnelSettingArea, ends up logged here.
                app.Log.Write(string.Format("エリア表示矩形CANVAS左クリックエラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// エリア表示矩形CANVASマウス右クリックダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaRect_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // エリア設定モード真なら処理終了
            if (this.isAreaSet)
            {
                // A second right press during an edit is swallowed so the edit that is running is
                // not restarted.
                e.Handled = true;
                return;
            }

            // アイテムタグ取得
            AreaDisplayInfo areaInfo = (sender as FrameworkElement)?.Tag as AreaDisplayInfo;
            // Only elements whose Tag is an AreaDisplayInfo can start an edit; a press on plain
            // canvas returns here.
            if (areaInfo == null)
            {
                return;
            }

            //エリア表示矩形CANVAS初期化
            this.AreaRectCanvas.DrawingMapClear();
            // A caption is added only when the active area is a Rectangle. It is placed by margin
            // at the tagged info's InfoX and InfoY, and its text comes from the rectangle's string
            // Tag.
            Rectangle rec = this.AreaRectCanvas.CurrentActiveArea as Rectangle;
            if (rec != null)
            {
                //エリア表示矩形CANVASにテキストを加える
                this.AreaRectCanvas.Children.Add(
                    new TextBlock()
                    {
                        Text = rec.Tag as string,
                        Margin = new Thickness(areaInfo.InfoX, areaInfo.InfoY, 0, 0),
                        Background = Brushes.Transparent,
                        Foreground = Brushes.Black,
                    }
                );
            }

            //変数にリストの番号とアイテムを加える
            int selectIndex = AreaRectList.SelectedIndex;
            // With no selected list row (SelectedIndex at -1) the item is null.
            ListBoxItem item = selectIndex < 0 ? null : this.AreaRectList.Items[selectIndex] as ListBoxItem;
                
            //条件でtrueかfalse
            if (item == null)
            {
                // Only ListBoxItem rows, including subclasses such as AreaSettingListItem, go on;
                // anything else returns here.
                return;
            }
            
            //マウス位置を取得
            Point clickPoint = e.GetPosition((UIElement)sender);
            // Unlike the left-press handler, these coordinates stay as doubles.
            double clickX = clickPoint.X;
            double clickY = clickPoint.Y;

            //エリア編集モード有効化
            AreaRectCanvas.IsEditMode = true;
            // The left-button flag is reset so the canvas does not treat the coming move as a left
            // drag.
            AreaRectCanvas.IsMouseLeftButtonDown = false;

            //選択の四角にクリーンを加える
            PersonnelSettingArea engineArea = CreatePersonnelArea(AreaRectList.SelectedIndex, AreaRectCanvas);
            // The area is built for the selected row's index; the same index is used for the
            // position reset below.
            engineArea.CleanupPerson(clickPoint, drawingMap);

            //選択時の文字位置を消す
            int selectAreaIndex = this.AreaRectList.SelectedIndex;
            // The row is set to (0,0) before redrawing. That position passes the in-canvas test (a
            // 10×10 box at the origin fits), so the figure is drawn in the top-left corner until
            // it is dragged.
            var area = AreaRectList.Items[selectAreaIndex] as AreaSettingListItem;
            area.InfoX = 0;
            area.InfoY = 0;
            
            //関係なく自動的に矩形に色つけ
            RectCavas_Arrangement();
            // エリア追加モードを有効化
            isAreaSet = true;
            // マウスキャプチャ開始
            this.AreaRectCanvas.CaptureMouse();
        }

        /// <summary>
        /// エリア表示矩形CANVASマウス左クリックアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A left release ends a right-button edit and places a label text box if no drag took
            // place.
            try
            {
                // エリア設定モード偽なら処理終了
                if (!this.isAreaSet) 
                {
                    // A left release outside an edit is swallowed and changes nothing.
                    e.Handled = true;
                    return;
                }
                // マウスドラッグフラグ偽
                if (!this.isMouseDrag) 
                {
                    // No drag happened, so this was a plain click, and an editable label is
                    // dropped at the click point with the active area as its Tag.
                    Point clickPoint = e.GetPosition((UIElement)sender);
                    // テキストボックスアイテム生成
                    TextBox textBox = new TextBox
                    {
                        Background = new SolidColorBrush(Colors.White), // 背景白
                        Foreground = new SolidColorBrush(Color.FromRgb(0x33, 0x33, 0x33)), // 文字暗い灰色
                        BorderBrush = new SolidColorBrush(Colors.White), // 枠白
                        BorderThickness = new Thickness(0.5), // 極細
                        Text = Heatmap.Properties.Resources.CART_OTHER_023, // テキスト
                        MinWidth = 120, // 最小幅120
                        FontSize = 9, // フォント9
                        FontWeight = FontWeights.Bold, // フォント太字
                        Margin = new Thickness(clickPoint.X, clickPoint.Y, 0, 0), 
                        Tag = this.AreaRectCanvas.CurrentActiveArea,
                    };
                    // テキストボックスガットフォーカスイベント
                    textBox.GotFocus += this.TextBoxGotFocus;
                    // テキストボックスマウスダウンイベント
                    textBox.PreviewMouseDown += this.TextBoxPreMouseUp;
                    // エリア表示矩形CANVAS子要素にテキストボックス追加
                    this.AreaRectCanvas.Children.Add(textBox);
                }
                
                // エリア表示矩形CANVASカーソル表示
                this.AreaRectCanvas.Cursor = Cursors.Arrow;

                // The canvas is redrawn only while edit mode is on; then the edit state ends
                // either way.
                if (AreaRectCanvas.IsEditMode)
                {
                    //エリア配置処理
                    RectCavas_Arrangement();
                }
                // エリア追加モードを無効化
                this.isAreaSet = false;
                // マウスキャプチャ解放
                this.AreaRectCanvas.ReleaseMouseCapture();
            }
            catch (Exception ex)
            {
                // Any exception is logged here, and the mode flag and mouse capture stay as they
                // were.
                app.Log.Write(string.Format("エリア表示矩形CANVAS左クリックアップエラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// エリア表示矩形CANVASマウス右クリックアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaRect_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // エリア設定モード偽なら処理終了
            if (!this.isAreaSet)
            {
                // A right release outside an edit is swallowed.
                e.Handled = true;
                return;
            }
            // マウスドラッグフラグ偽なら
            if (!this.isMouseDrag)  
            {
                // A right click without a drag clears the active area, so no area stays selected.
                this.AreaRectCanvas.CurrentActiveArea = null;
            }

            //人数の位置設定を編集OK
            AreaRectCanvas.IsEditMode = false;
            // エリア追加モードを無効化
            isAreaSet = false;

            // The edit ends: edit mode and area-set mode are off, and capture is released so mouse
            // events go back to where the pointer is.
            this.AreaRectCanvas.Cursor = Cursors.Arrow;
            // マウスキャプチャ解放
            this.AreaRectCanvas.ReleaseMouseCapture();
        }

        /// <summary>
        /// エリア表示矩形CANVASマウス移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaRect_MouseMove(object sender, MouseEventArgs e)
        {
            // エリア追加モード偽なら処理終了
            if (!this.isAreaSet) 
            {
                // Moves are swallowed unless a right-button edit is active.
                e.Handled = true;
                return;
            }
            
            // 現在エリア設定値の取得
            var currentArea = this.AreaRectCanvas.CurrentActiveArea;

            // Only the personnel figure is draggable; moves over other active areas fall through
            // without being handled.
            if (currentArea.AreaName == CanvasDrawingSelect.ToolPersonnelFigure)
            {
                Point clickPoint = e.GetPosition((UIElement)sender);
                var persosnArea = currentArea as PersonnelSettingArea;
                // ChangePosition returning false means the figure is no longer being held, and the
                // edit ends at once with capture released.
                var isMouseDown = persosnArea.ChangePosition(clickPoint);


                // マウス左クリック未押下のとき
                if (!isMouseDown)
                {
                    this.isMouseDrag = false;
                    this.isAreaSet = false;
                    this.AreaRectCanvas.Cursor = Cursors.Arrow;

                    // マウスキャプチャ解放
                    this.AreaRectCanvas.ReleaseMouseCapture();
                    return;
                }
                //エリアの設定値が0未満なら
                if (currentArea.IsLessThanZeroWidthAndHeight() == true)
                {
                    // An area with a zero or negative size counts as dragged but is not moved.
                    this.isMouseDrag = true;  // マウスドラッグフラグOK
                }
                else
                {
                    // This position is taken relative to the canvas, while the position above was
                    // taken relative to the sender.
                    Point clickMovePoint = e.GetPosition(this.AreaRectCanvas);
                    double moveX = clickMovePoint.X;
                    double moveY = clickMovePoint.Y;
                    // Moves at X of 1145 or more or Y of 735 or more, or X of 15 or less or Y of
                    // 10 or less, are dropped without updating the row. For example, (1150,300) or
                    // (12,400) changes nothing.
                    if (moveX >= 1145 || moveY >= 735)
                    {
                        return;
                    }
                    else if (moveX <= 15 || moveY <= 10)
                    {
                        return;
                    }
                    // The row stores the cursor position cut to whole pixels;
                    // RectCavas_Arrangement later draws the figure from these values.
                    var areaListItem = this.AreaRectList.Items[(int)persosnArea.PersonNo] as AreaSettingListItem;
                    areaListItem.InfoX = (int)moveX;
                    areaListItem.InfoY = (int)moveY;
                    // 座標変更
                    if (moveX < 50)
                    {
                        persosnArea.SetPosition(Convert.ToInt32(50), Convert.ToInt32(moveY));

                    }
                    else if (moveX > 1200)
                    {
                        persosnArea.SetPosition(Convert.ToInt32(1200), Convert.ToInt32(moveY));
                    }
                    else if (moveY > 700)
                    {
                        persosnArea.SetPosition(Convert.ToInt32(moveX), Convert.ToInt32(695));
                    }
                    // The hand cursor shows that a drag is in progress; both release handlers set
                    // it back to the arrow.
                    this.AreaRectCanvas.Cursor = Cursors.Hand;

                    // The whole canvas is rebuilt on every accepted move, so each figure follows
                    // its row's new values.
                    RectCavas_Arrangement();
                    this.isMouseDrag = true; // マウスドラッグフラグOK
                }
                // The move is marked handled only for the personnel figure; the early returns
                // above leave it unhandled.
                e.Handled = true; // マウスイベント処理済み
            }
        }

        #endregion // エリア表示矩形CANVAS
        #region テキストボックス

        /// <summary>
        /// テキストボックスガットフォーカスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            // テキストボックス変数
            TextBox textBox = sender as TextBox;
            // テキストボックスがなければ終了
            if (textBox == null) 
            {
                // Only TextBox senders are handled; anything else returns here.
                return;
            }
            // 背景白
            textBox.Background = new SolidColorBrush(Colors.White); 
            // 全選択
            textBox.SelectAll(); 
        }

        /// <summary>
        /// テキストボックスマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxPreMouseUp(object sender, MouseButtonEventArgs e)
        {
            // テキストボックス変数
            TextBox textBox = sender as TextBox;
            // テキストボックス空なら終了
            if (textBox == null)
            {
                return;
            }
            // The border is set to the same thin width used when the box was created.
            textBox.BorderThickness = new Thickness(0.5);
            // 編集中の文字以外の場所をクリック
            if (textBox.IsFocused == false) 
            {
                // The first press on a box that lacks focus is handled here. The box is made
                // transparent and then focused, and the GotFocus handler then paints it white and
                // selects all of its text. Marking the event handled keeps the TextBox from
                // turning the press into a caret placement that would undo the select-all.
                textBox.Background = Brushes.Transparent;
                textBox.Focus();
                e.Handled = true;
            }
        }
        #endregion // テキストボックス

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // A false result closes the window.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // A true result closes the window. The edited rows stay readable through
            // AreaDisplayList.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// エリア表示矩形CANVAS配置処理
        /// </summary>
        private void RectCavas_Arrangement()
        {
            // The canvas is cleared and rebuilt in two passes over the rows. Rows whose check box
            // is false or whose label is empty are skipped in both passes.
            padAreaRect.Children.Clear();
            foreach (var item in AreaRectList.Items)
            {
                var itemData = item as AreaSettingListItem;

                // IsChecked is nullable, so an indeterminate (null) box does not match false and
                // the row is still drawn.
                if (itemData.CheckInfo.IsChecked == false)
                {
                    continue;
                }

                if (itemData.TextInfo.Text == string.Empty)
                {
                    continue;
                }

                // The first pass builds a frozen area for each shown row, with its label text
                // hidden.
                PersonnelSettingArea area = CreatePersonnelArea((int)itemData.CountNo, padAreaRect);

                area.Tag = itemData.TextInfo.Text;
                area.IsDisplayText = false;
                area.IsFreeze = true;
            }

            foreach (var item in AreaRectList.Items)
            {
                var itemData = item as AreaSettingListItem;
                if (itemData.CheckInfo.IsChecked == false)
                {
                    continue;
                }

                if (itemData.TextInfo.Text == string.Empty)
                {
                    continue;
                }

                PersonnelSettingArea area = CreatePersonnelArea((int)itemData.CountNo, padAreaRect);

                // The stored position is read before the area is set up, because the branches
                // below overwrite the row.
                AreaDisplayInfo oldItemInfo = itemData.GetCurrentInfo();

                area.Tag = itemData.TextInfo.Text;
                area.IsDisplayText = true;
                area.IsFreeze = true;
                // The rectangle is cleared here. At the end of the loop it is drawn again, for
                // every row except the selected one.
                area.ClearRectAreaAnyway();


                // エリア表示矩形CANVASへ追加
                padAreaRect.Children.Add(area);

                // A 10×10 box at the stored position must fit wholly inside the canvas for the
                // position to be kept.
                int areaWidth = 10;
                int areaHeight = 10;
                Rect virtualRect = new Rect(oldItemInfo.InfoX, oldItemInfo.InfoY, areaWidth, areaHeight);
                Rect checkCanvas = new Rect(0, 0, padAreaRect.ActualWidth, padAreaRect.ActualHeight);

                bool isContains = checkCanvas.Contains(virtualRect);
                if (isContains == false)
                {
                    // A position off the canvas is moved to 35 pixels left of and 40 pixels above
                    // the centre, and clamped at 0. On a 1200×750 canvas, that gives (600−35,
                    // 375−40) = (565,335).
                    Point center = new Point((int)(checkCanvas.Width / 2) - 35, (int)(checkCanvas.Height / 2) - 40);

                    double posX = center.X;
                    double posY = center.Y;

                    if (posX < 0)
                    {
                        posX = 0;
                    }

                    if (posY < 0)
                    {
                        posY = 0;
                    }

                    itemData.InfoX = (int)posX;
                    itemData.InfoY = (int)posY;
                    itemData.CheckInfo.IsChecked = true;

                    area.SetPosition(posX, posY);
                }
                else
                {
                    double posX = oldItemInfo.InfoX;
                    double posY = oldItemInfo.InfoY;
                    if (posX < 0 || posX >= padAreaRect.ActualWidth)
                    {
                        posX = 0;
                    }
                    if (posY < 0 || posY >= padAreaRect.ActualHeight)
                    {
                        posY = 0;
                    }

                    itemData.InfoX = (int)posX;
                    itemData.InfoY = (int)posY;
                    // The row is written back and forced to checked, which also turns a null check
                    // box into true.
                    itemData.CheckInfo.IsChecked = true;

                    area.SetPosition(posX, posY);
                }

                // The selected row is drawn without its rectangle, and every other row with one.
                if(item == AreaRectList.SelectedItem)
                {
                    area.ClearRectAreaAnyway();
                }
                else
                {
                    area.DrawRectAreaAnyway();
                }
            }
        }
    }
}
