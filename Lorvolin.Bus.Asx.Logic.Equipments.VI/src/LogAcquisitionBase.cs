/*
 * Fetches log lists from a recorder over HTTP CGI and parses the comma-separated reply into
 * RecorderLog records. A derived class sets Equipment and then calls ExecuteControl with a CGI
 * name. That name is kept in _logType and later picks the parse format in LogTextConvert. Access,
 * error and event replies are read four fields per record. The network reply is read six fields
 * per record, and its protocol and message codes are mapped through two static string tables
 * loaded from an XML file. Results are integer codes: 0 success, 1 no quoted data, -1 missing Uid,
 * -2 parse failure, -1001 CGI failure.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Xml;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// ログ獲得共通処理
    /// </summary>
    public abstract class LogAcquisitionBase
    {
        /// <summary> 録画機材 </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder _equipment;

        /// <summary> ログ種別 </summary>
        private string _logType;

        /// <summary>リンクエラー取得の場合のメッセージ</summary>
        private const string LOG_ADDMESSAGE = "LINK_ERR_";
        
        /// <summary>XMLファイル名</summary>
        private const string XML_FILE_NAME = "LogNoList.xml";

        /// <summary>Asr500 タイムゾーン なぜか、常にGMTタイムで返しているためTimeZoneは0</summary>
        private const int Asr500_TIME_ZONE = 0;

        /// <summary>プロトコル名を格納した文字列配列</summary>
        private static Collection<string> _cProt = new Collection<string>();

        /// <summary>ログ内容を格納した文字列配列</summary>
        private static Collection<string> _cLog = new Collection<string>();
        
        /// <summary>
        /// 装置 (録画機材)を取得、設定します。
        /// </summary>
        protected IEquipment Equipment
        {
            get
            {
                return this._equipment;
            }

            set
            {
                // The cast throws InvalidCastException for any equipment that is not an
                // ExistingRecorder, so a wrong type fails at assignment rather than at the first
                // CGI call.
                this._equipment = (Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder)value;
            }
        }

        /// <summary>
        /// 録画機材ログオン処理
        /// </summary>
        /// <returns>処理結果</returns>
        protected int ExecuteRecorderLogOn()
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteRecorderLogOn()");

            // No logon CGI is sent here; the method only traces and reports 0.
            return 0;
        }
        
        /// <summary>
        /// 録画機材ログオフ処理
        /// </summary>
        protected void ExecuteRecorderLogOff()
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteRecorderLogOff()");

            // Logs the recorder off through the stored equipment with the default network error
            // status; _equipment must have been set first, or this call throws
            // NullReferenceException.
            this._equipment.RecorderLogOff(NetworkErrorStatus.Default);
        }

        /// <summary>
        /// ログリスト取得 CGI送信処理
        /// </summary>
        /// <param name="id">CGI送信名(視聴用ログインCGI)</param>
        /// <param name="logList">ログ情報リスト</param>
        /// <returns>処理結果</returns>
        protected int ExecuteControl(string id, out Collection<RecorderLog> logList)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteControl()");
            // The list is created before any early return, so callers always receive a non-null
            // list, and it is empty on every failure path that occurs before parsing.
            logList = new Collection<RecorderLog>();
            try
            {
                // The CGI name is saved first because LogTextConvert reads _logType to choose
                // between the four-field and six-field record layouts.
                this._logType = id;
                HttpConnection conn;
                // The recorder Uid is sent as the CGI parameter; when it is null or empty no
                // request is made and -1 is returned.
                string param = this._equipment.Uid;
                if (string.IsNullOrEmpty(param))
                {
                    return -1;
                }

                // The stored recorder must also be an IndependEquipment; otherwise this cast
                // throws InvalidCastException, which the WebException handler below does not
                // catch.
                IndependEquipment recorder = (IndependEquipment)this._equipment;
                // With a proxy, the connection gets the proxy host and port but no Authentication
                // value; without one, it gets Authentication but no proxy.
                if (recorder.ProxySetting)
                {
                    conn = new HttpConnection(recorder.HostName, recorder.HttpPort, recorder.ProxyName, recorder.ProxyPort, recorder.ProxySetting, recorder.SslFlag);
                }
                else
                {
                    conn = new HttpConnection(recorder.HostName, recorder.HttpPort, recorder.SslFlag, recorder.Authentication);
                }

                // CallCgi returns the reply as an object; a null result and the text NG both count
                // as a send failure and give -1001.
                object retVal = CgiSender.Instance.CallCgi(conn, id, param, CgiSender.GetRandomValue);

                if (retVal != null)
                {
                    if ("NG".Equals(retVal.ToString()))
                    {
                        APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase " + this._logType + " CGI送信エラー");
                        return -1001;
                    }
                }
                else
                {
                    APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase " + this._logType + " CGI送信エラー");
                    return -1001;
                }

            // Parsing starts only here, and both the out list and the return code come straight
            // from LogTextConvert.
            return this.LogTextConvert(retVal.ToString(), out logList);
            }
            catch (WebException e)
            {
                // A WebException, such as a timeout or a refused connection, is logged with the
                // CGI name and mapped to the same -1001 as an NG reply.
                APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase " + this._logType + "異常発生\r\n" + e);
                return -1001;
            }
        }

        /// <summary>
        /// ログCGIメッセージの変換
        /// </summary>
        /// <param name="cgiString">ログ情報</param>
        /// <param name="list">ログリスト</param>
        /// <returns>変換結果</returns>
        private int LogTextConvert(string cgiString, out Collection<RecorderLog> list)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase.LogTextConvert()");
            list = new Collection<RecorderLog>();
            try
            {
                // Trailing CR and LF are removed first; otherwise, after quote removal, they would
                // stay attached to the text of the last field.
                cgiString = cgiString.TrimEnd('\r', '\n');

                int pos = cgiString.IndexOf("\"");

                // Everything before the first quote is dropped; a reply that begins with its quote
                // is read too.
                if (pos >= 0)
                {
                    // Example: a reply of "1","A","0","B" becomes 1,A,0,B once the quotes are
                    // removed and then splits into four fields. Because quotes are dropped rather
                    // than parsed, a comma inside a quoted value splits that value into two
                    // fields.
                    cgiString = cgiString.Substring(pos);
                    cgiString = cgiString.Replace("\"", string.Empty);
                    string[] contArr = cgiString.Split(',');
                    // Any CGI name other than the network one takes the four-field layout: number,
                    // local time, summer-time flag and text.
                    if (!"LogList_Nw_Cgi".Equals(this._logType))
                    {
                        // アクセスログ、エラーログ、イベントログの場合
                        for (int i = 0; i < contArr.Length; i += 3, i++)
                        {
                            // The loop advances four fields per record (i += 3, then i++). With 8
                            // fields, records start at index 0 and index 4. With 7 fields, the
                            // second record reads index 7, which throws IndexOutOfRangeException
                            // and ends in -2.
                            RecorderLog item = new RecorderLog();
                            // Record numbers are parsed with the current culture; a non-numeric
                            // field raises FormatException, and the method returns -2.
                            item.LogNo = int.Parse(contArr[i], CultureInfo.CurrentCulture);
                            // The time text is parsed with the invariant culture and handed to
                            // FromLocalTime with zone 0 and the summer-time flag taken from the
                            // third field.
                            item.LogDate = AsDateTime.FromLocalTime(DateTime.Parse(contArr[i + 1], CultureInfo.InvariantCulture), Asr500_TIME_ZONE, SummerTimeFlagTransform(contArr[i + 2]));
                            // These layouts carry no protocol, so it is set to an empty string
                            // rather than left null.
                            item.LogProtocol = string.Empty;
                            item.LogContent = contArr[i + 3];
                            list.Add(item);
                        }
                    }
                    else if ("LogList_Nw_Cgi".Equals(this._logType))
                    {
                        // ネットワークログの場合
                        string protocol = null;
                        string logContent = null;

                        // The protocol and message tables are static, so every instance shares
                        // them. They are loaded from LogNoList.xml only while both are empty; if
                        // the file yields no entries, they stay empty and the file is read again
                        // on the next network request.
                        if (_cProt.Count == 0 && _cLog.Count == 0)
                        {
                            // The file sits in the application XML folder; a missing file throws
                            // FileNotFoundException, which passes up through ExecuteControl
                            // uncaught.
                            SetXMLProtLog(ConstantManager.GetApplicationXmlPath() + "\\" + XML_FILE_NAME);
                        }

                        // Network records take six fields: number, time, summer-time flag,
                        // protocol code, message code, and an extra field used only for link
                        // errors. The loop therefore steps by six.
                        for (int i = 0; i < contArr.Length; i += 5, i++)
                        {
                            RecorderLog item = new RecorderLog();
                            item.LogNo = int.Parse(contArr[i], CultureInfo.CurrentCulture);
                            item.LogDate = AsDateTime.FromLocalTime(DateTime.Parse(contArr[i + 1], CultureInfo.InvariantCulture), Asr500_TIME_ZONE, SummerTimeFlagTransform(contArr[i + 2]));
                            // A protocol code beyond the end of the table shows as --. Example:
                            // with two protocols loaded, code 1 maps to the second entry, while
                            // code 3 is greater than 1 and gives --.
                            if (int.Parse(contArr[i + 3], CultureInfo.CurrentCulture) > _cProt.Count - 1)
                            {
                                protocol = "--";
                            }
                            else
                            {
                                protocol = _cProt[int.Parse(contArr[i + 3], CultureInfo.CurrentCulture)];
                            }

                            item.LogProtocol = protocol;
                            // Message codes follow the same rule against the message table.
                            if (int.Parse(contArr[i + 4], CultureInfo.CurrentCulture) > _cLog.Count - 1)
                            {
                                logContent = "--";
                            }
                            else
                            {
                                logContent = _cLog[int.Parse(contArr[i + 4], CultureInfo.CurrentCulture)];
                            }
                            // When the message entry is exactly LINK_ERR_, the text of the sixth
                            // field is appended to it; for any other message the sixth field is
                            // skipped.
                            if (logContent.Equals(LOG_ADDMESSAGE))
                            {
                                logContent += contArr[i + 5];
                            }
                            item.LogContent = logContent;
                            list.Add(item);
                        }
                    }
                }
                else
                {
                    // A reply with no double quote is not read as a log list and gives 1 with an
                    // empty list.
                    return 1;
                }

                return 0;
            }
            catch (FormatException e)
            {
                // Malformed numbers or times give -2; the out list keeps any records added before
                // the failing one.
                APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + e);
                return -2;
            }
            catch (IndexOutOfRangeException e)
            {
                // A record cut short by the end of the field array ends here, also with -2.
                APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + e);
                return -2;
            }
        }

        /// <summary>
        /// XMLファイル読込み
        /// </summary>
        /// <param name="file">XMLファイルのパス</param>
        private static void SetXMLProtLog(string file)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase.setXMLProtLog(" + file + ")");
            try
            {
                XmlDocument doc = new XmlDocument();
                // XMLファイルを読込む
                doc.Load(file);

                // Elements are read from a clone of the loaded document. Every equipment element
                // is checked, and each one named Asr500 replaces both tables, so the last such
                // element wins.
                XmlNodeList elemArray = ((XmlDocument)doc.Clone()).GetElementsByTagName("equipment");

                for (int i = 0; i < elemArray.Count; i++)
                {
                    XmlElement elem = (XmlElement)elemArray.Item(i);
                    string nameValue = elem.GetAttribute("name");
                    if ("Asr500".Equals(nameValue))
                    {
                        // ProtID and LogID entries become list positions in document order, so an
                        // entry's position is the code that the parser looks up.
                        _cProt = (Collection<string>)GetXMLValue(elem.GetElementsByTagName("ProtID"));
                        _cLog = (Collection<string>)GetXMLValue(elem.GetElementsByTagName("LogID"));
                    }
                }
            }
            catch (FileNotFoundException e)
            {
                APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + e);
                // The error is logged and rethrown unchanged; a malformed file raises
                // XmlException, which is not caught here.
                throw;
            }
        }

        /// <summary>
        /// XMLファイルを読込む
        /// </summary>
        /// <param name="elemKey">XmlNode</param>
        /// <returns>読み込んだ値</returns>
        private static object GetXMLValue(XmlNodeList elemKey)
        {
            int pos = 0;
            Collection<string> arrData = new Collection<string>();
            for (pos = 0; pos < elemKey.Count; pos++)
            {
                XmlElement elem = (XmlElement)elemKey.Item(pos);
                // GetAttribute yields an empty string when the value attribute is absent, so such
                // an entry still occupies its position.
                string getValue = elem.GetAttribute("value");
                arrData.Add(getValue);
            }

            // The list is returned as an object, and the caller casts it back to
            // Collection<string>.
            return arrData;
        }

        /// <summary>
        /// SummerTimeFlagの変換
        /// </summary>
        /// <param name="flg">0 ：ローカル時刻、1 ：サマータイム</param>
        /// <returns>処理結果</returns>
        private static bool SummerTimeFlagTransform(string flg)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "LogAcquisitionBase.SummerTimeFlagTransform(" + flg + ")");

            // 初期化
            bool summerTimeFlag = false;

            // Only "1" means summer time; "0", any other text, and null all give false.
            if ("0".Equals(flg))
            {
                summerTimeFlag = false;
            }
            else if ("1".Equals(flg))
            {
                summerTimeFlag = true;
            }

            return summerTimeFlag;
        }
    }
}
