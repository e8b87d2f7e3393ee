/*
 * Converts saved POS search conditions into rows for the search-condition control and into
 * readable log text, and checks wildcard use in text conditions. It also loads the saved condition
 * list through a modal dialog, turns POS server result codes into warning pop-ups, starts
 * single-stroke playback with a one-second frame-time timer, and updates the filter-name and
 * play-state displays. The equipment and camera lookups all follow the same order: a permission
 * query first, then a zero-ID check where present, then a database call. The equipment-name and
 * camera-name lookups keep successful results in dictionaries shared across calls.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// 再生指示ボタンコントロールクラス
    /// </summary>
    public partial class PosListControl : UserControl, IDisposable
    {
        /// <summary>
        ///  比較条件リスト項目取得処理
        /// </summary>
        /// <param name="item">検索条件Model</param>
        /// <returns>検索条件アイテムリスト</returns>
        private List<SearchConditionControl.SearchConditionItem> GetSearchConditionItems(
            POSSearchConditionModel item)
        {
            // Builds one control row for each entry of item.Items, in the same order. The row's
            // input kind is chosen from the MainItem key, and only the matching value property is
            // filled. A key that no case covers is logged but still added, with only TargetValue
            // set.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetSearchConditionItems()");
            // 検索条件アイテム作成
            List<SearchConditionControl.SearchConditionItem> scil = new List<SearchConditionControl.SearchConditionItem>();

            // 比較条件リスト作成
            foreach (POSSearchConditionItemModel subitem in item.Items)
            {
                // 比較条件リスト項目生成
                APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetSearchConditionItems() MainItem = " + subitem.MainItem);
                // Every row starts with null label, value and key, and each switch case below
                // fills in only the fields its input kind uses.
                SearchConditionControl.SearchConditionItem targetItem = new SearchConditionControl.SearchConditionItem((string)null, (object)null, (string)null);
                // 比較対象リスト選択文字列設定
                targetItem.TargetValue = Properties.MainAPResource.ResourceManager.GetString(subitem.MainItem);

                // 検索値設定
                switch (subitem.MainItem)
                {
                    // 数値入力
                    case "POS_SEARCH_CONDITION_ALL_AMOUNT"://"合算データ"
                    case "POS_SEARCH_CONDITION_AMOUNT":// 金額
                    case "POS_SEARCH_CONDITION_OPERATOR_ID"://"従業員コード"
                    case "POS_SEARCH_CONDITION_TERMINAL":// 端末
                    case "POS_SEARCH_CONDITION_TRANSACTION_ID":// 売上番号
                    case "POS_SEARCH_CONDITION_CUSTOMER_ID":// 顧客番号
                        // Numeric conditions map each SearchType to the control's comparison
                        // constant. A SubItem outside the listed values falls to EQUAL.
                        switch (subitem.SubItem)
                        {
                            case SearchType.OVER_EQUAL:
                                targetItem.ConditionValue = GREATER;
                                break;
                            case SearchType.OVER:
                                targetItem.ConditionValue = GREATER_EQUAL;
                                break;
                            case SearchType.LESS:
                                targetItem.ConditionValue = LESS;
                                break;
                            case SearchType.LESS_EQUAL:
                                targetItem.ConditionValue = LESS_EQUAL;
                                break;
                            case SearchType.NOT_EQUAL:
                                targetItem.ConditionValue = NOT_EQUAL;
                                break;
                            case SearchType.EQUAL:
                            default:
                                targetItem.ConditionValue = EQUAL;
                                break;
                        }
                        // The explicit cast throws InvalidCastException if Value holds anything
                        // other than a string; a null Value passes through as null.
                        targetItem.NumericValue = (String)subitem.Value;
                        break;
                    // 文字列入力
                    case "POS_SEARCH_CONDITION_PRODUCT_CODE":// 商品コード
                    case "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION":// 商品名称
                    case "POS_SEARCH_CONDITION_OPERATOR_NAME":// 従業員名
                    case "POS_SEARCH_CONDITION_NOTE":// 備考
                        // String conditions take no comparison operator, so ConditionValue keeps
                        // the value it was given when the row was constructed.
                        targetItem.StringValue = (String)subitem.Value;
                        break;
                    // コンボボックス入力
                    case "POS_SEARCH_CONDITION_DEPARTMENT_NAME":// 部門名
                    case "POS_SEARCH_CONDITION_DEPARTMENT_ID":// 部門番号
                    case "POS_SEARCH_CONDITION_TENDER_TYPE":// 決済種別
                    case "POS_SEARCH_CONDITION_TRANSACTION_TYPE":// 取引種別
                        // Combo-box conditions only support equal and not-equal. Any other
                        // SubItem, including the ordered comparisons, is shown as EQUAL.
                        switch (subitem.SubItem)
                        {
                            case SearchType.NOT_EQUAL:
                                targetItem.ConditionValue = NOT_EQUAL;
                                break;
                            case SearchType.EQUAL:
                            default:
                                targetItem.ConditionValue = EQUAL;
                                break;
                        }
                        // An empty or null value leaves ListSelectedValue unset, so the combo box
                        // keeps its own default selection instead of selecting an empty entry.
                        if (!String.IsNullOrEmpty((String)subitem.Value))
                        {
                            targetItem.ListSelectedValue = (String)subitem.Value;
                        }
                        break;
                    // チェックボックス入力
                    case "POS_SEARCH_CONDITION_ALL_TRANSACTIONS":// 全取引
                        // The all-transactions row carries no value at all; it is added with only
                        // its label.
                        break;
                    case "POS_SEARCH_CONDITION_CASH":// 現金
                    case "POS_SEARCH_CONDITION_CREDIT_CARD":// クレジットカード
                    case "POS_SEARCH_CONDITION_CHEQUE":// 小切手
                    case "POS_SEARCH_CONDITION_EFTPOS":// EFTPOS
                    case "POS_SEARCH_CONDITION_GIFT_CARD":// ギフトカード
                    case "POS_SEARCH_CONDITION_INCOME_SUPPORT":// House Account
                    case "POS_SEARCH_CONDITION_CLUB_CARD":// クラブカード
                    case "POS_SEARCH_CONDITION_SUSPEND":// サスペンド
                    case "POS_SEARCH_CONDITION_PRICE_INQUIRY":// 価格問合せ
                    case "POS_SEARCH_CONDITION_VOID":// 打消し
                    case "POS_SEARCH_CONDITION_STAFF_PURCHASE":// 従業員購入
                    case "POS_SEARCH_CONDITION_TRAINING":// トレーニング
                    case "POS_SEARCH_CONDITION_REFUND":// 返品
                    case "POS_SEARCH_CONDITION_SIGN_ON":// サインオン
                    case "POS_SEARCH_CONDITION_SIGN_OFF":// サインオフ
                    case "POS_SEARCH_CONDITION_CANCELED_ORDER":// キャンセル
                    case "POS_SEARCH_CONDITION_PURCHASE":// 購入
                    case "POS_SEARCH_CONDITION_CASH_OUT":// 現金化
                    case "POS_SEARCH_CONDITION_AGE_RESTRICTION":// 年齢制限
                        // Unboxing to Boolean requires Value to hold a bool. A null or string
                        // value here throws, and the exception is not caught in this method.
                        targetItem.TrueValue = (Boolean)subitem.Value;
                        break;
                    default:
                        APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetSearchConditionItems() Unknown Item = " + subitem.MainItem);
                        break;
                }
                // 検索条件リストに追加
                scil.Add(targetItem);
            }

            return scil;
        }

        /// <summary>
        /// 文字列入力の検索条件が正しいかチェックする。
        /// 対象：部門名、部門名コード、決済種別、取引種別、商品コード、商品名称、従業員名、備考
        /// ※macthingが複数ある時は、先頭に貼付いている場合、またはmatcingの2つ以上を含んでいる場合は、と判定する。
        /// </summary>
        /// <param name="mainItem">チェック対象の検索アイテム</param>
        /// <param name="value">チェック対象の文字列</param>
        /// <returns>0:OK、1:文字列が未入力、2:?があるが?は2つではない、3:*が1つではない、4:?と*を含んでいる</returns>
        private int CheckSearchConditionString(string mainItem, ref string value)
        {
            // Codes are assigned one after another and later checks overwrite earlier ones. The
            // result is the last rule that matched, not the first: "a?*" first gets 2, and the
            // mixed-wildcard rule then turns it into 4. Keys outside the eight text conditions
            // always return 0 for non-empty input.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.CheckSearchConditionString()");
            // 戻り値
            int retVal = 0;

            // Empty input returns 1 at once for every key, including non-text keys that the switch
            // would otherwise pass.
            if (string.IsNullOrEmpty(value))//NULL未入力の場合
            {
                retVal = 1;
                return retVal;
            }

            switch (mainItem)
            {
                case "POS_SEARCH_CONDITION_DEPARTMENT_NAME":// 部門名
                case "POS_SEARCH_CONDITION_DEPARTMENT_ID":// 部門番号
                case "POS_SEARCH_CONDITION_TENDER_TYPE":// 決済種別
                case "POS_SEARCH_CONDITION_TRANSACTION_TYPE":// 取引種別
                case "POS_SEARCH_CONDITION_PRODUCT_CODE":// 商品コード
                case "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION":// 商品名称
                case "POS_SEARCH_CONDITION_OPERATOR_NAME":// 従業員名
                case "POS_SEARCH_CONDITION_NOTE":// 備考

                    //?が含まれていて2つ検索条件がない場合
                    if (value.Contains("?") && value.Split('?').Length != 2)
                    {
                        retVal = 2;
                    }

                    //*が含まれていてmatching contents除く2つ検索条件がない場合
                    switch (value.Split('*').Length)
                    {
                        case 2:
                            if (!value.StartsWith("*") && !value.EndsWith("*"))
                            {
                                retVal = 3;
                            }
                            break;
                        case 3:
                            if (!value.StartsWith("*") || !value.EndsWith("*"))
                            {
                                retVal = 3;
                            }
                            break;
                        case 1:
                            break;
                        default:
                            retVal = 3;
                            break;
                    }
                    //? *がどちらも含まれている場合。
                    if (value.Contains("?") && value.Contains("*"))
                    {
                        retVal = 4;
                    }
                    break;
                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// 検索条件リストをセットする
        ///   ・SearchConditionDialogを表示
        ///   ・全検索条件を取得
        ///   ・検索条件リストに取得した検索条件を設定
        /// </summary>
        private void SetSearchConditionList()
        {
            // The dialog object is created outside the try block so that the finally block can
            // always dispose it, even when the dialog or the list handling throws.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.SetSearchConditionList()");
            DialogControl dialog = new DialogControl(DialogControl.DialogMode.POSDataGet);
            try
            {
                // 検索条件リストリフレッシュ
                SearchConditionList.ItemsSource = null;

                // The message type tells the dialog which POS server request to run while it is
                // shown.
                dialog.MessageType = (int)DialogMessageType.GetSearchConditionList;

                // POSサーバ情報をセット
                dialog.SqlPOS = this._sqlPos;

                // 検索条件リストUCを表示(モーダルダイアログ表示)
                dialog.ShowDialog();

                // POSサーバ処理実行結果のチェック
                SqlExecuted(dialog.Result);

                // リストボックスで取得した検索条件を表示
                List<SearchConditionListBoxItem> data = new List<SearchConditionListBoxItem>();

                // 作成してあるリストを取得
                List<POSSearchConditionModel> scl = dialog.ScList;

                // データベースの検索結果分追加
                foreach (POSSearchConditionModel item in scl)
                {
                    // リストボックスアイテム生成
                    SearchConditionListBoxItem targetItem = new SearchConditionListBoxItem(item.Title, item);
                    // 登録
                    data.Add(targetItem);
                }
                // Each list-box entry keeps its whole model, so a selection can later be expanded
                // into rows by GetSearchConditionItems.
                SearchConditionList.ItemsSource = data;
                // 検索条件リストが上限件数に達した場合は検索条件追加を使用不可に設定する
                if (scl.Count >= MAX_SEARCH_CONDITION)
                {
                    AddButton.IsEnabled = false;
                }
                else
                {
                    AddButton.IsEnabled = true;
                }

                // The count label is tied directly to SUCCEED. NO_DATA_FOUND counts as a non-error
                // in SqlExecuted, but it still shows "-" here.
                if (dialog.Result == SqlPOSInfo.SqlResult.SUCCEED)
                {
                    SearchConditionListTitleCount.Text = scl.Count + "/50";
                }
                else
                {
                    SearchConditionListTitleCount.Text = "-";
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and swallowed, so callers are not told that the refresh
                // failed.
                APLog.Print("MainAp", APLog.LogLevel.Error, "PosListControl.SetSearchConditionList() Error = " + exp.Message + ", StackTrace = " + exp.StackTrace);
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                    dialog = null;
                }
            }
        }

        /// <summary>
        /// 1ストローク再生処理<br/>
        /// 指定された画像表示情報で再生開始
        /// </summary>
        /// <param name="imageInfo">1ストロークのみの自カメラの画像表示情報</param>
        /// <param name="playTime">再生開始日時</param>
        private void SingleStrokePlay(ImageAreaUC2.ImageInfo imageInfo, AsDateTime playTime)
        {
            // Playback starts only when the user's permission allows the play category and both
            // IDs are non-zero. Otherwise the method returns and no state is changed.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.SingleStrokePlay() Camera = " + imageInfo.cameraName + ", StartTime(Local) = " + playTime.LocalTime + ", Timezone = " + playTime.TimeZone + ", Dst = " + playTime.Summertime);

            // レベルチェック
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // Zero is treated as "no equipment" or "no camera". It is checked only after the
                // permission query, so a refused permission also returns without a log entry.
                if ((imageInfo.equipmentID == 0) || (imageInfo.cameraID == 0))
                {
                    return;
                }

                // The chosen area info and the flags below are set before playback starts, so the
                // handlers that _uc2 raises during start-up see the new play session.
                this._areaInfo = imageInfo;

                this._uc2.SelectPositon = 0;

                //再生開始時の検索条件とPOS動作ログアイコンの位置を保持する
                this._playStartFlg = true;
                //再生時間が記録結果なしの場合にエラー時にのみ、ミニガイドを表示する。
                this._recordNotFoundErrFlg = true;

                // 最終再生コマンド日時記録
                this._lastCommandDateTime = playTime;

                //再生停止状態で再生する場合は1ストローク再生として処理を行う
                this._uc2.StartPlaySingularImage(imageInfo, playTime, SdSearchStatus.Straight, 0);
                // The sound and volume are applied after playback starts, so the restarted stream
                // uses the current volume setting.
                SetSound();
                this._uc2.Volume = this._volume;
                SetVolumeCheckState();

                // 連携用再生開始Delegateの呼び出し
                if (this.PlayStarted != null)
                {
                    this.PlayStarted();
                }

                // タイトルの変更
                this.ReturnButtonTitle.Text = MainAPResource.POS_RETURN_BUTTON_TITLE_PLAY;
                
                // The tick handler is removed before it is added again, so GetFrameDateTimer_Tick
                // runs once per 1000 ms tick however many plays have started.
                if (this._timer.Enabled)
                {
                    // Stopping first lets the new interval and handler take effect from a fresh
                    // one-second cycle, rather than partway through the old one.
                    this._timer.Stop();
                }

                // 連携用フレーム表示時刻問合せタイマ設定
                this._timer.Interval = 1000;
                this._timer.Tick -= new EventHandler(GetFrameDateTimer_Tick);
                this._timer.Tick += new EventHandler(GetFrameDateTimer_Tick);
                this._timer.Start();
            }
        }

        /// <summary>
        /// POS動作ログ作成
        /// </summary>
        /// <param name="rscStr">リソース情報</param>
        /// <param name="scList">検索条件リスト</param>
        /// <returns>表示用文字列</returns>
        private StringBuilder SearchConditionLogCreate(string rscStr, List<POSSearchConditionItemModel> scList)
        {
            // Builds one line per condition in the form "key/ operator value \n". Before each key
            // is added, the method checks the total length against the limit. Once the limit is
            // reached, that entry and all the entries after it are left out.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.SearchConditionLogCreate()");

            StringBuilder log = new StringBuilder();
            foreach (POSSearchConditionItemModel item in scList)
            {
                if (item.MainItem != null)
                {
                    // The length test counts the operation-log prefix, rscStr, the text built so
                    // far and this key with its slash. The StringBuilder is turned into text by
                    // the concatenation.
                    string combinedString = null;
                    int logLength = 0;
                    combinedString = POS_OPERATIONG_LOG + rscStr + log + item.MainItem + "/";
                    logLength = combinedString.Length;

                    // Only the key part is measured. The operator and value that follow are not
                    // counted, so the finished text can run past MAX_LOG_CONTENTS by the length of
                    // one tail.
                    if (logLength >= MAX_LOG_CONTENTS)
                    {
                        break;
                    }

                    log.Append(item.MainItem + "/");
                }

                // Entries with a null MainItem skip the length check but still get an operator, a
                // value and a line break.
                switch(item.SubItem)
                {
                    // NON writes a single space, so conditions without an operator, such as check
                    // boxes, read as "key/ value".
                    case SearchType.NON:
                        log.Append(" ");
                        break;
                    case SearchType.EQUAL:
                        log.Append(" = ");
                        break;
                    case SearchType.OVER_EQUAL:
                        log.Append(" > ");
                        break;
                    case SearchType.OVER:
                        log.Append(" ≥ ");
                        break;
                    case SearchType.LESS:
                        log.Append(" < ");
                        break;
                    case SearchType.LESS_EQUAL:
                        log.Append(" ≤ ");
                        break;
                    case SearchType.NOT_EQUAL:
                        log.Append(" ≠ ");
                        break;
                    default:
                        break;
                }

                // Value is written with its own ToString. A boolean check-box value therefore
                // appears as True or False.
                if (item.Value != null)
                {
                    log.Append(item.Value.ToString());
                }

                log.Append(" \n");
            }

            return log;
        }

        /// <summary>
        /// SQLを実行後、POSサーバ処理実行結果をもとにエラー表示制御
        /// エラーの場合、結果によって表示する
        /// </summary>
        /// <param name="result">SQL実行結果のResult</param>
        /// <returns>true:結果表示用のタイトル、ボタン表示、false:結果表示用のタイトル、ボタン表示しない</returns>
        private bool SqlExecuted(SqlPOSInfo.SqlResult result)
        {
            // SUCCEED and NO_DATA_FOUND return true with no pop-up. Each listed error code shows
            // its own warning text and returns false. Any other code returns false silently.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.SqlExecuted() Result = " + result);
            //戻り値
            bool retVal = false;
            //表示文字列
            String dispErr = null;

            switch (result)
            {
                case SqlPOSInfo.SqlResult.SUCCEED://正常終了
                case SqlPOSInfo.SqlResult.NO_DATA_FOUND://レコードなし
                    retVal = true;
                    return retVal;
                case SqlPOSInfo.SqlResult.ERROR_GETTING_FILTER_NAME://フィルタ名の取得エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_GET_USER_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_STORING_FILTER_NAME://フィルタ名の保存エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_SET_USER_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_GETTING_DATA://データの取得エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_SEARCH_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_GETTING_SEARCH_CONDITION://検索条件アイテムの取得エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_GET_SEARCH_CONDITION_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_STORING_SEARCH_CONDITION://検索条件アイテムの保存エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_SET_SEARCH_CONDITION_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_LOADING_NOTE://備考の読込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_NOTE_LOAD_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_STORING_NOTE://備考の書込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_NOTE_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_STORING_NOTE_3MONTH_OVER://備考の書き込み時間超過エラー（検索機能）
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_NOTE_3MONTH_OVER_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_STORING_NOTE_3MONTH_OVER_READ://備考の書き込み時間超過エラー(進入モード)
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_NOTE_3MONTH_OVER_READ_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_LOADING_DEPARTMENT://部門コードの読込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_DEPARTMENT_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_LOADING_TENDER://決済種別の読込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_TENDER_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_LOADING_TRANSACTION_TYPE://取引種別の読込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_TRANSACTION_TYPE_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_LOADING_STIPULATED_TIME://規定時の読込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_TIMEOUT_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_LOADING_RECEIPT:// レシート情報の読込エラー
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_RECEIPT_LOAD_ERROR;
                    break;
                case SqlPOSInfo.SqlResult.ERROR_STORING_RECEIPT_3MONTH_OVER_READ:// レシート情報の書込エラー(進入モード)
                    dispErr = MainAPResource.NW_LOG_POPUP_POS_RECEIPT_3MONTH_OVER_READ_ERROR;
                    break;
                default:
                    break;
            }

            // エラーの場合はエラー表示を行う
            if (null != dispErr)
            {
                // The message box is modal and comes from Windows Forms, not WPF. It blocks the
                // caller until the user presses OK.
                System.Windows.Forms.MessageBox.Show(dispErr, MainAPResource.NW_LOG_POS_SQL_ERROR,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            return retVal;
        }

        #region 多言語対応
        /// <summary>
        /// フィルタ名の設定
        /// </summary>
        /// <param name="filterName">フィルタ名</param>
        private void AddFilterName(string filterName)
        {
            APLog.Print("MainAp", APLog.LogLevel.High, "ReturnButtonControl.AddFilterName()");
            /* 1行目の要素を設定 */
            if (string.IsNullOrEmpty(this.BeforeFilterText.Text) && string.IsNullOrEmpty(this.AfterFilterText.Text))
            {
                this.BeforeFilterText.Text = MainAPResource.NW_LOG_POPUP_POS_FILTER_BEFORE;
                this.Filter1Text.Text = filterName;
                this.AfterFilterText.Text = MainAPResource.NW_LOG_POPUP_POS_FILTER_AFTER;

                return;
            }

            /* 2行目の要素を設定 */
            this.Filter2Text.Text = filterName;

            return;
        }

        /// <summary>
        /// 比較条件表示用フィルタ名初期化
        /// </summary>
        private void ClearFilterName()
        {
            APLog.Print("MainAp", APLog.LogLevel.High, "ReturnButtonControl.ClearFilterName()");
            this.BeforeFilterText.Text = "";
            this.Filter1Text.Text = "";
            this.Filter2Text.Text = "";
            this.AfterFilterText.Text = "";
        }
        #endregion

        /// <summary>
        /// 再生状態アイコン表示処理
        /// </summary>
        /// <param name="state">再生モード</param>
        /// <param name="speed">速度</param>
        private void SetPlayStateIcon(int state, int speed)
        {
            // Each switch handles its own range. A state outside 0 to 5 or a speed outside 0 to 7
            // leaves that image unchanged, so the two images can show values from different calls.
            APLog.Print("MainAp", APLog.LogLevel.High, "ReturnButtonControl.SetPlayStateIcon()");
            switch (state)
            {
                // 停止
                case 0:
                    PlayStatePicBox.Source = img3Sta;
                    break;
                case 1:                    //再生
                    PlayStatePicBox.Source = img3StaPlay;
                    break;
                case 2:                    //逆再生
                    PlayStatePicBox.Source = img3StaPlay2;
                    break;
                case 3:                    //早送り
                    PlayStatePicBox.Source = img3StaFf;
                    break;
                case 4:                    //早戻し
                    PlayStatePicBox.Source = img3StaFf2;
                    break;
                case 5:                    //一時停止
                    PlayStatePicBox.Source = img3StaPause;
                    break;
            }

            switch (speed)
            {
                // 0
                case 0:
                    // Speed indexes map to multipliers as the case comments show. For example,
                    // index 4 shows the 5x image.
                    PlaySpeedPicBox.Source = img3StaStep0;
                    break;
                case 1:                                     // 0.5
                    PlaySpeedPicBox.Source = img3StaStep1;
                    break;
                case 2:                                     // 1
                    PlaySpeedPicBox.Source = img3StaStep2;
                    break;
                case 3:                                     // 2
                    PlaySpeedPicBox.Source = img3StaStep3;
                    break;
                case 4:                                     // 5
                    PlaySpeedPicBox.Source = img3StaStep4;
                    break;
                case 5:                                     // 10
                    PlaySpeedPicBox.Source = img3StaStep5;
                    break;
                case 6:                                     // 15
                    PlaySpeedPicBox.Source = img3StaStep6;
                    break;
                case 7:                                     // 20
                    PlaySpeedPicBox.Source = img3StaStep7;
                    break;
            }
        }

        /// <summary>
        /// 指定された機器IDの機器種別を取得する。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private int GetEquipmentType(int equipmentId)
        {
            // Returns -1 when the permission query fails, when the ID is zero or when the database
            // lookup returns a non-zero code. Any other return is the stored equipment type.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetEquipmentType()");
            // コマンド情報
            CommandInfo commandInfo;

            // 権限情報取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            // A null CommandInfo is treated the same as a refused command.
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return -1;
            }

            // 機器マスタ情報
            EquipmentModel equipmentModel = null;

            // 機器情報取得
            if (equipmentId == 0)
            {
                return -1;
            }

            // A non-zero return from GetEquipmentInfo means failure. equipmentModel is read only
            // after a zero return.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel) != 0)
            {
                return -1;
            }

            return equipmentModel.EquipmentType;
        }
        /// <summary>
        /// Follows the same permission, zero-ID and database steps as GetEquipmentType but returns
        /// 0 on each failure instead of -1. On success it returns the equipment's stored TimeZone
        /// value, and it does not cache the result.
        /// </summary>
        private int GetEquipmentTimeZone(int equipmentId)
        {
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetEquipmentType()");
            // コマンド情報
            CommandInfo commandInfo;

            // 権限情報取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return 0;
            }

            // 機器マスタ情報
            EquipmentModel equipmentModel = null;

            // 機器情報取得
            if (equipmentId == 0)
            {
                return 0;
            }

            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel) != 0)
            {
                return 0;
            }

            return equipmentModel.TimeZone;
            
        }

        /// <summary>
        /// 指定されたカメラIDの機器IDを取得する。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private int GetEquipmentID(int cameraId)
        {
            // Maps a camera to its owning equipment and returns 0 on each failure path. The result
            // is not cached, so every call repeats the permission query and the database lookup.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetEquipmentID()");
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return 0;
            }

            CameraModel cameraModel = null;
            if (cameraId == 0)
            {
                return 0;
            }

            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) != 0)
            {
                return 0;
            }
            return cameraModel.EquipmentId;
        }

        /// <summary>
        /// 指定された機器IDの機器名を取得する。<br/>
        /// 取得情報はディクショナリに保持する。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private string GetEquipmentName(int equipmentId)
        {
            // A cache hit returns before the permission query, so names loaded earlier are still
            // returned if permission is later refused.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetEquipmentName()");
            if (_equipmentNameDictionary.ContainsKey(equipmentId))
            {
                return _equipmentNameDictionary[equipmentId];
            }

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            // Failure paths return an empty string and add nothing to the cache, so a later call
            // tries the database again.
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return "";
            }

            EquipmentModel equipmentModel = null;
            // Unlike the camera lookups, this method has no zero-ID check, so ID 0 goes to the
            // database.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel) != 0)
            {
                return "";
            }
            // Add is reached only when the key is missing, because of the ContainsKey check above,
            // so it cannot throw for a duplicate key.
            _equipmentNameDictionary.Add(equipmentId, equipmentModel.EquipmentName);
            return equipmentModel.EquipmentName;
        }

        /// <summary>
        /// 指定されたカメラＩＤのカメラ名を取得する。<br/>
        /// 取得情報はディクショナリに保持する。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private string GetCameraName(int cameraId)
        {
            // Works like GetEquipmentName, with the added zero-ID check. A zero ID and every other
            // failure return an empty string and are not cached.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetCameraName()");
            if (_cameraNameDictionary.ContainsKey(cameraId))
            {
                return _cameraNameDictionary[cameraId];
            }

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return "";
            }

            CameraModel cameraModel = null;
            if (cameraId == 0)
            {
                return "";
            }

            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) != 0)
            {
                return "";
            }
            // Only successful lookups are stored, so the cache never holds an empty name produced
            // by a failure.
            _cameraNameDictionary.Add(cameraId, cameraModel.CameraName);
            return cameraModel.CameraName;
        }

        /// <summary>
        /// 指定されたカメラＩＤのチャンネルＩＤを取得する。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>チャンネルＩＤ</returns>
        private int GetCameraCh(int cameraId)
        {
            // Returns 0 on each failure path. A real channel ID of 0 therefore cannot be told
            // apart from a failure, and the value is not cached.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetCameraCh()");
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return 0;
            }

            CameraModel cameraModel = null;
            if (cameraId == 0)
            {
                return 0;
            }

            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) != 0)
            {
                return 0;
            }
            return cameraModel.ChannelId;
        }

        /// <summary>
        /// 指定されたカメラＩＤのパンチルト種別を取得する。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>パンチルト種別</returns>
        private int GetPanTiltType(int cameraId)
        {
            // Uses the same permission, zero-ID and database steps as GetCameraCh and returns 0 on
            // each failure. A pan-tilt type of 0 therefore looks the same as a failure.
            APLog.Print("MainAp", APLog.LogLevel.High, "PosListControl.GetPanTiltType()");
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if ((commandInfo == null) || (commandInfo.CommandStatus != CommandStatus.OK))
            {
                return 0;
            }

            CameraModel cameraModel = null;
            if (cameraId == 0)
            {
                return 0;
            }

            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) != 0)
            {
                return 0;
            }
            
            return cameraModel.PanTiltType;
        }
    }
}
