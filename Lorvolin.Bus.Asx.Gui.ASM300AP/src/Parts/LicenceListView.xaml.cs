/*
 * Implements a list view of licence entries sorted by clicking column headers. The Tag gives the
 * column; clicking the same header toggles direction, and a new header starts descending. Sorting
 * runs only when ItemsSource is an ObservableCollection of licence view models. The sorted result
 * replaces ItemsSource as a new collection, leaving the original collection's order untouched.
 * SortDirection then shows the arrow on the clicked header and hides the previous one.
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
    /// LicenceListView.xaml の相互作用ロジック
    /// </summary>
    public partial class LicenceListView : ListView
    {
        public LicenceListView()
        {
            InitializeComponent();
        }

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
                _isAscending = false;
            }

            if (clickedHeader.Tag != null)
            {
                // A Tag that is not an integer string makes int.Parse throw.
                int columnNum = int.Parse(clickedHeader.Tag.ToString());
                var tmpItemsSource = this.ItemsSource as ObservableCollection<LicenceListViewItemViewModel>;
                // If the rows were not supplied through such a collection, the click flips
                // _isAscending but sorts nothing and leaves the arrows unchanged.
                if (tmpItemsSource != null)
                {
                    Sort(tmpItemsSource, columnNum, _isAscending);
                    SortDirection(clickedHeader);
                    _lastHeaderClicked = clickedHeader;
                }
            }
        }

        /// <summary>
        /// Each row goes before the first placed row it sorts ahead of, or at the end, so ties keep
        /// their input order. Columns 0 to 2 compare Model, Type and Status; any other number
        /// appends every row and keeps the input order. For example, sorting 1, 3, 2 descending
        /// gives [1], then [3, 1], then 2 passes 3 and lands before 1, giving [3, 2, 1]. Later
        /// clicks sort the new collection assigned at the end.
        /// </summary>
        private void Sort(ObservableCollection<LicenceListViewItemViewModel> source, int columnNum, bool isAscending)
        {
            ObservableCollection<LicenceListViewItemViewModel> tempCollection =
                    new ObservableCollection<LicenceListViewItemViewModel>();

            foreach (LicenceListViewItemViewModel rec in source)
            {
                int index = 0;
                foreach (LicenceListViewItemViewModel rec2 in tempCollection)
                {
                    if (isAscending)
                    {
                        bool nextIsBigger = false;
                        switch (columnNum)
                        {
                            case 0:
                                if (rec.Model.CompareTo(rec2.Model) < 0) nextIsBigger = true;
                                break;
                            case 1:
                                if (rec.Type.CompareTo(rec2.Type) < 0) nextIsBigger = true;
                                break;
                            case 2:
                                if (rec.Status.CompareTo(rec2.Status) < 0) nextIsBigger = true;
                                break;
                        }
                        // This branch increments and continues by itself, so the shared index++
                        // below is reached only by the descending branch.
                        if (!nextIsBigger) { index++; continue; }
                        break;
                    }
                    else
                    {
                        bool nextIsSmaller = false;
                        switch (columnNum)
                        {
                            case 0:
                                if (rec.Model.CompareTo(rec2.Model) > 0) nextIsSmaller = true;
                                break;
                            case 1:
                                if (rec.Type.CompareTo(rec2.Type) > 0) nextIsSmaller = true;
                                break;
                            case 2:
                                if (rec.Status.CompareTo(rec2.Status) > 0) nextIsSmaller = true;
                                break;
                        }

                        if (nextIsSmaller) break;
                    }
                    index++;
                }
                tempCollection.Insert(index, rec);
            }
            //Update sorted collection
            this.ItemsSource = tempCollection;
        }

        /// <summary>
        /// Grows the clicked header's indicator with GoToVisible when its width is 0. It shrinks a
        /// different, previously sorted header's indicator with GoToHidden.
        /// </summary>
        private void SortDirection(GridViewColumnHeader clickedHeader)
        {
            var sortDir = clickedHeader.Template.FindName("SortDirectionIndicator", clickedHeader) as ListSortDirectionIndicator;
            if (sortDir != null)
            {
                if (_isAscending)
                {
                    sortDir.ListSortDirection = ListSortDirection.Ascending;
                }
                else
                {
                    sortDir.ListSortDirection = ListSortDirection.Descending;
                }

                if (sortDir.Width == 0)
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
