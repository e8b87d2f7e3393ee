/*
 * Holds a built-in table of two-level string settings and answers lookups against it.
 * FixInitialize walks the para array once and groups its rows into the shared static paramInfo
 * Hashtable. In paramInfo, each key1 string maps to an inner Hashtable from key2 to a string
 * value. The two GetParameterSelectKey overloads read that shared table: one returns a whole inner
 * table for a key1, the other returns a single value for a key1/key2 pair. Until FixInitialize has
 * run, paramInfo is empty, and both lookups return empty results instead of throwing.
 */
namespace PersonRegist
{
    using System;
    using System.Collections;
    using System.IO.Pipes;
    using System.Security.Principal;

    /// <summary>
    /// Static holder for the settings. The public key strings are what callers pass to the lookups,
    /// and they must match the literals in para exactly, because Hashtable compares string keys
    /// with ordinal, case-sensitive equality. Many rows in para spell their keys as literals rather
    /// than through these constants, so renaming a constant does not change the row it points at.
    /// paramInfo is static, so a call to FixInitialize replaces the settings seen by every caller
    /// in the process.
    /// </summary>
    public static class ParameterInfo
    {
        #region <<< Constants >>>
        /// <summary> パラメタ：年齢コードの名称　KEY1</summary>
        public static readonly string KEY1_AGE_CODE_NOTES = "age_code_notes";
        /// <summary> パラメタ：集計分類定義名称　KEY1</summary>
        public static readonly string KEY1_AGGREGATE_CLASS_NOTES = "aggregate_class_notes";
        /// <summary> パラメタ：集計分類定義名称（合計）　KEY1</summary>
        public static readonly string KEY1_TOTAL_AGGREGATE_CLASS_NOTES = "total_aggregate_class_notes";
        /// <summary> パラメタ：タイムアウト　KEY1</summary>
        public static readonly string KEY1_TIMEOUT = "timeout";
        /// <summary> パラメタ：集計分類グラフ表示色　KEY1</summary>
        public static readonly string KEY1_AGGREGATE_GRAPH_COLOR = "aggregate_graph_color";
        /// <summary> パラメタ：年齢コード定義値　KEY1</summary>
        public static readonly string KEY1_AGE_CODE = "age_code";
        /// <summary> パラメタ：I/F用URL　KEY1</summary>
        public static readonly string KEY1_IF_URL = "if_url";
        /// <summary> パラメタ：動体検知顔画像登録　データ件数　KEY1</summary>
        public static readonly string KEY1_ALARM_FACE_REGIST = "alarm_face_regist";
        /// <summary> パラメタ：特徴量サムネイル切り出し　KEY1</summary>
        public static readonly string KEY1_THUMBNAIL = "thumbnail";
        /// <summary> パラメタ：画像切り出し　KEY1</summary>
        public static readonly string KEY1_EXTRACT_IMAGE = "extract_image";
        /// <summary> パラメタ：ログ　KEY1</summary>
        public static readonly string KEY1_LOG = "log";
        /// <summary> パラメタ：合計　KEY2</summary>
        public static readonly string KEY2_TOTAL = "total";
        /// <summary> パラメタ：10歳代以下の年齢層　KEY2_1_MAN</summary>
        public static readonly string KEY2_1_MAN = "1_man";
        /// <summary> パラメタ：20歳代の年齢層　KEY2_2_MAN</summary>
        public static readonly string KEY2_2_MAN = "2_man";
        /// <summary> パラメタ：30歳代の年齢層　KEY2_3_MAN</summary>
        public static readonly string KEY2_3_MAN = "3_man";
        /// <summary> パラメタ：40歳代の年齢層　KEY2_4_MAN</summary>
        public static readonly string KEY2_4_MAN = "4_man";
        /// <summary> パラメタ：50歳代の年齢層　KEY2_5_MAN</summary>
        public static readonly string KEY2_5_MAN = "5_man";
        /// <summary> パラメタ：60歳代以上の年齢層　KEY2_6_MAN</summary>
        public static readonly string KEY2_6_MAN = "6_man";
        /// <summary> パラメタ：10歳代以下の年齢層　KEY2_1_WOMEN</summary>
        public static readonly string KEY2_1_WOMEN = "1_women";
        /// <summary> パラメタ：20歳代の年齢層　KEY2_2_WOMEN</summary>
        public static readonly string KEY2_2_WOMEN = "2_women";
        /// <summary> パラメタ：30歳代の年齢層　KEY2_3_WOMEN</summary>
        public static readonly string KEY2_3_WOMEN = "3_women";
        /// <summary> パラメタ：40歳代の年齢層　KEY2_4_WOMEN</summary>
        public static readonly string KEY2_4_WOMEN = "4_women";
        /// <summary> パラメタ：50歳代の年齢層　KEY2_5_WOMEN</summary>
        public static readonly string KEY2_5_WOMEN = "5_women";
        /// <summary> パラメタ：60歳代以上の年齢層　KEY2_6_WOMEN</summary>
        public static readonly string KEY2_6_WOMEN = "6_women";
        /// <summary> パラメタ：年齢判別不可　KEY2_UNKNOWN</summary>
        public static readonly string KEY2_UNKNOWN = "unknown";
        /// <summary> パラメタ：24分類集計分類値１分以下　KEY2_1</summary>
        public static readonly string KEY2_1 = "1";
        /// <summary> パラメタ：24分類集計分類値１分以上２分以下　KEY2_2</summary>
        public static readonly string KEY2_2 = "2";
        /// <summary> パラメタ：24分類集計分類値２分以上３分以下　KEY2_3</summary>
        public static readonly string KEY2_3 = "3";
        /// <summary> パラメタ：24分類集計分類値３分以上４分以下　KEY2_4</summary>
        public static readonly string KEY2_4 = "4";
        /// <summary> パラメタ：24分類集計分類値４分以上５分以下　KEY2_5</summary>
        public static readonly string KEY2_5 = "5";
        /// <summary> パラメタ：24分類集計分類値５分以上　KEY2_6</summary>
        public static readonly string KEY2_6 = "6";
        /// <summary> パラメタ：年代別集計[単位：時間]　KEY2_TIME</summary>
        public static readonly string KEY2_TIME = "time";
        /// <summary> パラメタ：年代別（10歳代以下（男性））の年代集計値　KEY2_MAN1</summary>
        public static readonly string KEY2_MAN1 = "man1";
        /// <summary> パラメタ：年代別（20歳代（男性））の年代集計値　KEY2_MAN2</summary>
        public static readonly string KEY2_MAN2 = "man2";
        /// <summary> パラメタ：年代別（30歳代（男性））の年代集計値　KEY2_MAN3</summary>
        public static readonly string KEY2_MAN3 = "man3";
        /// <summary> パラメタ：年代別（40歳代（男性））の年代集計値　KEY2_MAN4</summary>
        public static readonly string KEY2_MAN4 = "man4";
        /// <summary> パラメタ：年代別（50歳代（男性））の年代集計値　KEY2_MAN5</summary>
        public static readonly string KEY2_MAN5 = "man5";
        /// <summary> パラメタ：年代別（60歳代以上（男性））の年代集計値　KEY2_MAN6</summary>
        public static readonly string KEY2_MAN6 = "man6";
        /// <summary> パラメタ：年代別（10歳代以下（女性））の年代集計値　KEY2_WOMEN1</summary>
        public static readonly string KEY2_WOMEN1 = "women1";
        /// <summary> パラメタ：年代別（20歳代（女性））の年代集計値　KEY2_WOMEN2</summary>
        public static readonly string KEY2_WOMEN2 = "women2";
        /// <summary> パラメタ：年代別（30歳代（女性））の年代集計値　KEY2_WOMEN3</summary>
        public static readonly string KEY2_WOMEN3 = "women3";
        /// <summary> パラメタ：年代別（40歳代（女性））の年代集計値　KEY2_WOMEN4</summary>
        public static readonly string KEY2_WOMEN4 = "women4";
        /// <summary> パラメタ：年代別（50歳代（女性））の年代集計値　KEY2_WOMEN5</summary>
        public static readonly string KEY2_WOMEN5 = "women5";
        /// <summary> パラメタ：年代別（60歳代以上（女性））の年代集計値　KEY2_WOMEN6</summary>
        public static readonly string KEY2_WOMEN6 = "women6";
        /// <summary> パラメタ：合計集計値（折れ線グラフ用）　KEY2_LINE</summary>
        public static readonly string KEY2_LINE = "line";
        /// <summary> パラメタ：合計集計値（男性）　KEY2_MAN_TOTAL</summary>
        public static readonly string KEY2_MAN_TOTAL = "man_total";
        /// <summary> パラメタ：合計集計値（女性）　KEY2_WOMEN_TOTAL</summary>
        public static readonly string KEY2_WOMEN_TOTAL = "women_total";
        /// <summary> パラメタ：全コード集計[単位：分]　KEY2_aggregate6_1</summary>
        public static readonly string KEY2_AGGREGATE1 = "aggregate1";
        /// <summary> パラメタ：全コード集計[単位：分]　KEY2_aggregate6_2</summary>
        public static readonly string KEY2_AGGREGATE2 = "aggregate2";
        /// <summary> パラメタ：全コード集計[単位：分]　KEY2_aggregate6_3</summary>
        public static readonly string KEY2_AGGREGATE3 = "aggregate3";
        /// <summary> パラメタ：全コード集計[単位：分]　KEY2_aggregate6_4</summary>
        public static readonly string KEY2_AGGREGATE4 = "aggregate4";
        /// <summary> パラメタ：全コード集計[単位：分]　KEY2_aggregate6_5</summary>
        public static readonly string KEY2_AGGREGATE5 = "aggregate5";
        /// <summary> パラメタ：全コード集計[単位：分]　KEY2_aggregate6_6</summary>
        public static readonly string KEY2_AGGREGATE6 = "aggregate6";
        /// <summary> パラメタ：動体検知顔画像登録　URL　KEY2</summary>
        public static readonly string KEY2_RECEIVE = "receive";
        /// <summary> パラメタ：セッション情報取得　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_SESSION_ID = "get_session_id";
        /// <summary> パラメタ：検台パラメタ情報要求　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_PARAMETER = "get_parameter";
        /// <summary> パラメタ：特徴量サムネイル切り出し　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_FACIAL_FEATURES = "get_facial_features";
        /// <summary> パラメタ：特徴量サムネイル切り出し中止　IF　URL　KEY2</summary>
        public static readonly string KEY2_CANCEL = "cancel";
        /// <summary> パラメタ：特徴量サムネイル取得　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_THUMBNAIL = "get_thumbnail";
        /// <summary> パラメタ：DB検索(リアルタイム)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_LIST = "get_list";
        /// <summary> パラメタ：DB検索(履歴)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_HISTORY = "get_history";
        /// <summary> パラメタ：DB検索(登録情報)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_IMG = "get_registered_img";
        /// <summary> パラメタ：登録情報顔画像登録　IF　URL　KEY2</summary>
        public static readonly string KEY2_REGISTER_IMG = "register_img";
        /// <summary> パラメタ：DB検索(登録情報)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_IMG2 = "get_registered_img_2_0";
        /// <summary> パラメタ：DB検索(登録情報)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_IMG5 = "get_registered_img_5_0";
        /// <summary> パラメタ：参照フォームのIF　URL　KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_DETAIL = "get_registered_img_detail_2_0";
        /// <summary> パラメタ：参照フォームのIF　URL　KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_DETAIL4 = "get_registered_img_detail_4_0";
        /// <summary> パラメタ：参照フォームのIF　URL　KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_DETAIL5 = "get_registered_img_detail_5_0";
        /// <summary> パラメタ：登録情報顔画像登録　IF　URL　KEY2</summary>
        public static readonly string KEY2_REGISTER_IMG2 = "register_img_2_0";
        /// <summary> パラメタ：登録情報顔画像登録　IF　URL　KEY2</summary>
        public static readonly string KEY2_REGISTER_IMG4 = "register_img_4_0";
        /// <summary> パラメタ：登録情報顔画像登録　IF　URL　KEY2</summary>
        public static readonly string KEY2_REGISTER_IMG5 = "register_img_5_0";
        /// <summary> パラメタ：特徴量サムネイル取得(ブローカー) IF URL　KEY2</summary>
        public static readonly string KEY2_GET_THUMBNAIL_BROKER = "get_thumbnail_broker";
     /// <summary> パラメタ：特徴量サムネイル取得(FMノード) IF URL　KEY2</summary>
        public static readonly string KEY2_GET_THUMBNAIL_FMNODE = "get_thumbnail_fmnode";
        /// <summary> パラメタ：DB検索(クロス時系列解析(リアルタイム))　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_STATISTICS_CROSS_SEARCH = "get_statistics_cross_search";
        /// <summary> パラメタ：特徴量サムネイル切り出(クロス時系列解析)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_FACIAL_CROSS_SEARCH = "get_facial_features_cross_search";
        /// <summary> パラメタ：特徴量サムネイル切り出し中止(クロス時系列解析)　IF　URL　KEY2</summary>
        public static readonly string KEY2_CANCEL_CROSS_SEARCH = "cancel_cross_search";
        /// <summary> パラメタ：特徴量サムネイル情報(クロス時系列解析)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_LIST_CROSS_SEARCH = "get_list_cross_search";
        /// <summary> パラメタ：特徴量サムネイル情報(クロス時系列解析履歴)　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_HISTORY_CROSS_SEARCH = "get_history_cross_search";
        /// <summary> パラメタ：時系列統計情報　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_TIME_STATISTICS = "get_time_statistics";
        /// <summary> パラメタ：コンビ情報（クロス検索）　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_COMBI_CAMERA = "get_combi_camera";
        /// <summary> パラメタ：年代別集計情報　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_AGE_STATISTICS = "get_age_statistics";
        /// <summary> パラメタ：最大取得件数　KEY2</summary>
        public static readonly string KEY2_DATA_COUNT = "data_count";
        /// <summary> パラメタ：情報取得期間　KEY2</summary>
        public static readonly string KEY2_SPAN = "span";
        /// <summary> パラメタ：サムネイル集合画面描画 インターバル（ミリ秒）　KEY2</summary>
        public static readonly string KEY2_INTERVAL = "interval";
        /// <summary> パラメタ：切り出し余裕領域（単位：％）　KEY2</summary>
        public static readonly string KEY2_EXCESS_REGION = "excess_region";
        /// <summary> パラメタ：ログ出力レベル KEY2</summary>
        public static readonly string KEY2_LOG_LEVEL = "log_level";
        /// <summary> パラメタ：サーバ状況情報取得　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_SERVER_INFO = "get_server_info";
        
