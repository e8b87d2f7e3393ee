/*
 * Lets the user mark cells of a 64×64 grid of rectangles as on or off over a heatmap image, and
 * store the result as a named preset. On first load the window writes a JPEG of the current
 * drawing into a work folder, shows it, and deletes the folder. A drag starts on a cell's
 * button-down, which records the start cell and shows a selection frame; mouse moves resize the
 * frame; button-up fills every spanned cell, on for the left button and off for the right. Each
 * cell's Tag holds its state, which the Set button copies into areaDisplayList and the chosen
 * preset before saving the settings.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using static Heatmap.Common.SystemEnum;
using Heatmap.Manager;
using Heatmap.Properties;

namespace Heatmap.UI.SettingControl
{
    /// <summary>
    /// AreaSettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class AreaSettingWindow : Window
    {
        /// <summary>
        /// Applied to AreaNameTextBox.MaxLength in Window_Loaded, so a typed area name is limited
        /// to 16 characters.
        /// </summary>
        private const int AreaNameMaxLength = 16;

        /// <summary>
        /// Stays null until the first Loaded event; Window_Loaded checks for null so its setup runs
        /// only once.
        /// </summary>
        private AppManager app;

        /// <summary>
        /// Grid indices (X = column, Y = row) of the cell where the drag began, not pixel
        /// positions; set on button-down and read by RectSizeChange and SelectRect.
        /// </summary>
        private Point selectStartPoint;
        private Point selectEndPoint;
        /// <summary>
        /// Gates RectSizeChange: button-down sets it On and button-up sets it Off after the last
        /// resize, so frame updates only happen during a drag.
        /// </summary>
        private OnOff Selecting = OnOff.On;
        /// <summary>
        /// Set on button-down and cleared on button-up; the button-up handlers ignore a release
        /// whose press was not seen by this grid.
        /// </summary>
        private bool _areaMouseDownFlag = false;

        //--------------------------------------------------
        // エリア選択状態更新
        //--------------------------------------------------
        private void UpdateSelectState()
        {
            // Copies areaDisplayList into the cell visuals: any value above 0 shows the on colour
            // and stores char 1 in Tag, otherwise off colour and char 0.
            for (var y = 0; y < 64; y++)
            {
                for (var x = 0; x < 64; x++)
                {
                    areaList[y, x].Fill = areaDisplayList[y, x] > 0 ? DisplayOnColor : DisplayOffColor;
                    areaList[y, x].Opacity = 0.25;
                    areaList[y, x].Tag = (char)(areaDisplayList[y, x] > 0 ? 1 : 0);
                }
            }
        }

        //--------------------------------------------------
        // 配列の場所取得
        //--------------------------------------------------
        private Point GetArrayPoint(string name)
        {
            // Linear search over all 4096 cells by element name; if nothing matches, the default
            // Point (0,0) comes back, which is the same as the top-left cell.
            Point point = new Point();
            for (int y = 0; y < 64; y++)
            {
                for (int x = 0; x < 64; x++)
                {
                    if (areaList[y,x].Name == name)
                    {
                        point.Y = y;
                        point.X = x;
                        // This break leaves only the inner loop, so the remaining rows are still
                        // scanned after a match.
                        break;
                    }
                }
            }
            return point;
        }

        //--------------------------------------------------
        // コントロール上の場所取得
        //--------------------------------------------------
        private Point GetControlPoint(Point arrayPoint)
        {
            // Both points are taken in screen coordinates and subtracted, giving the cell's offset
            // inside AreaData, which is what selectRect's Margin needs; PointToScreen throws if an
            // element is not shown on screen.
            var parentPt = AreaData.PointToScreen(new Point(0.0, 0.0));
            var childPt = areaList[(int)arrayPoint.Y, (int)arrayPoint.X].PointToScreen(new Point(0.0, 0.0));
            return new Point(childPt.X - parentPt.X, childPt.Y - parentPt.Y);
        }

        //--------------------------------------------------
        // 複数選択枠サイズ変更
        //--------------------------------------------------
        private void RectSizeChange(Point arrayPoint)
        {
            // After button-up has set Selecting Off, late MouseMove calls leave the frame
            // unchanged.
            if(this.Selecting == OnOff.Off){ return;}

            // Cell [0,0] supplies the size for every cell, so all cells are taken to be the same
            // size.
            var w = areaList[0, 0].ActualWidth;
            var h = areaList[0, 0].ActualHeight;

            Point cSP = GetControlPoint(selectStartPoint);
            Point cAP = GetControlPoint(arrayPoint);

            // Four cases by which side of the start cell the pointer is on. Example: start (5,5),
            // pointer cell (2,3): margin moves to cell (2,3), width (5-2)*w = 3w, height (5-3)*h =
            // 2h.
            if (selectStartPoint.X > arrayPoint.X && selectStartPoint.Y > arrayPoint.Y)
            {
                selectRect.Margin = new Thickness(cAP.X, cAP.Y, 0, 0);
                selectRect.Width = (selectStartPoint.X - arrayPoint.X) * w;
                selectRect.Height = (selectStartPoint.Y - arrayPoint.Y) * h;
            }
            else if (selectStartPoint.X > arrayPoint.X)
            {
                selectRect.Margin = new Thickness(cAP.X, cSP.Y, 0, 0);
                selectRect.Width = (selectStartPoint.X - arrayPoint.X) * w;
                selectRect.Height = (arrayPoint.Y - selectStartPoint.Y) * h;
            }
            else if (selectStartPoint.Y > arrayPoint.Y)
            {
                selectRect.Margin = new Thickness(cSP.X, cAP.Y, 0, 0);
                selectRect.Width = (arrayPoint.X - selectStartPoint.X) * w;
                selectRect.Height = (selectStartPoint.Y - arrayPoint.Y) * h;
            }
            else
            {
                // Pointer at or right of and below the start: the margin set on button-down is
                // kept and the +1 makes the size inclusive; start (2,2) to pointer (4,5) gives 3w
                // by 4h.
                selectRect.Width = (arrayPoint.X - selectStartPoint.X + 1) * w;
                selectRect.Height = (arrayPoint.Y - selectStartPoint.Y + 1) * h;
            }
        }

        //--------------------------------------------------
        // 複数選択枠選択開始点変更
        //--------------------------------------------------
        private void SelectRect(Point start,Point end,OnOff onoff)
        {
            // Sorts the two corners so x1 ≤ x2 and y1 ≤ y2, whichever way the drag went, then
            // makes the upper bounds exclusive for the loops.
            int x1, x2;
            int y1, y2;
            if (start.X < end.X)
            {
                x1 = (int)start.X;
                x2 = (int)end.X;
            }
            else
            {
                x1 = (int)end.X;
                x2 = (int)start.X;
            }
            if (start.Y < end.Y)
            {
                y1 = (int)start.Y;
                y2 = (int)end.Y;
            }
            else
            {
                y1 = (int)end.Y;
                y2 = (int)start.Y;
            }
            var setColor = onoff == OnOff.On ? DisplayOnColor : DisplayOffColor;
            // Incremented so the end row and column are filled too; start (5,1) and end (2,3) fill
            // columns 2–5 and rows 1–3, 12 cells.
            x2++;
            y2++;
            for (var y = y1; y < y2; y++)
            {
                for (var x = x1; x < x2; x++)
                {
                    areaList[y, x].Fill = setColor;
                    areaList[y, x].Opacity = 0.25;
                    // Tag carries the new state as a char and is the value SetButton_Click later
                    // reads back.
                    areaList[y, x].Tag = (char)onoff;
                }
            }
            // The frame is hidden here too, so any caller of SelectRect finishes with the frame
            // gone.
            selectRect.Visibility = Visibility.Hidden;
        }

        //--------------------------------------------------
        // ウィンドウ読み込み時
        //--------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The null check makes the image loading and folder cleanup run on the first
                // Loaded event only.
                if (app == null)
                {
                    app = new AppManager().Instance;
                    var folderName = app.GetWorkFolderPath();
                    // The work folder must exist before GetJpegDrawData writes the JPEG into it.
                    if (!System.IO.Directory.Exists(folderName))
                    {
                        System.IO.Directory.CreateDirectory(folderName);
                    }
                    // Starts as InternalErr so that if the call throws, the image is not loaded.
                    var ret = PsaipResultCode.InternalErr;
                    try
                    {
                        //--------------------------------------------------
                        // JPEG圧縮された描画データを取得する
                        //--------------------------------------------------
                        ret = app.HeatmapOperation.GetJpegDrawData(app.GetWorkJpegFullName());

                    }
                    catch (Exception ex)
                    {
                        app.Log.Write(string.Format("設定ファイル保存失敗;{0}", ex.ToString()));
                        ret = PsaipResultCode.InternalErr;
                    }

                    // Cleared first so that on failure no earlier image stays on screen.
                    ImageCtrl.Source = null;
                    if (ret == PsaipResultCode.Success)
                    {
                        try
                        {
                            //--------------------------------------------------
                            // ビットマップを画面に表示
                            //--------------------------------------------------
                            MemoryStream stream = new MemoryStream(System.IO.File.ReadAllBytes(app.GetWorkJpegFullName()));
                            // The file bytes are read into memory, so the file is not held open
                            // when the folder is deleted below; the WriteableBitmap is built
                            // before the stream is closed.
                            WriteableBitmap writeableImageSource = new WriteableBitmap(BitmapFrame.Create(stream));
                            stream.Close();
                            stream.Dispose();
                            ImageCtrl.Source = writeableImageSource;
                        }
                        catch (Exception ex)
                        {
                            app.Log.Write(String.Format("ビットマップを読み込みエラー\n{0}", ex.ToString()));
                        }
                    }

                    AreaNameTextBox.MaxLength = AreaNameMaxLength;
                    // Recursively removes the whole work folder, including the JPEG just read,
                    // whether or not loading succeeded.
                    System.IO.Directory.Delete(folderName, true);
                }
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("初期化エラー\n{0}", ex.ToString()));
            }
        }
        //--------------------------------------------------
        // ファイル保存
        //--------------------------------------------------
		private void SetButton_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                // An empty name stops the save with an error box before the confirmation dialog is
                // shown.
                if (AreaNameTextBox.Text == string.Empty)
                {
                    MessageBox.Show(Properties.Resources.STR_MSG_025, Properties.Resources.STR_MSG_023, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                    return;
                }
                //確認ダイアログ表示
                if (MessageBox.Show(Properties.Resources.STR_MSG_024, Properties.Resources.STR_MSG_023, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.OK) != MessageBoxResult.OK)
                {
                    return;
                }
                //--------------------------------------------------
                // ローカル変数・カレントフォルダ変数に値を設定
                // ローカル変数をファイルに保存し、カレントフォルダの変数に値を設定
                //--------------------------------------------------
                areaName = AreaNameTextBox.Text;
                for (var y = 0; y < 64; y++)
                {
                    for (var x = 0; x < 64; x++)
                    {
                        int state = areaList[y, x].Tag.ToString() == ((char)OnOff.On).ToString() ? 1 : 0;
                        areaDisplayList[y, x] = (char)state;
                    }
                }

                //--------------------------------------------------
                // プリセット番号によってシステム変数を変える(4つプリセットが作られていることとする)
                //--------------------------------------------------
                if (_presetNumber == 1)
                {
                    app.Setting.heatmap.preset1.Name = areaName;
                    app.Setting.heatmap.preset1.SetDataArray(this.AreaDisplayList);
                }
                if (_presetNumber == 2)
                {
                    app.Setting.heatmap.preset2.Name = areaName;
                    app.Setting.heatmap.preset2.SetDataArray(this.AreaDisplayList);
                }
                if (_presetNumber == 3)
                {
                    app.Setting.heatmap.preset3.Name = areaName;
                    app.Setting.heatmap.preset3.SetDataArray(this.AreaDisplayList);
                }
                if (_presetNumber == 4)
                {
                    app.Setting.heatmap.preset4.Name = areaName;
                    app.Setting.heatmap.preset4.SetDataArray(this.AreaDisplayList);
                }
                // Settings are written only here, so grid edits, including Clear, are lost unless
                // Set is pressed.
                app.SettingSave();
                app.Log.Write(String.Format("エリア設定保存"));
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("エリア設定保存エラー\n{0}", ex.ToString()));
            }

		}

        //--------------------------------------------------
        // ウィンドウを閉じる
        //--------------------------------------------------
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Failures while closing are logged, not rethrown.
                Close();
            }
            catch(Exception ex)
            {
                app.Log.Write(String.Format("ウィンドウクローズエラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // テキスト選択動作
        //--------------------------------------------------
        public void TextBoxGotFocus(object o, RoutedEventArgs e)
        {
            // Selecting all text on focus lets a new area name replace the old one without
            // deleting it first.
            if (!(e.Source is TextBox textBox))  return;
            try
			{            
	            textBox.Focus();
	            textBox.SelectAll();
            }
            catch (Exception ex)
            {
	            app.Log.Write(String.Format("テキスト選択状態変更エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // テキスト選択動作(マウス選択)
        //--------------------------------------------------
        public void TextBoxPreMouseUp(object o, RoutedEventArgs e)
        {
            if (!(e.Source is TextBox textBox)) return;
            try
			{            
	            textBox.Focus();
	            textBox.SelectAll();
	            // Marking the event handled keeps later handlers on the route from receiving it,
	            // so the mouse release does not replace the select-all with a caret.
	            e.Handled = true;
            }
            catch (Exception ex)
            {
	            app.Log.Write(String.Format("テキスト選択状態変更エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // エリア領域選択(第1項左クリック)
        //--------------------------------------------------
        private void AreaRect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // MouseMove is attached only for the length of a drag and removed again on button-up.
            if (!(sender is Rectangle rect))  return;
            rect.MouseMove += AreaRect_MouseMove;
            // Capturing the mouse keeps move and button-up events going to this starting cell even
            // when the pointer is over another cell or outside the grid.
            rect.CaptureMouse();
            _areaMouseDownFlag = true;
            try
            {
                //--------------------------------------------------
                // 枠選択開始場所決定
                //--------------------------------------------------
                selectStartPoint = GetArrayPoint(rect.Name);
                Point cSP = GetControlPoint(this.selectStartPoint);
                // The frame colour tells the two drags apart: the select colour for the left
                // button (fill on), the delete colour for the right.
                selectRect.Stroke = DisplaySelectColor;
                //--------------------------------------------------
                // 複数選択枠更新
                //--------------------------------------------------
                selectRect.Margin = new Thickness(cSP.X, cSP.Y, 0, 0);
                selectRect.Width = areaList[(int)selectStartPoint.Y, (int)selectStartPoint.X].ActualWidth;
                selectRect.Height = areaList[(int)selectStartPoint.Y, (int)selectStartPoint.X].ActualHeight;
                Selecting = OnOff.On;
                selectRect.Visibility = Visibility.Visible;
                Selecting = OnOff.On;
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("選択枠サイズ変更エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // エリア領域選択（第２項右クリック）
        //--------------------------------------------------
        private void AreaRect_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is Rectangle rect))  return;
            // Same sequence as the left-button handler; only the frame colour and the state
            // applied on release differ.
            rect.MouseMove += AreaRect_MouseMove;
            rect.CaptureMouse();
            _areaMouseDownFlag = true;
            try
            {
                //--------------------------------------------------
                // 枠選択開始場所決定
                //--------------------------------------------------
                selectStartPoint = GetArrayPoint(rect.Name);
                Point cSP = GetControlPoint(this.selectStartPoint);
                // The delete colour marks a drag that will switch cells off on release.
                selectRect.Stroke = DisplayDeleteColor;
                //--------------------------------------------------
                // 複数選択枠更新
                //--------------------------------------------------
                selectRect.Margin = new Thickness(cSP.X, cSP.Y, 0, 0);
                selectRect.Width = areaList[(int)selectStartPoint.Y, (int)selectStartPoint.X].ActualWidth;
                selectRect.Height = areaList[(int)selectStartPoint.Y, (int)selectStartPoint.X].ActualHeight;
                Selecting = OnOff.On;
                selectRect.Visibility = Visibility.Visible;
                Selecting = OnOff.On;
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("選択枠サイズ変更エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // マウス移動
        //--------------------------------------------------
        private void AreaRect_MouseMove(object sender, MouseEventArgs e)
        {
	        //--------------------------------------------------
	        // マウス移動位置によって選択枠のサイズを変更する
	        //--------------------------------------------------
            if (!(sender is Rectangle rect))  return;
            // Because the mouse is captured, the sender is the starting cell, so the cell under
            // the pointer has to be found by hit testing AreaData.
            var p = e.GetPosition(AreaData);
            double posX;
            double posY = 0.0;
            // Clamping keeps the hit point inside the grid when the pointer is outside it: x = -20
            // becomes 0 and x past the edge becomes ActualWidth - 0.1, so the edge column is hit.
            posX = Math.Min(AreaData.ActualWidth - 0.1, p.X);
            posX = Math.Max(posX, 0);
            posY = Math.Min(AreaData.ActualHeight - 0.1, p.Y);
            posY = Math.Max(posY, 0);
            HitTestResult result = VisualTreeHelper.HitTest(this.AreaData, new Point(posX, posY));
            try
            {
                // The hit visual is cast to Rectangle; if nothing is hit or the hit is another
                // element type, the exception is logged and the frame stays as it was.
                Point aP = GetArrayPoint(((Rectangle)result.VisualHit).Name);
                RectSizeChange(aP);
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("選択枠サイズ変更エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // 離したときの動作(第１項左クリック)
        //--------------------------------------------------
        private void AreaRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
	        //--------------------------------------------------
	        // on/off区切りマウスを離した動作
	        //--------------------------------------------------
            if (!(sender is Rectangle rect) || !_areaMouseDownFlag)  return;
            // Detaches the move handler and releases capture before the final hit test, ending the
            // drag even if that test fails.
            rect.MouseMove -= AreaRect_MouseMove;
            rect.ReleaseMouseCapture();
            _areaMouseDownFlag = false;
            var p = e.GetPosition(AreaData);
            double posX;
            double posY = 0.0;
            // Same clamping as in AreaRect_MouseMove, so a release outside the grid ends on the
            // nearest edge cell.
            posX = Math.Min(AreaData.ActualWidth - 0.1, p.X);
            posX = Math.Max(posX, 0);
            posY = Math.Min(AreaData.ActualHeight - 0.1, p.Y);
            posY = Math.Max(posY, 0);
            HitTestResult result = VisualTreeHelper.HitTest(AreaData, new Point(posX, posY));
            try
            {
                selectEndPoint = GetArrayPoint(((Rectangle)result.VisualHit).Name);
                // The frame is resized once more while Selecting is still On, then Selecting goes
                // Off so no later move can change it.
                RectSizeChange(selectEndPoint);
                Selecting = OnOff.Off;
                selectRect.Visibility = Visibility.Hidden;
                // Every cell from the start cell to the end cell, both included, is switched on.
                SelectRect(selectStartPoint, selectEndPoint, OnOff.On);
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("選択色設定エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // 離したときの動作(第２項右クリック)
        //--------------------------------------------------
        private void AreaRect_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Mirror of the left-button release; the only difference is that the spanned cells are
            // switched off.
            if (!(sender is Rectangle rect) || !_areaMouseDownFlag)  return;
            rect.MouseMove -= AreaRect_MouseMove;
            rect.ReleaseMouseCapture();
            _areaMouseDownFlag = false;
            var p = e.GetPosition(AreaData);
            double posX;
            double posY = 0.0;
            posX = Math.Min(AreaData.ActualWidth - 0.1, p.X);
            posX = Math.Max(posX, 0);
            posY = Math.Min(AreaData.ActualHeight - 0.1, p.Y);
            posY = Math.Max(posY, 0);
            HitTestResult result = VisualTreeHelper.HitTest(AreaData, new Point(posX, posY));
            try
            {
                selectEndPoint = GetArrayPoint(((Rectangle)result.VisualHit).Name);
                RectSizeChange(selectEndPoint);
                Selecting = OnOff.Off;
                selectRect.Visibility = Visibility.Hidden;
                // Every cell from the start cell to the end cell, both included, is switched off.
                SelectRect(selectStartPoint, selectEndPoint, OnOff.Off);
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("選択色設定エラー\n{0}", ex.ToString()));
            }
        }

        //--------------------------------------------------
        // クリアボタン押下
        //--------------------------------------------------
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is cleared unless the confirmation dialog returns OK.
            try
            {
                //確認ダイアログ表示
                if( MessageBox.Show( Properties.Resources.STR_MSG_027, 
                                     Properties.Resources.STR_MSG_026, 
                                     MessageBoxButton.OKCancel, 
                                     MessageBoxImage.Exclamation,
                                     MessageBoxResult.OK) != MessageBoxResult.OK)
                {
                    return;
                }
            
                app.Log.Write(String.Format("クリアボタン押下"));
                // Only the cell visuals and Tags are reset; opacity, areaDisplayList and the saved
                // presets stay as they are until Set is pressed.
                for (var y = 0; y < 64; y++)
                {
                    for (var x = 0; x < 64; x++)
                    {
                        areaList[y, x].Fill = DisplayOffColor;
                        areaList[y, x].Tag = (char)OnOff.Off;
                    }
                }
            }
            catch (Exception ex)
            {
                app.Log.Write(String.Format("全データクリアエラー\n{0}", ex.ToString()));
            }
        }
    }
}
