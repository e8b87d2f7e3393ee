/*
 * Turns the HTTP reply of a log-on CGI request into a LogOnInfo result. Analyze first checks the
 * status code. It then strips script blocks and tags from the body and splits the remaining text
 * into key=value pairs. It checks UID, ImageFormat and sDelivery in that order. For a valid UID
 * and delivery mode it passes the dictionary to one of three builders, each returning a fresh
 * LogOnInfo that is Ok only when every key it needs is present. The builders share SetAudioBitrate
 * to reduce the reported bitrate to a code of 0 or 1.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    /// <summary>
    /// LogOnのCGIの返答を解析するクラス
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region Define

        /// <summary>
        /// Values compared against ImageFormat and sDelivery in the reply; matching is exact and
        /// case-sensitive.
        /// </summary>
        private const string Mcda = "mcda";
        private const string Multicast = "multi";
        private const string AutoUnicast = "uni";
        private const string ManualUnicast = "uni_manual";
        private const int MaxUdpPort = 58531;

        #endregion
        #region ICgiRetAnalyzer メンバー

        /// <summary>
        /// CGIの返答を解析し、結果を返す
        /// </summary>
        /// <param name="cgi">CGIの返答</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <returns>解析結果を返す</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("NetworkMic", APLog.LogLevel.debug, "LogOnCgiRetAnalyzer.Analyze()");

            var logOnInfo = new LogOnInfo();
            // The constructor leaves Result at NoOperation, so it is set to NG here. Any path that
            // matches no rule below returns NG, including an OK reply with an empty body or with
            // no ImageFormat or sDelivery key.
            logOnInfo.Result = LogOnResult.NG;
            if (HttpStatusCode.OK == statusCode)
            {
                if (!String.IsNullOrEmpty(cgi))
                {
                    // CGIの返答を解析
                    var dic = SplitString(ClearHtmlTag(cgi));

                    // A reply without a UID line is NG.
                    if (dic.ContainsKey("UID"))
                    {
                        var uid = dic["UID"];
                        int uidNumber = 0;
                        // A UID that is present but not an integer is treated as too many users
                        // rather than NG; for example UID=abc gives UserExcess.
                        if (int.TryParse(uid, out uidNumber))
                        {
                            // Zero or positive UIDs go on to the delivery checks; -1 means
                            // UserExcess, and any other negative value, such as -2, gives NG.
                            if (uidNumber >= 0)
                            {
                                // mcda=Multicast / AutoUnicast / ManualUnicast
                                if (dic.ContainsKey("ImageFormat"))
                                {
                                    var imageFormat = dic["ImageFormat"];
                                    // Only the mcda image format is accepted and any other value
                                    // is NG; a missing sDelivery key below also leaves NG.
                                    if (imageFormat == Mcda)
                                    {
                                        if (dic.ContainsKey("sDelivery"))
                                        {
                                            var distribution = dic["sDelivery"];
                                            // Each builder returns a new LogOnInfo that replaces
                                            // the one created above and carries the UID as its
                                            // original string.
                                            switch (distribution)
                                            {
                                                case Multicast:
                                                    logOnInfo = SetMulticast(dic, uid);
                                                    break;
                                                case ManualUnicast:
                                                    logOnInfo = SetManualUnicast(dic, uid);
                                                    break;
                                                case AutoUnicast:
                                                    logOnInfo = SetAutoUnicast(dic, uid);
                                                    break;
                                                default:
                                                    logOnInfo.Result = LogOnResult.NG;
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        logOnInfo.Result = LogOnResult.NG;
                                    }
                                }
                            }
                            else if (uidNumber == -1)
                            {
                                logOnInfo.Result = LogOnResult.UserExcess;
                            }
                            else
                            {
                                logOnInfo.Result = LogOnResult.NG;
                            }
                        }
                        else
                        {
                            logOnInfo.Result = LogOnResult.UserExcess;
                        }
                    }
                    else
                    {
                        logOnInfo.Result = LogOnResult.NG;
                    }
                }
            }
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                // HTTP 401 is reported on its own as an authentication error; every other non-OK
                // status is NG.
                logOnInfo.Result = LogOnResult.UserAttestationError;
            }
            else
            {
                logOnInfo.Result = LogOnResult.NG;
            }
            return logOnInfo;
        }

        /// <summary>
        /// マルチキャスト配信のSet
        /// </summary>
        /// <param name="dic">CGIの返答</param>
        /// <param name="uid">ユーザID</param>
        /// <returns>解析結果を返す</returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.debug, "LogOnCgiRetAnalyzer.SetMulticast()");

            // Starts as NG, so any missing key leaves the result NG with no other field filled.
            var logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            var multicastAddress = new StringBuilder();
            if (dic.ContainsKey("iMultiAdd1"))
            {
                multicastAddress.Append(dic["iMultiAdd1"]);
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    multicastAddress.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        multicastAddress.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            multicastAddress.Append("." + dic["iMultiAdd4"]);
                            if (dic.ContainsKey("iMultiPort") && dic.ContainsKey("aBitrate") && dic.ContainsKey("iHttpPort"))
                            {
                                logOnInfo.MulticastAddress = multicastAddress.ToString();
                                // int.Parse throws FormatException on non-numeric text and
                                // OverflowException on out-of-range text, so such a value leaves
                                // this method and Analyze by exception instead of returning NG.
                                logOnInfo.MulticastPort = int.Parse(dic["iMultiPort"]);
                                logOnInfo.Bitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                                logOnInfo.HttpPort = int.Parse(dic["iHttpPort"]);
                                logOnInfo.Delivery = Delivery.Multicast;
                                logOnInfo.Uid = uid;
                                logOnInfo.Result = LogOnResult.Ok;
                            }
                        }
                    }
                }
            }
            return logOnInfo;
        }

        /// <summary>
        /// 手動ユニキャスト配信のSet
        /// </summary>
        /// <param name="dic">CGIの返答</param>
        /// <param name="uid">ユーザID</param>
        /// <returns>解析結果を返す</returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.debug, "LogOnCgiRetAnalyzer.SetManualUnicast()");

            var logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            if (dic.ContainsKey("aInPort") && dic.ContainsKey("aBitrate") && dic.ContainsKey("iHttpPort"))
            {
                // Manual unicast takes its receive port directly from aInPort; the same int.Parse
                // rules as in SetMulticast apply.
                logOnInfo.InPort = int.Parse(dic["aInPort"]);
                logOnInfo.Bitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                logOnInfo.HttpPort = int.Parse(dic["iHttpPort"]);
                logOnInfo.Delivery = Delivery.ManualUnicast;
                logOnInfo.Uid = uid;
                logOnInfo.Result = LogOnResult.Ok;
            }
            return logOnInfo;
        }

        /// <summary>
        /// 自動ユニキャスト配信のSet
        /// </summary>
        /// <param name="dic">CGIの返答</param>
        /// <param name="uid">ユーザID</param>
        /// <returns>解析結果を返す</returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.debug, "LogOnCgiRetAnalyzer.SetAutoUnicast()");

            var logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            if (dic.ContainsKey("aBitrate") && dic.ContainsKey("iHttpPort"))
            {
                // Automatic unicast ignores any port in the reply. It draws a port from
                // RandomUdpPort and shifts it up by the span between the MPEG4Port_MaxValue and
                // MPEG4Port_MinValue constants, so each call can give a different InPort.
                var udpPort = RandomUdpPort.NextPortNumber();
                logOnInfo.InPort = udpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
                logOnInfo.Bitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                logOnInfo.HttpPort = int.Parse(dic["iHttpPort"]);
                logOnInfo.Delivery = Delivery.AutoUnicast;
                logOnInfo.Uid = uid;
                logOnInfo.Result = LogOnResult.Ok;
            }
            return logOnInfo;
        }

        /// <summary>
        /// Bitrateを変換する
        /// </summary>
        /// <param name="bitrate">CGIのビットレート値</param>
        /// <returns>32なら 0、それ以外は 1</returns>
        private static int SetAudioBitrate(int bitrate)
        {
            // For example 32 gives 0, while 64 or 0 give 1; every value other than 32 maps to 1.
            if (bitrate == 32) return 0;
            return 1;
        }

        /// <summary>
        /// HTMLタグを除く
        /// </summary>
        /// <param name="html">cgiの返答</param>
        /// <returns>タグを抜いた文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            //<script> ～ </script>を削除
            Regex Del_script = new Regex("<(no)?script.*?script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);

            //タグをすべて削除
            Regex Del_tag = new Regex("<.*?>", RegexOptions.Singleline);
            string tmp;
            // Script and noscript blocks are removed first, body included, each up to the first
            // following "script>". The general tag pattern would strip only the tags and leave
            // script text to be read as key=value lines.
            tmp = Del_script.Replace(html, "");
            // Tags are removed with nothing put in their place, so "<p>UID=3</p>" becomes "UID=3".
            // Text on either side of a tag joins up, so key=value pairs need line breaks in the
            // text itself.
            tmp = Del_tag.Replace(tmp, "");

            return tmp;

        }

        /// <summary>
        /// cgiの返答を行ごとに "=" で分け、辞書型に分離する
        /// </summary>
        /// <param name="cgiRetStr">cgiの返答</param>
        /// <returns>分離済み辞書型</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            var dic = new Dictionary<string, string>();
            string[] dataStringCrLf = { "\n", "\r\n" };
            string[] dataStringPoint = { "=" };

            // Empty lines are dropped; a lone carriage return left at the end of a line is removed
            // by Trim below.
            var dataStrings = cgiRetStr.Split(dataStringCrLf, StringSplitOptions.RemoveEmptyEntries);

            foreach (var dataString in dataStrings)
            {
                // RemoveEmptyEntries drops empty pieces, so "key=" and "=value" each give one
                // piece and are skipped, while "a=b=c" keeps only "b" as the value.
                var temp = dataString.Split(dataStringPoint, StringSplitOptions.RemoveEmptyEntries);
                if (2 <= temp.Length)
                {
                    // Dictionary.Add throws ArgumentException when a key repeats, such as two UID
                    // lines; keys are case-sensitive.
                    dic.Add(temp[0].Trim(), temp[1].Trim());
                }
            }
            return dic;
        }

        #endregion
    }
}
