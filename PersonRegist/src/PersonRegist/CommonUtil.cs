/*
 * Static helpers shared across the application: they build server URLs, post JSON requests to a
 * server and read its status headers, keep process-wide settings and cached values, and show modal
 * dialogs. GetServerVersion records each server's interface version in a per-address dictionary.
 * GetInterfaceUrl later reads that version, falling back to FMUnitVersion, to swap generic API
 * keys for version-specific ones before joining the path to the base built by GetServerAddress.
 * Integer settings live in static fields that the SetAsInt overloads overwrite and GetAsInt and
 * GetAsDouble read back, so readers see the defaults until a setter runs. The session id and the
 * start time are created on first call and kept for the life of the process. The URL, session and
 * registration-count helpers rethrow failures as FaceMatchingException, while the dialog, folder
 * and parsing helpers swallow them and fall back to defaults.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;

using Codeplex.Data;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace PersonRegist
{
    public static partial class CommonUtil
    {
        //********************************************
        //*************定数*************************
        //********************************************
        public static SortedList<int, string> CategoryList
        {
            get { return _CategoryList; }
            set { _CategoryList = value; }
        }
        /// <summary>
        /// A single shared static instance: the setter replaces it for every caller in the process,
        /// and the getter hands out this same list, so entries added through it are seen
        /// everywhere.
        /// </summary>
        private static SortedList<int, string> _CategoryList = new SortedList<int, string>();

        /// <summary>
        /// The registration limit is kept as text. SetMaxRegist only replaces it with text that
        /// parses as an int, so IsRegistMaxOver can int.Parse it and ShowErrorDialog can format it
        /// into the limit message.
        /// </summary>
        private static string _MaxRegist = "1000";
        //
        public const string CGI_GUARD_NOTIFICATION = "GuardInd.cgi";
        public const string CGI_ANY_NOTIFICATION = "AnydataInd.cgi";
        public const string CGI = "/cgi-bin/";

        public static bool CanUseSSL
        {
            get;
            set;
        }

        //********************************************
        //
        public static string GetServerAddress(string sv, string svPort)
        {
            string sResult = ""; // 返却値

            try
            {
                string sProtocol = XmlConfig.GetXmlConfigInfo(XmlConfig.SRV_PROTCOL);
                string sIpAddress = sv;
                string sPort = svPort;
                sResult = sProtocol + "://" + sIpAddress + ":" + sPort;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }


            return sResult;
        }

        private static string SessionId;
        /// <summary>
        /// Creates the id on first call as a GUID in "D" form (hyphenated groups, 36 characters)
        /// and returns that same value on every later call for the life of the process.
        /// </summary>
        public static string GetSessionId()
        {
            try
            {
                if (String.IsNullOrEmpty(SessionId))
                {
                    SessionId = Guid.NewGuid().ToString("D");
                }
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }


            return SessionId;
        }

        //**************************************************
        //指定したサーバのIFバージョンに合致するAPI to URL
        public static string GetInterfaceUrl(string paramKey, string sv, string svPort)
        {
            try
            {
                string apikey = paramKey;

                // Starts from the process-wide FMUnitVersion and overrides it with the version
                // cached by GetServerVersion for this exact address string. A server reached once
                // by host name and once by IP address therefore has two separate cache entries.
                int ifVer = FMUnitVersion;
                if (_dicIFVerByIPAddr.ContainsKey(sv))
                {
                    if (_dicIFVerByIPAddr.TryGetValue(sv, out ifVer) == false)
                    {
                        ifVer = FMUnitVersion;
                    }
                }
                // Each branch swaps a generic API key for its version-specific one before the URL
                // lookup. For example, a server cached at 500 and asked for KEY2_REGISTER_IMG2
                // gets KEY2_REGISTER_IMG5. Keys not listed in a branch, and versions with no
                // branch such as 300 or an unset 0, pass through unchanged.
                if (ifVer == FMVER_INT_VER4_00)
                {
                    if (apikey == ParameterInfo.KEY2_REGISTER_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_REGISTER_IMG4;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_DETAIL)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_DETAIL4;
                    }
                }
                else if (ifVer == FMVER_INT_VER5_00)
                {
                    if (apikey == ParameterInfo.KEY2_REGISTER_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_REGISTER_IMG5;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_IMG5;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_DETAIL)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_DETAIL5;
                    }
                }
                else if (ifVer == FMVER_INT_VER6_00)
                {
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_IMG_6_0;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_DETAIL)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_DETAIL_6_0;
                    }
                    if (apikey == ParameterInfo.KEY2_REGISTER_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_REGISTER_IMG_6_0;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_SERVER_INFO_5_0)
                    {
                        apikey = ParameterInfo.KEY2_GET_SERVER_INFO_6_0;
                    }
                }
                else if (ifVer == FMVER_INT_VER6_04)
                {
                    // Version 6.04 maps to the same 6_0 keys as version 6.00, so both versions
                    // call the same endpoints for these four keys.
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_IMG_6_0;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_REGISTERED_DETAIL)
                    {
                        apikey = ParameterInfo.KEY2_GET_REGISTERED_DETAIL_6_0;
                    }
                    if (apikey == ParameterInfo.KEY2_REGISTER_IMG2)
                    {
                        apikey = ParameterInfo.KEY2_REGISTER_IMG_6_0;
                    }
                    if (apikey == ParameterInfo.KEY2_GET_SERVER_INFO_5_0)
                    {
                        apikey = ParameterInfo.KEY2_GET_SERVER_INFO_6_0;
                    }
                }
                else
                {
                    // V2は未確認のため何もしないようにしておく。
                }

                string url = GetServerAddress(sv, svPort)
                    + ParameterInfo.GetParameterSelectKey(ParameterInfo.KEY1_IF_URL, apikey);
                if (svPort.Equals("443"))
                {
                    url = url.Replace("http://", "https://");
                }

                return url;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }
        //******************************************************

        //API to URL
        public static string GetFaceDetectionSearchGuid()
        {
            // Each of these getters returns a fixed GUID literal in hyphenated form; no state or
            // server call is involved.
            return "88fa5ec8-dd9f-4cd6-9bd3-c21efb653dfc";
        }

        public static string GetFaceMatchingEventSearchGuid()
        {
            return "32871a08-c364-4e3f-8d74-ef4aad58b9e9";
        }

        public static string GetAgeAndGenderStatisticalReportGuid()
        {
            return "2abcbf35-e613-4f1e-a6a5-455855331cb6";
        }

        public static string GetWaitingTimeStatisticalReportGuid()
        {
            return "f9f34b6e-f86c-47f5-8624-5aaceca963c1";
        }
        //Factma Matchingダッシュボード（FMV6.0対応）
        public static string GetFaceMatchingEventGuid()
        {
            return "350aa00a-77ee-4418-8ac8-3d14762acbcd";
        }

        /// <summary>
        /// Null until the first GetStartTimeDate call, which stores the current UTC time; every
        /// later call reports that same instant.
        /// </summary>
        private static DateTime? UtcDateTime;
        public static void GetStartTimeDate(ref DateTime utcTime, ref DateTime localTime)
        {
            try
            {
                if (UtcDateTime == null)
                {
                    UtcDateTime = DateTime.UtcNow;
                }
                utcTime = UtcDateTime.Value;
                // The local time is derived by formatting the stored UTC value to millisecond
                // precision and passing that text to DateTimeUtil.LocalDateTime. Sub-millisecond
                // ticks are therefore dropped from localTime but kept in utcTime.
                localTime = DateTimeUtil.LocalDateTime(utcTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        //********************************************
        //*************端末管理エリア********************
        //********************************************

        //********************************************
        //*************登録サーバ管理エリア**************
        //********************************************
        //登録最大件数チェックを行う
        public static string IsRegistMaxOver()
        {
            // Asks the broker server for its registered list and compares the returned data_count
            // against the MaxRegist limit. It returns one of three REG_MAX_CHK codes, which
            // ShowErrorDialog's IsOtherError branch turns into messages.
            try
            {
                //
                string reqCount = CommonUtil.MaxRegist();
                //

                //express IC
                JsonUtil jsonUtil = new JsonUtil();
                // The request body is built for kind "2"; only data_count is read from the
                // response below, never the list entries.
                string sJson = jsonUtil.CreateJsonForRegistFaceList("2", 0, false);

                //Parameter
                InterfaceHeader header = new InterfaceHeader();

                // The broker node from the XML config decides host and port, and GetInterfaceUrl
                // may swap the key for the version cached for that host.
                XmlConfig.ServerInfo si = XmlConfig.GetBrokerNode();
                string dataJson = jsonUtil.PostJson(GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, si.IpAddr, si.Port), sJson, header);
                var response = jsonUtil.JsonToDynamicData(dataJson);
                // PostJson fills the header, so XStatus is only meaningful after the call. An NG
                // status returns the error code without comparing any count.
                if (FaceMatchingConst.RES_NG == header.XStatus[0])
                {
                    //検索処理でエラーが発生しました。
                    return FaceMatchingConst.REG_MAX_CHK_ERROR;
                }
                string servMax = response.data_count.ToString();
                //登録済み件数が登録最大件数に達していないかチェック
                if (int.Parse(reqCount) <= int.Parse(servMax))
                {
                    //通常登録最大件数がシステム情報の登録最大件数を超えています。
                    return FaceMatchingConst.REG_MAX_CHK_OVER;

                }
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
            return FaceMatchingConst.REG_MAX_CHK_INRANGE;
        }

        //
        public static string MaxRegist()
        {
            return _MaxRegist;
        }

        /// <summary>
        /// Keeps the previous limit when value is not an int, so "abc" or null leave it unchanged.
        /// Accepted text is stored as given rather than normalized: "0100" stays "0100" and still
        /// parses to 100 later.
        /// </summary>
        public static void SetMaxRegist(string value)
        {
            int iVal = 0;
            if (int.TryParse(value, out iVal))
            {
                _MaxRegist = value;
            }
        }

        //登録閾値
        public static string GetSimilarityString(string similarity)
        {
            string strret = "0.00";
            try
            {
                // The input may use the current culture's decimal separator. That separator is
                // rewritten to "." and the text is parsed with en-US rules, so under a culture
                // using "," the text "0,856" becomes 0.856 and is returned as "0.86".
                string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                double db = 0.00;
                string dbworkstr = similarity;
                if (sep != ".")
                {
                    if (dbworkstr.Contains(sep))
                    {
                        dbworkstr = dbworkstr.Replace(sep, ".");
                    }
                }
                db = double.Parse(dbworkstr, CultureInfo.GetCultureInfo("en-US"));
                strret = db.ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
            }
            catch (Exception)
            {
                // Null, empty or non-numeric input all end here and yield "0.00", so callers never
                // receive an exception or an empty string.
                strret = "0.00";
            }
            return strret;
        }

        public static string MakeFaceUrl(string sIPaddr, string sPort,
                                            string sKind, string sImageMatchingID,
                                            string sCheckKey, string sFacePath)
        {
            String url = null;
            String sUrl = null;

            url = GetServerAddress(sIPaddr, sPort);

            // Without an explicit face path, a thumbnail URL is built from kind, matching id and
            // check key. Kind "2" goes to the broker thumbnail endpoint and any other kind to the
            // node endpoint. The values are inserted without URL escaping.
            if (String.IsNullOrEmpty(sFacePath))
            {
                if (sKind == "2")
                {
                    sUrl = "/ffss/brk/ctl_if0305/get_thumbnail_broker?kind={0}&img_matching_id={1}&check_key={2}";
                }
                else
                {
                    sUrl = "/ffss/srh/ctl_if0210/get_thumbnail_fmnode?kind={0}&img_matching_id={1}&check_key={2}";
                }
                url = url + String.Format(sUrl, sKind, sImageMatchingID, sCheckKey);
            }
            else
            {
                // A given face path is joined to the base with one slash, so "img/a.jpg" and
                // "/img/a.jpg" both produce the same ".../img/a.jpg" URL.
                if (sFacePath.Substring(0, 1) == "/")
                {
                    sUrl = "{0}";
                }
                else
                {
                    sUrl = "/{0}";
                }
                url = url + String.Format(sUrl, sFacePath);
            }
            // Same port 443 rule as GetInterfaceUrl: the scheme from GetServerAddress is upgraded
            // to https when the port is "443".
            if (sPort.Equals("443"))
            {
                url = url.Replace("http://", "https://");
            }

            return url;
        }

        /// <summary>
        /// Temp jpeg folder delete
        /// </summary>
        public static void DeleteTempJpegFolder()
        {
            try
            {
                // Removes the whole folder tree returned by GetTempJpegFolder, subfolders
                // included. An empty path is skipped, and delete errors such as a locked file are
                // ignored, so callers need no error handling.
                string tempfolder = GetTempJpegFolder();
                if (!String.IsNullOrEmpty(tempfolder))
                {
                    if (Directory.Exists(tempfolder))
                    {
                        Directory.Delete(tempfolder, true);
                    }
                }
            }
            catch (Exception)
            {
                //握りつぶす
            }
        }

        /// <summary>
        /// Get Temp jpeg folder.
        /// </summary>
        /// <returns></returns>
        public static string GetTempJpegFolder()
        {
            string returningFolder = "";

            try
            {
                //FolderName == Version
                //Check Network deployment
                if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                {
                    returningFolder = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory;
                    returningFolder += ("" + @"\");
                }
                else
                {
                    returningFolder = System.Windows.Forms.Application.UserAppDataPath;

                    // Remove cuts from the first occurrence of ProductVersion to the end of the
                    // string, keeping the backslash that precedes it.
                    returningFolder = returningFolder.Remove(returningFolder.IndexOf(System.Windows.Forms.Application.ProductVersion));
                }
                // Folder settings
                returningFolder += (@"tempjpg" + @"\");
            }
            catch (Exception)
            {
                // ignore
            }

            return returningFolder;
        }
        public static void Log(string title, Level level, string msg)
        {
            // The cast maps Level to APLog.LogLevel by numeric value, so Error=0 through Debug=3
            // must stay aligned with that enumeration.
            APLog.Print(title, (APLog.LogLevel)level, msg);
        }

        /// <summary>
        /// 操作ログ
        /// </summary>
        /// <param name="msg"></param>
        public static void OpLog(string msg, string screenName, string prm = "")
        {
            // Writes msg with the screen name to the operation log, passing 0 for both numeric
            // arguments of OperationLogWriter.Write.
            OperationLogWriter.Write(msg, 0, 0, screenName);
        }

        //20180926 ope log constant
        public const string OPE_LOG_FACEMATCHING_CLICK_REGIST = "OPE_LOG_FACEMATCHING_CLICK_REGIST";
        public const string OPE_LOG_FACEMATCHING_SAVE_IMAGE = "OPE_LOG_FACEMATCHING_SAVE_IMAGE";
        public const string OPE_LOG_FORMNAME_FACEMATCHING = "OPE_LOG_FORMNAME_FACEMATCHING";

        //20181017 MultiSystem対応
        public enum Level
        {
            /// <summary>
            /// These numeric values are what the cast in Log relies on; renumbering them changes
            /// which APLog level gets written.
            /// </summary>
            Error = 0,
            Warning = 1,
            Information = 2,
            Debug = 3,
        }


        //iniからのパラメーターutilityクラス
        private static int iDisplayFaceMaxNum = 100;
        /// <summary>
        /// These fields hold defaults until a SetAsInt overload runs, and they are read back
        /// through GetAsInt by key name. They are process-wide static state shared by every caller.
        /// </summary>
        private static int iFaceDetectMaxSize = 320;
        private static int iFaceExcessRegion = 50;
        private static int iFaceImageEvaluation = 1;
        private static int iEyeMove = 1;
        private static int iEyesDistance = 40;
        private static int iJpegRegist = 1;
        private static int iJpegQuality = 100;
        private static int iFaceSaveLoad = 1;
        /// <summary>
        /// The search window and the two response-time values are set only by the fourteen-argument
        /// SetAsInt overload; the comma-separated overload never touches them.
        /// </summary>
        private static int iSearchStartTime = 60;
        private static int iSearchEndTime = 60;
        private static int iFaceServerLongRspTime = 600000;
        private static int iFaceServerRspTime = 30000;
        private static int iFaceMatchingSimilarityVisible = 1;

        /// <summary>
        /// Not readable through GetAsInt. GetAsDouble returns it scaled by 0.01, so the default 104
        /// is read as 1.04.
        /// </summary>
        private static int iFaceAlarmSensitivity = 104;
        private static int iMouseDisp = 0;
        private static int iFacePosDisp = 0;
        private static int iRegistFaceWidth = 30;
        private static int iRegistFaceHeight = 30;
        private static int iVaridityPeriodHours = 24;

        private static int iSimpleRegistSeach = 0;
        private static int iSimpleRegistEvaluation = 0;
        private static int iShowSimpleRegistCamSetup = 1;

        /// <summary>
        /// The four confirmation flags come from positions 18 to 21 of the comma-separated string
        /// and are read with GetAsInt under their own key names.
        /// </summary>
        private static int iCertificateConfirmation = 0;
        private static int iExpirationDateConfirmation = 0;
        private static int iFqdnConfirmation = 0;
        private static int iIpExclusionConfirmation = 0;

        /// <summary>
        /// Get int value from static parameters .
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>int value</returns>
        public static int GetAsInt(string key)
        {
            // Keys are matched exactly and case-sensitively. Some key names differ from their
            // field names: "FaceFileSaveLoad" returns iFaceSaveLoad.
            if (key == "DisplayFaceMaxNum") { return iDisplayFaceMaxNum; }
            else if (key == "FaceDetectMaxSize") { return iFaceDetectMaxSize; }
            else if (key == "FaceExcessRegion") { return iFaceExcessRegion; }
            else if (key == "FaceImageEvaluation") { return iFaceImageEvaluation; }
            else if (key == "EyeMove") { return iEyeMove; }
            else if (key == "EyesDistance") { return iEyesDistance; }
            else if (key == "JpegRegist") { return iJpegRegist; }
            else if (key == "JpegQuality") { return iJpegQuality; }
            else if (key == "FaceFileSaveLoad") { return iFaceSaveLoad; }
            else if (key == "SearchStartTime") { return iSearchStartTime; }
            else if (key == "SearchEndTime") { return iSearchEndTime; }
            else if (key == "FaceServerLongRspTime") { return iFaceServerLongRspTime; }
            else if (key == "FaceServerRspTime") { return iFaceServerRspTime; }
            else if (key == "FaceMatchingSimilarityVisible") { return iFaceMatchingSimilarityVisible; }
            else if (key == "MouseDisp") { return iMouseDisp; }
            else if (key == "FacePosDisp") { return iFacePosDisp; }
            else if (key == "RegistFaceWidth") { return iRegistFaceWidth; }
            else if (key == "RegistFaceHeight") { return iRegistFaceHeight; }
            else if (key == "VaridityPeriodHours") { return iVaridityPeriodHours; }
            else if (key == "SimpleRegistSeach") { return iSimpleRegistSeach; }
            else if (key == "SimpleRegistEvaluation") { return iSimpleRegistEvaluation; }
            else if (key == "ShowSimpleRegistCamSetup") { return iShowSimpleRegistCamSetup; }
            else if (key == "CertificateConfirmation") { return iCertificateConfirmation; }
            else if (key == "ExpirationDateConfirmation") { return iExpirationDateConfirmation; }
            else if (key == "FqdnConfirmation") { return iFqdnConfirmation; }
            else if (key == "IpExclusionConfirmation") { return iIpExclusionConfirmation; }
            // Any unknown key, including a misspelled one or null, returns 1 rather than failing.
            return 1;
        }


        /// <summary>
        /// iniファイルから並び間違いを回避してパラメーターをセット
        /// </summary>
        /// <param name="prm">カンマ区切りiniファイルから文字列</param>
        public static void SetAsInt(string prm)
        {
            try
            {
                // Fields are assigned strictly by position in the split string, and each int.Parse
                // overwrites one static field in order.
                if (String.IsNullOrEmpty(prm)) { return; }
                //データを切り分ける
                string[] strprms = prm.Split(',');
                // Positions 0 to 7 are required. A missing or non-numeric entry throws, and the
                // catch below keeps every field assigned before the failure while leaving later
                // ones unchanged; for example, "100,320,50,x" updates only the first three fields.
                iDisplayFaceMaxNum = int.Parse(strprms[0]);
                iFaceDetectMaxSize = int.Parse(strprms[1]);
                iFaceExcessRegion = int.Parse(strprms[2]);
                iFaceImageEvaluation = int.Parse(strprms[3]);
                iEyeMove = int.Parse(strprms[4]);

                iEyesDistance = int.Parse(strprms[5]);
                iJpegRegist = int.Parse(strprms[6]);
                iJpegQuality = int.Parse(strprms[7]);

                // An empty ninth entry, as from a trailing comma after eight values, stops the
                // update and keeps the current values from position 8 onward. A string with
                // exactly eight entries reaches the same state through the
                // IndexOutOfRangeException caught below.
                if (String.IsNullOrEmpty(strprms[8])) { return; }
                iFaceSaveLoad = int.Parse(strprms[8]);

                // Likewise, an empty tenth entry stops before the alarm sensitivity and everything
                // after it. Otherwise positions 9 to 21 are parsed in order, and the update stops
                // at the first missing or non-numeric one.
                if (String.IsNullOrEmpty(strprms[9])) { return; }
                iFaceAlarmSensitivity = int.Parse(strprms[9]);
                iMouseDisp = int.Parse(strprms[10]);
                iFacePosDisp = int.Parse(strprms[11]);
                iRegistFaceWidth = int.Parse(strprms[12]);
                iRegistFaceHeight = int.Parse(strprms[13]);
                iVaridityPeriodHours = int.Parse(strprms[14]);
                iSimpleRegistSeach = int.Parse(strprms[15]);
                iSimpleRegistEvaluation = int.Parse(strprms[16]);
                iShowSimpleRegistCamSetup = int.Parse(strprms[17]);
                iCertificateConfirmation = int.Parse(strprms[18]);
                iExpirationDateConfirmation = int.Parse(strprms[19]);
                iFqdnConfirmation = int.Parse(strprms[20]);
                iIpExclusionConfirmation = int.Parse(strprms[21]);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 各パラメーターをセットする。
        /// </summary>
        /// <param name="DisplayFaceMaxNum"></param>
        /// <param name="FaceDetectMaxSize"></param>
        /// <param name="FaceExcessRegion"></param>
        /// <param name="FaceImageEvaluation"></param>
        /// <param name="EyeMove"></param>
        /// <param name="EyesDistance"></param>
        /// <param name="JpegRegist"></param>
        /// <param name="JpegQuality"></param>
        /// <param name="FaceSaveLoad"></param>
        /// <param name="SearchStartTime"></param>
        /// <param name="SearchEndTime"></param>
        /// <param name="FaceServerLongRspTime"></param>
        /// <param name="FaceServerRspTime"></param>
        /// <param name="FaceMatchingSimilarityVisible"></param>
        public static void SetAsInt(int DisplayFaceMaxNum, int FaceDetectMaxSize, int FaceExcessRegion,
                                   int FaceImageEvaluation, int EyeMove, int EyesDistance,
                                   int JpegRegist, int JpegQuality, int FaceSaveLoad,
                                   int SearchStartTime, int SearchEndTime,
                                   int FaceServerLongRspTime, int FaceServerRspTime,
                                    int FaceMatchingSimilarityVisible)
        {
            // Assigns each argument straight to its field with no range checks. The fields that
            // only the string overload sets, from alarm sensitivity onward, are left untouched.
            iDisplayFaceMaxNum = DisplayFaceMaxNum;
            iFaceDetectMaxSize = FaceDetectMaxSize;
            iFaceExcessRegion = FaceExcessRegion;
            iFaceImageEvaluation = FaceImageEvaluation;
            iEyeMove = EyeMove;

            iEyesDistance = EyesDistance;
            iJpegRegist = JpegRegist;
            iJpegQuality = JpegQuality;

            iFaceSaveLoad = FaceSaveLoad;
            iSearchStartTime = SearchStartTime;
            iSearchEndTime = SearchEndTime;
            iFaceServerLongRspTime = FaceServerLongRspTime;
            iFaceServerRspTime = FaceServerRspTime;
            iFaceMatchingSimilarityVisible = FaceMatchingSimilarityVisible;
        }

        /// <summary>
        /// Get double value from static parameters . 
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>double value</returns>
        public static double GetAsDouble(string key)
        {
            // The key is not consulted: every call returns iFaceAlarmSensitivity divided by 100,
            // so 104 gives 1.04, subject to binary floating-point rounding.
            double result = (double)iFaceAlarmSensitivity * 0.01;
            return result;
        }

        //***************************************
        //権限処理（各画面でcontrolのvisibleプロパティを切り替える）
        //***************************************
        //Face Regist Function Permission
        public static bool FaceRegistPermission()
        {
            return true;
        }


        /// <summary>
        /// Confirm the current time is familiar in Summer.
        /// </summary>
        /// <param name="dt">input target same day and month and year.</param>
        /// <returns>is current time is familiar in Summer</returns>
        public static bool IsSummertime(DateTime dt)
        {
            return false;
        }

        /// <summary>
        /// Show Error Dialog
        /// </summary>
        public static void ShowErrorDialog(ErrResult eResult, Window ownr = null)
        {
            try
            {
                string message1 = string.Empty;
                string message2 = string.Empty;
                string btnname = string.Empty;

                // The first matching flag group decides the texts. IsASF900Error is checked before
                // IsOtherError and IsServerStsError, so a result with several flags set shows only
                // the ASF900 messages.
                if (eResult.IsASF900Error)
                {
                    // 端末側からメッセージ表示する場合、facematchingError.docを考慮してメッセージ設定を行う。
                    if (eResult.XStatus == FaceMatchingConst.RES_NG)
                    {
                        // An NG status without an error code is treated as a plain communication
                        // failure. With a code, both the status and the code are formatted into
                        // the first line.
                        if (String.IsNullOrEmpty(eResult.XErrorCode))
                        {
                            message1 = Properties.Resources.STR_01_056; //FaceMatchingサーバとの通信に失敗しました。
                            message2 = Properties.Resources.STR_01_057; //通信環境・FaceMatchingサーバ状態をご確認ください。
                            btnname = Properties.Resources.STR_01_045;  //再試行
                        }
                        else
                        {
                            message1 = Properties.Resources.STR_01_086; //$1648 $2144 To-Be FaceMatchingサーバとの通信処理でエラーが発生しました。（{0},{1}）
                            message1 = String.Format(message1, eResult.XStatus, eResult.XErrorCode);
                            message2 = Properties.Resources.STR_01_057; //通信環境・FaceMatchingサーバ状態をご確認ください。
                            // The second line is chosen by later checks overriding earlier ones. A
                            // certificate flag replaces the re-login text set for IsXErrAuth, and
                            // among the certificate flags the first true one wins, in the order
                            // general, expired, name mismatch.
                            if (eResult.IsXErrAuth)
                            {
                                message2 = Properties.Resources.STR_01_087; //$1648 $2144 To-Be 再度ログインを行って下さい
                            }
                            //証明書関連処理
                            if (eResult.IsCertificateError)
                            {
                                message2 = Properties.Resources.STR_FAILED_FOR_RESULT_CERTIFICATE;
                            }
                            else if (eResult.IsExpiredDate)
                            {
                                message2 = Properties.Resources.STR_FAILED_FOR_RESULT_CERTIFICATE_EXPIRED_DATE;
                            }
                            else if (eResult.IsNameMismatch)
                            {
                                message2 = Properties.Resources.STR_FAILED_FOR_RESULT_CERTIFICATE_NAME_MISMATCH;
                            }
                            btnname = Properties.Resources.STR_01_045;  //再試行
                        }
                    }
                    else if (eResult.XStatus == FaceMatchingConst.RES_BUSY)
                    {
                        // A busy status uses its own formatted first line and, unlike NG, ignores
                        // the certificate flags. Statuses other than NG and BUSY set no text, so
                        // no dialog appears.
                        message1 = Properties.Resources.STR_01_088; //$1648 $2144 To-Be 多重アクセスの為、現在処理を実行できません。（{0},{1}）
                        message1 = String.Format(message1, eResult.XStatus, eResult.XErrorCode);
                        message2 = Properties.Resources.STR_01_044; //しばらく経っても実行できない場合、FaceMatchingサーバの状態をご確認ください
                        if (eResult.IsXErrAuth)
                        {
                            message2 = Properties.Resources.STR_01_087; //$1648 $2144 To-Be 再度ログインを行って下さい
                        }
                        btnname = Properties.Resources.STR_01_045;  //再試行
                    }
                }
                else if (eResult.IsOtherError)
                {
                    // 端末側からメッセージ表示する場合、facematchingError.docを考慮してメッセージ設定を行う。
                    if (eResult.OtherErrCode == FaceMatchingConst.REG_MAX_CHK_ERROR)
                    {
                        message1 = Properties.Resources.STR_01_056; //FaceMatchingサーバとの通信に失敗しました。
                        message2 = Properties.Resources.STR_01_057; //通信環境・FaceMatchingサーバ状態をご確認ください。
                        btnname = Properties.Resources.STR_01_045;         //再試行
                    }
                    else if (eResult.OtherErrCode == FaceMatchingConst.REG_MAX_CHK_OVER)
                    {
                        // The limit shown is the current MaxRegist string, so it reflects any
                        // SetMaxRegist call made before the dialog opens.
                        message1 = String.Format(Properties.Resources.STR_04_014, MaxRegist()); //{0}件を超える登録はできません。
                        message2 = Properties.Resources.STR_04_015; //処理を終了します。
                        btnname = Properties.Resources.STR_01_045;  //再試行
                    }
                }
                else if (eResult.IsServerStsError)
                {
                    //Serverステータスエラー．
                    if (eResult.ServerStsErrorCode == UCRegistFaceImage.SERVER_STATUS.REGIST_MAX)
                    {
                        message1 = String.Format(Properties.Resources.STR_04_014, MaxRegist()); //{0}件を超える登録はできません。
                        message2 = Properties.Resources.STR_04_015; //処理を終了します。
                        btnname = Properties.Resources.STR_01_045;  //再試行
                    }
                    else if (eResult.ServerStsErrorCode == UCRegistFaceImage.SERVER_STATUS.DISPLAY_MAX)
                    {
                        // The display-limit case sets no second line, so the dialog shows only the
                        // formatted count. That count is the current DisplayFaceMaxNum setting,
                        // 100 by default.
                        message1 = String.Format(Properties.Resources.DISPLAY_NUM_OVER_MSG, GetAsInt("DisplayFaceMaxNum"));
                        btnname = Properties.Resources.STR_01_045;  //再試行
                    }
                }

                // Both the first line and the button text are required. Any flag or code
                // combination not handled above leaves them empty, and the method returns without
                // showing anything.
                if (!string.IsNullOrEmpty(message1) && !string.IsNullOrEmpty(btnname))
                {
                    // ShowDialog blocks until the user closes the dialog; exceptions from building
                    // or showing it are swallowed by the catch below.
                    UCDialog dlg = new UCDialog();
                    dlg.AddMessage(message1, false);
                    if (!string.IsNullOrEmpty(message2))
                    {
                        dlg.AddMessage(message2, false);
                    }
                    dlg.SetBtnName(btnname);
                    if (ownr != null)
                    {
                        dlg.Owner = ownr;
                    }
                    dlg.ExcIconVisibility(Visibility.Visible);
                    dlg.ShowDialog();
                }
            }
            catch (Exception)
            {
                //ignore
            }
        }

        //********************************************
        //******再生バイザー上から呼び出されているかのフラグ****
        //********************************************
        public static bool IsFromPlayBackVideo { get; set; }

        public static int GetServerVersion(string svIp, string port)
        {
            int ifVer;
            //express IC
            JsonUtil jsonUtil = new JsonUtil();
            //Parameter
            InterfaceHeader header = new InterfaceHeader();
            // Posts a server-info request with node_type "0" and a fresh check key. PostJson fills
            // the header, and every decision below reads the header, not the body. Nothing here
            // catches exceptions, so a failing post propagates to the caller.
            ParameterInfo.FixInitialize();
            dynamic json = new DynamicJson();
            json.node_type = "0";
            json.check_key = JsonUtil.GetCheckKey();
            string sJson = json.ToString();

            string dataJson = jsonUtil.PostJson(GetInterfaceUrl(ParameterInfo.KEY2_GET_SERVER_INFO, svIp, port), sJson, header);

            // Return codes are a positive interface version on success, 0 for an unknown or
            // missing version, and -1, -2 or -3 for the certificate, expiry and name-mismatch
            // error codes respectively.
            if (FaceMatchingConst.RES_OK != header.XStatus[0])
            {
                // An unreachable server answers no error code: it counts as "no version" (0).
                if (header.XErrorCode == null)
                {
                    return 0;
                }
                if (header.XErrorCode[0] == FaceMatchingConst.REG_FACE_CERTIFICATION_ERRORS)
                {
                    return -1;
                }
                else if (header.XErrorCode[0] == FaceMatchingConst.REG_FACE_EXPIRED_DATE)
                {
                    return -2;
                }
                else if (header.XErrorCode[0] == FaceMatchingConst.REG_FACE_NAME_MISMATCH)
                {
                    return -3;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                ifVer = 0;
                //バージョンチェック。X-IFVersion
                ifVer = ((header.XIFVersion != null) ? CommonUtil.GetFMVerFromVerString(header.XIFVersion[0]) : 0);
                if (ifVer > 0)
                {
                    // Only positive versions are cached for the address string, overwriting any
                    // earlier entry. Later GetInterfaceUrl calls for this server then use its own
                    // key variants instead of FMUnitVersion.
                    _dicIFVerByIPAddr.AddOrUpdate(svIp, ifVer, (key, oldval) => ifVer);
                }
                return ifVer;
            }
        }

        //FMサーバのVersion取得(FMV6より)
        public static float GetServerInfo(string svIp, string port)
        {
            // The gate uses the process-wide FMUnitVersion, not the version cached for svIp. With
            // FMUnitVersion below 600, no request is sent and 0 is returned.
            if (IsOverFMVer6_00() == false)
            {
                return 0f;
            }
            //express IC
            JsonUtil jsonUtil = new JsonUtil();
            //Parameter
            InterfaceHeader header = new InterfaceHeader();
            ParameterInfo.FixInitialize();
            dynamic json = new DynamicJson();
            json.node_type = "0";
            json.check_key = JsonUtil.GetCheckKey();
            string sJson = json.ToString();

            // Unlike GetServerVersion, this reads the svr_version field of the JSON body rather
            // than a header, and it stores nothing in the per-address cache.
            string dataJson = jsonUtil.PostJson(GetInterfaceUrl(ParameterInfo.KEY2_GET_SERVER_INFO_6_0, svIp, port), sJson, header);
            string svr_ver_str = "";
            int idxNum = 0;
            string SubStr = "";
            float returnVal = 0;
            if (FaceMatchingConst.RES_OK != header.XStatus[0])
            {
                return 0;
            }
            else
            {
                if (!string.IsNullOrEmpty(dataJson))
                {
                    dynamic defineData = Codeplex.Data.DynamicJson.Parse(dataJson);
                    //フィールドチェック
                    if (!defineData.IsDefined("svr_version"))
                    {
                        returnVal = 0;
                    }
                    else
                    {
                        svr_ver_str = (string)defineData.svr_version;
                        // The version is the text after the last " v": "Server v6.4" gives "6.4"
                        // and then 6.4f, parsed with the invariant culture so "." is the decimal
                        // point under every culture. With no " v", LastIndexOf gives -1 and the
                        // text from its second character on is parsed; unless that parses as a
                        // number, the result is 0.
                        idxNum = svr_ver_str.LastIndexOf(" v");
                        SubStr = svr_ver_str.Substring(idxNum + 2);
                        float version = 0;
                        if (float.TryParse(SubStr, NumberStyles.Any, CultureInfo.InvariantCulture, out version))
                        {
                            returnVal = version;
                        }
                        else
                        {
                            returnVal = 0;
                        }
                    }
                }
                // An OK status with an empty body also returns 0, the same value used for a failed
                // status or a missing field.
                return returnVal;
            }

        }

        //非登録者検知機能の有無を取得する（サーバ通信あり）
        public static bool GetServerUnRegist(string IpAddr, string Port, int ifver)
        {
            // Below version 600 no request is sent. A non-OK status, an empty body or a list
            // without the entry all return false, and only the first matching entry counts.
            if (ifver >= FMVER_INT_VER6_00)
            {

                //express IC
                JsonUtil jsonUtil = new JsonUtil();
                //Parameter
                InterfaceHeader header = new InterfaceHeader();
                //API情報（システム情報取得）
                dynamic json = new DynamicJson();
                json.node_type = "0";
                json.check_key = JsonUtil.GetCheckKey();
                string sJson = json.ToString();

                //Param param/query
                string sParam = GetInterfaceUrl(ParameterInfo.KEY2_GET_SYSTEM_INFO, IpAddr, Port);

                string ret = jsonUtil.PostJson(sParam, sJson, header);

                if (FaceMatchingConst.RES_OK == header.XStatus[0])
                {
                    //検索結果取得データ解析
                    if (!string.IsNullOrEmpty(ret))
                    {
                        dynamic defineData = Codeplex.Data.DynamicJson.Parse(ret);
                        foreach (var val in defineData.system_info)
                        {
                            // key=="unregist.detection"を探す
                            if (val.key == "unregist.detection")
                            {
                                // valが"true"なら使用可能、それ以外は使用不可
                                return (val.val == "true");
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Server information node
        /// </summary>
        /// <returns></returns>
        public static List<SaveArea> GetAreaInfo(string IpAddr, string Port)
        {
            // Builds one SaveArea per sect_result_area element. Any exception, including one
            // halfway through the loop, clears the list, so the caller gets either every area or
            // none.
            List<SaveArea> alist = new List<SaveArea>();
            try
            {
                //express IC
                JsonUtil jsonUtil = new JsonUtil();
                //Parameter
                InterfaceHeader header = new InterfaceHeader();
                ParameterInfo.FixInitialize();
                dynamic json = new DynamicJson();
                // Unlike the other server queries here, the body carries only the check key, with
                // no node_type.
                json.check_key = JsonUtil.GetCheckKey();
                string sJson = json.ToString();

                string ret = jsonUtil.PostJson(GetInterfaceUrl(ParameterInfo.KEY2_GET_AREA_INFO, IpAddr, Port), sJson, header);

                if (FaceMatchingConst.RES_OK == header.XStatus[0])
                {
                    var response = jsonUtil.JsonToDynamicData(ret);
                    foreach (var rst in response.sect_result_area)
                    {
                        SaveArea sa = new SaveArea();
                        sa.s_area_name = rst.area_name;
                        // area_id, area_order_no and detect_status may arrive as JSON strings or
                        // as numbers, so each is either parsed from text or cast; "3" and 3 both
                        // give 3.
                        sa.s_area_id = (rst.area_id is string) ? int.Parse(rst.area_id) : (int)rst.area_id;
                        sa.s_area_order_no = (rst.area_order_no is string) ? int.Parse(rst.area_order_no) : (int)rst.area_order_no;
                        object areaUnReg = rst.detect_status is string ? int.Parse(rst.detect_status) : (int)rst.detect_status;
                        // detect_status maps to two flags: 0 sets unregist only, 1 sets regist
                        // only, and any other value, such as 2, sets both.
                        sa.s_area_unregist = ((int)areaUnReg != 1);
                        sa.s_area_regist = ((int)areaUnReg != 0);
                        alist.Add(sa);
                    }
                }
                else
                {
                    // A non-OK status is logged with its status text and an empty list is
                    // returned; nothing is thrown.
                    Log("CommonUtil", Level.Error, "GetAreaInfo() no response [" + header.XStatus[0] + "]");
                }

            }
            catch (Exception ex)
            {
                Log("CommonUtil", Level.Error, ex.ToString());
                alist.Clear();
            }
            return alist;
        }

        // 20181217 param boker対応
        public static int GetFMVerFromVerString(string strVersion)
        {
            try
            {
                // The substring checks run from newest to oldest, so text that contains several
                // versions, such as "5.0 and 6.0", resolves to 600. Text such as "6.40" also
                // contains "6.4" and gives 604.
                if (strVersion.Contains(FMVER_STR_VER6_04))
                {
                    return FMVER_INT_VER6_04;
                }
                if (strVersion.Contains(FMVER_STR_VER6_00))
                {
                    return FMVER_INT_VER6_00;
                }
                else if (strVersion.Contains(FMVER_STR_VER5_00))
                {
                    return FMVER_INT_VER5_00;
                }
                else if (strVersion.Contains(FMVER_STR_VER4_00))
                {
                    return FMVER_INT_VER4_00;
                }
                else if (strVersion.Contains(FMVER_STR_VER3_00))
                {
                    return FMVER_INT_VER3_00;
                }
                else if (strVersion.Contains(FMVER_STR_VER2_02))
                {
                    return FMVER_INT_VER2_02;
                }
            }
            catch
            {
            }
            // Null input is also covered: its NullReferenceException is caught above, so null ends
            // here too and an unreadable version is treated as 6.0 rather than rejected.
            return FMVER_INT_VER6_00;   //すべて該当しない場合はFMVer6.0です。20181224
        }

        //FMサーバとのバージョン整合を取るための定数
        //FMV6.0の場合はサーバから返却されるのはFMV6.0が推奨だが、FMV5.0/FMV4.0/FMV3.0/FMV2.2もあり得る。
        public const int FMVER_INT_VER2_00 = 200;
        public const int FMVER_INT_VER2_02 = 202;      //ビギナー管理者の場合、FM2.2が返却される可能性があるので、
        /// <summary>
        /// The values grow with the version, with 604 above 600, so the IsOver checks can compare
        /// with &gt;=. A new version needs a value placed in that same order.
        /// </summary>
        public const int FMVER_INT_VER3_00 = 300;
        public const int FMVER_INT_VER4_00 = 400;
        public const int FMVER_INT_VER5_00 = 500;
        public const int FMVER_INT_VER6_00 = 600;
        public const int FMVER_INT_VER6_04 = 604;   //添付情報対応。
 
        //下位のバージョン
        public const int FMVER_INT_PREVIOUS_VER = FMVER_INT_VER6_00;

        //上位のバージョンはFMVER_INT_VER6_04
        public const int FMVER_INT_CURRENT_VER = FMVER_INT_VER6_04; //20181224　ここが重要。この値でFM管理サーバになり、UIが変更される。

        //バージョン文字列が定数となる
        public const float FMSEVER_VER_FLOAT_VER2_00 = 2f;
        public const string FMVER_STR_VER2_00 = "";
        public const string FMVER_STR_VER2_01 = "";
        /// <summary>
        /// These strings are searched with Contains in GetFMVerFromVerString. If one of them can
        /// occur inside a newer version's text, the check for the newer version must come first
        /// there.
        /// </summary>
        public const string FMVER_STR_VER2_02 = "2.2";
        public const string FMVER_STR_VER3_00 = "3.0";
        public const string FMVER_STR_VER4_00 = "4.0";
        public const string FMVER_STR_VER5_00 = "5.0";
        public const string FMVER_STR_VER6_00 = "6.0";
        public const string FMVER_STR_VER6_04 = "6.4";

        /// <summary>
        /// The process-wide default interface version, 0 until it is set. While it is 0, every
        /// IsFMVer and IsOverFMVer check returns false, and GetInterfaceUrl swaps no keys for
        /// servers without a cached version.
        /// </summary>
        public static int FMUnitVersion { get; set; }
        //論理上、未初期化状態でコールされるケースがあるかも
        public static bool IsFMVer2_00()
        {
            if (FMUnitVersion == FMVER_INT_VER2_00)
                return true;
            else
                return false;
        }
        public static bool IsFMVer2_02()
        {
            if (FMUnitVersion == FMVER_INT_VER2_02)
                return true;
            else
                return false;
        }
        public static bool IsFMVer3_00()
        {
            if (FMUnitVersion == FMVER_INT_VER3_00)
                return true;
            else
                return false;
        }
        public static bool IsFMVer4_00()
        {
            if (FMUnitVersion == FMVER_INT_VER4_00)
                return true;
            else
                return false;
        }
        public static bool IsFMVer5_00()
        {
            if (FMUnitVersion == FMVER_INT_VER5_00)
                return true;
            else
                return false;
        }
        public static bool IsFMVer6_00()
        {
            if (FMUnitVersion == FMVER_INT_VER6_00)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Returns true for both 600 and 604, whereas IsFMVer6_00 matches 600 only.
        /// </summary>
        public static bool IsOverFMVer6_00()
        {
            if (FMUnitVersion >= FMVER_INT_VER6_00)
                return true;
            else
                return false;
        }
        public static bool IsFMVer6_04()
        {
            if (FMUnitVersion == FMVER_INT_VER6_04)
                return true;
            else
                return false;
        }
        public static bool IsOverFMVer6_04()
        {
            if (FMUnitVersion >= FMVER_INT_VER6_04)
                return true;
            else
                return false;
        }
        public static bool IsOverFMVer5_00()
        {
            if (FMUnitVersion >= FMVER_INT_VER5_00)
                return true;
            else
                return false;
        }
        public static bool IsOverFMVer4_00()
        {
            if (FMUnitVersion >= FMVER_INT_VER4_00)
                return true;
            else
                return false;
        }
        public static bool IsOverFMVer3_00()
        {
            if (FMUnitVersion >= FMVER_INT_VER3_00)
                return true;
            else
                return false;
        }
        public static bool IsOverFMVer2_02()
        {
            if (FMUnitVersion >= FMVER_INT_VER2_02)
                return true;
            else
                return false;
        }
        public static bool IsOverFMVer2_00()
        {
            if (FMUnitVersion >= FMVER_INT_VER2_00)
                return true;
            else
                return false;
        }

        //サーバへ接続する場合のユーザ名保存用
        public static string OperationUserName { get; set; }

        // IPごと、サーバメジャーバージョン格納
        private static System.Collections.Concurrent.ConcurrentDictionary<string, int> _dicIFVerByIPAddr = new System.Collections.Concurrent.ConcurrentDictionary<string, int>();

        /// <summary>
        /// Show Error Dialog
        /// </summary>
        public static void ShowErrorDialog(string msg1, string msg2, string btnName, Window ownr = null)
        {
            try
            {
                // Builds the same dialog as the ErrResult overload, with the texts supplied
                // directly. Nothing is shown unless msg1 and btnName are both non-empty; msg2 is
                // optional.
                if (!string.IsNullOrEmpty(msg1) && !string.IsNullOrEmpty(btnName))
                {
                    UCDialog dlg = new UCDialog();
                    dlg.AddMessage(msg1, false);
                    if (!string.IsNullOrEmpty(msg2))
                    {
                        dlg.AddMessage(msg2, false);
                    }
                    dlg.SetBtnName(btnName);
                    if (ownr != null)
                    {
                        dlg.Owner = ownr;
                    }
                    dlg.ExcIconVisibility(Visibility.Visible);
                    dlg.ShowDialog();
                }
            }
            catch (Exception)
            {
                //ignore
            }
        }

        public static void ShowOKDialog(string msg1, string msg2, string btnName, Window ownr = null)
        {
            try
            {
                // Builds the same dialog as ShowErrorDialog, except that ExcIconVisibility is set
                // to Collapsed instead of Visible.
                if (!string.IsNullOrEmpty(msg1) && !string.IsNullOrEmpty(btnName))
                {
                    UCDialog dlg = new UCDialog();
                    dlg.AddMessage(msg1, false);
                    if (!string.IsNullOrEmpty(msg2))
                    {
                        dlg.AddMessage(msg2, false);
                    }
                    dlg.SetBtnName(btnName);
                    if (ownr != null)
                    {
                        dlg.Owner = ownr;
                    }
                    dlg.ExcIconVisibility(Visibility.Collapsed);
                    dlg.ShowDialog();
                }
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// 整数型文字列整数化
        /// </summary>
        /// <param name="intstr">整数文字列</param>
        /// <param name="defaultval">デフォルト値</param>
        /// <returns>文字列を整数化した値</returns>
        public static int GetInt(string intstr, int defaultval = 0)
        {
            // value is preset to the default, but TryParse overwrites it with 0 on failure, so the
            // default has to be restored afterwards. GetInt("abc", 5) and GetInt(null, 5) return
            // 5, and GetInt("12", 5) returns 12.
            int value = defaultval;
            try
            {
                //文字列から数値
                if (!int.TryParse(intstr, out value))
                {
                    value = defaultval;
                }
            }
            catch
            {

            }
            return value;

        }

        /// <summary>
        /// Convert hostname to IP address
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static string ConvertHostNameToIpAddress(string ipAddress)
        {
            string strRes = ipAddress;

            try
            {
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    IPAddress ipAdr;
                    // An IP literal, IPv4 or IPv6, is returned unchanged; only other text is
                    // resolved through DNS.
                    if (IPAddress.TryParse(ipAddress, out ipAdr).Equals(false))
                    {
                        IPHostEntry ihs = Dns.GetHostEntry(ipAddress);
                        // The first address DNS returns is used, and it may be IPv6 depending on
                        // the resolver order. A failed lookup or an empty address list ends in the
                        // catch and yields an empty string, while null or empty input is returned
                        // as given.
                        IPAddress ipadrs = ihs.AddressList[0];

                        strRes = ipadrs.ToString();
                    }
                }
            }
            catch (Exception)
            {
                strRes = "";
            }

            return strRes;
        }

    }
}
