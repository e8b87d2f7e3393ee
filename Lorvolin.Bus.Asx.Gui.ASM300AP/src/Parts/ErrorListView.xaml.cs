/*
 * Implements a list view of error entries that the user sorts by clicking column headers.
 * Header_Click reads the column number from the header's Tag. It flips the direction when the same
 * header is clicked again and otherwise starts descending. Sort then rebuilds the rows in order,
 * and SortDirection shows the arrow on the clicked header while hiding the previous one. After a
 * sort the rows live in Items rather than ItemsSource, so the next click copies them back out of
 * Items. A mouse-down on an item is re-raised later as the bubbling ItemMouseDown event.
 */
using MaterialDesignThemes.Wpf;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// ErrorListView.xaml の相互作用ロジック
    /// </summary>
    public partial class ErrorListView : ListView
    {
        public static readonly RoutedEvent ItemMouseDownEvent =
            EventManager.RegisterRoutedEvent("ItemMouseDown", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ErrorListView));

        public event RoutedEventHandler ItemMouseDown
        {
            add { AddHandler(ItemMouseDownEvent, value); }
            remove { RemoveHandler(ItemMouseDownEvent, value); }
        }


        public ErrorListView()
        {
            InitializeComponent();
        }

        protected virtual void OnItemMouseDown()
        {
            RoutedEventArgs args = new RoutedEventArgs(ErrorListView.ItemMouseDownEvent,
                                                          this);
            RaiseEvent(args);
        }

        /// <summary>
        /// This sort state is shared across clicks. _lastHeaderClicked and _prevSorter change only
        /// when a sort actually runs, but _isAscending changes on every header click.
        /// </summary>
        GridViewColumnHeader _lastHeaderClicked = null;
        private ListSortDirectionIndicator _prevSorter = null;
        bool _isAscending = true;
        private void Header_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader clickedHeader = e.OriginalSource as GridViewColumnHeader;
            if (clickedHeader == null)
                return;

            //最後にクリックされた列と同じならリストを逆順にする
            if (clickedHeader == _lastHeaderClicked)
            {
                _isAscending = !_isAscending;
            }
            else
            {
                // A different column starts descending. For example, clicking Date twice gives
                // descending and then ascending, and clicking another column afterwards gives
                // descending again.
                _isAscending = false;
            }

            if (clickedHeader.Tag != null)
            {
                // The Tag must hold an integer string, or int.Parse throws. Values 0 to 3 pick the
                // date, event name, source name and camera name. Any other number never breaks the
                // scan, so every row is appended and the original order is kept.
                int columnNum = int.Parse(clickedHeader.Tag.ToString());
                var tmpItemsSource = this.ItemsSource as ObservableCollection<ErrorListViewItemViewModel>;
                // When the rows were added straight to Items, as they are after any earlier sort,
                // they are copied into a new collection and Items is emptied so Sort can refill
                // it.
                if (tmpItemsSource == null)
                {
                    tmpItemsSource = new ObservableCollection<ErrorListViewItemViewModel>();
                    foreach (ErrorListViewItemViewModel model in this.Items)
                    {
                        tmpItemsSource.Add(model);
                    }
                    this.Items.Clear();
                }

                if (tmpItemsSource != null)
                {
                    Sort(tmpItemsSource, columnNum, _isAscending);
                    SortDirection(clickedHeader);
                    _lastHeaderClicked = clickedHeader;
                }
            }
        }

        private void Item_MouseDown(object sender, RoutedEventArgs e)
        {
            // The event is queued on the dispatcher, so ItemMouseDown is raised only after the
            // current mouse event's handling has returned.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.OnItemMouseDown();
            }));
        }

        /// <summary>
        /// Performs an insertion sort: each row goes before the first placed row it sorts ahead of,
        /// or at the end, so equal keys keep their input order. For example, sorting 3, 1, 2
        /// ascending gives [3], then [1, 3], then 2 passes 1 and lands before 3, giving [1, 2, 3].
        /// </summary>
        private void Sort(ObservableCollection<ErrorListViewItemViewModel> source, int columnNum, bool isAscending)
        {
            ObservableCollection<ErrorListViewItemViewModel> tempCollection =
                    new ObservableCollection<ErrorListViewItemViewModel>();

            foreach (ErrorListViewItemViewModel rec in source)
            {
                int index = 0;
                foreach (ErrorListViewItemViewModel rec2 in tempCollection)
                {
                    if (isAscending)
                    {
                        bool nextIsBigger = false;
                        switch (columnNum)
                        {
                            case 0:
                                if (rec.DateTime.CompareTo(rec2.DateTime) < 0) nextIsBigger = true;
                                break;
                            case 1:
                                if (rec.EventName.CompareTo(rec2.EventName) < 0) nextIsBigger = true;
                                break;
                            case 2:
                                if (rec.SourceName.CompareTo(rec2.SourceName) < 0) nextIsBigger = true;
                                break;
                            case 3:
                                if (rec.CameraName.CompareTo(rec2.CameraName) < 0) nextIsBigger = true;
                                break;                         
                        }
                        if (nextIsBigger) break;
                    }
                    else
                    {
                        bool nextIsSmaller = false;
                        switch (columnNum)
                        {
                            case 0:
                                if (rec.DateTime.CompareTo(rec2.DateTime) > 0) nextIsSmaller = true;
                                break;
                            case 1:
                                if (rec.EventName.CompareTo(rec2.EventName) > 0) nextIsSmaller = true;
                                break;
                            case 2:
                                if (rec.SourceName.CompareTo(rec2.SourceName) > 0) nextIsSmaller = true;
                                break;
                            case 3:
                                if (rec.CameraName.CompareTo(rec2.CameraName) > 0) nextIsSmaller = true;
                                break;                          
                        }

                        if (nextIsSmaller) break;
                    }
                    index++;
                }
                tempCollection.Insert(index, rec);
            }
            //Update sorted collection
            this.ItemsSource = null;
            // Items can be cleared and refilled only because ItemsSource was set to null just
            // before, since WPF forbids changing Items while ItemsSource is in use.
            this.Items.Clear();
            foreach (ErrorListViewItemViewModel rec in tempCollection)
            {
                this.Items.Add(rec);
            }

        }

        /// <summary>
        /// Finds the indicator by name inside the clicked header's template and does nothing if
        /// there is none. An indicator of width 0 is grown with the template's GoToVisible
        /// animation. A different, previously sorted header's indicator is shrunk with GoToHidden.
        /// </summary>
        private void SortDirection(GridViewColumnHeader clickedHeader)
        {
            var sortDir = clickedHeader.Template.FindName("SortDirectionIndicator", clickedHeader) as ListSortDirectionIndicator;
            if (sortDir != null)
            {
                if(_isAscending)
                {
                    sortDir.ListSortDirection = ListSortDirection.Ascending;        
                }
                else
                {
                    sortDir.ListSortDirection = ListSortDirection.Descending;
                }

                if(sortDir.Width == 0)
                {
                    var da = (DoubleAnimationUsingKeyFrames)clickedHeader.Template.Resources["GoToVisible"];
                    sortDir.BeginAnimation(Image.WidthProperty, da);
                }

                if (_prevSorter != null && _prevSorter != sortDir)
                {
                    var da = (DoubleAnimationUsingKeyFrames)clickedHeader.Template.Resources["GoToHidden"];
                    _prevSorter.BeginAnimation(Image.WidthProperty, da);
                }


                _prevSorter = sortDir;
            }
        }
    }

}
