/*
 * Saves or deletes the POS search conditions of the logged-on user, as shown in
 * SearchConditionList. Update takes the selected condition's internal ID, where 0 means a new
 * condition. It checks the title and the per-user count through the shared _sqlPos and turns every
 * edited row into a POSSearchConditionItemModel, painting faulty rows red. Any error reloads the
 * list and restores the selection without saving. Otherwise a DialogControl performs the insert or
 * update, and the outcome goes through SqlExecuted, an operation log entry and a list reload.
 * Delete confirms first, lets DialogControl remove the selected condition, reloads the list and
 * rewrites the order of the remaining conditions; both handlers detach
 * SearchConditionList_SelectionChanged while they set the selection in code and dispose the dialog
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Saves the condition being edited: as a new condition when nothing usable is selected,
        /// otherwise as an update of the selected one. All validation runs before any save, so
        /// every faulty row gets marked in one pass, and the database write itself is left to
        /// DialogControl.
        /// </summary>
        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click()");

            // Created before the try so that the finally block disposes it on every path,
            // including the early returns after a failed title query or failed validation.
            var dlg = new DialogControl(3);

            try
            {
                // Stays 0 when nothing is selected; later code reads 0 as adding a new condition:
                // the count limit applies, MessageType is 2, and the last row is selected after
                // the reload.
                int internalId = 0;

                //選択中の検索条件ポインタを取得し、内部IDを取得
                SearchConditionListBoxItem Item = this.SearchConditionList.SelectedItem as SearchConditionListBoxItem;
                // Both lookups use as-casts, so a selection of another item type, or a Tag that is
                // not a POSSearchConditionModel, leaves internalId at 0 instead of throwing.
                if (Item != null)
                {
                    POSSearchConditionModel srchCondition = Item.Tag as POSSearchConditionModel;
                    if (srchCondition != null)
                    {
                        internalId = srchCondition.InternalSearchConditionID;
                    }
                }

                // Title空白チェック
                bool hasError = false;
                // An empty or null title is an error on its own. Only a non-empty title goes to
                // the database duplicate check, which receives the user ID, internalId and the
                // title text.
                if (!String.IsNullOrEmpty(this.SearchConditionName.Text))
                {
                    // Titleの重複チェック
                    if (_sqlPos.CheckSearchConditionTitle(PermissionController.Instance.LogOnUserInfo.UserId, internalId, this.SearchConditionName.Text))
                    {
                        // エラー時、背景色の変更
                        APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Title " + this.SearchConditionName.Text + " is already exists");
                        // A title error does not stop the handler; the rows below are still
                        // checked, so the user sees every problem at once.
                        hasError = true;
                        this.SearchTitleGrid.Background = new SolidColorBrush(Colors.Red);
                    }
                    // The query outcome is reported through SqlExecuted whether or not a duplicate
                    // was found. If the query itself did not succeed, the handler returns at once
                    // and nothing is saved.
                    SqlExecuted(_sqlPos.Result);
                    if (_sqlPos.Result != SqlPOSInfo.SqlResult.SUCCESSFUL)
                    {
                        return;
                    }

                }
                else
                {
                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Title is NULL or Empty");
                    hasError = true;
                    this.SearchTitleGrid.Background = new SolidColorBrush(Colors.Red);
                }

                // At this point hasError reflects only the title checks, so a valid title loses
                // the red background of an earlier attempt even when later checks fail.
                if (!hasError)
                {
                    this.SearchTitleGrid.Background = new SolidColorBrush(DEFAULT_SEARCH_TITLE_COLOR);
                }

                // 検索条件最大数のチェック
                if (internalId == 0) // 新規時のみ
                {
                    // Only new conditions are counted against MAX_SEARCH_CONDITION, because an
                    // update adds no row. A count at or above the limit shows a warning and blocks
                    // the save whether OK or Cancel is pressed, since the MessageBox result is not
                    // read.
                    if (_sqlPos.CheckSearchConditionCount(PermissionController.Instance.LogOnUserInfo.UserId) >= MAX_SEARCH_CONDITION)
                    {
                        System.Windows.Forms.MessageBox.Show(MainAPResource.NW_LOG_POPUP_POS_SEARCH_CONDITION_MAXIMUN_ERROR,
                            "NW_LOG_POS_SEARCH_CONDITION_MAXIMUN_ERROR",
                            System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        hasError = true;
                    }
                }


                // validation ************************************************
                List<POSSearchConditionItemModel> scItemList =  new List<POSSearchConditionItemModel>();

                // Each row yields one POSSearchConditionItemModel. A faulty row sets hasError,
                // which blocks the whole save, and err, which keeps this row red instead of
                // resetting it to the default colour further down.
                foreach (var item in SearchConditionItemList.GetSeachCondtion()) // SearchConditionItemとは、Addボタンを押した後コントロール部分が追加されていく所
                {
                    bool err = false;
                    POSSearchConditionItemModel scItem = new POSSearchConditionItemModel();
                    // MainItem is not assigned yet, so this logs the value a new model starts
                    // with, not the row's item.
                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Search Condition Item = " + scItem.MainItem);

                    // メインアイテム
                    if (MainAPResource.POS_SEARCH_CONDITION_ALL_TRANSACTIONS == item.TargetValue)
                    {
                        // TargetValue holds the display text from MainAPResource. Each match
                        // stores the resource key name instead, for example the all-transactions
                        // text becomes "POS_SEARCH_CONDITION_ALL_TRANSACTIONS". The list-type
                        // branches below compare against these same key strings.
                        scItem.MainItem = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_ALL_AMOUNT == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_ALL_AMOUNT";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_PRODUCT_CODE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_PRODUCT_CODE";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_OPERATOR_ID == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_OPERATOR_ID";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_OPERATOR_NAME == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_OPERATOR_NAME";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_TERMINAL == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_TERMINAL";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_ID == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_ID";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CUSTOMER_ID == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CUSTOMER_ID";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_ID";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_AMOUNT == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_AMOUNT";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_TENDER_TYPE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_TENDER_TYPE";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_TYPE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CASH == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CASH";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CREDIT_CARD == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CREDIT_CARD";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CHEQUE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CHEQUE";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_EFTPOS == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_EFTPOS";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_GIFT_CARD == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_GIFT_CARD";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_INCOME_SUPPORT == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_INCOME_SUPPORT";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CLUB_CARD == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CLUB_CARD";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_SUSPEND == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_SUSPEND";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_PRICE_INQUIRY == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_PRICE_INQUIRY";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_VOID == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_VOID";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_STAFF_PURCHASE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_STAFF_PURCHASE";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_TRAINING == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_TRAINING";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_REFUND == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_REFUND";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_SIGN_ON == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_SIGN_ON";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_SIGN_OFF == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_SIGN_OFF";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CANCELED_ORDER == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CANCELED_ORDER";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_PURCHASE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_PURCHASE";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_CASH_OUT == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_CASH_OUT";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_AGE_RESTRICTION == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_AGE_RESTRICTION";
                    }
                    else if (MainAPResource.POS_SEARCH_CONDITION_NOTE == item.TargetValue)
                    {
                        scItem.MainItem = "POS_SEARCH_CONDITION_NOTE";
                    }
                    else
                    {
                        // Text that matches no known resource string leaves MainItem unassigned
                        // and marks the row red. The value checks below still run for this row.
                        hasError = true;
                        err = true;
                        item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                    }

                    // Nullの場合は、Valueに何も表示されていないのが前提
                    if (item.NowType != null)
                    {
                        // string
                        if (item.NowType == typeof(string))
                        {
                            // CheckSearchConditionString receives the text by ref and may rewrite
                            // it; the rewritten text is what gets stored in Value.
                            string value = item.StringValue;
                            int result = CheckSearchConditionString(scItem.MainItem, ref value);
                            // Results 0 and 1 are both accepted here, and any other result is an
                            // error.
                            if (result == 0 || result == 1)
                            {
                                scItem.Value = value;
                            }
                            else
                            {
                                APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "String Err : " + scItem.MainItem + " : " + item.StringValue);
                                hasError = true;
                                err = true;
                                // Results 2 to 6 paint the row red. Any other non-accepted result
                                // still sets err, so the row keeps the colour it already had and
                                // is not reset to the default.
                                switch (result)
                                {
                                    case 2:
                                    case 3:
                                    case 4:
                                        item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                        break;
                                    case 1:
                                    case 5:
                                    case 6:
                                        item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                        break;
                                }
                            }

                            // long
                        }
                        else if (item.NowType == typeof(long) || item.NowType == typeof(decimal))
                        {
                            // Maps the comparison chosen in the row to a SearchType. If
                            // ConditionValue matches none of these constants, SubItem keeps its
                            // initial value.
                            if (item.ConditionValue == EQUAL)
                            {
                                scItem.SubItem = SearchType.SearchTypeEqual;
                            }
                            else if (item.ConditionValue == GREATER)
                            {
                                scItem.SubItem = SearchType.SearchTypeGreater;
                            }
                            else if (item.ConditionValue == GREATER_EQUAL)
                            {
                                scItem.SubItem = SearchType.SearchTypeGreaterEqual;
                            }
                            else if (item.ConditionValue == LESS)
                            {
                                scItem.SubItem = SearchType.SearchTypeLess;
                            }
                            else if (item.ConditionValue == LESS_EQUAL)
                            {
                                scItem.SubItem = SearchType.SearchTypeLessEqual;
                            }
                            else  if (item.ConditionValue == NOT_EQUAL)
                            {
                                scItem.SubItem = SearchType.SearchTypeNotEqual;
                            }

                            if (item.NowType == typeof(long))
                            {
                                long tmp;
                                // An empty entry is allowed. The original text is stored, not the
                                // parsed number, so "0042" passes and is saved as "0042".
                                if (long.TryParse(item.NumericValue, out tmp) || string.IsNullOrEmpty(item.NumericValue))
                                {
                                    scItem.Value = item.NumericValue;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Int Parse Err : " + scItem.MainItem + " : " + item.NumericValue);
                                    hasError = true;
                                    err = true;
                                    item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if (item.NowType == typeof(decimal))
                            {
                                // ·、・、, を . に置き換える
                                string myValue = item.NumericValue.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                                // The normalised copy is used only for the parse test. For input
                                // "12,5", myValue is "12.5" and parses under the invariant culture
                                // with NumberStyles.Any, yet the original "12,5" is what goes into
                                // Value.
                                decimal tmp;
                                if (decimal.TryParse(myValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out tmp) || string.IsNullOrEmpty(item.NumericValue))
                                {
                                    scItem.Value = item.NumericValue;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Decimal Parse Err : " + scItem.MainItem + " : " + item.NumericValue);
                                    hasError = true;
                                    err = true;
                                    item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }

                            }

                            // boolean
                        }
                        else if (item.NowType == typeof(bool))
                        {
                            // Boolean rows carry no comparison operator; the row's TrueValue
                            // becomes the value.
                            scItem.Value = item.TrueValue;
                        }
                        else if (item.NowType == typeof(List<string>))
                        {
                            // List rows support only equal and not-equal. NOT_EQUAL gives
                            // SearchTypeNotEqual, and any other choice falls back to
                            // SearchTypeEqual.
                            if (item.ConditionValue == NOT_EQUAL)
                            {
                                scItem.SubItem = SearchType.SearchTypeNotEqual;
                            }
                            else
                            {
                                scItem.SubItem = SearchType.SearchTypeEqual;
                            }
                            // Each list-backed item needs a non-empty selected value. A MainItem
                            // with no branch here, including an unassigned one, is logged as
                            // unknown and rejected.
                            if ("POS_SEARCH_CONDITION_TENDER_TYPE" == scItem.MainItem) // 検索条件画面の Tender Typeの絞り込み
                            {
                                if (!String.IsNullOrEmpty(item.ListSelectedValue))
                                {
                                    scItem.Value = item.ListSelectedValue;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Item " + scItem.MainItem + " was not selected value");
                                    hasError = true;
                                    err = true;
                                    item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if ( "POS_SEARCH_CONDITION_TRANSACTION_TYPE" == scItem.MainItem) // 検索条件画面の Transaction Typeの絞り込み
                            {
                                if (!String.IsNullOrEmpty(item.ListSelectedValue))
                                {
                                    scItem.Value = item.ListSelectedValue;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Item " + scItem.MainItem + " was not selected value");
                                    hasError = true;
                                    err = true;
                                    item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_DEPARTMENT_NAME" == scItem.MainItem) // 検索条件画面の Department Nameの絞り込み
                            {
                                // Department name also requires ListSelectedIndex to lie within
                                // _deptList. For example, index 3 with two departments loaded
                                // fails even when text is present.
                                if (!String.IsNullOrEmpty(item.ListSelectedValue) && _deptList.Count > item.ListSelectedIndex)
                                    scItem.Value = item.ListSelectedValue;
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Item " + scItem.MainItem + " was not selected value");
                                    hasError = true;
                                    err = true;
                                    item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_DEPARTMENT_ID" == scItem.MainItem) // 検索条件画面の Department IDの絞り込み
                            {
                                if (!String.IsNullOrEmpty(item.ListSelectedValue))
                                {
                                    scItem.Value = item.ListSelectedValue;
                                }
                                else
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Item " + scItem.MainItem + " was not selected value");
                                    hasError = true;
                                    err = true;
                                    item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else
                            {
                                // Reaching this branch means the row has a list-type value but an
                                // item that offers no list, so the row is treated as invalid.
                                APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Unknown = " + scItem.MainItem);
                                hasError = true;
                                err = true;
                                item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                            }

                            // validation
                            string val = (scItem.Value == null) ? string.Empty : scItem.Value.ToString();
                            // Runs a second check on list values that is stricter than the string
                            // branch: only 0 passes, so a result of 1 is an error here. The
                            // ref-adjusted val is thrown away and Value keeps the selected text. A
                            // null Value has already been flagged above, so it gets result 0 to
                            // avoid a second report.
                            int result = (scItem.Value == null) ? 0 : CheckSearchConditionString(scItem.MainItem, ref val);
                            if (result != 0)
                            {
                                APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "List String Err : " + scItem.MainItem + " : " + scItem.Value);
                                hasError = true;
                                err = true;
                                // Results 1 to 4 paint the row red. Other non-zero results block
                                // the save but leave the colour as it was.
                                switch (result)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                        item.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                        break;
                                }
                            }
                        }
                    }

                    // A row with no error has any earlier red marking cleared.
                    if (!err)
                    {
                        // コントロールをデフォルト色に戻す
                        item.SearchConditionColor = SearchConditionItemList.DEFAULT_SEARCH_CONDITION_COLOR ;
                    }
                    APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.UpdateButton_Click() : " + scItem.MainItem + " : " + scItem.Value);
                    // Faulty rows are added too. The list is only handed to the dialog after the
                    // error exit below, so a list with faulty rows is never saved.
                    scItemList.Add(scItem);
                }

                // On any error nothing is saved. The list is reloaded and the condition that was
                // being edited is selected again.
                if (hasError)
                {
                    // 画面を元に戻す
                    SetSearchConditionList();

                    // Finds the position of internalId in the reloaded list. n counts every entry,
                    // including those whose Tag is not a condition model, so it lines up with
                    // SelectedIndex. If no entry has that ID, _prevSelectedIndex keeps its earlier
                    // value.
                    bool found = false;
                    int n = 0;

                    foreach (var x in SearchConditionList.ItemsSource)
                    {
                        POSSearchConditionModel srchCondition = ((SearchConditionListBoxItem)x).Tag as POSSearchConditionModel;
                        if (srchCondition != null)
                        {
                            if (internalId == srchCondition.InternalSearchConditionID)
                            {
                                found = true;
                                break;
                            }
                        }
                        n++;
                    }
                    if (found == true)
                    {
                        _prevSelectedIndex = n;
                    }

                    // 選択中の検索条件を表示
                    SearchConditionList.SelectionChanged -= SearchConditionList_SelectionChanged;
                    // Setting SelectedIndex here would otherwise run
                    // SearchConditionList_SelectionChanged, which is why the handler is detached
                    // just before and reattached right after.
                    SearchConditionList.SelectedIndex = _prevSelectedIndex;
                    // -1 means no selection, in which case both buttons keep their current state.
                    if (_prevSelectedIndex != -1)
                    {
                        UpdateButton.IsEnabled = true;
                        DeleteButton.IsEnabled = true;
                    }
                    SearchConditionList.SelectionChanged += SearchConditionList_SelectionChanged;
                    SearchConditionList.ScrollIntoView(SearchConditionList.SelectedItem);

                    // This return still passes through finally, which disposes the dialog that was
                    // never shown.
                    return;
                }
                // validation end ********************************************

                if (internalId == 0)
                {
                    // MessageType selects the dialog's operation: 2 adds, 3 updates, and the
                    // Delete handler below uses 1.
                    dlg.MessageType = 2;
                }
                else
                {
                    dlg.MessageType = 3;
                }

                // The dialog gets everything it needs for the write: the shared _sqlPos, the ID (0
                // for new), the current number of list entries, the title and the validated rows.
                dlg.SqlPOS = _sqlPos;
                dlg.TransactionID = internalId;
                dlg.ScItemCount = this.SearchConditionList.Items.Count;
                dlg.ScName = this.SearchConditionName.Text;
                dlg.ScItemList = scItemList;
                // ShowDialog blocks until the dialog closes, and its Result then holds the SQL
                // outcome.
                dlg.ShowDialog();

                // Reports the outcome the same way as the title query above. The log entries below
                // are written even when the save failed.
                SqlExecuted(dlg.Result);

                // 操作ログ
                if (internalId == 0)
                {
                    // The log line starts with a fixed prefix and the operation key, followed by
                    // the row details that SearchConditionLogCreate formats from scItemList.
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_ADD_SEARCH_CONDITION," + SearchConditionLogCreate(",OPE_LOG_POS_ADD_SEARCH_CONDITION,", scItemList).ToString(), false, false, false, 0);
                }
                else
                {
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_UPDATE_SEARCH_CONDITION," + SearchConditionLogCreate(",OPE_LOG_POS_UPDATE_SEARCH_CONDITION,", scItemList).ToString(), false, false, false, 0);
                }

                // 検索条件一覧の再読み込み
                if (dlg.Result == SqlPOSInfo.SqlResult.SUCCESSFUL)
                {
                    // Detached for the whole reload and reselection so that none of these
                    // selection changes runs the change handler.
                    SearchConditionList.SelectionChanged -= SearchConditionList_SelectionChanged;

                    // Read before SetSearchConditionList replaces the list, so the same position
                    // can be selected again afterwards.
                    int selectedIdx = SearchConditionList.SelectedIndex;
                    SetSearchConditionList();

                    if (internalId == 0) // 新規追加
                    {
                        // A new condition is taken to be the last entry of the reloaded list, so
                        // the last index is selected. For this cast, ItemsSource must be a
                        // List<SearchConditionListBoxItem>.
                        SearchConditionList.SelectedIndex = ((List<SearchConditionListBoxItem>)SearchConditionList.ItemsSource).Count - 1; // 末尾を選択
                    }
                    else // 更新
                    {
                        // An updated condition is expected at its old position, so the previous
                        // index is selected again.
                        SearchConditionList.SelectedIndex = selectedIdx;
                    }

                    // Both buttons are enabled because an entry has just been selected.
                    UpdateButton.IsEnabled = true;
                    DeleteButton.IsEnabled = true;

                    // Scrolls the freshly selected entry into view before the change handler is
                    // reattached.
                    SearchConditionList.ScrollIntoView(SearchConditionList.SelectedItem);

                    SearchConditionList.SelectionChanged += SearchConditionList_SelectionChanged;
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation, the dialog or the reload is only logged at Info
                // level; this handler shows the user no message for it.
                APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.UpdateButton_Click() " + "Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
            finally
            {
                // Runs after normal completion, after both early returns and after an exception.
                if (dlg != null)
                {
                    dlg.Dispose();
                    dlg = null;
                }
            }
        }

        /// <summary>
        /// Deletes the selected search condition after the user confirms. It then reloads the list
        /// and, when the delete succeeded, writes a fresh order for the conditions that remain.
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // The confirmation uses MessageBoxDefaultButton.Button2, which makes Cancel the
            // default, so pressing Enter does not delete anything.
            APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.DeleteButton_Click()");

            // OK/Cancelの確認ダイアログ
            if (System.Windows.Forms.MessageBox.Show(
                    MainAPResource.POS_SEARCH_DELETE,
                    MainAPResource.POS_SEARCH_DELETE_TITLE,
                    System.Windows.Forms.MessageBoxButtons.OKCancel, 
                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                // Created only after confirmation, and disposed in finally on every path that
                // follows.
                DialogControl dlg = new DialogControl(3);

                try
                {
                    // With nothing selected, internalId stays 0 and srchCondition stays null, and
                    // the dialog is still shown with ID 0.
                    int internalId = 0;

                    //選択中の検索条件ポインタを取得し、内部IDを取得
                    SearchConditionListBoxItem Item = this.SearchConditionList.SelectedItem as SearchConditionListBoxItem;
                    POSSearchConditionModel srchCondition = null;
                    if (Item != null)
                    {
                        srchCondition = Item.Tag as POSSearchConditionModel;
                        if (srchCondition != null)
                        {
                            internalId = srchCondition.InternalSearchConditionID;
                        }
                    }

                    // MessageType 1 selects deletion in DialogControl, and the condition to remove
                    // is passed as TransactionID.
                    dlg.MessageType = 1;
                    dlg.SqlPOS = _sqlPos;
                    dlg.TransactionID = internalId;
                    dlg.ShowDialog();

                    // The outcome is reported, and the list is then reloaded whatever the result,
                    // so it matches the database after the attempt.
                    SqlExecuted(dlg.Result);

                    // 検索条件一覧の再読み込み
                    SetSearchConditionList();

                    // 並び変え, 未削除の検索条件の並び変え
                    if (dlg.Result == SqlPOSInfo.SqlResult.SUCCESSFUL)
                    {
                        // Keys are 1-based positions in the reloaded display order and values are
                        // condition IDs. If the reloaded list shows IDs 7 and 12, the map sent is
                        // {1:7, 2:12}.
                        SortedList<byte, int> orderList = new SortedList<byte, int>();

                        // The counter is a byte, so positions cover 1 to 255. Beyond that the
                        // counter cannot produce new keys, and the loop ends in an exception that
                        // the catch below logs.
                        byte n = 1;
                        foreach (var x in SearchConditionList.ItemsSource)
                        {
                            POSSearchConditionModel srchCondition2 = (POSSearchConditionModel)(((SearchConditionListBoxItem)x).Tag);
                            // Every Tag is cast directly here, not with as, so an entry whose Tag
                            // is not a POSSearchConditionModel throws into the catch below.
                            orderList.Add(n, srchCondition2.InternalSearchConditionID);
                            n++;
                        }

                        // The new order is written through the shared _sqlPos, and its result is
                        // reported through SqlExecuted like the other queries.
                        _sqlPos.SetPOSSearchConditionOrderInfo(orderList);
                        SqlExecuted(_sqlPos.Result);
                    }

                    // 操作ログ
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_DELETE," + srchCondition.Title.ToString(), false, false, false, 0);

                }
                catch (Exception ex)
                {
                    // Exceptions from the dialog, the reload, the reordering or the operation log
                    // are only logged.
                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.DeleteButton_Click() " + "Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                }
                finally
                {
                    // The dialog is disposed whether the delete succeeded, failed or threw.
                    if (dlg != null)
                    {
                        dlg.Dispose();
                        dlg = null;
                    }
                }
            }
        }
    }
}