        /// <summary> パラメタ：サーバ状況情報取得　IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_SERVER_INFO_5_0 = "get_server_info_5_0";
        
        /// <summary> パラメタ：システム情報要求 IF　URL　KEY2</summary>
        public static readonly string KEY2_GET_SYSTEM_INFO = "get_system_info";

        /// <summary> パラメタ： DB検索(登録情報) IF URL KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_IMG_6_0 = "get_registered_img_6_0";

        /// <summary> パラメタ：参照フォームのIF  URL  KEY2</summary>
        public static readonly string KEY2_GET_REGISTERED_DETAIL_6_0 = "get_registered_img_detail_6_0";

        /// <summary> パラメタ： 登録情報顔画像登録 IF URL KEY2</summary>
        public static readonly string KEY2_REGISTER_IMG_6_0 = "register_img_6_0";

        /// <summary> パラメタ： サーバ状況情報取得 IF URL KEY2</summary> 
        public static readonly string KEY2_GET_SERVER_INFO_6_0 = "get_server_info_6_0";

        /// <summary> パラメタ：事業所間IF 事業所情報  URL  KEY2</summary>
        public static readonly string KEY2_GET_AREA_INFO = "get_area_info";
        /// <summary> パラメタ：get_similarityRegisteredImg②類似画像（指定画像 パターン） URL  KEY2</summary>
        public static readonly string KEY2_GET_SIMILARITY_REGISTERD_IMG_6_4 = "get_similarity_registered_img_6_4";
        #endregion

