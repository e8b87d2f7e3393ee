/*
 * Holds fixed settings for the face matching screen as a two-level lookup, where a first key
 * selects a group and a second key selects a string value inside it. FixInitialize fills the
 * shared static table from the built-in para array by grouping consecutive entries that share
 * key1. The two GetParameterSelectKey overloads then read that table. Until it has been filled,
 * they return an empty table or an empty string. Every value is stored as a string (labels,
 * comma-separated colour numbers, counts and server paths), so callers must convert them. Lookup
 * failures are rethrown wrapped in FaceMatchingException.
 */
using System;
using System.Collections;
using System.Windows;
using Fw;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching{
    /// <summary>
    /// folder名：FaceMatching
    /// 顔照合画面用パラメータを扱うクラス
    /// </summary>
    public static class ParameterInfo {

        #region プロパティ
        /// <summary>
        /// 年代コード(通知)　男性
        /// </summary>
        public const string KEY1_MAN_AGE_CODE_NOTES = "man_age_code_notes";

        /// <summary>
        /// 年代コード(通知)　女性
        /// </summary>
        public const string KEY1_WOMEN_AGE_CODE_NOTES = "women_age_code_notes";

        /// <summary>
        /// 年代コード(通知)　年代不明
        /// </summary>
        public const string KEY1_UNKNOWN_AGE_CODE_NOTES = "unknown_age_code_notes";

        /// <summary>
        /// 年代コード(通知)　全年代
        /// </summary>
        public const string KEY1_TOTAL_AGE_CODE_NOTES = "total_age_code_notes";

        /// <summary>
        /// 年代コード（グラフ色）男性
        /// </summary>
        public const string KEY1_MAN_GRAPH_COLOR = "man_graph_color";

        /// <summary>
        /// 年代コード（グラフ色）女性
        /// </summary>
        public const string KEY1_WOMEN_GRAPH_COLOR = "women_graph_color";

        /// <summary>
        /// 年代不明（グラフ色）
        /// </summary>
        public const string KEY1_UNKNOWN_GRAPH_COLOR = "unknown_graph_color";

        /// <summary>
        /// 合計人数（グラフ色）
        /// </summary>
        public const string KEY1_TOTAL_GRAPH_COLOR = "total_graph_color";

        /// <summary>
        /// 1:　年代コード(通知)　全年代(KEY2の部分)
        /// </summary>
        public static readonly string KEY1_AGE_CODE_NOTES = "age_code_notes";

        /// <summary>
        /// 2:　集計クラス(通知)　時間(KEY2の部分)
        /// </summary>
        public static readonly string KEY1_AGGREGATE_CLASS_NOTES = "aggregate_class_notes";

        /// <summary>
        /// 3:　集計クラス(通知)　全年代(KEY2の部分)
        /// </summary>
        public static readonly string KEY1_TOTAL_AGGREGATE_CLASS_NOTES = "total_aggregate_class_notes";

        /// <summary>
        /// 4:　タイムアウト
        /// </summary>
        public static readonly string KEY1_TIMEOUT = "timeout";

        /// <summary>
        /// 5:　集計項目(グラフ色)　時間(KEY2の部分)
        /// </summary>
        public static readonly string KEY1_AGGREGATE_GRAPH_COLOR = "aggregate_graph_color";

        /// <summary>
        /// 6:　年代コード
        /// </summary>
        public static readonly string KEY1_AGE_CODE = "age_code";

        /// <summary>
        /// 7:　IF番号URL
        /// </summary>
        public static readonly string KEY1_IF_URL = "if_url";

        /// <summary>
        /// 8:　警報
        /// </summary>
        public static readonly string KEY1_ALARM_FACE_REGIST = "alarm_face_regist";

        /// <summary>
        /// 9:　顔登録のサムネイル指定
        /// </summary>
        public static readonly string KEY1_THUMBNAIL = "thumbnail";

        /// <summary>
        /// 10:　顔切り出し
        /// </summary>
        public static readonly string KEY1_EXTRACT_IMAGE = "extract_image";

        /// <summary>
        /// 11: ログ
        /// </summary>
        public static readonly string KEY1_LOG = "log";

        /// <summary>
        /// 具体的な値
        /// </summary>
        public static readonly string KEY2_TOTAL = "total";
        /// <summary>
        /// KEY2 constants are the inner keys within a KEY1 group. A pair is looked up with both
        /// keys, so the same KEY2 string can mean different things under different groups.
        /// </summary>
        public static readonly string KEY2_1_MAN = "1_man";
        public static readonly string KEY2_2_MAN = "2_man";
        public static readonly string KEY2_3_MAN = "3_man";
        public static readonly string KEY2_4_MAN = "4_man";
        public static readonly string KEY2_5_MAN = "5_man";
        public static readonly string KEY2_6_MAN = "6_man";
        public static readonly string KEY2_1_WOMEN = "1_women";
        public static readonly string KEY2_2_WOMEN = "2_women";
        public static readonly string KEY2_3_WOMEN = "3_women";
        public static readonly string KEY2_4_WOMEN = "4_women";
        public static readonly string KEY2_5_WOMEN = "5_women";
        public static readonly string KEY2_6_WOMEN = "6_women";
        public static readonly string KEY2_UNKNOWN = "unknown";
        /// <summary>
        /// "1" to "6" are shared by two groups: ("age_code","3") gives "30", while
        /// ("aggregate_class_notes","3") gives "2min~3min".
        /// </summary>
        public static readonly string KEY2_1 = "1";
        public static readonly string KEY2_2 = "2";
        public static readonly string KEY2_3 = "3";
        public static readonly string KEY2_4 = "4";
        public static readonly string KEY2_5 = "5";
        public static readonly string KEY2_6 = "6";
        /// <summary>
        /// Used with KEY1_TIMEOUT: GetParameterSelectKey("timeout","time") returns the string "30",
        /// not a number.
        /// </summary>
        public static readonly string KEY2_TIME = "time";
        /// <summary>
        /// man1 to man6 and women1 to women6 each appear under both the notes group and the graph
        /// colour group. For example, ("man_age_code_notes","man2") gives "man:20~" and
        /// ("man_graph_color","man2") gives "93,183,249".
        /// </summary>
        public static readonly string KEY2_MAN1 = "man1";
        public static readonly string KEY2_MAN2 = "man2";
        public static readonly string KEY2_MAN3 = "man3";
        public static readonly string KEY2_MAN4 = "man4";
        public static readonly string KEY2_MAN5 = "man5";
        public static readonly string KEY2_MAN6 = "man6";
        public static readonly string KEY2_WOMEN1 = "women1";
        public static readonly string KEY2_WOMEN2 = "women2";
        public static readonly string KEY2_WOMEN3 = "women3";
        public static readonly string KEY2_WOMEN4 = "women4";
        public static readonly string KEY2_WOMEN5 = "women5";
        public static readonly string KEY2_WOMEN6 = "women6";
        /// <summary>
        /// These three keys live under "total_graph_color", while KEY2_UNKNOWN's colour is stored
        /// in the separate "unknown_graph_color" group.
        /// </summary>
        public static readonly string KEY2_LINE = "line";
        public static readonly string KEY2_MAN_TOTAL = "man_total";
        public static readonly string KEY2_WOMEN_TOTAL = "women_total";
        /// <summary>
        /// Keys of the "aggregate_graph_color" group; its six values are the same colour strings
        /// stored for man1 to man6 under "man_graph_color".
        /// </summary>
        public static readonly string KEY2_AGGREGATE1 = "aggregate1";
        public static readonly string KEY2_AGGREGATE2 = "aggregate2";
        public static readonly string KEY2_AGGREGATE3 = "aggregate3";
        public static readonly string KEY2_AGGREGATE4 = "aggregate4";
        public static readonly string KEY2_AGGREGATE5 = "aggregate5";
        public static readonly string KEY2_AGGREGATE6 = "aggregate6";

        /// <summary>
        /// Inner keys of the "if_url" group. The stored value is only a path, e.g.
        /// ("if_url","receive") gives "/ffss/ext/ctl_if0101/receive", so callers supply the rest of
        /// the address.
        /// </summary>
        public static readonly string KEY2_RECEIVE = "receive";
        public static readonly string KEY2_GET_SESSION_ID = "get_session_id";
        public static readonly string KEY2_GET_PARAMETER = "get_parameter";
        public static readonly string KEY2_GET_FACIAL_FEATURES = "get_facial_features";
        public static readonly string KEY2_CANCEL = "cancel";
        public static readonly string KEY2_GET_THUMBNAIL = "get_thumbnail";
        public static readonly string KEY2_GET_LIST = "get_list";
        public static readonly string KEY2_GET_HISTORY = "get_history";
        public static readonly string KEY2_GET_REGISTERED_IMG = "get_registered_img";
        public static readonly string KEY2_REGISTER_IMG = "register_img";
        /// <summary>
        /// The _2_0 keys resolve to paths under the /ffss/brk/ prefix instead of /ffss/srh/.
        /// </summary>
        public static readonly string KEY2_GET_REGISTERED_IMG2 = "get_registered_img_2_0";
        public static readonly string KEY2_GET_REGISTERED_DETAIL = "get_registered_img_detail_2_0";
        public static readonly string KEY2_REGISTER_IMG2 = "register_img_2_0";
        public static readonly string KEY2_GET_THUMBNAIL_BROKER = "get_thumbnail_broker";
        public static readonly string KEY2_GET_THUMBNAIL_FMNODE = "get_thumbnail_fmnode";
        public static readonly string KEY2_GET_STATISTICS_CROSS_SEARCH = "get_statistics_cross_search";
        public static readonly string KEY2_GET_FACIAL_CROSS_SEARCH = "get_facial_features_cross_search";
        public static readonly string KEY2_CANCEL_CROSS_SEARCH = "cancel_cross_search";
        public static readonly string KEY2_GET_LIST_CROSS_SEARCH = "get_list_cross_search";
        public static readonly string KEY2_GET_HISTORY_CROSS_SEARCH = "get_history_cross_search";
        /// <summary>
        /// The key name differs from the path's last segment here: "get_time_statistics" maps to a
        /// path ending in get_statistics under ctl_if0204, and "get_age_statistics" to one under
        /// ctl_if0205.
        /// </summary>
        public static readonly string KEY2_GET_TIME_STATISTICS = "get_time_statistics";
        public static readonly string KEY2_GET_COMBI_CAMERA = "get_combi_camera";
        public static readonly string KEY2_GET_AGE_STATISTICS = "get_age_statistics";
        /// <summary>
        /// Inner key of the "alarm_face_regist" group, whose only value is "10000".
        /// </summary>
        public static readonly string KEY2_DATA_COUNT = "data_count";



        /// <summary>
        /// span and interval belong to the "thumbnail" group ("600" and "30"), excess_region to
        /// "extract_image" ("50") and log_level to "log" ("9").
        /// </summary>
        public static readonly string KEY2_SPAN = "span";
        public static readonly string KEY2_INTERVAL = "interval";
        public static readonly string KEY2_EXCESS_REGION = "excess_region";
        public static readonly string KEY2_LOG_LEVEL = "log_level";

        #endregion

        #region  private property

        //Parameter情報 hashtable
        private static Hashtable paramInfo = new Hashtable();

        //Parameter 具体値のKEYを定義
        #region 固定値保持用class

        public class fixParameter {
            /// <summary>
            /// Public mutable fields. FixInitialize groups entries by key1, uses key2 as the inner
            /// key and stores val as the value.
            /// </summary>
            public string key1;
            public string key2;
            public string val;

            /// <summary>
            /// Only copies the three arguments; nulls are not rejected here, but a null key1 or
            /// key2 makes the Hashtable.Add calls in FixInitialize throw.
            /// </summary>
            public fixParameter(string key1_ , string key2_ , string val_) {
                key1 = key1_;
                key2 = key2_;
                val = val_;
            }
        }

        /// <summary>
        /// FixInitialize requires that all entries with the same key1 are adjacent and that key2 is
        /// unique within each run. A key1 that reappears after another group would be added to
        /// paramInfo twice and throw, and a repeated key2 would throw inside the group. The array
        /// currently forms 18 contiguous groups. Add new entries next to their group.
        /// </summary>
        private static fixParameter[] para = {

            // 年代コード(通知)　全年代
            new fixParameter( "total_age_code_notes","total","total"),

            // 年代コード(通知)　男性
            new fixParameter( "man_age_code_notes","man1","man:~19"),
            new fixParameter( "man_age_code_notes","man2","man:20~"),
            new fixParameter( "man_age_code_notes","man3","man:30~"),
            new fixParameter( "man_age_code_notes","man4","man:40~"),
            new fixParameter( "man_age_code_notes","man5","man:50~"),
            new fixParameter( "man_age_code_notes","man6","man:60~"),

            // 年代コード(通知)　女性
            new fixParameter( "women_age_code_notes","women1","women:~19"),
            new fixParameter( "women_age_code_notes","women2","women:20~"),
            new fixParameter( "women_age_code_notes","women3","women:30~"),
            new fixParameter( "women_age_code_notes","women4","women:40~"),
            new fixParameter( "women_age_code_notes","women5","women:50~"),
            new fixParameter( "women_age_code_notes","women6","women:60~"),

            // 年代コード(通知)　年代不明
            new fixParameter( "unknown_age_code_notes","unknown","Unknown"),

            // 集計クラス(通知)　全年代
            new fixParameter( "total_aggregate_class_notes","total","total"),

            // 集計クラス(通知)　時間
            new fixParameter( "aggregate_class_notes","1","~1min"),
            new fixParameter( "aggregate_class_notes","2","1min~2min"),
            new fixParameter( "aggregate_class_notes","3","2min~3min"),
            new fixParameter( "aggregate_class_notes","4","3min~4min"),
            new fixParameter( "aggregate_class_notes","5","4min~5min"),
            new fixParameter( "aggregate_class_notes","6","5min~"),

            // タイムアウト
            new fixParameter( "timeout","time","30"),

            // 年代コード（グラフ色）男性
            new fixParameter( "man_graph_color","man1","183,226,249"),
            new fixParameter( "man_graph_color","man2","93,183,249"),
            new fixParameter( "man_graph_color","man3","73,162,234"),
            new fixParameter( "man_graph_color","man4","133,211,189"),
            new fixParameter( "man_graph_color","man5","64,193,156"),
            new fixParameter( "man_graph_color","man6","78,168,151"),

            // 年代コード（グラフ色）女性
            new fixParameter( "women_graph_color","women1","255,189,211"),
            new fixParameter( "women_graph_color","women2","255,156,208"),
            new fixParameter( "women_graph_color","women3","252,129,156"),
            new fixParameter( "women_graph_color","women4","255,198,151"),
            new fixParameter( "women_graph_color","women5","255,177,118"),
            new fixParameter( "women_graph_color","women6","252,141,66"),
            
            //  合計人数（グラフ色）
            new fixParameter( "total_graph_color","line","0,255,255"),
            new fixParameter( "total_graph_color","man_total","0,0,255"),
            new fixParameter( "total_graph_color","women_total","255,0,0"),
            new fixParameter( "unknown_graph_color","unknown","128,128,128"),

            // 集計項目（グラフ色）
            new fixParameter( "aggregate_graph_color","aggregate1","183,226,249"),
            new fixParameter( "aggregate_graph_color","aggregate2","93,183,249"),
            new fixParameter( "aggregate_graph_color","aggregate3","73,162,234"),
            new fixParameter( "aggregate_graph_color","aggregate4","133,211,189"),
            new fixParameter( "aggregate_graph_color","aggregate5","64,193,156"),
            new fixParameter( "aggregate_graph_color","aggregate6","78,168,151"),

            // 年代コード
            new fixParameter( "age_code","1","10"),
            new fixParameter( "age_code","2","20"),
            new fixParameter( "age_code","3","30"),
            new fixParameter( "age_code","4","40"),
            new fixParameter( "age_code","5","50"),
            new fixParameter( "age_code","6","60"),

            // IF番号URL 
            new fixParameter( "if_url","receive","/ffss/ext/ctl_if0101/receive"),
            new fixParameter( "if_url","get_session_id","/ffss/srh/ctl_if0201/get_session_id"),
            new fixParameter( "if_url","get_parameter","/ffss/srh/ctl_if0201/get_parameter"),
            new fixParameter( "if_url","get_facial_features","/ffss/srh/ctl_if0202/get_facial_features"),
            new fixParameter( "if_url","cancel","/ffss/srh/ctl_if0202/cancel"),
            new fixParameter( "if_url","get_thumbnail","/ffss/srh/ctl_if0202/get_thumbnail"),
            new fixParameter( "if_url","get_list","/ffss/srh/ctl_if0203/get_list"),
            new fixParameter( "if_url","get_history","/ffss/srh/ctl_if0203/get_history"),
            new fixParameter( "if_url","get_registered_img","/ffss/srh/ctl_if0203/get_registered_img"),
            new fixParameter( "if_url","register_img","/ffss/srh/ctl_if0203/register_img"),
            new fixParameter( "if_url","get_time_statistics","/ffss/srh/ctl_if0204/get_statistics"),
            new fixParameter( "if_url","get_combi_camera","/ffss/srh/ctl_if0204/get_combi_camera"),
            new fixParameter( "if_url","get_age_statistics","/ffss/srh/ctl_if0205/get_statistics"),
            new fixParameter( "if_url","get_camera_info","/ffss/srh/ctl_if0206/get_camera_info"),
            new fixParameter( "if_url","set_camera_info","/ffss/srh/ctl_if0206/set_camera_info"),
            new fixParameter( "if_url","set_camera_cgi","/ffss/srh/ctl_if0206/set_camera_cgi"),
            new fixParameter( "if_url","get_mac_address","/ffss/srh/ctl_if0206/get_mac_address"),
            new fixParameter( "if_url","get_capability","/ffss/srh/ctl_if0207/get_capability"),
            new fixParameter( "if_url","get_registered_img_2_0","/ffss/brk/ctl_if0203/get_registered_img_2_0"),
            new fixParameter( "if_url","get_registered_img_detail_2_0","/ffss/brk/ctl_if0203/get_registered_img_detail_2_0"),
            new fixParameter( "if_url","register_img_2_0","/ffss/brk/ctl_if0203/register_img_2_0"),
            new fixParameter( "if_url","get_list_2_0","/ffss/brk/ctl_if0203/get_list_2_0"),
            new fixParameter( "if_url","get_history_2_0","/ffss/brk/ctl_if0203/get_history_2_0"),
            new fixParameter( "if_url","get_thumbnail_broker","/ffss/brk/ctl_if0305/get_thumbnail_broker"),
            new fixParameter( "if_url","get_thumbnail_fmnode","/ffss/srh/ctl_if0210/get_thumbnail_fmnode"),
            new fixParameter( "if_url","get_facial_features_cross_search","/ffss/brk/ctl_if0307/get_facial_features_cross_search"),
            new fixParameter( "if_url","cancel_cross_search","/ffss/brk/ctl_if0307/cancel_cross_search"),
            new fixParameter( "if_url","get_list_cross_search","/ffss/brk/ctl_if0308/get_list_cross_search"),
            new fixParameter( "if_url","get_history_cross_search","/ffss/brk/ctl_if0308/get_history_cross_search"),
            new fixParameter( "if_url","get_statistics_cross_search","/ffss/brk/ctl_if0309/get_statistics_cross_search"),

          
            // 警報
            new fixParameter( "alarm_face_regist","data_count","10000"),
            
            // 顔登録のサムネイル指定
            new fixParameter( "thumbnail","span","600"),
            new fixParameter( "thumbnail","interval","30"),

            // 顔切り出し
            new fixParameter( "extract_image","excess_region","50"),

            //log
            new fixParameter( "log","log_level","9")
        };

        #endregion
        #endregion


        #region Method
        /// <summary>
        /// 指定されたkey=Parameter 1 の情報一覧を取得する
        /// </summary>
        /// <param name="pkey">Parameter 1</param>
        /// <returns>Parameter 2：Hash テーブル</returns>
        public static Hashtable GetParameterSelectKey(string pkey)
        {
            // Only the Hashtable operations below can throw; any such error is rethrown wrapped in
            // FaceMatchingException.
            try
            {
                // An empty table is the result when the table has not been filled yet or pkey is
                // not a known group, so callers never get null.
                Hashtable ht = new Hashtable();
                // The Count check means that a null pkey only reaches ContainsKey, which throws
                // ArgumentNullException, after FixInitialize has run; before that it simply yields
                // the empty table.
                if (paramInfo != null && paramInfo.Count != 0 && paramInfo.ContainsKey(pkey))
                {
                    // Returns the stored inner table itself, not a copy, so entries a caller adds
                    // or removes change what later lookups see.
                    ht = (Hashtable)paramInfo[pkey];
                }

                return ht;
            }
            catch (Exception e)
            {
                // Wrapping keeps the original exception as the inner error so callers need to
                // catch only FaceMatchingException.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// 指定されたkey1、key2 の値を取得する
        /// </summary>
        /// <param name="key1">key1</param>
        /// <param name="key2">key2</param>
        /// <returns>値</returns>
        public static string GetParameterSelectKey(string key1 ,string key2)
        {
            // Returned when the table is empty or key1 is not a known group.
            string key = "";

            try
            {
                // As in the single-key overload, the Count check keeps a null key1 away from
                // ContainsKey until the table is filled.
                if (paramInfo != null && paramInfo.Count != 0 && paramInfo.ContainsKey(key1))
                {
                    // If key1 exists but key2 does not, the Hashtable indexer yields null, so the
                    // result is null rather than "". A null key2 makes the indexer throw, which is
                    // wrapped below. Example: ("extract_image","excess_region") gives "50".
                    key = (string)(((Hashtable)paramInfo[key1])[key2]);
                }
            }
            catch (Exception e)
            {
                // Any Hashtable error, including a null key2, is reported as
                // FaceMatchingException.
                throw new FaceMatchingException(e);
            }

            // Callers must handle three outcomes: a value, "" for an unknown or unloaded group,
            // and null for an unknown key2 in a known group.
            return key;
        }


        /// <summary>
        /// Parameter情報初期化
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="svPort"></param>
        /// <returns></returns>
        ///        
        public static bool Initialize(string sv , string svPort)
        {
            // The method returns true whenever it completes. It does not read sv or svPort and
            // does not touch paramInfo; the table is loaded only by FixInitialize.
            bool blRet = false;

            try {

                // Set inside the try so that the result stays false only if an exception is
                // thrown, in which case FaceMatchingException is raised instead of returning.
                blRet = true;

            }catch(Exception e){
                throw new FaceMatchingException(e);
            }

            return blRet;
        }

        /// <summary>
        /// parameter用JSONより情報を抽出
        /// </summary>
        /// <param name="key"></param>
        /// <param name="JsonData"></param>
        /// <returns></returns>
        private static Hashtable GetData(string key, dynamic JsonData)
        {
            // Because JsonData is dynamic, a missing sect_result, key1, key2 or value member fails
            // only at run time and ends up wrapped in FaceMatchingException.
            try
            {
                // Builds a fresh table for one group, in the same key2-to-value shape that
                // paramInfo holds for each key1.
                Hashtable rel = new Hashtable();

                // Scans every element of sect_result; entries whose key1 differs from key are
                // skipped, so an unmatched key yields an empty table.
                foreach (var js in JsonData.sect_result)
                {
                    if (js.key1 == key)
                    {
                        // Hashtable.Add throws on a repeated key2 within the same key1, so
                        // duplicate rows in the JSON make the whole call fail rather than keeping
                        // the first or last value.
                        rel.Add(js.key2, js.value);
                    }
                }

                return rel;
            }
            catch (Exception e)
            {
                // Binding and duplicate-key errors alike surface as FaceMatchingException.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// Rebuilds paramInfo from para, returning true on success. Unlike the other methods, it
        /// has no try block, so a grouping error surfaces as a plain ArgumentException from
        /// Hashtable.Add.
        /// </summary>
        public static bool FixInitialize()
        {

            // Clearing first lets the method be called again; otherwise, re-adding the same key1
            // groups would throw on the duplicate keys.
            paramInfo.Clear();

            // key1backup tracks the group currently being collected, and key2hash holds that
            // group's entries until a different key1 is seen.
            string key1backup = null;
            Hashtable key2hash = new Hashtable();

            foreach (fixParameter fix in para)
            {
                // Key1の初期化
                if (key1backup == null)
                {
                    // Seeds the current group with the first entry's key1, so the first entry
                    // always falls into the same-key branch. With an empty para this never runs,
                    // and the final Add below would throw on the null key.
                    key1backup = fix.key1;
                }

                // もし、前項目とKey1の値が同様なら
                if (key1backup.Equals(fix.key1))
                {
                    // key2hashに項目を登録する
                    key2hash.Add(fix.key2, fix.val);
                }
                else
                {
                    // paramInfoにkey2hashを登録する
                    paramInfo.Add(key1backup, key2hash);

                    // key2hashを初期化し、情報を登録する
                    key2hash = new Hashtable();
                    // A new table is started before adding the entry because the previous one is
                    // now owned by paramInfo. For example, reaching ("man_age_code_notes","man1")
                    // stores the one-entry "total_age_code_notes" group and starts
                    // "man_age_code_notes" with man1.
                    key2hash.Add(fix.key2, fix.val);

                    // 前項目のkeyを登録する
                    key1backup = fix.key1 ;
                }
            }
            // 最後の項目を登録して終わる
            paramInfo.Add(key1backup, key2hash);

            // The last group is never closed inside the loop, so the Add just above it is what
            // stores the final group, "log". Reaching this point means all 18 groups were stored.
            return true;
        }

        #endregion
    }
}
