/*
 * Decides whether a received alarm should pop up, holding back repeats for a set number of
 * seconds. Load reads masking rules from XML into a table keyed by category, message and alarm
 * reason joined with "-". It keeps only rules whose effect is "ON" and whose time is 5 to 60.
 * IsAlarmPopup and IsAlarmPopupForNoExtMsg build the same kind of key from an incoming alarm. If
 * no rule matches, the alarm pops up; if a rule matches, it pops up only when the window for that
 * IP and channel has ended. The time table grows with every distinct key seen.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム通知受信サービスの抑制時間管理クラス
    /// </summary>
    class AlarmMaskingManager
    {
        /// <summary>
        /// 抑制XML_抑制情報要素名
        /// </summary>
        private const string ELEMENT_MASKING = "masking";
        /// <summary>
        /// 抑制XMLエフェクト属性
        /// </summary>
        private const string ATTRIBUTE_EFFECT = "effect";
        /// <summary>
        /// 抑制XML抑制時間属性
        /// </summary>
        private const string ATTRIBUTE_TIME = "time";
        /// <summary>
        /// 抑制XMLカテゴリ属性
        /// </summary>
        private const string ATTRIBUTE_CATEGORY = "category";
        /// <summary>
        /// 抑制XMLメッセージ属性
        /// </summary>
        private const string ATTRIBUTE_MESSAGE = "message";
        /// <summary>
        /// 抑制XMLアラーム属性
        /// </summary>
        private const string ATTRIBUTE_ALARM = "alarm";
        /// <summary>
        /// 内部キー文字列結合文字
        /// </summary>
        private const string SPLIT_CHAR = "-";

        /// <summary>
        /// 有効スイッチ値[ON]
        /// </summary>
        private const string EFFECT_ON = "ON";

        /// <summary>
        /// メンバ変数
        /// </summary>
        private static AlarmMaskingManager _alarmMaskingManager;

        /// <summary>
        /// XMLテーブル キー=カテゴリ[-メッセージ][-アラーム理由]、バリュー=抑制時間
        /// </summary>
        private Dictionary<String, int> _xmlTable = new Dictionary<String, int>();

        /// <summary>
        /// 時間テーブル キー=カテゴリ[-メッセージ][-アラーム理由]-IPアドレス[-ch]、バリュー=抑制終了時間
        /// </summary>
        private Dictionary<String, DateTime> _timeTable = new Dictionary<String, DateTime>();

        /// <summary>
        /// 抑制設定ファイルの完全パス名
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\AlarmMasking.xml";

        /// <summary>
        /// Lock object;
        /// </summary>
        private static object _syncRoot = new Object();

        /// <summary>
        /// AlarmMaskingManagerクラスのコンストラクタ
        /// </summary>
        private AlarmMaskingManager()
        {
            APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "AlarmMaskingManager()");
        }

        /// <summary>
        /// XMLを読み込み、XMLテーブルを作成する。<br />
        /// </summary>
        public void Load()
        {
            // Load clears both tables first, so reloading also forgets every running suppression
            // window.
            APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "Load()");

            // Any failure, including a missing file, is logged at trace level and not rethrown.
            // The tables keep whatever rules were added before the failure.
            try
            {
                _xmlTable.Clear();
                _timeTable.Clear();

                // XMLファイルを読み込む
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(_fileName);

                // ルート要素からmasking要素を取得し、順に処理していく
                XmlNodeList list = xmldoc.GetElementsByTagName(ELEMENT_MASKING);
                for (int loopCount = 0; loopCount < list.Count; ++loopCount)
                {
                    XmlElement element = (XmlElement)list.Item(loopCount);

                    // 属性値を取得する
                    string effect = element.GetAttribute(ATTRIBUTE_EFFECT);
                    string time = element.GetAttribute(ATTRIBUTE_TIME);
                    string category = element.GetAttribute(ATTRIBUTE_CATEGORY);
                    string message = element.GetAttribute(ATTRIBUTE_MESSAGE);
                    // An absent attribute comes back as an empty string, so a rule may leave out
                    // message or alarm and still form a key such as "1--".
                    string alarm = element.GetAttribute(ATTRIBUTE_ALARM);

                    //有効スイッチがONの時のみ設定
                    if (effect == EFFECT_ON)
                    {
                        // For category "1", message "0A" and alarm "2", the key is "1-0A-2".
                        // Lookups write the message as two uppercase hex digits and the category
                        // and reason in decimal, so the file must use the same forms to match.
                        string data = MakeAlarmInfo(new string[] { category, message, alarm });

                        // This catch covers a non-decimal time and also a repeated rule key, which
                        // makes Add throw. In both cases only this rule is skipped, so the first
                        // rule for a key wins.
                        try
                        {
                            int intTime = Convert.ToInt32(time);

                            // A time outside 5 to 60 seconds, such as 3 or 90, is skipped with a
                            // trace entry.
                            if (intTime >= 5 && intTime <= 60)
                            {
                                //取得した属性値をKey=カテゴリ[-メッセージ][-アラーム理由]、Value=抑制時間としてテーブルに格納する	
                                _xmlTable.Add(data, intTime);
                                APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "Load() テーブルに追加 data=" + data);
                            }
                            else
                            {
                                APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "Load() テーブルに追加失敗 抑制時間範囲エラー time=" + time);
                            }
                        }
                        catch (Exception e)
                        {
                            APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "Load() テーブルに追加失敗 data=" + data + ", ex=" + e.ToString());
                        }
                    }
                    else
                    {
                        // Only the exact string "ON" enables a rule; "on" or an empty value leaves
                        // it out.
                        APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "Load() 有効スイッチがON以外です。effect=" + effect);
                    }
                }
            }
            catch (Exception e)
            {
                APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "Load() ロード失敗[" + _fileName + "]を確認してください。ex=" + e.ToString());
            }
        }

        /// <summary>
        /// Creates the object lazily with a check, lock, check-again pattern. It does not call
        /// Load.
        /// </summary>
        public static AlarmMaskingManager Instance
        {
            get
            {
                if (_alarmMaskingManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmMaskingManager == null)
                        {
                            _alarmMaskingManager = new AlarmMaskingManager();
                        }
                    }
                }
                return _alarmMaskingManager;
            }
        }

        /// <summary>
        /// アラームポップアップ判定
        /// </summary>
        /// <param name="byteCategory">カテゴリ</param>
        /// <param name="byteMessage">メッセージ</param>
        /// <param name="byteAlarm">アラーム理由</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ushortCh">チャネル番号</param>
        /// <returns>true=ポップアップする　false＝ポップアップしない</returns>
        public bool IsAlarmPopup(int byteCategory, byte byteMessage, byte byteAlarm, string ip, ushort ushortCh)
        {
            APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "IsAlarmPopup()");

            // Category 26, message 10 and reason 2 give "26-0A-2", with the message in uppercase
            // hex and the other two in decimal.
            string category = byteCategory.ToString();
            string message = byteMessage.ToString("X2");
            string alarm = byteAlarm.ToString();
            string ch = ushortCh.ToString();

            string alarmInfo = MakeAlarmInfo(new string[] { category, message, alarm });
            // The rule with the reason is checked first. If it suppresses the alarm, the method
            // returns without consulting the broader rule.
            if (!CheckAlarmPopup(alarmInfo, ip, ch))
            {
                return false;
            }

            // The broader key leaves out the reason, as in "26-0A-", which matches a file rule
            // whose alarm attribute is empty.
            alarmInfo = MakeAlarmInfo(new string[] { category, message, null });

            return CheckAlarmPopup(alarmInfo, ip, ch);
        }

        /// <summary>
        /// メッセージテーブルに存在しないアラームのポップアップ判定
        /// </summary>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ushortCh">チャネル番号</param>
        /// <returns>true=ポップアップする　false＝ポップアップしない</returns>
        public bool IsAlarmPopupForNoExtMsg(byte byteAlarm, string ip, ushort ushortCh)
        {
            APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "IsAlarmPopupForNoExtMsg()");

            string alarm = byteAlarm.ToString();
            string ch = ushortCh.ToString();

            // The key has empty category and message slots, for example "--2" for reason 2, so
            // only rules that give just an alarm attribute apply.
            string alarmInfo = MakeAlarmInfo(new string[] { null, null, alarm });

            return CheckAlarmPopup(alarmInfo, ip, ch);
        }

        /// <summary>
        /// アラームポップアップ判定
        /// </summary>
        /// <param name="alarmInfo">アラーム情報(XMLキー)</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ch">チャネル番号</param>
        /// <returns>true=ポップアップする　false＝ポップアップしない</returns>
        private bool CheckAlarmPopup(string alarmInfo, string ip, string ch)
        {
            //キーが無ければ特別ポップアップ対象(True)
            if (!_xmlTable.ContainsKey(alarmInfo))
            {
                // With no matching rule there is no suppression, so the alarm pops up and nothing
                // is recorded in the time table.
                return true;
            }

            //キーがあれば時間判定(XMLとIPとch)
            return CheckTime(alarmInfo, ip, ch);
        }

        /// <summary>
        /// アラーム情報作成
        /// </summary>
        private string MakeAlarmInfo(string[] alarmInfoList)
        {
            // Null items append nothing, so { null, null, "2" } gives "--2". The result always has
            // one separator fewer than the array has items.
            StringBuilder sb = new StringBuilder();
            sb.Append(alarmInfoList[0]);
            for (int i = 1; i < alarmInfoList.Length; i++)
            {
                sb.Append(SPLIT_CHAR);
                sb.Append(alarmInfoList[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 時間チェック
        /// </summary>
        /// <param name="alarmInfo">アラーム情報(XMLキー)</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ch">チャネル番号</param>
        /// <returns>true=ポップアップする　false＝ポップアップしない</returns>
        private bool CheckTime(string alarmInfo, string ip, string ch)
        {
            // 時間テーブルへのKey格納する(alarmInfo＋ipアドレス＋ch)
            string key = MakeAlarmInfo(new string[] { alarmInfo, ip, ch });

            // XMLテーブルから検索した抑制時間(Value)
            int intTime = _xmlTable[alarmInfo];


            // 時間テーブルが存在するか判定。
            return CheckTimeOver(key, intTime);
        }

        /// <summary>
        /// 時間テーブルが存在するか判定。
        /// </summary>
        /// <param name="key">重複防止キー</param>
        /// <param name="time">抑制時間</param>
        /// <returns>true=ポップアップする　false＝ポップアップしない</returns>
        private bool CheckTimeOver(string key, int time)
        {
            // The time key is the rule key followed by the IP and the channel, each joined with
            // "-", so every source and channel keeps its own window.
            if (_timeTable.ContainsKey(key))
            {
                // 格納してある現在時刻＋抑制時間と、ポップアップあり(更新)した時刻を比較する

                // ポップアップさせない時間の場合は、処理を行わない
                if (DateTime.Now < _timeTable[key])
                {
                    // ポップアップないデータを記録
                    APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "CheckTimeOver() ポップアップなし key=" + key);

                    // While the current time is before the stored end time, the alarm is
                    // suppressed. The end time is left unchanged, so repeats do not extend the
                    // window.
                    return false;
                }

                // 時間テーブルに時間を更新する
                APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "CheckTimeOver() ポップアップあり(更新) key=" + key + ", time=" + time);
                // After the window has passed, a new one starts now. With time 10 and an alarm at
                // 12:00:00, repeats until 12:00:10 are suppressed.
                _timeTable[key] = DateTime.Now.AddSeconds(time);
            }
            else
            {
                // 現在時刻＋抑制時間を時間テーブルに格納する(追加)
                APLog.Print("AlarmMaskingManager", APLog.LogLevel.Trace, "CheckTimeOver() ポップアップあり(追加) key=" + key + ", time=" + time);
                // The first alarm seen for this key always pops up and opens its window.
                _timeTable.Add(key, DateTime.Now.AddSeconds(time));
            }

            return true;
        }
    }
}