        /// <summary>
        /// One row of the built-in settings. key1 picks the group, key2 picks the entry inside that
        /// group, and val is the setting kept as text, which whoever reads it must parse.
        /// </summary>
        public class fixParameter
        {
            /// <summary>
            /// Group name. Rows with the same key1 must sit next to each other in para, because
            /// FixInitialize starts a new group each time key1 changes between rows.
            /// </summary>
            public string key1;
            /// <summary>
            /// Entry name within its group. It must be unique inside that group, and it must not be
            /// null, or Hashtable.Add throws in FixInitialize.
            /// </summary>
            public string key2;
            /// <summary>
            /// Setting value as a string, for example a label such as "1min~2min", a
            /// server-relative path such as "/ffss/srh/ctl_if0203/get_list", or a number such as
            /// "10000".
            /// </summary>
            public string val;

            /// <summary>
            /// Stores the three strings as given and does no checks, so bad keys only show up later
            /// when FixInitialize adds the row.
            /// </summary>
            public fixParameter(string key1_, string key2_, string val_)
            {
                key1 = key1_;
                key2 = key2_;
                val = val_;
            }
        }

        /// <summary>
        /// Built-in defaults, read in this class only by FixInitialize. Order matters: rows are
        /// grouped by runs of equal key1, so a key1 that comes back after a different one makes
        /// paramInfo.Add throw on the duplicate group. Graph colours are three comma-separated
        /// numbers from 0 to 255, and the six aggregate colours reuse the man1..man6 triples. URL
        /// rows hold paths only, with no scheme or host. Some key2 names differ from the last
        /// segment of their path: for example, get_time_statistics maps to
        /// .../ctl_if0204/get_statistics.
        /// </summary>
        static readonly fixParameter[] para = new fixParameter[]
        {
            new fixParameter("total_age_code_notes", "total", "total"),
            new fixParameter("man_age_code_notes", "man1", "man:~19"),
            new fixParameter("man_age_code_notes", "man2", "man:20~"),
            new fixParameter("man_age_code_notes", "man3", "man:30~"),
            new fixParameter("man_age_code_notes", "man4", "man:40~"),
            new fixParameter("man_age_code_notes", "man5", "man:50~"),
            new fixParameter("man_age_code_notes", "man6", "man:60~"),
            new fixParameter("women_age_code_notes", "women1", "women:~19"),
            new fixParameter("women_age_code_notes", "women2", "women:20~"),
            new fixParameter("women_age_code_notes", "women3", "women:30~"),
            new fixParameter("women_age_code_notes", "women4", "women:40~"),
            new fixParameter("women_age_code_notes", "women5", "women:50~"),
            new fixParameter("women_age_code_notes", "women6", "women:60~"),
            new fixParameter("unknown_age_code_notes", "unknown", "Unknown"),
            new fixParameter("total_aggregate_class_notes", "total", "total"),
            new fixParameter("aggregate_class_notes", "1", "~1min"),
            new fixParameter("aggregate_class_notes", "2", "1min~2min"),
            new fixParameter("aggregate_class_notes", "3", "2min~3min"),
            new fixParameter("aggregate_class_notes", "4", "3min~4min"),
            new fixParameter("aggregate_class_notes", "5", "4min~5min"),
            new fixParameter("aggregate_class_notes", "6", "5min~"),
            new fixParameter("timeout", "time", "30"),
            new fixParameter("man_graph_color", "man1", "183,226,249"),
            new fixParameter("man_graph_color", "man2", "93,183,249"),
            new fixParameter("man_graph_color", "man3", "73,162,234"),
            new fixParameter("man_graph_color", "man4", "133,211,189"),
            new fixParameter("man_graph_color", "man5", "64,193,156"),
            new fixParameter("man_graph_color", "man6", "78,168,151"),
            new fixParameter("women_graph_color", "women1", "255,189,211"),
            new fixParameter("women_graph_color", "women2", "255,156,208"),
            new fixParameter("women_graph_color", "women3", "252,129,156"),
            new fixParameter("women_graph_color", "women4", "255,198,151"),
            new fixParameter("women_graph_color", "women5", "255,177,118"),
            new fixParameter("women_graph_color", "women6", "252,141,66"),
            new fixParameter("total_graph_color", "line", "0,255,255"),
            new fixParameter("total_graph_color", "man_total", "0,0,255"),
            new fixParameter("total_graph_color", "women_total", "255,0,0"),
            new fixParameter("unknown_graph_color", "unknown", "128,128,128"),
            new fixParameter("aggregate_graph_color", "aggregate1", "183,226,249"),
            new fixParameter("aggregate_graph_color", "aggregate2", "93,183,249"),
            new fixParameter("aggregate_graph_color", "aggregate3", "73,162,234"),
            new fixParameter("aggregate_graph_color", "aggregate4", "133,211,189"),
            new fixParameter("aggregate_graph_color", "aggregate5", "64,193,156"),
            new fixParameter("aggregate_graph_color", "aggregate6", "78,168,151"),
            new fixParameter("age_code", "1", "10"),
            new fixParameter("age_code", "2", "20"),
            new fixParameter("age_code", "3", "30"),
            new fixParameter("age_code", "4", "40"),
            new fixParameter("age_code", "5", "50"),
            new fixParameter("age_code", "6", "60"),
            new fixParameter("if_url", "receive", "/ffss/ext/ctl_if0101/receive"),
            new fixParameter("if_url", "get_session_id", "/ffss/srh/ctl_if0201/get_session_id"),
            new fixParameter("if_url", "get_parameter", "/ffss/srh/ctl_if0201/get_parameter"),
            new fixParameter("if_url", "get_facial_features", "/ffss/srh/ctl_if0202/get_facial_features"),
            new fixParameter("if_url", "cancel", "/ffss/srh/ctl_if0202/cancel"),
            new fixParameter("if_url", "get_thumbnail", "/ffss/srh/ctl_if0202/get_thumbnail"),
            new fixParameter("if_url", "get_list", "/ffss/srh/ctl_if0203/get_list"),
            new fixParameter("if_url", "get_history", "/ffss/srh/ctl_if0203/get_history"),
            new fixParameter("if_url", "get_registered_img", "/ffss/srh/ctl_if0203/get_registered_img"),
            new fixParameter("if_url", "register_img", "/ffss/srh/ctl_if0203/register_img"),
            new fixParameter("if_url", "get_time_statistics", "/ffss/srh/ctl_if0204/get_statistics"),
            new fixParameter("if_url", "get_combi_camera", "/ffss/srh/ctl_if0204/get_combi_camera"),
            new fixParameter("if_url", "get_age_statistics", "/ffss/srh/ctl_if0205/get_statistics"),
            new fixParameter("if_url", "get_camera_info", "/ffss/srh/ctl_if0206/get_camera_info"),
            new fixParameter("if_url", "set_camera_info", "/ffss/srh/ctl_if0206/set_camera_info"),
            new fixParameter("if_url", "set_camera_cgi", "/ffss/srh/ctl_if0206/set_camera_cgi"),
            new fixParameter("if_url", "get_mac_address", "/ffss/srh/ctl_if0206/get_mac_address"),
            new fixParameter("if_url", "get_capability", "/ffss/srh/ctl_if0207/get_capability"),
            new fixParameter("if_url", "get_registered_img_2_0", "/ffss/brk/ctl_if0203/get_registered_img_2_0"),
            new fixParameter("if_url", KEY2_GET_REGISTERED_IMG5, "/ffss/brk/ctl_if0203/get_registered_img_5_0"),
            new fixParameter("if_url", "get_registered_img_detail_2_0", "/ffss/brk/ctl_if0203/get_registered_img_detail_2_0"),
            new fixParameter("if_url", KEY2_GET_REGISTERED_DETAIL4, "/ffss/brk/ctl_if0203/get_registered_img_detail_4_0"),
            new fixParameter("if_url", KEY2_GET_REGISTERED_DETAIL5, "/ffss/brk/ctl_if0203/get_registered_img_detail_5_0"),
            new fixParameter("if_url", "register_img_2_0", "/ffss/brk/ctl_if0203/register_img_2_0"),
            new fixParameter("if_url", KEY2_REGISTER_IMG4, "/ffss/brk/ctl_if0203/register_img_4_0"),
            new fixParameter("if_url", KEY2_REGISTER_IMG5, "/ffss/brk/ctl_if0203/register_img_5_0"),
            new fixParameter("if_url", "get_list_2_0", "/ffss/brk/ctl_if0203/get_list_2_0"),
            new fixParameter("if_url", "get_history_2_0", "/ffss/brk/ctl_if0203/get_history_2_0"),
            new fixParameter("if_url", "get_thumbnail_broker", "/ffss/brk/ctl_if0305/get_thumbnail_broker"),
            new fixParameter("if_url", "get_thumbnail_fmnode", "/ffss/srh/ctl_if0210/get_thumbnail_fmnode"),
            new fixParameter("if_url", "get_facial_features_cross_search", "/ffss/brk/ctl_if0307/get_facial_features_cross_search"),
            new fixParameter("if_url", "cancel_cross_search", "/ffss/brk/ctl_if0307/cancel_cross_search"),
            new fixParameter("if_url", "get_list_cross_search", "/ffss/brk/ctl_if0308/get_list_cross_search"),
            new fixParameter("if_url", "get_history_cross_search", "/ffss/brk/ctl_if0308/get_history_cross_search"),
            new fixParameter("if_url", "get_statistics_cross_search", "/ffss/brk/ctl_if0309/get_statistics_cross_search"),
            new fixParameter("if_url", "get_server_info", "/ffss/brk/ctl_if0312/get_server_info"),
            new fixParameter("if_url",KEY2_GET_SERVER_INFO_5_0, "/ffss/brk/ctl_if0312/get_server_info_5_0"),
            new fixParameter("if_url", KEY2_GET_SYSTEM_INFO, "/ffss/brk/ctl_if0320/get_system_info"),
            new fixParameter("if_url", KEY2_GET_REGISTERED_IMG_6_0, "/ffss/brk/ctl_if0203/get_registered_img_6_0"),
            new fixParameter("if_url", KEY2_GET_REGISTERED_DETAIL_6_0, "/ffss/brk/ctl_if0203/get_registered_img_detail_6_0"),
            new fixParameter("if_url", KEY2_REGISTER_IMG_6_0, "/ffss/brk/ctl_if0203/register_img_6_0"),
            new fixParameter("if_url", KEY2_GET_SERVER_INFO_6_0, "/ffss/brk/ctl_if0312/get_server_info_6_0"),
            new fixParameter("if_url", KEY2_GET_AREA_INFO, "/ffss/brk/ctl_if0501/get_area_info"),
            new fixParameter("if_url", KEY2_GET_SIMILARITY_REGISTERD_IMG_6_4, "/ffss/brk/ctl_if0321/get_similarity_registered_img_6_4"),
            new fixParameter("alarm_face_regist", "data_count", "10000"),
            new fixParameter("thumbnail", "span", "600"),
            new fixParameter("thumbnail", "interval", "30"),
            new fixParameter("extract_image", "excess_region", "50"),
            new fixParameter("log", "log_level", "9")
        };


