/*
 * Provides the window that lists registered faces and sends the user's changes to every configured
 * server. When it loads, a short timer defers the call that makes the embedded list control fetch
 * people from the server. When that fetch completes, a second timer copies the fetched rows into
 * the filter control. The filter control keeps the full list, the list control shows the filtered
 * subset, and befList holds the rows as loaded, which the OK handler compares against. New and
 * edit buttons open a registration dialog and merge its result into these lists. After each change
 * the count label is redrawn from regFaces and the limit read once in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using System.Windows.Threading;
using System.Diagnostics;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties;
using System.Windows.Input;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// UCListRegisterdFaceWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class UCListRegisterdFaceWindow : ucDateTimeContainWindow
    {
        //登録可能な顔画像数
        string resCount;
        /// <summary>
        /// Shared by two stages of the load: window_loaded creates the first timer and
        /// personGetStart stops it and sets the field to null, then PersonDownLoaded creates the
        /// second and PersonDownLoaded2 clears it. Each Tick handler reads this field, so a new
        /// timer must not be assigned before the previous one has fired.
        /// </summary>
        DispatcherTimer timer1 = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCListRegisterdFaceWindow()
        {
            // Designモード時は実行しない。
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Logging is skipped in the designer, where the runtime configuration behind
                // CommonUtil is not available.
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisterdFaceWindow START");
            }

            // カーソルを砂時計に変更する。
            Mouse.OverrideCursor = Cursors.Wait;
            // Exceptions are reported and not rethrown, so the cursor reset at the end of the
            // constructor still runs and the window can still open; resCount then stays null and
            // the count label shows nothing after the slash.
            try
            {
                InitializeComponent();

                // Designモード時は実行しない。
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                }
                else
                {
                    //登録可能顔画像枚数のこの取得
                    resCount = CommonUtil.MaxRegist();

                    // The limit is read once here; UpdateFaceCount reuses it and never queries the
                    // server again.
                    CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisterdFaceWindow END");
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCListRegisterdFaceWindow Exception : " + "Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                // The Debug log line is written before AfterProc so that the stack trace is kept
                // even if AfterProc ends the flow.
                ExceptionAfterProc.AfterProc(ex);
            }

            // カーソルを元の矢印に戻す。
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Sets the list control's owner and then defers the person fetch to a timer instead of
        /// calling it directly.
        /// </summary>
        private void window_loaded(object sender, RoutedEventArgs e)
        {
            Trace.WriteLine("★★★★★[UCListRegisteredWindow]Window_loaded " + Topmost);
            uCListReGisteredFace1.Owner = this;

            // 時間を空けてPersonデータを取得
            timer1 = new DispatcherTimer(DispatcherPriority.Normal);
            // A 10 ms interval at Normal priority lets the window finish its first layout and
            // render before the fetch starts.
            timer1.Interval = new TimeSpan(0, 0, 0, 0, 10);
            timer1.Tick += new EventHandler(personGetStart);
            timer1.Start();
        }

        private void personGetStart(object sender, EventArgs e)
        {
            // The timer is stopped first so that the fetch runs once; otherwise it would start
            // again every 10 ms.
            timer1.Stop();
            timer1 = null;
            // The handler is attached before the load is started so that the completion event
            // cannot be raised with no listener.
            uCListReGisteredFace1.getPersonListDone += new GetPersonListDone(PersonDownLoaded);
            uCListReGisteredFace1.UCListRegisteredFace_LoadPerson();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing discards every checkbox change, because nothing is sent to the servers; the
            // Closing handler still removes the temporary JPEGs.
            this.Close();
        }

        /// <summary>
        /// Builds the list of changed rows, sends it to all servers when all of them answer, and
        /// closes the window in every path that does not throw.
        /// </summary>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // 各リスト取得
                PersonData[] befList = uCListReGisteredFace1.befList;
                // ItemsSource holds only the rows that pass the current filter, so the rows that
                // are hidden are added below from the filter control's original list.
                List<PersonData> aftItems = ((IEnumerable<PersonData>)uCListReGisteredFace1.registerListview.ItemsSource).ToList();
                if (uc_ListNarrowingDown.OrgListRegPersonItems != null)
                {
                    // 絞り込みで非表示となっている行も比較対象に含める
                    aftItems.AddRange(uc_ListNarrowingDown.OrgListRegPersonItems.Where(orgData => !aftItems.Any(viewData => viewData.rt_alarm_matching_info_id == orgData.rt_alarm_matching_info_id)).ToList());
                }
                // A row is matched by rt_alarm_matching_info_id, and each ID is taken once: from
                // the visible rows if shown, otherwise from the original list.
                PersonData[] aftList = aftItems.ToArray();

                ArrayList imgList = new ArrayList();

                //データを比較し、各パラメータに格納
                foreach (PersonData aftData in aftList)
                {
                    // Rows with no entry of the same ID in befList never match here and are left
                    // out of the request.
                    foreach (PersonData befData in befList)
                    {
                        if (befData.rt_alarm_matching_info_id == aftData.rt_alarm_matching_info_id)
                        {
                            // A row is skipped when it is not marked for deletion and both flags
                            // still reflect the loaded status. Example: loaded matchingStatus "0"
                            // with onSelected true and offSelected false is unchanged; if the user
                            // switches to off, onSelected becomes false, the second test fails and
                            // the row is sent with matchingStatus "1".
                            if (
                                !aftData.isSelected
                                && (befData.matchingStatus == "0" ? true : false) == aftData.onSelected
                                && (befData.matchingStatus == "1" ? true : false) == aftData.offSelected
                               )
                            {
                                //変更がないので次へ
                                break;
                            }
                            // Name, age and remarks are sent as empty strings; only the fields set
                            // below carry values taken from the row.
                            RegImageCond regCond = new RegImageCond();
                            regCond.rtAlearmMatchingInfoId = aftData.rt_alarm_matching_info_id;
                            regCond.firstName = "";
                            regCond.lastName = "";
                            regCond.age = "";

                            // The displayed sex text is mapped back to a code by comparing it with
                            // the localized resource strings; any text matching neither becomes
                            // "-1".
                            if (aftData.sex == Resources.STR_01_046)
                            {
                                regCond.sex = "0";
                            }
                            else if (aftData.sex == Resources.STR_01_047)
                            {
                                regCond.sex = "1";
                            }
                            else
                            {
                                regCond.sex = "-1";
                            }
                            regCond.remarks = "";
                            regCond.sensitivity = aftData.sensitivity;

                            //カテゴリの数字しか登録しないので数を返す
                            regCond.category = "0";
                            // The category is sent as the key whose display text equals the row's
                            // category; if no entry matches, the default "0" set above is kept.
                            SortedList<int, String> categoryList = CommonUtil.CategoryList;
                            foreach (KeyValuePair<int, string> eachCategory in categoryList)
                            {
                                if (eachCategory.Value == aftData.category)
                                {
                                    regCond.category = eachCategory.Key.ToString();
                                    break;
                                }
                            }

                            regCond.display_status = aftData.display_status;

                            //削除対象の場合
                            if (aftData.isSelected)
                            {
                                // Deletion takes precedence in the status field; a row marked for
                                // deletion is sent with "3" even if its on/off flags also changed.
                                regCond.registrationStatus = "3";
                            }
                            else
                            {
                                regCond.registrationStatus = "1";
                            }

                            if (aftData.onSelected)
                            {
                                // Only onSelected decides the code: "0" when it is true and "1"
                                // otherwise, so offSelected is not read here.
                                regCond.matchingStatus = "0";
                            }
                            else
                            {
                                regCond.matchingStatus = "1";
                            }
                            // The list ID sent is the same value as the row's
                            // rt_alarm_matching_info_id.
                            regCond.matching_list_id = regCond.rtAlearmMatchingInfoId;

                            if (aftData.display_status == "0")
                            {
                                regCond.display_status = "0";
                            }
                            else
                            {
                                regCond.display_status = "1";
                            }

                            // No image data is sent, because this request updates only attributes
                            // and status.
                            regCond.registeredImgBinary = null;
                            imgList.Add(regCond);
                            // Ends the search through befList once the match is handled, so a
                            // duplicate ID in befList cannot add the same row twice.
                            break;
                        }
                    }
                }

                InterfaceHeader head;
                // When every row is unchanged, no request is built and the window just closes.
                if (imgList.Count != 0)
                {
                    JsonUtil jutil = new JsonUtil();
                    // One JSON body is built and the same string is posted to every server.
                    string jsonStr = jutil.CreateJsonForRegistAttr("0", imgList);
                    bool connectServerErrorFlag = false;      //顔登録要求送信失敗フラグ

                    //サーバ接続判定実施
                    if (CheckConnectionServer() == true)
                    {
                        // The list of servers is fetched again here and not reused from
                        // CheckConnectionServer.
                        IEnumerable<XmlConfig.ServerInfo> allServerInfo = XmlConfig.GetAllServer();     //すべてのサーバ分のIPアドレスが格納されたリスト
                        foreach (XmlConfig.ServerInfo buLocalServerInfo in allServerInfo)
                        {
                            head = new InterfaceHeader();
                            // PostJson fills head, so a new header is made per server to keep one
                            // server's status from another's.
                            jutil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_REGISTER_IMG2, buLocalServerInfo.IpAddr, buLocalServerInfo.Port), jsonStr, head);

                            // A failure does not stop the loop: the remaining servers still
                            // receive the request, and the error dialog is shown once after all of
                            // them.
                            if (FaceMatchingConst.RES_NG == head.XStatus[0])
                            {
                                //いずれのサーバへの顔登録要求送信処理が失敗
                                connectServerErrorFlag = true;
                            }
                        }
                    }
                    else
                    {
                        //全サーバ（現用系・予備系）への顔登録要求送信処理が失敗
                        connectServerErrorFlag = true;
                    }

                    // Success requires every server to accept the request; a single NG makes the
                    // whole send count as failed.
                    if (connectServerErrorFlag == false)
                    {
                        //顔登録要求送信認証処理成功の場合、
                        this.Close();
                    }
                    else
                    {
                        //顔登録要求送信認証処理失敗の場合、
                        //ダイアログ表示
                        UCDialog accessErrorDialog = new UCDialog();
                        accessErrorDialog.Owner = this;
                        accessErrorDialog.AddMessage(Resources.STR_01_056, false);
                        accessErrorDialog.AddMessage(Resources.STR_01_057, false);
                        accessErrorDialog.SetBtnName(Resources.STR_01_045);
                        accessErrorDialog.ShowDialog();
                        // The window also closes after the error dialog, so the user's unsent
                        // changes are not kept in the list.
                        this.Close();
                    }
                }
                else
                {
                    //変更がない場合、
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Marking the routed event handled keeps the exception from being raised again by
                // other handlers up the tree.
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// サーバ接続判定処理を実施する。
        /// </summary>
        /// <returns>true：全サーバ（現用系・予備系）と接続できる / false：いずれかのサーバと接続できない</returns> 
        private bool CheckConnectionServer()
        {
            // Checks every server with a light request for the face list without image content
            // before the real update is sent.
            JsonUtil jutil = new JsonUtil();
            // Starts as true, so an empty server list counts as all connected.
            bool resultFlag = true;     //結果フラグ

            IEnumerable<XmlConfig.ServerInfo> allServerInfo = XmlConfig.GetAllServer();     //すべてのサーバ分のIPアドレスが格納されたリスト
            foreach (XmlConfig.ServerInfo buLocalServerInfo in allServerInfo)
            {
                string checkConnectionUrl = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, buLocalServerInfo.IpAddr, buLocalServerInfo.Port);
                InterfaceHeader checkConnectionheader = new InterfaceHeader();
                // The same request body is built for each server, and its response is not read;
                // only the header status is checked.
                string checkConnectionJson = jutil.CreateJsonForRegistFaceList("2");     // 顔画像一覧（画像の実体情報無し）取得

                // 顔登録要求送信認証処理を行う。
                jutil.PostJson(checkConnectionUrl, checkConnectionJson, checkConnectionheader);
                // Stops at the first server whose header status is NG, so later servers are not
                // contacted.
                if (FaceMatchingConst.RES_NG == checkConnectionheader.XStatus[0])
                {
                    //いずれか1つのサーバと接続できない場合、
                    resultFlag = false;
                    break;
                }
            }

            // True only when every server in the list replied with a status other than NG.
            return resultFlag;
        }

        /// <summary>
        /// 新規ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Checks the registration limit before opening the registration dialog, and shows one
            // of two dialogs instead when the check fails or the limit is reached.
            try
            {
                String rtn = CommonUtil.IsRegistMaxOver();
                if (rtn == FaceMatchingConst.REG_MAX_CHK_ERROR) //登録件数納チェックに失敗した場合
                {
                    //顔認証要求送信失敗
                    UCDialog accessErrorDialog = new UCDialog();
                    accessErrorDialog.Owner = this;
                    accessErrorDialog.AddMessage(Resources.STR_01_056, false);
                    accessErrorDialog.AddMessage(Resources.STR_01_057, false);
                    accessErrorDialog.SetBtnName(Resources.STR_01_045);
                    accessErrorDialog.ShowDialog();
                }
                else if (rtn == FaceMatchingConst.REG_MAX_CHK_OVER) //登録可能で外の場合
                {
                    //登録可能数オーバーのメッセージ
                    UCDialog uCDialog = new UCDialog();
                    uCDialog.Topmost = true;
                    uCDialog.SetBtnName(Resources.STR_01_045);
                    // The limit is fetched again here and inserted into the localized message
                    // through its format placeholder.
                    uCDialog.AddMessage(string.Format(Resources.STR_04_014, CommonUtil.MaxRegist()), false);
                    uCDialog.AddMessage(Resources.STR_04_015, false);
                    uCDialog.ShowDialog();
                }
                else
                {
                    // The dialog gets this window's language and date format so that it is shown
                    // the same way as the list.
                    UCRegistFaceImage window = new UCRegistFaceImage();
                    //ロケール
                    window.SetCulture(LangType);
                    //年月日出力形式登録
                    window.SetDayFormat(m_intDayType, m_intTimeType);
                    // 画面分類
                    window.screenClass = UCRegistFaceImage.REGIST_CLASS.FILE_NEW;
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    window.Owner = this;
                    window.initializeWindow();

                    // ダイアログ表示
                    window.ShowDialog();
                    // Any result other than 1 leaves the list and counts unchanged.
                    if (window.resOpe == 1)//更新OK
                    {
                        PersonData personData = window.personData;
                        List<PersonData> personList = new List<PersonData>();
                        if (uc_ListNarrowingDown.OrgListRegPersonItems != null)
                        {
                            // Copies the full unfiltered list, so the new person is added to all
                            // rows and not only to the visible ones.
                            personList = uc_ListNarrowingDown.OrgListRegPersonItems.ToList();
                        }
                        // The new person goes to the front of the list, so it is listed first
                        // whichever filter is active.
                        personList.Insert(0, personData);
                        uc_ListNarrowingDown.OrgListRegPersonItems = personList.ToArray();

                        // 表示項目更新
                        uCListReGisteredFace1.ListItems = uc_ListNarrowingDown.NarrowingDown_AddReg();

                        // 追加対象のみを入れておく
                        List<PersonData> tmpBefList = uCListReGisteredFace1.befList.ToList();
                        // Inserting into befList as well gives the new row an entry to be compared
                        // with in the OK handler; without it the row would have no match there and
                        // could never be sent.
                        tmpBefList.Insert(0, personData);
                        uCListReGisteredFace1.befList = tmpBefList.ToArray();

                        // 登録枚数保存
                        uCListReGisteredFace1.regFaces = window.totalFaces;

                        // 登録件数・登録上限件数表示を再描画
                        UpdateFaceCount();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }


        /// <summary>
        /// Applies the language to the window's own controls through the base class and then to the
        /// list control's grid and dates.
        /// </summary>
        public void SetCulture(int langType)
        {
            // datagrid以外の言語切替
            base.SetCulture(langType);
            // dataGrid・日付の言語切替
            uCListReGisteredFace1.SetCulture(langType);
        }

        /// <summary>
        /// 年月日形式登録
        /// </summary>
        /// <param name="dayType"></param>
        ///  <param name="timeType"></param>
        public void SetDayFormat(int dayType, int timeType)
        {
            //親クラス処理
            base.SetDayFormat(dayType, timeType);

            // datagrid用年月日出力文字
            uCListReGisteredFace1.SetDayFormat(dayType, timeType);
            // The filter control gets the same format and then reformats its stored rows, so its
            // dates match the list.
            uc_ListNarrowingDown.SetDayFormat(dayType, timeType);
            uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
        }


        /// <summary>
        /// Runs when the list control reports that the person fetch is complete, and schedules the
        /// filter update on a 300 ms Background timer.
        /// </summary>
        private void PersonDownLoaded(object sender, EventArgs e)
        {
            try
            {
                // Reassigning timer1 is only safe because personGetStart has already stopped the
                // first timer and set it to null.
                timer1 = new DispatcherTimer(DispatcherPriority.Background);
                timer1.Interval = new TimeSpan(0, 0, 0, 0, 300);
                timer1.Tick += new EventHandler(PersonDownLoaded2);
                timer1.Start();

                // 登録件数・登録上限件数表示
                UpdateFaceCount();
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }
        }

        /// <summary>
        /// Stops and clears the second timer so that it fires only once.
        /// </summary>
        private void PersonDownLoaded2(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1 = null;

            // 絞り込みデータ更新
            uc_ListNarrowingDown.OrgListRegPersonItems = uCListReGisteredFace1.ListItems;
            // Reapplies the date format to the rows just stored, which were read from the list
            // control.
            uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
        }

        /// <summary>
        /// Also copies the list rows into the filter control when the list control finishes
        /// loading, which can happen before the deferred fetch has filled the list.
        /// </summary>
        private void uCRegistFaceSelectList1_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Designモード時は実行しない。
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    // In the designer there is no data or server, so nothing is read.
                    return;
                }

                // 絞り込みデータ更新
                uc_ListNarrowingDown.OrgListRegPersonItems = uCListReGisteredFace1.ListItems;
                uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();

                // 登録件数・登録上限件数表示
                UpdateFaceCount();
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows the count as "registered/limit"; for example, regFaces 12 with a limit of "100"
        /// gives "12/100", and regFaces 0 gives "0/100".
        /// </summary>
        private void UpdateFaceCount()
        {
            try
            {
                //登録件数が0以外の場合
                if (uCListReGisteredFace1.regFaces != 0)
                {
                    // resCount is the string read in the constructor; if it is null, string.Format
                    // writes nothing after the slash.
                    lbl_Count.Content = string.Format(@"{0}/{1}", uCListReGisteredFace1.regFaces.ToString(), resCount);
                }
                else
                {
                    lbl_Count.Content = string.Format(@"{0}/{1}", 0.ToString(), resCount);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }
        }

        /// <summary>
        /// Before filtering again, copies the checkbox state of each visible row into the full
        /// list, so marks on rows the new filter hides are kept for the OK handler.
        /// </summary>
        private void uc_ListNarrowingDown_SearchClick(object sender, EventArgs e)
        {
            try
            {
                // 絞り込みデータ取得
                IEnumerable<PersonData> orgList_RegPerson = uc_ListNarrowingDown.OrgListRegPersonItems;
                // Only the visible rows can hold the latest checkbox state; rows that are
                // currently hidden keep the flags they already had.
                IEnumerable<PersonData> registerList = (IEnumerable<PersonData>)uCListReGisteredFace1.registerListview.ItemsSource;

                List<PersonData> newItemList = new List<PersonData>();
                // Every original row is kept, changed or not, so the full list does not shrink
                // when the filter is applied again.
                foreach (PersonData orgData in orgList_RegPerson)
                {
                    foreach (PersonData selectedData in registerList)
                    {
                        // Matching is by rt_alarm_matching_info_id, and the inner loop stops at
                        // the first visible row with that ID.
                        if (selectedData.rt_alarm_matching_info_id == orgData.rt_alarm_matching_info_id)
                        {
                            orgData.offSelected = selectedData.offSelected;
                            orgData.onSelected = selectedData.onSelected;
                            orgData.isSelected = selectedData.isSelected;
                            break;
                        }
                    }

                    newItemList.Add(orgData);
                }

                uc_ListNarrowingDown.OrgListRegPersonItems = newItemList.ToArray();
                // The visible rows are replaced by the filter control's result for the updated
                // full list.
                uCListReGisteredFace1.ListItems = uc_ListNarrowingDown.NarrowingDown_RegPerson();

                // データがnullになるとButtonの制御が走らないのでここに実装
                if (uCListReGisteredFace1.registerListview.SelectedItems.Count == 0)
                {
                    // The edit button is enabled only by a selection change, so it has to be
                    // disabled here when filtering leaves nothing selected.
                    button_Edit.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
            }
        }

        /// <summary>
        /// 編集ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the first selected row is edited.
                PersonData selectData = (PersonData)uCListReGisteredFace1.registerListview.SelectedItem;

                if (selectData == null)
                {
                    return;
                }

                // The dialog is built in FILE_ADD mode for the existing person, unlike the
                // FILE_NEW mode used for the new button.
                UCRegistFaceImage window = new UCRegistFaceImage();
                //ロケール
                window.SetCulture(LangType);
                //年月日出力形式登録
                window.SetDayFormat(m_intDayType, m_intTimeType);
                // 画面分類
                window.screenClass = UCRegistFaceImage.REGIST_CLASS.FILE_ADD;

                //画面に表示する人データクラスを作成
                PersonData personData = new PersonData(selectData);
                // A copy is passed in, so cancelling the dialog leaves the selected row unchanged.
                window.personData = personData;

                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.Owner = this;
                window.initializeWindow();
                // initializeWindow sets resOpe before the dialog is shown; any nonzero value here
                // is treated as a failed server access and shows the error dialog.
                if (window.resOpe != 0)
                {
                    //ダイアログを表示する。
                    UCDialog accessErrorDialog = new UCDialog();
                    accessErrorDialog.Owner = this;
                    accessErrorDialog.AddMessage(Resources.STR_01_056, false);
                    accessErrorDialog.AddMessage(Resources.STR_01_057, false);
                    accessErrorDialog.SetBtnName(Resources.STR_01_045);
                    accessErrorDialog.ShowDialog();
                    return;
                }
                window.evaluation = false;
                window.uri = personData.faceImageUri;
                // ダイアログ表示
                window.ShowDialog();
                // Copies the edited fields back into the same row object instead of replacing it,
                // so the lists that hold it see the change.
                if (window.resOpe == 1)//更新OK
                {
                    PersonData personData2 = window.personData;
                    // The fields are copied one by one, so fields not listed here, such as the
                    // selection flags, keep the row's current state.
                    selectData.name = personData2.name;
                    selectData.age = personData2.age;
                    selectData.sex = personData2.sex;
                    selectData.remarks = personData2.remarks;
                    selectData.category = personData2.category;
                    selectData.sensitivity = personData2.sensitivity;
                    //登録日時は更新されないので、元のデータを利用
                    selectData.registDateTime = personData2.registDateTime;
                    selectData.faceImage = personData2.faceImage;
                    // URI取得するために、DBから画像を取る
                    selectData.faceImageUri = getFaceImageUri(personData2.rt_alarm_matching_info_id);

                    // 表示項目更新
                    uCListReGisteredFace1.registerListview.Items.Refresh();

                    // 登録枚数保存
                    uCListReGisteredFace1.regFaces = window.totalFaces;

                    // 登録件数・登録上限件数表示を再描画
                    UpdateFaceCount();
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// DBから画像を取る
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private String getFaceImageUri(String id)
        {
            // 抜き取ったimg
            String registered_img_binary = null;

            //頭登録画像IFからデータを取ってくる
            JsonUtil jutil = new JsonUtil();
            //送信データの作成
            string parameter = jutil.CreateJsonForRegistDetail(id);
            //ブローカへと送る
            InterfaceHeader header = new InterfaceHeader();
            XmlConfig.ServerInfo aLocalServerInfo;    //送信先

            // ブローカのノードを持ってくる。
            aLocalServerInfo = XmlConfig.GetBrokerNode();

            // URLとサーバから返ってきたJSONを取得
            string result = jutil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_DETAIL, aLocalServerInfo.IpAddr, aLocalServerInfo.Port), parameter, header);

            // Any status other than OK returns null, and the response body is not read.
            if (FaceMatchingConst.RES_OK != header.XStatus[0])
            {
                return registered_img_binary;
            }

            //jsonをDynamicDataに変換
            dynamic explJsonData = jutil.JsonToDynamicData(result);
            //sect_resultに格納された配列要素から1000未満で最小の画像IDのものを探す（このIFは複数データを返す可能性がある）
            int maxId = 1000;
            foreach (dynamic tmpData in explJsonData.sect_result)
            {
                // A non-numeric img_id makes int.Parse throw, which goes up to the catch block in
                // button_Edit_Click.
                int intId = int.Parse(tmpData.img_id);
                //これまでより小さい画像IDなら格納
                if (maxId > intId)
                {
                    maxId = intId;
                    //Base64はそのままくる
                    registered_img_binary = tmpData.registered_img_binary;
                }
            }
            return registered_img_binary;
        }

        /// <summary>
        /// Any selection change turns the edit button on; the search handler turns it off again
        /// when the selection is empty.
        /// </summary>
        private void uCListReGisteredFace1_SelectionChangeEvent(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            //編集ボタンをEnableにする。
            button_Edit.IsEnabled = true;
        }

        /// <summary>
        /// Runs on every close, including the ones from the OK and cancel handlers, and removes the
        /// temporary JPEG images.
        /// </summary>
        private void ucDateTimeContainWindow_Closing(object sender, CancelEventArgs e)
        {
            //テンポラリJPEG画像削除
            CommonUtil.DeleteTempJpegFolder();
        }

        private void listWindowClosed(object sender, EventArgs e)
        {
        }
    }
}
