/*
 * Loads the registered-face list from the broker and shows it in a ListView that can be re-sorted
 * by column and re-formatted for date display. UCListRegisteredFace_LoadPerson posts a JSON
 * request and turns each returned record into a PersonData row. It keeps the rows in server order
 * in befList and binds a name-sorted array to both DataContext and ItemsSource. It then either
 * shows an error dialog or raises getPersonListDone. SetListDateTimeFormat rewrites dates on the
 * DataContext rows, Sort reorders whatever ItemsSource holds, and selection changes are passed on
 * through SelectionChangeEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FaceMatchingProperties = CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties;


namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// UCListRegisteredFace.xaml の相互作用ロジック
    /// </summary>
    public partial class UCListRegisteredFace : ucDateTimeContain
    {
        //SelectionChange : イベント設定
        public event MySelectionChange SelectionChangeEvent;
        //getPersonListDone : イベント設定
        public event GetPersonListDone getPersonListDone;
        //所属したパネル画面
        public System.Windows.Window Owner { get; set; }

        //登録者数
        public int regFaces;

        //<summary>リストビュー項目 プロパティ</summary>
        public IEnumerable<PersonData> ListItems
        {
            // Returns null rather than an empty sequence when the ListView shows no rows, so
            // callers must null-check even after a load that returned zero records.
            get {
                if (this.registerListview.Items == null || (this.registerListview.Items != null && this.registerListview.Items.Count == 0))
                    return null;
                // ItemsSource may be the name-sorted array, a column-sorted array from Sort, or
                // the re-formatted copy from SetListDateTimeFormat, so the order here is whatever
                // was last displayed.
                var retArray = (IEnumerable<PersonData>)this.registerListview.ItemsSource;
                return retArray;
            }
            // Sets only ItemsSource, not DataContext, so rows assigned here are not reached by
            // SetListDateTimeFormat.
            set { this.registerListview.ItemsSource = value; }
        }

        //befListは、登録者リストを入れる配列
        public PersonData[] befList { get; set; }
        /// <summary>
        /// Despite its name, true means the next click sorts descending. Sort sets it to false
        /// whenever the column changes, so the first click on any column sorts ascending and each
        /// further click on the same column flips the order.
        /// </summary>
        private bool IsSortAsc = true;      //昇順、降順判別用
        /// <summary>
        /// Starts empty, which matches none of the accepted header tags, so the very first click
        /// always counts as a column change.
        /// </summary>
        private string lastSortTag = "";

        //<summary>コンストラクタ</summary>
        public UCListRegisteredFace()
        {
            InitializeComponent();
        }

        //<summary>
        //登録者リスト作成
        //</summary>
        public void UCListRegisteredFace_LoadPerson()
        {
            //データ作成
            try
            {
                // Logging and loading are both skipped in the designer, where there is no broker
                // to call.
                if (!DesignerProperties.GetIsInDesignMode(this))
                    CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace START");

                //実行するためのデザインファイル判定
                if (DesignerProperties.GetIsInDesignMode(this))
                    return;

                ArrayList personlist = new ArrayList();
                JsonUtil json = new JsonUtil();
                // Builds the request body with the argument "1", then posts it to the broker
                // address and port read from XmlConfig.
                string postJsonData = json.CreateJsonForRegistFaceList("1");
                InterfaceHeader header = new InterfaceHeader();
                XmlConfig.ServerInfo BrokerInfo = XmlConfig.GetBrokerNode();
                string jsonStr = json.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, BrokerInfo.IpAddr, BrokerInfo.Port), postJsonData, header);
                // True means the response header reported NG. The row building is then skipped,
                // and the empty list and error dialog follow below.
                bool ret = false;
                // ステータスがNGの場合はエラー
                if(FaceMatchingConst.RES_NG == header.XStatus[0])
                {
                    ret = true;
                }
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace PostJson Result = " + ret.ToString());
                //正常終了の場合
                if (!ret)
                {
                    //jsonStrをdynamic型に変域
                    dynamic jsonData = json.JsonToDynamicData(jsonStr);
                    //data_countは文字列型で返る場合があるため、数値に変換する
                    dynamic dataCount = (jsonData.data_count is string) ? int.Parse(jsonData.data_count) : jsonData.data_count;
                    // Holds the count reported by the server, not the number of rows actually
                    // built from sect_result.
                    regFaces = dataCount;
                    if (jsonData != null && dataCount != 0)
                    {
                        //1件ずつ新しいインスタンスを作る
                        foreach (dynamic tmp in jsonData.sect_result)
                        {
                            //性別変換
                            string tempSex;
                            // Any sex value other than the three known constants shows as an empty
                            // cell.
                            if (tmp.sex == FaceMatchingConst.MAN)
                                tempSex = FaceMatchingProperties.Resources.STR_03_013;      //ResXリソースより読込
                            else if (tmp.sex == FaceMatchingConst.WOMAN)
                                tempSex = FaceMatchingProperties.Resources.STR_03_014;      //ResXリソースより読込
                            else if (tmp.sex == FaceMatchingConst.UNKNOWN)
                                tempSex = FaceMatchingProperties.Resources.STR_03_015;      //ResXリソースより読込
                            else
                                tempSex = "";                                               //未選択時は空行表示  
                                
                            // Both dates come from the same UTC-to-local conversion, once
                            // formatted for display and once kept as a DateTime so
                            // SetListDateTimeFormat can re-format it later. The name is first and
                            // last name joined by a space, e.g. "first last", so name sorting
                            // orders by first name. A matching_status of "0" makes the ninth
                            // argument true and the tenth false, and any other value does the
                            // reverse.
                            PersonData pd = new PersonData(tmp.rt_alarm_matching_info_id,
                                                           null,
                                                           tmp.registered_img_binary,
                                                           GetFormatedDate(DateTimeUtil.ConvUTCToLocalDateTime(tmp.registration_date), 0),
                                                           DateTimeUtil.ConvUTCToLocalDateTime(tmp.registration_date),
                                                           tmp.first_name + " " + tmp.last_name,
                                                           tmp.category,
                                                           tmp.display_status,
                                                           (tmp.matching_status == "0"),
                                                           !(tmp.matching_status == "0"),
                                                           tmp.threshold);
                            pd.sex = tempSex;
                            pd.age = tmp.age;
                            pd.remarks = tmp.remarks;
                            personlist.Add(pd);
                        }
                    }
                }

                //Itemsの表示
                {
                    // An NG response or zero count gives a zero-length array here, so an empty
                    // list is still bound.
                    PersonData[] members = (PersonData[])personlist.ToArray(typeof(PersonData));
                    //befListの生成
                    befList = new PersonData[members.Length];
                    // Copies array slots only, so befList shares the same PersonData objects as
                    // the displayed arrays, and later changes to registTime show up in befList
                    // too.
                    members.CopyTo(befList, 0);

                    
                    //Itemsの表示
                    {
                        // Sorts a copy, so members and befList stay in server order. LINQ orderby
                        // is stable, so rows with equal names keep their server order.
                        IEnumerable<PersonData> sorted =
                            from p in ((PersonData[])members.Clone())
                            orderby p.name
                            select p;
                        // Sets DataContext and ItemsSource to the same array, and SetListDateTimeFormat
                        // reads the rows back from DataContext.
                        PersonData[] sortedArray = sorted.ToArray();
                        this.registerListview.DataContext = sortedArray;
                        this.registerListview.ItemsSource = sortedArray;

                        // On NG a modal dialog owned by Owner is shown and getPersonListDone is
                        // not raised. On success the event fires even when no rows were returned.
                        if (ret)
                        {
                            //"ダイヤルの表示"
                            UCDialog dialog = new UCDialog();
                            dialog.Owner = Owner;
                            dialog.AddMessage(FaceMatchingProperties.Resources.STR_01_056, false);         //ResXリソースより読込
                            dialog.AddMessage(FaceMatchingProperties.Resources.STR_01_057, false);         //ResXリソースより読込
                            dialog.SetBtnName(FaceMatchingProperties.Resources.STR_01_045);         //ResXリソースより読込
                            dialog.ShowDialog();
                        }
                        else
                        {
                            if (getPersonListDone != null)
                            {
                                getPersonListDone(this, null);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace Exception : "
                             + "Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                // Errors from the request, parsing or binding are logged and handed to the shared
                // handler rather than rethrown, so callers never see them.
                ExceptionAfterProc.AfterProc(ex);
            }
        }

        //<summary>表示フォーマットセット</summary>
        public new void SetDayFormat(int dayType, int timeType)
        {
            // Declared with new, so a call made through a ucDateTimeContain reference runs only
            // the base method and leaves the list dates unchanged.
            base.SetDayFormat(dayType, timeType);
            SetListDateTimeFormat();
        }

        //<summary>日時表示フォーマットセット</summary>
        private void SetListDateTimeFormat()
        {
            try
            {
                // Reads the array stored at load time, which is always in name order. The current
                // sort from Sort is not tracked here.
                var what = (PersonData[])this.registerListview.DataContext;
                if (what == null)
                {
                    //Nullの場合は処理をスキップ
                    return;
                }
                foreach (var m in what)
                {
                    // Rewrites the text in place on the shared PersonData objects, using the same
                    // formatting call as the load so both produce matching text.
                    m.registTime = GetFormatedDate(m.registDateTime, 0);
                }
                // Binding a new array instance makes the ListView rebuild its rows with the new
                // text. It also resets the visible order to the name order held in DataContext.
                this.registerListview.ItemsSource = what.ToArray();
            }
            catch (Exception ex)
            {
                // Wraps any failure so the caller decides how to report it.
                throw new FaceMatchingException(ex);
            }
        }

        //<summary>カラムヘッダ クリック</summary>
        private void nameHeader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicks on an empty list do nothing, so Sort never runs on a null or empty
                // source.
                if (this.registerListview.Items == null || (this.registerListview.Items != null && this.registerListview.Items.Count == 0))
                    return;
                string tag = (string)((GridViewColumnHeader)sender).Tag;
                // Only these five tags sort, and clicks on any other header are ignored.
                if (tag != "TimeName" && tag != "Age" && tag != "Sex" && tag != "Remarks" && tag != "Category")
                    return;
                // A FaceMatchingException thrown by Sort is caught below and reported without
                // bubbling further.
                this.Sort(tag);
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;   //ここで処理終わり。それ以上buble upしない。
            }
        }

        //<summary>リストビュー ソート</summary>
        private void Sort(string headName)
        {
            try
            {
                // Header Name different -> Reset sortAsc
                if (this.lastSortTag != headName)
                {
                    // Forcing false here sends the first click on a newly chosen column into the
                    // ascending branch.
                    this.IsSortAsc = false;
                    this.lastSortTag = headName;
                }

                // Sorts whatever ItemsSource holds, which the load and SetListDateTimeFormat fill.
                var source = (IEnumerable<PersonData>)registerListview.ItemsSource;
                IEnumerable<PersonData> sorted;

                // Example: Age clicked after Sex takes the else branch, sorts ascending and sets
                // the flag to true. A second Age click sorts descending and sets it back to false.
                if (this.IsSortAsc)
                {
                    switch (headName)
                    {
                        // E_NAME
                        case "TimeName":
                            sorted =
                                    from p in source
                                    orderby p.name descending
                                    select p;
                            break;
                        // Age
                        case "Age":
                            sorted =
                                    from p in source
                                    orderby p.iage descending
                                    select p;
                            break;
                        // Gender
                        case "Sex":
                            sorted =
                                    from p in source
                                    orderby p.sex descending
                                    select p;
                            break;
                        case "Remarks":
                            sorted =
                                    from p in source
                                    orderby p.remarks descending
                                    select p;
                            break;
                        case "Category":
                            sorted =
                                    from p in source
                                    orderby p.category descending
                                    select p;
                            break;
                        default:
                            sorted =
                                    from p in source
                                    orderby p.name descending
                                    select p;
                            break;
                    }
                    // Flips the flag so the next click on the same column sorts ascending.
                    this.IsSortAsc = false;
                }
                else
                {
                    switch (headName)
                    {
                        case "TimeName":
                            sorted =
                                    from p in source
                                    orderby p.name ascending
                                    select p;
                            break;
                        case "Age":
                            sorted =
                                    from p in source
                                    orderby p.iage ascending
                                    select p;
                            break;
                        case "Sex":
                            sorted =
                                    from p in source
                                    orderby p.sex ascending
                                    select p;
                            break;
                        case "Remarks":
                            sorted =
                                    from p in source
                                    orderby p.remarks ascending
                                    select p;
                            break;
                        case "Category":
                            sorted =
                                    from p in source
                                    orderby p.category ascending
                                    select p;
                            break;
                        default:
                            sorted =
                                    from p in source
                                    orderby p.name ascending
                                    select p;
                            break;
                    }
                    // Flips the flag so the next click on the same column sorts descending.
                    this.IsSortAsc = true;
                }
                // Reset Datasource
                registerListview.ItemsSource = sorted.ToArray();
                // Refresh
                registerListview.Items.Refresh();
            }
            catch (Exception ex)
            {
                // Re-thrown wrapped so that nameHeader_Click's handler reports it.
                throw new FaceMatchingException(ex);
            }
        }

        /// <summary>
        /// Passes the ListView as sender along with the original arguments to SelectionChangeEvent
        /// subscribers. If no one is subscribed, nothing happens.
        /// </summary>
        private void registerListview_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                //SelectionChange イベント
                if (SelectionChangeEvent != null)
                    SelectionChangeEvent(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                // Marks the event handled after reporting, so a subscriber's exception goes no
                // further up the element tree.
                e.Handled = true;   //ここで処理終わり。それ以上buble upしない。
            }
        }
    }
}
