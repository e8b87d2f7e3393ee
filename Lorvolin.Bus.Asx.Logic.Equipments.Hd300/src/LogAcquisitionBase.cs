/*
 * Fetches HD300 recorder logs over HTTP and turns the comma-separated reply into RecorderLog
 * records. A subclass assigns Equipment, logs on through ExecuteRecorderLogOn, calls
 * ExecuteControl once per log type, and then logs off through ExecuteRecorderLogOff.
 * ExecuteControl stores the log type in _logType, sends the CGI with the equipment's UID and hands
 * the reply body to LogTextConvert. LogTextConvert reads _logType to choose a four-field or
 * six-field record layout. Network logs turn numeric codes into text through two static lists that
 * are loaded once from an XML file and shared by every instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Xml;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// HD300ログ取得スーパークラス
    /// </summary>
    public abstract class LogAcquisitionBase
    {
        #region protected変数
        /// <summary>
        /// 末尾に値を追記するログ内容
        /// </summary>
        private const string LOG_ADDMESSAGE = "LINK_ERR_";

        /// <summary>
        /// xmlファイル名
        /// </summary>
        private const string XML_FILE_NAME = "LogNoList.xml";

        /// <summary>
        /// プロトコルメッセージ特定文字格納（静的）
        /// </summary>
        private static Collection<string> _cProt = new Collection<string>();

        /// <summary>
        /// ログメッセージ特定文字格納（静的）
        /// </summary>
        private static Collection<string> _cLog = new Collection<string>();

        /// <summary>
        /// 時間帯設定
        /// </summary>
        private const int HD300_TIME_ZONE = 0;
        #endregion

        #region 内部変数
        /// <summary>
        /// The recorder that supplies the UID, host, port and proxy settings used by
        /// ExecuteControl. It is set only through the Equipment property, whose setter casts to
        /// this type.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder _equipment;

        /// <summary>
        /// ログ情報種類
        /// </summary>
        private string _logType;
        #endregion

        #region protectedメソッド
                /// <summary>
        /// 機器のログオン制御を行う。
        /// </summary>
        /// <returns>実行結果</returns>
        protected int ExecuteRecorderLogOn()
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase.ExecuteRecorderLogOn()");

            // Log-on is always forced. Any result other than Success becomes -1, and the actual
            // LogOnResult is only written to the log, not returned.
            LogOnResult result = _equipment.RecorderLogOn(LogOnCondition.ForceLogOn);
            if (!LogOnResult.Success.Equals(result))
            {
                APLog.Print("Hd300", APLog.LogLevel.DEBUG,"LogAcquisitionBase UID取得エラー：" + result);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 機器のログオフ制御を行う。
        /// </summary>
        protected void ExecuteRecorderLogOff()
        {
            // Logs off with DisplayErrorMessageDialog as the network error status. It returns
            // nothing, so the caller gets no log-off outcome.
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase.ExecuteRecorderLogOff()");

            // ログオフ
            _equipment.RecorderLogOff(NetworkErrorStatus.DisplayErrorMessageDialog);
        }

        /// <summary>
        /// ログ情報の取得制御を実行する。
        /// </summary>
        /// <param name="id">CGI名</param>
        /// <param name="logList">ログ情報格納用コレクション</param>
        /// <returns>実行結果</returns>
        protected int ExecuteControl(String id, out Collection<RecorderLog> logList)
        {
            // Callers can get these codes: -1 when the equipment has no UID; -1001 for a null or
            // NG reply or a WebException; otherwise LogTextConvert's 0, 1 or -2. Other exception
            // types propagate, including a FileNotFoundException from the XML load.
            int ret;

            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase.ExecuteControl()");
            // logList is assigned before any early return, so the out value is never null. It is
            // empty on the -1 path and on a null or NG reply.
            logList = new Collection<RecorderLog>();

            try
            {
                // _logType must be set before LogTextConvert runs, because that method picks the
                // record layout from it. The value stays set even when this call returns early.
                _logType = id;
                String uid = _equipment.Uid;

                // A null or empty UID stops here with -1, before any HTTP connection is built.
                if (string.IsNullOrEmpty(uid))
                {
                    return -1;
                }
                else
                {
                    HttpConnection connection;
                    // With ProxySetting true, the connection goes through ProxyName and ProxyPort.
                    // Otherwise a direct connection is built with AuthenticationType.None.
                    if (_equipment.ProxySetting)
                    {
                        connection = new HttpConnection(_equipment.HostName, _equipment.HttpPort,
                                                        _equipment.ProxyName, _equipment.ProxyPort,
                                                        _equipment.ProxySetting, false);
                    }
                    else
                    {
                        connection = new HttpConnection(_equipment.HostName, _equipment.HttpPort, false, HttpConnection.AuthenticationType.None);
                    }

                    // The CGI id is also the log type. NG is the string RecorderLogCgiRetAnalyzer
                    // returns for a non-OK HTTP status, and any other reply is treated as the log
                    // body through ToString.
                    object result = CgiSender.Instance.CallCgi(connection, id,
                                                               uid, CgiSender.GetRandomValue);
                    if (result != null)
                    {
                        if ("NG".Equals(result.ToString()))
                        {
                            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase " + _logType + " CGI送信エラー");
                            ret = -1001;
                            return ret;
                        }
                    }
                    else
                    {
                        APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase " + _logType + " CGI送信エラー");
                        ret = -1001;
                        return ret;
                    }

                    // Only a non-null reply other than NG reaches the parser.
                    ret = LogTextConvert(result.ToString(), out logList);
                }

            }
            catch (WebException ex)
            {
                // Only WebException is caught here, and it maps to the same -1001 as an NG reply.
                APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase " + _logType + "異常発生\r\n" + ex);
                ret = -1001;
            }
            return ret;
        }
        #endregion

        #region プロパティ

        protected Lorvolin.Bus.Asx.FW.Equipments.IEquipment Equipment
        {
            get { return this._equipment; }
            // The setter casts, so assigning an IEquipment that is not an ExistingRecorder throws
            // InvalidCastException. Null passes the cast, but ExecuteControl and the log-on
            // methods then throw NullReferenceException.
            set { _equipment = (Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder)value; }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        ///　結果格納リストにログ情報を格納する。
        /// </summary>
        /// <param name="cgiString">cgiから返却された文字列</param>
        /// <param name="list">アクセスログ情報リスト</param>
        /// <returns>実行結果(0正常 1文字列異常 -2パースエラー)</returns>
        private int LogTextConvert(string cgiString, out Collection<RecorderLog> list)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase.LogTextConvert()");
            list = new Collection<RecorderLog>();

            try
            {
                // Trailing CR and LF are removed first, so the last field does not carry a line
                // break into LogContent or into the extra text.
                cgiString = cgiString.TrimEnd(new char[] { '\r', '\n' });
                int convindex = cgiString.IndexOf("\"");
                // A quote at index 0 passes the 0 <= index test, so a body that begins with its
                // first quote is parsed too.
                if (0 <= convindex)
                {
                    // Everything before the first quote is dropped and all quotes are removed
                    // before splitting on commas. For example, a reply ending in "5","D","0","Msg"
                    // becomes 5,D,0,Msg, which is four fields for one record with LogNo 5 and
                    // content Msg.
                    cgiString = cgiString.Substring(convindex);
                    cgiString = cgiString.Replace("\"", "");
                    String[] buffer = cgiString.Split(',');
                    // Every id other than the network log id uses the four-field layout: number,
                    // date, summer-time flag, content.
                    if (!"LogList_Nw_Cgi".Equals(_logType))
                    {
                        //ネットワークログ種別以外
                        for (int i = 0; i < buffer.Length; i += 3, i++)
                        {
                            // The step of i += 3 followed by i++ moves four fields per record. If
                            // the field count is not a multiple of four, buffer[i + 3] throws
                            // IndexOutOfRangeException. The method then returns -2, and the
                            // records added so far remain in list.
                            RecorderLog log = new RecorderLog();
                            log.LogNo = int.Parse(buffer[i]);
                            // The date is parsed with the invariant culture and converted with
                            // time zone 0, using the third field as the summer-time flag. A bad
                            // number or date raises FormatException, which gives -2.
                            log.LogDate = AsDateTime.FromLocalTime(DateTime.Parse(buffer[i + 1],
                                                                          System.Globalization.CultureInfo.
                                                                              InvariantCulture),
                                    HD300_TIME_ZONE, SummerTimeFlagTransform(buffer[i + 2]));
                            // These log types carry no protocol, so an empty string is stored
                            // rather than null.
                            log.LogProtocol = "";
                            log.LogContent = buffer[i + 3];
                            list.Add(log);
                        }
                    }
                    else if ("LogList_Nw_Cgi".Equals(_logType))
                    {
                        //ネットワークログ種別
                        //プロトコル格納文字列
                        String logProt = null;
                        //内容格納文字列
                        String logCont = null;

                        //静的変数が空の時、XMLファイルから読込む
                        if (_cProt.Count == 0 && _cLog.Count == 0)
                        {
                            // The lists load only while both are empty, so the file is normally
                            // read once per process and the result is shared by all instances. If
                            // the file has no HD300 entry, the lists stay empty and every network
                            // call reads the file again.
                            SetXMLProtLog(ConstantManager.GetApplicationXmlPath() + "\\" + XML_FILE_NAME);
                        }

                        // A network record has six fields: number, date, summer-time flag,
                        // protocol index, content index and extra text. The step of i += 5
                        // followed by i++ moves six fields each time.
                        for (int i = 0; i < buffer.Length; i += 5, i++)
                        {
                            RecorderLog log = new RecorderLog();
                            log.LogNo = int.Parse(buffer[i]);
                            log.LogDate = AsDateTime.FromLocalTime(DateTime.Parse(buffer[i + 1],
                                                                          System.Globalization.CultureInfo.
                                                                              InvariantCulture),
                                    HD300_TIME_ZONE, SummerTimeFlagTransform(buffer[i + 2]));
                            //プロトコルの静的変数格納数をオーバーしたら（=知らない番号を持ってきた時）、"--"を代入操作
                            if (int.Parse(buffer[i + 3]) > _cProt.Count - 1)
                            {
                                logProt = "--";
                            }
                            else
                            {
                                // The device's number is used directly as a position in the list
                                // built from the XML. With three ProtID entries, 2 reads the third
                                // entry, while 3 exceeds Count - 1 and gives --.
                                logProt = _cProt[int.Parse(buffer[i + 3])];
                            }
                            log.LogProtocol = logProt;
                            //ネットワークログの静的変数格納数をオーバーしたら（=知らない番号を持ってきた時）、"--"を代入操作
                            if (int.Parse(buffer[i + 4]) > _cLog.Count - 1)
                            {
                                logCont = "--";
                            }
                            else
                            {
                                logCont = _cLog[int.Parse(buffer[i + 4])];
                            }
                            //文章末尾に付加情報を追記
                            if (logCont.Equals(LOG_ADDMESSAGE))
                            {
                                // Only content text exactly equal to LINK_ERR_ takes the sixth
                                // field as a suffix. For example, a content index that maps to
                                // LINK_ERR_ with extra field X gives LINK_ERR_X. Other content
                                // codes ignore the sixth field.
                                logCont += buffer[i + 5];
                            }
                            log.LogContent = logCont;
                            list.Add(log);
                        }
                    }
                }
                else
                {
                    // A reply with no quote holds no records. The method returns 1 and leaves list
                    // empty.
                    return 1;
                }
            }
            catch (FormatException ex)
            {
                // FormatException from int.Parse or DateTime.Parse and IndexOutOfRangeException
                // from a short final record both map to -2.
                APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase エラー" + ex);
                return -2;
            }
            catch (IndexOutOfRangeException ex)
            {
                APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase エラー" + ex);
                return -2;
            }
            return 0;
        }

        /// <summary>
        /// XMLファイルよりログ情報を取得し、静的変数に格納
        /// </summary>
        /// <param name="file">LogNoList.xmlファイル</param>
        /// <exception cref="FileNotFoundException">ファイルが存在しない場合、システムエラー</exception>
        private static void SetXMLProtLog(string file)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase.setXMLProtLog(" + file + ")");

            try
            {
                XmlDocument xmlGovornXmlDoc = new XmlDocument();
                // With XmlResolver set to null, external references in the file, such as a DTD,
                // are not fetched during loading.
                xmlGovornXmlDoc.XmlResolver = null;
                xmlGovornXmlDoc.Load(file);
                XmlDocument xmlGovornXmlDocRead = (XmlDocument)xmlGovornXmlDoc.Clone();

                // Every equipment element is scanned, but only one whose name attribute is HD300
                // sets the lists. A later matching element replaces what an earlier one set.
                XmlNodeList xmlTitle = xmlGovornXmlDocRead.GetElementsByTagName("equipment");
                for (int loopIndex = 0; loopIndex < xmlTitle.Count; loopIndex++)
                {
                    XmlElement xmlElement = (XmlElement)xmlTitle.Item(loopIndex);
                    String xmlName = xmlElement.GetAttribute("name");

                    //Name属性がHD300の時だけ、以下の処理を実行
                    if ("HD300".Equals(xmlName))
                    {
                        //PROT格納リスト
                        XmlNodeList xmlProtKey = xmlElement.GetElementsByTagName("ProtID");
                        // ProtID and LogID elements are collected from any depth under the
                        // equipment element, in document order. An element's position in that
                        // order is the code the device sends.
                        _cProt = (Collection<string>)GetXMLValue(xmlProtKey);
                        //LOG格納リスト
                        XmlNodeList xmlLogKey = xmlElement.GetElementsByTagName("LogID");
                        _cLog = (Collection<string>)GetXMLValue(xmlLogKey);
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase エラー" + ex);
                // The missing-file error is logged and rethrown. Neither LogTextConvert nor
                // ExecuteControl catches it, so it leaves ExecuteControl.
                throw;
            }
        }

        /// <summary>
        /// xmlファイルよりを取得リスト作成
        /// </summary>
        /// <param name="elemKey">xmlファイルの「ProtID」「LogID」タグ</param>
        /// <returns>変更後文字格納リスト</returns>
        private static Object GetXMLValue(XmlNodeList elemKey)
        {
            int i = 0;
            Collection<string> logKey = new Collection<string>();

            //子ノードの数だけ、処理を繰り返し
            for (i = 0; i < elemKey.Count; i++)
            {
                //attributeの「value」値を格納
                XmlElement xmlElement = (XmlElement)elemKey.Item(i);
                // GetAttribute gives an empty string for an element without a value attribute.
                // That element still takes a slot, so later positions stay aligned with the device
                // codes.
                String xmlValue = xmlElement.GetAttribute("value");
                logKey.Add(xmlValue);
            }

            // The list is returned as Object, and both callers cast it back to Collection<string>.
            return logKey;
        }

        /// <summary>
        /// サマータイムフラグの値を取得します。
        /// </summary>
        /// <param name="flg">サマータイム状態</param>
        /// <returns>真偽値(true:サマータイム中 false:それ以外）</returns>
        private static bool SummerTimeFlagTransform(string flg)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "LogAcquisitionBase.SummerTimeFlagTransform(" + flg + ")");
            bool ret = false;

            // Only 1 means summer time. 0, null and any other text all give false.
            if ("0".Equals(flg))
            {
                ret = false;
            }
            else if ("1".Equals(flg))
            {
                ret = true;
            }
            return ret;
        }
        #endregion

    }
}
