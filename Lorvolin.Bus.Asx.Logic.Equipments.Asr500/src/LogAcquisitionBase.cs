/*
 * Fetches a recorder's log lists over HTTP and turns the comma-separated reply into RecorderLog
 * entries. ExecuteControl builds a connection from the equipment settings and sends the CGI named
 * by the log type, with the equipment uid and a random value. It hands the reply text to
 * LogTextConvert, which parses it in four-field records. For "LogList_Nw_Cgi" it uses six-field
 * records instead, looking up the protocol and message numbers in name lists read once from
 * LogNo.xml. Those two lists are static, so every instance shares them, and Equipment must be set
 * before ExecuteControl or ExecuteRecorderLogOff is called.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// OQ機器LogAcquisitionの基底クラス
    /// (共通ログ取得処理)
    /// </summary>
    public abstract class LogAcquisitionBase
    {

        #region フィールド
        /// <summary>equipment実態</summary>
        ExistingRecorder _equipment;

        /// <summary>List取得CGIのタイプ</summary>
        string _logType;

        /// <summary>追加表示用のメッセージID</summary>
        private const string LOG_ADDMESSAGE = "LINK_ERR_";

        /// <summary>Log表示で必要な名称リスト</summary>
        static Collection<string> _cProt = new Collection<string>();
        /// <summary>
        /// Both lists start empty, and LogTextConvert loads them from the XML file only while both
        /// are still empty. Once a load finds an "Asr500" element, all later calls in the process
        /// reuse the lists.
        /// </summary>
        static Collection<string> _cLog = new Collection<string>();

        /// <summary>定義ファイル名</summary>
        private const string XML_FILE_NAME = "LogNoList.xml";

        /// <summary>
        /// ASR500 タイムゾーン。
        /// </summary>
        private const int Asr500_TIME_ZONE = 0;

        #endregion

        /// <summary>
        /// ログ取得開始処理
        /// </summary>
        /// <returns>
        /// 処理結果(0(成功))
        /// </returns>
        protected int ExecuteRecorderLogOn()
        {
            // Does nothing but trace, so BeginGetLogList always gets 0.
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteRecorderLogOn()");

            return 0;
        }

        /// <summary>
        /// ログ取得終了処理
        /// </summary>
        protected void ExecuteRecorderLogOff()
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteRecorderLogOff()");

            // Needs Equipment set first; with _equipment still null this line throws
            // NullReferenceException.
            _equipment.RecorderLogOff(NetworkErrorStatus.NetworkActive);
        }

        /// <summary>
        /// ログ取得処理
        /// </summary>
        /// <param name="id">ログ種別</param>
        /// <param name="logList">ログ情報リスト</param>
        /// <returns>
        /// 処理結果(0(成功))
        /// </returns>
        protected int ExecuteControl(string id, out Collection<RecorderLog> logList)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase.ExecuteControl()");
            // logList is assigned before anything can fail, so a caller gets an empty collection
            // on every early error return.
            logList = new Collection<RecorderLog>();

            try
            {
                // Stored in a field so LogTextConvert can pick the record layout from the CGI key.
                _logType = id;

                HttpConnection connection;

                //機器uIDを取得
                string uId = _equipment.Uid;

                // A null or empty uid returns -1 before any connection is built or request sent.
                if (string.IsNullOrEmpty(uId))
                {
                    return -1;
                }
                    // With a proxy, the connection gets the proxy host and port; without one, it
                    // gets the authentication setting instead. Both forms take the SSL flag from
                    // the equipment.
                    if (_equipment.ProxySetting)
                    {
                        connection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.SslFlag, false);
                    }
                    else
                    {
                        connection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.SslFlag, this._equipment.Authentication, false);
                    }

                //ログ情報CGI送信
                object cgiRet = CgiSender.Instance.CallCgi(connection, id, new string[] { uId, CgiSender.GetRandomValue });

                // A null reply and the text "NG" both count as a failed send and give -1001, the
                // same code a WebException gives below.
                if (cgiRet != null)
                {
                    if ("NG".Equals(cgiRet.ToString()))
                    {
                        APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase " + _logType + " CGI送信エラー");
                        return -1001;
                    }
                }
                else
                {
                    APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase " + _logType + " CGI送信エラー");
                    return -1001;
                }
                //ログ情報生成
                return LogTextConvert(cgiRet.ToString(), out logList);

            }
            catch (WebException web)
            {
                // Only WebException is caught here, so a FileNotFoundException rethrown by
                // SetXMLProtLog reaches the caller of ExecuteControl.
                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase " + _logType + "異常発生\r\n" + web);

                return -1001;
            }
        }

        /// <summary>
        /// ログ情報の生成
        /// </summary>
        /// <param name="cgiString">ログ情報</param>
        /// <param name="list">ログ情報リスト</param>
        /// <returns>
        /// 処理結果(0(成功))
        /// </returns>
        private int LogTextConvert(string cgiString, out Collection<RecorderLog> list)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase.LogTextConvert()");
            // Result codes: 0 means parsed, 1 means the reply had no double quote, and -2 means a
            // field failed to parse or an index ran past the fields.
            list = new Collection<RecorderLog>();
            try
            {
                // Trailing CR and LF are cut first so they do not end up inside the last field.
                cgiString = cgiString.TrimEnd(new char[] { '\r', '\n' });
                // Text before the first double quote is dropped; after that every quote is removed
                // and the rest is split on commas.
                int idx = cgiString.IndexOf("\"");

                //正常ならば、先頭が"で始まる
                if (idx >= 0)
                {
                    // A quote at position 0 gives idx 0, which passes the idx >= 0 test, so that
                    // reply is parsed too.
                    cgiString = cgiString.Substring(idx);
                    cgiString = cgiString.Replace("\"", "");
                    string[] arCgi = cgiString.Split(',');

                    // Every key except "LogList_Nw_Cgi" uses four-field records: number, local
                    // time, summer-time flag and detail text.
                    if (!"LogList_Nw_Cgi".Equals(_logType))
                    {
                        // ix advances by 4 per record. The reply "5,2006/07/07 09:53:32,0,Start"
                        // (quoted) gives LogNo 5, that time with summer flag false, and content
                        // "Start". ix then becomes 4, past the end, and the loop stops. A trailing
                        // partial record reads past the array and ends in -2.
                        for (int ix = 0; ix < arCgi.Length; ix += 3, ix++)
                        {
                            RecorderLog recorderLog = new RecorderLog();
                            //LogNo
                            recorderLog.LogNo = Int32.Parse(arCgi[ix], null);
                            //ログ時刻
                            recorderLog.LogDate = AsDateTime.FromLocalTime(
                                DateTime.Parse(arCgi[ix + 1]), Asr500_TIME_ZONE, SummerTimeFlagTransform(arCgi[ix + 2]));
                            //プロトコル
                            recorderLog.LogProtocol = "";
                            //詳細事項
                            recorderLog.LogContent = arCgi[ix + 3];
                            list.Add(recorderLog);
                        }
                    }
                    else if ("LogList_Nw_Cgi".Equals(_logType))
                    {
                        string prot = null;
                        string log = null;

                        // The name lists are loaded lazily, on the first network log request, from
                        // the application XML folder.
                        if (_cProt.Count == 0 && _cLog.Count == 0)
                        {
                            SetXMLProtLog(ConstantManager.GetApplicationXmlPath() + @"\" + XML_FILE_NAME);
                        }

                        // Network records have six fields: number, time, summer flag, protocol
                        // number, message number and an extra text, so ix advances by 6.
                        for (int ix = 0; ix < arCgi.Length; ix += 5, ix++)
                        {
                            RecorderLog recorderLog = new RecorderLog();
                            //LogNo
                            recorderLog.LogNo = Int32.Parse(arCgi[ix], null);
                            //ログ時刻
                            recorderLog.LogDate = AsDateTime.FromLocalTime(
                                DateTime.Parse(arCgi[ix + 1]), Asr500_TIME_ZONE, SummerTimeFlagTransform(arCgi[ix + 2]));
                            //プロトコル番号がxml配列上にあるかどうか判定
                            if (Int32.Parse(arCgi[ix + 3], null) > _cProt.Count - 1)
                            {
                                // A protocol number past the end of the list is shown as "--";
                                // with three protocol names, numbers 0 to 2 map to names and 3
                                // gives "--".
                                prot = "--";
                            }
                            else
                            {
                                prot = _cProt[Int32.Parse(arCgi[ix + 3], null)];
                            }
                            recorderLog.LogProtocol = prot;

                            //ログ番号がxml配列上にあるかどうか判定
                            if (Int32.Parse(arCgi[ix + 4], null) > _cLog.Count - 1)
                            {
                                log = "--";
                            }
                            else
                            {
                                log = _cLog[Int32.Parse(arCgi[ix + 4], null)];
                            }
                            // Only a message whose name equals "LINK_ERR_" gets the sixth field
                            // appended, so "LINK_ERR_" with extra text "3" becomes "LINK_ERR_3".
                            // Every other message leaves that field unused.
                            if (log.Equals(LOG_ADDMESSAGE))
                            {
                                log += arCgi[ix + 5];
                            }
                            recorderLog.LogContent = log;
                            list.Add(recorderLog);
                        }
                    }
                }
                else
                {
                    return 1;
                }
                return 0;
            }
            catch (FormatException ex)
            {
                // Both catches turn a malformed reply into -2, and any records added before the
                // failure stay in list.
                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + ex);
                return -2;
            }
            catch (IndexOutOfRangeException ex)
            {
                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + ex);
                return -2;
            }
        }
        /// <summary>
        /// XML定義ファイル読み込み
        /// </summary>
        /// <param name="file">ファイルのパス</param>
        private static void SetXMLProtLog(string file)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase.setXMLProtLog(" + file + ")");
            try
            {
                // Loads the file at the given path; a missing file is traced and rethrown, and
                // other load errors pass through uncaught.
                XmlDocument xmlDoc = new XmlDocument();//ファイル読み込みオブジェクト
                xmlDoc.Load(file);

                XmlDocument clone = (XmlDocument)xmlDoc.Clone();//複製

                XmlNodeList list = clone.GetElementsByTagName("equipment");
                for (int i = 0; i < list.Count; i++)
                {
                    XmlElement element = (XmlElement)list.Item(i);//指定要素
                    string type = element.GetAttribute("name");//属性値
                    // Each "equipment" element named "Asr500" replaces both lists, so with several
                    // such elements the last one wins. With none, the lists stay empty and the
                    // load is tried again on the next network request.
                    if ((type.Equals("Asr500")))
                    {
                        _cProt = (Collection<string>)GetXMLValue(element.GetElementsByTagName("ProtID"));
                        _cLog = (Collection<string>)GetXMLValue(element.GetElementsByTagName("LogID"));
                    }
                }

            }
            catch (System.IO.FileNotFoundException outofExc)
            {
                APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase エラー" + outofExc);
                throw;
            }
        }

        /// <summary>
        /// XML要素のvalue属性値を取得する
        /// </summary>
        /// <param name="elemKey">要素リスト</param>
        /// <returns>
        /// value属性値のリスト
        /// </returns>
        private static object GetXMLValue(XmlNodeList elemKey)
        {
            int item;
            string nodeValue;
            // Values are added in document order, so an element's position is the number a log
            // record uses to select it.
            Collection<string> values = new Collection<string>();

            for (item = 0; item < elemKey.Count; item++)
            {
                nodeValue = ((XmlElement)elemKey.Item(item)).GetAttribute("value");
                values.Add(nodeValue);
            }
            return values;
        }
        /// <summary>
        /// サマータイムフラグを変換
        /// </summary>
        /// <param name="flg">サマータイムフラグ</param>
        /// <returns>
        /// 変換されたサマータイムフラグ
        /// </returns>
        private static bool SummerTimeFlagTransform(string flg)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "LogAcquisitionBase.SummerTimeFlagTransform(" + flg + ")");
            // Only "1" gives true; "0" and any other text give false.
            bool buf = false;
            if ("0".Equals(flg))
            {
                buf = false;
            }
            else if ("1".Equals(flg))
            {
                buf = true;
            }
            return buf;
        }

        #region プロパティ
        /// <summary>プロパティExistingRecorder</summary>
        protected IEquipment Equipment
        {
            get { return this._equipment; }
            // The setter casts to ExistingRecorder, so assigning any other IEquipment throws
            // InvalidCastException.
            set { this._equipment = (ExistingRecorder)value; }
        }
        #endregion
    }
}
