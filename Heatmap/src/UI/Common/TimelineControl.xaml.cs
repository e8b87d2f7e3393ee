/*
 * Shows a horizontal row of TimelineBaseControl cells, one for each entry in DataList.DataList,
 * inside BaseStackPanel, and lets the user pick a time range with a left-button drag or shift that
 * range with a right-button drag. Mouse input comes either from the cells' DataAreaMouse events
 * or, once the mouse is captured on mouse down, from this control's own MouseMove and MouseUp
 * handlers, which find the cell under the pointer by hit testing. Both paths rewrite
 * SelectStartDatetime and SelectEndDatetime, push them into every cell through UpdateBaseControl,
 * and raise OnDataSelectChange when the drag ends. IsSelecting and IsMoveing hold the drag state
 * between mouse down and mouse up. Update needs DataList set and BaseGrid laid out, because cell
 * width comes from BaseGrid.ActualWidth.
 */
using Heatmap.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Heatmap.Manager;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// TimelineControl.xaml の相互作用ロジック
    /// </summary>
    public partial class TimelineControl : UserControl
    {
        /// <summary>
        /// Number of cells that fill the visible width: each cell is BaseGrid.ActualWidth / 26
        /// wide, and ScrollAdjust's offset of 12 cells centres the selection within this span.
        /// </summary>
        private const int DisplayItemCount = 26;

        /// <summary>
        /// Set once in the constructor; supplies SelectType, the scale value used as hours per
        /// cell, and the log that the mouse handlers write to.
        /// </summary>
        private AppManager app;
        /// <summary>
        /// Cells keyed by their StartTime, rebuilt on each Update; two data entries with the same
        /// DispStartDateTime make Add throw.
        /// </summary>
        private Dictionary<DateTime, TimelineBaseControl> ControlList = new Dictionary<DateTime, TimelineBaseControl>();

        /// <summary>開始時刻</summary>
        public DateTime StartTime { get; set; }

        /// <summary>終了時刻</summary>
        public DateTime EndTime { get; set; }

        /// <summary>クリックした時間</summary>
        public DateTime ClickDatetime { get; set; }

        /// <summary>選択中の開始時刻</summary>
        public DateTime SelectStartDatetime { get; set; }

        /// <summary>選択中の終了時刻</summary>
        public DateTime SelectEndDatetime { get; set; }

        /// <summary>マウス移動開始時の時刻</summary>
        public DateTime MoveOrgDatetime { get; set; }

        /// <summary>マウス移動中の時刻</summary>
        public TimeSpan MoveTimeSpan { get; set; }

        /// <summary>表示データ</summary>
        public GraphData DataList { get; set; }

        /// <summary>範囲選択中フラグ</summary>
        private bool IsSelecting;

        /// <summary>画像移動中フラグ</summary>
        private bool IsMoveing;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimelineControl()
        {
            // Must run first so that BaseStackPanel, BaseGrid and BaseScrollView exist before any
            // other member touches them.
            InitializeComponent();

            // アプリマネージャのインスタンスを取得
            if (this.app == null)
            {
                this.app = new AppManager().Instance;
            }

            // クラス初期化
            DataList = new GraphData();

            // 変数初期化
            this.SelectStartDatetime = DateTime.MinValue;
            // MinValue on both ends means nothing is selected; ScrollAdjust and CheckSelectData
            // then treat the range as the single instant MinValue.
            this.SelectEndDatetime = DateTime.MinValue;
        }

        /// <summary>
        /// Raised with the final start and end when a selection or move drag finishes, and also
        /// when a move event finds the drag button already released.
        /// </summary>
        public delegate void DataSelectChangeEventHandler(object sender, DataSelectChangeEventArgs e);
        public event DataSelectChangeEventHandler OnDataSelectChange;

        /// <summary>
        /// 全てのベースコントロールの選択範囲を更新する
        /// </summary>
        private void UpdateBaseControl()
        {
            // ベースコントロールを更新
            DateTime saveDateTime = DateTime.MinValue;
            // Each cell gets the same range and redraws; the value returned by one cell's Update
            // is passed to the next one, the same chaining that Update uses when building the row.
            foreach (var key in ControlList.Values)
            {
                key.SelectStartDatetime = this.SelectStartDatetime;
                key.SelectEndDatetime = this.SelectEndDatetime;

                saveDateTime = key.Update(saveDateTime);
            }
        }

        /// <summary>
        /// 選択中の計測データが変更されたら、イベントを伝える
        /// </summary>
        private void ExecuteDataSelectChangeEvent()
        {
            // With no subscribers nothing is sent, but the selection fields keep their new values.
            if (this.OnDataSelectChange != null)
            {
                DataSelectChangeEventArgs args = new DataSelectChangeEventArgs();
                args.SelectStartDatetime = this.SelectStartDatetime;
                args.SelectEndDatetime = this.SelectEndDatetime;
                this.OnDataSelectChange(this, args);
            }
        }

        /// <summary>
        /// 指定された時刻が選択範囲であるかの判定を行う
        /// 複写して移動するのに必要
        /// </summary>
        /// <param name="checkDatetime"></param>
        /// <returns></returns>
        private bool CheckSelectData(DateTime checkDatetime)
        {
            bool result = false;

            // Both ends are inclusive: for a range 10:00 to 10:59:59, 10:59:59 counts as selected
            // and 11:00 does not.
            if (this.SelectStartDatetime <= checkDatetime && checkDatetime <= this.SelectEndDatetime)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// マウスカーソルの表示位置から対象となるベースコントロールを取得する
        /// </summary>
        /// <returns></returns>
        private TimelineBaseControl GetBaseControl()
        {
            // Stays null when the hit test finds nothing or lands on something other than a Grid.
            TimelineBaseControl result = null;

            // マウス座標を取得
            Point mousePoint = Mouse.GetPosition(this.BaseStackPanel);

            // スタックパネルの描画開始座標を取得
            Point drawPoint = this.BaseStackPanel.PointToScreen(new Point(0, 0));

            // 範囲外にマウスがある場合は、丸める
            if (mousePoint.X < 0)
            {
                // Clamping keeps the hit test inside the row while a captured drag goes past
                // either edge, so the first or last cell is picked.
                mousePoint.X = 0;
            }
            else if (mousePoint.X > this.BaseStackPanel.ActualWidth)
            {
                mousePoint.X = this.BaseStackPanel.ActualWidth;
            }

            // Y is fixed inside the row so that only the horizontal position decides the cell,
            // even when the pointer has left the row vertically.
            mousePoint.Y = 32;

            // 表示位置から対象のコントロールを取得する
            HitTestResult hit = VisualTreeHelper.HitTest(this.BaseStackPanel, mousePoint);
            // Only a Grid whose Tag holds its owning cell counts; a Tag of another type throws
            // InvalidCastException, which the calling handlers catch and log.
            if (null != hit &&
                hit.VisualHit.GetType() == typeof(Grid))
            {
                result = (TimelineBaseControl)((Grid)hit.VisualHit).Tag;
            }

            return result;
        }

        /// <summary>
        /// 選択範囲に合わせてスクロール位置を調整する
        /// </summary>
        private void ScrollAdjust()
        {
            // 開始時刻を求める
            if (this.SelectStartDatetime < this.StartTime)
            {
                // Covers the empty selection too, because MinValue lies before any later
                // StartTime, and then the scroll position is left unchanged.
                return;
            }

            // 記録間隔
            var dispWidth = this.app.GetSelectScallValue();

            // 選択中の時間を記録間隔で分割
            var selectHours = this.SelectEndDatetime.AddSeconds(1) - this.SelectStartDatetime;
            // Number of cells the selection spans, at least 1; with a scale of 1 hour, 10:00 to
            // 11:59:59 plus one second is 2 hours, so 2 cells.
            var selectCount = (int)Math.Max(selectHours.TotalHours / dispWidth, 1);

            // 表示数が26で割り切れないので苦肉の策
            double wd = BaseGrid.ActualWidth / DisplayItemCount;

            // 表示済みの項目数を取得
            var baseHours = this.SelectStartDatetime - this.StartTime;
            // Index of the leftmost visible cell: first selected cell, minus 12, plus half the
            // span. Example with StartTime 00:00, scale 1, selection 14:00 to 15:59:59: 14 - 12 +
            // 1 = 3, so cells 3 to 28 show and the selection sits at view positions 11 and 12.
            // Near the start of the data the value goes negative.
            var baseTime = 0;

            if (selectCount % 2 == 0) // 偶数の場合
            {
                baseTime = (int)(baseHours.TotalHours / dispWidth) - 12 + (selectCount / 2);
            }
            else // 奇数の場合
            {
                baseTime = (int)(baseHours.TotalHours / dispWidth) - 12 + selectCount / 2;
            }

            // Pixel offset equals cells times cell width, which holds only because Update gives
            // every cell the same width wd.
            var ofsH = baseTime * wd;

            this.BaseScrollView.ScrollToHorizontalOffset(ofsH);
        }

        /// <summary>
        /// コントロールを表示する
        /// 前に表示していたコントロールから表示を行うと、他の画面が見えて動作が非常に重くなるので、
        /// 表示前に毎回データを削除する
        /// </summary>
        public void Update(bool scrollAdjust)
        {
            // コントロールを全て削除
            this.BaseStackPanel.Children.Clear();
            // Panel and dictionary are cleared together so that ControlList holds exactly the
            // cells on screen.
            this.ControlList.Clear();

            // 表示数が26で割り切れないので苦肉の策
            double wd = BaseGrid.ActualWidth / DisplayItemCount;

            // DataList must not be null here, as it is after ClearData, or the loop throws; this
            // method has no try block.
            DateTime saveDateTime = DateTime.MinValue;
            // One cell per data entry, added left to right in list order.
            for (int i = 0; i < this.DataList.DataList.Count; i++)
            {
                TimelineBaseControl tmp = new TimelineBaseControl();
                // Before layout BaseGrid.ActualWidth is 0, which gives zero-width cells and a zero
                // scroll offset.
                tmp.Width = wd;
                tmp.SelectType = this.app.SelectType;
                tmp.StartTime = this.DataList.DataList[i].DispStartDateTime;
                tmp.EndTime = this.DataList.DataList[i].DispEndDateTime;
                tmp.SelectStartDatetime = this.SelectStartDatetime;
                tmp.SelectEndDatetime = this.SelectEndDatetime;
                tmp.DataList = this.DataList;
                // Handlers are wired only on the new cells; the old ones are dropped when the
                // panel is cleared.
                tmp.OnDataAreaMouseUp += this.BaseControlMouseUp;
                tmp.OnDataAreaMouseDown += this.BaseControlMouseDown;
                tmp.OnDataAreaMouseMove += this.BaseControlMouseMove;
                // The value carried from the previous cell goes in, and this cell's returned value
                // is passed on to the next cell.
                saveDateTime = tmp.Update(saveDateTime);

                this.BaseStackPanel.Children.Add(tmp);
                this.ControlList.Add(tmp.StartTime, tmp);
            }

            // スクロールバーを移動する
            if (scrollAdjust == true)
            {
                // Runs after all cells are added so that the offset matches the new row.
                this.ScrollAdjust();
            }
        }

        /// <summary>
        /// 表示データと時刻をクリアする
        /// </summary>
        public void ClearData()
        {
            StartTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
            SelectStartDatetime = DateTime.MinValue;
            SelectEndDatetime = DateTime.MinValue;
            MoveOrgDatetime = DateTime.MinValue;
            // Both move fields are reset to their minimum, the same values BaseControlMouseUp and
            // UserControl_MouseUp leave behind.
            MoveTimeSpan = TimeSpan.MinValue;
            // Update must not run until DataList is assigned again.
            this.DataList = null;
        }

        /// <summary>
        /// ベースコントロールのマウスアップ時の処理です
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void BaseControlMouseUp(object sender, DataAreaMouseUpDownEventArgs e)
        {
            try
            {
                // Wait cursor during the finishing work; the finally block puts the default back
                // even when an exception is logged.
                this.Cursor = Cursors.Wait;
                TimelineBaseControl baseControl = sender as TimelineBaseControl;
                if (null != baseControl)
                {
                    // A selection drag ends only on a left-button release; releasing another
                    // button keeps it going.
                    if (this.IsSelecting == true) // 範囲選択中の場合
                    {
                        // マウスの左クリックの場合
                        if (e.args.ChangedButton == MouseButton.Left)
                        {
                            // ベースコントロールを更新
                            baseControl.SelectStartDatetime = this.SelectStartDatetime;
                            baseControl.SelectEndDatetime = this.SelectEndDatetime;
                            // The finished cell is redrawn alone, with DateTime.MaxValue as the
                            // carried value instead of a value from the chain.
                            baseControl.Update(DateTime.MaxValue);

                            // 記録時間の始終を調整する
                            this.IsSelecting = false;
                            // The flag is cleared before the event is raised, so handlers already
                            // see the drag as finished.
                            this.ExecuteDataSelectChangeEvent();
                        }
                    }
                    else if (this.IsMoveing == true) // 画像移動中の場合
                    {
                        // マウスの右クリックの場合
                        if (e.args.ChangedButton == MouseButton.Right)
                        {
                            // 移動元と移動先が異なる場合は処理をする
                            if (this.MoveOrgDatetime != e.SelectDatetime)
                            {
                                // 移動量を求める
                                TimeSpan alloc = e.SelectDatetime - this.MoveOrgDatetime;

                                // ベースコントロールを更新
                                this.SelectStartDatetime = this.SelectStartDatetime.Add(alloc);
                                this.SelectEndDatetime = this.SelectEndDatetime.Add(alloc);

                                // ベースコントロールを更新
                                this.UpdateBaseControl();
                            }

                            // 場合分けの変数を初期化
                            this.IsMoveing = false;
                            // Move state goes back to its idle values, and the event is raised
                            // even when the range did not change.
                            this.MoveOrgDatetime = DateTime.MinValue;
                            this.MoveTimeSpan = TimeSpan.MinValue;
                            this.ExecuteDataSelectChangeEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("ベースコントロールマウスアップ処理エラー {0}", ex.ToString()));
            }
            finally
            {
                this.Cursor = null;
                // Flushes pending dispatcher work so that the cursor change and cell redraws show
                // before the handler returns.
                this.DoEvents();
            }
        }

        /// <summary>
        /// ベースコントロールのマウスダウン時の処理です
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void BaseControlMouseDown(object sender, DataAreaMouseUpDownEventArgs e)
        {
            try
            {
                if (sender is TimelineBaseControl)
                {
                    // マウスの左クリックの場合
                    if (e.args.ChangedButton == MouseButton.Left)
                    {
                        // クリック日時を保存
                        this.ClickDatetime = e.SelectDatetime;

                        // 選択している列をマークする
                        this.SelectStartDatetime = e.SelectDatetime;
                        // The end comes from the entry whose display start matches the clicked
                        // cell; if none matches, the previous end is kept.
                        for (int i = 0; i < this.DataList.DataList.Count; i++)
                        {
                            if (this.SelectStartDatetime == this.DataList.DataList[i].DispStartDateTime)
                            {
                                this.SelectEndDatetime = this.DataList.DataList[i].DispEndDateTime;
                                break;
                            }
                        }
                        // ベースコントロールを更新
                        this.UpdateBaseControl();
                        // Set after the cells are redrawn, so the following move events extend
                        // this range.
                        this.IsSelecting = true;
                    }
                    else if (this.CheckSelectData(e.SelectDatetime) == true) // 選択範囲内でマウスの右クリックの場合
                    {
                        // マウスの移動元の時刻を保存
                        this.MoveOrgDatetime = e.SelectDatetime;
                        // Offset of the grab point from the range start.
                        this.MoveTimeSpan = this.MoveOrgDatetime - this.SelectStartDatetime;
                        this.IsMoveing = true;
                    }
                }

                // マウスキャプチャ開始
                this.CaptureMouse();
                this.Focus();
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("ベースコントロールマウスダウン処理エラー {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// ベースコントロールのマウスムーブ時の処理です
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void BaseControlMouseMove(object sender, DataAreaMouseMoveEventArgs e)
        {
            try
            {
                if (sender is TimelineBaseControl)
                {
                    if (this.IsSelecting == true)
                    {
                        // 左クリックがはずれていた場合
                        if (e.args.LeftButton == MouseButtonState.Released)
                        {
                            //記録時間の始終を調整する
                            this.IsSelecting = false;
                            this.ExecuteDataSelectChangeEvent();
                        }
                        else
                        {
                            DateTime OrgStartDatetime = this.SelectStartDatetime;
                            DateTime OrgEndDatetime = this.SelectEndDatetime;
                            // Fallback end, one scale step after the cell start, used when no data
                            // entry starts at this cell.
                            DateTime EndDatetime = e.SelectDatetime.AddHours(this.app.GetSelectScallValue());

                            // 選択している列をマークする
                            for (int i = 0; i < this.DataList.DataList.Count; i++)
                            {
                                if (e.SelectDatetime == this.DataList.DataList[i].DispStartDateTime)
                                {
                                    EndDatetime = this.DataList.DataList[i].DispEndDateTime;
                                    break;
                                }
                            }

                            // 選択移動による範囲指定なので、クリックした時刻と現在の時刻を比較する
                            if (this.SelectStartDatetime >= e.SelectDatetime)
                            {
                                this.SelectStartDatetime = e.SelectDatetime;

                                // クリックと表示が左端の場合
                                if (this.ClickDatetime == e.SelectDatetime)
                                {
                                    this.SelectEndDatetime = EndDatetime;
                                }
                            }
                            else if (this.ClickDatetime < e.SelectDatetime)
                            {
                                this.SelectEndDatetime = EndDatetime;
                            }
                            else
                            {
                                this.SelectStartDatetime = e.SelectDatetime;
                            }

                            //値が変化していたら更新
                            if (OrgStartDatetime != this.SelectStartDatetime || OrgEndDatetime != this.SelectEndDatetime)
                            {
                                // Console trace of the new range for debugging.
                                System.Console.WriteLine(string.Format("ムーブ 開始時刻={0}、終了時刻={1}", this.SelectStartDatetime, this.SelectEndDatetime));
                                this.UpdateBaseControl();
                            }
                        }
                    }
                    else if (this.IsMoveing == true)
                    {
                        // 右クリックがはずれていた場合
                        if (e.args.RightButton == MouseButtonState.Released)
                        {
                            //記録時間の始終を調整する
                            this.IsMoveing = false;
                            // Releasing the right button ends the move drag here without the reset
                            // of MoveOrgDatetime and MoveTimeSpan that mouse up does.
                            this.ExecuteDataSelectChangeEvent();
                        }
                        else if (this.MoveOrgDatetime != e.SelectDatetime)
                        {
                            // 移動量を求める
                            TimeSpan alloc = e.SelectDatetime - this.MoveOrgDatetime;

                            // ベースコントロールを更新
                            this.SelectStartDatetime = this.SelectStartDatetime.Add(alloc);
                            this.SelectEndDatetime = this.SelectEndDatetime.Add(alloc);
                            this.MoveOrgDatetime = e.SelectDatetime;
                            // Start and grab point move by the same amount, so this offset stays
                            // what it was at mouse down.
                            this.MoveTimeSpan = this.MoveOrgDatetime - this.SelectStartDatetime;

                            // ベースコントロールを更新
                            this.UpdateBaseControl();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("ベースコントロールマウスムーブ処理エラー {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// ユーザーコントロールのマウスムーブ処理です
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Reached while the mouse is captured, including when the pointer is off the cells;
            // the cell is found from the pointer's X through GetBaseControl.
            try
            {
                if (this.IsSelecting == true) // 範囲選択中の場合
                {
                    // 左クリックがはずれていた場合
                    if (e.LeftButton == MouseButtonState.Released)
                    {
                        // 記録時間の始終を調整する
                        this.IsSelecting = false;
                        this.ExecuteDataSelectChangeEvent();
                    }
                    else
                    {
                        // 記録時間の始終を調整する
                        DateTime OrgStartDatetime = this.SelectStartDatetime;
                        DateTime OrgEndDatetime = this.SelectEndDatetime;
                        // A null result, with no cell under the pointer, skips this move and keeps
                        // the range as it is.
                        TimelineBaseControl baseControl = this.GetBaseControl();
                        if (null != baseControl)
                        {
                            DateTime StartDatetime = baseControl.StartTime;
                            // Fallback end used when no data entry starts at this cell.
                            DateTime EndDatetime = StartDatetime.AddHours(this.app.GetSelectScallValue());

                            // 選択している列をマークする
                            for (int i = 0; i < this.DataList.DataList.Count; i++)
                            {
                                if (StartDatetime == this.DataList.DataList[i].DispStartDateTime)
                                {
                                    EndDatetime = this.DataList.DataList[i].DispEndDateTime;
                                    break;
                                }
                            }

                            // 選択移動による範囲指定なので、クリックした時刻と現在の時刻を比較する
                            if (this.SelectStartDatetime >= StartDatetime)
                            {
                                // 開始時刻を現在のコントロール
                                this.SelectStartDatetime = StartDatetime;

                                // クリックとベースコントロールが一致する場合
                                if (this.ClickDatetime == StartDatetime)
                                {
                                    this.SelectEndDatetime = EndDatetime;
                                }
                            }
                            else if (this.ClickDatetime < StartDatetime)
                            {
                                this.SelectEndDatetime = EndDatetime;
                            }
                            else
                            {
                                this.SelectStartDatetime = StartDatetime;
                            }

                            //値が変化していたら更新
                            if (OrgStartDatetime != this.SelectStartDatetime || OrgEndDatetime != this.SelectEndDatetime)
                            {
                                System.Console.WriteLine(string.Format("ムーブ 開始時刻={0}、終了時刻={1}", this.SelectStartDatetime, this.SelectEndDatetime));

                                // ベースコントロールを更新
                                this.UpdateBaseControl();
                            }
                        }
                    }
                }
                else if (this.IsMoveing == true) // 画像移動中の場合
                {
                    // 右クリックがはずれていた場合
                    if (e.RightButton == MouseButtonState.Released)
                    {
                        // 記録時間の始終を調整する
                        this.IsMoveing = false;
                        this.ExecuteDataSelectChangeEvent();
                    }
                    else
                    {
                        // The cell under the pointer's X stands in for the drop time; with no cell
                        // found, the range stays where it is.
                        TimelineBaseControl baseControl = this.GetBaseControl();
                        if (null != baseControl)
                        {
                            DateTime StartDatetime = baseControl.StartTime;
                            if (this.MoveOrgDatetime != StartDatetime)
                            {
                                // 移動量を求める
                                TimeSpan alloc = StartDatetime - this.MoveOrgDatetime;

                                // ベースコントロールを更新
                                this.SelectStartDatetime = this.SelectStartDatetime.Add(alloc);
                                this.SelectEndDatetime = this.SelectEndDatetime.Add(alloc);
                                this.MoveOrgDatetime = StartDatetime;
                                // Start and grab point move together, so this offset keeps its
                                // value from mouse down.
                                this.MoveTimeSpan = this.MoveOrgDatetime - this.SelectStartDatetime;

                                // ベースコントロールを更新
                                this.UpdateBaseControl();
                            }
                        }
                    }
                }

                // マウスカーソルの表示位置を取得する
                Point p = e.GetPosition(this.BaseScrollView);

                // 画面端までスクロールしたら自動でスクロールさせる
                if (this.BaseScrollView.ActualWidth < p.X)
                {
                    // Each move event past an edge scrolls one line, so holding the pointer still
                    // outside stops the scrolling.
                    this.BaseScrollView.LineRight();
                }
                else if (p.X < 0)
                {
                    this.BaseScrollView.LineLeft();
                }
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("ベースコントロールマウスムーブ処理エラー {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// ユーザーコントロールのマウスアップ時の処理です
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントデータ</param>
        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Wait cursor while the drag finishes; the finally block restores it.
                this.Cursor = Cursors.Wait;

                if (this.IsSelecting == true) // 範囲選択中の場合
                {
                    // マウスの左クリックの場合
                    if (e.ChangedButton == MouseButton.Left)
                    {
                        // ベースコントロールを更新
                        TimelineBaseControl baseControl = this.GetBaseControl();
                        if (null != baseControl)
                        {
                            baseControl.SelectStartDatetime = this.SelectStartDatetime;
                            baseControl.SelectEndDatetime = this.SelectEndDatetime;
                            baseControl.Update(DateTime.MaxValue);
                        }

                        // 記録時間の始終を調整する
                        this.IsSelecting = false;
                        this.ExecuteDataSelectChangeEvent();
                    }
                }
                else if (this.IsMoveing == true) // 画像移動中の場合
                {
                    // マウスの右クリックの場合
                    if (e.ChangedButton == MouseButton.Right)
                    {
                        // 移動元と移動先が異なる場合は処理をする
                        TimelineBaseControl baseControl = this.GetBaseControl();
                        if (null != baseControl)
                        {
                            DateTime StartDatetime = baseControl.StartTime;
                            if (this.MoveOrgDatetime != StartDatetime)
                            {
                                // 移動量を求める
                                TimeSpan alloc = StartDatetime - this.MoveOrgDatetime;

                                // ベースコントロールを更新
                                this.SelectStartDatetime = this.SelectStartDatetime.Add(alloc);
                                this.SelectEndDatetime = this.SelectEndDatetime.Add(alloc);

                                // ベースコントロールを更新
                                this.UpdateBaseControl();
                            }
                        }

                        // 場合分けの変数を初期化
                        this.IsMoveing = false;
                        // Move state goes back to its idle values before the event is raised.
                        this.MoveOrgDatetime = DateTime.MinValue;
                        this.MoveTimeSpan = TimeSpan.MinValue;
                        this.ExecuteDataSelectChangeEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                this.app.Log.Write(string.Format("ベースコントロールマウスアップ処理エラー {0}", ex.ToString()));
            }
            finally
            {
                // Released in finally so that capture taken in BaseControlMouseDown always ends on
                // button release, whatever the drag state was.
                this.ReleaseMouseCapture();
                this.Cursor = null;
                this.DoEvents();
            }
        }

        /// <summary>
        /// DoEventsに相当する何か / プログレスバーが着色されない問題の解消
        /// </summary>
        private void DoEvents()
        {
            // Nested frame that keeps running dispatcher work until the callback below clears
            // Continue.
            DispatcherFrame frame = new DispatcherFrame();
            var callback = new DispatcherOperationCallback(obj =>
            {
                ((DispatcherFrame)obj).Continue = false;
                // Clearing Continue ends the nested frame, so PushFrame returns.
                return null;
            });
            // Background priority runs after queued input and render work, so everything queued
            // before it is processed first.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            // Blocks here, pumping messages, until that callback has run.
            Dispatcher.PushFrame(frame);
        }
    }
}
