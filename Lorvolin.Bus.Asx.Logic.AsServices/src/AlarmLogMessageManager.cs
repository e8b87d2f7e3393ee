/*
 * Builds a lookup table of alarm message texts from two XML files and serves them by a composite
 * string key. Load first reads the application file, keying each message element by hex category,
 * message id and optional alarm reason, with no MAC address and channel 0. It then merges the
 * optional user file, whose entries also carry a MAC address and channel number. MakeKey builds
 * the key both when storing and in GetMessage, so both sides depend on its exact formatting. The
 * shared object comes from Instance, and Load must run before GetMessage.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム通知受信サービスのメッセージファイル管理クラス
    /// </summary>
    public class AlarmLogMessageManager
    {
        /// <summary>
        /// メッセージテーブル
        /// </summary>
        private Dictionary<string, string> _alarmLogMessages;

        /// <summary>
        /// Lock object;
        /// </summary>
        private static object _syncRoot = new Object();

        /// <summary>
        /// メッセージファイルの完全パス名
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\AlarmLogMessages.xml";

        /// <summary>
        /// The user file is optional: if it cannot be read, Load logs the error and keeps the
        /// entries from the application file.
        /// </summary>
        private static string _userFileName = ConstantManager.GetUserXmlPath() + "\\UserAlarmLogMessages.xml";

        /// <summary>
        /// メンバ変数
        /// </summary>
        private static AlarmLogMessageManager _alarmLogMessageManager;

        /// <summary>
        /// AlarmLogMessageManagerクラスのコンストラクタ
        /// </summary>
        private AlarmLogMessageManager()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmLogMessageManager.AlarmLogMessageManager()");
        }

        /// <summary>
        /// XMLファイルを読込み、テーブルを作成する<br />
        /// </summary>
        public void Load()
        {
            // Each call rebuilds the table from scratch. Errors in the application file propagate
            // to the caller, while errors in the user file are logged and skipped.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmLogMessageManager.Load()");

            // メッセージファイルを読込み、テーブルを作成する。
            _alarmLogMessages = new Dictionary<string, string>();

            // XMLファイルを読み込む
            XmlDocument xmldoc = new XmlDocument();
            // A missing or malformed application file throws out of Load after the table has been
            // emptied, so later lookups find nothing.
            xmldoc.Load(_fileName);

            // ルート要素からmessage要素を取得し、順に処理していく
            XmlNodeList list = xmldoc.GetElementsByTagName("message");
            for (int loopCount = 0; loopCount < list.Count; ++loopCount)
            {
                XmlElement element = (XmlElement)list.Item(loopCount);

                // 属性値を取得する
                string category = element.GetAttribute("category");
                string msgId = element.GetAttribute("msgid");
                string alarmReason = element.GetAttribute("alarmReason");

                // 本文を取得する
                string message = "";
                // Only the first text node directly under message is kept. Child elements,
                // comments and CDATA sections are ignored, and an element with no text gives an
                // empty string.
                for (int childLoopCount = 0; childLoopCount < element.ChildNodes.Count; childLoopCount++)
                {
                    XmlNode childNode = element.ChildNodes[childLoopCount];
                    if (childNode.NodeType == XmlNodeType.Text)
                    {
                        message = childNode.Value;
                        break;
                    }
                }

                // A missing alarmReason leaves the reason at 0, so such a message gets the same
                // key as one with alarmReason "00".
                byte alarm = 0;
                if (!String.IsNullOrEmpty(alarmReason))
                {
                    alarm = Convert.ToByte(alarmReason, 16);
                }

                // category and msgid are parsed as hexadecimal, and an empty category throws. For
                // category "1A", msgid "05" and no reason, the key is "0000001a_05_00_00_". A
                // duplicate key makes the Add below throw and stops Load.
                string key = MakeKey(Convert.ToInt32(category, 16), Convert.ToByte(msgId, 16), alarm, null, 0);

                // 取得した属性値をKey、本文をValueとしてテーブルに格納する
                _alarmLogMessages.Add(key, message);
            }

            // パフォーマンスUP、需要高いため別ファイルに設定
            xmldoc = new XmlDocument();
            // This outer try keeps a missing or unreadable user file from failing Load.
            try
            {
                xmldoc.Load(_userFileName);

                // Each messages element groups the entries for one mac_address value. An absent
                // attribute gives an empty string, which produces the same key as a null MAC.
                XmlNodeList messagesList = xmldoc.GetElementsByTagName("messages");
                for (int messagesCount = 0; messagesCount < messagesList.Count; messagesCount++)
                {
                    XmlElement messagesElement = (XmlElement)messagesList.Item(messagesCount);

                    // 属性値を取得する
                    string macAddress = messagesElement.GetAttribute("mac_address");

                    // This search covers the whole subtree of the current messages element, not
                    // just its direct children.
                    XmlNodeList messageList = messagesElement.GetElementsByTagName("message");
                    for (int messageCount = 0; messageCount < messageList.Count; ++messageCount)
                    {
                        XmlElement messageElement = (XmlElement)messageList.Item(messageCount);

                        // 属性値を取得する
                        string category = messageElement.GetAttribute("category");
                        string msgId = messageElement.GetAttribute("msgid");
                        string alarmReason = messageElement.GetAttribute("alarmReason");

                        // Failures here are limited to one message element: a bad category or
                        // msgid skips that element and its channels, and loading goes on with the
                        // next element.
                        try
                        {
                            // Here the category must fit in a byte: "1A" gives 26, while a value
                            // above FF throws and skips this element.
                            int i_category = Convert.ToByte(category, 16);
                            byte b_msgId = Convert.ToByte(msgId, 16);

                            XmlNodeList chList = messageElement.GetElementsByTagName("ch");
                            for (int chCount = 0; chCount < chList.Count; ++chCount)
                            {
                                XmlElement chElement = (XmlElement)chList.Item(chCount);

                                short ch;
                                // Channel numbers are decimal. A missing or non-numeric number
                                // attribute skips only that ch element.
                                if (short.TryParse(chElement.GetAttribute("number"), out ch) == false)
                                {
                                    continue;
                                }

                                // alarmReason is parsed again for each ch element, so a bad reason
                                // is logged once per channel, while a missing ch text still stores
                                // an empty message.
                                try
                                {
                                    // 本文を取得する
                                    string message = "";
                                    for (int childLoopCount = 0; childLoopCount < chElement.ChildNodes.Count; childLoopCount++)
                                    {
                                        XmlNode childNode = chElement.ChildNodes[childLoopCount];
                                        if (childNode.NodeType == XmlNodeType.Text)
                                        {
                                            message = childNode.Value;
                                            break;
                                        }
                                    }

                                    byte alarm = 0;
                                    if (!String.IsNullOrEmpty(alarmReason))
                                    {
                                        alarm = Convert.ToByte(alarmReason, 16);
                                    }

                                    // For category "1A", msgid "05", reason "02", MAC "AA" and
                                    // channel 3, the key is "0000001a_05_02_03_AA".
                                    string key = MakeKey(i_category, b_msgId, alarm, macAddress, ch);
                                    // An existing key is kept, so an application-file entry is
                                    // never replaced, and within the user file the first entry for
                                    // a key wins.
                                    if (!_alarmLogMessages.ContainsKey(key))
                                    {
                                        _alarmLogMessages.Add(key, message);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("AlarmLogMessageManager.Load()", APLog.LogLevel.Error, "ユーザアラームメッセージ読込み失敗:" + ex.ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("AlarmLogMessageManager.Load()", APLog.LogLevel.Error, "ユーザアラームメッセージ読込み失敗:" + ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("AlarmLogMessageManager.Load()", APLog.LogLevel.Error, "ユーザアラームメッセージXML 読込み失敗:" + ex.ToString());
            }            
        }

        /// <summary>
        /// メッセージを取得する<br />
        /// 該当するキーが存在しない場合はnullが返る
        /// </summary>
        /// <param name="category">分類</param>
        /// <param name="msgId">メッセージID</param>
        /// <param name="alarmReason">アラーム理由</param>
        /// <returns>メッセージ</returns>
        public string GetMessage(int category, byte msgId, byte alarmReason, string macAddress, short ch)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmLogMessageManager.GetMessage()");

            // The caller must pass the same MAC and channel the entry was stored with. An
            // application-file entry is found only with a null or empty MAC and channel 0, because
            // no fallback key is tried.
            string key = MakeKey(category, msgId, alarmReason, macAddress, ch);

            if (_alarmLogMessages.ContainsKey(key))
            {
                return _alarmLogMessages[key];
            }

            // An unknown key gives null rather than an exception; it also gives null if Load has
            // read no entries.
            return null;

        }

        /// <summary>
        /// Creates the object lazily with a check, lock, check-again pattern. It does not call
        /// Load.
        /// </summary>
        public static AlarmLogMessageManager Instance
        {
            get
            {
                if (_alarmLogMessageManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmLogMessageManager == null)
                        {
                            _alarmLogMessageManager = new AlarmLogMessageManager();
                        }
                    }
                }
                return _alarmLogMessageManager;
            }
        }

        /// <summary>
        /// キー文字列の生成
        /// </summary>
        private static string MakeKey(int category, byte msgId, byte alarmReason, string macAddress, short ch)
        {
            // A null MAC and an empty MAC produce the same key.
            string keyMacAddress = "";
            if (macAddress != null)
            {
                keyMacAddress = macAddress;
            }
            // category is written as eight lowercase hex digits, msgId and reason as two each, and
            // the channel as at least two decimal digits (-1 becomes "-01", 100 stays "100"). The
            // MAC is appended as given, so its case must match exactly.
            return String.Format("{0:x8}_{1:x2}_{2:x2}_{3:d2}_{4}", category, msgId, alarmReason, ch, keyMacAddress);
        }

        #region テスト用プロパティ
        /// <summary>
        /// メッセージファイルパス.<br />
        /// "取得・設定"
        /// </summary>
        public static string XmlPathName
        {
            // A new path takes effect only at the next Load, because Load reads the field on each
            // call.
            set
            {
                _fileName = value;
            }
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// ユーザ用メッセージファイルパス.<br />
        /// "取得・設定"
        /// </summary>
        public static string UserXmlPathName
        {
            set
            {
                _userFileName = value;
            }
            get
            {
                return _userFileName;
            }
        }
        #endregion
    }
}
