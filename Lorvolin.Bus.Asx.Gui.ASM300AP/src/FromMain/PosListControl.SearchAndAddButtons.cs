/*
 * Checks the POS search conditions entered in this control, turns them into a list of keyed
 * condition models, runs the search through a modal dialog and shows the returned rows as the
 * first page of results. SearchButton_Click reads the date range and then walks every condition
 * row. For each row it maps the text to a fixed key, parses the value according to the row's type
 * and marks bad rows red. Any error ends the click before the search starts. On success it stops
 * playback, resets view state, hands the list and _sqlPos to DialogControl, and updates the result
 * range, paging buttons and stored condition list. AddButton_Click saves the current list
 * selection, clears it and reuses UpdateButton_Click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Linq;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System.Security.Cryptography;
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.APLogLib;
using MessageBox = System.Windows.MessageBox;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl,IDisposable
    {
        #region プライベートメソッド

        /// <summary>
        /// 検索ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            // Logs entry before the try block, so every click leaves a trace even if the handler
            // later fails.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click()");
            // The whole handler runs inside try/finally, so any exception is logged at ERROR in
            // the catch and the wait cursor is restored on every path, including the early
            // returns.
            try
            {
                // Resets the title background before checking, so a colour left by an earlier
                // state does not stay once this search is attempted.
                SearchTitleGrid.Background = new SolidColorBrush(DEFAULT_SEARCH_TITLE_COLOR);

                //エラーフラグ
                bool ErrorFlag = false;
                //検索開始、終了日時エラーフラグ
                bool DateErrorFlag = false;
                //検索条件リスト
                List<POSSearchConditionItemModel> MList = new List<POSSearchConditionItemModel>();

                // Shows the wait cursor while checks run and the modal search dialog is open; the
                // finally block sets Arrow again.
                this.Cursor = Cursors.Wait;

                //開始、終了日時
                DateTimeOffset sStartDate = new DateTimeOffset();
                // Both values start as default instances only to satisfy the out call below, which
                // overwrites them.
                DateTimeOffset sEndDate = new DateTimeOffset();

                //日時オブジェクト取得
                dTime.GetDateTimeOffset(out sStartDate, out sEndDate);

                //リストを一時保存
                POSSearchConditionItemModel Item0 = new POSSearchConditionItemModel();
                // The start and end times always become the first two entries of MList, added
                // before any check, so the list order is start, end, then the condition rows in UI
                // order.
                Item0.MainItem = "POS_SEARCH_CONDITION_START_TIME";
                Item0.Value = sStartDate;
                MList.Add(Item0);

                // Second fixed entry, the end of the range, holding the DateTimeOffset from dTime.
                POSSearchConditionItemModel Item1 = new POSSearchConditionItemModel();
                Item1.MainItem = "POS_SEARCH_CONDITION_END_TIME";
                Item1.Value = sEndDate;
                MList.Add(Item1);

                // Only an end strictly earlier than the start is an error; equal start and end
                // pass. The date error is kept apart from ErrorFlag, but both block the search
                // below.
                if (sEndDate < sStartDate)
                {
                    // Red marks the date control so the user sees which input stopped the search.
                    dTime.SetEventDateColor(Colors.Red);
                    DateErrorFlag = true;
                }
                else
                {
                    // A valid range puts the date text back to opaque grey (alpha 255, RGB
                    // 81,81,81), clearing any red from an earlier failed attempt.
                    dTime.SetEventDateColor(Color.FromArgb(Convert.ToByte(255), Convert.ToByte(81), Convert.ToByte(81), Convert.ToByte(81)));
                }


                //検索条件リスト
                foreach (SearchConditionControl.SearchConditionItem ScItem in SearchConditionItemList.GetSeachCondtion())
                {
                    // A per-row error flag, separate from ErrorFlag, decides at the end of the
                    // loop whether this row's colour is reset to the default.
                    bool SeachFlag_2 = false;
                    POSSearchConditionItemModel ModelItem = new POSSearchConditionItemModel();

                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Search Condition Item = " + ModelItem.MainItem);

                    //マスタに合わせて入力項目を選ぶ
                    if (Properties.MainAPResource.POS_SEARCH_CONDITION_ALL_TRANSACTIONS == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_ALL_AMOUNT == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_ALL_AMOUNT";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_PRODUCT_CODE == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_PRODUCT_CODE";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_OPERATOR_ID == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_OPERATOR_ID";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_OPERATOR_NAME == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_OPERATOR_NAME";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_TERMINAL == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_TERMINAL";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_ID == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_ID";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CUSTOMER_ID == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CUSTOMER_ID";
                    }

                    //2016/04/13 自動テスト指摘事項対応のため、部門名称、部門ID、メモを追加
                    //2017/06/29 Add 名称はアイテム名のResource変更（RM359） //2017/05/27 Modify 売上集計アイテム名称追加（A-332）
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_DEPARTMENT_ID";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_AMOUNT == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_AMOUNT";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_TENDER_TYPE == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_TENDER_TYPE";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_TYPE == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CASH == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CASH";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CREDIT_CARD == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CREDIT_CARD";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CHEQUE == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CHEQUE";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_EFTPOS == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_EFTPOS";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_GIFT_CARD == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_GIFT_CARD";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_INCOME_SUPPORT == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_INCOME_SUPPORT";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CLUB_CARD == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CLUB_CARD";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_SUSPEND == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_SUSPEND";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_PRICE_INQUIRY == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_PRICE_INQUIRY";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_VOID == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_VOID";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_STAFF_PURCHASE == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_STAFF_PURCHASE";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_TRAINING == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_TRAINING";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_REFUND == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_REFUND";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_SIGN_ON == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_SIGN_ON";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_SIGN_OFF == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_SIGN_OFF";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CANCELED_ORDER == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CANCELED_ORDER";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_PURCHASE == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_PURCHASE";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_CASH_OUT == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_CASH_OUT";
                    }
                    //2017/05/27 Add 「売上集計の不一致宣言」のアイテム名追加（A-332）
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_AGE_RESTRICTION == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_AGE_RESTRICTION";
                    }
                    else if (Properties.MainAPResource.POS_SEARCH_CONDITION_NOTE  == ScItem.TargetValue)
                    {
                        ModelItem.MainItem = "POS_SEARCH_CONDITION_NOTE";
                    }
                    else
                    {
                        // An unknown target flags both errors and marks the row red, but the value
                        // handling below still runs with MainItem unset.
                        ErrorFlag = true;
                        SeachFlag_2 = true;
                        ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                    }

                    //値の処理
                    if (ScItem.NowType != null)
                    {

                        // NowType picks how the value is read: string, Int64 or Decimal, bool, or
                        // List<string>. When NowType is null no value is set, and the row is still
                        // added with only its key.
                        if (ScItem.NowType == typeof(string))
                        {
                            string ItemString = ScItem.StringValue;

                            // CheckSearchConditionString can rewrite ItemString through ref, and
                            // the rewritten text is stored as the value. Zero means the text
                            // passed.
                            int Ret = CheckSearchConditionString(ModelItem.MainItem, ref ItemString);

                            if (Ret == 0)
                            {
                                ModelItem.Value = ItemString;
                            }

                            else
                            {
                                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() String Err : " + ModelItem.MainItem + " : " + ScItem.StringValue);

                                ErrorFlag = true;
                                SeachFlag_2 = true;
                                // Only return codes 1 to 6 colour the row red here. Other non-zero
                                // codes still block the search, and because the row flag is set
                                // its colour is not reset to the default either.
                                if (Ret >= 1 && Ret <= 6)
                                {
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                        }

                        else if (ScItem.NowType == typeof(Int64) || ScItem.NowType == typeof(Decimal))
                        {
                            //UI文言を入れ替え
                            if (ScItem.ConditionValue == EQUAL)
                            {
                                // Numeric rows map the displayed operator label to a SearchType.
                                // If the label matches none of the six constants, SubItem keeps
                                // whatever value the new model started with.
                                ModelItem.SubItem = SearchType.EQUAL;
                            }
                            else if (ScItem.ConditionValue == GREATER)
                            {
                                ModelItem.SubItem = SearchType.GREATER;
                            }
                            else if (ScItem.ConditionValue == GREATER_EQUAL)
                            {
                                ModelItem.SubItem = SearchType.GREATER_EQUAL;
                            }
                            else if (ScItem.ConditionValue == LESS)
                            {
                                ModelItem.SubItem = SearchType.LESS;
                            }
                            else if (ScItem.ConditionValue == LESS_EQUAL)
                            {
                                ModelItem.SubItem = SearchType.LESS_EQUAL;
                            }
                            else if (ScItem.ConditionValue == NOT_EQUAL)
                            {
                                ModelItem.SubItem = SearchType.NOT_EQUAL;
                            }

                            //Intに変換
                            if (ScItem.NowType == typeof(Int64))
                            {
                                Int64 Result;
                                // NumberStyles.Any with the invariant culture accepts signs,
                                // spaces and comma group separators, so "1,000" parses to 1000.
                                // Text that does not fit Int64 makes TryParse return false, which
                                // is treated as an input error.
                                if (Int64.TryParse(ScItem.NumericValue, NumberStyles.Any, CultureInfo.InvariantCulture, out Result) == true)
                                {
                                    ModelItem.Value = Result;
                                }
                                else
                                {
                                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Int Parse Err : " + ModelItem.MainItem + " : " + ScItem.NumericValue);

                                    ErrorFlag = true;
                                    SeachFlag_2 = true;
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if (ScItem.NowType == typeof(Decimal))
                            {
                                //Decimalに変換
                                Decimal Result;
                                // Middle dot, katakana middle dot and comma are each replaced with
                                // a period before parsing, so "12,5" or "12・5" becomes "12.5" and
                                // parses to 12.5 under the invariant culture.
                                if (Decimal.TryParse(ScItem.NumericValue.Replace("·", ".").Replace("・", ".").Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out Result) == true)
                                {
                                    ModelItem.Value = Result;
                                }
                                else
                                {
                                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Decimal Parse Err : " + ModelItem.MainItem + " : " + ScItem.NumericValue);

                                    ErrorFlag = true;
                                    SeachFlag_2 = true;
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                        }

                        else if (ScItem.NowType == typeof(bool))
                        {
                            // Boolean rows copy TrueValue directly with no further check and no
                            // SubItem.
                            ModelItem.Value = ScItem.TrueValue;
                        }

                        else if (ScItem.NowType == typeof(List<string>))
                        {
                            //UI文言を入れ替え
                            if (ScItem.ConditionValue == NOT_EQUAL)
                            {
                                // List rows support only equal or not-equal: NOT_EQUAL is kept and
                                // every other label falls back to EQUAL.
                                ModelItem.SubItem = SearchType.NOT_EQUAL;
                            }
                            else
                            {
                                ModelItem.SubItem = SearchType.EQUAL;
                            }

                            //値を取得
                            if ("POS_SEARCH_CONDITION_TENDER_TYPE" == ModelItem.MainItem)
                            {
                                // For tender type the selected text itself is the value, and an
                                // empty selection is an error.
                                if (!String.IsNullOrEmpty(ScItem.ListSelectedValue))
                                {
                                    ModelItem.Value = ScItem.ListSelectedValue;
                                }
                                else
                                {
                                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Item " + ModelItem.MainItem + " was not selected value");

                                    ErrorFlag = true;
                                    SeachFlag_2 = true;
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_TRANSACTION_TYPE" == ModelItem.MainItem)
                            {
                                if (!String.IsNullOrEmpty(ScItem.ListSelectedValue))
                                {
                                    // Transaction type follows the same rule: the selected text is
                                    // the value, and nothing selected is an error.
                                    ModelItem.Value = ScItem.ListSelectedValue;
                                }
                                else
                                {
                                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Item " + ModelItem.MainItem + " was not selected value");

                                    ErrorFlag = true;
                                    SeachFlag_2 = true;
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            //2016/04/13 自動テスト指摘事項対応のため、部門名称、部門ID、メモを追加
                            //2017/06/29 Add 部門名称に表示テキストと値を辞書変数に格納する処理（RM319） 
                            else if ("POS_SEARCH_CONDITION_DEPARTMENT_NAME" == ModelItem.MainItem)
                            {
                              
                                // Department name stores the entry of _deptList at the selected
                                // index instead of the displayed text. The Count check keeps the
                                // index within the list; with 3 entries, index 2 gives
                                // _deptList[2], while index 3 fails and marks the row.
                                if (!String.IsNullOrEmpty(ScItem.ListSelectedValue) && _deptList.Count > ScItem.ListSelectedIndex)
                                {
                                    ModelItem.Value = _deptList[ScItem.ListSelectedIndex];
                                }
                                else
                                {
                                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Item " + ModelItem.MainItem + " was not selected value");

                                    ErrorFlag = true;
                                    SeachFlag_2 = true;
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else if ("POS_SEARCH_CONDITION_DEPARTMENT_ID" == ModelItem.MainItem)
                            {
                                if (!String.IsNullOrEmpty(ScItem.ListSelectedValue))
                                {
                                    // Department ID, like tender type, uses the selected text
                                    // itself.
                                    ModelItem.Value = ScItem.ListSelectedValue;
                                }
                                else
                                {
                                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Item " + ModelItem.MainItem + " was not selected value");

                                    ErrorFlag = true;
                                    SeachFlag_2 = true;
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }
                            else
                            {
                                // A list-typed row whose key has no list handling, including a row
                                // whose target matched nothing, is treated as an error.
                                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() Unknown = " + ModelItem.MainItem);
                                ErrorFlag = true;
                                SeachFlag_2 = true;
                                ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                            }

                            //チェック
                            string ItemString = (ModelItem.Value == null) ? string.Empty : ModelItem.Value.ToString();

                            // The chosen list value goes through the same string check as free
                            // text. A null value skips the check with 0, because the missing
                            // selection has already been flagged above.
                            int Ret = (ModelItem.Value == null) ? 0 : CheckSearchConditionString(ModelItem.MainItem, ref ItemString);

                            if (Ret != 0)
                            {
                                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.SearchButton_Click() List String Err : " + ModelItem.MainItem + " : " + ModelItem.Value);

                                ErrorFlag = true;
                                SeachFlag_2 = true;
                                // Here only codes 1 to 4 colour the row red; other non-zero codes
                                // block the search without changing the colour.
                                if (Ret >= 1 && Ret <= 4)
                                {
                                    ScItem.SearchConditionColor = new SolidColorBrush(Colors.Red);
                                }
                            }


                        }

                    }

                    // Only rows that passed every check get the default colour back, so a row
                    // corrected since the last attempt loses its red mark while failing rows keep
                    // theirs.
                    if (SeachFlag_2 == false)
                    {
                        ScItem.SearchConditionColor = SearchConditionItemList.DEFAULT_SEARCH_CONDITION_COLOR;
                    }

                    // Rows are added to MList even when flagged, because on any error the list is
                    // discarded at the check below. The loop keeps going, so every bad row is
                    // marked in a single click.
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "PosListControl.SearchButton_Click() : " + ModelItem.MainItem + " : " + ModelItem.Value);
                    //リストを一時保存
                    MList.Add(ModelItem);
                }


                // Both flags are tested after all rows are checked, so the date and every row
                // error are already shown when the handler returns here without searching.
                if (ErrorFlag | DateErrorFlag)
                {
                    return;
                }

                //2016/04/26 再検索の場合、現在再生停止処理
                if (CheckNoteUnsaved() == false)
                {
                    // When CheckNoteUnsaved returns false the search is abandoned before playback
                    // is stopped or any view state is cleared, so the current display stays as it
                    // is.
                    return;
                }
                // Stops image playback, clears the filter name and resets the play state, in that
                // order, before the dialog replaces the result list.
                StopImageArea();
                ClearFilterName();
                InitializeForPlayState();

                // The using block disposes the dialog once its results have been read.
                using (DialogControl Dc = new DialogControl(3))
                {
                    // A new search always restarts at page 0; the page number is also what the
                    // result range below is computed from.
                    _currentSearchPage = 0;
                    // The dialog runs the query with the shared _sqlPos object and the condition
                    // list built above.
                    Dc.SqlPOS = _sqlPos;
                    Dc.ScItemList = MList;
                    Dc.SearchPage = _currentSearchPage;

                    //検索の時は保存しない
                    Dc.MessageType = 0;

                    // ShowDialog is modal, so Result and RetList are read only after the dialog
                    // closes.
                    Dc.ShowDialog();

                    //エラーコードに応じた処理
                    SqlExecuted(Dc.Result);

                    // SqlExecuted has already handled the result code, whatever it was. The view
                    // is updated only for SUCCESS with a non-null list; any other result leaves
                    // the earlier results, range text and buttons in place.
                    if (Dc.Result == SqlPOSInfo.SqlResult.SUCCESS && Dc.RetList != null)
                    {
                        //検索結果を更新
                        SetSearchResult(Dc.RetList);

                        // The range shown assumes 1000 rows per page. On page 0 with 250 rows the
                        // start is 1 and the end is 250; with 0 rows both show 0, because the
                        // start uses 0 instead of 1 when the list is empty.
                        txtStartNum.Text = (Dc.RetList.Count > 0 ? (_currentSearchPage * 1000 + 1) : 0).ToString();
                        txtEndNum.Text = (_currentSearchPage * 1000 + Dc.RetList.Count).ToString();
                        // An empty but successful result shows an information message box after
                        // the range text is already set to 0 to 0.
                        if (Dc.RetList.Count == 0)
                        {
                            //検索結果が0件だった
                            System.Windows.Forms.MessageBox.Show(Properties.MainAPResource.POS_POPUP_NO_RESULT, Properties.MainAPResource.POS_POPUP_COMMON_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }

                        //検索後に検索条件を更新
                        _lastSCList = MList;
                        // MList is stored as the last successful condition set only on this path,
                        // so failed or rejected searches do not replace it. Previous is enabled
                        // only past page 0, which after a fresh search is never the case.
                        PrevSearchButton.IsEnabled = _currentSearchPage > 0 ? true : false;
                        // Next follows _sqlPos.HasNext, as set by the query the dialog just ran.
                        NextSearchButton.IsEnabled = _sqlPos.HasNext;
                    }
                }

                // The search operation is logged after the dialog closes, whether or not the query
                // succeeded. It is not reached when checking fails, when CheckNoteUnsaved refuses,
                // or when an exception occurs.
                OperationLogWriterLap("POS Server,OPE_LOG_POS_SEARCH", false, false, false, 0);

                return;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged with message and stack trace; the user gets no
                // message here, and the finally block still restores the cursor.
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.ERROR, "PosListControl.SearchButton_Click() Search Error Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
            finally
            {
                // Runs on every exit path, so the wait cursor set at the start never remains.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 追加ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // Adding a condition reuses the update handler: the current selection index is saved
            // to _prevSelectedIndex, the selection is cleared, and UpdateButton_Click is called
            // with null arguments.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainAp", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "PosListControl.AddButton_Click()");

            //現在の選択項目を退避
            _prevSelectedIndex = SearchConditionList.SelectedIndex;
            // Clearing SelectedItem before calling UpdateButton_Click means that handler runs with
            // no selected condition, and _prevSelectedIndex keeps the index that was selected
            // before.
            SearchConditionList.SelectedItem = null;
            UpdateButton_Click(null, null);
        }

        #endregion
    }
}