        #region <<< Variables >>>
        // パラメタ情報　ハッシュテーブル
        private static Hashtable paramInfo = new Hashtable();
        /// <summary> パラメタ：男性年齢コードの名称　KEY1_MAN_AGE_CODE_NOTES</summary>
        public const string KEY1_MAN_AGE_CODE_NOTES = "man_age_code_notes";
        /// <summary> パラメタ：女性年齢コードの名称　KEY1_WOMEN_AGE_CODE_NOTES</summary>
        public const string KEY1_WOMEN_AGE_CODE_NOTES = "women_age_code_notes";
        /// <summary> パラメタ：年齢不明時の名称　KEY1_UNKNOWN_AGE_CODE_NOTES</summary>
        public const string KEY1_UNKNOWN_AGE_CODE_NOTES = "unknown_age_code_notes";
        /// <summary> パラメタ：3種類分類集計可能　年齢層名称（合計）　KEY1_TOTAL_AGE_CODE_NOTES</summary>
        public const string KEY1_TOTAL_AGE_CODE_NOTES = "total_age_code_notes";
        /// <summary> パラメタ：密集滞留検知結果の年代別パラメタ（グラフ表示色：男性）　KEY1_MAN_GRAPH_COLOR</summary>
        public const string KEY1_MAN_GRAPH_COLOR = "man_graph_color";
        /// <summary> パラメタ：密集滞留検知結果の年代別パラメタ（グラフ表示色：女性）　KEY1_WOMEN_GRAPH_COLOR</summary>
        public const string KEY1_WOMEN_GRAPH_COLOR = "women_graph_color";
        /// <summary> パラメタ：密集滞留検知結果の年代別パラメタ（グラフ表示色：判別不可）　KEY1_UNKNOWN_GRAPH_COLOR</summary>
        public const string KEY1_UNKNOWN_GRAPH_COLOR = "unknown_graph_color";
        /// <summary> パラメタ：密集滞留検知結果の年代別パラメタ（グラフ表示色：合計）　KEY1_TOTAL_GRAPH_COLOR</summary>
        public const string KEY1_TOTAL_GRAPH_COLOR = "total_graph_color";
        #endregion

