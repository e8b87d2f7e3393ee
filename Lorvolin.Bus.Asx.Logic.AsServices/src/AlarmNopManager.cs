/*
 * Decides whether a received alarm should be discarded by matching it against a list of discard
 * rules read from XML. Load turns each nop element into a string of category, message, alarm
 * reason, IP address and channel joined with "-", leaving an empty slot for each absent attribute.
 * IsNopAlarm and IsNopAlarmForNoExtMsg build the same strings from the incoming alarm. They try
 * the most specific combination first, then drop fields step by step, and stop at the first string
 * found in the list. Before Load runs the list is empty, and nothing is discarded.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム通知受信サービスの破棄設定管理クラス
    /// </summary>
    class AlarmNopManager
    {
        /// <summary>
        /// 定数 - NOP XML Node
        /// </summary>
        private const string ELEMENT_NOP = "nop";

        /// <summary>
        /// 定数 - カテゴリ属性
        /// </summary>
        private const string ATTRIBUTE_CATEGORY = "category";

        /// <summary>
        /// 定数 - メッセージ属性
        /// </summary>
        private const string ATTRIBUTE_MESSAGE = "message";

        /// <summary>
        /// 定数 - アラーム属性
        /// </summary>
        private const string ATTRIBUTE_ALARM = "alarm";

        /// <summary>
        /// 定数 - IPアドレス属性
        /// </summary>
        private const string ATTRIBUTE_IP = "ip_adr";

        /// <summary>
        /// 定数 - CH属性
        /// </summary>
        private const string ATTRIBUTE_CH = "ch";

        /// <summary>
        /// 定数 - 内部キー文字列結合文字
        /// </summary>
        private const string SPLIT_CHAR = "-";

        /// <summary>
        /// 破棄設定ファイルの完全パス名
        /// </summary>
        private static string _fileAlarmNopName = ConstantManager.GetApplicationXmlPath() + "\\AlarmNop.xml";

        /// <summary>
        /// Lock object;
        /// </summary>
        private static object _syncRoot = new Object();

        /// <summary>
        /// メンバ変数
        /// </summary>
        private static AlarmNopManager _alarmNopManager;

        /// <summary>
        /// メンバ変数 - 破棄対象テーブル
        /// </summary>
        private ArrayList _alarmNopTable = new ArrayList();

        /// <summary>
        /// AlarmNopManagerクラスのコンストラクタ
        /// </summary>
        private AlarmNopManager()
        {
            APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "AlarmNopManager()");
        }

        /// <summary>
        /// XMLを読み込み、NOPテーブルを作成する。<br />
        /// </summary>
        public void Load()
        {
            APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "Load()");

            // Clearing first means a reload replaces all rules. If the file then fails to load,
            // the list stays empty and the exception reaches the caller.
            _alarmNopTable.Clear();

            // XMLファイルを読み込む
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(_fileAlarmNopName);

            // ルート要素からnop要素を取得し、順に処理していく
            XmlNodeList list = xmldoc.GetElementsByTagName(ELEMENT_NOP);
            for (int xmlCount = 0; xmlCount < list.Count; ++xmlCount)
            {
                XmlElement element = (XmlElement)list.Item(xmlCount);

                // 属性値を取得する
                string category = element.GetAttribute(ATTRIBUTE_CATEGORY);
                string message = element.GetAttribute(ATTRIBUTE_MESSAGE);
                string alarm = element.GetAttribute(ATTRIBUTE_ALARM);
                string ip = element.GetAttribute(ATTRIBUTE_IP);
                string ch = element.GetAttribute(ATTRIBUTE_CH);

                // An absent attribute gives an empty string, which fills its slot the same way as
                // the nulls used in lookups. A rule with category 1, message 0A and alarm 2 but no
                // ip_adr or ch becomes "1-0A-2--" and matches any source.
                string alarmNopInfo = MakeAlarmNopString(category, message, alarm, ip, ch);

                // 取得した属性値を格納する
                _alarmNopTable.Add(alarmNopInfo);

                // Duplicate rules are simply kept; lookups only test whether a string is present.
                APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "Load() _alarmNopTable data=" + alarmNopInfo);
            }
        }

        /// <summary>
        /// AlarmNopManagerのインスタンス
        /// </summary>
        public static AlarmNopManager Instance
        {
            get
            {
                if (_alarmNopManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmNopManager == null)
                        {
                            _alarmNopManager = new AlarmNopManager();
                        }
                    }
                }
                return _alarmNopManager;
            }
        }

        /// <summary>
        /// 破棄対象か判定する
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="message">メッセージ</param>
        /// <param name="alarm">アラーム理由</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>true = 破棄　false = 破棄なし</returns>
        public bool IsNopAlarm(int category, byte message, byte alarm, string ip, ushort ch)
        {
            APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "IsNopAlarm()");

            // カテゴリ、メッセージ、アラーム理由、IP、CH
            string c = category.ToString();
            // Category and reason are written in decimal and the message as two uppercase hex
            // digits, so category 26, message 10 and reason 2 start from "26-0A-2-", followed by
            // the IP and channel.
            string m = message.ToString("X2");
            string a = alarm.ToString();
            string i = ip;
            string h = ch.ToString();

            // 該当する設定値があるかを確認する
            string alarmNopInfo = MakeAlarmNopString(c, m, a, i, h);

            // 破棄対象か判定
            bool result = _alarmNopTable.Contains(alarmNopInfo);
            // The tries go from the full key, to the key without the reason, to the category
            // alone. Within each, the method tries IP and channel, then IP only, then neither.
            // Rules with a channel but no IP, or a reason but no message, never match.
            if(!result)
            {
                alarmNopInfo = MakeAlarmNopString(c, m, a, i, null);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }
            if(!result)
            {
                alarmNopInfo = MakeAlarmNopString(c, m, a, null, null);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }

            if (!result)
            {
                alarmNopInfo = MakeAlarmNopString(c, m, null, i, h);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }
            if (!result)
            {
                alarmNopInfo = MakeAlarmNopString(c, m, null, i, null);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }
            if (!result)
            {
                // For the example above this tries "26-0A---", which matches a nop element with
                // only category 26 and message 0A set.
                alarmNopInfo = MakeAlarmNopString(c, m, null, null, null);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }
            
            if (!result)
            {
                alarmNopInfo = MakeAlarmNopString(c, null, null, i, h);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }
            if (!result)
            {
                alarmNopInfo = MakeAlarmNopString(c, null, null, i, null);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }
            if (!result)
            {
                // A category-only rule such as "26----" discards every alarm of that category.
                alarmNopInfo = MakeAlarmNopString(c, null, null, null, null);
                result = _alarmNopTable.Contains(alarmNopInfo);
            }

            // alarmNopInfo now holds the string that matched, so the log shows which rule caused
            // the discard.
            if (result)
            {
                APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "IsNopAlarm() category=" + category.ToString() + ", message=" + message.ToString() + ", alarm=" + alarm.ToString() + ", ip=" + ip + ", ch=" + ch.ToString());
                APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "IsNopAlarm() アラーム破棄:" + alarmNopInfo);
            }

            return result;
        }

        /// <summary>
        /// メッセージテーブルに存在しないアラームの破棄判定
        /// </summary>
        /// <param name="alarm">破棄判定でチェックする内容(アラーム理由)</param>
        /// <param name="ip">破棄判定でチェックする内容(IPアドレス)</param>
        /// <param name="ch">破棄判定でチェックする内容(チャネル番号)</param>
        /// <returns>true=破棄　false=ポップアップ許可</returns>
        public bool IsNopAlarmForNoExtMsg(byte alarm, string ip, ushort ch)
        {
            APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "IsNopAlarmForNoExtMsg()");

            // アラーム理由
            string o_alarm = alarm.ToString();

            // IP
            string o_ip = ip;

            // CH
            string o_ch = ch.ToString();

            // Alarms without a message entry leave the category and message slots empty. Reason 2
            // is tried with IP and channel, then with IP, then alone as "--2--".
            string alarmNopData = MakeAlarmNopString(null, null, o_alarm, o_ip, o_ch);

            bool result = _alarmNopTable.Contains(alarmNopData);
            if(!result)
            {
                alarmNopData = MakeAlarmNopString(null, null, o_alarm, o_ip, null);
                result = _alarmNopTable.Contains(alarmNopData);
            } 
            if (!result)
            {
                alarmNopData = MakeAlarmNopString(null, null, o_alarm, null, null);
                result = _alarmNopTable.Contains(alarmNopData);
            }

            if (result)
            {
                APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "IsNopAlarmForNoExtMsg() alarm=" + alarm.ToString() + ", ip=" + ip + ", ch=" + ch.ToString());
                APLog.Print("AlarmNopManager", APLog.LogLevel.Trace, "IsNopAlarmForNoExtMsg() アラーム破棄:" + alarmNopData);
            }

            return result;
        }

        /// <summary>
        /// 破棄文字列作成
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="message">メッセージ</param>
        /// <param name="alarm">アラーム理由</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ch">チャネル番号</param>
        private string MakeAlarmNopString(string category, string message, string alarm, string ip, string ch)
        {
            // Exactly four separators are always written, and null or empty parts add nothing, so
            // every string has five slots even when most are empty.
            StringBuilder sb = new StringBuilder();

            sb.Append(category);
            sb.Append(SPLIT_CHAR);
            sb.Append(message);

            sb.Append(SPLIT_CHAR);
            sb.Append(alarm);
            sb.Append(SPLIT_CHAR);
            sb.Append(ip);
            sb.Append(SPLIT_CHAR);
            sb.Append(ch);

            return sb.ToString();
        }
    }
}
