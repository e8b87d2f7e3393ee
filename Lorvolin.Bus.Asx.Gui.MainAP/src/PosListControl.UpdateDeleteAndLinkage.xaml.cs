/*
 * Handles three buttons of the POS list screen: saving the search condition being edited (add when
 * none is selected, update otherwise), deleting the selected condition, and playing the camera
 * linked to the terminal of the selected POS result. Save and delete take the target's ID from the
 * Tag of the selected SearchConditionList entry. They pass that ID and the SQL object _sqlPos to a
 * DialogControl, read dlg.Result after ShowDialog, report it through SqlExecuted and rebuild the
 * list with SetSearchConditionList. Whenever the selection is set from code, the SelectionChanged
 * handler is detached first and reattached afterwards. Exceptions in save and delete are caught
 * and only written to the debug log.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Resources;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
    using Lorvolin.Bus.Asx.Logic.DataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.POS;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media;
    using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
    using Lorvolin.Bus.Asx.Logic.Equipments.POS;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Media;
    using System.Resources;
    using Lorvolin.Bus.Asx.Logic.Equipments.POS;
    using System.Windows.Forms;

    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Checks the title and every search-condition row, turning each row into a
        /// POSSearchConditionItemModel. Only when nothing failed does it open the dialog that
        /// stores them. Failed inputs are painted red and the list is rebuilt without a database
        /// write. A successful save rebuilds the list and reselects the saved entry.
        /// </summary>
        private void UpdateButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click()");

            // The dialog is created with the edit message type and gets its final MessageType once
            // add or update is known. The using block disposes it on every exit, including the
            // early returns below.
            using (DialogControl dlg = new DialogControl(DialogControl.MessageTypeEnum.POSUpdateSearchConditionEditMessage))
            {
                try
                {
                    //----------------------------------------------
                    // TransactionID 生成
                    //----------------------------------------------
                    int transactionID = 0;
                    // An ID of 0 means no saved condition is selected, and the rest of the method
                    // treats that as an add. It turns on the maximum-count check, picks the add
                    // dialog message and, on success, selects the last list entry.
                    SearchConditionListBoxItem sci = this.SearchConditionList.SelectedItem as SearchConditionListBoxItem;
                    if (sci != null)
                    {
                        POSSearchConditionModel pscm = sci.Tag as POSSearchConditionModel;
                        if (pscm != null)
                        {
                            transactionID = pscm.InternalSearchConditionID;
                        }
                    }

                    //----------------------------------------------
                    // バリデーション (入力項目の確認, 同一検索条件の有無)
                    //----------------------------------------------
                    bool checkError = false; // エラーがあった場合
                    if (!string.IsNullOrEmpty(this.SearchConditionName.Text))
                    {
                        // A true result marks the title as taken for the logged-on user and paints
                        // the title area red. The ID of the condition being edited, 0 for a new
                        // one, is passed along with the title.
                        if (_sqlPos.CheckSearchConditionTitle(PermissionController.Instance.LogOnUserInfo.UserId, transactionID, this.SearchConditionName.Text))
                        {
                            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Title " + this.SearchConditionName.Text + " is already exists");
                            checkError = true;
                            SearchTitleGrid.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        }
                        // The SQL outcome is reported even when the title is free. Any result
                        // other than SUCCEED ends the handler here, before the rows are checked
                        // and before the title colour is restored.
                        SqlExecuted(_sqlPos.Result);
                        if (_sqlPos.Result != SqlPOSInfo.SqlResult.SUCCEED)
                        {
                            return;
                        }
                    }
                    else {
                        // An empty title is an error, but unlike a failed title query it does not
                        // stop the method. The rows below are still checked and painted.
                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Title is NULL or Empty");
                        checkError = true;
                        SearchTitleGrid.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                    }

                    // 色戻し
                    if (!checkError)
                    {
                        SearchTitleGrid.Background = new System.Windows.Media.SolidColorBrush(this.DEFAULT_SEARCH_TITLE_COLOR);
                    }

                    // NEW に限っての最大数チェック
                    if (transactionID == 0 && _sqlPos.CheckSearchConditionCount(PermissionController.Instance.LogOnUserInfo.UserId) >= MAX_SEARCH_CONDITION)
                    {
                        // Reaching the limit is enough to fail, because the comparison is >=. The
                        // message box result is ignored: OK and Cancel both just set the error
                        // flag.
                        System.Windows.Forms.MessageBox.Show(_mainRM.GetString("NW_LOG_POPUP_POS_SEARCH_CONDITION_MAXIMUN_ERROR"),
                                _mainRM.GetString("NW_LOG_POS_SEARCH_CONDITION_MAXIMUN_ERROR"),
                                System.Windows.Forms.MessageBoxButtons.OKCancel,
                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                        checkError = true;
                    }

                    //----------------------------------------------
                    // 保存用検索条件リスト
                    //----------------------------------------------
                    List<POSSearchConditionItemModel> pscList = new List<POSSearchConditionItemModel>();

                    //----------------------------------------------
                    // バリデーション (検索条件のチェック) と 検索条件保存用変数作成
                    //----------------------------------------------
                    List<Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem> searchConditionItemList
                            = this.SearchConditionItemList.GetSeachCondtion();
                    // checkError collects failures over all rows while checkItemError is reset for
                    // each row, so every failing row gets painted, not only the first. Each row's
                    // model is appended to pscList even when it fails. The list is only used after
                    // the loop if no row failed.
                    foreach (Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem item in searchConditionItemList)
                    {
                        //----------------------------------------------
                        // item をメインアイテム名, サブアイテム名, 検索値に分ける
                        //----------------------------------------------
                        bool checkItemError = false;
                        POSSearchConditionItemModel pscim = new POSSearchConditionItemModel();
                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Search Condition Item = " + pscim.MainItem);
                        // The row shows a localized label, so it is mapped back to its resource
                        // key by comparing it against each resource string in turn. The key, not
                        // the label, is stored and later passed to CheckSearchConditionString. For
                        // example, a row whose TargetValue equals the localized text of
                        // POS_SEARCH_CONDITION_CASH gets MainItem "POS_SEARCH_CONDITION_CASH".
                        if (_mainRM.GetString("POS_SEARCH_CONDITION_ALL_TRANSACTIONS") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_ALL_AMOUNT") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_ALL_AMOUNT";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_CODE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_PRODUCT_CODE";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_OPERATOR_ID") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_OPERATOR_ID";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_OPERATOR_NAME") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_OPERATOR_NAME";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_TERMINAL") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_TERMINAL";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_ID") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_ID";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CUSTOMER_ID") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CUSTOMER_ID";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_ID";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_AMOUNT") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_AMOUNT";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_TENDER_TYPE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_TENDER_TYPE";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_TYPE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CASH") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CASH";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CREDIT_CARD") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CREDIT_CARD";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CHEQUE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CHEQUE";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_EFTPOS") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_EFTPOS";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_GIFT_CARD") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_GIFT_CARD";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_INCOME_SUPPORT") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_INCOME_SUPPORT";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CLUB_CARD") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CLUB_CARD";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_SUSPEND") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_SUSPEND";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_PRICE_INQUIRY") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_PRICE_INQUIRY";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_VOID") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_VOID";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_STAFF_PURCHASE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_STAFF_PURCHASE";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_TRAINING") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_TRAINING";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_REFUND") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_REFUND";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_SIGN_ON") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_SIGN_ON";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_SIGN_OFF") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_SIGN_OFF";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CANCELED_ORDER") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CANCELED_ORDER";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_PURCHASE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_PURCHASE";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_CASH_OUT") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_CASH_OUT";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_AGE_RESTRICTION") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_AGE_RESTRICTION";
                        }
                        else if (_mainRM.GetString("POS_SEARCH_CONDITION_NOTE") == item.TargetValue)
                        {
                            pscim.MainItem = "POS_SEARCH_CONDITION_NOTE";
                        }
                        else
                        {
                            // A label matching none of the keys flags the row and paints it red,
                            // leaving MainItem unset. The type checks below still run for that
                            // row.
                            checkError = true;
                            checkItemError = true;
                            item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        }

                        //----------------------------------------------
                        // 数字文字・半角文字チェック
                        // 数字(全角)比較チェック
                        // tag が null ならチェックしない
                        //----------------------------------------------
                        if (item.NowType != null)
                        {
                            // Text rows go through CheckSearchConditionString, which can rewrite
                            // chkValue through its ref parameter. The rewritten text, not the raw
                            // input, is what gets stored. NEEDS_CHANGE_BY_FOR_ASM is accepted here
                            // just like OK.
                            if (item.NowType == typeof(string))
                            {
                                string chkValue = item.StringValue;
                                int errType = CheckSearchConditionString(pscim.MainItem, ref chkValue);
                                if (errType != (int)CheckSearchConditionStringErrorType.OK
                                    && errType != (int)CheckSearchConditionStringErrorType.NEEDS_CHANGE_BY_FOR_ASM)
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() String Err : " + pscim.MainItem + " : " + item.StringValue);
                                    checkError = true;
                                    checkItemError = true;
                                    // Both groups of listed error codes paint the row red. Any
                                    // other error code still flags the row but leaves its colour
                                    // as it was, because the default colour is restored only for
                                    // rows with no error.
                                    switch (errType)
                                    {
                                        case (int)CheckSearchConditionStringErrorType.HANKAKU_ERR:
                                        case (int)CheckSearchConditionStringErrorType.ENGLISH_UPPERCASE_ERR:
                                        case (int)CheckSearchConditionStringErrorType.NEEDS_SPLIT_BY_SPACE_ERR:
                                            item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                            break;
                                        case (int)CheckSearchConditionStringErrorType.NEEDS_CHANGE_BY_FOR_ASM:
                                        case (int)CheckSearchConditionStringErrorType.NEEDS_INPUT_SYMBOL_ERR:
                                        case (int)CheckSearchConditionStringErrorType.NON_ACCEPTED_SYMBOL_ERR:
                                            item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // chkValue holds the text as CheckSearchConditionString left
                                    // it, so any rewrite the check made is what gets saved.
                                    pscim.Value = chkValue;
                                }
                            }
                            else if (item.NowType == typeof(Int64) || item.NowType == typeof(decimal))
                            {
                                // EQUAL, GREATER, GREATER_EQUAL, LESS_EQUAL, LESS
                                // 1, 4, 2, 3, 5
                                if (item.ConditionValue == this.EQUAL)
                                {
                                    pscim.SubItem = SearchType.EQUAL;
                                }
                                else if (item.ConditionValue == this.GREATER)
                                {
                                    pscim.SubItem = SearchType.GREATER;
                                }
                                else if (item.ConditionValue == this.GREATER_EQUAL)
                                {
                                    pscim.SubItem = SearchType.GREATER_EQUAL;
                                }
                                else if (item.ConditionValue == this.LESS)
                                {
                                    pscim.SubItem = SearchType.LESS;
                                }
                                else if (item.ConditionValue == this.LESS_EQUAL)
                                {
                                    pscim.SubItem = SearchType.LESS_EQUAL;
                                }
                                else if (item.ConditionValue == this.NOT_EQUAL)
                                {
                                    pscim.SubItem = SearchType.NOT_EQUAL;
                                }

                                // By this point SubItem holds the SearchType for the selected
                                // comparison label. It stays unset when none of the six labels
                                // matched, and the value checks below do not look at it.
                                if (item.NowType == typeof(Int64))
                                {
                                    Int64 intNum;
                                    // An empty value passes as well as any text Int64.TryParse
                                    // accepts. The raw text is stored rather than the parsed
                                    // number, so "0042" is kept exactly as typed.
                                    if (Int64.TryParse(item.NumericValue, out intNum) || string.IsNullOrEmpty(item.NumericValue))
                                    {
                                        pscim.Value = item.NumericValue;
                                    }
                                    else
                                    {
                                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Int Parse Err : " + pscim.MainItem + " : " + item.NumericValue);
                                        checkError = true;
                                        checkItemError = true;
                                        item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                    }
                                }
                                else if (item.NowType == typeof(decimal))
                                {
                                    decimal decNum;
                                    // Middle dots and commas become periods only for the parse
                                    // test, which uses the invariant culture. The stored value is
                                    // the original text: "12,5" becomes "12.5", parses as 12.5 and
                                    // passes, but "12,5" goes into pscim.Value. Text with both a
                                    // comma and a period, such as "1,234.5", becomes "1.234.5" and
                                    // fails. An empty value passes without parsing.
                                    string tmpItem = item.NumericValue.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                                    if (decimal.TryParse(tmpItem, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decNum)
                                        || string.IsNullOrEmpty(item.NumericValue))
                                    {
                                        pscim.Value = item.NumericValue;
                                    }
                                    else
                                    {
                                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Decimal Parse Err : " + pscim.MainItem + " : " + item.NumericValue);
                                        checkError = true;
                                        checkItemError = true;
                                        item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                    }
                                }
                            }
                            else if (item.NowType == typeof(bool))
                            {
                                // Boolean rows store TrueValue directly, with no further check and
                                // no SubItem.
                                pscim.Value = item.TrueValue;
                            }
                            else if (item.NowType == typeof(List<string>))
                            {
                                // EQUAL, NOT_EQUAL
                                // 1, 6
                                if (item.ConditionValue == this.NOT_EQUAL)
                                {
                                    pscim.SubItem = SearchType.NOT_EQUAL;
                                }
                                else
                                {
                                    // For list rows, any comparison label other than NOT_EQUAL,
                                    // including no match at all, is saved as EQUAL.
                                    pscim.SubItem = SearchType.EQUAL;
                                }

                                // 対象アイテム(文字列)の場合は、ListView.SelectedValue が string となる。
                                // 文字列でない場合は、個別にチェック処理に入る
                                if ("POS_SEARCH_CONDITION_TENDER_TYPE" == pscim.MainItem)
                                {
                                    // tender_type.. 
                                    if (!string.IsNullOrEmpty(item.ListSelectedValue))
                                    {
                                        // Tender type, transaction type and department ID rows
                                        // each need only a non-empty selected text. An empty
                                        // selection flags the row the same way in all three
                                        // branches.
                                        pscim.Value = item.ListSelectedValue;
                                    }
                                    else
                                    {
                                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Item " + pscim.MainItem + " was not selected value");
                                        checkError = true;
                                        checkItemError = true;
                                        item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                    }
                                }
                                else if ("POS_SEARCH_CONDITION_TRANSACTION_TYPE" == pscim.MainItem)
                                {
                                    // TransactionType...
                                    if (!string.IsNullOrEmpty(item.ListSelectedValue))
                                    {
                                        pscim.Value = item.ListSelectedValue;
                                    }
                                    else
                                    {
                                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Item " + pscim.MainItem + " was not selected value");
                                        checkError = true;
                                        checkItemError = true;
                                        item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                    }
                                }
                                else if ("POS_SEARCH_CONDITION_DEPARTMENT_NAME" == pscim.MainItem)
                                {
                                    // Department Name... 選択項目は、リソースではなくシステム上動的生成された文字列
                                    if (!string.IsNullOrEmpty(item.ListSelectedValue) && _deptList.Count > item.ListSelectedIndex)
                                    {
                                        // Department-name rows are also checked against _deptList.
                                        // A selected index at or beyond _deptList.Count is
                                        // rejected even when some text is selected.
                                        pscim.Value = item.ListSelectedValue;
                                    }
                                    else
                                    {
                                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Item " + pscim.MainItem + " was not selected value");
                                        checkError = true;
                                        checkItemError = true;
                                        item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                    }
                                }
                                else if ("POS_SEARCH_CONDITION_DEPARTMENT_ID" == pscim.MainItem)
                                {
                                    // Department Id... 
                                    if (!string.IsNullOrEmpty(item.ListSelectedValue))
                                    {
                                        pscim.Value = item.ListSelectedValue;
                                    }
                                    else
                                    {
                                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Item " + pscim.MainItem + " was not selected value");
                                        checkError = true;
                                        checkItemError = true;
                                        item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                    }
                                }
                                else 
                                {
                                    // Any other key reaching a list row is flagged as unknown,
                                    // including a row whose label matched no resource key.
                                    APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Unknown = " + pscim.MainItem);
                                    checkError = true;
                                    checkItemError = true;
                                    item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                }
                                string value = pscim.Value.ToString();
                                // The selected text is run through the same string check as text
                                // rows. Here every code other than OK is an error, including
                                // NEEDS_CHANGE_BY_FOR_ASM. The possibly rewritten value is
                                // discarded, so pscim.Value keeps the selected text.
                                int errType = CheckSearchConditionString(pscim.MainItem, ref value);   // pscim.MainItem はリソースキー
                                if (errType != (int)CheckSearchConditionStringErrorType.OK)
                                {
                                    APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() List String Err : " + pscim.MainItem + " : " + pscim.Value);
                                    checkError = true;
                                    checkItemError = true;
                                    // Only the four listed codes repaint the row. Other error
                                    // codes flag it but leave its colour unchanged.
                                    switch (errType)
                                    {
                                        case (int)CheckSearchConditionStringErrorType.HANKAKU_ERR:
                                        case (int)CheckSearchConditionStringErrorType.ENGLISH_UPPERCASE_ERR:
                                        case (int)CheckSearchConditionStringErrorType.NEEDS_SPLIT_BY_SPACE_ERR:
                                        case (int)CheckSearchConditionStringErrorType.NEEDS_CHANGE_BY_FOR_ASM:
                                            item.SearchConditionColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
 
                        if (!checkItemError)
                        {
                            // A row that passed every check gets the default colour back, clearing
                            // red left by an earlier failed attempt.
                            item.SearchConditionColor = SearchConditionItemList.DEFAULT_SEARCH_CONDITION_COLOR;
                        }
                        APLog.Print("MainAp", APLog.LogLevel.TRACE, "PosListControl.UpdateButton_Click() : " + pscim.MainItem + " : " + pscim.Value);
                        pscList.Add(pscim);
                    }

                    // チェックエラーの場合、DBは更新しない
                    if (checkError)
                    {
                        // 色は見えやすいように更新(しようと試みた)↑ので、表示を更新
                        SetSearchConditionList();

                        // List の選択をもとに戻す..
                        bool isIdSelected = false;
                        // The list has just been rebuilt, so the entry to reselect is found again
                        // by matching transactionID against each item's Tag. Its position is
                        // counted along the way.
                        int i = 0;
                        foreach (SearchConditionListBoxItem sclbi in this.SearchConditionList.ItemsSource)
                        {
                            POSSearchConditionModel pscm = sclbi.Tag as POSSearchConditionModel;
                            if (pscm != null && transactionID == pscm.InternalSearchConditionID)
                            {
                                isIdSelected = true;
                                break;
                            }
                            i++;
                        }
                        if (isIdSelected)
                        {
                            // When no entry carries the ID, _prevSelectedIndex keeps its earlier
                            // value, so the earlier selection is restored instead.
                            _prevSelectedIndex = i;
                        }

                        // The handler is detached so that setting SelectedIndex from code does not
                        // run SearchConditionList_SelectionChanged. It is reattached right after
                        // the buttons are updated.
                        this.SearchConditionList.SelectionChanged -= new SelectionChangedEventHandler(SearchConditionList_SelectionChanged);
                        this.SearchConditionList.SelectedIndex = _prevSelectedIndex;

                        // Update and Delete are enabled only when an entry ends up selected. With
                        // _prevSelectedIndex at -1, their state is left as it was.
                        if (_prevSelectedIndex != -1)
                        {
                            this.UpdateButton.IsEnabled = true;
                            this.DeleteButton.IsEnabled = true;
                        }
                        this.SearchConditionList.SelectionChanged += new SelectionChangedEventHandler(SearchConditionList_SelectionChanged);

                        // 選んだリストをスクロール対象に..
                        this.SearchConditionList.ScrollIntoView(this.SearchConditionList.SelectedItem);
                        // Returning here skips the dialog, the database write and the operation
                        // log.
                        return;
                    }

                    if (transactionID == 0)
                    {
                        dlg.MessageType = DialogControl.MessageTypeEnum.POSUpdateSearchConditionAddMessage;
                    }
                    else

                    {
                        dlg.MessageType = DialogControl.MessageTypeEnum.POSUpdateSearchConditionEditMessage;
                    }
                    // The dialog gets everything the save needs: the SQL object, the ID (0 for a
                    // new condition), the number of list entries before the save, the title and
                    // the converted rows.
                    dlg.SqlPOS = _sqlPos;
                    dlg.TransactionID = transactionID;
                    dlg.ScItemCount = this.SearchConditionList.Items.Count;
                    dlg.ScName = this.SearchConditionName.Text;
                    dlg.ScItemList = pscList;
                    dlg.ShowDialog();
                    // The dialog's result goes through SqlExecuted, the same reporting path used
                    // for the title query above.
                    SqlExecuted(dlg.Result);

                    // 操作ログ出力
                    if (transactionID == 0)
                    {
                        // The operation log is written whatever the dialog result. The row details
                        // come from SearchConditionLogCreate, which is given the same action key
                        // that prefixes the line.
                        OperationLogWriterLap("POS Server,OPE_LOG_POS_ADD_SEARCH_CONDITION," +
                            SearchConditionLogCreate(",OPE_LOG_POS_ADD_SEARCH_CONDITION,", pscList).ToString(), false, false, false, 0);
                    }
                    else
                    {
                        OperationLogWriterLap("POS Server,OPE_LOG_POS_UPDATE_SEARCH_CONDITION," +
                            SearchConditionLogCreate(",OPE_LOG_POS_UPDATE_SEARCH_CONDITION,", pscList).ToString(), false, false, false, 0);
                    }

                    // PrevIndex はメンテしない。
                    if (dlg.Result == SqlPOSInfo.SqlResult.SUCCEED)
                    {
                        // On success the list is rebuilt with the handler detached, so neither the
                        // rebuild nor the new selection triggers it. The current index is saved
                        // before the rebuild so an update can restore it afterwards.
                        this.SearchConditionList.SelectionChanged -= new SelectionChangedEventHandler(SearchConditionList_SelectionChanged);
                        int backupIndex = this.SearchConditionList.SelectedIndex;
                        SetSearchConditionList();
                        if (transactionID == 0)
                        {
                            // A new condition selects the last entry of the rebuilt list. The cast
                            // needs ItemsSource to be a List<SearchConditionListBoxItem>; any
                            // other type throws into the catch below.
                            this.SearchConditionList.SelectedIndex = ((List<SearchConditionListBoxItem>)this.SearchConditionList.ItemsSource).Count - 1;
                        }
                        else
                        {
                            this.SearchConditionList.SelectedIndex = backupIndex;
                        }
                        // Update and Delete are switched on after every successful save, because
                        // both branches above set a selection.
                        this.UpdateButton.IsEnabled = true;
                        this.DeleteButton.IsEnabled = true;

                        this.SearchConditionList.ScrollIntoView(this.SearchConditionList.SelectedItem);
                        this.SearchConditionList.SelectionChanged += new SelectionChangedEventHandler(SearchConditionList_SelectionChanged);
                  }
                }
                catch (Exception ex)
                {
                    // Any exception in the handler is logged at DEBUG level with its stack trace
                    // and then swallowed. The user sees no message, and the list stays in whatever
                    // state it had reached.
                    APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.UpdateButton_Click() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, lets the dialog delete the selected condition and rebuilds the
        /// list. When the delete succeeded, it stores a fresh 1-based order for the conditions that
        /// remain.
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.DeleteButton_Click()");

            // Button2 makes Cancel the default button. Any answer other than OK leaves the method
            // without showing the dialog.
            if (System.Windows.Forms.MessageBox.Show(_mainRM.GetString("POS_SEARCH_DELETE"),
                        _mainRM.GetString("POS_SEARCH_DELETE_TITLE"),
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                using (DialogControl dlg = new DialogControl(DialogControl.MessageTypeEnum.POSUpdateSearchConditionEditMessage))
                {
                    try
                    {

                        int transactionID = 0;
                        // With nothing selected, transactionID stays 0 and the dialog is still
                        // shown with that ID.
                        SearchConditionListBoxItem sci = this.SearchConditionList.SelectedItem as SearchConditionListBoxItem;
                        POSSearchConditionModel pscm = null;
                        if (sci != null)
                        {
                            pscm = sci.Tag as POSSearchConditionModel;
                            if (pscm != null)
                            {
                                transactionID = pscm.InternalSearchConditionID;
                            }
                        }

                        dlg.MessageType = DialogControl.MessageTypeEnum.POSUpdateSearchConditionDeleteMessage;
                        dlg.SqlPOS = _sqlPos;
                        dlg.TransactionID = transactionID;
                        dlg.ShowDialog();
                        SqlExecuted(dlg.Result);
                        // The list is rebuilt whether or not the delete succeeded, so the display
                        // is refreshed in both cases.
                        SetSearchConditionList();

                        // ログ消去後、Order変更
                        if (dlg.Result == SqlPOSInfo.SqlResult.SUCCEED)
                        {
                            // 保存用 SortSortList
                            SortedList<byte, int> poscoiList = new SortedList<byte, int>();

                            // 最大で255個登録できるわけだが、POSは50個。
                            // よって、一応、行数制限はしない。
                            byte order = 1;
                            // Order numbers follow the rebuilt display order starting at 1. For
                            // example, remaining entries with IDs 7, 3 and 9 from top to bottom
                            // give {1:7, 2:3, 3:9}. Each Tag is cast directly, so every entry must
                            // carry a POSSearchConditionModel.
                            foreach (SearchConditionListBoxItem sco in this.SearchConditionList.ItemsSource)
                            {
                                POSSearchConditionModel poscModel = (POSSearchConditionModel)sco.Tag;
                                poscoiList.Add(order, poscModel.InternalSearchConditionID);
                                order++;
                            }
                            // The order update has its own SQL result, reported separately from
                            // the delete result above.
                            _sqlPos.SetPOSSearchConditionOrderInfo(poscoiList);
                            SqlExecuted(_sqlPos.Result);
                        }

                        // 操作ログ出力
                        OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH_CONDITION_DELETE," + pscm.Title.ToString(), false, false, false, 0);
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the handler is logged at DEBUG level and swallowed,
                        // including one from the order update or the operation log line.
                        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.DeleteButton_Click() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Plays the camera linked to the terminal of the selected POS result, then enables Print
        /// and, when allowed, Output. The operation log is written only for calls with a sender. A
        /// terminal with no usable linked camera produces just a debug log line.
        /// </summary>
        private void LinkageCameraButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.LinkageCameraButton_Click()");
            int terminalID;
            ImageAreaUC2.ImageInfo resultInfo = new ImageAreaUC2.ImageInfo();

            // Four conditions must all hold. TerminalID must parse as an integer with
            // NumberStyles.Any in the invariant culture, so " 12 " gives 12. The terminal must
            // have an entry in _posLinkCam with a CameraID other than -1. The logged-on user's
            // camera partition must list that camera. The && chain stops at the first false, so
            // _posLinkCam is indexed only after ContainsKey succeeded.
            if (Int32.TryParse(((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out terminalID)
                && _posLinkCam.ContainsKey(terminalID) && _posLinkCam[terminalID].CameraID != -1 && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, _posLinkCam[terminalID].CameraID))
            {
                POSLinkageCameraModel model = _posLinkCam[terminalID];

                // The request is built from the linked camera. Its equipment ID is resolved first,
                // because the equipment name, type and icon type are all looked up by that ID.
                resultInfo.type = COMMAND_TYPE_LIVE;
                resultInfo.equipmentID = GetEquipmentID(model.CameraID);
                resultInfo.equipmentName = GetEquipmentName(resultInfo.equipmentID);
                resultInfo.equipmentType = GetEquipmentType(resultInfo.equipmentID);
                resultInfo.iconType = EquipmentManager.Instance.GetInfo(resultInfo.equipmentID, "IconType", null);
                resultInfo.cameraID = model.CameraID;
                resultInfo.cameraName = GetCameraName(model.CameraID);
                resultInfo.cameraCH = GetCameraCh(model.CameraID);
                resultInfo.getTarget = 1;

                AsDateTime playDateTime;

                // 記録画像エラーの場合，直接エラーを返したかのようにローカル変数を設定する
                if (_recordNotFoundErrFlg)
                {
                    playDateTime = _lastCommandDateTime;
                }
                else
                {
                    playDateTime = _uc2.Playtime;
                }

                // SingleStrokePlay receives the finished request and the playback time picked just
                // above.
                SingleStrokePlay(resultInfo, playDateTime);

                this.PrintButton.IsEnabled = true;

                // シングルコマンドのタイミングは、表示されているものによってはダウンロードがダルマなので、
                // そもそも Download もできない状態の場合における Output の有効化を行わない。
                if (this.CheckDownloadState != null && this.CheckDownloadState() == false // false は表示されているものがダルマ
                    && !_isDownlodFormOpen)
                {
                    // A null CheckDownloadState leaves Output unchanged. So does an open download
                    // form.
                    this.OutputButton.IsEnabled = true;
                }
                // Only calls with a sender write the operation log, so code that calls this
                // handler with a null sender plays without logging. The logged time is read from
                // _uc2.Playtime and formatted with the configured date format and time notation.
                if (sender != null)
                {
                    OperationLogWriterLap("POS Server,OPE_LOG_POS_RESULT_CAMERA_PLAY," + new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation).FormatDateTime(_uc2.Playtime), true, true, false, 2);
                }
            }
            else
            {
                // The terminal text is logged exactly as received. This covers an ID that did not
                // parse, one missing from _posLinkCam, and a camera the user may not view.
                APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.LinkageCameraButton_Click() This Terminal ID " + ((POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID + " was not linkage");
            }
        }
    }
}
