/*
 * Handles the search and add buttons of the POS list control. The search click checks the date
 * range and each condition row the user built, and turns each row into a
 * POSSearchConditionItemModel keyed by a resource name. It then runs the query through a modal
 * DialogControl. Each failing row is painted red, and if any row or the date range fails, the
 * whole search is dropped; rows that pass get their default color back. A successful result goes
 * to SetSearchResult, which updates the 1000-row page counters and the previous/next buttons and
 * stores the conditions in _lastSCList. The add click records the list's current selection, clears
 * it and then reuses UpdateButton_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Data;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using System.Windows.Input;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Documents;
using Lorvolin.Bus.Asx.Logic;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Search button click process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The entry log is written before the try block, so it appears even when a later step
            // throws.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click()");
            // Everything after this point runs inside the try, so the finally block restores the
            // arrow cursor on every exit, including the early returns after validation and any
            // caught exception.
            try
            {
                //Search title area color default
                SearchTitleGrid.Background = new System.Windows.Media.SolidColorBrush(DEFAULT_SEARCH_TITLE_COLOR);

                // isInvalid collects failures from any condition row and isTimeInvalid only from
                // the date range. Both are tested together after the loop, so every row is checked
                // and colored before the search is abandoned.
                bool isInvalid = false;
                bool isTimeInvalid = false;
                // new search parameter list.
                List<POSSearchConditionItemModel> lstSearchCondition = new List<POSSearchConditionItemModel>();

                // The wait cursor set here is undone only in the finally block at the end of the
                // method.
                this.Cursor = System.Windows.Input.Cursors.Wait;
                //Event Date From, To check
                DateTimeOffset from, to;
                // dTime supplies both ends of the event date range through out parameters; nothing
                // here checks them until the comparison below.
                dTime.GetDateTimeOffset(out from, out to);

                // The start and end time items are always the first two entries of the list, and
                // they are added before the range is checked. If the range turns out invalid, the
                // whole list is dropped by the early return after the loop.
                POSSearchConditionItemModel ScItemModel_start = new POSSearchConditionItemModel();
                ScItemModel_start.MainItem = "POS_SEARCH_CONDITION_START_TIME";
                ScItemModel_start.Value = from;
                lstSearchCondition.Add(ScItemModel_start);

                POSSearchConditionItemModel ScItemModel_end = new POSSearchConditionItemModel();
                ScItemModel_end.MainItem = "POS_SEARCH_CONDITION_END_TIME";
                ScItemModel_end.Value = to;
                lstSearchCondition.Add(ScItemModel_end);

                // Only an end strictly before the start is rejected, so equal from and to values
                // pass. On failure the date area turns red. Otherwise it is set back to the fixed
                // ARGB 255,81,81,81 color, so a corrected range clears an earlier red mark.
                if (to < from)
                {
                    dTime.SetEventDateColor(System.Windows.Media.Colors.Red);
                    isTimeInvalid = true;
                }
                else
                {
                    dTime.SetEventDateColor(
                        System.Windows.Media.Color.FromArgb(255, 81, 81, 81));
                }
                // action for search condition.
                List<SearchConditionControl.SearchConditionItem> condList = this.SearchConditionItemList.GetSeachCondtion();

                // Each row from the condition panel produces exactly one model. That model is
                // appended to lstSearchCondition after the two time items, in the panel's order,
                // whether or not the row is valid.
                foreach (SearchConditionControl.SearchConditionItem cond in condList)
                {
                    // isConverted becomes true whenever this row fails a check. It only decides
                    // whether the row's color is reset to the default at the end of the loop body.
                    bool isConverted = false;
                    POSSearchConditionItemModel condToSend = new POSSearchConditionItemModel();

                    // mainitem set.
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Search Condition Item = " + condToSend.MainItem);
                    // The row's displayed TargetValue is compared with the localized text of each
                    // known key from _mainRM, and the key name itself, not the displayed text, is
                    // stored as MainItem. Example: a row showing the text of
                    // POS_SEARCH_CONDITION_AMOUNT gets MainItem "POS_SEARCH_CONDITION_AMOUNT".
                    // Matching therefore depends on the resource culture that _mainRM resolves.
                    if (_mainRM.GetString("POS_SEARCH_CONDITION_ALL_TRANSACTIONS") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_ALL_AMOUNT") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_ALL_AMOUNT";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_CODE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_PRODUCT_CODE";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_OPERATOR_ID") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_OPERATOR_ID";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_OPERATOR_NAME") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_OPERATOR_NAME";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_TERMINAL") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_TERMINAL";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_ID") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_ID";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CUSTOMER_ID") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CUSTOMER_ID";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_ID";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_AMOUNT") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_AMOUNT";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_TENDER_TYPE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_TENDER_TYPE";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_TYPE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CASH") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CASH";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CREDIT_CARD") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CREDIT_CARD";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CHEQUE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CHEQUE";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_EFTPOS") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_EFTPOS";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_GIFT_CARD") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_GIFT_CARD";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_INCOME_SUPPORT") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_INCOME_SUPPORT";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CLUB_CARD") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CLUB_CARD";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_SUSPEND") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_SUSPEND";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_PRICE_INQUIRY") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_PRICE_INQUIRY";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_VOID") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_VOID";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_STAFF_PURCHASE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_STAFF_PURCHASE";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_TRAINING") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_TRAINING";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_REFUND") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_REFUND";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_SIGN_ON") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_SIGN_ON";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_SIGN_OFF") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_SIGN_OFF";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CANCELED_ORDER") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CANCELED_ORDER";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_PURCHASE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_PURCHASE";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_CASH_OUT") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_CASH_OUT";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_AGE_RESTRICTION") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_AGE_RESTRICTION";
                    }
                    else if (_mainRM.GetString("POS_SEARCH_CONDITION_NOTE") == cond.TargetValue)
                    {
                        condToSend.MainItem = "POS_SEARCH_CONDITION_NOTE";
                    }
                    else
                    {
                        // No key's text matched, so the row is marked invalid and red. MainItem
                        // keeps whatever value a new POSSearchConditionItemModel has, and the
                        // type-specific checks below still run for this row.
                        isInvalid = true;
                        isConverted = true;
                        cond.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    }

                    // convert key setting.
                    if (cond.NowType != null)
                    {
                        // For string rows, CheckSearchConditionString receives the key and the
                        // text by ref. A return of 0 means accepted, and the possibly adjusted
                        // text becomes Value. Any other code is a rejection.
                        if (cond.NowType == typeof(string))
                        {
                            string text = cond.StringValue;
                            int ret = CheckSearchConditionString(condToSend.MainItem, ref text);

                            if (ret == 0)
                            {
                                condToSend.Value = text;
                            }
                            else
                            {
                                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() String Err : " + condToSend.MainItem + " : " + cond.StringValue);
                                isInvalid = true;
                                isConverted = true;

                                // Both groups of codes, 2 to 4 and 1, 5, 6, paint the row red. For
                                // any other nonzero code no color is set here. Because isConverted
                                // is already true, such a row also skips the reset below and keeps
                                // whatever color it had before this click.
                                switch (ret)
                                {
                                    case 2:
                                    case 3:
                                    case 4:
                                        cond.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                        break;
                                    case 1:
                                    case 5:
                                    case 6:
                                        cond.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if ((cond.NowType == typeof(long)) || (cond.NowType == typeof(decimal)))
                        {
                            //compare text set for all Basho
                            if (cond.ConditionValue == EQUAL)
                            {
                                // ConditionValue is compared with the control's EQUAL through
                                // NOT_EQUAL values in turn. If it matches none of them, SubItem is
                                // left as the model created it and no error is raised for that.
                                condToSend.SubItem = SearchType.EQUAL;
                            }
                            else if (cond.ConditionValue == GREATER)
                            {
                                condToSend.SubItem = SearchType.GREATER;
                            }
                            else if (cond.ConditionValue == GREATER_EQUAL)
                            {
                                condToSend.SubItem = SearchType.GREATER_EQUAL;
                            }
                            else if (cond.ConditionValue == LESS)
                            {
                                condToSend.SubItem = SearchType.LESS;
                            }
                            else if (cond.ConditionValue == LESS_EQUAL)
                            {
                                condToSend.SubItem = SearchType.LESS_EQUAL;
                            }
                            else if (cond.ConditionValue == NOT_EQUAL)
                            {
                                condToSend.SubItem = SearchType.NOT_EQUAL;
                            }

                            // value convert to long
                            if (cond.NowType == typeof(long))
                            {
                                long ret;
                                // NumberStyles.Any with the invariant culture accepts surrounding
                                // spaces, a sign and comma group separators, so "1,000" parses to
                                // 1000. A value with a nonzero fraction, such as "12.5", fails for
                                // a long and marks the row red.
                                if (Int64.TryParse(cond.NumericValue, NumberStyles.Any, CultureInfo.InvariantCulture, out ret))
                                {
                                    condToSend.Value = ret;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Int Parse Err : " + condToSend.MainItem + " : " + cond.NumericValue);
                                    isInvalid = true;
                                    isConverted = true;
                                    cond.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                }
                            }
                            // value convert to decimal
                            else if (cond.NowType == typeof(decimal))
                            {
                                decimal ret;
                                //dot convert
                                string pos_pt = cond.NumericValue.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                                if (decimal.TryParse(pos_pt, NumberStyles.Any, CultureInfo.InvariantCulture, out ret))
                                {
                                    condToSend.Value = ret;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Decimal Parse Err : " + condToSend.MainItem + " : " + cond.NumericValue);
                                    isInvalid = true;
                                    isConverted = true;
                                    cond.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                }
                            }
                        }
                        else if (cond.NowType == typeof(Boolean))
                        {
                            // Boolean rows send TrueValue unchanged. This branch never marks a row
                            // invalid, so such a row fails only if its key did not match above.
                            condToSend.Value = cond.TrueValue;
                        }
                        else if (cond.NowType == typeof(List<string>))
                        {
                            //compare text set for all listbox
                            if (cond.ConditionValue == NOT_EQUAL)
                            {
                                condToSend.SubItem = SearchType.NOT_EQUAL;
                            }
                            else
                            {
                                condToSend.SubItem = SearchType.EQUAL;
                            }

                            // Tender type, transaction type and department ID rows send the
                            // selected display string. An empty or null selection rejects the row.
                            if ("POS_SEARCH_CONDITION_TENDER_TYPE" == condToSend.MainItem)
                            {
                                if (!string.IsNullOrEmpty(cond.ListSelectedValue))
                                {
                                    condToSend.Value
                                        = cond.ListSelectedValue;
                                }
                                else
                                {
                                    // nothing select.
                                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Item " + condToSend.MainItem + " was not selected value");
                                    isInvalid = true;
                                    isConverted = true;
                                    cond.SearchConditionColor =
                                        new System.Windows.Media.SolidColorBrush(
                                            System.Windows.Media.Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_TRANSACTION_TYPE" == condToSend.MainItem)
                            {
                                if (!string.IsNullOrEmpty(cond.ListSelectedValue))
                                {
                                    condToSend.Value
                                        = cond.ListSelectedValue;
                                }
                                else
                                {
                                    // nothing select.
                                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Item " + condToSend.MainItem + " was not selected value");
                                    isInvalid = true;
                                    isConverted = true;
                                    cond.SearchConditionColor =
                                        new System.Windows.Media.SolidColorBrush(
                                            System.Windows.Media.Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_DEPARTMENT_NAME" == condToSend.MainItem)
                            {
                                // Department name rows send the entry of _deptList at the selected
                                // index rather than the shown text. The value sent therefore
                                // depends on _deptList having the same order as the list shown. An
                                // index at or past the end of _deptList is treated like no
                                // selection.
                                if (!string.IsNullOrEmpty(cond.ListSelectedValue) &&
                                    _deptList.Count > cond.ListSelectedIndex)
                                {
                                    condToSend.Value
                                        = _deptList[cond.ListSelectedIndex];
                                }
                                else
                                {
                                    // nothing select.
                                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Item " + condToSend.MainItem + " was not selected value");
                                    isInvalid = true;
                                    isConverted = true;
                                    cond.SearchConditionColor =
                                        new System.Windows.Media.SolidColorBrush(
                                            System.Windows.Media.Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_DEPARTMENT_ID" == condToSend.MainItem)
                            {
                                if (!string.IsNullOrEmpty(cond.ListSelectedValue))
                                {
                                    condToSend.Value
                                        = cond.ListSelectedValue;
                                }
                                else
                                {
                                    // nothing select.
                                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Item " + condToSend.MainItem + " was not selected value");
                                    isInvalid = true;
                                    isConverted = true;
                                    cond.SearchConditionColor =
                                        new System.Windows.Media.SolidColorBrush(
                                            System.Windows.Media.Colors.Red);
                                }
                            }
                            else
                            {
                                // A list-type row whose key is none of the four list keys above is
                                // rejected and painted red.
                                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() Unknown = " + condToSend.MainItem);
                                isInvalid = true;
                                isConverted = true;
                                cond.SearchConditionColor =
                                            new System.Windows.Media.SolidColorBrush(
                                                System.Windows.Media.Colors.Red);
                            }

                            // After the branch-specific check, the chosen value is checked again
                            // with CheckSearchConditionString. A null Value, left by rows that
                            // already failed above, skips the check with ret 0. The adjusted
                            // chk_txt is discarded, so Value is sent unchanged and only the return
                            // code matters.
                            string chk_txt = (condToSend.Value == null) ? string.Empty : condToSend.Value.ToString();
                            int ret = (condToSend.Value == null) ? 0 : CheckSearchConditionString(condToSend.MainItem, ref chk_txt);

                            if (ret != 0)
                            {
                                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SearchButton_Click() List String Err : " +condToSend.MainItem + " : " + condToSend.Value);
                                isInvalid = true;
                                isConverted = true;
                                // Codes 1 to 4 paint the row red. Any other nonzero code leaves
                                // the row's color as it was, while still blocking the reset to the
                                // default color.
                                switch (ret)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                        //listbox color set;
                                        cond.SearchConditionColor =
                                            new System.Windows.Media.SolidColorBrush(
                                                System.Windows.Media.Colors.Red);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // if not, it's normal( white )
                    if (isConverted == false)
                    {
                        //default white
                        cond.SearchConditionColor = SearchConditionItemList.DEFAULT_SEARCH_CONDITION_COLOR;
                    }

                    // Rows that were not flagged have just had their default color restored, which
                    // clears red left from an earlier click. Every row, valid or not, is logged
                    // and added to the list.
                    APLog.Print("MainAp", APLog.LogLevel.Verbose, "PosListControl.SearchButton_Click() : " + condToSend.MainItem + " : " + condToSend.Value);
                    // add cond to list.
                    lstSearchCondition.Add(condToSend);
                }

                // A failed row or an end time before the start stops here. In that case no query
                // runs and no operation log is written, and the red rows and date area show the
                // user what to correct.
                if (isInvalid || isTimeInvalid)
                {
                    //time yuukou error

                    return;
                }

                // CheckNoteUnsaved is consulted only after validation passes. A false result
                // cancels the search before any display state is stopped or cleared.
                if (this.CheckNoteUnsaved() == false)
                {
                    return;
                }

                //Stop images and PlayButton ImageSource
                StopImageArea();

                //Clear Filter-Out Name List
                ClearFilterName();

                //Initialize for play state
                InitializeForPlayState();
                // DialogControl(3) receives the query object, the full condition list and page 0.
                // ShowDialog blocks until the dialog closes, and then Result and RetList are read.
                // The using block disposes the dialog once those results have been used.
                using (DialogControl SearchResult
                        = new DialogControl(3))
                {
                    // A new search always restarts at page 0. The field is reset here before it is
                    // passed to the dialog and used for the counters below.
                    _currentSearchPage = 0;
                    SearchResult.SqlPOS = _sqlPos;
                    SearchResult.ScItemList = lstSearchCondition;
                    SearchResult.SearchPage = _currentSearchPage;
                    SearchResult.MessageType = 0;
                    SearchResult.ShowDialog();

                    // SQLResult is error, there is no retlist.
                    SqlExecuted(SearchResult.Result);
                    // SqlExecuted is given the result whether or not it succeeded. The rows are
                    // applied only when Result is Success and RetList is not null, so a failed
                    // query leaves the counters, the buttons and _lastSCList unchanged.
                    if (SearchResult.Result == SqlPOSInfo.SqlResult.Success && SearchResult.RetList != null)
                    {
                        //search item set.
                        SetSearchResult(SearchResult.RetList);

                        //Search result display - save the value of search result number
                        txtStartNum.Text = (SearchResult.RetList.Count > 0 ? _currentSearchPage * 1000 + 1 : 0).ToString();
                        // The counters show a 1-based row range for pages of 1000 rows. Page 0
                        // with 250 rows gives 1 to 250, and page 2 with 40 rows would give 2001 to
                        // 2040. An empty result gives 0 to 0 and also shows the no-result message
                        // box.
                        txtEndNum.Text = "" + (_currentSearchPage * 1000 + SearchResult.RetList.Count);
                        if (SearchResult.RetList.Count == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(_mainRM.GetString("POS_POPUP_NO_RESULT"),
                                _mainRM.GetString("POS_POPUP_COMMON_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // save searchconditions for previous search.
                        _lastSCList = lstSearchCondition;

                        // Previous is enabled only when the page is above 0, so it is always
                        // disabled right after a fresh search. Next follows _sqlPos.HasNext as set
                        // by this query. The operation log below is written after any dialog that
                        // completed, successful or not.
                        PrevSearchButton.IsEnabled = (_currentSearchPage <= 0) ? false : true;
                        NextSearchButton.IsEnabled = _sqlPos.HasNext;
                    }
                }

                //Operation Log - search when clicking Search (within Dialog control OK in the button for cancel)
                this.OperationLogWriterLap(
                    "POS Server,OPE_LOG_POS_SEARCH",
                    false, false, false,
                    0);
            }
            catch (Exception ex)
            {
                // exception.
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.SearchButton_Click() Search Error Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
            finally
            {
                // This block runs on success, on both early returns and after the catch block,
                // which logs the exception's message and stack trace and does not rethrow it.
                Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        /// <summary>
        /// adding the new Search Condition.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The add action has no logic of its own. It records the current index in
            // _prevSelectedIndex and clears the selection, then runs the update handler with null
            // arguments, so UpdateButton_Click sees no selected item.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.AddButton_Click()");
            //Set current selected item
            _prevSelectedIndex = SearchConditionList.SelectedIndex;
            // The selection is cleared only after the index has been saved, because a WPF list
            // reports SelectedIndex as -1 once its SelectedItem is null.
            SearchConditionList.SelectedItem = null;

            //update
            UpdateButton_Click(null, null);
        }
    }
}
