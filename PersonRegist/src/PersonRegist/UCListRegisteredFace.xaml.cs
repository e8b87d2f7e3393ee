/*
 * Shows one page of registered persons. It asks the broker server for the stored counts, fetches
 * one page of records, decrypts the personal fields, turns each record into a PersonData row and
 * binds the rows to the list view. Initialize should run before loading, so the area names and
 * column visibility are set before UCListRegisteredFace_LoadPerson builds rows. Loaded rows are
 * held in three places: befList keeps a copy, DataContext keeps the load order, and ItemsSource
 * holds what is shown, which SetListDateTimeFormat and Sort replace. Header clicks reorder
 * ItemsSource locally, and selection and check changes are passed on to subscribers through the
 * control's events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using PersonRegist.Properties;

namespace PersonRegist
{
    /// <summary>
    /// 登録者一覧画面
    /// </summary>
    public partial class UCListRegisteredFace : ucDateTimeContain
    {

        #region メンバ変数

        /// <summary> 登録人数 </summary>
        public Int32 regFaces;

        #endregion

        #region イベント
        /// <summary>
        /// 一覧表示する行が変更になった時のイベント
        /// </summary>
        public event MySelectionChange SelectionChangeEvent;

        /// <summary>
        /// 「登録者一覧」取得結果リストのチェック状態が変更された時のイベント
        /// </summary>
        public event PersonListCheckChange personListCheckChange;

        /// <summary>
        /// 「登録者一覧」取得結果の表示が完了した時のイベント。
        /// </summary>
        public event GetPersonListDone getPersonListDone;

        /// <summary>
        /// 設定変更前の一覧情報
        /// </summary>
        public PersonData[] befList { get; set; }

        /// <summary>
        /// ダイアログのオーナー
        /// </summary>
        public System.Windows.Window Owner { get; set; }

        /// <summary>
        /// リストの一覧を取得する
        /// </summary>
        public IEnumerable<PersonData> ListItems
        {
            // Returns the bound ItemsSource cast to PersonData, or null when the view shows no
            // items, so callers must handle null as well as a non-empty page.
            get
            {
                if (this.registerListview.Items == null || this.registerListview.Items != null && this.registerListview.Items.Count == 0)
                {
                    return null;
                }
                return (IEnumerable<PersonData>)this.registerListview.ItemsSource;
            }
            set
            {
                // Setting ItemsSource here skips SetListDateTimeFormat, so each row's registTime
                // string is shown as it is and DataContext is left untouched.
                this.registerListview.ItemsSource = value;
            }
        }

        /// <summary>
        /// リストに表示されているりタイムデータの数
        /// </summary>
        public Int32 TotalItemCount
        {
            get
            {
                // Holds the count from the first count request in UCListRegisteredFace_LoadPerson;
                // the paging clamp there compares the requested start index against it.
                return this._TotalItemCount;
            }

            set 
            {   
                this._TotalItemCount = value;
            }
        }

        /// <summary>
        /// 1ページに表示できる最大件数。
        /// </summary>
        public Int32 ItemCountPerPage 
        {
            get 
            {
                // The page size depends on the server version: the field value of 100 on version
                // 5.0 or later, otherwise the fixed 1000 below. The same value caps how many rows
                // one load adds.
                if(CommonUtil.IsOverFMVer5_00())
                {
                    return _ItemCountPerPage;
                }
                else
                {
                    return 1000;  //Ver5.0未満は1ページに1000件表示する(拡張FIFO対応)
                }
            }            
        }
        #endregion

        #region プライベートフィールド
        private Int32 _TotalItemCount = 0;                                      // データ総数
        private Int32 _ItemCountPerPage = 100;                                  // 1ページに表示できる最大件数。
        /// <summary>
        /// True means the next click on the same header sorts descending. Sort resets it to false
        /// when a different header is clicked, so the first click on any header sorts ascending.
        /// </summary>
        private Boolean IsSortAsc = true;    // 登録者一覧をソートしているか
        /// <summary>
        /// Tag of the header sorted last; it starts empty, so the first click on any header counts
        /// as a new header.
        /// </summary>
        private String lastSortTag = "";        // 最後にソートした項目
        /// <summary>
        /// Set by Initialize; when false the Area column is hidden.
        /// </summary>
        private Boolean _areaenable = false;
        /// <summary>
        /// Area list from Initialize, used to turn the area ids in each record into names; when it
        /// is null, every row's area stays empty.
        /// </summary>
        private List<SaveArea> _allarea = null;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCListRegisteredFace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="areaenable">エリア機能が有効かどうか</param>
        /// <param name="allarea">拠点情報</param>
        public void Initialize(Boolean areaenable, List<SaveArea> allarea)
        {
            try
            {
                // Both arguments are stored before any column is touched, so a failure while
                // hiding columns still leaves the area list in place for later loads.
                this._areaenable = areaenable;
                this._allarea = allarea;

                // エリア機能有効性により画面のサイズを変更する。
                if (this._areaenable == false)
                {
                    this.head_Area.Visibility = Visibility.Collapsed;
                    // Columns are matched by their header Tag, not by position. The Area column is
                    // hidden by setting its width to 0 because a GridViewColumn has no Visibility
                    // property.
                    GridView gridView = this.registerListview.View as GridView;

                    foreach (GridViewColumn column in gridView.Columns)
                    {
                        GridViewColumnHeader headerDown = column.Header as GridViewColumnHeader;
                        if (headerDown != null)
                        {
                            // 設定した値で判断する
                            String tagName = headerDown.Tag.ToString();
                            if (tagName == "Area")
                            {
                                // 幅を０に
                                column.Width = 0;
                            }
                        }
                    }
                }

                // Ver6.4以上かどうかで画面のサイズを変更する。
                if (CommonUtil.IsOverFMVer6_04() == false)
                {
                    this.head_Threshold.Visibility = Visibility.Collapsed;
                    // This check does not depend on the area check, so with the area feature off
                    // and an older server, both Area and Threshold end up with width 0.
                    GridView gridView = this.registerListview.View as GridView;

                    foreach (GridViewColumn column in gridView.Columns)
                    {
                        GridViewColumnHeader headerDown = column.Header as GridViewColumnHeader;
                        if (headerDown != null)
                        {
                            // 設定した値で判断する
                            String tagName = headerDown.Tag.ToString();
                            if (tagName == "Threshold")
                            {
                                // 幅を０に
                                column.Width = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and handed to ExceptionAfterProc, not thrown, so the caller
                // carries on even if column hiding stopped partway.
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace Exception : Message = " + e.Message + ", StackTrace = " + e.StackTrace);
                ExceptionAfterProc.AfterProc(e);
            }
        }

        #region パブリック関数

        /// <summary>
        /// 表示データの取得。
        /// </summary>
        /// <param name="cond"></param>
        /// <param name="page"></param>
        public void UCListRegisteredFace_LoadPerson(RegisteredImgCond cond = null, int page = 0)
        {
            try
            {
                // In the designer, the method logs nothing and returns before any server call,
                // leaving the list unbound.
                if (!DesignerProperties.GetIsInDesignMode(this)) CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace START");

                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    return;
                }
                // personList stays empty unless every request succeeds and the list response
                // reports rows.
                ArrayList personList = new ArrayList();
                JsonUtil util = new JsonUtil();
                XmlConfig.ServerInfo broker = XmlConfig.GetBrokerNode();

                // サーバーの情報バージョンを取得する
                int fmVer = CommonUtil.GetServerVersion(broker.IpAddr, broker.Port);
                // The server version is stored in CommonUtil.FMUnitVersion before the IsOverFMVer
                // checks below choose the attribute codes, the page size and the endpoint.
                CommonUtil.FMUnitVersion = fmVer;

                string regpsllistPost = string.Empty;
                string regpsllistReturn = string.Empty;
                InterfaceHeader header = null;
                // Once this is set, every later request is skipped; the empty list is still bound,
                // and an error dialog is shown in place of raising getPersonListDone.
                bool serverResultIsNG = false;

                // 登録者数を取得するために、格納件数を取得する ㅡ＞ 公開顔画像の件数を取得する
                // Ver5.0以降の場合は、属性が「1…顔画像,3…ボディ」のリアルタイムデータ登録件数を取得する
                if (cond == null)
                {
                    if (CommonUtil.IsOverFMVer5_00())
                    {
                        // The count request starts at index 0. When cond is given, the same
                        // attribute codes are combined with the search conditions, so
                        // TotalItemCount counts only the filtered set.
                        regpsllistPost = util.CreateJsonForRegistFaceList("3", 0);
                    }
                    else
                    {
                        regpsllistPost = util.CreateJsonForRegistFaceList("1", 0);
                    }
                }
                else
                {
                    if (CommonUtil.IsOverFMVer5_00())
                    {
                        regpsllistPost = util.CreateJsonForRegistFaceList("3", cond, 0, null, null, false);
                    }
                    else
                    {
                        regpsllistPost = util.CreateJsonForRegistFaceList("1", cond, 0, null, null, false);
                    }
                }
                header = new InterfaceHeader();
                regpsllistReturn = util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, broker.IpAddr, broker.Port), regpsllistPost, header);
                // Only the first status entry of the response header decides whether the request
                // failed.
                if (FaceMatchingConst.RES_NG == header.XStatus[0])
                {
                    serverResultIsNG = true;
                }

                if (!serverResultIsNG)
                {
                    dynamic dynamicData = util.JsonToDynamicData(regpsllistReturn);
                    // data_count may arrive as a JSON string or as a number. Strings go through
                    // int.Parse, and anything else is converted by the dynamic assignment; the
                    // same pattern repeats for each response below.
                    if (null != dynamicData.data_count && dynamicData.data_count is string)
                    {
                        regFaces = int.Parse(dynamicData.data_count);
                    }
                    else
                    {
                        regFaces = dynamicData.data_count;
                    }
                    // 現在の登録件数を保存する
                    TotalItemCount = regFaces;
                }
                // Ver5.0以降の場合は、属性が「2…メタデータ」のリアルタイムデータ登録件数を取得する
                if (!serverResultIsNG)
                {
                    if (CommonUtil.IsOverFMVer5_00())
                    {
                        // This second count, for attribute code "2", runs only on version 5.0 or
                        // later, and the list request below overwrites its result in regFaces. A
                        // failure here still stops the page load.
                        regpsllistPost = util.CreateJsonForRegistFaceList("2", 0);
                        header = new InterfaceHeader();
                        regpsllistReturn = util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, broker.IpAddr, broker.Port), regpsllistPost, header);
                        if (FaceMatchingConst.RES_NG == header.XStatus[0])
                        {
                            serverResultIsNG = true;
                        }
                        if (!serverResultIsNG)
                        {
                            dynamic dynamicData = util.JsonToDynamicData(regpsllistReturn);
                            if (null != dynamicData.data_count && dynamicData.data_count is string)
                            {
                                regFaces = int.Parse(dynamicData.data_count);
                            }
                            else
                            {
                                regFaces = dynamicData.data_count;
                            }
                        }
                    }
                }

                // 格納件数の取得が出来たかどうか確認する
                if (!serverResultIsNG)
                {
                    // startCnt is the zero-based index of the page's first record, for example
                    // page 2 at 100 per page gives 200. With a total of 0 and page 0, the clamp
                    // below still runs and gives (-1 / 100) × 100 = 0, because C# integer division
                    // truncates toward zero.
                    int startCnt = page * ItemCountPerPage;
                    //取得する開始番号が格納件数を超えている場合はページ先頭に戻す
                    if(startCnt >= TotalItemCount)
                    {
                       // When the start is at or past the total, it moves to the start of the page
                       // that holds the last entries. For example, with a total of 250, 100 per
                       // page and page 5: 500 becomes ((250 - 1) / 100) × 100 = 200.
                       startCnt = ((TotalItemCount - 1) / ItemCountPerPage) * ItemCountPerPage;
                    }

                    // On version 6.4 or later, this flag goes into the request body and selects
                    // the 6.4 endpoint; older servers use the same endpoint as the count requests.
                    Boolean isUsingElasticsearch = CommonUtil.IsOverFMVer6_04();
                    
                    // 登録者一覧を取得する インターフェースを設定
                    // Ver5.0以降の場合は、属性が「1…顔画像,3…ボディ」のリアルタイムデータを取得する
                    if (cond == null)
                    {
                        // The list request always uses attribute code "1", whichever code the
                        // count request used.
                        regpsllistPost = util.CreateJsonForRegistFaceList("1", startCnt, isUsingElasticsearch);
                    }
                    else
                    {
                        regpsllistPost = util.CreateJsonForRegistFaceList("1", cond, startCnt, null, null, isUsingElasticsearch);
                    }
                    // 登録者一覧を取得する
                    header = new InterfaceHeader();

                    if(isUsingElasticsearch)
                    {
                        regpsllistReturn = util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_SIMILARITY_REGISTERD_IMG_6_4, broker.IpAddr, broker.Port), regpsllistPost, header);
                    }
                    else
                    {
                        regpsllistReturn = util.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, broker.IpAddr, broker.Port), regpsllistPost, header);
                    }
                    if (FaceMatchingConst.RES_NG == header.XStatus[0])
                    {
                        serverResultIsNG = true;
                    }
                    CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace PostJson Result = " + serverResultIsNG.ToString());

                    // リアルタイムデータの取得が出来たかどうか確認する
                    if (!serverResultIsNG)
                    {
                        // From here on, regFaces holds data_count of the list response, which
                        // decides whether any rows are built.
                        dynamic dynamicData = util.JsonToDynamicData(regpsllistReturn);
                        if (null != dynamicData.data_count && dynamicData.data_count is string)
                        {
                            regFaces = int.Parse(dynamicData.data_count);
                        }
                        else
                        {
                            regFaces = dynamicData.data_count;
                        }

                        // リアルタイムデータの取得件数が１以上の場合
                        if (dynamicData != null && regFaces != 0)
                        {
                            // The key is derived once per load. If it comes back empty, all
                            // decryption is skipped and the fields are shown as received.
                            string passWord = util.createEncryptKey(broker.EncryptionKey);
                            // 登録者情報の復号と表示を行う
                            foreach (dynamic regImageInfo in dynamicData.sect_result)
                            {
                                // Each of the five personal fields is decrypted in place only when
                                // the record has it and it is not null, so the code below reads
                                // plaintext.
                                if (!string.IsNullOrEmpty(passWord))
                                {
                                    // 「姓」を復号化
                                    if (regImageInfo.IsDefined("last_name"))
                                    {
                                        if (regImageInfo.last_name != null)
                                        {
                                            regImageInfo.last_name = CryptgraphyAES.Decrypt(regImageInfo.last_name, passWord);
                                        }
                                    }

                                    // 「名」を復号化
                                    if (regImageInfo.IsDefined("first_name"))
                                    {
                                        if (regImageInfo.first_name != null)
                                        {
                                            regImageInfo.first_name = CryptgraphyAES.Decrypt(regImageInfo.first_name, passWord);
                                        }
                                    }

                                    // 「年齢」を復号化
                                    if (regImageInfo.IsDefined("age"))
                                    {
                                        if (regImageInfo.age != null)
                                        {
                                            regImageInfo.age = CryptgraphyAES.Decrypt(regImageInfo.age, passWord);
                                        }
                                    }

                                    // 「性別」を復号化
                                    if (regImageInfo.IsDefined("sex"))
                                    {
                                        if (regImageInfo.sex != null)
                                        {
                                            regImageInfo.sex = CryptgraphyAES.Decrypt(regImageInfo.sex, passWord);
                                        }
                                    }

                                    // 「備考１」を復号化
                                    if (regImageInfo.IsDefined("remarks"))
                                    {
                                        if (regImageInfo.remarks != null)
                                        {
                                            regImageInfo.remarks = CryptgraphyAES.Decrypt(regImageInfo.remarks, passWord);
                                        }
                                    }
                                }

                                // 性別コンボボックスの項目に処理結果を表示する
                                string regSex = "";

                                // The label is chosen after decryption. A value that matches none
                                // of the three constants gives an empty label, and the raw value
                                // is not kept, because person.sex is set from this label.
                                if (regImageInfo.sex == FaceMatchingConst.MAN)  // 男
                                {
                                    regSex = Properties.Resources.STR_03_013;
                                }
                                else if (regImageInfo.sex == FaceMatchingConst.WOMAN)  // 女
                                {
                                    regSex = Properties.Resources.STR_03_014;
                                }
                                else if (regImageInfo.sex == FaceMatchingConst.UNKNOWN)  // 不明
                                {
                                    regSex = Properties.Resources.STR_03_015;
                                }
                                else
                                {
                                    regSex = "";
                                }
                                // エリア情報を復号化・拠点管理表示
                                String area = "";
                                List<int> areaGroup = new List<int>();
                                // Areas are walked in ascending s_area_id order, and each one is
                                // looked up in the record's area_group; the first matching entry
                                // adds its name and id, then the inner loop stops. For areas 1
                                // "A", 2 "B", 3 "C" and area_group ids [3, 1], area becomes "A,C"
                                // and areaGroup becomes [1, 3]; ids with no known area are
                                // dropped.
                                if (regImageInfo.IsDefined("area_group") == true)
                                {
                                    if (this._allarea != null)
                                    {
                                        foreach (SaveArea sa in this._allarea.OrderBy(a => a.s_area_id))
                                        {
                                            foreach (dynamic s in regImageInfo.area_group)
                                            {
                                                try
                                                {
                                                    // area_id may be a string or a number. A parse
                                                    // failure is reported for that entry only, and the
                                                    // scan goes on with the next entry.
                                                    int n = s.area_id is string ? int.Parse(s.area_id) : s.area_id;
                                                    if (sa.s_area_id == n)
                                                    {
                                                        if (String.IsNullOrEmpty(area))
                                                        {
                                                            area = sa.s_area_name;
                                                        }
                                                        else
                                                        {
                                                            area = area + "," + sa.s_area_name;
                                                        }
                                                        areaGroup.Add(n);

                                                        break;
                                                    }
                                                }
                                                catch (Exception conto)
                                                {
                                                    ExceptionAfterProc.AfterProc(conto);
                                                }
                                            }
                                        }
                                    }
                                }

                                // 画像リスト表示件数がデータベースの閾値を超えた場合は一覧は表示しない
                                PersonData person = new PersonData(
                                    regImageInfo.rt_alarm_matching_info_id,
                                    util.ConvUriToImage(regImageInfo.registered_img_binary),
                                    regImageInfo.registered_img_binary,
                                    this.GetFormatedDate(DateTimeUtil.ConvUTCToLocalDateTime(regImageInfo.registration_date), 0),
                                    DateTimeUtil.ConvUTCToLocalDateTime(regImageInfo.registration_date),
                                    regImageInfo.first_name + " " + regImageInfo.last_name,
                                    regImageInfo.category,
                                    regImageInfo.display_status,
                                    (regImageInfo.matching_status == "0" ? true : false),
                                    (regImageInfo.matching_status == "0" ? false : true),
                                    regImageInfo.threshold);
                                // The registration date is converted from UTC to local time twice:
                                // once into the formatted string and once into the DateTime that
                                // SetListDateTimeFormat later reformats. The name is first_name, a
                                // space, then last_name. The two booleans are always opposite:
                                // matching_status "0" gives true then false, and any other value
                                // gives false then true.
                                person.sex = regSex;
                                person.age = regImageInfo.age;
                                person.remarks = regImageInfo.remarks;
                                person.area = area;
                                // The tooltip keeps at most the first 100 characters of the area
                                // names; shorter strings are used whole.
                                person.areaToolTip = (area.Length > 100 ? area.Substring(0, 100) : area);
                                person.areagroup = areaGroup;
                                // Reading these record members can throw. In that case deleteType
                                // becomes "3", and expireDate keeps whatever value was set if
                                // expire_date was read before the failure.
                                try
                                {
                                    person.expireDate = regImageInfo.expire_date;
                                    person.deleteType = regImageInfo.delete_type_flg;
                                }
                                catch (Exception)
                                {
                                    person.deleteType = "3";
                                }
                                personList.Add(person);
                                // Stops after ItemCountPerPage rows even if the server returned
                                // more, so one page never holds more rows than the page size.
                                if (personList.Count >= ItemCountPerPage) break;
                           }
                        }
                    }
                }

                // Gives a typed PersonData array. After a failure or an empty result it is empty,
                // and the binding below still replaces the previous page.
                PersonData[] regPersons = (PersonData[])personList.ToArray(typeof(PersonData));
                befList = new PersonData[regPersons.Length];
                // befList is a separate array that refers to the same PersonData objects, so later
                // changes to a row object, such as its registTime, show through befList too.
                regPersons.CopyTo(befList, 0);
                //通常の読込はDBから並び替えて取得しているためソートしない（独自ソートを行うとページ跨ぎでの選択状態を矛盾なく制御できないため）
                if(CommonUtil.IsOverFMVer6_04())
                {
                    // On version 6.4 or later the server's order is kept; rows from older servers
                    // are sorted by name here instead. Either way, DataContext gets its own new
                    // array.
                    IEnumerable<PersonData> pl = ((PersonData[])regPersons.Clone()).Select(p => p);
                    this.registerListview.DataContext = pl.ToArray();
                    pl = null;
                }
                else
                {
                    IEnumerable<PersonData> pl = ((PersonData[])regPersons.Clone()).OrderBy(p => p.name);
                    this.registerListview.DataContext = pl.ToArray();
                    pl = null;
                }
                // This call must come after the DataContext assignment, because
                // SetListDateTimeFormat reads DataContext and is what actually fills ItemsSource.
                SetListDateTimeFormat();

                // サーバーから登録者一覧取得エラー時
                if (serverResultIsNG)
                {
                    // エラーダイアグ表示
                    ErrResult result = new ErrResult(0, header);
                    // The dialog is built from the header of the last request made, which is the
                    // one that failed.
                    CommonUtil.ShowErrorDialog(result, Owner);
                }
                else
                {
                    if (getPersonListDone != null)
                    {
                        // Raised only after a successful load, with null event args, once the rows
                        // are bound.
                        getPersonListDone(this, null);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from any step, including the FaceMatchingException rethrown by
                // SetListDateTimeFormat, are logged and reported here and do not reach the caller.
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisteredFace Exception : Message = " + e.Message + ", StackTrace = " + e.StackTrace);
                ExceptionAfterProc.AfterProc(e);
            }
        }

        /// <summary>
        /// 曜日表示形式（銘記、数字）と時間表示形式（12時間、24時間） を変更する。
        /// </summary>
        public override void SetDayFormat(int dayType, int timeType)
        {
            // The base call runs first, then every row's date string is rebuilt.
            base.SetDayFormat(dayType, timeType);

            this.SetListDateTimeFormat();
        }
        #endregion


        #region プライベート関数

        /// <summary>
        /// リスト表示用の日付を再計算する
        /// </summary>
        private void SetListDateTimeFormat()
        {
            try
            {
                // Reads the rows from DataContext, not ItemsSource, so the rebuilt list follows
                // the load order and any order set by Sort is replaced. A null DataContext, as
                // before the first load, leaves the list alone.
                PersonData[] personData = (PersonData[])registerListview.DataContext;
                if (personData == null)
                {
                    return;
                }
                foreach (PersonData data in personData)
                {
                    data.registTime = GetFormatedDate(data.registDateTime, 0);
                }
                // ToArray makes a new array holding the same row objects, so ItemsSource and
                // DataContext share the rows but not the array.
                registerListview.ItemsSource = personData.ToArray();
            }
            catch (Exception e)
            {
                // Any error is wrapped in FaceMatchingException and rethrown. The load method's
                // catch reports it; SetDayFormat does not catch it.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// ヘッダ押下時(ソート)
        /// </summary>
        private void nameHeader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicks on an empty list do nothing.
                if (this.registerListview.Items == null || this.registerListview.Items != null && this.registerListview.Items.Count == 0)
                {
                    return;
                }
                string strHeaderTag = (string)((GridViewColumnHeader)sender).Tag;

                // Only these six tags can be sorted; a click on any other header, such as Area, is
                // ignored.
                if (strHeaderTag != "TimeName" && strHeaderTag != "Age" && strHeaderTag != "Sex" &&
                    strHeaderTag != "Remarks" && strHeaderTag != "Category" && strHeaderTag != "Threshold")
                {
                    return;
                }
                this.Sort(strHeaderTag);
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                // After reporting, the routed event is marked handled so it is not passed on to
                // further handlers.
                e.Handled = true;
            }
        }

        /// <summary>
        /// ソート処理（クエリ）
        /// </summary>
        /// <param name="headName"></param>
        private void Sort(string headName)
        {
            try
            {
                // Switching to a different header resets the direction, so its first click sorts
                // ascending, and further clicks on the same header alternate between descending
                // and ascending. For example, clicking Age, Age, then Sex sorts Age ascending, Age
                // descending, then Sex ascending.
                if (this.lastSortTag != headName)
                {
                    this.IsSortAsc = false;
                    this.lastSortTag = headName;
                }
                // Sorts what is shown now, so the current ItemsSource is reordered as it stands.
                // Age sorts by iage and Threshold by sensitivityDisp.
                IEnumerable<PersonData> pl = (IEnumerable<PersonData>)this.registerListview.ItemsSource;
                IEnumerable<PersonData> pl2;
                if (this.IsSortAsc)
                {
                    // 降順でのソート
                    if (headName == "TimeName")
                    {
                        pl2 = pl.OrderByDescending(p => p.name);
                    }
                    else if (headName == "Age")
                    {
                        pl2 = pl.OrderByDescending(p => p.iage);
                    }
                    else if (headName == "Sex")
                    {
                        pl2 = pl.OrderByDescending(p => p.sex);
                    }
                    else if (headName == "Remarks")
                    {
                        pl2 = pl.OrderByDescending(p => p.remarks);
                    }
                    else if (headName == "Category")
                    {
                        pl2 = pl.OrderByDescending(p => p.category);
                    }
                    else if (headName == "Threshold")
                    {
                        pl2 = pl.OrderByDescending(p => p.sensitivityDisp);
                    }
                    else
                    {
                        pl2 = pl.OrderByDescending(p => p.name);
                    }
                    this.IsSortAsc = false;
                }
                else
                {
                    // 昇順でのソート
                    if (headName == "TimeName")
                    {
                        pl2 = pl.OrderBy(p => p.name);
                    }
                    else if (headName == "Age")
                    {
                        pl2 = pl.OrderBy(p => p.iage);
                    }
                    else if (headName == "Sex")
                    {
                        pl2 = pl.OrderBy(p => p.sex);
                    }
                    else if (headName == "Remarks")
                    {
                        pl2 = pl.OrderBy(p => p.remarks);
                    }
                    else if (headName == "Category")
                    {
                        pl2 = pl.OrderBy(p => p.category);
                    }
                    else if (headName == "Threshold")
                    {
                        pl2 = pl.OrderBy(p => p.sensitivityDisp);
                    }
                    else
                    {
                        pl2 = pl.OrderBy(p => p.name);
                    }
                    this.IsSortAsc = true;
                }
                // The result is turned into a new array before binding, and Refresh redraws the
                // items; DataContext and befList keep their own order.
                this.registerListview.ItemsSource = pl2.ToArray();
                this.registerListview.Items.Refresh();
            }
            catch (Exception e)
            {
                // Wrapped and rethrown; the catch in nameHeader_Click reports it.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// リストの選択が変更された
        /// </summary>
        private void registerListview_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (SelectionChangeEvent != null)
                {
                    // Passes the ListView as the sender and the original args through unchanged.
                    SelectionChangeEvent(sender, e);
                }
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 削除一覧チェック状態が有効になった
        /// </summary>
        private void DeleteCheck(object sender, RoutedEventArgs e)
        {
            try
            {
                if (personListCheckChange != null)
                {
                    // All four check handlers raise the same personListCheckChange event with the
                    // original sender and args, so the event alone does not say which check
                    // changed or in which direction.
                    personListCheckChange(sender, e);
                }
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 削除一覧チェック状態が無効になった
        /// </summary>
        private void DeleteUncheck(object sender, RoutedEventArgs e)
        {
            try
            {
                if (personListCheckChange != null)
                {
                    // Raises the same event as DeleteCheck; only the routed args differ.
                    personListCheckChange(sender, e);
                }
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        /// <summary>
        /// マッチング一覧の状態がマッチング+になった
        /// </summary>
        private void onMatchingCheck(object sender, RoutedEventArgs e)
        {
            try
            {
                if (personListCheckChange != null)
                {
                    // Matching check changes go through the same event as delete check changes.
                    personListCheckChange(sender, e);
                }
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        /// <summary>
        /// マッチング一覧の状態がマッチング-になった
        /// </summary>
        private void offMatchingCheck(object sender, RoutedEventArgs e)
        {
            try
            {
                if (personListCheckChange != null)
                {
                    // Errors from subscribers are reported here and the routed event is marked
                    // handled, as in the other three check handlers.
                    personListCheckChange(sender, e);
                }
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }
        #endregion

    }
}