        /// <summary>
        /// パラメタ情報取得　動作指定（キーにハッシュテーブルを指定）
        /// </summary>
        /// <param name="pkey">キー</param>
        /// <returns>パラメタ情報　ハッシュテーブル</returns>
        public static Hashtable GetParameterSelectKey(string pkey)
        {
            // Returns the stored inner table itself, not a copy, so any change a caller makes to
            // it alters what later lookups see. An unknown key, or a table not yet filled by
            // FixInitialize, returns a new empty Hashtable instead of null, so callers can index
            // or enumerate the result without a null check.
            try
            {
                Hashtable retDt = new Hashtable();
                // The Count test sends an uninitialised paramInfo straight to the empty default
                // without looking up the key.
                if (paramInfo != null && paramInfo.Count > 0)
                {
                        // A null pkey makes ContainsKey throw ArgumentNullException, which the
                        // catch below turns into FaceMatchingException.
                        if (paramInfo.ContainsKey(pkey))
                        {
                        // The cast relies on every value in paramInfo being a Hashtable, which
                        // holds because FixInitialize is the only code here that adds to it. For
                        // example, "age_code" returns the table from "1".."6" to "10".."60".
                        retDt = (Hashtable)paramInfo[pkey];
                        }
                }
                return retDt;
            }
            catch (Exception e)
            {
                // Wraps any failure, such as a null key, so callers deal with one exception type.
                // The original exception is passed on to the wrapper.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// パラメタ情報取得　動作指定（ハッシュテーブルの件数分繰り返し）
        /// </summary>
        /// <param name="key1">キー１</param>
        /// <param name="key2">キー２</param>
        /// <returns>パラメタ情報　値</returns>
        public static string GetParameterSelectKey(string key1,string key2)
        {
            // Callers get this empty string when paramInfo is still empty or when key1 is not a
            // known group.
            string retDt = "";
            try
            {
                if (paramInfo != null && paramInfo.Count > 0)
                {
                    // A missing key1 returns "" without throwing. A null key1 throws inside
                    // ContainsKey and is wrapped below.
                    if (paramInfo.ContainsKey(key1))
                    {
                        // Two-step lookup. For example, ("if_url", "get_list") gives
                        // "/ffss/srh/ctl_if0203/get_list", and ("thumbnail", "span") gives "600".
                        // If key1 exists but key2 does not, the inner Hashtable indexer returns
                        // null and the cast keeps it, so this overload returns null rather than
                        // "". A null key2 makes the inner indexer throw, and that exception is
                        // wrapped.
                        retDt = (string)((Hashtable)paramInfo[key1])[key2];
                    }
                }
            }
            catch (Exception e)
            {
                // Same wrapping as the single-key overload, so callers see FaceMatchingException
                // for bad keys.
                throw new FaceMatchingException(e);
            }
            return retDt;
        }
        /// <summary>
        /// パラメタ情報の初期化処理
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="svPort"></param>
        /// <returns></returns>
        public static bool Initialize(string sv, string svPort)
        {
            // Returns true and has no other effect. It does not touch paramInfo, so the lookups
            // stay empty until FixInitialize is called.
            bool flg = false;
            try
            {
                flg = true;
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }

            return flg;
        }
        /// <summary>
        /// パラメタ情報のデータを確保
        /// </summary>
        /// <param name="key"></param>
        /// <param name="JsonData"></param>
        /// <returns>パラメタ情報　ハッシュテーブル</returns>
        private static Hashtable GetData(string key,dynamic JsonData)
        {
            // Builds one table of the same shape as an inner table of paramInfo, taking rows from
            // a dynamic object. Its sect_result is enumerated, and each element's key1, key2 and
            // value members are bound at runtime, so a missing member fails only when this runs.
            try
            {
                Hashtable resultParam = new Hashtable();
                // sect_result must be an enumerable member. If JsonData is null, or if the member
                // is missing or null, this line throws, and the catch wraps the exception.
                foreach (var data in JsonData.sect_result)
                {
                    // The equality is resolved at runtime from the type of the element's key1.
                    // Rows from other groups are skipped, so a key with no matching rows gives an
                    // empty table.
                    if (data.key1 == key)
                    {
                        // Add rejects a repeated key2 within the group, so duplicate rows make the
                        // whole call fail instead of keeping the last value.
                        resultParam.Add(data.key2, data.value);
                    }
                }
                return resultParam;
            }
            catch (Exception e)
            {
                // Wraps binding, enumeration and duplicate-key failures alike, so callers cannot
                // tell these causes apart by exception type.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// Rebuilds paramInfo from para in one pass. It collects consecutive rows with the same
        /// key1 into an inner table and stores that table when key1 changes. Unlike the lookups, it
        /// does not wrap exceptions, so a duplicate key surfaces as ArgumentException from
        /// Hashtable.Add. It returns true whenever it completes.
        /// </summary>
        public static bool FixInitialize()
        {
            // Clearing first lets the method be called more than once. Without it, the second run
            // would try to add each key1 again and throw.
            paramInfo.Clear();
            // null means no group has started yet. The first row sets it, and from then on it
            // names the group being collected.
            String currentKey1 = null;
            // A fresh table is created for each group, so stored groups never share one inner
            // Hashtable.
            Hashtable currentTable = new Hashtable();

            foreach (fixParameter p in para)
            {
                if (currentKey1 == null)
                    currentKey1 = p.key1;

                // Same group: the row joins the current table. For example, the first row
                // ("total_age_code_notes") opens a one-entry group. The next row's
                // "man_age_code_notes" differs, so the total group is stored, and a new table
                // collects man1..man6.
                if (currentKey1.Equals(p.key1))
                {
                    currentTable.Add(p.key2, p.val);
                }
                else
                {
                    // Group ended: store it, then start a new table seeded with the row that
                    // opened the next group. Groups are stored only on a change, so the last group
                    // is still waiting when the loop ends.
                    paramInfo.Add(currentKey1, currentTable);
                    currentTable = new Hashtable();
                    currentTable.Add(p.key2, p.val);
                    currentKey1 = p.key1;
                }
            }
            // Stores the final group, which with the current para is the "log" group holding
            // log_level "9". If para were empty, currentKey1 would still be null here and Add
            // would throw ArgumentNullException.
            paramInfo.Add(currentKey1, currentTable);
            return true;
        }
    }
}
