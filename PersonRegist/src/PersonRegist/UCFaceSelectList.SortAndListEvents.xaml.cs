/*
 * Handles the events of the result list view. A column header click sorts the bound rows, a date
 * format change rewrites each row's registration time, and selection, double-click and menu
 * actions are passed on to the control's own events. Sorting and reformatting both replace
 * registerListview.ItemsSource, so whichever runs last decides the order shown. Reformatting
 * rebuilds the rows from DataContext, which drops any sort. The direction flag IsSortAsc is shared
 * by all columns and flips on every sort. Event handlers report errors through
 * ExceptionAfterProc.AfterProc, while the inner helpers wrap them in FaceMatchingException for
 * their caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// ファイル概要：識別結果リスト画面クラス
/// </summary>

namespace PersonRegist
{
    public partial class UCFaceSelectList : ucDateTimeContain
    {
        #region inner method

        #region isArea
        /// <summary>
        /// Runs on a column header click. The header's Tag, not its text, picks the sort key, so a
        /// new sortable column needs its Tag added both to the switch below and to Sort.
        /// </summary>
        private void nameHeader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing or empty list has nothing to sort, so the click ends before the header
                // is read.
                if (registerListview.Items == null)
                {
                    return;
                }
                else if (registerListview.Items != null && registerListview.Items.Count == 0)
                {
                    return;
                }

                // The cast expects sender to be a GridViewColumnHeader with a string Tag; any
                // other sender throws and goes to the catch below.
                string targetHeadderName = (string)((GridViewColumnHeader)sender).Tag;

                // Only the listed Tags pass on to Sort; a header with any other Tag, or none,
                // leaves the list as it is.
                switch (targetHeadderName)
                {
                    case "TimeName":
                    case "Age":
                    case "Sex":
                    case "Remarks":
                    case "Category":
                    case "Threshold":
                    case "Similar":
                        break;

                    default:
                        //ヘッダーがシルバリストに規定されていないときは、処理を行わず正常終了
                        return;
                }
                Sort(targetHeadderName);
            }
            catch (Exception ex)
            {
                // Errors, including the FaceMatchingException thrown by Sort, are reported here.
                // The routed event is then marked handled so it goes no further up the element
                // tree.
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        #endregion

        #region

        /// <summary>
        /// Orders the rows bound to the list by the field for headName and toggles IsSortAsc. When
        /// the flag is true, the rows go in descending order and the flag becomes false; otherwise
        /// they go in ascending order and it becomes true. Example: with the flag true, a click on
        /// Age gives ages 40, 32, 25 and sets the flag to false. A click on Sex then sorts
        /// ascending by gender, because the flag is not reset per column.
        /// </summary>
        private void Sort(string headName)
        {
            try
            {
                // Sorts whatever is bound now, so a later sort reorders the previous result. The
                // cast fails if ItemsSource holds another element type.
                IEnumerable<RefferPersonData> personLst = (IEnumerable<RefferPersonData>)registerListview.ItemsSource;
                IEnumerable<RefferPersonData> sortedListdata;

                if (IsSortAsc)
                {
                    if (headName == "TimeName")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.name);
                    }
                    else if (headName == "Age")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.age);
                    }
                    else if (headName == "Sex")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.gender);
                    }
                    else if (headName == "Remarks")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.remarks);
                    }
                    else if (headName == "Category")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.category);
                    }
                    else if (headName == "Threshold")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.threshold);
                    }
                    else if (headName == "Similar")
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.similar);
                    }
                    else
                    {
                        sortedListdata = personLst.OrderByDescending(p => p.name);
                    }

                    IsSortAsc = false;
                }
                else
                {
                    if (headName == "TimeName")
                    {
                        sortedListdata = personLst.OrderBy(p => p.name);
                    }
                    else if (headName == "Age")
                    {
                        sortedListdata = personLst.OrderBy(p => p.age);
                    }
                    else if (headName == "Sex")
                    {
                        sortedListdata = personLst.OrderBy(p => p.gender);
                    }
                    else if (headName == "Remarks")
                    {
                        sortedListdata = personLst.OrderBy(p => p.remarks);
                    }
                    else if (headName == "Category")
                    {
                        sortedListdata = personLst.OrderBy(p => p.category);
                    }
                    else if (headName == "Threshold")
                    {
                        sortedListdata = personLst.OrderBy(p => p.threshold);
                    }
                    else if (headName == "Similar")
                    {
                        sortedListdata = personLst.OrderBy(p => p.similar);
                    }
                    else
                    {
                        sortedListdata = personLst.OrderBy(p => p.name);
                    }

                    IsSortAsc = true;
                }

                // The assigned sequence is a deferred LINQ query over the previous source; it is
                // evaluated when the view enumerates it.
                registerListview.ItemsSource = sortedListdata;

            }
            catch (Exception ex)
            {
                // Wraps the error so the header click handler can report it.
                throw new FaceMatchingException(ex);
            }
        }
        #endregion

        #region SetDayFormat
        /// <summary>
        /// Because of new, this hides the base method, so the list is only reformatted when the
        /// call goes through a UCFaceSelectList reference. The base call runs first, then the list
        /// is rewritten.
        /// </summary>
        public new void SetDayFormat(int dayType, int timeType)
        {
            base.SetDayFormat(dayType, timeType);
            SetListDateTimeFormat();
        }
        #endregion

        #region SetFormatedDateToList
        private void SetListDateTimeFormat()
        {
            try
            {
                // Reads the rows from DataContext, not ItemsSource, and expects an array. A null
                // DataContext means there are no rows and nothing to do.
                RefferPersonData[] tmpRef = (RefferPersonData[])                    registerListview.DataContext;
                if (tmpRef == null)
                {
                    return;
                }
                foreach (RefferPersonData item in tmpRef)
                {
                    //登録日時と登録時刻の書式変更
                    item.registTime = GetFormatedDate(item.registDateTime, 0);
                }
                // A fresh array is bound so the view rebuilds its rows and shows the new times.
                // The rows return to DataContext order, which undoes any header sort.
                registerListview.ItemsSource = tmpRef.ToArray();
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }
        #endregion

        #region SelectionChanged
        /// <summary>
        /// Passes the selection change on to SelectionChangeEvent subscribers, if there are any.
        /// </summary>
        private void registerListview_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (SelectionChangeEvent != null)
                {
                    SelectionChangeEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        #endregion

        #region doubleClick
        private void registerListview_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                //ポイントされているオブジェクトの取得
                string targetType = e.MouseDevice.Target.ToString();

                // Double-clicks on a column header are left to the header's sort handling instead
                // of starting a search.
                if (targetType.Contains("Header"))
                    return;

                // A search needs a selected row; a double-click on empty space inside the list
                // does nothing.
                if (registerListview.SelectedItem == null)
                    return;

                if (registerListview.Items == null)
                {
                    return;
                }
                else if (registerListview.Items != null && registerListview.Items.Count == 0)
                {
                    return;
                }
                // リスト内から顔検索を実行
                if (MouseDoubleClickOnListEvent != null)
                {
                    MouseDoubleClickOnListEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }

        }

        #endregion

        #region ThisFaceToSearchTarget_Click
        /// <summary>
        /// Raises SelAsFilterMenuOnList for the menu action when the list has rows. Unlike the
        /// double-click, it does not check for a selected item.
        /// </summary>
        private void ThisFaceToSearchTarget_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (registerListview.Items == null)
                {
                    return;
                }
                else if (registerListview.Items != null && registerListview.Items.Count == 0)
                {
                    return;
                }

                //識別メニュー→登録済み顔画像へ追加イベント設定
                if (SelAsFilterMenuOnList != null)
                {
                    SelAsFilterMenuOnList(sender, e);
                }

            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }
        #endregion

        #endregion

    }

}
